/*
 * Maps rows of the Grupos table to Grupos objects and back by calling one stored procedure per
 * operation. Each method opens its own connection from Configuracion.Connection, runs a single
 * command with a 90-second timeout, and disposes the connection when its using block ends, so no
 * connection or state is shared between calls. Failures never propagate: each catch logs the
 * message, shows a MessageBox, and returns a sentinel of -1, null or true. Callers must therefore
 * check return values rather than catch exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Privenex;
using Privenex.Util;
using Privenex.Util.Log;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento
{
	/// <summary>
	/// Static holder for the Grupos data access calls; it has no fields, so calls are independent
	/// and can run in any order.
	/// </summary>
	public static class GruposDA
	{
		#region CRUD 

		#region Insert

		/// <summary>
		/// Sends all eight Grupos properties to proc_GruposInsert and returns the procedure's
		/// RETURN value. A positive return value is logged and turned into -1, while zero or a
		/// negative value is passed through unchanged; for example, RETURN 5 yields -1 and RETURN 0
		/// yields 0. An exception also yields -1, so -1 covers both cases.
		/// </summary>
		public static int GruposInsert(Grupos grupos)
		{
			try
			{
				using (SqlConnection conn = Configuracion.Connection)
				using (SqlCommand command = new SqlCommand())
				{	
					conn.Open();
			
					command.Connection = conn;
					command.CommandType = CommandType.StoredProcedure;
					command.CommandText = "proc_GruposInsert";
					command.CommandTimeout = 90;
	
					command.Parameters.AddWithValue("@ID", grupos.ID);
					command.Parameters.AddWithValue("@Creadopor", grupos.Creadopor);
					command.Parameters.AddWithValue("@Creadoel", grupos.Creadoel);
					command.Parameters.AddWithValue("@Modificadopor", grupos.Modificadopor);
					command.Parameters.AddWithValue("@Modificadoel", grupos.Modificadoel);
					command.Parameters.AddWithValue("@Grupoid", grupos.Grupoid);
					command.Parameters.AddWithValue("@GrupoNombre", grupos.GrupoNombre);
					command.Parameters.AddWithValue("@Autorizante", grupos.Autorizante);
					// A ReturnValue parameter receives the integer from the procedure's RETURN
					// statement. It is only filled once ExecuteNonQuery has completed, which is
					// why it is read afterwards.
					System.Data.SqlClient.SqlParameter outputId = command.Parameters.Add( "@Return", SqlDbType.Int); 
					outputId.Direction = ParameterDirection.ReturnValue; 
	
					command.ExecuteNonQuery();
					if (Convert.ToInt32(outputId.Value) > 0) 
					{ 
						MyLog.getLog().Error("Error"); 
						return -1; 
					} 
					else 
						return Convert.ToInt32(outputId.Value); 
				}
			}
			catch (Exception error)
			{
				MyLog.getLog().Error("Error:"+error.Message);
				MessageBox.Show(error.Message, "GruposDA->GruposInsert");	
				return  -1;
			}		
		}

		#endregion Insert

		#region Update

		/// <summary>
		/// Sends the same eight parameters as the insert to proc_GruposUpdate. It returns the row
		/// count reported by ExecuteNonQuery, or -1 on an exception. ADO.NET also reports -1 when
		/// the procedure suppresses row counts, so a -1 here does not by itself mean the call
		/// failed.
		/// </summary>
		public static int GruposUpDate(Grupos grupos)
		{
			try
			{
				using (SqlConnection conn = Configuracion.Connection)
				using (SqlCommand command = new SqlCommand())
				{	
					conn.Open();
			
					command.Connection = conn;
					command.CommandType = CommandType.StoredProcedure;
					command.CommandText = "proc_GruposUpdate";
					command.CommandTimeout = 90;
	
					command.Parameters.AddWithValue("@ID", grupos.ID);
					command.Parameters.AddWithValue("@Creadopor", grupos.Creadopor);
					command.Parameters.AddWithValue("@Creadoel", grupos.Creadoel);
					command.Parameters.AddWithValue("@Modificadopor", grupos.Modificadopor);
					command.Parameters.AddWithValue("@Modificadoel", grupos.Modificadoel);
					command.Parameters.AddWithValue("@Grupoid", grupos.Grupoid);
					command.Parameters.AddWithValue("@GrupoNombre", grupos.GrupoNombre);
					command.Parameters.AddWithValue("@Autorizante", grupos.Autorizante);
					return command.ExecuteNonQuery();
				}
			}
			catch (Exception error)
			{
				MyLog.getLog().Error("Error:"+error.Message);
				MessageBox.Show(error.Message, "GruposDA->GruposUpDate");	
				return  -1;
			}		
		}
		#endregion Update

		#region Load

		/// <summary>
		/// A null form falls back to loading every row through SelectAll. Otherwise the two
		/// identifiers from getID and getID2 go to the int overload.
		/// </summary>
		public static List<Grupos> SelectBy(ICRUD form)
		{
			if(form == null)
				return SelectAll();
			else						
				return SelectBy(form.getID(), form.getID2());			
		}

		public static List<Grupos> SelectBy(int id1, int id2)
		{
			return null;
		}

		/// <summary>
		/// Passes every argument as a parameter to proc_GruposLoadDynamically; how it filters on
		/// them is decided inside the procedure. DateTime is a value type here, so both dates are
		/// always sent with some value. Returns an empty list when no rows match, and null on an
		/// exception.
		/// </summary>
		public static List<Grupos> SelectBy(decimal id, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, decimal grupoid, string gruponombre, string autorizante)
		{			
			SqlDataReader datos = null;
			try 
			{
				using (SqlConnection conn = Configuracion.Connection)
				using (SqlCommand command = new SqlCommand())
				{
					conn.Open();
					
					List<Grupos> datosLista = new List<Grupos>();
					command.Connection = conn;
					command.CommandType = CommandType.StoredProcedure;
					command.CommandText = "proc_GruposLoadDynamically";
					command.CommandTimeout = 90;
	
 					command.Parameters.AddWithValue("@ID", id);
					command.Parameters.AddWithValue("@Creadopor", creadopor);
					command.Parameters.AddWithValue("@Creadoel", creadoel);
					command.Parameters.AddWithValue("@Modificadopor", modificadopor);
					command.Parameters.AddWithValue("@Modificadoel", modificadoel);
					command.Parameters.AddWithValue("@Grupoid", grupoid);
					command.Parameters.AddWithValue("@GrupoNombre", gruponombre);                
					command.Parameters.AddWithValue("@Autorizante", autorizante);
					// The reader needs the connection to stay open. Because of that, all rows are
					// copied into the list before the using block disposes the connection.
					datos = command.ExecuteReader(); 

					while(datos.Read()) 
					{  
						Grupos objeto = new Grupos();
						// Each column is checked for DBNull before conversion. A NULL column
						// leaves that property at whatever default Grupos gives it. A column name
						// missing from the result set throws inside the loop, and the catch then
						// returns null instead of a partial list.
						if (!Convert.IsDBNull(datos["ID"])) 
						{
							objeto.ID = Convert.ToDecimal(datos["ID"]);
						}
						if (!Convert.IsDBNull(datos["Creadopor"])) 
						{
							objeto.Creadopor = Convert.ToDecimal(datos["Creadopor"]);
						}
						if (!Convert.IsDBNull(datos["Creadoel"])) 
						{
							objeto.Creadoel = Convert.ToDateTime(datos["Creadoel"]);
						}
						if (!Convert.IsDBNull(datos["Modificadopor"])) 
						{
							objeto.Modificadopor = Convert.ToDecimal(datos["Modificadopor"]);
						}
						if (!Convert.IsDBNull(datos["Modificadoel"])) 
						{
							objeto.Modificadoel = Convert.ToDateTime(datos["Modificadoel"]);
						}
						if (!Convert.IsDBNull(datos["Grupoid"])) 
						{
							objeto.Grupoid = Convert.ToDecimal(datos["Grupoid"]);
						}
						if (!Convert.IsDBNull(datos["GrupoNombre"])) 
						{
							// Text columns go through ToString rather than a typed getter, so any
							// provider type is accepted as a string.
							objeto.GrupoNombre = datos["GrupoNombre"].ToString();
						}
						if (!Convert.IsDBNull(datos["Autorizante"])) 
						{
							objeto.Autorizante = datos["Autorizante"].ToString();
						}
						datosLista.Add(objeto);
					}
					// Returning from inside the using runs the disposal of command and connection
					// first. Only after that does the finally block close the reader.
					return datosLista;
				}
			}
			catch (Exception error) 
			{
				MyLog.getLog().Error("Error:"+error.Message);
				MessageBox.Show(error.Message, "GruposDA->SelectBy");
				return null;
			} 
			finally 
			{
				// The reader is still null when the exception happened before ExecuteReader, for
				// example on conn.Open, so there is nothing to close.
				if (datos != null) 
				{
					datos.Close(); 
				} 
			}
		}

		/// <summary>
		/// Uses the same row mapping as the dynamic load but sends no parameters to
		/// proc_GruposLoadAll. It yields an empty list for an empty table and null on an exception.
		/// </summary>
		public static List<Grupos> SelectAll()
		{			
			SqlDataReader datos = null;
			try 
			{
				using (SqlConnection conn = Configuracion.Connection)
				using (SqlCommand command = new SqlCommand())
				{
					conn.Open();
					
					List<Grupos> datosLista = new List<Grupos>();
					command.Connection = conn;
					command.CommandType = CommandType.StoredProcedure;
					command.CommandText = "proc_GruposLoadAll";
					command.CommandTimeout = 90;
	
					datos = command.ExecuteReader(); 

					while(datos.Read()) 
					{  
						Grupos objeto = new Grupos();
						if (!Convert.IsDBNull(datos["ID"])) 
						{
							objeto.ID = Convert.ToDecimal(datos["ID"]);
						}
						if (!Convert.IsDBNull(datos["Creadopor"])) 
						{
							objeto.Creadopor = Convert.ToDecimal(datos["Creadopor"]);
						}
						if (!Convert.IsDBNull(datos["Creadoel"])) 
						{
							objeto.Creadoel = Convert.ToDateTime(datos["Creadoel"]);
						}
						if (!Convert.IsDBNull(datos["Modificadopor"])) 
						{
							objeto.Modificadopor = Convert.ToDecimal(datos["Modificadopor"]);
						}
						if (!Convert.IsDBNull(datos["Modificadoel"])) 
						{
							objeto.Modificadoel = Convert.ToDateTime(datos["Modificadoel"]);
						}
						if (!Convert.IsDBNull(datos["Grupoid"])) 
						{
							objeto.Grupoid = Convert.ToDecimal(datos["Grupoid"]);
						}
						if (!Convert.IsDBNull(datos["GrupoNombre"])) 
						{
							objeto.GrupoNombre = datos["GrupoNombre"].ToString();
						}
						if (!Convert.IsDBNull(datos["Autorizante"])) 
						{
							objeto.Autorizante = datos["Autorizante"].ToString();
						}
						datosLista.Add(objeto);
					}
					return datosLista;
				}
			}
			catch (Exception error) 
			{
				MyLog.getLog().Error("Error:"+error.Message);
				MessageBox.Show(error.Message, "GruposDA->SelectAll");
				return null;
			} 
			finally 
			{
				if (datos != null) 
				{
					datos.Close(); 
				} 
			}
		}

		#endregion Load

		#region Delete

	        /// <summary>
	        /// Removes the row with the given ID through proc_GruposDelete. It returns the affected
	        /// row count, which is 0 when no row has that ID, or -1 on an exception.
	        /// </summary>
	        public static int GruposDeleteById(decimal id)
	        {
	            try
	            {
			using (SqlConnection conn = Configuracion.Connection)
			using (SqlCommand command = new SqlCommand())
			{
				conn.Open();
				
				command.Connection = conn;
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "proc_GruposDelete";
				command.CommandTimeout = 90;

				command.Parameters.AddWithValue("@ID", id);
				return command.ExecuteNonQuery();
	    	    }
	        }
	        catch (Exception error)
	        {
	          MyLog.getLog().Error("Error:"+error.Message);
	          MessageBox.Show(error.Message, "GruposDA->GruposDeleteById");
	          return -1;
	        }	
	    }
		#endregion Delete
	
		#endregion CRUD

		#region Custom

		/// <summary>
		/// Loads one Grupos by ID through proc_GruposLoadByPrimaryKey. It returns null both when no
		/// row exists and when an exception occurs, so callers cannot tell those two cases apart.
		/// </summary>
		public static Grupos GruposSelectById(decimal id)
		{			
			SqlDataReader datos = null;
			try 
			{
				using (SqlConnection conn = Configuracion.Connection)
				using (SqlCommand command = new SqlCommand())
				{
					conn.Open();
					
					command.Connection = conn;
					command.CommandType = CommandType.StoredProcedure;
					command.CommandText = "proc_GruposLoadByPrimaryKey";
					command.CommandTimeout = 90;
	
					command.Parameters.AddWithValue("@ID", id);
					datos = command.ExecuteReader(); 

					// Only the first row is read. Any further rows the procedure returns are
					// ignored and discarded when the reader closes.
					if(datos.Read()) 
					{  
						Grupos objeto = new Grupos();
						if (!Convert.IsDBNull(datos["ID"])) 
						{
							objeto.ID = Convert.ToDecimal(datos["ID"]);
						}
						if (!Convert.IsDBNull(datos["Creadopor"])) 
						{
							objeto.Creadopor = Convert.ToDecimal(datos["Creadopor"]);
						}
						if (!Convert.IsDBNull(datos["Creadoel"])) 
						{
							objeto.Creadoel = Convert.ToDateTime(datos["Creadoel"]);
						}
						if (!Convert.IsDBNull(datos["Modificadopor"])) 
						{
							objeto.Modificadopor = Convert.ToDecimal(datos["Modificadopor"]);
						}
						if (!Convert.IsDBNull(datos["Modificadoel"])) 
						{
							objeto.Modificadoel = Convert.ToDateTime(datos["Modificadoel"]);
						}
						if (!Convert.IsDBNull(datos["Grupoid"])) 
						{
							objeto.Grupoid = Convert.ToDecimal(datos["Grupoid"]);
						}
						if (!Convert.IsDBNull(datos["GrupoNombre"])) 
						{
							objeto.GrupoNombre = datos["GrupoNombre"].ToString();
						}
						if (!Convert.IsDBNull(datos["Autorizante"])) 
						{
							objeto.Autorizante = datos["Autorizante"].ToString();
						}
						return objeto;
					} 
					return null;
				}
			}
			catch (Exception error) 
			{
				MyLog.getLog().Error("Error:"+error.Message);
				MessageBox.Show(error.Message, "GruposDA->Grupos");
				return null;
			} 
			finally 
			{
				if (datos != null) 
				{
					datos.Close(); 
				} 
			}
		}

		#endregion Custom

		#region Validate		
		/// <summary>
		/// Reuses proc_GruposLoadByPrimaryKey and tests only whether at least one row comes back,
		/// without reading any column.
		/// </summary>
		public static bool ExistById(decimal id)
		{			
			SqlDataReader datos = null;
			try 
			{
				using (SqlConnection conn = Configuracion.Connection)
				using (SqlCommand command = new SqlCommand())
				{
					conn.Open();
					
					command.Connection = conn;
					command.CommandType = CommandType.StoredProcedure;
					command.CommandText = "proc_GruposLoadByPrimaryKey";
					command.CommandTimeout = 90;
	
					command.Parameters.AddWithValue("@ID", id);
					datos = command.ExecuteReader(); 
					if(datos.Read()) 
					{  
						return true;
					}
					return false;
				}
			}
			catch (Exception error) 
			{
				MyLog.getLog().Error("Error:"+error.Message);
				MessageBox.Show(error.Message, "GruposDA->Grupos");
				// An exception is reported as true, the same result as a found row. Callers
				// receive no false answer when the lookup itself fails.
				return true;
			} 
			finally 
			{
				if (datos != null) 
				{
					datos.Close(); 
				} 
			}
		}
		#endregion Validate
	}
}
