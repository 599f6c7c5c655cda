using TalsaNia.Dao;

namespace Privenex.AgentesRoles.BO
{
    /// <summary>
    /// clase que accede a la capa de datos retornando un business object mínimo del vendedor
    /// </summary>
    public class VendedorDABO : IVendedorDABO
    {
        /// <summary>
        /// Returns null when no record has this id.
        /// </summary>
        public VendedorBO selectById(int id)
        {
            Vendedor _Vendedor = VendedorDA.VendedorSelectById(id);
            VendedorBO vendedorBO = null;
            if (_Vendedor != null)
            {
                vendedorBO = new VendedorBO();
                vendedorBO.Id = _Vendedor.Id;
                vendedorBO.Codigo = _Vendedor.Codigo;
                vendedorBO.Nombre = _Vendedor.Nombre;
                vendedorBO.Domicilio = _Vendedor.Domicilio;
                vendedorBO.Nivel = _Vendedor.Nivel;
            }
            return vendedorBO;
        }
    }
}
