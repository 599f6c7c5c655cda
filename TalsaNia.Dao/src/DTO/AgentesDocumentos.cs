/*
 * Carries one document record as a plain mutable object: private backing fields behind public
 * get/set properties, no validation and no shared state. Numeric and date values are nullable
 * internally but read back as non-null, while strings, Md5 included, are returned as stored and
 * start as null.
 */
using System;

namespace TalsaNia.Dao.DTO
{
	/// <summary>
	/// Template for entity 'AgentesDocumentos'.
	/// </summary>
	public class AgentesDocumentos
	{
		private decimal? _GeneradorId = 0;
		private decimal? _IdAgente = 0;
		private decimal? _IdEmpresa = 0;
		private string _Nombre = default(string);
		private string _Referencia = default(string);
		/// <summary>
		/// Both dates are stamped with the construction time, so an unassigned FechaOriginal or
		/// FechaCopia reads as the moment the object was created, not as an empty date.
		/// </summary>
		private DateTime? _FechaOriginal = DateTime.Now;
		private DateTime? _FechaCopia = DateTime.Now;
		/// <summary>
		/// Declared as int rather than decimal like the other numeric fields here, so
		/// IdTipoDocumento exposes an int and reads 0 when unset.
		/// </summary>
		private int? _IdTipoDocumento = 0;
		private string _RootPath = default(string);
		private string _Path = default(string);
		private string _Descripcion = default(string);
		private string _md5 = default(string);

		
		public string Md5 
		{
			get{ return _md5; }
			set	{ _md5=value;  }
		}

		public decimal GeneradorId 
		{
			get{ return (_GeneradorId==null)?0:(decimal)_GeneradorId; }
			set	{ _GeneradorId=value;  }
		}
		public decimal IdAgente 
		{
			get{ return (_IdAgente==null)?0:(decimal)_IdAgente; }
			set	{ _IdAgente=value;  }
		}
		public decimal IdEmpresa 
		{
			get{ return (_IdEmpresa==null)?0:(decimal)_IdEmpresa; }
			set	{ _IdEmpresa=value;  }
		}
		public string Nombre 
		{
			get{ return _Nombre; }
			set	{ _Nombre=value;  }
		}
		public string Referencia 
		{
			get{ return _Referencia; }
			set	{ _Referencia=value;  }
		}
		public DateTime FechaOriginal 
		{
			get{ return (_FechaOriginal==null)?DateTime.Now:(DateTime)_FechaOriginal; }
			set	{ _FechaOriginal=value;  }
		}
		public DateTime FechaCopia 
		{
			get{ return (_FechaCopia==null)?DateTime.Now:(DateTime)_FechaCopia; }
			set	{ _FechaCopia=value;  }
		}
		public int IdTipoDocumento 
		{
			get{ return (_IdTipoDocumento==null)?0:(int)_IdTipoDocumento; }
			set	{ _IdTipoDocumento=value;  }
		}
		public string RootPath 
		{
			get{ return _RootPath; }
			set	{ _RootPath=value;  }
		}
		public string Path 
		{
			get{ return _Path; }
			set	{ _Path=value;  }
		}
		public string Descripcion 
		{
			get{ return _Descripcion; }
			set	{ _Descripcion=value;  }
		}
	}
}
