/*
 * A flat, mutable record combining text identifiers, integer codes and nullable dates, with no
 * logic beyond get and set. Most properties carry XmlElement attributes that fix their
 * XmlSerializer element names, and a few of those names differ from the property names. Defaults
 * matter: a new instance already has FechaOficializacion set to the current time and
 * IdTipoGarantia and IdEstadoGarantia set to 0, while every other nullable field starts null.
 */
using System;
using System.Xml.Serialization;

namespace Privenex.DAO.Seguimiento.Entities
{
    public class SeguimientoGarantias
    {


        /// <summary>
        /// Plain int defaulting to 0, so an instance whose Id was never set cannot be told apart
        /// from one with Id 0 by this field alone.
        /// </summary>
        private int _Id = 0;
        [XmlElement("Id")]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        //Carpeta nvarchar(50) 
        private string _Carpeta = null;
        [XmlElement("Carpeta")]
        public string Carpeta
        {
            get { return _Carpeta; }
            set { _Carpeta = value; }
        }

        //Cliente nvarchar(50) 
        private string _Cliente = null;
        [XmlElement("Cliente")]
        public string Cliente
        {
            get { return _Cliente; }
            set { _Cliente = value; }
        }

        //VuestraReferencia nvarchar(50) 
        private string _VuestraReferencia = null;
        [XmlElement("VuestraReferencia")]
        public string VuestraReferencia
        {
            get { return _VuestraReferencia; }
            set { _VuestraReferencia = value; }
        }

        //NumeroOficializacion  nvarchar(50) 
        private string _NumeroOficializacion = null;
        [XmlElement("NumeroOficializacion")]
        public string NumeroOficializacion
        {
            get { return _NumeroOficializacion; }
            set { _NumeroOficializacion = value; }
        }

        //FechaOficializacion datetime 
        private DateTime? _FechaOficializacion = DateTime.Now;
        [XmlElement("FechaOficializacion")]
        public DateTime? FechaOficializacion
        {
            get { return _FechaOficializacion; }
            set { _FechaOficializacion = value; }
        }

        private string _NRO_LINEA = null;
        [XmlElement("NRO_LINEA")]
        public string NRO_LINEA
        {
            get { return _NRO_LINEA; }
            set { _NRO_LINEA = value; }
        }

        /// <summary>
        /// NRO_LINEA, NRO_GARANTIA, CODIGO_MOTIVO and IDN_DESPACHO are strings whose XML element
        /// names match the property names exactly, uppercase and underscores included.
        /// </summary>
        private string _NRO_GARANTIA = null;
        [XmlElement("NRO_GARANTIA")]
        public string NRO_GARANTIA
        {
            get { return _NRO_GARANTIA; }
            set { _NRO_GARANTIA = value; }
        }

        private string _CODIGO_MOTIVO = null;
        [XmlElement("CODIGO_MOTIVO")]
        public string CODIGO_MOTIVO
        {
            get { return _CODIGO_MOTIVO; }
            set { _CODIGO_MOTIVO = value; }
        }

        /// <summary>
        /// Kept as a string, so no numeric format or culture is enforced here; callers must parse
        /// it themselves to get an amount.
        /// </summary>
        private string _MONTO_AFECTADO = null;
        [XmlElement("MONTO_AFECTADO")]
        public string MONTO_AFECTADO
        {
            get { return _MONTO_AFECTADO; }
            set { _MONTO_AFECTADO = value; }
        }

        private string _IDN_DESPACHO = null;
        [XmlElement("IDN_DESPACHO")]
        public string IDN_DESPACHO
        {
            get { return _IDN_DESPACHO; }
            set { _IDN_DESPACHO = value; }
        }

        /// <summary>
        /// No initializer, so it starts null, unlike IdTipoGarantia and IdEstadoGarantia below,
        /// which start at 0.
        /// </summary>
        private int? _IdCompania;
        [XmlElement("IdCompania")]
        public int? IdCompania
        {
            get { return _IdCompania; }
            set { _IdCompania = value; }
        }

        /// <summary>
        /// Property and element names differ here: InstBancaria is written as InstitucionBancaria,
        /// PriceList as ListaPrecios and Catalago as Catalogo, so renaming a property keeps the XML
        /// unchanged but editing the attribute string changes it.
        /// </summary>
        private int _InstBancaria = 0;
        [XmlElement("InstitucionBancaria")]
        public int InstBancaria
        {
            get { return _InstBancaria; }
            set { _InstBancaria = value; }
        }

        private int _PriceList = 0;
        [XmlElement("ListaPrecios")]
        public int PriceList
        {
            get { return _PriceList; }
            set { _PriceList = value; }
        }

        private int _Catalago = 0;
        [XmlElement("Catalogo")]
        public int Catalago
        {
            get { return _Catalago; }
            set { _Catalago = value; }
        }

        /// <summary>
        /// DeclaracionExpo, Muestra and Parcial2 are ints defaulting to 0, with no range checks in
        /// their setters.
        /// </summary>
        private int _DeclaracionExpo = 0;
        [XmlElement("DeclaracionExpo")]
        public int DeclaracionExpo
        {
            get { return _DeclaracionExpo; }
            set { _DeclaracionExpo = value; }
        }

        private int _Muestra = 0;
        [XmlElement("Muestra")]
        public int Muestra
        {
            get { return _Muestra; }
            set { _Muestra = value; }
        }

        private int _Parcial2 = 0;
        [XmlElement("Parcial2")]
        public int Parcial2
        {
            get { return _Parcial2; }
            set { _Parcial2 = value; }
        }

        /// <summary>
        /// FechaMemoAfip and FechaPresentacionDescargo have no XmlElement attribute, so
        /// XmlSerializer names their elements after the properties themselves.
        /// </summary>
        private DateTime? _FechaMemoAfip;
        public DateTime? FechaMemoAfip
        {
            get { return _FechaMemoAfip; }
            set { _FechaMemoAfip = value; }
        }

        private DateTime? _FechaPresentacionDescargo;
        public DateTime? FechaPresentacionDescargo
        {
            get { return _FechaPresentacionDescargo; }
            set { _FechaPresentacionDescargo = value; }
        }

        /// <summary>
        /// Nullable yet initialized to 0, so HasValue is true on a new instance; code that treats
        /// null as unset will see 0 instead.
        /// </summary>
        private int? _IdTipoGarantia = 0;
        [XmlElement("IdTipoGarantia")]
        public int? IdTipoGarantia
        {
            get { return _IdTipoGarantia; }
            set { _IdTipoGarantia = value; }
        }


        /// <summary>
        /// Same default as IdTipoGarantia: starts at 0 rather than null.
        /// </summary>
        private int? _IdEstadoGarantia = 0;
        [XmlElement("IdEstadoGarantia")]
        public int? IdEstadoGarantia
        {
            get { return _IdEstadoGarantia; }
            set { _IdEstadoGarantia = value; }
        }

        private DateTime? _FechaDeEntrega = null;
        [XmlElement("FechaDeEntrega")]
        public DateTime? FechaDeEntrega
        {
            get { return _FechaDeEntrega; }
            set { _FechaDeEntrega = value; }
        }

        private DateTime? _FechaDeCumplido = null;
        [XmlElement("FechaDeCumplido")]
        public DateTime? FechaDeCumplido
        {
            get { return _FechaDeCumplido; }
            set { _FechaDeCumplido = value; }
        }

        /// <summary>
        /// Starts null, in contrast to FechaOficializacion, so the creation time is not filled in
        /// automatically.
        /// </summary>
        private DateTime? _FechaCreacion = null;
        [XmlElement("FechaCreacion")]
        public DateTime? FechaCreacion
        {
            get { return _FechaCreacion; }
            set { _FechaCreacion = value; }
        }

        /// <summary>
        /// FechaActualizado, FechaModificado and FechaCopiaParcial have no initializer and start
        /// null; nothing here sets them when other properties change.
        /// </summary>
        private DateTime? _FechaActualizado;
        [XmlElement("FechaActualizado")]
        public DateTime? FechaActualizado
        {
            get { return _FechaActualizado; }
            set { _FechaActualizado = value; }
        }

        private DateTime? _FechaModificado;
        [XmlElement("FechaModificado")]
        public DateTime? FechaModificado
        {
            get { return _FechaModificado; }
            set { _FechaModificado = value; }
        }

        private DateTime? _FechaCopiaParcial;
        [XmlElement("FechaCopiaParcial")]
        public DateTime? FechaCopiaParcial
        {
            get { return _FechaCopiaParcial; }
            set { _FechaCopiaParcial = value; }
        }


        /// <summary>
        /// VencimientoPresentacionCO, FechaPostLibramiento and FechaRatificacion all start null and
        /// accept any date, with no ordering checked against the other dates.
        /// </summary>
        private DateTime? _VencimientoPresentacionCO;
        [XmlElement("VencimientoPresentacionCO")]
        public DateTime? VencimientoPresentacionCO
        {
            get { return _VencimientoPresentacionCO; }
            set { _VencimientoPresentacionCO = value; }
        }
        //FechaPostLibramiento

        private DateTime? _FechaPostLibramiento = null;
        [XmlElement("FechaPostLibramiento")]
        public DateTime? FechaPostLibramiento
        {
            get { return _FechaPostLibramiento; }
            set { _FechaPostLibramiento = value; }
        }

        //FechaRatificacion
        private DateTime? _FechaRatificacion = null;
        [XmlElement("FechaRatificacion")]
        public DateTime? FechaRatificacion
        {
            get { return _FechaRatificacion; }
            set { _FechaRatificacion = value; }
        }

    }
}
