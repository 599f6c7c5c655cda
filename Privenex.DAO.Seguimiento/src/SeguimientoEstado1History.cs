/*
 * Carries one history row as a flat, mutable object. It holds ids for the row, its
 * SeguimientoEstado1, budget, operation, client and service, along with client contact data. It
 * also holds Costos, Seguro and Flete amounts, each with a currency id and a PaseDolar value, plus
 * tax bases, adjustments, transport and reference data, audit stamps, block values and state
 * codes. Every member is a private field behind a get/set property with no checks or derived
 * values. Whatever a loader or caller assigns is returned unchanged.
 */
using System;
using TalsaNia.Dao;
using System.Data.OleDb;
using System.Data.SqlClient;
using Privenex.Util;
using System.Windows.Forms;
using Privenex.Persistence;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Clase que representa el resultado de una query en la tabla SeguimientoEstado1History de la BD.
    /// </summary>
    public class SeguimientoEstado1History
    {
        /// <summary>
        /// The field initializers run with this constructor. They stamp FechaCreacion and
        /// FechaModificacion with the current local time. Numeric fields start at 0 and most
        /// strings at null, while ABM, IdSubRegimen and Prioridad start as the empty string.
        /// </summary>
        public SeguimientoEstado1History()
        {
        }


				/// <summary>
				/// This is the row's own id. IdSeguimientoEstado1 below is a separate value, and
				/// nothing in the class ties the two together.
				/// </summary>
				private int _Id = 0;
				public int Id
				{
					get{ return _Id; }
					set{ _Id = value; }
				}

				private int _IdSeguimientoEstado1 = 0;
				public int IdSeguimientoEstado1
				{
					get{ return _IdSeguimientoEstado1; }
					set{ _IdSeguimientoEstado1 = value; }
				}

				private string _Carpeta = null;
				public string Carpeta
				{
					get{ return _Carpeta; }
					set{ _Carpeta = value; }
				}

				private int _IdPresupuesto = 0;
				public int IdPresupuesto
				{
					get{ return _IdPresupuesto; }
					set{ _IdPresupuesto = value; }
				}

				private int _IdOperacion = 0;
				public int IdOperacion
				{
					get{ return _IdOperacion; }
					set{ _IdOperacion = value; }
				}

				private string _Despachante = null;
				public string Despachante
				{
					get{ return _Despachante; }
					set{ _Despachante = value; }
				}

				/// <summary>
				/// IdCliente and Cliente are set independently. The class does not keep the name in
				/// step with the id.
				/// </summary>
				private int _IdCliente = 0;
				public int IdCliente
				{
					get{ return _IdCliente; }
					set{ _IdCliente = value; }
				}

				private string _Cliente = null;
				public string Cliente
				{
					get{ return _Cliente; }
					set{ _Cliente = value; }
				}

				private string _eMail = null;
				public string eMail
				{
					get{ return _eMail; }
					set{ _eMail = value; }
				}

				private string _Cuit = null;
				public string Cuit
				{
					get{ return _Cuit; }
					set{ _Cuit = value; }
				}

				private string _VendedorComprador = null;
				public string VendedorComprador
				{
					get{ return _VendedorComprador; }
					set{ _VendedorComprador = value; }
				}

				private string _Mercaderia = null;
				public string Mercaderia
				{
					get{ return _Mercaderia; }
					set{ _Mercaderia = value; }
				}

				private string _Descripcion = null;
				public string Descripcion
				{
					get{ return _Descripcion; }
					set{ _Descripcion = value; }
				}

				private string _OrigenDestino = null;
				public string OrigenDestino
				{
					get{ return _OrigenDestino; }
					set{ _OrigenDestino = value; }
				}

				private string _Aduana = null;
				public string Aduana
				{
					get{ return _Aduana; }
					set{ _Aduana = value; }
				}

				private string _Contacto = null;
				public string Contacto
				{
					get{ return _Contacto; }
					set{ _Contacto = value; }
				}

				private string _Telefono = null;
				public string Telefono
				{
					get{ return _Telefono; }
					set{ _Telefono = value; }
				}

				private int _IdCondicionVenta = 0;
				public int IdCondicionVenta
				{
					get{ return _IdCondicionVenta; }
					set{ _IdCondicionVenta = value; }
				}

				/// <summary>
				/// Costos, Seguro and Flete each come as a triple: a decimal amount, a string
				/// currency id and a decimal PaseDolar value. The class stores all three without
				/// converting or combining them.
				/// </summary>
				private decimal _Costos = 0;
				public decimal Costos
				{
					get{ return _Costos; }
					set{ _Costos = value; }
				}

				/// <summary>
				/// Held as a string, the same type as Divisas.ID, so it can be compared with that
				/// key directly.
				/// </summary>
				private string _IdDivisasCostos = null;
				public string IdDivisasCostos
				{
					get{ return _IdDivisasCostos; }
					set{ _IdDivisasCostos = value; }
				}

				private decimal _PaseDolarCostos = 0;
				public decimal PaseDolarCostos
				{
					get{ return _PaseDolarCostos; }
					set{ _PaseDolarCostos = value; }
				}

				private decimal _Seguro = 0;
				public decimal Seguro
				{
					get{ return _Seguro; }
					set{ _Seguro = value; }
				}

				private string _IdDivisasSeguro = null;
				public string IdDivisasSeguro
				{
					get{ return _IdDivisasSeguro; }
					set{ _IdDivisasSeguro = value; }
				}

				private decimal _PaseDolarSeguro = 0;
				public decimal PaseDolarSeguro
				{
					get{ return _PaseDolarSeguro; }
					set{ _PaseDolarSeguro = value; }
				}

				private decimal _Flete = 0;
				public decimal Flete
				{
					get{ return _Flete; }
					set{ _Flete = value; }
				}

				/// <summary>
				/// Spelled in the singular, unlike IdDivisasCostos and IdDivisasSeguro, so a search
				/// for IdDivisas will not find it.
				/// </summary>
				private string _IdDivisaFlete = null;
				public string IdDivisaFlete
				{
					get{ return _IdDivisaFlete; }
					set{ _IdDivisaFlete = value; }
				}

				private decimal _PaseDolarFlete = 0;
				public decimal PaseDolarFlete
				{
					get{ return _PaseDolarFlete; }
					set{ _PaseDolarFlete = value; }
				}

				/// <summary>
				/// BaseImponible, BaseIva and both Ajuste values are stored as given. No total is
				/// computed from Costos, Seguro or Flete here.
				/// </summary>
				private decimal _BaseImponible = 0;
				public decimal BaseImponible
				{
					get{ return _BaseImponible; }
					set{ _BaseImponible = value; }
				}

				private decimal _BaseIva = 0;
				public decimal BaseIva
				{
					get{ return _BaseIva; }
					set{ _BaseIva = value; }
				}

				private decimal _AjusteIncluir = 0;
				public decimal AjusteIncluir
				{
					get{ return _AjusteIncluir; }
					set{ _AjusteIncluir = value; }
				}

				private decimal _AjusteDeducir = 0;
				public decimal AjusteDeducir
				{
					get{ return _AjusteDeducir; }
					set{ _AjusteDeducir = value; }
				}

				private string _Via = null;
				public string Via
				{
					get{ return _Via; }
					set{ _Via = value; }
				}

				private string _MedioTransporte = null;
				public string MedioTransporte
				{
					get{ return _MedioTransporte; }
					set{ _MedioTransporte = value; }
				}

				/// <summary>
				/// Nullable, so a missing arrival date stays null instead of falling back to
				/// DateTime.MinValue.
				/// </summary>
				private DateTime? _FechaArribo = null;
				public DateTime? FechaArribo
				{
					get{ return _FechaArribo; }
					set{ _FechaArribo = value; }
				}

				private string _Giro = null;
				public string Giro
				{
					get{ return _Giro; }
					set{ _Giro = value; }
				}

				/// <summary>
				/// Starts at 0, like the PaseDolar values. An unset rate therefore reads as zero,
				/// not as missing.
				/// </summary>
				private decimal _TipoDeCambio = 0;
				public decimal TipoDeCambio
				{
					get{ return _TipoDeCambio; }
					set{ _TipoDeCambio = value; }
				}

				/// <summary>
				/// Initialized from DateTime.Now when the object is built, so a fresh instance
				/// already carries its construction time. Assigning the stored value replaces it.
				/// </summary>
				private DateTime _FechaCreacion = DateTime.Now;
				public DateTime FechaCreacion
				{
					get{ return _FechaCreacion; }
					set{ _FechaCreacion = value; }
				}

				/// <summary>
				/// The user ids and GrupoId are decimal, unlike the int ids above. Comparing one
				/// with an int converts the int to decimal implicitly, so 12 matches 12m.
				/// </summary>
				private decimal _UsuarioIdCreacion = 0;
				public decimal UsuarioIdCreacion
				{
					get{ return _UsuarioIdCreacion; }
					set{ _UsuarioIdCreacion = value; }
				}

				/// <summary>
				/// Takes its own DateTime.Now reading, separate from FechaCreacion. The two stamps
				/// on a new instance can differ by a few ticks.
				/// </summary>
				private DateTime _FechaModificacion = DateTime.Now;
				public DateTime FechaModificacion
				{
					get{ return _FechaModificacion; }
					set{ _FechaModificacion = value; }
				}

				private decimal _UsuarioIdModificacion = 0;
				public decimal UsuarioIdModificacion
				{
					get{ return _UsuarioIdModificacion; }
					set{ _UsuarioIdModificacion = value; }
				}

				private decimal _GrupoId = 0;
				public decimal GrupoId
				{
					get{ return _GrupoId; }
					set{ _GrupoId = value; }
				}

				private string _NroDocTransporte = null;
				public string NroDocTransporte
				{
					get{ return _NroDocTransporte; }
					set{ _NroDocTransporte = value; }
				}

				private string _NombreTransporte = null;
				public string NombreTransporte
				{
					get{ return _NombreTransporte; }
					set{ _NombreTransporte = value; }
				}

				private string _NroOrdenCompra = null;
				public string NroOrdenCompra
				{
					get{ return _NroOrdenCompra; }
					set{ _NroOrdenCompra = value; }
				}

				private string _NroReferencia = null;
				public string NroReferencia
				{
					get{ return _NroReferencia; }
					set{ _NroReferencia = value; }
				}

				/// <summary>
				/// Block is an int and UserBlock a decimal. Both start at 0, and the class keeps no
				/// link between them.
				/// </summary>
				private int _Block = 0;
				public int Block
				{
					get{ return _Block; }
					set{ _Block = value; }
				}

				private decimal _UserBlock = 0;
				public decimal UserBlock
				{
					get{ return _UserBlock; }
					set{ _UserBlock = value; }
				}

				/// <summary>
				/// Estado and EstadoLegajoActivo are plain integers starting at 0. No set of
				/// allowed values is enforced here.
				/// </summary>
				private int _Estado = 0;
				public int Estado
				{
					get{ return _Estado; }
					set{ _Estado = value; }
				}

				private int _EstadoLegajoActivo = 0;
				public int EstadoLegajoActivo
				{
					get{ return _EstadoLegajoActivo; }
					set{ _EstadoLegajoActivo = value; }
				}

				private string _ComentarioCancelacion = null;
				public string ComentarioCancelacion
				{
					get{ return _ComentarioCancelacion; }
					set{ _ComentarioCancelacion = value; }
				}

				private string _VuestraReferencia = null;
				public string VuestraReferencia
				{
					get{ return _VuestraReferencia; }
					set{ _VuestraReferencia = value; }
				}

				/// <summary>
				/// Starts as the empty string, not null. String methods can be called on a fresh
				/// instance without a null check until a caller assigns null.
				/// </summary>
				private string _ABM = "";
				public string ABM
				{
					get{ return _ABM; }
					set{ _ABM = value; }
				}

				private string _DatosTransporte = null;
				public string DatosTransporte
				{
					get{ return _DatosTransporte; }
					set{ _DatosTransporte = value; }
				}

				/// <summary>
				/// This is the only backing field without the underscore prefix. It is still
				/// exposed through the CodigoSubProducto property and starts at null.
				/// </summary>
				private string codigoSubProducto=null;

				public string CodigoSubProducto
				{
					get { return codigoSubProducto; }
					set { codigoSubProducto = value; }
				}


				private int _IdServicio = 0;
				public int IdServicio
				{
					get{ return _IdServicio; }
					set{ _IdServicio = value; }
				}

				/// <summary>
				/// A string id, unlike the int IdServicio above. It starts empty rather than null.
				/// </summary>
				private string _IdSubRegimen = "";
				public string IdSubRegimen
				{
					get{ return _IdSubRegimen; }
					set{ _IdSubRegimen = value; }
				}

				/// <summary>
				/// Also starts as the empty string, so an unset priority reads as "" rather than
				/// null.
				/// </summary>
				private string _Prioridad = "";
				public string Prioridad
				{
					get{ return _Prioridad; }
					set{ _Prioridad = value; }
				}

				/// <summary>
				/// Nullable like FechaArribo. Unlike the two audit dates, it gets no DateTime.Now
				/// default and stays null until set.
				/// </summary>
				private DateTime? _FechaVencimientoForzoso = null;
				public DateTime? FechaVencimientoForzoso
				{
					get{ return _FechaVencimientoForzoso; }
					set{ _FechaVencimientoForzoso = value; }
				}

    }
}
