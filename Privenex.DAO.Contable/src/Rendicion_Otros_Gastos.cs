/*
 * Holds one expense record of a folder as mutable properties with no logic. It is the object the
 * data-access methods fill from rows and send as procedure parameters.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace Privenex.DAO.Contable
{
    public class Rendicion_Otros_Gastos
    {
        /// <summary>
        /// String fields start as null and decimal fields as zero until they are assigned.
        /// </summary>
        private string _Carpeta_Numero = null;
		/// <summary>
		/// Set when the object is built, so a record whose Fecha is never assigned, or is read from
		/// a NULL column, carries its construction time rather than an empty date.
		/// </summary>
		private DateTime _Fecha = DateTime.Now;
		private decimal _Numero = new decimal(0);
		private decimal _Tipo_Concepto = new decimal(0);
		private decimal _Id_Concepto = new decimal(0);
		private string _Concepto = null;
		private decimal _Total = new decimal(0);
		private string _Observaciones = null;

		public string Carpeta_Numero
		{
			get
			{
				return _Carpeta_Numero;
			}
			set
			{
				_Carpeta_Numero = value;
			}
        }
		public DateTime Fecha
		{
			get
			{
				return _Fecha;
			}
			set
			{
				_Fecha = value;
			}
        }
		public decimal Numero
		{
			get
			{
				return _Numero;
			}
			set
			{
				_Numero = value;
			}
        }
		public decimal Tipo_Concepto
		{
			get
			{
				return _Tipo_Concepto;
			}
			set
			{
				_Tipo_Concepto = value;
			}
        }
		public decimal Id_Concepto
		{
			get
			{
				return _Id_Concepto;
			}
			set
			{
				_Id_Concepto = value;
			}
        }
		public string Concepto
		{
			get
			{
				return _Concepto;
			}
			set
			{
				_Concepto = value;
			}
        }
		public decimal Total
		{
			get
			{
				return _Total;
			}
			set
			{
				_Total = value;
			}
        }
		public string Observaciones
		{
			get
			{
				return _Observaciones;
			}
			set
			{
				_Observaciones = value;
			}
        }


    }
}
