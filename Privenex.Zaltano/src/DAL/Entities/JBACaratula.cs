/*
 * Defines JBACaratula, a mutable record of fifteen values, each held in a private field behind a
 * public get/set property. No property validates or transforms its value, and no property depends
 * on another. ID and Transferido are int, FechaCreacion and FechaTransferencia are nullable
 * DateTime, and the rest are string.
 */
namespace Privenex.Zaltano.DAL.Entities
{
    public class JBACaratula
    {
        /// <summary>
        /// Starts at 0 on a new instance; the setter accepts any int, including negative values.
        /// </summary>
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        public string Interno
        {
            get
            {
                return _Interno;
            }
            set
            {
                _Interno = value;
            }
        }
        public string GuiaMadre
        {
            get
            {
                return _GuiaMadre;
            }
            set
            {
                _GuiaMadre = value;
            }
        }
        public string CuitImpoExpo
        {
            get
            {
                return _CuitImpoExpo;
            }
            set
            {
                _CuitImpoExpo = value;
            }
        }
        public string NombreImpoExpo
        {
            get
            {
                return _NombreImpoExpo;
            }
            set
            {
                _NombreImpoExpo = value;
            }
        }
        public string ETA
        {
            get
            {
                return _ETA;
            }
            set
            {
                _ETA = value;
            }
        }
        public string PaisOrigen
        {
            get
            {
                return _PaisOrigen;
            }
            set
            {
                _PaisOrigen = value;
            }
        }
        public string PaisDestino
        {
            get
            {
                return _PaisDestino;
            }
            set
            {
                _PaisDestino = value;
            }
        }
        public string MedioTransporte
        {
            get
            {
                return _MedioTransporte;
            }
            set
            {
                _MedioTransporte = value;
            }
        }
        public string GuiaHija
        {
            get
            {
                return _GuiaHija;
            }
            set
            {
                _GuiaHija = value;
            }
        }
        public string TipoOperacion
        {
            get
            {
                return _TipoOperacion;
            }
            set
            {
                _TipoOperacion = value;
            }
        }
        /// <summary>
        /// Because the property is nullable, an unset date stays null instead of taking
        /// DateTime.MinValue; a new instance returns null until a value is assigned.
        /// </summary>
        public System.Nullable<System.DateTime> FechaCreacion
        {
            get
            {
                return _FechaCreacion;
            }
            set
            {
                _FechaCreacion = value;
            }
        }
        /// <summary>
        /// An int starting at 0; the setter takes any value and does not change FechaTransferencia.
        /// </summary>
        public int Transferido
        {
            get
            {
                return _Transferido;
            }
            set
            {
                _Transferido = value;
            }
        }
        public System.Nullable<System.DateTime> FechaTransferencia
        {
            get
            {
                return _FechaTransferencia;
            }
            set
            {
                _FechaTransferencia = value;
            }
        }
        /// <summary>
        /// Backed by codigoSubProducto, which is declared with the other fields below.
        /// </summary>
        public string CodigoSubProducto
        {
            get
            {
                return codigoSubProducto;
            }
            set
            {
                codigoSubProducto = value;
            }
        }
        /// <summary>
        /// Each initializer repeats the value the runtime would assign anyway, so removing them
        /// would change nothing. They show the starting state: ints at 0, strings at null and dates
        /// at null.
        /// </summary>
        private int _ID = 0;
        private string _Interno = null;
        private string _GuiaMadre = null;
        private string _CuitImpoExpo = null;
        private string _NombreImpoExpo = null;
        private string _ETA = null;
        private string _PaisOrigen = null;
        private string _PaisDestino = null;
        private string _MedioTransporte = null;
        private string _GuiaHija = null;
        private string _TipoOperacion = null;
        /// <summary>
        /// default(Nullable&lt;DateTime&gt;) is null, not DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> _FechaCreacion = default(System.Nullable<System.DateTime>);
        private int _Transferido = 0;
        private System.Nullable<System.DateTime> _FechaTransferencia = default(System.Nullable<System.DateTime>);
        private string codigoSubProducto = null;
    }
}
