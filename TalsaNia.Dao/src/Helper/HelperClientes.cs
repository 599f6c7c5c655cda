/*
 * Supplies module code CodigoModulos._106_PERMISOS_CLIENTES to the inherited HelperPermisos
 * permission checks.
 */
namespace TalsaNia.Dao.Helper
{
    public class HelperClientes : HelperPermisos
    {
        public override int getIdModulo()
        {
            return (int)CodigoModulos._106_PERMISOS_CLIENTES;
        }
    }
}
