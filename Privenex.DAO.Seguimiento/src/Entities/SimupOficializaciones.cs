/*
 * A plain data holder whose properties read and write private backing fields with no checks or
 * conversions. The ints start at zero, the strings at null, and the three dates at construction
 * time.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{
	public class SimupOficializaciones
	{
		public int ID {get{ return _ID;}set{ _ID=value;}}
		public int IdSeguimiento {get{ return _IdSeguimiento;}set{ _IdSeguimiento=value;}}
		public string Carpeta {get{ return _Carpeta;}set{ _Carpeta=value;}}
		public string NumeroDespacho {get{ return _NumeroDespacho;}set{ _NumeroDespacho=value;}}
		public string VuestraReferencia {get{ return _VuestraReferencia;}set{ _VuestraReferencia=value;}}
		public string CuitDespachante {get{ return _CuitDespachante;}set{ _CuitDespachante=value;}}
		public string CuitImpoExpo {get{ return _CuitImpoExpo;}set{ _CuitImpoExpo=value;}}
		public DateTime Creacion {get{ return _Creacion;}set{ _Creacion=value;}}
		public int Procesado {get{ return _Procesado;}set{ _Procesado=value;}}
		public DateTime FechaProceso {get{ return _FechaProceso;}set{ _FechaProceso=value;}}
		public string CarpetaBase {get{ return _CarpetaBase;}set{ _CarpetaBase=value;}}
		public DateTime FechaOficializacion {get{ return _FechaOficializacion;}set{ _FechaOficializacion=value;}}
		public string TipoImpoExpo {get{ return _TipoImpoExpo;}set{ _TipoImpoExpo=value;}}
		
		private int _ID = 0 ;
		private int _IdSeguimiento = 0 ;
		private string _Carpeta = null ;
		private string _NumeroDespacho = null ;
		private string _VuestraReferencia = null ;
		private string _CuitDespachante = null ;
		private string _CuitImpoExpo = null ;
		/// <summary>
		/// Creacion, FechaProceso and FechaOficializacion default to the local clock, not
		/// DateTime.MinValue, so an unset date still looks like a real time. Each initializer reads
		/// the clock separately, so the three can differ slightly.
		/// </summary>
		private DateTime _Creacion = DateTime.Now ;
		private int _Procesado = 0 ;
		private DateTime _FechaProceso = DateTime.Now ;
		private string _CarpetaBase = null ;
		private DateTime _FechaOficializacion = DateTime.Now ;
		private string _TipoImpoExpo = null ;
	}
}
