/*
 * Lazily creates one HelperUsers and one HelperClientes on first request and keeps each in a
 * static field, so every later call in the process returns that same instance instead of
 * constructing a new one.
 */
namespace TalsaNia.Dao.Helper
{
    public static class PermisosFactory
    {
        static HelperUsers _helperUser = null;
        static HelperClientes _helperClientes = null;
        public static HelperUsers getPermisos()
        {
            if (_helperUser == null) { _helperUser = new HelperUsers(); }
            return _helperUser;
            
        }

        public static HelperClientes getPermisosClientes()
        {
            if (_helperClientes == null) { _helperClientes = new HelperClientes(); }
            return _helperClientes;
        }


    }
}
