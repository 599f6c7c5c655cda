/*
 * Holds one document record tied to a tracking entry through IdSeguimiento, as plain read/write
 * properties with no validation or derived values, so each value reads back exactly as it was set.
 */
using System;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento
{
	/// <summary>
	/// Seguimiento de Documentos.
	/// </summary>	

	public class SeguimientoDocumentos
	{
		/// <summary>
		/// Numeric fields start at 0 and strings at null, so an instance never filled in reads as 0
		/// or null rather than throwing.
		/// </summary>
		private int _Id= 0;
		private int _IdSeguimiento = 0;
		private string _Nombre = null;
		private string _Referencia = null;
		/// <summary>
		/// Both dates default to the local clock at construction, not DateTime.MinValue, so an
		/// unset date looks like a real creation moment and differs between instances.
		/// </summary>
		private DateTime _FechaOriginal = DateTime.Now;
		private DateTime _FechaCopia = DateTime.Now;
		private int _IdTipoDocumento = 0;
		private string _FullPath = null;
		private string _md5 = null;
		private string _Descripcion = null;
		
		public int Id 
		{
			get {return _Id;}
			set {_Id = value;}
		}
		public int IdSeguimiento 
		{
			get {return _IdSeguimiento;}
			set {_IdSeguimiento = value;}
		}
		public string Nombre 
		{
			get {return _Nombre;}
			set {_Nombre = value;}
		}
		public string Referencia 
		{
			get {return _Referencia;}
			set {_Referencia = value;}
		}	
		public DateTime FechaOriginal 
		{
			get {return _FechaOriginal;}
			set {_FechaOriginal = value;}
		}
		public DateTime FechaCopia 
		{
			get {return _FechaCopia;}
			set {_FechaCopia = value;}
		}
		public int IdTipoDocumento 
		{
			get {return _IdTipoDocumento;}
			set {_IdTipoDocumento = value;}
		}
		public string FullPath 
		{
			get {return _FullPath;}
			set {_FullPath = value;}
		}
		public string md5 
		{
			get {return _md5;}
			set {_md5 = value;}
		}
		public string Descripcion 
		{
			get {return _Descripcion;}
			set {_Descripcion = value;}
		}		
	}
}
