/*
 * Holds one record's values as a plain mutable object: every member is a private field with an
 * initial value and a public property that reads and writes it with no checks or conversions.
 * Integer identifiers start at 0 except IdOperacion and IdCondicionVenta, which start at -1.
 * Strings start null, amounts at 0, and each DateTime at the moment the instance is constructed.
 * Nothing here validates, computes or stores anything, so any rule about which values belong
 * together is kept by the code that fills the object.
 */
using System;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Has only the default constructor, so callers fill it by setting properties one at a time,
    /// and any property they skip keeps the initial value shown on its field.
    /// </summary>
    public class MailPresupuesto
    {
        /// <summary>
        /// Zero until a caller sets it; nothing in the class assigns an identifier on its own.
        /// </summary>
        private int _ID = 0;
        public int ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }
        private int _IdPresupuesto = 0;
        public int IdPresupuesto
        {
            get { return this._IdPresupuesto; }
            set { this._IdPresupuesto = value; }
        }
        /// <summary>
        /// Starts at -1, not 0 like IdPresupuesto above, so code that checks whether an operation
        /// was ever set has to compare against -1 for this field.
        /// </summary>
        private int _IdOperacion = -1;
        public int IdOperacion
        {
            get { return this._IdOperacion; }
            set { this._IdOperacion = value; }
        }
        private string _Despachante = null;
        public string Despachante
        {
            get { return this._Despachante; }
            set { this._Despachante = value; }
        }
        private string _Cliente = null;
        public string Cliente
        {
            get { return this._Cliente; }
            set { this._Cliente = value; }
        }
        private string _eMail = null;
        public string eMail
        {
            get { return this._eMail; }
            set { this._eMail = value; }
        }
        private string _Cuit = null;
        public string Cuit
        {
            get { return this._Cuit; }
            set { this._Cuit = value; }
        }
        private string _VendedorComprador = null;
        public string VendedorComprador
        {
            get { return this._VendedorComprador; }
            set { this._VendedorComprador = value; }
        }
        private string _Mercaderia = null;
        public string Mercaderia
        {
            get { return this._Mercaderia; }
            set { this._Mercaderia = value; }
        }
        private string _Descripcion = null;
        public string Descripcion
        {
            get { return this._Descripcion; }
            set { this._Descripcion = value; }
        }
        private string _OrigenDestino = null;
        public string OrigenDestino
        {
            get { return this._OrigenDestino; }
            set { this._OrigenDestino = value; }
        }
        private string _Aduana = null;
        public string Aduana
        {
            get { return this._Aduana; }
            set { this._Aduana = value; }
        }
        private string _Contacto = null;
        public string Contacto
        {
            get { return this._Contacto; }
            set { this._Contacto = value; }
        }
        private string _Telefono = null;
        public string Telefono
        {
            get { return this._Telefono; }
            set { this._Telefono = value; }
        }
        /// <summary>
        /// Also starts at -1, so an untouched instance carries -1 here and 0 in every other int
        /// property, and a single "unset" test cannot cover both kinds.
        /// </summary>
        private int _IdCondicionVenta = -1;
        public int IdCondicionVenta
        {
            get { return this._IdCondicionVenta; }
            set { this._IdCondicionVenta = value; }
        }
        /// <summary>
        /// Costos, IdDivisasCostos and PaseDolarCostos form one group: a decimal amount, a string
        /// currency identifier and a second decimal. Seguro and Flete below repeat the same
        /// three-field shape. The fields are independent, so changing one does not update the
        /// others, and a type change in one group usually needs matching changes in the other two.
        /// </summary>
        private decimal _Costos = 0;
        public decimal Costos
        {
            get { return this._Costos; }
            set { this._Costos = value; }
        }
        private string _IdDivisasCostos = null;
        public string IdDivisasCostos
        {
            get { return this._IdDivisasCostos; }
            set { this._IdDivisasCostos = value; }
        }
        private decimal _PaseDolarCostos = 0;
        public decimal PaseDolarCostos
        {
            get { return this._PaseDolarCostos; }
            set { this._PaseDolarCostos = value; }
        }
        private decimal _Seguro = 0;
        public decimal Seguro
        {
            get { return this._Seguro; }
            set { this._Seguro = value; }
        }
        private string _IdDivisasSeguro = null;
        public string IdDivisasSeguro
        {
            get { return this._IdDivisasSeguro; }
            set { this._IdDivisasSeguro = value; }
        }
        private decimal _PaseDolarSeguro = 0;
        public decimal PaseDolarSeguro
        {
            get { return this._PaseDolarSeguro; }
            set { this._PaseDolarSeguro = value; }
        }
        private decimal _Flete = 0;
        public decimal Flete
        {
            get { return this._Flete; }
            set { this._Flete = value; }
        }
        /// <summary>
        /// Named IdDivisaFlete, singular, while the cost and insurance groups use IdDivisas; code
        /// that maps these by name has to keep that difference.
        /// </summary>
        private string _IdDivisaFlete = null;
        public string IdDivisaFlete
        {
            get { return this._IdDivisaFlete; }
            set { this._IdDivisaFlete = value; }
        }
        private decimal _PaseDolarFlete = 0;
        public decimal PaseDolarFlete
        {
            get { return this._PaseDolarFlete; }
            set { this._PaseDolarFlete = value; }
        }
        /// <summary>
        /// Stored as given; nothing here derives BaseImponible, BaseIva or the two adjustments from
        /// the amounts above, so they stay 0 until set.
        /// </summary>
        private decimal _BaseImponible = 0;
        public decimal BaseImponible
        {
            get { return this._BaseImponible; }
            set { this._BaseImponible = value; }
        }
        private decimal _BaseIva = 0;
        public decimal BaseIva
        {
            get { return this._BaseIva; }
            set { this._BaseIva = value; }
        }
        private decimal _AjusteIncluir = 0;
        public decimal AjusteIncluir
        {
            get { return this._AjusteIncluir; }
            set { this._AjusteIncluir = value; }
        }
        private decimal _AjusteDeducir = 0;
        public decimal AjusteDeducir
        {
            get { return this._AjusteDeducir; }
            set { this._AjusteDeducir = value; }
        }
        private string _Via = null;
        public string Via
        {
            get { return this._Via; }
            set { this._Via = value; }
        }
        private string _MedioTransporte = null;
        public string MedioTransporte
        {
            get { return this._MedioTransporte; }
            set { this._MedioTransporte = value; }
        }
        /// <summary>
        /// Initialised from DateTime.Now when each instance is created, so an arrival date that is
        /// never set reports the construction time rather than DateTime.MinValue. FechaEnviado,
        /// FechaCreacion and FechaModificado start the same way.
        /// </summary>
        private DateTime _FechaArribo = DateTime.Now;
        public DateTime FechaArribo
        {
            get { return this._FechaArribo; }
            set { this._FechaArribo = value; }
        }
        private string _Giro = null;
        public string Giro
        {
            get { return this._Giro; }
            set { this._Giro = value; }
        }
        /// <summary>
        /// Decimal starting at 0; TipoDeCambio2 near the end is a separate field of the same type
        /// and default, and neither is computed from the other.
        /// </summary>
        private decimal _TipoDeCambio = 0;
        public decimal TipoDeCambio
        {
            get { return this._TipoDeCambio; }
            set { this._TipoDeCambio = value; }
        }
        private int _Estado = 0;
        public int Estado
        {
            get { return this._Estado; }
            set { this._Estado = value; }
        }
        /// <summary>
        /// Kept exactly as assigned; nothing in this class builds, checks or encodes the content.
        /// </summary>
        private string _HtmlSend = null;
        public string HtmlSend
        {
            get { return this._HtmlSend; }
            set { this._HtmlSend = value; }
        }
        /// <summary>
        /// An int rather than a bool, starting at 0; FechaEnviado keeps its construction-time value
        /// whatever this holds, since the two are not linked here.
        /// </summary>
        private int _Enviado = 0;
        public int Enviado
        {
            get { return this._Enviado; }
            set { this._Enviado = value; }
        }
        private DateTime _FechaEnviado = DateTime.Now;
        public DateTime FechaEnviado
        {
            get { return this._FechaEnviado; }
            set { this._FechaEnviado = value; }
        }
        private DateTime _FechaCreacion = DateTime.Now;
        public DateTime FechaCreacion
        {
            get { return this._FechaCreacion; }
            set { this._FechaCreacion = value; }
        }
        /// <summary>
        /// User and group identifiers are decimal while the entity identifiers above are int; an
        /// int assigns implicitly, but reading one back yields a decimal that needs an explicit
        /// cast to int.
        /// </summary>
        private decimal _UsuarioIdCreacion = 0;
        public decimal UsuarioIdCreacion
        {
            get { return this._UsuarioIdCreacion; }
            set { this._UsuarioIdCreacion = value; }
        }
        private DateTime _FechaModificado = DateTime.Now;
        public DateTime FechaModificado
        {
            get { return this._FechaModificado; }
            set { this._FechaModificado = value; }
        }
        private decimal _UsuarioIdModificacion = 0;
        public decimal UsuarioIdModificacion
        {
            get { return this._UsuarioIdModificacion; }
            set { this._UsuarioIdModificacion = value; }
        }
        private decimal _GrupoId = 0;
        public decimal GrupoId
        {
            get { return this._GrupoId; }
            set { this._GrupoId = value; }
        }
        private string _VuestraReferencia = null;
        public string VuestraReferencia
        {
            get { return this._VuestraReferencia; }
            set { this._VuestraReferencia = value; }
        }
        private string _DatosTransporte = null;
        public string DatosTransporte
        {
            get { return this._DatosTransporte; }
            set { this._DatosTransporte = value; }
        }
        private int _ValoresGarantizados = 0;

        public int ValoresGarantizados
        {
            get { return this._ValoresGarantizados; }
            set { this._ValoresGarantizados = value; }
        }

        /// <summary>
        /// Starts at 0 like IdServicio below, unlike the -1 start of IdOperacion and
        /// IdCondicionVenta.
        /// </summary>
        private int _CodigoEstablecimiento = 0;
        public int CodigoEstablecimiento
        {
            get { return this._CodigoEstablecimiento; }
            set { this._CodigoEstablecimiento = value; }
        }
        private int _IdServicio = 0;
        public int IdServicio
        {
            get { return this._IdServicio; }
            set { this._IdServicio = value; }
        }
        private decimal _TipoDeCambio2 = 0;
        public decimal TipoDeCambio2
        {
            get { return this._TipoDeCambio2; }
            set { this._TipoDeCambio2 = value; }
        }
    }
}
