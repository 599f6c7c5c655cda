/*
 * Reads and writes SeguimientoEstado12 records through stored procedures, one static method per
 * operation. Each database method opens the connection from Configuracion.Connection inside using
 * blocks, runs a proc with a 90-second timeout, and maps reader columns onto the entity, skipping
 * DBNull so those properties keep their defaults. Those methods catch every exception: the message
 * is logged, shown in a modal MessageBox, and turned into a sentinel result (-1 for int methods,
 * null for lists and single reads, true for ExistById), so callers must check return values rather
 * than catch exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Privenex.Util.Log;
using System.Windows.Forms;
namespace Privenex.DAO.Seguimiento
{
	public static class SeguimientoEstado12DA
	{
		#region Methods
		/// <summary>
		/// Sends every entity property, including Id, to the insert proc and reads its RETURN
		/// status through a ReturnValue parameter, which is filled only after ExecuteNonQuery
		/// completes.
		/// </summary>
		public static int SeguimientoEstado12Insert(SeguimientoEstado12 seguimientoestado12)
        {
		    try
		    {
				// The using blocks dispose the command and the connection on return or exception;
				// the connection is opened inside them, after both objects exist.
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();
						command.Connection = connection;
						command.CommandType = System.Data.CommandType.StoredProcedure;
						command.CommandText = "proc_SeguimientoEstado12Insert";
						// CommandTimeout is in seconds, so a proc running longer than 90 seconds
						// throws and lands in the catch.
						command.CommandTimeout = 90;
						command.Parameters.AddWithValue("@Id", seguimientoestado12.Id);
						command.Parameters.AddWithValue("@Carpeta", seguimientoestado12.Carpeta);
						command.Parameters.AddWithValue("@Descripcion", seguimientoestado12.Descripcion);
						command.Parameters.AddWithValue("@FechaCreacion", seguimientoestado12.FechaCreacion);
						command.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestado12.UsuarioIdCreacion);
						command.Parameters.AddWithValue("@FechaModificacion", seguimientoestado12.FechaModificacion);
						command.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestado12.UsuarioIdModificacion);
						command.Parameters.AddWithValue("@GrupoId", seguimientoestado12.GrupoId);
						command.Parameters.AddWithValue("@Block", seguimientoestado12.Block);
						command.Parameters.AddWithValue("@UserBlock", seguimientoestado12.UserBlock);
						// With ParameterDirection.ReturnValue this parameter receives the proc's
						// RETURN status rather than any result-set value.
						SqlParameter returnParameter = command.Parameters.Add("@Return", System.Data.SqlDbType.Int);
						returnParameter.Direction = System.Data.ParameterDirection.ReturnValue;
						command.ExecuteNonQuery();
						// A positive status is logged and mapped to -1, while zero or a negative
						// status is returned unchanged: a status of 0 returns 0, a status of 5
						// returns -1.
						if(Convert.ToInt32(returnParameter.Value) > 0)
						{
							MyLog.getLog().Error("Error");
							return -1;
						}
						return Convert.ToInt32(returnParameter.Value);
					}
				}
			}
			catch(Exception ex)
		    {
		        MyLog.getLog().Error("Error:" + ex.Message);
		        // MessageBox.Show blocks the calling thread until the user closes it, so the -1 is
		        // returned only afterwards.
		        MessageBox.Show(ex.Message, "SeguimientoEstado12DA->SeguimientoEstado12Insert");
		        return -1;
		    }
		}

		/// <summary>
		/// Same parameters as the insert but no return status is read; the result is the row count
		/// ExecuteNonQuery reports, or -1 when an exception is caught.
		/// </summary>
		public static int SeguimientoEstado12UpDate(SeguimientoEstado12 seguimientoestado12)
		{
		    try
		    {
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();
						command.Connection = connection;
						command.CommandType = System.Data.CommandType.StoredProcedure;
						command.CommandText = "proc_SeguimientoEstado12Update";
						command.CommandTimeout = 90;
						command.Parameters.AddWithValue("@Id", seguimientoestado12.Id);
						command.Parameters.AddWithValue("@Carpeta", seguimientoestado12.Carpeta);
						command.Parameters.AddWithValue("@Descripcion", seguimientoestado12.Descripcion);
						command.Parameters.AddWithValue("@FechaCreacion", seguimientoestado12.FechaCreacion);
						command.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestado12.UsuarioIdCreacion);
						command.Parameters.AddWithValue("@FechaModificacion", seguimientoestado12.FechaModificacion);
						command.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestado12.UsuarioIdModificacion);
						command.Parameters.AddWithValue("@GrupoId", seguimientoestado12.GrupoId);
						command.Parameters.AddWithValue("@Block", seguimientoestado12.Block);
						command.Parameters.AddWithValue("@UserBlock", seguimientoestado12.UserBlock);
						return command.ExecuteNonQuery();
					}
				}
			}
			catch(Exception ex)
		    {
		        MyLog.getLog().Error("Error:" + ex.Message);
		        MessageBox.Show(ex.Message, "SeguimientoEstado12DA->SeguimientoEstado12UpDate");
		        return -1;
		    }
		}

		/// <summary>
		/// A null form means no filter and loads every row.
		/// </summary>
		public static List<SeguimientoEstado12> SelectBy(Privenex.Util.Crud.ICRUD form)
		{
		    if(form == null)
		    {
		        return SelectAll();
		    }
            // -1 in both ids is the no-selection case and also loads every row; a -1 in only one
            // of them still goes to the two-id overload.
            if(form.getID()==-1 && form.getID2()==-1)
            {
                return SelectAll();
            }
            return SelectBy(form.getID(), form.getID2());
		}
		
		public static List<SeguimientoEstado12> SelectBy(int id1,int id2)
		{
			return null;
		}

		/// <summary>
		/// Passes all ten values as parameters of the dynamic-load proc, so how each one acts as a
		/// filter is decided by the proc; the value-type arguments always carry a value.
		/// </summary>
		public static List<SeguimientoEstado12> SelectBy(int id, string carpeta, string descripcion, DateTime fechacreacion, decimal usuarioidcreacion, DateTime fechamodificacion, decimal usuarioidmodificacion, decimal grupoid, int block, decimal userblock)
		{
			// Declared outside try so the finally block can close it on every path, including when
			// ExecuteReader or a column read throws.
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();
						// An empty list means the proc returned no rows, while null from the catch
						// block means the query failed.
						List<SeguimientoEstado12> auxList = new List<SeguimientoEstado12>();
						command.Connection = connection;
						command.CommandType = System.Data.CommandType.StoredProcedure;
						command.CommandText = "proc_SeguimientoEstado12LoadDynamically";
						command.CommandTimeout = 90;
						command.Parameters.AddWithValue("@Id", id);
						command.Parameters.AddWithValue("@Carpeta", carpeta);
						command.Parameters.AddWithValue("@Descripcion", descripcion);
						command.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
						command.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioidcreacion);
						command.Parameters.AddWithValue("@FechaModificacion", fechamodificacion);
						command.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
						command.Parameters.AddWithValue("@GrupoId", grupoid);
						command.Parameters.AddWithValue("@Block", block);
						command.Parameters.AddWithValue("@UserBlock", userblock);
						// The reader holds the connection until it is closed; rows are read
						// forward one at a time.
						dr = command.ExecuteReader();
					
						while (dr.Read())
						{
						    SeguimientoEstado12 seguimientoestado12 = new SeguimientoEstado12();
							// Each column is copied only when not DBNull, leaving the entity's own
							// default in place; a column name missing from the result makes the
							// indexer throw, which the catch turns into a null result.
							if (!Convert.IsDBNull(dr["Id"]))
							{
								seguimientoestado12.Id = Convert.ToInt32(dr["Id"]);
							}
							if (!Convert.IsDBNull(dr["Carpeta"]))
							{
								seguimientoestado12.Carpeta = dr["Carpeta"].ToString();
							}
							if (!Convert.IsDBNull(dr["Descripcion"]))
							{
								seguimientoestado12.Descripcion = dr["Descripcion"].ToString();
							}
							if (!Convert.IsDBNull(dr["FechaCreacion"]))
							{
								seguimientoestado12.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
							}
							if (!Convert.IsDBNull(dr["UsuarioIdCreacion"]))
							{
								// Id and Block are converted to int, while the user and group ids
								// are converted to decimal to match the entity's properties; a
								// value that does not fit its target type throws and ends the
								// whole read with null.
								seguimientoestado12.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
							}
							if (!Convert.IsDBNull(dr["FechaModificacion"]))
							{
								seguimientoestado12.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
							}
							if (!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
							{
								seguimientoestado12.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
							}
							if (!Convert.IsDBNull(dr["GrupoId"]))
							{
								seguimientoestado12.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
							}
							if (!Convert.IsDBNull(dr["Block"]))
							{
								seguimientoestado12.Block = Convert.ToInt32(dr["Block"]);
							}
							if (!Convert.IsDBNull(dr["UserBlock"]))
							{
								seguimientoestado12.UserBlock = Convert.ToDecimal(dr["UserBlock"]);
							}
							auxList.Add(seguimientoestado12);
						}
						return auxList;
					}
				}
			}
			catch(Exception ex)
		    {
		        MyLog.getLog().Error("Error:" + ex.Message);
		        MessageBox.Show(ex.Message, "SeguimientoEstado12DA->SelectBy");
		        return null;
		    }
		    finally
		    {
		        // Runs after the using blocks have already disposed the connection; the null check
		        // covers failures before ExecuteReader assigned the reader.
		        if (dr != null)
		        {
		            dr.Close();
		        }
		    }
		}

		/// <summary>
		/// Same mapping as the filtered overload but with no parameters, returning every row the
		/// load-all proc yields, in reader order.
		/// </summary>
		public static List<SeguimientoEstado12> SelectAll()
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();
						List<SeguimientoEstado12> auxList = new List<SeguimientoEstado12>();
						command.Connection = connection;
						command.CommandType = System.Data.CommandType.StoredProcedure;
						command.CommandText = "proc_SeguimientoEstado12LoadAll";
						command.CommandTimeout = 90;
						dr = command.ExecuteReader();
					
						while (dr.Read())
						{
						    SeguimientoEstado12 seguimientoestado12 = new SeguimientoEstado12();
							if (!Convert.IsDBNull(dr["Id"]))
							{
								seguimientoestado12.Id = Convert.ToInt32(dr["Id"]);
							}
							if (!Convert.IsDBNull(dr["Carpeta"]))
							{
								seguimientoestado12.Carpeta = dr["Carpeta"].ToString();
							}
							if (!Convert.IsDBNull(dr["Descripcion"]))
							{
								seguimientoestado12.Descripcion = dr["Descripcion"].ToString();
							}
							if (!Convert.IsDBNull(dr["FechaCreacion"]))
							{
								seguimientoestado12.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
							}
							if (!Convert.IsDBNull(dr["UsuarioIdCreacion"]))
							{
								seguimientoestado12.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
							}
							if (!Convert.IsDBNull(dr["FechaModificacion"]))
							{
								seguimientoestado12.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
							}
							if (!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
							{
								seguimientoestado12.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
							}
							if (!Convert.IsDBNull(dr["GrupoId"]))
							{
								seguimientoestado12.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
							}
							if (!Convert.IsDBNull(dr["Block"]))
							{
								seguimientoestado12.Block = Convert.ToInt32(dr["Block"]);
							}
							if (!Convert.IsDBNull(dr["UserBlock"]))
							{
								seguimientoestado12.UserBlock = Convert.ToDecimal(dr["UserBlock"]);
							}
							auxList.Add(seguimientoestado12);
						}
						return auxList;
					}
				}
			}
			catch(Exception ex)
		    {
		        MyLog.getLog().Error("Error:" + ex.Message);
		        MessageBox.Show(ex.Message, "SeguimientoEstado12DA->SelectAll");
		        return null;
		    }
		    finally
		    {
		        if (dr != null)
		        {
		            dr.Close();
		        }
		    }
		}

		/// <summary>
		/// Returns the count ExecuteNonQuery reports for the delete proc, or -1 after a caught
		/// exception.
		/// </summary>
		public static int SeguimientoEstado12DeleteById(int id)
        {
		    try
		    {
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();
						command.Connection = connection;
						command.CommandType = System.Data.CommandType.StoredProcedure;
						command.CommandText = "proc_SeguimientoEstado12Delete";
						command.CommandTimeout = 90;
						command.Parameters.AddWithValue("@Id", id);
						return command.ExecuteNonQuery();
					}
				}
			}
			catch(Exception ex)
		    {
		        MyLog.getLog().Error("Error:" + ex.Message);
		        MessageBox.Show(ex.Message, "SeguimientoEstado12DA->SeguimientoEstado12DeleteById");
		        return -1;
		    }
		}
		/// <summary>
		/// Reads only the first row of the primary-key proc and ignores any further rows; null
		/// means either no row or a caught error.
		/// </summary>
		public static SeguimientoEstado12 SeguimientoEstado12SelectById(int id)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();
						command.Connection = connection;
						command.CommandType = System.Data.CommandType.StoredProcedure;
						command.CommandText = "proc_SeguimientoEstado12LoadByPrimaryKey";
						command.CommandTimeout = 90;
						command.Parameters.AddWithValue("@Id", id);
						dr = command.ExecuteReader();
						if(dr.Read())
						{
						    SeguimientoEstado12 seguimientoestado12 = new SeguimientoEstado12();
							if (!Convert.IsDBNull(dr["Id"]))
							{
								seguimientoestado12.Id = Convert.ToInt32(dr["Id"]);
							}
							if (!Convert.IsDBNull(dr["Carpeta"]))
							{
								seguimientoestado12.Carpeta = dr["Carpeta"].ToString();
							}
							if (!Convert.IsDBNull(dr["Descripcion"]))
							{
								seguimientoestado12.Descripcion = dr["Descripcion"].ToString();
							}
							if (!Convert.IsDBNull(dr["FechaCreacion"]))
							{
								seguimientoestado12.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
							}
							if (!Convert.IsDBNull(dr["UsuarioIdCreacion"]))
							{
								seguimientoestado12.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
							}
							if (!Convert.IsDBNull(dr["FechaModificacion"]))
							{
								seguimientoestado12.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
							}
							if (!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
							{
								seguimientoestado12.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
							}
							if (!Convert.IsDBNull(dr["GrupoId"]))
							{
								seguimientoestado12.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
							}
							if (!Convert.IsDBNull(dr["Block"]))
							{
								seguimientoestado12.Block = Convert.ToInt32(dr["Block"]);
							}
							if (!Convert.IsDBNull(dr["UserBlock"]))
							{
								seguimientoestado12.UserBlock = Convert.ToDecimal(dr["UserBlock"]);
							}
							return seguimientoestado12;
						}
						return null;
					}
				}
			}
			catch (Exception ex)
		    {
		        MyLog.getLog().Error("Error:" + ex.Message);
		        MessageBox.Show(ex.Message, "SeguimientoEstado12DA->SeguimientoEstado12");
		        return null;
		    }
		    finally
		    {
		        if (dr != null)
		        {
		            dr.Close();
		        }
		    }
		}

		/// <summary>
		/// Runs the same primary-key proc as SeguimientoEstado12SelectById but only checks whether
		/// a first row exists, without mapping columns.
		/// </summary>
		public static bool ExistById(int id)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();
						command.Connection = connection;
						command.CommandType = System.Data.CommandType.StoredProcedure;
						command.CommandText = "proc_SeguimientoEstado12LoadByPrimaryKey";
						command.CommandTimeout = 90;
						command.Parameters.AddWithValue("@Id", id);
						dr = command.ExecuteReader();
						if(dr.Read())
						{
						    return true;
						}
						return false;
					}
				}
			}
			catch (Exception ex)
		    {
		        MyLog.getLog().Error("Error:" + ex.Message);
		        MessageBox.Show(ex.Message, "SeguimientoEstado12DA->SeguimientoEstado12");
		        // A failed lookup returns true, the same as a found row, so a caller cannot tell
		        // an error from an existing Id by the result alone.
		        return true;
		    }
		    finally
		    {
		        if (dr != null)
		        {
		            dr.Close();
		        }
		    }
		}
		#endregion Methods
	}
}
