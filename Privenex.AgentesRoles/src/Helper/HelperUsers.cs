/*
 * Supplies module id 106 to the HelperPermisos permission logic by overriding getIdModulo.
 */
using Privenex.Seguimiento.Helper;

namespace Privenex.AgentesRoles.Helper
{
    public class HelperUsers : HelperPermisos
    {
        #region HelperPermisos Members

        public override int getIdModulo()
        {
            return 106;
        }

        #endregion
    }
}
