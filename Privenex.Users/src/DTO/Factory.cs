/*
 * Keeps the user from the last login in one static field that the whole process shares. Both login
 * methods replace that field with whatever the data-access call returns. A login must therefore
 * come before getUsuarios or getAccesosPerfilesPorModulo, since both throw while the field is
 * null.
 */
using Privenex.Users.Helper;
using System;
using System.Security.Cryptography;

namespace Privenex.Users.DTO
{
    public class Factory
    {
        private  static Usuarios _Usuarios = null;

        public static Usuarios getUsuarios()
        {
            if (_Usuarios == null) {
                throw new Exception("El usuario no se ingreso el login en el sistema");
            }
            return _Usuarios;
        }

        public static Usuarios getLogin(string UsuarioSmartId, string Password)
        {
            _Usuarios = UsuariosDA.getUsuarioPorLogin(UsuarioSmartId, Password);
            return _Usuarios;
        }

        public static Usuarios getLoginByUsuario(string UsuarioSmartId, string Password)
        {
            _Usuarios = UsuariosDA.getLoginByUsuario(UsuarioSmartId, Password);
            return _Usuarios;
        }

        public static AccesosPerfiles getAccesosPerfilesPorModulo(int ModuloId)
        {
            if (_Usuarios == null)
            {
                throw new Exception("El usuario no se ingreso el login en el sistema");
            }
            // The lookup uses the stored user's Usuarioid, so its result always follows the most
            // recent login.
            return AccesosPerfilesDA.SelectByModulo(ModuloId, _Usuarios.Usuarioid);
        }


    }
}
