/*
 * Carries a set of values as a plain data object: decimal identifiers, two audit timestamps and
 * five string fields. Each is exposed through a get/set property that stores and returns the value
 * with no checks or conversion. Nothing links the properties, so callers may set them in any
 * order.
 */
using System;
namespace Privenex.DAO.Seguimiento
{ 
 	/// <summary>
	/// Bean de la clase AccesosPerfiles.
	/// </summary>
    public class AccesosPerfiles
    {
        public AccesosPerfiles()
        {
        }
		/// <summary>
		/// Every decimal identifier field in this class starts at zero, so an unset ID cannot be
		/// told from a stored zero by its value alone.
		/// </summary>
		private decimal _ID = new decimal(0);
		public decimal ID    
		{
			get
			{
				return _ID;
			}
			set
			{
				 _ID = value;
			}
		}
		private decimal _Creadopor = new decimal(0);
		public decimal Creadopor    
		{
			get
			{
				return _Creadopor;
			}
			set
			{
				 _Creadopor = value;
			}
		}
		/// <summary>
		/// Read once per instance at construction, from the local clock, so a fresh object already
		/// carries a creation time until a caller overwrites it.
		/// </summary>
		private DateTime _Creadoel = DateTime.Now;
		public DateTime Creadoel    
		{
			get
			{
				return _Creadoel;
			}
			set
			{
				 _Creadoel = value;
			}
		}
		private decimal _Modificadopor = new decimal(0);
		public decimal Modificadopor    
		{
			get
			{
				return _Modificadopor;
			}
			set
			{
				 _Modificadopor = value;
			}
		}
		/// <summary>
		/// Also defaults to construction time, but through a separate read of the clock, so it may
		/// differ from Creadoel by a few ticks.
		/// </summary>
		private DateTime _Modificadoel = DateTime.Now;
		public DateTime Modificadoel    
		{
			get
			{
				return _Modificadoel;
			}
			set
			{
				 _Modificadoel = value;
			}
		}
		private decimal _GrupoID = new decimal(0);
		public decimal GrupoID    
		{
			get
			{
				return _GrupoID;
			}
			set
			{
				 _GrupoID = value;
			}
		}
		private decimal _ModuloID = new decimal(0);
		public decimal ModuloID    
		{
			get
			{
				return _ModuloID;
			}
			set
			{
				 _ModuloID = value;
			}
		}
		/// <summary>
		/// This and the other string fields start as null and are returned exactly as stored; the
		/// class never checks their content.
		/// </summary>
		private String _ModuloAcceso =  null;
		public String ModuloAcceso    
		{
			get
			{
				return _ModuloAcceso;
			}
			set
			{
				 _ModuloAcceso = value;
			}
		}
		private String _Alta =  null;
		public String Alta    
		{
			get
			{
				return _Alta;
			}
			set
			{
				 _Alta = value;
			}
		}
		private String _Modificacion =  null;
		public String Modificacion    
		{
			get
			{
				return _Modificacion;
			}
			set
			{
				 _Modificacion = value;
			}
		}
		private String _Baja =  null;
		public String Baja    
		{
			get
			{
				return _Baja;
			}
			set
			{
				 _Baja = value;
			}
		}
		private String _Consulta =  null;
		public String Consulta    
		{
			get
			{
				return _Consulta;
			}
			set
			{
				 _Consulta = value;
			}
		}
		private String _Autorizacion =  null;
		public String Autorizacion    
		{
			get
			{
				return _Autorizacion;
			}
			set
			{
				 _Autorizacion = value;
			}
		}
		private decimal _UsuarioID = new decimal(0);
		public decimal UsuarioID    
		{
			get
			{
				return _UsuarioID;
			}
			set
			{
				 _UsuarioID = value;
			}
		}
	}//Fin clase
}//Fin NameSpace
