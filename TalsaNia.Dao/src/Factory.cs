/*
 * Keeps the logged-in user in one static field shared by the whole process. Each login method asks
 * UsuariosDA for a user, stores the result there and returns it, replacing any earlier user even
 * when the lookup yields null. getAccesosPerfilesPorModulo reads that field, so a login call has
 * to come first.
 */
using System;

namespace TalsaNia.Dao
{
    public class Factory
    {
        static Usuarios _Usuarios = null;
        public static Usuarios getUsuarios()
        {
            if (_Usuarios == null)
            {
                return null;
            }
            return _Usuarios;
        }

        public static Usuarios getLogin(string UsuarioSmartId, string Password)
        {
            _Usuarios = UsuariosDA.getUsuarioPorLogin(UsuarioSmartId, Password);
            return _Usuarios;
        }


        public static Usuarios getLoginByAdmin()
        {
            _Usuarios = UsuariosDA.getLoginByUsuarioAdmin("Admin");
            return _Usuarios;
        }
        

        public static Usuarios getLoginByUsuario(string UsuarioSmartId, string Password)
        {
            _Usuarios = UsuariosDA.getLoginByUsuario(UsuarioSmartId, Password);
            return _Usuarios;
        }

        public static AccesosPerfiles getAccesosPerfilesPorModulo(int ModuloId)
        {
            // Stops calls made before any login, or after a login that stored null.
            if (_Usuarios == null)
            {
                throw new Exception("El usuario no se ingreso el login en el sistema");
            }
            return AccesosPerfilesDA.SelectByModulo(ModuloId, _Usuarios.Usuarioid);
        }

    }
}
