/*
 * Defines two plain data holders with the same nine read/write properties, each backed by a
 * private field with a default value. Neither class has any logic: callers set the properties and
 * read them back. The two types share no state.
 */
using System;
using System.Data.OleDb;
using Privenex;
using Privenex.DAO.Contable;

namespace Privenex.DAO.Contable
{
	/// <summary>
	/// Every getter and setter here reads or writes its backing field with no checks, so null
	/// strings and any decimal value, including negatives, are stored as given.
	/// </summary>
	public class Facturacion_Otros_Gastos
	{

		private string _Carpeta = null;
		public string Carpeta
		{
			get {return _Carpeta;}
			set {_Carpeta = value;}
		}

		/// <summary>
		/// Takes the local clock time when the instance is constructed, not when the property is
		/// first read, so objects built at different moments hold different dates until this is
		/// set.
		/// </summary>
		private DateTime _F_Comprobante = DateTime.Now;
		public DateTime F_Comprobante
		{
			get {return _F_Comprobante;}
			set {_F_Comprobante = value;}
		}

		private string _ComprobanteNombre = null;
		public string ComprobanteNombre
		{
			get {return _ComprobanteNombre;}
			set {_ComprobanteNombre = value;}
		}

		/// <summary>
		/// Decimal fields start at zero, so readers cannot tell an unset number from an explicit
		/// zero.
		/// </summary>
		private decimal _N_Comprobante = Convert.ToDecimal(0);
		public decimal N_Comprobante
		{
			get {return _N_Comprobante;}
			set {_N_Comprobante = value;}
		}

		private decimal _Tipo_Concepto = Convert.ToDecimal(0);
		public decimal Tipo_Concepto
		{
			get {return _Tipo_Concepto;}
			set {_Tipo_Concepto = value;}
		}

		private string _Concepto = null;
		public string Concepto
		{
			get {return _Concepto;}
			set {_Concepto = value;}
		}

		private decimal _SubTotal = Convert.ToDecimal(0);
		public decimal SubTotal
		{
			get {return _SubTotal;}
			set {_SubTotal = value;}
		}

		private decimal _IVA_Gral_orig = Convert.ToDecimal(0);
		public decimal IVA_Gral_orig
		{
			get {return _IVA_Gral_orig;}
			set {_IVA_Gral_orig = value;}
		}

		private string _Detalle = null;
		public string Detalle
		{
			get {return _Detalle;}
			set {_Detalle = value;}
		}

	}

	/// <summary>
	/// Has the same members and defaults as Facturacion_Otros_Gastos, but the two types are
	/// unrelated by inheritance, so one cannot be passed where the other is expected.
	/// </summary>
	public class Facturacion_Gastos_Gravados
	{

		private string _Carpeta = null;
		public string Carpeta
		{
			get {return _Carpeta;}
			set {_Carpeta = value;}
		}

		/// <summary>
		/// As in the other class, this is taken from the local clock at construction.
		/// </summary>
		private DateTime _F_Comprobante = DateTime.Now;
		public DateTime F_Comprobante
		{
			get {return _F_Comprobante;}
			set {_F_Comprobante = value;}
		}

		private string _ComprobanteNombre = null;
		public string ComprobanteNombre
		{
			get {return _ComprobanteNombre;}
			set {_ComprobanteNombre = value;}
		}

		private decimal _N_Comprobante = Convert.ToDecimal(0);
		public decimal N_Comprobante
		{
			get {return _N_Comprobante;}
			set {_N_Comprobante = value;}
		}

		private decimal _Tipo_Concepto = Convert.ToDecimal(0);
		public decimal Tipo_Concepto
		{
			get {return _Tipo_Concepto;}
			set {_Tipo_Concepto = value;}
		}

		private string _Concepto = null;
		public string Concepto
		{
			get {return _Concepto;}
			set {_Concepto = value;}
		}

		private decimal _SubTotal = Convert.ToDecimal(0);
		public decimal SubTotal
		{
			get {return _SubTotal;}
			set {_SubTotal = value;}
		}

		private decimal _IVA_Gral_orig = Convert.ToDecimal(0);
		public decimal IVA_Gral_orig
		{
			get {return _IVA_Gral_orig;}
			set {_IVA_Gral_orig = value;}
		}

		private string _Detalle = null;
		public string Detalle
		{
			get {return _Detalle;}
			set {_Detalle = value;}
		}

	}

}
