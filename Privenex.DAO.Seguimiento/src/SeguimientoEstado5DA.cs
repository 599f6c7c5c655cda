/*
 * Reads and writes SeguimientoEstado5 rows through stored procedures and maps the results onto
 * SeguimientoEstado5 objects. Most methods follow the same path: open the connection from
 * Configuracion.Connection, build a stored-procedure command with a 90-second timeout, bind
 * parameters with AddWithValue, run it, and dispose the command and connection when the using
 * blocks exit. Reads copy each non-DBNull column into a new object, so null columns keep the
 * property's default value. Any exception is logged, shown in a message box and turned into a
 * sentinel return value: -1, null, or true for ExistById. No state is kept between calls, so the
 * methods can be called in any order.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Util;
using Privenex.Util.Crud;
using Privenex.Util.Log;

#endregion

namespace Privenex.DAO.Seguimiento
{
	/// <summary>
	/// A static class with no fields. Each call builds its own connection and command, so calls
	/// share nothing beyond what Configuracion.Connection supplies.
	/// </summary>
	public static class SeguimientoEstado5DA
	{

		/// <summary>
		/// This method adds a new SeguimientoEstado5 record
		/// It is recommended that a strongly typed object is sent here.
		/// </summary>
		/// <param name="seguimientoestado5"></param>
		/// <returns></returns>
		public static int SeguimientoEstado5Insert(SeguimientoEstado5 seguimientoestado5)
		{
		    // Any failure while connecting, binding or executing is caught below and becomes -1.
		    try
			{
                // The using block disposes the connection when it exits, whether the method
                // returns normally or throws.
                using (var conn = Configuracion.Connection)
				{
                    using (var comm = new SqlCommand())
					{
						// The connection only needs to be open when the command executes, so
						// opening it before assigning comm.Connection is fine.
						conn.Open();

						comm.Connection = conn;
						comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "proc_SeguimientoEstado5Insert";
						// The timeout is in seconds. A procedure that runs longer than 90 seconds
						// raises an exception, which ends in the catch.
						comm.CommandTimeout = 90;
						// AddWithValue infers each SQL type from the .NET type of the property, so
						// the procedure's parameter types must accept those inferred types.
						comm.Parameters.AddWithValue("@Id", seguimientoestado5.Id);
                        comm.Parameters.AddWithValue("@Carpeta", seguimientoestado5.Carpeta);
                        comm.Parameters.AddWithValue("@Deposito", seguimientoestado5.Deposito);
                        comm.Parameters.AddWithValue("@FechaLiberacion", seguimientoestado5.FechaLiberacion);
                        comm.Parameters.AddWithValue("@Transportista", seguimientoestado5.Transportista);
                        comm.Parameters.AddWithValue("@MedioTransporte", seguimientoestado5.MedioTransporte);
                        comm.Parameters.AddWithValue("@Custoria", seguimientoestado5.Custoria);
                        comm.Parameters.AddWithValue("@Descripcion", seguimientoestado5.Descripcion);
                        comm.Parameters.AddWithValue("@FechaCreacion", seguimientoestado5.FechaCreacion);
                        comm.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestado5.UsuarioIdCreacion);
                        comm.Parameters.AddWithValue("@FechaModificacion", seguimientoestado5.FechaModificacion);
                        comm.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestado5.UsuarioIdModificacion);
                        comm.Parameters.AddWithValue("@GrupoId", seguimientoestado5.GrupoId);
                        comm.Parameters.AddWithValue("@IdMedioTransporte", seguimientoestado5.IdMedioTransporte);
                        comm.Parameters.AddWithValue("@IdOperativos", seguimientoestado5.IdOperativos);
						// This parameter captures the integer the procedure passes to RETURN. It
						// is not a column or an output parameter.
						SqlParameter parameter = comm.Parameters.Add("@Return", SqlDbType.Int);
						parameter.Direction = ParameterDirection.ReturnValue;

						// The return value is filled in only after execution, so the parameter is
						// read after this line.
						comm.ExecuteNonQuery();
					    // A positive return code counts as failure and is replaced by -1. For
					    // example, a procedure return of 3 gives -1, 0 gives 0, and -5 gives -5.
					    // Callers therefore only ever see zero or a negative value.
					    if (Convert.ToInt32(parameter.Value) > 0)
					    {
					        // The log entry carries no detail about the positive code that
					        // triggered it.
					        MyLog.getLog().Error("Error");
					        return -1;
					    }
					    // Reached only when the return code is zero or negative, and that code is
					    // passed through unchanged.
					    return Convert.ToInt32(parameter.Value);
					}
				}
			}
			catch (Exception exp)
			{
			    // Only the exception message is logged, without the stack trace.
			    MyLog.getLog().Error("Error:" + exp.Message);
                // The message box blocks until the user dismisses it, which ties this data layer
                // to a Windows Forms UI thread.
                MessageBox.Show(exp.Message, "SeguimientoEstado5DA->SeguimientoEstado5Insert");
				// This -1 matches the value returned for a positive procedure code, so callers
				// cannot tell an exception apart from a procedure-reported failure.
				return -1; // si da error retorn -1 
			}
		}
		/// <summary>
		/// This method updates a SeguimientoEstado5 record
		/// It is recommended that a strongly typed object is sent here.
		/// </summary>
		/// <param name="seguimientoestado5"></param>
		/// <returns>int</returns>
		public static int SeguimientoEstado5UpDate(SeguimientoEstado5 seguimientoestado5)
		{
		    try
			{
                // Each update opens a connection of its own. The pattern is the same as the
                // insert, with the same disposal on exit.
                using (var conn = Configuracion.Connection)
				{
                    using (var comm = new SqlCommand())
					{
						conn.Open();

						comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        // Only the procedure name differs from the insert. The fifteen bound
                        // values are the same, so both procedures must declare the same parameter
                        // names.
                        comm.CommandText = "proc_SeguimientoEstado5Update";
						comm.CommandTimeout = 90;
						comm.Parameters.AddWithValue("@Id", seguimientoestado5.Id);
                        comm.Parameters.AddWithValue("@Carpeta", seguimientoestado5.Carpeta);
                        comm.Parameters.AddWithValue("@Deposito", seguimientoestado5.Deposito);
                        comm.Parameters.AddWithValue("@FechaLiberacion", seguimientoestado5.FechaLiberacion);
                        comm.Parameters.AddWithValue("@Transportista", seguimientoestado5.Transportista);
                        comm.Parameters.AddWithValue("@MedioTransporte", seguimientoestado5.MedioTransporte);
                        comm.Parameters.AddWithValue("@Custoria", seguimientoestado5.Custoria);
                        comm.Parameters.AddWithValue("@Descripcion", seguimientoestado5.Descripcion);
                        comm.Parameters.AddWithValue("@FechaCreacion", seguimientoestado5.FechaCreacion);
                        comm.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestado5.UsuarioIdCreacion);
                        comm.Parameters.AddWithValue("@FechaModificacion", seguimientoestado5.FechaModificacion);
                        comm.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestado5.UsuarioIdModificacion);
                        comm.Parameters.AddWithValue("@GrupoId", seguimientoestado5.GrupoId);
                        comm.Parameters.AddWithValue("@IdMedioTransporte", seguimientoestado5.IdMedioTransporte);
                        comm.Parameters.AddWithValue("@IdOperativos", seguimientoestado5.IdOperativos);
						// Returns the number of rows SQL Server reports as affected. When NOCOUNT
						// is on, SQL Server reports -1, which is the same value the catch returns.
						return comm.ExecuteNonQuery();
					}
				}
			}
			catch (Exception exp)
			{
			    MyLog.getLog().Error("Error:" + exp.Message);
                MessageBox.Show(exp.Message, "SeguimientoEstado5DA->SeguimientoEstado5UpDate");
				// Callers see -1 here for any exception, after the message box has been closed.
				return -1; // retur -1 cuando da error
			}
		}

        /// <summary>
        /// Lets a form that implements ICRUD pick the query. A null form means every row, and
        /// otherwise the form's two identifiers are used.
        /// </summary>
        public static List<SeguimientoEstado5> SelectBy(ICRUD form)
        {
            // A null form falls through to SelectAll, so it gets the full table, or null on error.
            if (form == null) return SelectAll();
            // Delegates to the two-identifier overload below, which currently yields null for
            // every non-null form.
            return SelectBy(form.getID(), form.getID2());
        }
        /// <summary>
        /// Select method by two identifiers; returns null
        /// </summary>
        /// <param name="id1"></param>
        /// <param name="id2"></param>
        /// <returns></returns>
        public static List<SeguimientoEstado5> SelectBy(int id1, int id2)
        {
            // Runs no query and returns null for any pair of identifiers.
            return null;
        }

		///<summary>
        ///Dynamic method to select records from SeguimientoEstado5
		///</summary>
		public static List<SeguimientoEstado5> SelectBy(int id, string carpeta, string deposito, DateTime fechaliberacion, string transportista, string mediotransporte, string custoria, string descripcion, DateTime fechacreacion, Decimal usuarioidcreacion, DateTime fechamodificacion, Decimal usuarioidmodificacion, Decimal grupoid, int idmediotransporte, int idoperativos) 
		{
			
            // The reader is declared outside the try so that the finally block can reach it. It
            // stays null if execution fails before ExecuteReader.
            SqlDataReader reader = null;
			
		    try
			{
			
                // The list and reader are created inside this using block, so the reader's
                // connection is disposed before the finally runs.
                using (SqlConnection conn = Configuracion.Connection)
				{
                    using (SqlCommand comm = new SqlCommand())
					{
						conn.Open();

						List<SeguimientoEstado5> items = new List<SeguimientoEstado5>();

						comm.Connection = conn;
						comm.CommandType = CommandType.StoredProcedure;
                        // Every argument is always sent. Value-type arguments cannot be null, so
                        // how defaults such as 0 are treated as filters depends on the procedure.
                        comm.CommandText = "proc_SeguimientoEstado5LoadDynamically";
						comm.CommandTimeout = 90;
						comm.Parameters.AddWithValue("@Id", id);
						comm.Parameters.AddWithValue("@Carpeta", carpeta);
						comm.Parameters.AddWithValue("@Deposito", deposito);
						// AddWithValue maps DateTime to the SQL datetime type, whose range starts
						// in 1753. Passing DateTime.MinValue here, or for either other date,
						// throws, and the method returns null.
						comm.Parameters.AddWithValue("@FechaLiberacion", fechaliberacion);
						comm.Parameters.AddWithValue("@Transportista", transportista);
						comm.Parameters.AddWithValue("@MedioTransporte", mediotransporte);
						comm.Parameters.AddWithValue("@Custoria", custoria);
						comm.Parameters.AddWithValue("@Descripcion", descripcion);
						comm.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
						comm.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioidcreacion);
						comm.Parameters.AddWithValue("@FechaModificacion", fechamodificacion);
						comm.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
						comm.Parameters.AddWithValue("@GrupoId", grupoid);
						comm.Parameters.AddWithValue("@IdMedioTransporte", idmediotransporte);
						comm.Parameters.AddWithValue("@IdOperativos", idoperativos);
						// Runs the procedure and opens a forward-only reader over its result set.
						reader = comm.ExecuteReader();

						// Each row produces one new object. The loop ends when Read returns false,
						// so a result set with no rows leaves the list empty.
						while (reader.Read())
						{
							SeguimientoEstado5 seguimientoestado5 = new SeguimientoEstado5();
					        
							// Columns are looked up by name. If a column is missing from the
							// result set, the lookup throws and the whole call returns null.
							if (!Convert.IsDBNull(reader["Id"]))
								seguimientoestado5.Id = Convert.ToInt32(reader["Id"]);
							
							if (!Convert.IsDBNull(reader["Carpeta"]))
								seguimientoestado5.Carpeta = reader["Carpeta"].ToString();
							
							if (!Convert.IsDBNull(reader["Deposito"]))
								seguimientoestado5.Deposito = reader["Deposito"].ToString();
							
							// Convert.ToDateTime accepts the boxed DateTime that the reader
							// returns for date columns.
							if (!Convert.IsDBNull(reader["FechaLiberacion"]))
								seguimientoestado5.FechaLiberacion = Convert.ToDateTime(reader["FechaLiberacion"]);
							
							if (!Convert.IsDBNull(reader["Transportista"]))
								seguimientoestado5.Transportista = reader["Transportista"].ToString();
							
							if (!Convert.IsDBNull(reader["MedioTransporte"]))
								seguimientoestado5.MedioTransporte = reader["MedioTransporte"].ToString();
							
							if (!Convert.IsDBNull(reader["Custoria"]))
								seguimientoestado5.Custoria = reader["Custoria"].ToString();
							
							if (!Convert.IsDBNull(reader["Descripcion"]))
								seguimientoestado5.Descripcion = reader["Descripcion"].ToString();
							
							if (!Convert.IsDBNull(reader["FechaCreacion"]))
								seguimientoestado5.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]);
							
							// The user and group identifiers are read as decimal, matching the
							// decimal properties they fill.
							if (!Convert.IsDBNull(reader["UsuarioIdCreacion"]))
								seguimientoestado5.UsuarioIdCreacion = Convert.ToDecimal(reader["UsuarioIdCreacion"]);
							
							if (!Convert.IsDBNull(reader["FechaModificacion"]))
								seguimientoestado5.FechaModificacion = Convert.ToDateTime(reader["FechaModificacion"]);
							
							if (!Convert.IsDBNull(reader["UsuarioIdModificacion"]))
								seguimientoestado5.UsuarioIdModificacion = Convert.ToDecimal(reader["UsuarioIdModificacion"]);
							
							if (!Convert.IsDBNull(reader["GrupoId"]))
								seguimientoestado5.GrupoId = Convert.ToDecimal(reader["GrupoId"]);
							
							if (!Convert.IsDBNull(reader["IdMedioTransporte"]))
								seguimientoestado5.IdMedioTransporte = Convert.ToInt32(reader["IdMedioTransporte"]);
							
							if (!Convert.IsDBNull(reader["IdOperativos"]))
								seguimientoestado5.IdOperativos = Convert.ToInt32(reader["IdOperativos"]);
							
							items.Add(seguimientoestado5);
						}
						// An empty list means the query ran and matched nothing. Null means an
						// exception occurred.
						return items;
					}
				}
			}
			catch (Exception exp)
			{
			    MyLog.getLog().Error("Error:" + exp.Message);
                MessageBox.Show(exp.Message, "SeguimientoEstado5DA->SelectBy");
                // Null is returned only from this catch, so callers can test for null to detect
                // failure.
                return null;
			}
			finally
			{
				// This runs after the using blocks have already disposed the command and
				// connection. Calling Close on a reader that is already closed has no effect.
				if(reader != null)
				{
					reader.Close();
				}
			}
		}

		/// <summary>
		/// This method is used to select all SeguimientoEstado5 details.
		/// </summary>
		/// <returns></returns>
		public static List<SeguimientoEstado5> SelectAll() 
		{
			
            // Shares the mapping logic of the dynamic SelectBy, but sends no parameters and
            // returns every row the procedure yields.
            SqlDataReader reader = null;
			
		    try
			{
                using (SqlConnection conn = Configuracion.Connection)
				{
                    using (SqlCommand comm = new SqlCommand())
					{
						conn.Open();

						List<SeguimientoEstado5> items = new List<SeguimientoEstado5>();

						comm.Connection = conn;
						comm.CommandType = CommandType.StoredProcedure;
                        // The procedure takes no parameters, so nothing is bound before execution.
                        comm.CommandText = "proc_SeguimientoEstado5LoadAll";
						comm.CommandTimeout = 90;
						reader = comm.ExecuteReader();

						// Rows are mapped in the order the procedure returns them. No sorting is
						// done here.
						while (reader.Read())
						{
                            SeguimientoEstado5 seguimientoestado5 = new SeguimientoEstado5();
							
							if (!Convert.IsDBNull(reader["Id"]))
								seguimientoestado5.Id = Convert.ToInt32(reader["Id"]);
							
							if (!Convert.IsDBNull(reader["Carpeta"]))
								seguimientoestado5.Carpeta = reader["Carpeta"].ToString();
							
							if (!Convert.IsDBNull(reader["Deposito"]))
								seguimientoestado5.Deposito = reader["Deposito"].ToString();
							
							if (!Convert.IsDBNull(reader["FechaLiberacion"]))
								seguimientoestado5.FechaLiberacion = Convert.ToDateTime(reader["FechaLiberacion"]);
							
							if (!Convert.IsDBNull(reader["Transportista"]))
								seguimientoestado5.Transportista = reader["Transportista"].ToString();
							
							if (!Convert.IsDBNull(reader["MedioTransporte"]))
								seguimientoestado5.MedioTransporte = reader["MedioTransporte"].ToString();
							
							if (!Convert.IsDBNull(reader["Custoria"]))
								seguimientoestado5.Custoria = reader["Custoria"].ToString();
							
							if (!Convert.IsDBNull(reader["Descripcion"]))
								seguimientoestado5.Descripcion = reader["Descripcion"].ToString();
							
							if (!Convert.IsDBNull(reader["FechaCreacion"]))
								seguimientoestado5.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]);
							
							if (!Convert.IsDBNull(reader["UsuarioIdCreacion"]))
								seguimientoestado5.UsuarioIdCreacion = Convert.ToDecimal(reader["UsuarioIdCreacion"]);
							
							if (!Convert.IsDBNull(reader["FechaModificacion"]))
								seguimientoestado5.FechaModificacion = Convert.ToDateTime(reader["FechaModificacion"]);
							
							if (!Convert.IsDBNull(reader["UsuarioIdModificacion"]))
								seguimientoestado5.UsuarioIdModificacion = Convert.ToDecimal(reader["UsuarioIdModificacion"]);
							
							if (!Convert.IsDBNull(reader["GrupoId"]))
								seguimientoestado5.GrupoId = Convert.ToDecimal(reader["GrupoId"]);
							
							if (!Convert.IsDBNull(reader["IdMedioTransporte"]))
								seguimientoestado5.IdMedioTransporte = Convert.ToInt32(reader["IdMedioTransporte"]);
							
							if (!Convert.IsDBNull(reader["IdOperativos"]))
								seguimientoestado5.IdOperativos = Convert.ToInt32(reader["IdOperativos"]);
							
							items.Add(seguimientoestado5);
						}
						// Returns an empty list when the table has no rows.
						return items;
					}
				}
			}
			catch (Exception exp)
			{
			    MyLog.getLog().Error("Error:" + exp.Message);
                MessageBox.Show(exp.Message, "SeguimientoEstado5DA->SelectAll");
                // Null here also reaches callers of SelectBy(ICRUD) that passed a null form.
                return null;
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
			}
		}

		/// <summary>
		/// This method is used to delete a particular key from the database
		/// </summary>
		/// <param name="id"></param>
		/// <returns>int</returns>
		public static int SeguimientoEstado5DeleteById(int id)
		{
		    // Deletes by the single Id key and reports the outcome as an int.
		    try
			{
                using (SqlConnection conn = Configuracion.Connection)
				{
                    using (SqlCommand comm = new SqlCommand())
					{
						conn.Open();

						comm.Connection = conn;
						comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "proc_SeguimientoEstado5Delete";
						comm.CommandTimeout = 90;
						comm.Parameters.AddWithValue("@Id", id);
						// The rows-affected count is returned directly. When the procedure reports
						// counts, 0 means no row had this id.
						return comm.ExecuteNonQuery();
					}
				}
			}
			catch (Exception exp)
			{
			    MyLog.getLog().Error("Error:" + exp.Message);
                MessageBox.Show(exp.Message, "SeguimientoEstado5DA->SeguimientoEstado5DeleteById");
				// A -1 here cannot be told apart from the -1 SQL Server reports when row counts
				// are suppressed.
				return -1;
			}
		}
		
		/// <summary>
		/// This method is used to get a SeguimientoEstado5 object.
		/// </summary>
        /// <param name="id"></param>
		/// <returns>SeguimientoEstado5</returns>
		public static SeguimientoEstado5 SeguimientoEstado5SelectById(int id)
		{
			
            // The same reader-outside-try pattern as the list methods, so the finally can close
            // it.
            SqlDataReader reader = null;
			
		    try
			{
                using (SqlConnection conn = Configuracion.Connection)
				{
                    using (SqlCommand comm = new SqlCommand())
					{
						conn.Open();

						comm.Connection = conn;
						comm.CommandType = CommandType.StoredProcedure;
                        // The same procedure is also used by ExistById.
                        comm.CommandText = "proc_SeguimientoEstado5LoadByPrimaryKey";
						comm.CommandTimeout = 90;
						comm.Parameters.AddWithValue("@Id", id);
						reader = comm.ExecuteReader();

				        // Only the first row is read. If the procedure returned more rows, the
				        // extras would be ignored.
				        if (reader.Read())
					    { 
						    SeguimientoEstado5 seguimientoestado5 = new SeguimientoEstado5();
							
							if (!Convert.IsDBNull(reader["Id"]))
								seguimientoestado5.Id = Convert.ToInt32(reader["Id"]);
							
							if (!Convert.IsDBNull(reader["Carpeta"]))
								seguimientoestado5.Carpeta = reader["Carpeta"].ToString();
							
							if (!Convert.IsDBNull(reader["Deposito"]))
								seguimientoestado5.Deposito = reader["Deposito"].ToString();
							
							if (!Convert.IsDBNull(reader["FechaLiberacion"]))
								seguimientoestado5.FechaLiberacion = Convert.ToDateTime(reader["FechaLiberacion"]);
							
							if (!Convert.IsDBNull(reader["Transportista"]))
								seguimientoestado5.Transportista = reader["Transportista"].ToString();
							
							if (!Convert.IsDBNull(reader["MedioTransporte"]))
								seguimientoestado5.MedioTransporte = reader["MedioTransporte"].ToString();
							
							if (!Convert.IsDBNull(reader["Custoria"]))
								seguimientoestado5.Custoria = reader["Custoria"].ToString();
							
							if (!Convert.IsDBNull(reader["Descripcion"]))
								seguimientoestado5.Descripcion = reader["Descripcion"].ToString();
							
							if (!Convert.IsDBNull(reader["FechaCreacion"]))
								seguimientoestado5.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]);
							
							if (!Convert.IsDBNull(reader["UsuarioIdCreacion"]))
								seguimientoestado5.UsuarioIdCreacion = Convert.ToDecimal(reader["UsuarioIdCreacion"]);
							
							if (!Convert.IsDBNull(reader["FechaModificacion"]))
								seguimientoestado5.FechaModificacion = Convert.ToDateTime(reader["FechaModificacion"]);
							
							if (!Convert.IsDBNull(reader["UsuarioIdModificacion"]))
								seguimientoestado5.UsuarioIdModificacion = Convert.ToDecimal(reader["UsuarioIdModificacion"]);
							
							if (!Convert.IsDBNull(reader["GrupoId"]))
								seguimientoestado5.GrupoId = Convert.ToDecimal(reader["GrupoId"]);
							
							if (!Convert.IsDBNull(reader["IdMedioTransporte"]))
								seguimientoestado5.IdMedioTransporte = Convert.ToInt32(reader["IdMedioTransporte"]);
							
							if (!Convert.IsDBNull(reader["IdOperativos"]))
								seguimientoestado5.IdOperativos = Convert.ToInt32(reader["IdOperativos"]);
														
						    // The mapping matches the list methods, so a null column leaves the
						    // property at its default value.
						    return seguimientoestado5;
					    }
                        // No matching row gives null, the same value an exception gives below.
                        return null;
					}
				}
			}
			catch (Exception exp)
			{
			    MyLog.getLog().Error("Error:" + exp.Message);
                // The caption names the entity rather than this method.
                MessageBox.Show(exp.Message, "SeguimientoEstado5DA->SeguimientoEstado5");
                return null;
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
			}
		}

		/// <summary>
		/// This method is used to check whether a particular key exist in the database.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static bool ExistById(int id)
		{
			
            SqlDataReader reader = null;
			
		    try
			{
                using (SqlConnection conn = Configuracion.Connection)
				{
                    using (SqlCommand comm = new SqlCommand())
					{
						conn.Open();

						comm.Connection = conn;
						comm.CommandType = CommandType.StoredProcedure;
                        // Reuses the primary-key load procedure and checks only whether it yields
                        // a row, without mapping any columns.
                        comm.CommandText = "proc_SeguimientoEstado5LoadByPrimaryKey";
						comm.CommandTimeout = 90;
						comm.Parameters.AddWithValue("@Id", id);
						reader = comm.ExecuteReader();

				        // True when the procedure returns at least one row for the id, and false
				        // when it returns none.
				        return reader.Read() ? true : false;
					}
				}
			}
			catch (Exception exp)
			{
			    MyLog.getLog().Error("Error:" + exp.Message);
                MessageBox.Show(exp.Message, "SeguimientoEstado5DA->SeguimientoEstado5");
				// An exception yields true, so a failed lookup is reported to callers as an
				// existing key.
				return true;
			}
			finally
			{
				if(reader != null)
				{
					// This closes the reader after the connection has already been disposed by the
					// using block.
					reader.Close();
				}
			}
		}
	}
}
