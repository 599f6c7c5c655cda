/*
 * Holds the full state of one tracking record as settable properties: ids, texts such as Cliente,
 * Mercaderia, Via and Aduana, money amounts with their IdDivisas ids, dates, audit user ids and
 * five generic text slots. Every property reads and writes a private field directly with no
 * checks, so any value is accepted, including negatives and nulls. Defaults differ by field: most
 * texts start null, IdSubRegimen and Prioridad start empty, IdOperacion and IdCondicionVenta start
 * at -1, and both audit dates take the clock time when the object is built.
 */
using System;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Has no constructor logic beyond field initializers, so nothing makes callers set Id, Carpeta
    /// or IdCliente before the object is used.
    /// </summary>
    public class SeguimientoEstado1
    {
        /// <summary>
        /// Id starts at 0, which looks the same as an id set to 0 on purpose.
        /// </summary>
        private int _Id = 0;
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        
        /// <summary>
        /// Carpeta starts null rather than empty, so a check against "" alone treats an unset value
        /// as present.
        /// </summary>
        private string _Carpeta = null;
        public string Carpeta
        {
            get { return _Carpeta; }
            set { _Carpeta = value; }
        }
        
        /// <summary>
        /// IdPresupuesto starts at 0 while IdOperacion starts at -1, so code that tests whether an
        /// id was assigned must use the right starting value for each.
        /// </summary>
        private int _IdPresupuesto = 0;
        public int IdPresupuesto
        {
            get { return _IdPresupuesto; }
            set { _IdPresupuesto = value; }
        }
        
        /// <summary>
        /// IdOperacion, like IdCondicionVenta, starts at -1, so a test such as IdOperacion &gt; 0
        /// is false both for a new instance and for an explicit 0.
        /// </summary>
        private int _IdOperacion = -1;
        public int IdOperacion
        {
            get { return _IdOperacion; }
            set { _IdOperacion = value; }
        }
        
        private string _Despachante = null;
        public string Despachante
        {
            get { return _Despachante; }
            set { _Despachante = value; }
        }
        
        /// <summary>
        /// IdCliente is an int and Cliente holds text; setting one does not update the other, so
        /// callers must keep them consistent.
        /// </summary>
        private int _IdCliente = 0;
        public int IdCliente
        {
            get { return _IdCliente; }
            set { _IdCliente = value; }
        }
        
        private string _Cliente = null;
        public string Cliente
        {
            get { return _Cliente; }
            set { _Cliente = value; }
        }
        
        /// <summary>
        /// eMail, Cuit, Contacto and Telefono are stored exactly as given, with no trimming or
        /// format check.
        /// </summary>
        private string _eMail = null;
        public string eMail
        {
            get { return _eMail; }
            set { _eMail = value; }
        }
        
        private string _Cuit = null;
        public string Cuit
        {
            get { return _Cuit; }
            set { _Cuit = value; }
        }
        
        private string _VendedorComprador = null;
        public string VendedorComprador
        {
            get { return _VendedorComprador; }
            set { _VendedorComprador = value; }
        }
        
        private string _Mercaderia = null;
        public string Mercaderia
        {
            get { return _Mercaderia; }
            set { _Mercaderia = value; }
        }
        
        private string _Descripcion = null;
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }
        
        private string _OrigenDestino = null;
        public string OrigenDestino
        {
            get { return _OrigenDestino; }
            set { _OrigenDestino = value; }
        }
        
        private string _Aduana = null;
        public string Aduana
        {
            get { return _Aduana; }
            set { _Aduana = value; }
        }
        
        private string _Contacto = null;
        public string Contacto
        {
            get { return _Contacto; }
            set { _Contacto = value; }
        }
        
        private string _Telefono = null;
        public string Telefono
        {
            get { return _Telefono; }
            set { _Telefono = value; }
        }
        
        private int _IdCondicionVenta = -1;
        public int IdCondicionVenta
        {
            get { return _IdCondicionVenta; }
            set { _IdCondicionVenta = value; }
        }
        
        /// <summary>
        /// Costos is the first of three groups: each amount has a string IdDivisas id and a decimal
        /// PaseDolar value beside it. This class never combines them, so any arithmetic on them
        /// happens in callers.
        /// </summary>
        private decimal _Costos = 0;
        public decimal Costos
        {
            get { return _Costos; }
            set { _Costos = value; }
        }
        
        /// <summary>
        /// The IdDivisas ids are strings, not ints like most other ids here, and they start null.
        /// </summary>
        private string _IdDivisasCostos = null;
        public string IdDivisasCostos
        {
            get { return _IdDivisasCostos; }
            set { _IdDivisasCostos = value; }
        }
        
        private decimal _PaseDolarCostos = 0;
        public decimal PaseDolarCostos
        {
            get { return _PaseDolarCostos; }
            set { _PaseDolarCostos = value; }
        }
        
        private decimal _Seguro = 0;
        public decimal Seguro
        {
            get { return _Seguro; }
            set { _Seguro = value; }
        }
        
        private string _IdDivisasSeguro = null;
        public string IdDivisasSeguro
        {
            get { return _IdDivisasSeguro; }
            set { _IdDivisasSeguro = value; }
        }
        
        private decimal _PaseDolarSeguro = 0;
        public decimal PaseDolarSeguro
        {
            get { return _PaseDolarSeguro; }
            set { _PaseDolarSeguro = value; }
        }
        
        private decimal _Flete = 0;
        public decimal Flete
        {
            get { return _Flete; }
            set { _Flete = value; }
        }
        
        /// <summary>
        /// Named in the singular, unlike IdDivisasCostos and IdDivisasSeguro; code that maps
        /// properties by name must use this exact spelling.
        /// </summary>
        private string _IdDivisaFlete = null;
        public string IdDivisaFlete
        {
            get { return _IdDivisaFlete; }
            set { _IdDivisaFlete = value; }
        }
        
        private decimal _PaseDolarFlete = 0;
        public decimal PaseDolarFlete
        {
            get { return _PaseDolarFlete; }
            set { _PaseDolarFlete = value; }
        }
        
        /// <summary>
        /// BaseImponible and BaseIva are stored values, not computed from the amounts above; they
        /// stay 0 until a caller sets them, even when Costos, Seguro and Flete are filled.
        /// </summary>
        private decimal _BaseImponible = 0;
        public decimal BaseImponible
        {
            get { return _BaseImponible; }
            set { _BaseImponible = value; }
        }
        
        private decimal _BaseIva = 0;
        public decimal BaseIva
        {
            get { return _BaseIva; }
            set { _BaseIva = value; }
        }
        
        /// <summary>
        /// Both adjustments are plain decimals with no sign rule, so a negative value is stored as
        /// is.
        /// </summary>
        private decimal _AjusteIncluir = 0;
        public decimal AjusteIncluir
        {
            get { return _AjusteIncluir; }
            set { _AjusteIncluir = value; }
        }
        
        private decimal _AjusteDeducir = 0;
        public decimal AjusteDeducir
        {
            get { return _AjusteDeducir; }
            set { _AjusteDeducir = value; }
        }
        
        private string _Via = null;
        public string Via
        {
            get { return _Via; }
            set { _Via = value; }
        }
        
        private string _MedioTransporte = null;
        public string MedioTransporte
        {
            get { return _MedioTransporte; }
            set { _MedioTransporte = value; }
        }
        
        /// <summary>
        /// FechaArribo and FechaVencimientoForzoso are nullable and start null, so readers must
        /// check HasValue before using Value.
        /// </summary>
        private DateTime? _FechaArribo = null;
        public DateTime? FechaArribo
        {
            get { return _FechaArribo; }
            set { _FechaArribo = value; }
        }
        
        private string _Giro = null;
        public string Giro
        {
            get { return _Giro; }
            set { _Giro = value; }
        }
        
        /// <summary>
        /// TipoDeCambio is a single decimal for the record, separate from the three PaseDolar
        /// values; nothing here keeps them in step.
        /// </summary>
        private decimal _TipoDeCambio = 0;
        public decimal TipoDeCambio
        {
            get { return _TipoDeCambio; }
            set { _TipoDeCambio = value; }
        }
        
        /// <summary>
        /// The initializer runs at construction, so a new instance holds the local clock time of
        /// its creation rather than a stored time. An object filled from a row must overwrite this
        /// value, or it keeps that local time.
        /// </summary>
        private DateTime _FechaCreacion = DateTime.Now;
        public DateTime FechaCreacion
        {
            get { return _FechaCreacion; }
            set { _FechaCreacion = value; }
        }
        
        /// <summary>
        /// User ids and GrupoId are decimal, not int. Assigning from an int converts implicitly,
        /// but reading them into an int needs an explicit cast.
        /// </summary>
        private decimal _UsuarioIdCreacion = 0;
        public decimal UsuarioIdCreacion
        {
            get { return _UsuarioIdCreacion; }
            set { _UsuarioIdCreacion = value; }
        }
        
        /// <summary>
        /// Initialized apart from FechaCreacion, so the two DateTime.Now reads can differ slightly
        /// on a fresh instance.
        /// </summary>
        private DateTime _FechaModificacion = DateTime.Now;
        public DateTime FechaModificacion
        {
            get { return _FechaModificacion; }
            set { _FechaModificacion = value; }
        }
        
        private decimal _UsuarioIdModificacion = 0;
        public decimal UsuarioIdModificacion
        {
            get { return _UsuarioIdModificacion; }
            set { _UsuarioIdModificacion = value; }
        }
        
        private decimal _GrupoId = 0;
        public decimal GrupoId
        {
            get { return _GrupoId; }
            set { _GrupoId = value; }
        }
        
        private string _NroDocTransporte = null;
        public string NroDocTransporte
        {
            get { return _NroDocTransporte; }
            set { _NroDocTransporte = value; }
        }
        
        private string _NombreTransporte = null;
        public string NombreTransporte
        {
            get { return _NombreTransporte; }
            set { _NombreTransporte = value; }
        }
        
        private string _NroOrdenCompra = null;
        public string NroOrdenCompra
        {
            get { return _NroOrdenCompra; }
            set { _NroOrdenCompra = value; }
        }
        
        private string _NroReferencia = null;
        public string NroReferencia
        {
            get { return _NroReferencia; }
            set { _NroReferencia = value; }
        }
        
        /// <summary>
        /// Estado, EstadoLegajoActivo and ActualizadoDesdeRet are plain ints starting at 0; no
        /// range is enforced here.
        /// </summary>
        private int _Estado = 0;
        public int Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
        }

        private int _EstadoLegajoActivo = 0;
        public int EstadoLegajoActivo
        {
            get { return _EstadoLegajoActivo; }
            set { _EstadoLegajoActivo = value; }
        }
        
        /// <summary>
        /// ComentarioCancelacion is independent of Estado; setting one does not change the other.
        /// </summary>
        private string _ComentarioCancelacion = null;
        public string ComentarioCancelacion
        {
            get { return _ComentarioCancelacion; }
            set { _ComentarioCancelacion = value; }
        }
        
        private string _VuestraReferencia = null;
        public string VuestraReferencia
        {
            get { return _VuestraReferencia; }
            set { _VuestraReferencia = value; }
        }
        
        private string _DatosTransporte = null;
        public string DatosTransporte
        {
            get { return _DatosTransporte; }
            set { _DatosTransporte = value; }
        }
        
        private int _CodigoEstablecimiento = 0;
        public int CodigoEstablecimiento
        {
            get { return _CodigoEstablecimiento; }
            set { _CodigoEstablecimiento = value; }
        }
        
        private int _IdServicio = 0;
        public int IdServicio
        {
            get { return _IdServicio; }
            set { _IdServicio = value; }
        }

        /// <summary>
        /// Backing field for CodigoSubProducto, declared here apart from its property and named
        /// without the leading underscore used elsewhere.
        /// </summary>
        private string codigoSubProducto = null;
        
        /// <summary>
        /// IdSubRegimen and Prioridad start as empty strings rather than null, unlike most text
        /// fields, so a check for a missing value must compare with "" unless a caller has assigned
        /// null.
        /// </summary>
        private string _IdSubRegimen = "";
        public string IdSubRegimen
        {
            get { return _IdSubRegimen; }
            set { _IdSubRegimen = value; }
        }
        
        /// <summary>
        /// ParentId starts null and stays null unless a caller assigns a value; readers must check
        /// HasValue.
        /// </summary>
        private int? _ParentId = null;
        public int? ParentId
        {
            get { return _ParentId; }
            set { _ParentId = value; }
        }

        private int _ActualizadoDesdeRet = 0;
        public int ActualizadoDesdeRet
        {
            get { return _ActualizadoDesdeRet; }
            set { _ActualizadoDesdeRet = value; }
        }

        private string _Prioridad = "";
        public string Prioridad
        {
            get { return _Prioridad; }
            set { _Prioridad = value; }
        }

        private DateTime? _FechaVencimientoForzoso = null;
        public DateTime? FechaVencimientoForzoso
        {
            get { return _FechaVencimientoForzoso; }
            set { _FechaVencimientoForzoso = value; }
        }

        /// <summary>
        /// _CarpetaBase has no initializer, so it starts null like the other text fields.
        /// </summary>
        private string _CarpetaBase;
        public string CarpetaBase
        {
            get { return _CarpetaBase; }
            set { _CarpetaBase = value; }
        }

        /// <summary>
        /// Reads and writes codigoSubProducto directly, the same as the other properties despite
        /// its longer body.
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
        /// Campo1 to Campo5 are five untyped text slots, each starting null; nothing in this class
        /// ties them to particular columns.
        /// </summary>
        private string _campo1 = null;

        public string Campo1
        {
            get { return _campo1; }
            set { _campo1 = value; }
        }

        private string _campo2 = null;

        public string Campo2
        {
            get { return _campo2; }
            set { _campo2 = value; }
        }

        private string _campo3 = null;

        public string Campo3
        {
            get { return _campo3; }
            set { _campo3 = value; }
        }

        private string _campo4 = null;

        public string Campo4
        {
            get { return _campo4; }
            set { _campo4 = value; }
        }

        private string _campo5 = null;

        public string Campo5
        {
            get { return _campo5; }
            set { _campo5 = value; }
        }

        /// <summary>
        /// IdNroInternoDetalle is nullable and starts null; callers must check HasValue before
        /// reading it as an int.
        /// </summary>
        private int? _IdNroInternoDetalle = null;
        public int? IdNroInternoDetalle
        {
            get
            {
                return _IdNroInternoDetalle;
            }
            set
            {
                _IdNroInternoDetalle = value;
            }
        }
    }
}
