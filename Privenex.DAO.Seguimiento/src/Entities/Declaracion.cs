/*
 * Holds one Declaracion record as a mutable bag of values, with a private backing field for each
 * value and a public read/write property that returns or overwrites that field. The properties do
 * no checking, conversion or side effects. The class declares no method, constructor or computed
 * value, so an instance starts from the field initializers and changes only through its setters.
 * Values go in and come out only through these properties, one at a time, and related values (an
 * amount and its currency, a state and its date) are never kept in step by the class itself.
 * Nothing here synchronizes access, so concurrent writers to one instance must coordinate outside
 * it.
 */
using System;


namespace Privenex.DAO.Seguimiento.Entities 
{
    /// <summary>
    /// The class is public and not sealed and has only the implicit parameterless constructor, so
    /// it can be built with new Declaracion() or an object initializer and can be subclassed. A new
    /// instance has every string and DateTime? property null and every int and decimal property 0.
    /// </summary>
    public class Declaracion
    {
        #region variables privadas
        /// <summary>
        /// The = 0 and = null initializers equal the runtime defaults for these field types, so a
        /// fresh instance holds the same values whether or not they are written out.
        /// </summary>
        private int _ID = 0;
        /// <summary>
        /// String fields start null, not empty. Code that reads a property before it is set gets
        /// null and must handle it, and an empty string appears only if a caller assigns one.
        /// </summary>
        private string _CuitDespachante = null;
        private string _CuitImpoExpo = null;
        private string _Via = null;
        /// <summary>
        /// DateTime? fields start null, which keeps an unset date apart from every real DateTime.
        /// While FechaOficializacion is null, HasValue is false and reading .Value throws
        /// InvalidOperationException.
        /// </summary>
        private DateTime? _FechaOficializacion = null;
        private string _NroDespacho = null;
        private string _Canal = null;
        private string _DescVendedor = null;
        /// <summary>
        /// Amounts are decimal with a 0 default, so on a fresh instance FobImporte reads 0 and
        /// cannot be told apart from an assigned zero. FobImporte, FobMoneda and FobMonedaDesc are
        /// three independent fields, and nothing keeps them consistent.
        /// </summary>
        private decimal _FobImporte = 0;
        private string _FobMoneda = null;
        private string _FobMonedaDesc = null;
        /// <summary>
        /// The freight triple follows the same pattern: assigning FleteImporte leaves FleteMoneda
        /// and FleteMonedaDesc as they were, so code that changes one of the three has to set the
        /// others itself.
        /// </summary>
        private decimal _FleteImporte = 0;
        private string _FleteMoneda = null;
        private string _FleteMonedaDesc = null;
        /// <summary>
        /// SeguroImporte, SeguroMoneda and SeguroMonedaDesc are likewise set one by one, and none
        /// of the three amounts is summed or converted anywhere in the class.
        /// </summary>
        private decimal _SeguroImporte = 0;
        private string _SeguroMoneda = null;
        private string _SeguroMonedaDesc = null;
        private string _AgenteTransporte = null;
        private string _Transporte = null;
        private string _DocumentoTransporte = null;
        /// <summary>
        /// TotalBultos, PesoBruto and PesoGuia are decimal, so a fractional value such as 12.5 is
        /// stored exactly. No range is enforced, so negative values are kept as given.
        /// </summary>
        private decimal _TotalBultos = 0;
        private decimal _PesoBruto = 0;
        private decimal _PesoGuia = 0;
        /// <summary>
        /// The code and its description are separate strings. Setting CondicionVenta does not fill
        /// DescripcionCondicionVenta, and either can be null while the other holds text.
        /// </summary>
        private string _CondicionVenta = null;
        private string _DescripcionCondicionVenta = null;
        private string _DescripcionDespachante = null;
        private string _DescImpoExpo = null;
        /// <summary>
        /// _FechaEstado and _Estado are separate fields. Setting Estado does not stamp FechaEstado
        /// or any of the per-code FechaEstado fields, so callers must keep them aligned.
        /// </summary>
        private DateTime? _FechaEstado = null;
        private string _Estado = null;
        private string _Destinacion = null;
        private DateTime? _FechaArribo = null;
        private string _Manifiesto = null;
        private string _MedioTransporte = null;
        private DateTime? _VencimientoTemporal = null;
        private string _MontivoDeAnulacion = null;
        /// <summary>
        /// _IdUsuario and _ConsultaID are plain ints. The class never looks them up, so 0 means
        /// either never assigned or assigned zero.
        /// </summary>
        private int _IdUsuario = 0;
        private int _ConsultaID = 0;
        /// <summary>
        /// Creation and modification dates are not filled in when the object is built or when a
        /// setter runs. They hold only what a caller assigns and stay null until then.
        /// </summary>
        private DateTime? _FechaCreacion = null;
        private DateTime? _FechaModificado = null;
        /// <summary>
        /// _Tipo accepts any int. No set of allowed values is checked here.
        /// </summary>
        private int _Tipo = 0;
        /// <summary>
        /// The two adjustments are stored separately and never netted. With AjusteIncluir = 100 and
        /// AjusteDeducir = 30, both values are kept as they are, and no property returns 70.
        /// </summary>
        private decimal _AjusteIncluir = 0;
        private decimal _AjusteDeducir = 0;
        /// <summary>
        /// Each deposit and allocation date sits beside its amount but is independent of it. An
        /// amount can be non-zero while its date is still null, and a date can be set while its
        /// amount stays 0.
        /// </summary>
        private DateTime? _FechaDeposito = null;
        private decimal _MontoDeposito = 0;
        private DateTime? _FechaAfectacion = null;
        private decimal _MontoAfectado = 0;
        /// <summary>
        /// The Descargar fields are int, not bool, so nothing limits them to 0 and 1. A value such
        /// as 2 or -1 is stored and returned unchanged.
        /// </summary>
        private int _DescargarAjuste = 0;
        private int _DescargarFactura = 0;
        private int _DescargarLiquidaciones = 0;
        /// <summary>
        /// This block holds ten per-code state dates, and two more, ANUC and RECH, are declared
        /// further down. Each is independent, so several can hold dates at once, and each stays
        /// null until a caller assigns it.
        /// </summary>
        private DateTime? _FechaEstadoOFIC = null;
        private DateTime? _FechaEstadoSALI = null;
        private DateTime? _FechaEstadoPRES = null;
        private DateTime? _FechaEstadoDENU = null;
        private DateTime? _FechaEstadoOBSR = null;
        private DateTime? _FechaEstadoAUTO = null;
        private DateTime? _FechaEstadoBLOQ = null;
        private DateTime? _FechaEstadoCANC = null;
        private DateTime? _FechaEstadoVENC = null;
        private DateTime? _FechaEstadoANUL = null;
        /// <summary>
        /// _FechaVencimiento has companion fields further down for its previous value and
        /// modification date. Assigning this one updates neither of them.
        /// </summary>
        private DateTime? _FechaVencimiento = null;
        /// <summary>
        /// Nothing copies Estado into EstadoPrevio, or FechaEstado into FechaEstadoPrevio, when the
        /// state changes. To keep the prior pair, a caller must assign both previous fields before
        /// overwriting the current ones.
        /// </summary>
        private DateTime? _FechaEstadoPrevio = null;
        private string _EstadoPrevio = null;
        /// <summary>
        /// Each Descargar int is paired with a date field, but setting the int does not record a
        /// date. The two must be assigned separately if both are wanted.
        /// </summary>
        private int _DescargarDeclaracionItems = 0;
        private DateTime? _FechaDescargarDeclaracionItems = null;
        private int _DescargarDeclaracionVencimientos = 0;
        private DateTime? _FechaDescargarDeclaracionVencimientos = null;
        private DateTime? _FechaLiberacion = null;
        /// <summary>
        /// _CanalPrevio and _FechaCambioCanal work like the previous-state pair: assigning Canal
        /// leaves both untouched, so the old channel must be saved before Canal is overwritten.
        /// </summary>
        private string _CanalPrevio = null;
        private DateTime? _FechaCambioCanal = null;
        private int _DescargarDeclaracionWsDetalladaEstado = 0;
        private DateTime? _FechaDescargarDeclaracionWsDetalladaEstado = null;
        /// <summary>
        /// These dates are independent nullable values. The class does not check that dates occur
        /// in any order, so a vencimiento earlier than an oficializacion is stored as given.
        /// </summary>
        private DateTime? _FechaOficializacionPermisoEmbarqueOriginal = null;
        private DateTime? _FechaPresentacionPermisoEmbarqueOriginal = null;
        private DateTime? _FechaPrecumplido = null;
        private DateTime? _FechaRegistracionCumplido = null;
        private DateTime? _FechaLibramientoCumplido = null;
        private DateTime? _FechaVencimientoEmbarque = null;
        /// <summary>
        /// The indicator fields are free strings. No format, length or fixed set of values is
        /// enforced, and null, empty and whitespace are all kept as distinct values.
        /// </summary>
        private string _IndicadorPrecumplido = null;
        private string _IndicadorCumplido = null;
        private string _IndicadorControlUnidadesConforme = null;
        /// <summary>
        /// _TipoCambio defaults to 0, and the class never applies it to any amount. Dividing an
        /// amount by TipoCambio on a fresh instance throws DivideByZeroException, because decimal
        /// division by zero throws.
        /// </summary>
        private decimal _TipoCambio = 0;
        private string _PaisOrigen = null;
        private string _PaisProcedencia = null;
        /// <summary>
        /// There are two global modification dates, and no setter updates either one. Each holds
        /// only the value last assigned to it.
        /// </summary>
        private DateTime? _FechaModificadoGlobal = null;
        private DateTime? _FechaModificadoGlobal2 = null;
        private DateTime? _FechaModificacionFechaLiberacion = null;
        private DateTime? _FechaEstadoANUC = null;
        private DateTime? _FechaSalidaTotal = null;
        private DateTime? _FechaEstadoRECH = null;
        /// <summary>
        /// _FechaVencimiendoLNA, _FechaVencimientoDJCP and the LA date further down each have their
        /// own Anterior and FechaModificadoVenc companions, and assigning one date updates none of
        /// the others.
        /// </summary>
        private DateTime? _FechaVencimiendoLNA = null;
        private DateTime? _FechaVencimientoDJCP = null;
        private DateTime? _FechaModificadoVencLNA = null;
        private DateTime? _FechaModificadoVencDJCP = null;
        /// <summary>
        /// The class never moves a current expiry into its Anterior field. Setting
        /// FechaVencimiendoLNA to a new date leaves FechaVencimiendoLNAAnterior and
        /// FechaModificadoVencLNA at their old values, so a caller must copy the old date across
        /// before overwriting it.
        /// </summary>
        private DateTime? _FechaVencimientoAnterior = null;
        private DateTime? _FechaModificadoVencimiento = null;
        private DateTime? _FechaVencimiendoLNAAnterior = null;
        private DateTime? _FechaVencimientoDJCPAnterior = null;
        private DateTime? _FechaVencimiendoLA = null;
        private DateTime? _FechaVencimiendoLAAnterior = null;
        private DateTime? _FechaModificadoVencLA = null;
        /// <summary>
        /// This group holds three strings for the prórroga contact request and a separate
        /// modification date. Changing any of the strings does not touch FechaModificadoProrrogaSC.
        /// </summary>
        private string _TramiteProrrogaSolicitudContacto = null;
        private string _EstadoProrrogaSolicitudContacto = null;
        private string _ObservacionesProrrogaSolicitudContacto = null;
        private DateTime? _FechaModificadoProrrogaSC = null;
        /// <summary>
        /// The Lna contact request group holds five strings and one date, all independent. The
        /// strings are stored as given, with no length limit or trimming applied.
        /// </summary>
        private string _TramiteLnaSolicitudContacto = null;
        private string _CUDAPLnaSolicitudContacto = null;
        private string _ObservacionesLnaSolicitudContacto = null;
        private string _MensajeLnaSolicitudContacto = null;
        private string _AnexarComprobanteLnaSolicitudContacto = null;
        private DateTime? _FechaModificadoLnaSC = null;

        #endregion

        #region getters y setters

        /// <summary>
        /// Each property in this region only reads or writes its own backing field. A get after a
        /// set returns exactly the value assigned, including null or 0, and no property reads or
        /// changes any other field.
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string CuitDespachante
        {
            get { return _CuitDespachante; }
            set { _CuitDespachante = value; }
        }

        public string CuitImpoExpo
        {
            get { return _CuitImpoExpo; }
            set { _CuitImpoExpo = value; }
        }

        public string Via
        {
            get { return _Via; }
            set { _Via = value; }
        }

        /// <summary>
        /// A DateTime assigned here is stored unchanged, with its Kind and time of day. No
        /// truncation to a date and no conversion to UTC takes place.
        /// </summary>
        public DateTime? FechaOficializacion
        {
            get { return _FechaOficializacion; }
            set { _FechaOficializacion = value; }
        }

        public string NroDespacho
        {
            get { return _NroDespacho; }
            set { _NroDespacho = value; }
        }

        public string Canal
        {
            get { return _Canal; }
            set { _Canal = value; }
        }

        public string DescVendedor
        {
            get { return _DescVendedor; }
            set { _DescVendedor = value; }
        }

        /// <summary>
        /// A decimal keeps the scale it was assigned with, so after FobImporte = 10.50m,
        /// FobImporte.ToString() yields "10.50" and not "10.5".
        /// </summary>
        public decimal FobImporte
        {
            get { return _FobImporte; }
            set { _FobImporte = value; }
        }

        public string FobMoneda
        {
            get { return _FobMoneda; }
            set { _FobMoneda = value; }
        }
        public string FobMonedaDesc
        {
            get { return _FobMonedaDesc; }
            set { _FobMonedaDesc = value; }
        }

        public decimal FleteImporte
        {
            get { return _FleteImporte; }
            set { _FleteImporte = value; }
        }

        public string FleteMoneda
        {
            get { return _FleteMoneda; }
            set { _FleteMoneda = value; }
        }

        public string FleteMonedaDesc
        {
            get { return _FleteMonedaDesc; }
            set { _FleteMonedaDesc = value; }
        }

        public decimal SeguroImporte
        {
            get { return _SeguroImporte; }
            set { _SeguroImporte = value; }
        }

        public string SeguroMoneda
        {
            get { return _SeguroMoneda; }
            set { _SeguroMoneda = value; }
        }

        public string SeguroMonedaDesc
        {
            get { return _SeguroMonedaDesc; }
            set { _SeguroMonedaDesc = value; }
        }

        public string AgenteTransporte
        {
            get { return _AgenteTransporte; }
            set { _AgenteTransporte = value; }
        }

        public string Transporte
        {
            get { return _Transporte; }
            set { _Transporte = value; }
        }

        public string DocumentoTransporte
        {
            get { return _DocumentoTransporte; }
            set { _DocumentoTransporte = value; }
        }

        /// <summary>
        /// A value with decimals can be assigned here, for example 3.5. Code that treats the count
        /// as whole units has to round it itself.
        /// </summary>
        public decimal TotalBultos
        {
            get { return _TotalBultos; }
            set { _TotalBultos = value; }
        }

        public decimal PesoBruto
        {
            get { return _PesoBruto; }
            set { _PesoBruto = value; }
        }

        public decimal PesoGuia
        {
            get { return _PesoGuia; }
            set { _PesoGuia = value; }
        }

        public string CondicionVenta
        {
            get { return _CondicionVenta; }
            set { _CondicionVenta = value; }
        }

        public string DescripcionCondicionVenta
        {
            get { return _DescripcionCondicionVenta; }
            set { _DescripcionCondicionVenta = value; }
        }

        public string DescripcionDespachante
        {
            get { return _DescripcionDespachante; }
            set { _DescripcionDespachante = value; }
        }
        public string DescImpoExpo
        {
            get { return _DescImpoExpo; }
            set { _DescImpoExpo = value; }
        }

        public DateTime? FechaEstado
        {
            get { return _FechaEstado; }
            set { _FechaEstado = value; }
        }

        /// <summary>
        /// The string is returned without trimming or case folding, so "ofic" and "OFIC" are
        /// different values. Comparisons against state codes must match exactly or normalize first.
        /// </summary>
        public string Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
        }

        public string Destinacion
        {
            get { return _Destinacion; }
            set { _Destinacion = value; }
        }

        public DateTime? FechaArribo
        {
            get { return _FechaArribo; }
            set { _FechaArribo = value; }
        }

        public string Manifiesto
        {
            get { return _Manifiesto; }
            set { _Manifiesto = value; }
        }

        public string MedioTransporte
        {
            get { return _MedioTransporte; }
            set { _MedioTransporte = value; }
        }

        public DateTime? VencimientoTemporal
        {
            get { return _VencimientoTemporal; }
            set { _VencimientoTemporal = value; }
        }

        public string MontivoDeAnulacion
        {
            get { return _MontivoDeAnulacion; }
            set { _MontivoDeAnulacion = value; }
        }

        /// <summary>
        /// Any int is accepted, including negative values. Nothing checks that the user exists.
        /// </summary>
        public int IdUsuario
        {
            get { return _IdUsuario; }
            set { _IdUsuario = value; }
        }

        public int ConsultaID
        {
            get { return _ConsultaID; }
            set { _ConsultaID = value; }
        }

        public DateTime? FechaCreacion
        {
            get { return _FechaCreacion; }
            set { _FechaCreacion = value; }
        }
        public DateTime? FechaModificado
        {
            get { return _FechaModificado; }
            set { _FechaModificado = value; }
        }

        /// <summary>
        /// The setter does not validate, so an out-of-range Tipo is kept and returned as it is.
        /// </summary>
        public int Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        public decimal AjusteIncluir
        {
            get { return _AjusteIncluir; }
            set { _AjusteIncluir = value; }
        }

        public decimal AjusteDeducir
        {
            get { return _AjusteDeducir; }
            set { _AjusteDeducir = value; }
        }

        public DateTime? FechaDeposito
        {
            get { return _FechaDeposito; }
            set { _FechaDeposito = value; }
        }

        public decimal MontoDeposito
        {
            get { return _MontoDeposito; }
            set { _MontoDeposito = value; }
        }

        public DateTime? FechaAfectacion
        {
            get { return _FechaAfectacion; }
            set { _FechaAfectacion = value; }
        }

        public decimal MontoAfectado
        {
            get { return _MontoAfectado; }
            set { _MontoAfectado = value; }
        }

        /// <summary>
        /// Reading 0 means either not assigned or explicitly cleared. The setter treats both the
        /// same and stores the value directly.
        /// </summary>
        public int DescargarAjuste
        {
            get { return _DescargarAjuste; }
            set { _DescargarAjuste = value; }
        }

        public int DescargarFactura
        {
            get { return _DescargarFactura; }
            set { _DescargarFactura = value; }
        }

        public int DescargarLiquidaciones
        {
            get { return _DescargarLiquidaciones; }
            set { _DescargarLiquidaciones = value; }
        }

        public DateTime? FechaEstadoOFIC
        {
            get { return _FechaEstadoOFIC; }
            set { _FechaEstadoOFIC = value; }
        }

        public DateTime? FechaEstadoSALI
        {
            get { return _FechaEstadoSALI; }
            set { _FechaEstadoSALI = value; }
        }

        public DateTime? FechaEstadoPRES
        {
            get { return _FechaEstadoPRES; }
            set { _FechaEstadoPRES = value; }
        }

        public DateTime? FechaEstadoDENU
        {
            get { return _FechaEstadoDENU; }
            set { _FechaEstadoDENU = value; }
        }

        public DateTime? FechaEstadoOBSR
        {
            get { return _FechaEstadoOBSR; }
            set { _FechaEstadoOBSR = value; }
        }

        public DateTime? FechaEstadoAUTO
        {
            get { return _FechaEstadoAUTO; }
            set { _FechaEstadoAUTO = value; }
        }

        public DateTime? FechaEstadoBLOQ
        {
            get { return _FechaEstadoBLOQ; }
            set { _FechaEstadoBLOQ = value; }
        }

        public DateTime? FechaEstadoCANC
        {
            get { return _FechaEstadoCANC; }
            set { _FechaEstadoCANC = value; }
        }

        public DateTime? FechaEstadoVENC
        {
            get { return _FechaEstadoVENC; }
            set { _FechaEstadoVENC = value; }
        }

        public DateTime? FechaEstadoANUL
        {
            get { return _FechaEstadoANUL; }
            set { _FechaEstadoANUL = value; }
        }

        public DateTime? FechaVencimiento
        {
            get { return _FechaVencimiento; }
            set { _FechaVencimiento = value; }
        }

        /// <summary>
        /// Assigning this property does not change FechaEstado, and assigning FechaEstado does not
        /// change this one.
        /// </summary>
        public DateTime? FechaEstadoPrevio
        {
            get { return _FechaEstadoPrevio; }
            set { _FechaEstadoPrevio = value; }
        }

        public string EstadoPrevio
        {
            get { return _EstadoPrevio; }
            set { _EstadoPrevio = value; }
        }

        public int DescargarDeclaracionItems
        {
            get { return _DescargarDeclaracionItems; }
            set { _DescargarDeclaracionItems = value; }
        }

        public DateTime? FechaDescargarDeclaracionItems
        {
            get { return _FechaDescargarDeclaracionItems; }
            set { _FechaDescargarDeclaracionItems = value; }
        }

        public int DescargarDeclaracionVencimientos
        {
            get { return _DescargarDeclaracionVencimientos; }
            set { _DescargarDeclaracionVencimientos = value; }
        }

        public DateTime? FechaDescargarDeclaracionVencimientos
        {
            get { return _FechaDescargarDeclaracionVencimientos; }
            set { _FechaDescargarDeclaracionVencimientos = value; }
        }

        public DateTime? FechaLiberacion
        {
            get { return _FechaLiberacion; }
            set { _FechaLiberacion = value; }
        }

        /// <summary>
        /// Setting CanalPrevio does not record FechaCambioCanal. Both must be assigned for a
        /// channel change to have a date.
        /// </summary>
        public string CanalPrevio
        {
            get { return _CanalPrevio; }
            set { _CanalPrevio = value; }
        }

        public DateTime? FechaCambioCanal
        {
            get { return _FechaCambioCanal; }
            set { _FechaCambioCanal = value; }
        }

        public int DescargarDeclaracionWsDetalladaEstado
        {
            get { return _DescargarDeclaracionWsDetalladaEstado; }
            set { _DescargarDeclaracionWsDetalladaEstado = value; }
        }

        public DateTime? FechaDescargarDeclaracionWsDetalladaEstado
        {
            get { return _FechaDescargarDeclaracionWsDetalladaEstado; }
            set { _FechaDescargarDeclaracionWsDetalladaEstado = value; }
        }

        public DateTime? FechaOficializacionPermisoEmbarqueOriginal
        {
            get { return _FechaOficializacionPermisoEmbarqueOriginal; }
            set { _FechaOficializacionPermisoEmbarqueOriginal = value; }
        }

        public DateTime? FechaPresentacionPermisoEmbarqueOriginal
        {
            get { return _FechaPresentacionPermisoEmbarqueOriginal; }
            set { _FechaPresentacionPermisoEmbarqueOriginal = value; }
        }

        public DateTime? FechaPrecumplido
        {
            get { return _FechaPrecumplido; }
            set { _FechaPrecumplido = value; }
        }

        public DateTime? FechaRegistracionCumplido
        {
            get { return _FechaRegistracionCumplido; }
            set { _FechaRegistracionCumplido = value; }
        }

        public DateTime? FechaLibramientoCumplido
        {
            get { return _FechaLibramientoCumplido; }
            set { _FechaLibramientoCumplido = value; }
        }

        public DateTime? FechaVencimientoEmbarque
        {
            get { return _FechaVencimientoEmbarque; }
            set { _FechaVencimientoEmbarque = value; }
        }

        public string IndicadorPrecumplido
        {
            get { return _IndicadorPrecumplido; }
            set { _IndicadorPrecumplido = value; }
        }

        public string IndicadorCumplido
        {
            get { return _IndicadorCumplido; }
            set { _IndicadorCumplido = value; }
        }

        public string IndicadorControlUnidadesConforme
        {
            get { return _IndicadorControlUnidadesConforme; }
            set { _IndicadorControlUnidadesConforme = value; }
        }

        /// <summary>
        /// The value is returned exactly as stored. While it is still 0, code that multiplies an
        /// amount by it gets 0 and code that divides by it gets an exception.
        /// </summary>
        public decimal TipoCambio
        {
            get { return _TipoCambio; }
            set { _TipoCambio = value; }
        }

        public string PaisOrigen
        {
            get { return _PaisOrigen; }
            set { _PaisOrigen = value; }
        }

        public string PaisProcedencia
        {
            get { return _PaisProcedencia; }
            set { _PaisProcedencia = value; }
        }

        public DateTime? FechaModificadoGlobal
        {
            get { return _FechaModificadoGlobal; }
            set { _FechaModificadoGlobal = value; }
        }

        public DateTime? FechaModificadoGlobal2
        {
            get { return _FechaModificadoGlobal2; }
            set { _FechaModificadoGlobal2 = value; }
        }

        public DateTime? FechaModificacionFechaLiberacion
        {
            get { return _FechaModificacionFechaLiberacion; }
            set { _FechaModificacionFechaLiberacion = value; }
        }

        public DateTime? FechaEstadoANUC
        {
            get { return _FechaEstadoANUC; }
            set { _FechaEstadoANUC = value; }
        }

        public DateTime? FechaSalidaTotal
        {
            get { return _FechaSalidaTotal; }
            set { _FechaSalidaTotal = value; }
        }

        public DateTime? FechaEstadoRECH
        {
            get { return _FechaEstadoRECH; }
            set { _FechaEstadoRECH = value; }
        }

        public DateTime? FechaVencimiendoLNA
        {
            get { return _FechaVencimiendoLNA; }
            set { _FechaVencimiendoLNA = value; }
        }

        public DateTime? FechaVencimientoDJCP
        {
            get { return _FechaVencimientoDJCP; }
            set { _FechaVencimientoDJCP = value; }
        }

        public DateTime? FechaModificadoVencLNA
        {
            get { return _FechaModificadoVencLNA; }
            set { _FechaModificadoVencLNA = value; }
        }

        public DateTime? FechaModificadoVencDJCP
        {
            get { return _FechaModificadoVencDJCP; }
            set { _FechaModificadoVencDJCP = value; }
        }

        /// <summary>
        /// This property is only written when a caller assigns it. Assigning FechaVencimiento never
        /// fills it.
        /// </summary>
        public DateTime? FechaVencimientoAnterior
        {
            get { return _FechaVencimientoAnterior; }
            set { _FechaVencimientoAnterior = value; }
        }

        public DateTime? FechaModificadoVencimiento
        {
            get { return _FechaModificadoVencimiento; }
            set { _FechaModificadoVencimiento = value; }
        }

        public DateTime? FechaVencimiendoLNAAnterior
        {
            get { return _FechaVencimiendoLNAAnterior; }
            set { _FechaVencimiendoLNAAnterior = value; }
        }

        public DateTime? FechaVencimientoDJCPAnterior
        {
            get { return _FechaVencimientoDJCPAnterior; }
            set { _FechaVencimientoDJCPAnterior = value; }
        }

        public DateTime? FechaVencimiendoLA
        {
            get { return _FechaVencimiendoLA; }
            set { _FechaVencimiendoLA = value; }
        }

        public DateTime? FechaVencimiendoLAAnterior
        {
            get { return _FechaVencimiendoLAAnterior; }
            set { _FechaVencimiendoLAAnterior = value; }
        }

        public DateTime? FechaModificadoVencLA
        {
            get { return _FechaModificadoVencLA; }
            set { _FechaModificadoVencLA = value; }
        }

        public string TramiteProrrogaSolicitudContacto
        {
            get { return _TramiteProrrogaSolicitudContacto; }
            set { _TramiteProrrogaSolicitudContacto = value; }
        }

        public string EstadoProrrogaSolicitudContacto
        {
            get { return _EstadoProrrogaSolicitudContacto; }
            set { _EstadoProrrogaSolicitudContacto = value; }
        }

        public string ObservacionesProrrogaSolicitudContacto
        {
            get { return _ObservacionesProrrogaSolicitudContacto; }
            set { _ObservacionesProrrogaSolicitudContacto = value; }
        }

        public DateTime? FechaModificadoProrrogaSC
        {
            get { return _FechaModificadoProrrogaSC; }
            set { _FechaModificadoProrrogaSC = value; }
        }

        public string TramiteLnaSolicitudContacto
        {
            get { return _TramiteLnaSolicitudContacto; }
            set { _TramiteLnaSolicitudContacto = value; }
        }

        /// <summary>
        /// The string is stored as assigned, and nothing checks whether it is empty or well formed.
        /// </summary>
        public string CUDAPLnaSolicitudContacto
        {
            get { return _CUDAPLnaSolicitudContacto; }
            set { _CUDAPLnaSolicitudContacto = value; }
        }

        public string ObservacionesLnaSolicitudContacto
        {
            get { return _ObservacionesLnaSolicitudContacto; }
            set { _ObservacionesLnaSolicitudContacto = value; }
        }

        public string MensajeLnaSolicitudContacto
        {
            get { return _MensajeLnaSolicitudContacto; }
            set { _MensajeLnaSolicitudContacto = value; }
        }

        public string AnexarComprobanteLnaSolicitudContacto
        {
            get { return _AnexarComprobanteLnaSolicitudContacto; }
            set { _AnexarComprobanteLnaSolicitudContacto = value; }
        }

        /// <summary>
        /// This is the last field in the class. Like FechaModificadoProrrogaSC, it is independent
        /// of the strings in its group and stays null until a caller sets it.
        /// </summary>
        public DateTime? FechaModificadoLnaSC
        {
            get { return _FechaModificadoLnaSC; }
            set { _FechaModificadoLnaSC = value; }
        }
        #endregion

    }
}
