/*
 * Plain holder for a user level: a decimal ID plus two strings, with no validation or persistence
 * of its own.
 */
using System.Data.SqlClient;
using TalsaNia.Dao.Helper;
using Privenex.Persistence;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace TalsaNia.Dao
{
    /// <summary>
    /// This object represents the properties and methods of a NivelUsuario.
    /// </summary>
    public class NivelUsuario
    {
        private decimal _ID = new decimal();
        public decimal ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _Nivel = null;
        public string Nivel
        {
            get { return _Nivel; }
            set { _Nivel = value; }
        }

        private string _Descripcion = null;
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }

        /// <summary>
        /// String conversion shows the description, not Nivel or ID, and gives null while
        /// Descripcion is unset.
        /// </summary>
        public override string ToString()
        {
            return _Descripcion;
        }
    }
}
