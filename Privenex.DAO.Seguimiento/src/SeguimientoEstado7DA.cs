/*
 * Reads and writes SeguimientoEstado7 rows through stored procedures, with every method static and
 * self-contained. Each call takes a connection from Configuracion.Connection inside a using block
 * and opens it. It builds a stored-procedure command with a 90-second timeout, then either
 * executes it for a count or return code, or reads rows and copies their columns into
 * SeguimientoEstado7 objects. The class holds no fields, so calls need no set-up or order. On any
 * exception a method logs the message, shows it in a MessageBox and returns a sentinel: -1 for
 * writes, null for reads, true for ExistById.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Privenex.Persistence.Connection;
using Privenex.Util.Log;
using Privenex.Util.Crud;
using System.Windows.Forms;

namespace Privenex.DAO.Seguimiento
{
	///<summary>
	///Class that represent the table SeguimientoEstado7.
	///</summary>
	public static class SeguimientoEstado7DA
	{

		///<summary>
		///This method Insert a row in ResolucionAguasNacionales.dbo.SeguimientoEstado7 table.
		///</summary>
		public static int SeguimientoEstado7Insert(SeguimientoEstado7 seguimientoestado7)
		{

			// The try also covers conn.Open, so a connection failure takes the same log, message
			// box and -1 path as a failing procedure.
			try
			{
				// Both using blocks dispose the command and connection on every exit, including
				// the early return of -1 and any exception.
				using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						// The connection is opened here, inside the try, rather than by
						// Configuracion, so each call owns exactly one open and close.
						conn.Open();
						cmd.Connection = conn;
						cmd.CommandType = System.Data.CommandType.StoredProcedure;
						cmd.CommandText = "proc_SeguimientoEstado7Insert";
						// 90 seconds; a procedure running longer throws, which the catch turns
						// into -1.
						cmd.CommandTimeout = 90;
						cmd.Parameters.AddWithValue("@Id", seguimientoestado7.Id);
						cmd.Parameters.AddWithValue("@Carpeta", seguimientoestado7.Carpeta);
						cmd.Parameters.AddWithValue("@NumeroOficializacion", seguimientoestado7.NumeroOficializacion);
						cmd.Parameters.AddWithValue("@FechaOficializacion", seguimientoestado7.FechaOficializacion);
						cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoestado7.FechaCreacion);
						cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestado7.UsuarioIdCreacion);
						cmd.Parameters.AddWithValue("@FechaModificacion", seguimientoestado7.FechaModificacion);
						cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestado7.UsuarioIdModificacion);
						cmd.Parameters.AddWithValue("@GrupoId", seguimientoestado7.GrupoId);
						// The ReturnValue parameter receives the procedure's integer RETURN code,
						// which is only filled in after ExecuteNonQuery completes.
						SqlParameter retorno = cmd.Parameters.Add("@Return",System.Data.SqlDbType.Int);
						retorno.Direction = ParameterDirection.ReturnValue;
						cmd.ExecuteNonQuery();

						// A positive return code counts as failure and is replaced by -1; zero or
						// a negative code passes through unchanged. For example, a code of 3 logs
						// "Error" and returns -1, while a code of 0 returns 0.
						if(Convert.ToInt32(retorno.Value) > 0)
						{
							MyLog.getLog().Error("Error");
							return -1;
						}					
						return Convert.ToInt32(retorno.Value);
					}
				}
			}
			catch(Exception e)
			{
				MyLog.getLog().Error("Error:"+e.Message);
				// The modal box blocks this call until the user dismisses it, and its caption
				// names the class and method that failed.
				MessageBox.Show(e.Message, "SeguimientoEstado7DA->SeguimientoEstado7Insert");				
				return -1;
			}
		}


		///<summary>
		///This method Update a row in ResolucionAguasNacionales.dbo.SeguimientoEstado7 table.
		///</summary>
		public static int SeguimientoEstado7UpDate(SeguimientoEstado7 seguimientoestado7)
		{

			try
			{
				using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						conn.Open();
						cmd.Connection = conn;
						cmd.CommandType = System.Data.CommandType.StoredProcedure;
						cmd.CommandText = "proc_SeguimientoEstado7Update";
						cmd.CommandTimeout = 90;
						cmd.Parameters.AddWithValue("@Id", seguimientoestado7.Id);
						cmd.Parameters.AddWithValue("@Carpeta", seguimientoestado7.Carpeta);
						cmd.Parameters.AddWithValue("@NumeroOficializacion", seguimientoestado7.NumeroOficializacion);
						cmd.Parameters.AddWithValue("@FechaOficializacion", seguimientoestado7.FechaOficializacion);
						cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoestado7.FechaCreacion);
						cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestado7.UsuarioIdCreacion);
						cmd.Parameters.AddWithValue("@FechaModificacion", seguimientoestado7.FechaModificacion);
						cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestado7.UsuarioIdModificacion);
						cmd.Parameters.AddWithValue("@GrupoId", seguimientoestado7.GrupoId);

						// The result is the count that ExecuteNonQuery reports, not a return code;
						// an exception also gives -1.
						return cmd.ExecuteNonQuery();
					}
				}
			}
			catch(Exception e)
			{
				MyLog.getLog().Error("Error:"+e.Message);
				MessageBox.Show(e.Message, "SeguimientoEstado7DA->SeguimientoEstado7UpDate");				
				return -1;
			}
		}


		///<summary>
		///This method gets all the rows the table ResolucionAguasNacionales.dbo.SeguimientoEstado7 returns a collection of SeguimientoEstado7 objects.
		///</summary>
		public static List<SeguimientoEstado7> SelectBy(ICRUD form)
		{
			// A null form means no filter, so every row is loaded.
			if (form == null)
				return SelectAll();
			
			// Any non-null form goes to SelectBy(int, int), which returns null whatever the ids
			// are.
			return SelectBy(form.getID(),  form.getID2());
		
		}

		///<summary>
		///This method gets all the rows the table ResolucionAguasNacionales.dbo.SeguimientoEstado7 returns a collection of SeguimientoEstado7 objects.
		///</summary>
		public static List<SeguimientoEstado7> SelectBy(int id1, int id2)
		{
			// Returns null for every pair of ids.
			return null;
		}

		///<summary>
		///This method gets all the rows the table ResolucionAguasNacionales.dbo.SeguimientoEstado7 returns a collection of SeguimientoEstado7 objects.
		///</summary>
		public static List<SeguimientoEstado7> SelectBy(int id, string carpeta, string numerooficializacion, DateTime fechaoficializacion, DateTime fechacreacion, decimal usuarioidcreacion, DateTime fechamodificacion, decimal usuarioidmodificacion, decimal grupoid)
		{
			// The reader is declared outside the try so that the finally block can close it.
			SqlDataReader dr = null;
			
			try
			{
				using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						conn.Open();
						// The list exists only inside the try; on an exception the caller gets
						// null, never a partly filled list.
						List<SeguimientoEstado7> list = new List<SeguimientoEstado7>();
						cmd.Connection = conn;
						cmd.CommandType = System.Data.CommandType.StoredProcedure;
						cmd.CommandText = "proc_SeguimientoEstado7LoadDynamically";
						cmd.CommandTimeout = 90;
						// Every filter is sent as a value; the DateTime and decimal parameters
						// cannot be null, so this overload has no way to send a missing filter.
						cmd.Parameters.AddWithValue("@Id", id);
						cmd.Parameters.AddWithValue("@Carpeta", carpeta);
						cmd.Parameters.AddWithValue("@NumeroOficializacion", numerooficializacion);
						cmd.Parameters.AddWithValue("@FechaOficializacion", fechaoficializacion);
						cmd.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
						cmd.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioidcreacion);
						cmd.Parameters.AddWithValue("@FechaModificacion", fechamodificacion);
						cmd.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
						cmd.Parameters.AddWithValue("@GrupoId", grupoid);
						// Each row read is turned into a new entity and added to the list in
						// reader order.
						dr = cmd.ExecuteReader();
						while(dr.Read())
						{
							SeguimientoEstado7 seguimientoestado7 = new SeguimientoEstado7();
							// Each column is checked for DBNull before converting, so a null
							// column leaves that property at its default instead of throwing.
							if(!Convert.IsDBNull(dr["Id"]))
							{
								// Id converts to int, while the user and group ids further down
								// convert to decimal.
								seguimientoestado7.Id = Convert.ToInt32(dr["Id"]);
							}
							if(!Convert.IsDBNull(dr["Carpeta"]))
							{
								seguimientoestado7.Carpeta = dr["Carpeta"].ToString();
							}
							if(!Convert.IsDBNull(dr["NumeroOficializacion"]))
							{
								seguimientoestado7.NumeroOficializacion = dr["NumeroOficializacion"].ToString();
							}
							if(!Convert.IsDBNull(dr["FechaOficializacion"]))
							{
								seguimientoestado7.FechaOficializacion = Convert.ToDateTime(dr["FechaOficializacion"]);
							}
							if(!Convert.IsDBNull(dr["FechaCreacion"]))
							{
								seguimientoestado7.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
							}
							if(!Convert.IsDBNull(dr["UsuarioIdCreacion"]))
							{
								seguimientoestado7.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
							}
							if(!Convert.IsDBNull(dr["FechaModificacion"]))
							{
								seguimientoestado7.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
							}
							if(!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
							{
								seguimientoestado7.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
							}
							if(!Convert.IsDBNull(dr["GrupoId"]))
							{
								seguimientoestado7.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
							}
							list.Add(seguimientoestado7);
						}
						// No matching rows gives an empty list; only an exception gives null.
						return list;
					}
				}
			}
			catch(Exception e)
			{
				MyLog.getLog().Error("Error:"+e.Message);
				MessageBox.Show(e.Message, "SeguimientoEstado7DA->SelectBy");				
				return null;
			}			
			finally
			{ 
				// The finally block runs after the using blocks have disposed the command and
				// connection; dr stays null if ExecuteReader never returned.
				if( dr != null)
				{
					dr.Close();
				}
			}
		}


		///<summary>
		///This method gets all the rows the table ResolucionAguasNacionales.dbo.SeguimientoEstado7 returns a collection of SeguimientoEstado7 objects.
		///</summary>
		public static List<SeguimientoEstado7> SelectAll()
		{
			SqlDataReader dr = null;
			
			try
			{
				using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						conn.Open();
						List<SeguimientoEstado7> list = new List<SeguimientoEstado7>();
						cmd.Connection = conn;
						cmd.CommandType = System.Data.CommandType.StoredProcedure;
						// Loads every row with no parameters and maps the columns exactly as
						// SelectBy does.
						cmd.CommandText = "proc_SeguimientoEstado7LoadAll";
						cmd.CommandTimeout = 90;
						dr = cmd.ExecuteReader();
						while(dr.Read())
						{
							SeguimientoEstado7 seguimientoestado7 = new SeguimientoEstado7();
							if(!Convert.IsDBNull(dr["Id"]))
							{
								seguimientoestado7.Id = Convert.ToInt32(dr["Id"]);
							}
							if(!Convert.IsDBNull(dr["Carpeta"]))
							{
								seguimientoestado7.Carpeta = dr["Carpeta"].ToString();
							}
							if(!Convert.IsDBNull(dr["NumeroOficializacion"]))
							{
								seguimientoestado7.NumeroOficializacion = dr["NumeroOficializacion"].ToString();
							}
							if(!Convert.IsDBNull(dr["FechaOficializacion"]))
							{
								seguimientoestado7.FechaOficializacion = Convert.ToDateTime(dr["FechaOficializacion"]);
							}
							if(!Convert.IsDBNull(dr["FechaCreacion"]))
							{
								seguimientoestado7.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
							}
							if(!Convert.IsDBNull(dr["UsuarioIdCreacion"]))
							{
								seguimientoestado7.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
							}
							if(!Convert.IsDBNull(dr["FechaModificacion"]))
							{
								seguimientoestado7.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
							}
							if(!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
							{
								seguimientoestado7.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
							}
							if(!Convert.IsDBNull(dr["GrupoId"]))
							{
								seguimientoestado7.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
							}
							list.Add(seguimientoestado7);
						}
						return list;
					}
				}
			}
			catch(Exception e)
			{
				MyLog.getLog().Error("Error:"+e.Message);
				MessageBox.Show(e.Message, "SeguimientoEstado7DA->SelectAll");				
				// An exception gives null, while an empty table gives an empty list.
				return null;
			}			
			finally
			{ 
				if( dr != null)
				{
					dr.Close();
				}
			}
		}


		///<summary>
		///This method delete a row in ResolucionAguasNacionales.dbo.SeguimientoEstado7 table.
		///</summary>
		public static int SeguimientoEstado7DeleteById(int id)
		{

			try
			{
				using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						conn.Open();
						cmd.Connection = conn;
						cmd.CommandType = System.Data.CommandType.StoredProcedure;
						cmd.CommandText = "proc_SeguimientoEstado7Delete";
						cmd.CommandTimeout = 90;
						cmd.Parameters.AddWithValue("@Id", id);
						// The result is the count that ExecuteNonQuery reports for the delete, not
						// a RETURN code.
						return cmd.ExecuteNonQuery();
					}
				}
			}
			catch(Exception e)
			{
				MyLog.getLog().Error("Error:"+e.Message);
				MessageBox.Show(e.Message, "SeguimientoEstado7DA->SeguimientoEstado7DeleteById");				
				return -1;
			}
		}

		

		///<summary>
		///This method gets a rows by id in the table ResolucionAguasNacionales.dbo.SeguimientoEstado7 returns a  SeguimientoEstado7 object.
		///</summary>
		public static SeguimientoEstado7 SeguimientoEstado7SelectById(int id)
		{
			SqlDataReader dr = null;
			
			try
			{
				using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						conn.Open();
						cmd.Connection = conn;
						cmd.CommandType = System.Data.CommandType.StoredProcedure;
						cmd.CommandText = "proc_SeguimientoEstado7LoadByPrimaryKey";
						cmd.CommandTimeout = 90;
						cmd.Parameters.AddWithValue("@Id", id);
						dr = cmd.ExecuteReader();
						// Only the first row is read; any further rows the procedure returns are
						// ignored.
						if(dr.Read())
						{						
							SeguimientoEstado7 seguimientoestado7 = new SeguimientoEstado7();
							if(!Convert.IsDBNull(dr["Id"]))
							{
								seguimientoestado7.Id = Convert.ToInt32(dr["Id"]);
							}
							if(!Convert.IsDBNull(dr["Carpeta"]))
							{
								seguimientoestado7.Carpeta = dr["Carpeta"].ToString();
							}
							if(!Convert.IsDBNull(dr["NumeroOficializacion"]))
							{
								seguimientoestado7.NumeroOficializacion = dr["NumeroOficializacion"].ToString();
							}
							if(!Convert.IsDBNull(dr["FechaOficializacion"]))
							{
								seguimientoestado7.FechaOficializacion = Convert.ToDateTime(dr["FechaOficializacion"]);
							}
							if(!Convert.IsDBNull(dr["FechaCreacion"]))
							{
								seguimientoestado7.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
							}
							if(!Convert.IsDBNull(dr["UsuarioIdCreacion"]))
							{
								seguimientoestado7.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
							}
							if(!Convert.IsDBNull(dr["FechaModificacion"]))
							{
								seguimientoestado7.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
							}
							if(!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
							{
								seguimientoestado7.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
							}
							if(!Convert.IsDBNull(dr["GrupoId"]))
							{
								seguimientoestado7.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
							}
							return seguimientoestado7;
						}
						// No row for the id gives null, the same value an exception produces.
						return null;
					}
				}
			}
			catch(Exception e)
			{
				MyLog.getLog().Error("Error:"+e.Message);
				MessageBox.Show(e.Message, "SeguimientoEstado7DA->SeguimientoEstado7");				
				return null;
			}			
			finally
			{ 
				if( dr != null)
				{
					dr.Close();
				}
			}
		}


		///<summary>
		///This method exist a rows by id in the table ResolucionAguasNacionales.dbo.SeguimientoEstado7 returns a bool object.
		///</summary>
		public static bool ExistById(int id)
		{
			SqlDataReader dr = null;
			
			try
			{
				using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						conn.Open();
						cmd.Connection = conn;
						cmd.CommandType = System.Data.CommandType.StoredProcedure;
						// Existence is tested with the same primary-key load procedure as
						// SeguimientoEstado7SelectById; no entity is built.
						cmd.CommandText = "proc_SeguimientoEstado7LoadByPrimaryKey";
						cmd.CommandTimeout = 90;
						cmd.Parameters.AddWithValue("@Id", id);
						dr = cmd.ExecuteReader();
						// The result is true as soon as the procedure returns at least one row.
						if(dr.Read())
						{						
							return true;
						}
						return false;
					}
				}
			}
			catch(Exception e)
			{
				MyLog.getLog().Error("Error:"+e.Message);
				MessageBox.Show(e.Message, "SeguimientoEstado7DA->SeguimientoEstado7");				
				// An exception yields true, the same answer as a found row, so callers see a
				// failed lookup as an existing id.
				return true;
			}			
			finally
			{ 
				if( dr != null)
				{
					dr.Close();
				}
			}
		}	
		
	}
}
