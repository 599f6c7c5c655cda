using System.Data.SqlClient;

using TalsaNia.Dao;

namespace Privenex.AgentesRoles.BO
{
    /// <summary>
    /// clase que accede a la capa de datos retornando un business di mínimo
    /// </summary>
    public class TransporteDABO
    {
        /// <summary>
        /// Returns null when no Transporte exists for the id. Only Id, Cuit and Nombre are copied
        /// into the smaller business object.
        /// </summary>
        public TransporteBO selectById(int id)
        {
            Transporte transporteDA = TransporteDA.TransporteSelectById(id);
            TransporteBO transporteBO = null;
            if (transporteDA != null)
            {
                transporteBO = new TransporteBO();
                transporteBO.Id = transporteDA.Id;
                transporteBO.Cuit = transporteDA.Cuit;
                transporteBO.Nombre = transporteDA.Nombre;
            }
            return transporteBO;
        }
    }
}
