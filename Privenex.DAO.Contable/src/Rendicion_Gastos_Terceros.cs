/*
 * Mutable property bag for a folder-linked entry with date, number, concept type and id, concept
 * text, total and observations. Every accessor stores and returns its backing field unchanged,
 * with no checks.
 */
using System;

namespace Privenex.DAO.Contable
{
    public class Rendicion_Gastos_Terceros
    {		
		#region attributes 
		
		/// <summary>
		/// Carpeta_Numero is a string, unlike the decimal Numero, and starts null.
		/// </summary>
		private string _Carpeta_Numero = null;
		public string Carpeta_Numero
		{
			get { return _Carpeta_Numero; }
			set
			{
				_Carpeta_Numero = value;
			}
		}

		/// <summary>
		/// Defaults to the local time at construction, so it is never DateTime.MinValue unless
		/// assigned.
		/// </summary>
		private DateTime _Fecha = DateTime.Now;
		public DateTime Fecha
		{
			get { return _Fecha; }
			set
			{
				_Fecha = value;
			}
		}

		/// <summary>
		/// The numeric fields start at zero, which cannot be told apart from a value that was never
		/// set.
		/// </summary>
		private decimal _Numero = 0;
		public decimal Numero
		{
			get { return _Numero; }
			set
			{
				_Numero = value;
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

		private decimal _Id_Concepto = 0;
		public decimal Id_Concepto
		{
			get { return _Id_Concepto; }
			set
			{
				_Id_Concepto = value;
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

		private decimal _Total = 0;
		public decimal Total
		{
			get { return _Total; }
			set
			{
				_Total = value;
			}
		}

		private string _Observaciones = null;
		public string Observaciones
		{
			get { return _Observaciones; }
			set
			{
				_Observaciones = value;
			}
		}

        #endregion
    }
}
