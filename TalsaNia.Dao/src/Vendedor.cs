/*
 * Holds one seller record as plain properties with no checks. It has no audit fields, and its key
 * is an int Id rather than a decimal. The code, name, address, level, tax identifier and short
 * name are strings that start as null.
 */
using System.Data.SqlClient;

namespace TalsaNia.Dao
{
    public class Vendedor
    {

        private int _Id = 0;
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private string _Codigo = null;
        public string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        private string _Nombre = null;
        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }

        private string _Domicilio = null;
        public string Domicilio
        {
            get { return _Domicilio; }
            set { _Domicilio = value; }
        }

        private string _Nivel = null;
        public string Nivel
        {
            get { return _Nivel; }
            set { _Nivel = value; }
        }

        /// <summary>
        /// Kept as text, so any formatting characters or leading zeros the caller supplies are
        /// preserved.
        /// </summary>
        private string _IdentificadorTributario = null;
        public string IdentificadorTributario
        {
            get { return _IdentificadorTributario; }
            set { _IdentificadorTributario = value; }
        }

        private string _NombreCorto = null;
        public string NombreCorto
        {
            get { return _NombreCorto; }
            set { _NombreCorto = value; }
        }

    }
}
