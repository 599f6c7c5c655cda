/*
 * Holds one identity-document type record as plain get/set properties over private fields, and
 * uses the document name as its text form.
 */
using System;

namespace Privenex.AgentesRoles.DTO
{
    public class TiposDocumentosdeIdentidad
    {
        #region privates

        /// <summary>
        /// Numeric fields start at zero and strings at null. Unlike the Roles_Autorizados entity
        /// filled with decimals by the data-access class, Creadopor and Modificadopor here are
        /// strings.
        /// </summary>
        private decimal _Generadorid = 0;
        private string _Creadopor = null;
        /// <summary>
        /// Both timestamps default to DateTime.Now in local time, each taken separately at
        /// construction, so they can differ slightly until callers overwrite them.
        /// </summary>
        private DateTime _Creadoel = DateTime.Now;
        private string _Modificadopor = null;
        private DateTime _Modificadoel = DateTime.Now;
        private decimal _Documentoid = 0;
        private string _DocumentoNombre = null;
        private decimal _CodigoAfip = 0;
        private short _CodigoFE = 0;

        #endregion privates
        
        #region publics

        public decimal Generadorid
        {
            get { return _Generadorid; }

            set { _Generadorid = value; }
        }
        public string Creadopor
        {
            get { return _Creadopor; }

            set { _Creadopor = value; }
        }
        public DateTime Creadoel
        {
            get { return _Creadoel; }

            set { _Creadoel = value; }
        }
        public string Modificadopor
        {
            get { return _Modificadopor; }

            set { _Modificadopor = value; }
        }
        public DateTime Modificadoel
        {
            get { return _Modificadoel; }

            set { _Modificadoel = value; }
        }
        public decimal Documentoid
        {
            get { return _Documentoid; }

            set { _Documentoid = value; }
        }
        public string DocumentoNombre
        {
            get { return _DocumentoNombre; }

            set { _DocumentoNombre = value; }
        }
        public decimal CodigoAfip
        {
            get { return _CodigoAfip; }

            set { _CodigoAfip = value; }
        }
        public short CodigoFE
        {
            get { return _CodigoFE; }

            set { _CodigoFE = value; }
        }

        #endregion publics


        /// <summary>
        /// Returns the document name, so an instance whose DocumentoNombre was never set renders as
        /// null.
        /// </summary>
        public override String ToString()
        {
            return _DocumentoNombre;
        }

        public TiposDocumentosdeIdentidad()
        {
        }
    }
}
