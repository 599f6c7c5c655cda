/*
 * Plain data holder for one seller row: VendedorDA copies its seven properties into
 * stored-procedure parameters and fills them back from reader columns, and each property is a
 * direct get/set over a private field with no validation.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.AgentesRoles.Helper;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace Privenex.AgentesRoles.DTO
{
    public class Vendedor
    {
        /// <summary>
        /// These initial values are what a reader leaves in place for a NULL column: Id stays 0 and
        /// the strings stay null, and on insert or update a null string is passed as a C# null.
        /// </summary>
        private int _Id = 0;
        private string _Codigo = null;
        private string _Nombre = null;
        private string _Domicilio = null;
        private string _Nivel = null;
        private string _IdentificadorTributario = null;
        private string _NombreCorto = null;
		#region Properties
        
		public int Id
        {
            get{ return _Id;}
            set {_Id = value;}
        }
        public string Codigo
        {
            get{ return _Codigo;}
            set {_Codigo = value;}
        }
        public string Nombre
        {
            get{ return _Nombre;}
            set {_Nombre = value;}
        }
        public string Domicilio
        {
            get{ return _Domicilio;}
            set {_Domicilio = value;}
        }
        public string Nivel
        {
            get{ return _Nivel;}
            set {_Nivel = value;}
        }
        public string IdentificadorTributario
        {
            get{ return _IdentificadorTributario;}
            set {_IdentificadorTributario = value;}
        }
        public string NombreCorto
        {
            get{ return _NombreCorto;}
            set {_NombreCorto = value;}
        }

        #endregion
    }
}
