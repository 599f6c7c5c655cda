/*
 * Carries one CarpetaFacturada row as plain get/set properties over private fields, with no
 * validation or logic. FechaComprobante is a nullable DateTime, so a missing date stays null
 * instead of a default date. The strings start null, and TipodeCambio and Total start at zero.
 */
using System;
using System.Data.SqlClient;

namespace Privenex.DAO.Seguimiento.Entities
{
	public class CarpetaFacturada
	{
		public DateTime? FechaComprobante
		{
			get{ return _FechaComprobante;}
			set{ _FechaComprobante = value;}
		}

		public string Carpeta
		{
			get{ return _Carpeta;}
			set{ _Carpeta = value;}
		}

		public string ComprobanteNombre
		{
			get{ return _ComprobanteNombre;}
			set{ _ComprobanteNombre = value;}
		}

		public string Numero
		{
			get{ return _Numero;}
			set{ _Numero = value;}
		}

		public string Moneda
		{
			get{ return _Moneda;}
			set{ _Moneda = value;}
		}

		public decimal TipodeCambio
		{
			get{ return _TipodeCambio;}
			set{ _TipodeCambio = value;}
		}

		public decimal Total
		{
			get{ return _Total;}
			set{ _Total = value;}
		}

		// Members
		private string _Carpeta = null;
		private string _ComprobanteNombre = null;
		private string _Numero = null;
		private string _Moneda = null;
		private decimal _TipodeCambio = 0;
		private DateTime? _FechaComprobante = null;
		private decimal _Total = 0;
	}
}
