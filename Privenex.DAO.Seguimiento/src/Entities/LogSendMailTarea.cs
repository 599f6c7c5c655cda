/*
 * Holds one log record for a mail send attempt linked to a SeguimientoTarea entry: an error code
 * plus exception text and two descriptions, as get/set properties over private fields. Integers
 * start at 0 and strings at null, and ToString joins every value except ID into multi-line text.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{
    public class LogSendMailTarea
    {
        private int _ID = 0;
        private int _IdSeguimientoTarea = 0;
        private int _CodError = 0;
        private string _Exception = null;
        private string _DescripcionException = null;
        private string _DescripcionError = null;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public int IdSeguimientoTarea
        {
            get { return _IdSeguimientoTarea; }
            set { _IdSeguimientoTarea = value; }
        }

        public int CodError
        {
            get { return _CodError; }
            set { _CodError = value; }
        }

        public string Exception
        {
            get { return _Exception; }
            set { _Exception = value; }
        }


        public string DescripcionException
        {
            get { return _DescripcionException; }
            set { _DescripcionException = value; }
        }

        public string DescripcionError
        {
            get { return _DescripcionError; }
            set { _DescripcionError = value; }
        }

        /// <summary>
        /// Builds one "Label: value" line per field, separated by \n and without ID; null strings
        /// concatenate as empty, so an unset Exception prints as "Exception: ".
        /// </summary>
        public override string ToString()
        {
            return "IdSeguimientoTarea: " + _IdSeguimientoTarea + "\nCodError: " + _CodError + "\nException: " + _Exception + "\nDescripcion Exception: " + _DescripcionException + "\nDescripcion Error: " + _DescripcionError;
        }
    
    }
}
