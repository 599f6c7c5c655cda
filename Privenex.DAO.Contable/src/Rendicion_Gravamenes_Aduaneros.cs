/*
 * Plain data holder with eight read/write properties, each stored in a private field with no
 * checks, so callers can set and read any value in any order.
 */
using System;

namespace Privenex.DAO.Contable
{
	public class Rendicion_Gravamenes_Aduaneros
	{

		#region " Propiedades "
		public string Carpeta_Numero
			{
			get { return _Carpeta_Numero; }
			set { _Carpeta_Numero = value; }
		}
		public DateTime Fecha
		{
			get { return _Fecha; }
			set { _Fecha = value; }
		}
		public decimal Numero
		{
			get { return _Numero; }
			set { _Numero = value; }
		}
		public decimal Tipo_Concepto
		{
			get { return _Tipo_Concepto; }
			set { _Tipo_Concepto = value; }
		}
		public decimal Id_Concepto
		{
			get { return _Id_Concepto; }
			set { _Id_Concepto = value; }
		}
		public string Concepto
			{
			get { return _Concepto; }
			set { _Concepto = value; }
		}
		public decimal Total
		{
			get { return _Total; }
			set { _Total = value; }
		}
		public string Observaciones
			{
			get { return _Observaciones; }
			set { _Observaciones = value; }
		}
		#endregion

		#region " Variables locales "
		/// <summary>
		/// String fields start as null rather than empty, so readers must handle null for
		/// Carpeta_Numero, Concepto and Observaciones.
		/// </summary>
		private string _Carpeta_Numero = null;
		/// <summary>
		/// Set to the local clock when the object is created, so an unset Fecha holds the creation
		/// time.
		/// </summary>
		private DateTime _Fecha = DateTime.Now;
		/// <summary>
		/// Decimal fields start at zero, so zero cannot be told apart from never set.
		/// </summary>
		private decimal _Numero = 0;
		private decimal _Tipo_Concepto = 0;
		private decimal _Id_Concepto = 0;
		private string _Concepto = null;
		private decimal _Total = 0;
		private string _Observaciones = null;
		#endregion
	}

}
