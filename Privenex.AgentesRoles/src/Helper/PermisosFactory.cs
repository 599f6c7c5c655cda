/*
 * Lazily creates one shared HelperUsers on the first getPermisos call and returns that same
 * instance afterward.
 */
namespace Privenex.AgentesRoles.Helper
{
    public static class PermisosFactory
    {
        private static HelperUsers _helperUser = null;

        public static HelperUsers getPermisos()
        {
            if (_helperUser == null)
            {
                _helperUser = new HelperUsers();
            }
            return _helperUser;
        } 
    }
}
