/*
 * Public-field pair: a nullable tracking id defaulting to 0 and Despacho.
 */
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento.Factory;


namespace Privenex.BO.Seguimiento
{
    public class DatosParent
    {
        public int? IdSeguimiento = 0;
        public string Despacho = null;


    }
}
