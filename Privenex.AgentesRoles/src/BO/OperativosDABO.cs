using TalsaNia.Dao;

namespace Privenex.AgentesRoles.BO
{
    /// <summary>
    /// clase que accede a la capa de datos retornando un business object mínimo del operativo
    /// </summary>
    public class OperativosDABO
    {
        /// <summary>
        /// Returns null when no record has this id.
        /// </summary>
        public OperativosBO selectById(int id)
        {
            Operativos _Operativos = OperativosDA.OperativosSelectById(id);
            OperativosBO operativosBO = null;
            if (_Operativos != null)
            {
                operativosBO = new OperativosBO();
                operativosBO.Id = _Operativos.Id;
                operativosBO.Nombre = _Operativos.Nombre;
            }
            return operativosBO;
        }
    }
}
