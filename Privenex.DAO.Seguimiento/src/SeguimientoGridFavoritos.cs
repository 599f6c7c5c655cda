/*
 * Stores and fetches SeguimientoGridFavoritos rows, each holding a LayoutXml string keyed by
 * NameComputer, FormName and TipoVista, through SQL Server stored procedures. Each static method
 * in SeguimientoGridFavoritosDA runs one procedure with a 90-second timeout. It opens the
 * connection from Configuracion.Connection and disposes it before returning. The read methods
 * build entities through fromReader. Every method catches all exceptions, logs them, shows a
 * message box and returns -1 or null instead of throwing.
 */
namespace Privenex.DAO.Seguimiento
{
	using System;
	using System.Data.SqlClient;

	public class SeguimientoGridFavoritos
	{
		public int Id
		{
			get{ return _Id;}
			set{ _Id = value;}
		}

		public string NameComputer
		{
			get{ return _NameComputer;}
			set{ _NameComputer = value;}
		}

		public string FormName
		{
			get{ return _FormName;}
			set{ _FormName = value;}
		}

		public string TipoVista
		{
			get{ return _TipoVista;}
			set{ _TipoVista = value;}
		}

		public string Nombre
		{
			get{ return _Nombre;}
			set{ _Nombre = value;}
		}

		public string Descripcion
		{
			get{ return _Descripcion;}
			set{ _Descripcion = value;}
		}

		public string LayoutXml
		{
			get{ return _LayoutXml;}
			set{ _LayoutXml = value;}
		}

		public DateTime FechaCreacion
		{
			get{ return _FechaCreacion;}
			set{ _FechaCreacion = value;}
		}

		public DateTime FechaModificacion
		{
			get{ return _FechaModificacion;}
			set{ _FechaModificacion = value;}
		}

		// Members
		private int _Id = 0;
		private string _NameComputer = null;
		private string _FormName = null;
		private string _TipoVista = null;
		private string _Nombre = null;
		private string _Descripcion = null;
		private string _LayoutXml = null;
		private DateTime _FechaCreacion = DateTime.MinValue;
		private DateTime _FechaModificacion = DateTime.MinValue;
	}

	public static class SeguimientoGridFavoritosDA
	{
		public static int Insert(SeguimientoGridFavoritos item)
		{
			try
			{
				using(var conexion = Configuracion.Connection)
				using(var cmd = new SqlCommand())
				{
					conexion.Open();
					cmd.Connection = conexion;
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					cmd.CommandText = "proc_SeguimientoGridFavoritosInsert";
					cmd.CommandTimeout = 90;
					// Out parameter: ID
					var paramId = cmd.Parameters.Add("@Id", System.Data.SqlDbType.Int);
					paramId.Direction = System.Data.ParameterDirection.Output;
					// Input parameters
					cmd.Parameters.AddWithValue("@NameComputer", item.NameComputer);
					cmd.Parameters.AddWithValue("@FormName", item.FormName);
					cmd.Parameters.AddWithValue("@TipoVista", item.TipoVista);
					cmd.Parameters.AddWithValue("@Nombre", item.Nombre);
					// Descripcion is the only input mapped from null to DBNull, so the procedure
					// receives SQL NULL for it.
					cmd.Parameters.AddWithValue("@Descripcion", item.Descripcion == null ? (object)System.DBNull.Value : (object)item.Descripcion);
					cmd.Parameters.AddWithValue("@LayoutXml", item.LayoutXml);

					cmd.ExecuteNonQuery();
					item.Id = Convert.ToInt32(paramId.Value);
					return item.Id;
				}
			}
			catch(Exception e)
			{
				// The message is logged and shown in a modal dialog titled with class and method,
				// then -1 stands in for the Id.
				Privenex.Util.Log.MyLog.getLog().Error("Error:" + e.Message);
				System.Windows.Forms.MessageBox.Show(e.Message, "SeguimientoGridFavoritosDA->Insert");
				return -1;
			}
		}

		/// <summary>
		/// Sends Nombre, Descripcion and LayoutXml for the row with item.Id. It returns what
		/// ExecuteNonQuery reports, or -1 on any exception.
		/// </summary>
		public static int Update(SeguimientoGridFavoritos item, bool actualizarLayout)
		{
			try
			{
				using(var conexion = Configuracion.Connection)
				using(var cmd = new SqlCommand())
				{
					conexion.Open();
					cmd.Connection = conexion;
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					cmd.CommandText = "proc_SeguimientoGridFavoritosUpdate";
					cmd.CommandTimeout = 90;

					cmd.Parameters.AddWithValue("@Id", item.Id);
					cmd.Parameters.AddWithValue("@Nombre", item.Nombre);
					cmd.Parameters.AddWithValue("@Descripcion", item.Descripcion == null ? (object)System.DBNull.Value : (object)item.Descripcion);
					// When actualizarLayout is false, LayoutXml is sent as DBNull rather than
					// omitted, so what NULL does to the stored layout is up to the procedure.
					cmd.Parameters.AddWithValue("@LayoutXml", actualizarLayout ? (object)item.LayoutXml : (object)System.DBNull.Value);

					return cmd.ExecuteNonQuery();
				}
			}
			catch(Exception e)
			{
				Privenex.Util.Log.MyLog.getLog().Error("Error:" + e.Message);
				System.Windows.Forms.MessageBox.Show(e.Message, "SeguimientoGridFavoritosDA->Update");
				return -1;
			}
		}

		/// <summary>
		/// Deletes by id alone and returns what ExecuteNonQuery reports, or -1 on error. An id with
		/// no row raises no exception here.
		/// </summary>
		public static int Delete(int id)
		{
			try
			{
				using(var conexion = Configuracion.Connection)
				using(var cmd = new SqlCommand())
				{
					conexion.Open();
					cmd.Connection = conexion;
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					cmd.CommandText = "proc_SeguimientoGridFavoritosDelete";
					cmd.CommandTimeout = 90;
					cmd.Parameters.AddWithValue("@Id", id);

					return cmd.ExecuteNonQuery();
				}
			}
			catch(Exception e)
			{
				Privenex.Util.Log.MyLog.getLog().Error("Error:" + e.Message);
				System.Windows.Forms.MessageBox.Show(e.Message, "SeguimientoGridFavoritosDA->Delete");
				return -1;
			}
		}

		/// <summary>
		/// Returns the rows that match all three keys as a new list. An empty list means no match,
		/// and null means the call failed.
		/// </summary>
		public static System.Collections.Generic.List<SeguimientoGridFavoritos> SelectByUsuarioFormTipo(string nameComputer, string formName, string tipoVista)
		{
			// Declared outside the try so that the finally block can close the reader on both the
			// success and the error path.
			SqlDataReader dr = null;
			try
			{
				using(var conexion = Configuracion.Connection)
				using(var cmd = new SqlCommand())
				{
					conexion.Open();
					cmd.Connection = conexion;
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					cmd.CommandText = "proc_SeguimientoGridFavoritosSelectByUsuarioFormTipo";
					cmd.CommandTimeout = 90;
					cmd.Parameters.AddWithValue("@NameComputer", nameComputer);
					cmd.Parameters.AddWithValue("@FormName", formName);
					cmd.Parameters.AddWithValue("@TipoVista", tipoVista);

					dr = cmd.ExecuteReader();
					var lista = new System.Collections.Generic.List<SeguimientoGridFavoritos>();
					while(dr.Read())
					{
						lista.Add(fromReader(dr));
					}
					return lista;
				}
			}
			catch(Exception e)
			{
				Privenex.Util.Log.MyLog.getLog().Error("Error:" + e.Message);
				System.Windows.Forms.MessageBox.Show(e.Message, "SeguimientoGridFavoritosDA->SelectByUsuarioFormTipo");
				return null;
			}
			finally
			{
				if(dr != null){ dr.Close(); }
			}
		}

		/// <summary>
		/// Only the first row read is used. Null comes back both when nothing matches and when an
		/// error occurred.
		/// </summary>
		public static SeguimientoGridFavoritos SelectByNombre(string nameComputer, string formName, string tipoVista, string nombre)
		{
			SqlDataReader dr = null;
			try
			{
				using(var conexion = Configuracion.Connection)
				using(var cmd = new SqlCommand())
				{
					conexion.Open();
					cmd.Connection = conexion;
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					cmd.CommandText = "proc_SeguimientoGridFavoritosSelectByNombre";
					cmd.CommandTimeout = 90;
					cmd.Parameters.AddWithValue("@NameComputer", nameComputer);
					cmd.Parameters.AddWithValue("@FormName", formName);
					cmd.Parameters.AddWithValue("@TipoVista", tipoVista);
					cmd.Parameters.AddWithValue("@Nombre", nombre);

					dr = cmd.ExecuteReader();
					if(dr.Read())
					{
						return fromReader(dr);
					}
					return null;
				}
			}
			catch(Exception e)
			{
				Privenex.Util.Log.MyLog.getLog().Error("Error:" + e.Message);
				System.Windows.Forms.MessageBox.Show(e.Message, "SeguimientoGridFavoritosDA->SelectByNombre");
				return null;
			}
			finally
			{
				if(dr != null){ dr.Close(); }
			}
		}

		/// <summary>
		/// Maps the current row by column name without advancing the reader, so the caller must
		/// call Read first.
		/// </summary>
		private static SeguimientoGridFavoritos fromReader(SqlDataReader dr)
		{
			var item = new SeguimientoGridFavoritos();
			item.Id = Convert.ToInt32(dr["Id"]);
			item.NameComputer = dr["NameComputer"].ToString();
			item.FormName = dr["FormName"].ToString();
			item.TipoVista = dr["TipoVista"].ToString();
			item.Nombre = dr["Nombre"].ToString();
			// Only Descripcion keeps NULL as null. The other strings go through ToString, which
			// turns DBNull into an empty string, and a NULL Id or date makes Convert throw.
			item.Descripcion = Convert.IsDBNull(dr["Descripcion"]) ? null : dr["Descripcion"].ToString();
			item.LayoutXml = dr["LayoutXml"].ToString();
			item.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
			item.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
			return item;
		}
	}
}
