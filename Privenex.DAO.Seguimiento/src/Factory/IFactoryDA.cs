/*
 * Abstracts how callers obtain a database connection and an AduanasDA instance.
 */
using Privenex.Persistence.Connection;
using Privenex.DAO.Seguimiento.DA;


namespace Privenex.DAO.Seguimiento.Factory 
{
    public interface IFactoryDA
    {
        IDaoSqlConnection getConnection();
        AduanasDA getAduanasDA();
    }
}
