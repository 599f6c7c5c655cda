/*
 * Holds the data for one customs dispatch record as seven independent properties. Each property
 * reads and writes its own private field directly, with no validation and no link between values.
 * The string fields start as null and FECHA_OFICIALIZACION starts with no value until a caller
 * sets them.
 */
using System;

namespace SeguimientoProcesoRet
{
    public class DespachoNoAsociados
    {
        private string _DESPACHO;
        private string _IDENTIFICADOR_PROPIO;
        private string _DESTINACION;
        /// <summary>
        /// Nullable, so a record can exist without a date; test HasValue before reading Value.
        /// </summary>
        private DateTime? _FECHA_OFICIALIZACION;
        private string _NOMBRE_IMPO_EXPO;
        private string _CUIT_IMPO_EXPO;
        private string _HostNameUserName;

        public string DESPACHO { get { return _DESPACHO; } set { _DESPACHO = value; } }
        public string IDENTIFICADOR_PROPIO { get { return _IDENTIFICADOR_PROPIO; } set { _IDENTIFICADOR_PROPIO = value; } }
        public string DESTINACION { get { return _DESTINACION; } set { _DESTINACION = value; } }
        public DateTime? FECHA_OFICIALIZACION { get { return _FECHA_OFICIALIZACION; } set { _FECHA_OFICIALIZACION = value; } }
        public string NOMBRE_IMPO_EXPO { get { return _NOMBRE_IMPO_EXPO; } set { _NOMBRE_IMPO_EXPO = value; } }
        public string CUIT_IMPO_EXPO { get { return _CUIT_IMPO_EXPO; } set { _CUIT_IMPO_EXPO = value; } }
        public string HostNameUserName { get { return _HostNameUserName; } set { _HostNameUserName = value; } }
    }
}
