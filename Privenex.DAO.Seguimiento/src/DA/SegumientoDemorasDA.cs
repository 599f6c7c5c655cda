using System.Data.SqlClient;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Persistence.Connection;
using Privenex.Util.Crud;
using Privenex.Util.Log;
namespace Privenex.DAO.Seguimiento.DA
{
    /// <summary>
    /// Summary description for SegumientoDemorasDA
    /// </summary>
    public class SegumientoDemorasDA : DaoBase
    {
        

    }
}
