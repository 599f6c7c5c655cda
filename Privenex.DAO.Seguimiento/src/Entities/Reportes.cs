/*
 * Holds one report record as a plain data object, where each property reads and writes its own
 * private field with no checks on assignment.
 */
namespace Privenex.DAO.Seguimiento.Entities
{
	/// <summary>
	/// Description resume of Reportes.
	/// </summary>
	public class Reportes
	{
		private int _Id = 0;
		private string _Nombre = null;
		private string _Descripcion = null;
		private int _IdServicio = 0;
		private int _Compiled = 0;
		/// <summary>
		/// The text fields start as null, except CacheSql, which starts as an empty string.
		/// </summary>
		private string _CacheSql = "";
		
		public int Id{
			get
			{
				return _Id;
			}
			set
			{
				_Id = value;
			}
		}
		
		public string Nombre
		{
			get
			{
				return _Nombre;
			}
			set
			{
				_Nombre = value;
			}
		}
		
		public string Descripcion
		{
			get
			{
				return _Descripcion;
			}
			set
			{
				_Descripcion= value;
			}
		}
		
		public int IdServicio
		{
			get
			{
				return _IdServicio;
			}
			set
			{
				_IdServicio = value;
			}
		}

		public int Compiled
		{
			get
			{
				return _Compiled;
			}
			set
			{
				_Compiled = value;
			}
		}
		
		public string CacheSql
		{
			get
			{
				return _CacheSql;
			}
			set
			{
				_CacheSql = value;
			}
		}
		
		/// <summary>
		/// Returns the name, so a new instance prints as null until Nombre is set.
		/// </summary>
		public override string ToString()
		{
			return Nombre;
		}
	}
}
