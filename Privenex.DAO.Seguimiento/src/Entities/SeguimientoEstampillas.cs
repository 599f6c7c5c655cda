/*
 * Holds one record as plain get/set properties over private fields, with no validation,
 * computation or behavior of its own. Text fields start as null and integer fields as 0. Every
 * date is a nullable DateTime that stays null until assigned, so an unset date is distinct from
 * any real one. Whatever code fills or reads these objects decides what the values mean.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{
    public class SeguimientoEstampillas
    {
        /// <summary>
        /// The constructor does nothing; the field initializers below supply every starting value.
        /// </summary>
        public SeguimientoEstampillas() { }
        /// <summary>
        /// Stays 0 until assigned, since nothing in this class generates or checks ids.
        /// </summary>
        private int _Id = 0;
        private string _Carpeta = null;
        private string _Cliente = null;
        private string _VuestraReferencia = null;
        private string _DESPACHO = null;
        /// <summary>
        /// Null means the date was never set. Consumers must check HasValue before reading .Value,
        /// which throws when the date is null; the other nullable dates follow the same rule.
        /// </summary>
        private DateTime? _FechaOficializacion = null;
        private string _COMPRADOR_VENDEDOR = null;
        private string _LugarDeEstampillado = null;
        private DateTime? _FechaLiberacionPlaza = null;
        private DateTime? _FechaSolicitud = null;
        private DateTime? _FechaDeRetiro = null;
        private DateTime? _FechaSolicitudFinalizacion = null;
        /// <summary>
        /// Stored as an int, not a bool, so the setter accepts any integer and the class attaches
        /// no meaning to any value.
        /// </summary>
        private int _Urgente = 0;
        private DateTime? _FechaDeFinalizacion = null;
        /// <summary>
        /// These three integers start at 0 and the class never changes them itself; any code that
        /// acts on them must set and test them.
        /// </summary>
        private int _SendMailAlertaNuevaGarantia = 0;
        private int _SendMailAlertaSolicitudEstampilla = 0;
        private int _SendMailAlertaFinalizacion = 0;
        /// <summary>
        /// Each property reads and writes its field directly, so null strings and any integer or
        /// date are stored exactly as given.
        /// </summary>
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
            }
        }
        public string Carpeta
        {
            get
            {
                return this._Carpeta;
            }
            set
            {
                this._Carpeta = value;
            }
        }
        public string Cliente
        {
            get
            {
                return this._Cliente;
            }
            set
            {
                this._Cliente = value;
            }
        }
        public string VuestraReferencia
        {
            get
            {
                return this._VuestraReferencia;
            }
            set
            {
                this._VuestraReferencia = value;
            }
        }
        public string DESPACHO
        {
            get
            {
                return this._DESPACHO;
            }
            set
            {
                this._DESPACHO = value;
            }
        }
        public DateTime? FechaOficializacion
        {
            get
            {
                return this._FechaOficializacion;
            }
            set
            {
                this._FechaOficializacion = value;
            }
        }
        public string COMPRADOR_VENDEDOR
        {
            get
            {
                return this._COMPRADOR_VENDEDOR;
            }
            set
            {
                this._COMPRADOR_VENDEDOR = value;
            }
        }
        public string LugarDeEstampillado
        {
            get
            {
                return this._LugarDeEstampillado;
            }
            set
            {
                this._LugarDeEstampillado = value;
            }
        }
        public DateTime? FechaLiberacionPlaza
        {
            get
            {
                return this._FechaLiberacionPlaza;
            }
            set
            {
                this._FechaLiberacionPlaza = value;
            }
        }
        public DateTime? FechaSolicitud
        {
            get
            {
                return this._FechaSolicitud;
            }
            set
            {
                this._FechaSolicitud = value;
            }
        }
        public DateTime? FechaDeRetiro
        {
            get
            {
                return this._FechaDeRetiro;
            }
            set
            {
                this._FechaDeRetiro = value;
            }
        }
        public DateTime? FechaSolicitudFinalizacion
        {
            get
            {
                return this._FechaSolicitudFinalizacion;
            }
            set
            {
                this._FechaSolicitudFinalizacion = value;
            }
        }
        public int Urgente
        {
            get
            {
                return this._Urgente;
            }
            set
            {
                this._Urgente = value;
            }
        }
        public DateTime? FechaDeFinalizacion
        {
            get
            {
                return this._FechaDeFinalizacion;
            }
            set
            {
                this._FechaDeFinalizacion = value;
            }
        }
        public int SendMailAlertaNuevaGarantia
        {
            get
            {
                return this._SendMailAlertaNuevaGarantia;
            }
            set
            {
                this._SendMailAlertaNuevaGarantia = value;
            }
        }
        public int SendMailAlertaSolicitudEstampilla
        {
            get
            {
                return this._SendMailAlertaSolicitudEstampilla;
            }
            set
            {
                this._SendMailAlertaSolicitudEstampilla = value;
            }
        }
        public int SendMailAlertaFinalizacion
        {
            get
            {
                return this._SendMailAlertaFinalizacion;
            }
            set
            {
                this._SendMailAlertaFinalizacion = value;
            }
        }
    }
}
