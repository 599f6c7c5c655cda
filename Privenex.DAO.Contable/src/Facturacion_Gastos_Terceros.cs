/*
 * Mutable property bag holding a folder, voucher date, name and number, concept type and text,
 * subtotal, an original IVA amount and a detail. Every property only stores and returns its
 * backing field, with no validation or derived values, so callers fill it field by field in any
 * order.
 */
using System;

namespace Privenex.DAO.Contable
{
    public class Facturacion_Gastos_Terceros
    {		
		#region attributes 
		
		/// <summary>
		/// String fields here start null, not empty, so readers must check for null before using
		/// them.
		/// </summary>
		private string _Carpeta = null;
		public string Carpeta
		{
			get { return _Carpeta; }
			set
			{
				_Carpeta = value;
			}
		}

		/// <summary>
		/// Defaults to the construction time through DateTime.Now, so an unset date still looks
		/// like a real date.
		/// </summary>
		private DateTime _F_Comprobante = DateTime.Now;
		public DateTime F_Comprobante
		{
			get { return _F_Comprobante; }
			set
			{
				_F_Comprobante = value;
			}
		}

		private string _ComprobanteNombre = null;
		public string ComprobanteNombre
		{
			get { return _ComprobanteNombre; }
			set
			{
				_ComprobanteNombre = value;
			}
		}

		/// <summary>
		/// The voucher number is a decimal starting at zero, so zero cannot be told apart from
		/// unset.
		/// </summary>
		private decimal _N_Comprobante = 0;
		public decimal N_Comprobante
		{
			get { return _N_Comprobante; }
			set
			{
				_N_Comprobante = value;
			}
		}

		private decimal _Tipo_Concepto = 0;
		public decimal Tipo_Concepto
		{
			get { return _Tipo_Concepto; }
			set
			{
				_Tipo_Concepto = value;
			}
		}

		private string _Concepto = null;
		public string Concepto
		{
			get { return _Concepto; }
			set
			{
				_Concepto = value;
			}
		}

		private decimal _SubTotal = 0;
		public decimal SubTotal
		{
			get { return _SubTotal; }
			set
			{
				_SubTotal = value;
			}
		}

		private decimal _IVA_Gral_orig = 0;
		public decimal IVA_Gral_orig
		{
			get { return _IVA_Gral_orig; }
			set
			{
				_IVA_Gral_orig = value;
			}
		}

		private string _Detalle = null;
		public string Detalle
		{
			get { return _Detalle; }
			set
			{
				_Detalle = value;
			}
		}

        #endregion
    }
}
