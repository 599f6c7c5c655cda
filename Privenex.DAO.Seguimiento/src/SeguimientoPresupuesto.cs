/*
 * Holds one record's values as a mutable object: each private field has a public property that
 * reads and writes it directly, with no validation, conversion or change tracking. Nothing here
 * reads from or writes to a database or computes anything, so callers fill and read the properties
 * in any order. The field initializers set the starting state, so a new instance differs from an
 * all-default one through its -1 values, its nulls and its two timestamps.
 */
using System;
using System.Data.SqlClient;


namespace Privenex.DAO.Seguimiento
{
	/// <summary>
	/// Only the implicit parameterless constructor exists, so every instance starts from the field
	/// initializers, and any caller can overwrite every property afterwards, including Id and the
	/// audit timestamps.
	/// </summary>
	public class SeguimientoPresupuesto
	{
		# region Campos

		/// <summary>
		/// Id and IdSeguimiento start at 0 while IdOperacion starts at -1, so there is no single
		/// shared "not set" value: check 0 for the former and -1 for the latter.
		/// </summary>
		private int _Id = 0;
		private String _Carpeta = null;
		private int _IdSeguimiento = 0;
		private int _IdOperacion = -1;
		private String _Despachante = null;
		private String _Cliente = null;
		private int _IdCliente = 0;
		private String _eMail = null;
		private String _Cuit = null;
		private String _VendedorComprador = null;
		private String _Mercaderia = null;
		private String _Descripcion = null;
		private String _OrigenDestino = null;
		private String _Aduana = null;
		private String _Contacto = null;
		private String _Telefono = null;
		/// <summary>
		/// Starts at -1 like _IdOperacion, not 0 like the other int ids.
		/// </summary>
		private int _IdCondicionVenta = -1;
		/// <summary>
		/// The decimal amounts from here through _AjusteDeducir start at 0M, so an amount that was
		/// never set reads the same as an explicit zero; their companion currency ids are strings
		/// that start as null.
		/// </summary>
		private decimal _Costos = 0M;
		private String _IdDivisasCostos = null;
		private decimal _PaseDolarCostos = 0M;
		private decimal _Seguro = 0M;
		private String _IdDivisasSeguro = null;
		private decimal _PaseDolarSeguro = 0M;
		private decimal _Flete = 0M;
		private String _IdDivisaFlete = null;
		private decimal _PaseDolarFlete = 0M;
		private decimal _BaseImponible = 0M;
		private decimal _BaseIva = 0M;
		private decimal _AjusteIncluir = 0M;
		private decimal _AjusteDeducir = 0M;
		private String _Via = null;
		private String _MedioTransporte = null;
		/// <summary>
		/// Nullable, so null can mark an absent value distinctly from DateTime.MinValue; the
		/// non-nullable dates below cannot express that.
		/// </summary>
		private DateTime? _FechaArribo = null;
		private String _Giro = null;
		/// <summary>
		/// _TipoDeCambio and _TipoDeCambio2 are separate decimals that both start at 0M, and
		/// nothing here keeps them consistent with each other.
		/// </summary>
		private decimal _TipoDeCambio = 0M;
		private int _Estado = 0;
		/// <summary>
		/// Evaluated in local time when the instance is constructed. _FechaModificado makes its own
		/// DateTime.Now call, so on a fresh object the two timestamps can differ by a few ticks and
		/// are not guaranteed to be equal.
		/// </summary>
		private DateTime _FechaCreacion = DateTime.Now;
		/// <summary>
		/// The user ids and _GrupoId are decimal rather than int and start at 0.
		/// </summary>
		private decimal _UsuarioIdCreacion = 0;
		private DateTime _FechaModificado = DateTime.Now;
		private decimal _UsuarioIdModificacion = 0;
		private decimal _GrupoId = 0;
		private String _VuestraReferencia = null;
		private String _DatosTransporte = null;
		/// <summary>
		/// An int rather than a bool, starting at 0.
		/// </summary>
		private int _ValoresGarantizados = 0;
		private int _CodigoEstablecimiento = 0;
		private int _IdServicio = 0;
		private String _IdSubRegimen = null;
		private decimal _TipoDeCambio2 = 0M;
		/// <summary>
		/// The only nullable int here: null, not 0 or -1, marks it as unset.
		/// </summary>
		private int? _IdDatosTransferenciaSolicitud = null;

		# endregion Campos
		# region Properties

		/// <summary>
		/// Every property below passes straight through to its field. Setters store whatever they
		/// are given, including null strings and negative ids, so any rule about valid values must
		/// be enforced by the callers.
		/// </summary>
		public int Id { get { return this._Id; } set { this._Id = value; } }
		public String Carpeta { get { return this._Carpeta; } set { this._Carpeta = value; } }
		public int IdSeguimiento { get { return this._IdSeguimiento; } set { this._IdSeguimiento = value; } }
		public int IdOperacion { get { return this._IdOperacion; } set { this._IdOperacion = value; } }
		public String Despachante { get { return this._Despachante; } set { this._Despachante = value; } }
		public String Cliente { get { return this._Cliente; } set { this._Cliente = value; } }
		public int IdCliente { get { return this._IdCliente; } set { this._IdCliente = value; } }
		public String eMail { get { return this._eMail; } set { this._eMail = value; } }
		public String Cuit { get { return this._Cuit; } set { this._Cuit = value; } }
		public String VendedorComprador { get { return this._VendedorComprador; } set { this._VendedorComprador = value; } }
		public String Mercaderia { get { return this._Mercaderia; } set { this._Mercaderia = value; } }
		public String Descripcion { get { return this._Descripcion; } set { this._Descripcion = value; } }
		public String OrigenDestino { get { return this._OrigenDestino; } set { this._OrigenDestino = value; } }
		public String Aduana { get { return this._Aduana; } set { this._Aduana = value; } }
		public String Contacto { get { return this._Contacto; } set { this._Contacto = value; } }
		public String Telefono { get { return this._Telefono; } set { this._Telefono = value; } }
		public int IdCondicionVenta { get { return this._IdCondicionVenta; } set { this._IdCondicionVenta = value; } }
		public decimal Costos { get { return this._Costos; } set { this._Costos = value; } }
		public String IdDivisasCostos { get { return this._IdDivisasCostos; } set { this._IdDivisasCostos = value; } }
		public decimal PaseDolarCostos { get { return this._PaseDolarCostos; } set { this._PaseDolarCostos = value; } }
		public decimal Seguro { get { return this._Seguro; } set { this._Seguro = value; } }
		public String IdDivisasSeguro { get { return this._IdDivisasSeguro; } set { this._IdDivisasSeguro = value; } }
		public decimal PaseDolarSeguro { get { return this._PaseDolarSeguro; } set { this._PaseDolarSeguro = value; } }
		public decimal Flete { get { return this._Flete; } set { this._Flete = value; } }
		public String IdDivisaFlete { get { return this._IdDivisaFlete; } set { this._IdDivisaFlete = value; } }
		public decimal PaseDolarFlete { get { return this._PaseDolarFlete; } set { this._PaseDolarFlete = value; } }
		public decimal BaseImponible { get { return this._BaseImponible; } set { this._BaseImponible = value; } }
		public decimal BaseIva { get { return this._BaseIva; } set { this._BaseIva = value; } }
		public decimal AjusteIncluir { get { return this._AjusteIncluir; } set { this._AjusteIncluir = value; } }
		public decimal AjusteDeducir { get { return this._AjusteDeducir; } set { this._AjusteDeducir = value; } }
		public String Via { get { return this._Via; } set { this._Via = value; } }
		public String MedioTransporte { get { return this._MedioTransporte; } set { this._MedioTransporte = value; } }
		/// <summary>
		/// Callers must test for null, for example with HasValue, before reading .Value, which
		/// throws InvalidOperationException when no value is present.
		/// </summary>
		public DateTime? FechaArribo { get { return this._FechaArribo; } set { this._FechaArribo = value; } }
		public String Giro { get { return this._Giro; } set { this._Giro = value; } }
		public decimal TipoDeCambio { get { return this._TipoDeCambio; } set { this._TipoDeCambio = value; } }
		public int Estado { get { return this._Estado; } set { this._Estado = value; } }
		/// <summary>
		/// Settable, so loading a stored record can replace the construction-time DateTime.Now with
		/// the saved value; the same holds for FechaModificado.
		/// </summary>
		public DateTime FechaCreacion { get { return this._FechaCreacion; } set { this._FechaCreacion = value; } }
		public decimal UsuarioIdCreacion { get { return this._UsuarioIdCreacion; } set { this._UsuarioIdCreacion = value; } }
		public DateTime FechaModificado { get { return this._FechaModificado; } set { this._FechaModificado = value; } }
		public decimal UsuarioIdModificacion { get { return this._UsuarioIdModificacion; } set { this._UsuarioIdModificacion = value; } }
		public decimal GrupoId { get { return this._GrupoId; } set { this._GrupoId = value; } }
		public String VuestraReferencia { get { return this._VuestraReferencia; } set { this._VuestraReferencia = value; } }
		public String DatosTransporte { get { return this._DatosTransporte; } set { this._DatosTransporte = value; } }
		public int ValoresGarantizados { get { return this._ValoresGarantizados; } set { this._ValoresGarantizados = value; } }
		public int CodigoEstablecimiento { get { return this._CodigoEstablecimiento; } set { this._CodigoEstablecimiento = value; } }
		public int IdServicio { get { return this._IdServicio; } set { this._IdServicio = value; } }
		public String IdSubRegimen { get { return this._IdSubRegimen; } set { this._IdSubRegimen = value; } }
		public decimal TipoDeCambio2 { get { return this._TipoDeCambio2; } set { this._TipoDeCambio2 = value; } }
		/// <summary>
		/// Returns null on a new instance, so compare it with null rather than with 0.
		/// </summary>
		public int? IdDatosTransferenciaSolicitud { get { return this._IdDatosTransferenciaSolicitud; } set { this._IdDatosTransferenciaSolicitud = value; } }

		#endregion Properties
	}
}
