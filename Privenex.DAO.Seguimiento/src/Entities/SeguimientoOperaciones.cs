/*
 * Carries one operation record as a flat set of mutable properties, each a plain get/set over a
 * private field, with no validation, conversion or derived values. The backing fields are declared
 * together at the end of the class. It implements ISeguimientoOperaciones, so code can work
 * through that interface while this class supplies the storage. Strings start as null, amounts and
 * counts as 0, and optional dates and the container count as null. The two non-nullable dates
 * start at the construction time. Whoever fills an instance decides every value, including ones
 * that look computable from others.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{
	public class SeguimientoOperaciones : ISeguimientoOperaciones
	{
		/// <summary>
		/// FechaDeCarga is nullable, so null means no value was assigned. Its field sits near the
		/// end of the field block with _CantidadTareasPendientes and _UltimaTareaFinalizada.
		/// </summary>
		public DateTime? FechaDeCarga
		{
			get { return _FechaDeCarga; }
			set
			{
				_FechaDeCarga = value;
			}

		}

		/// <summary>
		/// Id is an int starting at 0, so this class cannot tell an unassigned Id apart from an
		/// explicit 0.
		/// </summary>
		public int Id
		{
			get { return _Id; }
			set
			{
				_Id = value;
			}
		}

		public string Carpeta
		{
			get { return _Carpeta; }
			set
			{
				_Carpeta = value;
			}
		}

		public string NombreOperacion
		{
			get { return _NombreOperacion; }
			set
			{
				_NombreOperacion = value;
			}
		}

		public string DescripcionOperacion
		{
			get { return _DescripcionOperacion; }
			set
			{
				_DescripcionOperacion = value;
			}
		}

		public string Despachante
		{
			get { return _Despachante; }
			set
			{
				_Despachante = value;
			}
		}

		public string Cliente
		{
			get { return _Cliente; }
			set
			{
				_Cliente = value;
			}
		}

		public string eMail
		{
			get { return _eMail; }
			set
			{
				_eMail = value;
			}
		}

		public string Cuit
		{
			get { return _Cuit; }
			set
			{
				_Cuit = value;
			}
		}

		public string VendedorComprador
		{
			get { return _VendedorComprador; }
			set
			{
				_VendedorComprador = value;
			}
		}

		public string Mercaderia
		{
			get { return _Mercaderia; }
			set
			{
				_Mercaderia = value;
			}
		}

		public string Descripcion
		{
			get { return _Descripcion; }
			set
			{
				_Descripcion = value;
			}
		}

		public string OrigenDestino
		{
			get { return _OrigenDestino; }
			set
			{
				_OrigenDestino = value;
			}
		}

		public string OrigienDestinoDescripcion
		{
			get { return _OrigienDestinoDescripcion; }
			set
			{
				_OrigienDestinoDescripcion = value;
			}
		}

		public string Aduana
		{
			get { return _Aduana; }
			set
			{
				_Aduana = value;
			}
		}

		public string DescripcionAduana
		{
			get { return _DescripcionAduana; }
			set
			{
				_DescripcionAduana = value;
			}
		}

		public string Contacto
		{
			get { return _Contacto; }
			set
			{
				_Contacto = value;
			}
		}

		public string Telefono
		{
			get { return _Telefono; }
			set
			{
				_Telefono = value;
			}
		}

		public string CondicionVenta
		{
			get { return _CondicionVenta; }
			set
			{
				_CondicionVenta = value;
			}
		}

		public string CondicionVentaDescripcion
		{
			get { return _CondicionVentaDescripcion; }
			set
			{
				_CondicionVentaDescripcion = value;
			}
		}

		/// <summary>
		/// Costos, Seguro and Flete follow one pattern: a decimal amount, a code string, a
		/// description string and a PaseDolar decimal. The amount and its PaseDolar value are kept
		/// apart and nothing here multiplies or converts them, so any combined figure is up to the
		/// caller.
		/// </summary>
		public decimal Costos
		{
			get { return _Costos; }
			set
			{
				_Costos = value;
			}
		}

		public string DivisasCostos
		{
			get { return _DivisasCostos; }
			set
			{
				_DivisasCostos = value;
			}
		}

		public string DivisasCostosDescripcion
		{
			get { return _DivisasCostosDescripcion; }
			set
			{
				_DivisasCostosDescripcion = value;
			}
		}

		public decimal PaseDolarCostos
		{
			get { return _PaseDolarCostos; }
			set
			{
				_PaseDolarCostos = value;
			}
		}

		public decimal Seguro
		{
			get { return _Seguro; }
			set
			{
				_Seguro = value;
			}
		}

		public string DivisasSeguro
		{
			get { return _DivisasSeguro; }
			set
			{
				_DivisasSeguro = value;
			}
		}


		public string DescripcionDivisasSeguro
		{
			get { return _DescripcionDivisasSeguro; }
			set
			{
				_DescripcionDivisasSeguro = value;
			}
		}

		/// <summary>
		/// Like the other PaseDolar values, this one defaults to 0, so reading it before assignment
		/// gives 0 rather than an error. Anything multiplied by it then also yields 0.
		/// </summary>
		public decimal PaseDolarSeguro
		{
			get { return _PaseDolarSeguro; }
			set
			{
				_PaseDolarSeguro = value;
			}
		}

		public decimal Flete
		{
			get { return _Flete; }
			set
			{
				_Flete = value;
			}
		}

		/// <summary>
		/// The freight code property is named DivisaFlete, in the singular, while the other two
		/// groups use DivisasCostos and DivisasSeguro. Code that maps these groups by name must use
		/// each spelling as it stands.
		/// </summary>
		public string DivisaFlete
		{
			get { return _DivisaFlete; }
			set
			{
				_DivisaFlete = value;
			}
		}

		public string DivisaFleteDescripcion
		{
			get { return _DivisaFleteDescripcion; }
			set
			{
				_DivisaFleteDescripcion = value;
			}
		}

		public decimal PaseDolarFlete
		{
			get { return _PaseDolarFlete; }
			set
			{
				_PaseDolarFlete = value;
			}
		}

		/// <summary>
		/// BaseImponible, BaseIva, AjusteIncluir and AjusteDeducir are four independent stored
		/// decimals, and no property applies the adjustments to a base. A figure such as
		/// BaseImponible + AjusteIncluir - AjusteDeducir (for example 1000 + 50 - 20 = 1030) must
		/// be worked out by the caller.
		/// </summary>
		public decimal BaseImponible
		{
			get { return _BaseImponible; }
			set
			{
				_BaseImponible = value;
			}
		}

		public decimal BaseIva
		{
			get { return _BaseIva; }
			set
			{
				_BaseIva = value;
			}
		}

		public decimal AjusteIncluir
		{
			get { return _AjusteIncluir; }
			set
			{
				_AjusteIncluir = value;
			}
		}

		public decimal AjusteDeducir
		{
			get { return _AjusteDeducir; }
			set
			{
				_AjusteDeducir = value;
			}
		}

		public string Via
		{
			get { return _Via; }
			set
			{
				_Via = value;
			}
		}

		public string MedioTransporte
		{
			get { return _MedioTransporte; }
			set
			{
				_MedioTransporte = value;
			}
		}

		public DateTime? FechaArribo
		{
			get { return _FechaArribo; }
			set
			{
				_FechaArribo = value;
			}
		}

		public string Giro
		{
			get { return _Giro; }
			set
			{
				_Giro = value;
			}
		}

		/// <summary>
		/// TipoDeCambio is a separate decimal, defaulting to 0, and is not applied to any amount
		/// here.
		/// </summary>
		public decimal TipoDeCambio
		{
			get { return _TipoDeCambio; }
			set
			{
				_TipoDeCambio = value;
			}
		}

		/// <summary>
		/// FechaCreacion and FechaModificacion are non-nullable and start at DateTime.Now in local
		/// time, read once per field initializer when the instance is built. An unassigned one
		/// therefore holds the construction moment instead of null. The two separate reads mean
		/// they can differ slightly on a new instance.
		/// </summary>
		public DateTime FechaCreacion
		{
			get { return _FechaCreacion; }
			set
			{
				_FechaCreacion = value;
			}
		}

		public DateTime FechaModificacion
		{
			get { return _FechaModificacion; }
			set
			{
				_FechaModificacion = value;
			}
		}

		public string NroDocTransporte
		{
			get { return _NroDocTransporte; }
			set
			{
				_NroDocTransporte = value;
			}
		}

		public string NombreTransporte
		{
			get { return _NombreTransporte; }
			set
			{
				_NombreTransporte = value;
			}
		}

		public string NroOrdenCompra
		{
			get { return _NroOrdenCompra; }
			set
			{
				_NroOrdenCompra = value;
			}
		}

		public string NroReferencia
		{
			get { return _NroReferencia; }
			set
			{
				_NroReferencia = value;
			}
		}

		public string EstadoOperacion
		{
			get { return _EstadoOperacion; }
			set
			{
				_EstadoOperacion = value;
			}
		}

		public string SolapaLegajoActivo
		{
			get { return _SolapaLegajoActivo; }
			set
			{
				_SolapaLegajoActivo = value;
			}
		}

		public string ComentarioCancelacion
		{
			get { return _ComentarioCancelacion; }
			set
		  {
		    _ComentarioCancelacion = value;
		  }
		}

		public string VuestraReferencia
		{
			get { return _VuestraReferencia; }
			set { _VuestraReferencia = value; }
		}

		public string DatosTransporte
		{
			get { return _DatosTransporte; }
			set { _DatosTransporte = value; }
		}

		public string RazonSocial
		{
			get { return _RazonSocial; }
			set { _RazonSocial = value; }
		}

		public string ServicioNombre
		{
			get { return _ServicioNombre; }
			set { _ServicioNombre = value; }
		}

		public string SubRegimen
		{
			get { return _SubRegimen; }
			set { _SubRegimen = value; }
		}
		
		public string SubRegimenDescripcion
		{
			get { return _SubRegimenDescripcion; }
			set { _SubRegimenDescripcion = value; }
		}

		public string Despacho
		{
			get { return _Despacho; }
			set { _Despacho = value; }
		}

		/// <summary>
		/// FechaOficializacion is a nullable date while Oficializado is a string, and the two are
		/// stored independently. A record can carry one without the other, and nothing here keeps
		/// them in agreement.
		/// </summary>
		public DateTime? FechaOficializacion
		{
			get { return _FechaOficializacion; }
			set { _FechaOficializacion = value; }
		}

		public string EstadoDespacho
		{
			get { return _EstadoDespacho; }
			set { _EstadoDespacho = value; }
		}

		/// <summary>
		/// DiasFaltanteVencimiento is a stored int, not computed from FechaVencimientoDjai or the
		/// clock. It keeps whatever was assigned, 0 by default, and does not change as days pass:
		/// set to 10 at construction, it still reads 10 a week later.
		/// </summary>
		public DateTime? FechaVencimientoDjai
		{
			get { return _FechaVencimientoDjai; }
			set { _FechaVencimientoDjai = value; }
		}

		public int DiasFaltanteVencimiento
		{
			get { return _DiasFaltanteVencimiento; }
			set { _DiasFaltanteVencimiento = value; }
		}

		/// <summary>
		/// Prorrogada, StockDisponible, Canal and Oficializado are plain strings, so any meaning of
		/// their text is up to the code that writes and reads them. This class accepts any text,
		/// including null.
		/// </summary>
		public string Prorrogada
		{
			get { return _Prorrogada; }
			set { _Prorrogada = value; }
		}

		public string Observaciones
		{
			get { return _Observaciones; }
			set { _Observaciones = value; }
		}

		public string StockDisponible
		{
			get { return _StockDisponible; }
			set { _StockDisponible = value; }
		}

		public string Canal
		{
			get { return _Canal; }
			set { _Canal = value; }
		}

		public string Oficializado
		{
			get { return _Oficializado; }
			set { _Oficializado = value; }
		}

		/// <summary>
		/// CantidadTareasPendientes is a stored count and UltimaTareaFinalizada a stored string.
		/// Neither is updated from the other, so they agree only if the caller sets both.
		/// </summary>
		public int CantidadTareasPendientes
		{
			get { return _CantidadTareasPendientes; }
			set { _CantidadTareasPendientes = value; }
		}

	  public string UltimaTareaFinalizada
	  {
      get { return _UltimaTareaFinalizada; }
      set { _UltimaTareaFinalizada = value; }
	  }

		public string Prioridad
		{
			get { return _Prioridad; }
			set { _Prioridad = value; }
		}

		public DateTime? FechaVencimientoForzoso
		{
			get { return _FechaVencimientoForzoso; }
			set { _FechaVencimientoForzoso = value; }
		}

		/// <summary>
		/// CantidadContenedores is int?, so its default of null stays distinct from an assigned 0,
		/// unlike the int counts above.
		/// </summary>
		public int? CantidadContenedores
		{
			get { return _CantidadContenedores; }
			set { _CantidadContenedores = value; }
		}

		/// <summary>
		/// One backing field per property above, each carrying the initial value a new instance
		/// reports before any setter runs.
		/// </summary>
		private int _Id = 0;
		private string _Carpeta = null;
		private string _NombreOperacion = null;
		private string _DescripcionOperacion = null;
		private string _Despachante = null;
		private string _Cliente = null;
		private string _eMail = null;
		private string _Cuit = null;
		private string _VendedorComprador = null;
		private string _Mercaderia = null;
		private string _Descripcion = null;
		private string _OrigenDestino = null;
		private string _OrigienDestinoDescripcion = null;
		private string _Aduana = null;
		private string _DescripcionAduana = null;
		private string _Contacto = null;
		private string _Telefono = null;
		private string _CondicionVenta = null;
		private string _CondicionVentaDescripcion = null;
		private decimal _Costos = 0;
		private string _DivisasCostos = null;
		private string _DivisasCostosDescripcion = null;
		private decimal _PaseDolarCostos = 0;
		private decimal _Seguro = 0;
		private string _DivisasSeguro = null;
		private string _DescripcionDivisasSeguro = null;
		private decimal _PaseDolarSeguro = 0;
		private decimal _Flete = 0;
		private string _DivisaFlete = null;
		private string _DivisaFleteDescripcion = null;
		private decimal _PaseDolarFlete = 0;
		private decimal _BaseImponible = 0;
		private decimal _BaseIva = 0;
		private decimal _AjusteIncluir = 0;
		private decimal _AjusteDeducir = 0;
		private string _Via = null;
		private string _MedioTransporte = null;
		private DateTime? _FechaArribo = null;
		private string _Giro = null;
		private decimal _TipoDeCambio = 0;
		private DateTime _FechaCreacion = DateTime.Now;
		private DateTime _FechaModificacion = DateTime.Now;
		private string _NroDocTransporte = null;
		private string _NombreTransporte = null;
		private string _NroOrdenCompra = null;
		private string _NroReferencia = null;
		private string _EstadoOperacion = null;
		private string _SolapaLegajoActivo = null;
		private string _ComentarioCancelacion = null;
		private string _VuestraReferencia = null;
		private string _DatosTransporte = null;
		private string _RazonSocial = null;
		private string _ServicioNombre = null;
		private string _SubRegimen = null;
		private string _SubRegimenDescripcion = null;
		private string _Despacho = null;
		private DateTime? _FechaOficializacion = null;
		private string _EstadoDespacho = null;
		private DateTime? _FechaVencimientoDjai = null;
		private int _DiasFaltanteVencimiento = 0;
		private string _Prorrogada = null;
		private string _Observaciones = null;
		private string _StockDisponible = null;
		private string _Canal = null;
		private string _Oficializado = null;
		private string _Prioridad = null;
		private DateTime? _FechaVencimientoForzoso = null;
		private int? _CantidadContenedores = null;
		private DateTime? _FechaDeCarga = null;
		private int _CantidadTareasPendientes = 0;
    private string _UltimaTareaFinalizada = null;

	}
}
