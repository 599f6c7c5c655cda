/*
 * Holds one tracked operation in flat form: strings for parties, goods, customs and transport
 * details, decimal amounts with their currency strings, status codes and several dates. Every
 * member is a plain field behind a get/set property with no validation, so whatever a caller
 * stores is returned unchanged. Strings start as null except Prioridad, numbers start at zero, and
 * three dates are stamped with the local clock when the object is built. It implements
 * ISeguimientoOperaciones and is marked serializable, so an instance travels as its whole set of
 * private fields.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{
    /// <summary>
    /// Runtime serializers copy every private field, including the DateTime.Now defaults, so
    /// renaming or retyping a field changes the serialized shape that stored or transmitted copies
    /// depend on.
    /// </summary>
    [Serializable]
    public class SeguimientoOperacionesReducida : ISeguimientoOperaciones
    {
        #region Variables
        /// <summary>
        /// Nullable, so an operation with no FechaDeCarga can be told apart from one with a real
        /// date; readers must check HasValue before using Value.
        /// </summary>
        private DateTime? _FechaDeCarga = null;
        private int _Id = 0;
        private string _Carpeta = null;
        private string _Despachante = null;
        private string _Cliente = null;
        private string _eMail = null;
        private string _Cuit = null;
        private string _VendedorComprador = null;
        private string _Mercaderia = null;
        private string _Descripcion = null;
        private string _Aduana = null;
        private string _DescripcionAduana = null;
        private string _Contacto = null;
        private string _Telefono = null;
        /// <summary>
        /// Decimal amounts start at zero, so an unset amount and a real zero look the same to any
        /// reader of this object.
        /// </summary>
        private decimal _Costos = 0;
        private string _DivisasCostos = null;
        private decimal _PaseDolarCostos = 0;
        private decimal _Seguro = 0;
        private string _DivisasSeguro = null;
        private decimal _PaseDolarSeguro = 0;
        private decimal _Flete = 0;
        private string _DivisaFlete = null;
        private decimal _PaseDolarFlete = 0;
        private decimal _BaseImponible = 0;
        private decimal _BaseIva = 0;
        private decimal _AjusteIncluir = 0;
        private decimal _AjusteDeducir = 0;
        private string _MedioTransporte = null;
        /// <summary>
        /// As with FechaDeCarga, null here means no FechaArribo was assigned.
        /// </summary>
        private DateTime? _FechaArribo = null;
        private string _Giro = null;
        private decimal _TipoDeCambio = 0;
        /// <summary>
        /// Evaluated once per instance at construction, in local time, so a fresh object carries
        /// the moment it was built; code that fills an object from stored data must overwrite both
        /// stamps or it will look newly created and modified.
        /// </summary>
        private DateTime _FechaCreacion = DateTime.Now;
        private DateTime _FechaModificacion = DateTime.Now;
        private decimal _GrupoId = 0;
        private string _NroDocTransporte = null;
        private string _NombreTransporte = null;
        private string _NroOrdenCompra = null;
        private string _NroReferencia = null;
        /// <summary>
        /// Estado is a plain int with no range check here; what each value means is decided by the
        /// code that sets and reads it.
        /// </summary>
        private int _Estado = 0;
        private string _ComentarioCancelacion = null;
        private string _VuestraReferencia = null;
        private string _DatosTransporte = null;
        private int _CodigoEstablecimiento = 0;
        private string _RazonSocial = null;
        private int _IdServicio = 0;
        private string _ServicioNombre = null;
        private string _SubRegimen = null;
        private string _SubRegimenDescripcion = null;
        private string _Despacho = null;
        /// <summary>
        /// Unlike FechaDeCarga and FechaArribo this date is not nullable and defaults to
        /// construction time, so it cannot express an absent date; a value equal to FechaCreacion
        /// may mean it was never assigned.
        /// </summary>
        private DateTime _FechaOficializacion = DateTime.Now;
        private int _ParentId = 0;
        private string _Oficializado = null;
        /// <summary>
        /// The only string field that starts empty rather than null, so on an instance where it was
        /// never assigned, callers can compare or concatenate it without a null check.
        /// </summary>
        private string _Prioridad = "";
        /// <summary>
        /// Null means unset; the history insert in SeguimientoEstado1HistoryDA turns a null value
        /// of the same-named property into DBNull.Value before sending it.
        /// </summary>
        private DateTime? _FechaVencimientoForzoso = null;
        /// <summary>
        /// int? keeps an unknown count distinct from a count of zero.
        /// </summary>
        private int? _CantidadContenedores = null;

        #endregion

        #region Propiedades

        /// <summary>
        /// Getter hands back the nullable as stored, so a null assigned here comes straight back
        /// out.
        /// </summary>
        public DateTime? FechaDeCarga
        {
            get { return _FechaDeCarga; }
            set { _FechaDeCarga = value; }
        }

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string Carpeta
        {
            get { return _Carpeta; }
            set { _Carpeta = value; }
        }

        public string Despachante
        {
            get { return _Despachante; }
            set { _Despachante = value; }
        }

        public string Cliente
        {
            get { return _Cliente; }
            set { _Cliente = value; }
        }

        public string eMail
        {
            get { return _eMail; }
            set { _eMail = value; }
        }

        public string Cuit
        {
            get { return _Cuit; }
            set { _Cuit = value; }
        }

        public string VendedorComprador
        {
            get { return _VendedorComprador; }
            set { _VendedorComprador = value; }
        }

        public string Mercaderia
        {
            get { return _Mercaderia; }
            set { _Mercaderia = value; }
        }

        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }

        public string Aduana
        {
            get { return _Aduana; }
            set { _Aduana = value; }
        }

        public string DescripcionAduana
        {
            get { return _DescripcionAduana; }
            set { _DescripcionAduana = value; }
        }

        public string Contacto
        {
            get { return _Contacto; }
            set { _Contacto = value; }
        }

        public string Telefono
        {
            get { return _Telefono; }
            set { _Telefono = value; }
        }

        /// <summary>
        /// Costos, Seguro and Flete each sit beside a Divisas/Divisa string and a PaseDolar
        /// decimal; the class keeps no link between them, so changing one leaves the others as they
        /// were.
        /// </summary>
        public decimal Costos
        {
            get { return _Costos; }
            set { _Costos = value; }
        }

        public string DivisasCostos
        {
            get { return _DivisasCostos; }
            set { _DivisasCostos = value; }
        }

        public decimal PaseDolarCostos
        {
            get { return _PaseDolarCostos; }
            set { _PaseDolarCostos = value; }
        }
        
        public decimal Seguro
        {
            get { return _Seguro; }
            set { _Seguro = value; }
        }
        
        public string DivisasSeguro
        {
            get { return _DivisasSeguro; }
            set { _DivisasSeguro = value; }
        }
        
        public decimal PaseDolarSeguro
        {
            get { return _PaseDolarSeguro; }
            set { _PaseDolarSeguro = value; }
        }
        
        public decimal Flete
        {
            get { return _Flete; }
            set { _Flete = value; }
        }

        public string DivisaFlete
        {
            get { return _DivisaFlete; }
            set { _DivisaFlete = value; }
        }

        public decimal PaseDolarFlete
        {
            get { return _PaseDolarFlete; }
            set { _PaseDolarFlete = value; }
        }

        public decimal BaseImponible
        {
            get { return _BaseImponible; }
            set { _BaseImponible = value; }
        }

        public decimal BaseIva
        {
            get { return _BaseIva; }
            set { _BaseIva = value; }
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

        public string MedioTransporte
        {
            get { return _MedioTransporte; }
            set { _MedioTransporte = value; }
        }

        public DateTime? FechaArribo
        {
            get { return _FechaArribo; }
            set { _FechaArribo = value; }
        }

        public string Giro
        {
            get { return _Giro; }
            set { _Giro = value; }
        }

        /// <summary>
        /// Defaults to 0 like the other decimals; any division by this value elsewhere must handle
        /// an instance where it was never set.
        /// </summary>
        public decimal TipoDeCambio
        {
            get { return _TipoDeCambio; }
            set { _TipoDeCambio = value; }
        }

        /// <summary>
        /// Setter accepts any DateTime, so loaded records can replace the construction-time default
        /// with their stored value.
        /// </summary>
        public DateTime FechaCreacion
        {
            get { return _FechaCreacion; }
            set { _FechaCreacion = value; }
        }

        public DateTime FechaModificacion
        {
            get { return _FechaModificacion; }
            set { _FechaModificacion = value; }
        }
        /// <summary>
        /// Stored as decimal rather than int; keep the type when mapping, since converting to int
        /// would drop any fractional part.
        /// </summary>
        public decimal GrupoId
        {
            get { return _GrupoId; }
            set { _GrupoId = value; }
        }

        public string NroDocTransporte
        {
            get { return _NroDocTransporte; }
            set { _NroDocTransporte = value; }
        }

        public string NombreTransporte
        {
            get { return _NombreTransporte; }
            set { _NombreTransporte = value; }
        }

        public string NroOrdenCompra
        {
            get { return _NroOrdenCompra; }
            set { _NroOrdenCompra = value; }
        }

        public string NroReferencia
        {
            get { return _NroReferencia; }
            set { _NroReferencia = value; }
        }

        /// <summary>
        /// Accepts any int; the class itself places no limits on status values.
        /// </summary>
        public int Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
        }

        public string ComentarioCancelacion
        {
            get { return _ComentarioCancelacion; }
            set { _ComentarioCancelacion = value; }
        }

        public string VuestraReferencia
        {
            get { return _VuestraReferencia; }
            set { _VuestraReferencia = value; }
        }

        public string DatosTransporte
        {
            get
            {
                return _DatosTransporte;
            }
            set
            {
                _DatosTransporte = value;
            }
        }

        public int CodigoEstablecimiento
        {
            get
            {
                return _CodigoEstablecimiento;
            }
            set
            {
                _CodigoEstablecimiento = value;
            }
        }

        public string RazonSocial
        {
            get
            {
                return _RazonSocial;
            }
            set
            {
                _RazonSocial = value;
            }
        }
        
        public int IdServicio
        {
            get
            {
                return _IdServicio;
            }
            set
            {
                _IdServicio = value;
            }
        }

        public string ServicioNombre
        {
            get
            {
                return _ServicioNombre;
            }
            set
            {
                _ServicioNombre = value;
            }
        }

        public string SubRegimen
        {
            get
            {
                return _SubRegimen;
            }
            set
            {
                _SubRegimen = value;
            }
        }

        public string SubRegimenDescripcion
        {
            get
            {
                return _SubRegimenDescripcion;
            }
            set
            {
                _SubRegimenDescripcion = value;
            }
        }

        public string Despacho
        {
            get
            {
                return _Despacho;
            }
            set
            {
                _Despacho = value;
            }
        }

        /// <summary>
        /// Setter replaces the construction-time default; reading it on a new instance returns that
        /// creation moment, not an empty date.
        /// </summary>
        public DateTime FechaOficializacion
        {
            get { return _FechaOficializacion; }
            set { _FechaOficializacion = value; }
        }

        /// <summary>
        /// Starts at 0 and is only a stored number; nothing in this class links it to another
        /// instance.
        /// </summary>
        public int ParentId
        {
            get { return _ParentId; }
            set { _ParentId = value; }
        }

        public string Oficializado
        {
            get { return _Oficializado; }
            set { _Oficializado = value; }
        }

        /// <summary>
        /// The setter accepts null, which replaces the empty-string default, so the no-null
        /// guarantee holds only until a caller assigns null.
        /// </summary>
        public string Prioridad
        {
            get
            {
                return _Prioridad;
            }
            set
            {
                _Prioridad = value;
            }
        }

        public DateTime? FechaVencimientoForzoso
        {
            get { return _FechaVencimientoForzoso; }
            set { _FechaVencimientoForzoso = value; }
        }

        /// <summary>
        /// Returns null until a count is assigned, so callers must use HasValue or
        /// GetValueOrDefault before doing arithmetic with it.
        /// </summary>
        public int? CantidadContenedores
        {
            get
            {
                return _CantidadContenedores;
            }
            set
            {
                _CantidadContenedores = value;
            }
        }
        #endregion
    }
}
