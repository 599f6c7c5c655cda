/*
 * Moves Facturacion_Otros_Gastos records between the application and SQL Server stored procedures:
 * an insert, an update and a delete, several reads that turn result rows into objects, and
 * existence checks. Every method follows the same path. It takes a connection from
 * Configuracion.Connection, opens it, builds a stored-procedure command with a 90-second timeout
 * and binds either the record's nine fields or a folder key. It then executes and turns the
 * outcome into an int, a bool, an object or a list. The class keeps no state of its own, so its
 * methods can be called in any order. Failures are caught inside each method, logged through
 * MyLog, in most paths also shown in a MessageBox, and turned into -1, null or true instead of
 * being rethrown, so callers must check for those values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using Privenex.Util.Log;
using Privenex.Util;

namespace Privenex.DAO.Contable
{
	//-------------------------------------------------------	
	// Class: Facturacion_Otros_GastosDA
	//-------------------------------------------------------	
	public static class Facturacion_Otros_GastosDA
	{				
		/// <summary>
		/// Inserts one expense row through the stored procedure and returns its return code, or -1
		/// on any failure.
		/// </summary>
		public static int Facturacion_Otros_GastosInsert(Facturacion_Otros_Gastos facturacion_otros_gastos)
		{
			// Any exception raised while opening, binding or executing lands in the catch below,
			// which turns it into -1.
			try
			{
				// Each call opens its own connection and the using blocks close it even when an
				// exception leaves early.
				using (SqlConnection conn = Configuracion.Connection)
				{
					// The command's using block is nested inside the connection's, so the command
					// is disposed first and then the connection, both on return and on exception.
					using (SqlCommand comm = new SqlCommand())
					{
						// Open only has to happen before ExecuteNonQuery; the command setup lines
						// that follow could be reordered, but execution needs an open connection.
						conn.Open();
						comm.Connection = conn;
						// With CommandType.StoredProcedure, CommandText is a procedure name rather
						// than SQL text, and the bound parameters are matched by their '@' names,
						// so each name below must exist in the procedure's declaration.
						comm.CommandType = CommandType.StoredProcedure;
                        				comm.CommandText = "proc_Facturacion_Otros_GastosInsert";
						// Every command here waits up to 90 seconds before the provider raises a
						// timeout, which lands in the catch.
						comm.CommandTimeout = 90;									
						// AddWithValue infers each SQL type from the property's .NET type; the
						// update binds the same nine names from the same properties, so a field
						// added to one procedure usually needs adding in both methods.
						comm.Parameters.AddWithValue("@Carpeta", facturacion_otros_gastos.Carpeta);
						comm.Parameters.AddWithValue("@F_Comprobante", facturacion_otros_gastos.F_Comprobante);
						comm.Parameters.AddWithValue("@ComprobanteNombre", facturacion_otros_gastos.ComprobanteNombre);
						comm.Parameters.AddWithValue("@N_Comprobante", facturacion_otros_gastos.N_Comprobante);
						comm.Parameters.AddWithValue("@Tipo_Concepto", facturacion_otros_gastos.Tipo_Concepto);
						comm.Parameters.AddWithValue("@Concepto", facturacion_otros_gastos.Concepto);
						comm.Parameters.AddWithValue("@SubTotal", facturacion_otros_gastos.SubTotal);
						comm.Parameters.AddWithValue("@IVA_Gral_orig", facturacion_otros_gastos.IVA_Gral_orig);
						comm.Parameters.AddWithValue("@Detalle", facturacion_otros_gastos.Detalle);
                        // The procedure's RETURN value is read through this parameter; it is
                        // filled only after ExecuteNonQuery completes.
                        SqlParameter param = comm.Parameters.Add("@Return", SqlDbType.Int);
                        param.Direction = ParameterDirection.ReturnValue;

                        // execute query
                        comm.ExecuteNonQuery();

                        // A positive return code is treated as a procedure-reported error, so
                        // callers only ever see zero, a negative value, or -1.
                        if (Convert.ToInt32(param.Value) > 0)
                        {
                            // This branch writes only the fixed text "Error" to the log and shows
                            // no message box, so the procedure's actual code is not recorded; for
                            // example, a return of 3 becomes -1 here, while 0 or -2 skip this
                            // branch.
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        
                        // Reached only for a return code of zero or below, which is passed back
                        // unchanged.
                        return Convert.ToInt32(param.Value);
                        
					}
				}
			}
			catch(Exception ex)
			{
				// Errors are both logged and shown in a modal box, so this path blocks the calling
				// UI thread until dismissed.
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "Facturacion_Otros_GastosDA->Facturacion_Otros_GastosInsert");
				// This is the same -1 the positive-code branch returns, so a caller cannot tell a
				// thrown exception from an error reported by the procedure.
				return -1;
			}				
		}
		//-------------------------------------------------------
		public static int Facturacion_Otros_GastosUpDate(Facturacion_Otros_Gastos facturacion_otros_gastos)
		{
			// Binds the same nine fields as the insert but adds no return-value parameter, so the
			// result is the affected-row count instead of a RETURN code; if the procedure reports
			// counts, updating one row gives 1 and matching none gives 0.
			try
			{
				using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand comm = new SqlCommand())
					{
						conn.Open();
						comm.Connection = conn;
						comm.CommandType = CommandType.StoredProcedure;
						comm.CommandText = "proc_Facturacion_Otros_GastosUpdate";
						comm.CommandTimeout = 90;				
						comm.Parameters.AddWithValue("@Carpeta", facturacion_otros_gastos.Carpeta);
						comm.Parameters.AddWithValue("@F_Comprobante", facturacion_otros_gastos.F_Comprobante);
						comm.Parameters.AddWithValue("@ComprobanteNombre", facturacion_otros_gastos.ComprobanteNombre);
						comm.Parameters.AddWithValue("@N_Comprobante", facturacion_otros_gastos.N_Comprobante);
						comm.Parameters.AddWithValue("@Tipo_Concepto", facturacion_otros_gastos.Tipo_Concepto);
						comm.Parameters.AddWithValue("@Concepto", facturacion_otros_gastos.Concepto);
						comm.Parameters.AddWithValue("@SubTotal", facturacion_otros_gastos.SubTotal);
						comm.Parameters.AddWithValue("@IVA_Gral_orig", facturacion_otros_gastos.IVA_Gral_orig);
						comm.Parameters.AddWithValue("@Detalle", facturacion_otros_gastos.Detalle);
						// If the procedure uses SET NOCOUNT ON the count is -1, the same value the
						// catch returns, so callers cannot tell the two apart.
						return comm.ExecuteNonQuery();
					}
				}
			}
			catch(Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "Facturacion_Otros_GastosDA->Facturacion_Otros_GastosUpDate");
				// A caller testing for success should look for a positive count, since both this
				// failure value and a zero-row update are non-positive.
				return -1;
			}				
		}
        //-------------------------------------------------------

        public static List<Facturacion_Otros_Gastos> SelectByCarpeta(string carpeta)
        {
            // Reads one folder's rows through a query procedure that takes @Carpeta_Numero instead
            // of @Carpeta, and returns a list that is empty when nothing matches, or null on any
            // failure.
            try
            {
                // It stays null when the exception comes before ExecuteReader, for example from
                // Open, which is why the finally checks for null before closing.
                SqlDataReader reader = null;
                // The inner try shows the error to the user; the outer one only logs, catching
                // anything thrown while closing the reader.
                try
                {
                    using (SqlConnection conn = Configuracion.Connection)
                    {
                        using (SqlCommand comm = new SqlCommand())
                        {
                            conn.Open();

                            List<Facturacion_Otros_Gastos> lst = new List<Facturacion_Otros_Gastos>();
                            comm.Connection = conn;
                            comm.CommandType = CommandType.StoredProcedure;
                            comm.CommandText = "sp_Facturacion_Otros_Gastos_Consulta_SG";
                            comm.CommandTimeout = 90;
                            // The folder string is sent as given; a null string is not turned into
                            // DBNull here.
                            comm.Parameters.AddWithValue("@Carpeta_Numero", carpeta);
                            // The reader is kept in an outer variable so the finally block can
                            // close it whatever path leaves the loop.
                            reader = comm.ExecuteReader();

                            // Read moves one row at a time and returns false after the last one,
                            // so a folder with no rows skips the loop and an empty list is
                            // returned.
                            while (reader.Read())
                            {
                                Facturacion_Otros_Gastos tabla = new Facturacion_Otros_Gastos();

                                // Each column is copied only when it is not DBNull, so a null
                                // column leaves the property at its default instead of throwing in
                                // Convert.
                                if (!Convert.IsDBNull(reader["Carpeta"]))
                                {
                                    // Columns are looked up by name, so if the result set lacks
                                    // any of these nine column names the indexer throws and the
                                    // whole call returns null rather than a partial list.
                                    tabla.Carpeta = reader["Carpeta"].ToString();
                                }

                                if (!Convert.IsDBNull(reader["F_Comprobante"]))
                                {
                                    // Convert.ToDateTime accepts the DateTime the provider returns
                                    // for a date column; a value of another type that cannot be
                                    // converted throws and sends the call to the catch.
                                    tabla.F_Comprobante = Convert.ToDateTime(reader["F_Comprobante"]);
                                }

                                if (!Convert.IsDBNull(reader["ComprobanteNombre"]))
                                {
                                    tabla.ComprobanteNombre = reader["ComprobanteNombre"].ToString();
                                }

                                if (!Convert.IsDBNull(reader["N_Comprobante"]))
                                {
                                    // N_Comprobante and Tipo_Concepto are read as decimals, so an
                                    // integer column value of 42 becomes 42m, while text that is
                                    // not numeric throws.
                                    tabla.N_Comprobante = Convert.ToDecimal(reader["N_Comprobante"]);
                                }

                                if (!Convert.IsDBNull(reader["Tipo_Concepto"]))
                                {
                                    tabla.Tipo_Concepto = Convert.ToDecimal(reader["Tipo_Concepto"]);
                                }

                                if (!Convert.IsDBNull(reader["Concepto"]))
                                {
                                    tabla.Concepto = reader["Concepto"].ToString();
                                }

                                if (!Convert.IsDBNull(reader["SubTotal"]))
                                {
                                    // SubTotal and IVA_Gral_orig also go through
                                    // Convert.ToDecimal, so decimal, money or integer columns all
                                    // fill these decimal properties.
                                    tabla.SubTotal = Convert.ToDecimal(reader["SubTotal"]);
                                }

                                if (!Convert.IsDBNull(reader["IVA_Gral_orig"]))
                                {
                                    tabla.IVA_Gral_orig = Convert.ToDecimal(reader["IVA_Gral_orig"]);
                                }

                                if (!Convert.IsDBNull(reader["Detalle"]))
                                {
                                    tabla.Detalle = reader["Detalle"].ToString();
                                }
                                // A new object is added for every row, even one whose columns were
                                // all null, so the list length always equals the number of rows
                                // read.
                                lst.Add(tabla);
                            }
                            return lst;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    // The caption names a different method than this one, so log and message box
                    // searches should use this text.
                    MessageBox.Show(ex.Message, "Facturacion_Otros_GastosDA->SelectByFacturacion_Otros_Gastos");
                    // Returning null here rather than an empty list lets a caller tell a failed
                    // query from a folder that has no rows.
                    return null;
                }
                finally
                {
                    // This finally runs after the using blocks have already disposed the command
                    // and connection, on the successful return of lst as well as after the catch.
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // Only the outer catch returns null silently, without showing a message.
                return null;
            }

        }

        /// <summary>
        /// Reports whether any expense row exists for the folder, passing DBNull for every other
        /// filter so only the folder narrows the search.
        /// </summary>
        public static bool ExistByCarpeta(string carpeta)
        {
            // Runs the dynamic search procedure with only the folder set and answers from the
            // first row alone; the columns of that row are never looked at.
            try
            {
                SqlDataReader reader = null;
                try
                {
                    using (SqlConnection conn = Configuracion.Connection)
                    {
                        using (SqlCommand comm = new SqlCommand())
                        {
                            conn.Open();

                            // This list is never filled or returned.
                            List<Facturacion_Otros_Gastos> lst = new List<Facturacion_Otros_Gastos>();
                            comm.Connection = conn;
                            comm.CommandType = CommandType.StoredProcedure;
                            comm.CommandText = "proc_Facturacion_Otros_GastosLoadDynamically";
                            comm.CommandTimeout = 90;

                            comm.Parameters.AddWithValue("@Carpeta", carpeta);
                            comm.Parameters.AddWithValue("@F_Comprobante", DBNull.Value);
                            comm.Parameters.AddWithValue("@ComprobanteNombre", DBNull.Value);
                            comm.Parameters.AddWithValue("@N_Comprobante", DBNull.Value);
                            comm.Parameters.AddWithValue("@Tipo_Concepto", DBNull.Value);
                            comm.Parameters.AddWithValue("@Concepto", DBNull.Value);
                            comm.Parameters.AddWithValue("@SubTotal", DBNull.Value);
                            comm.Parameters.AddWithValue("@IVA_Gral_orig", DBNull.Value);
                            comm.Parameters.AddWithValue("@Detalle", DBNull.Value);
                            // ExecuteReader is used here only to learn whether any row comes back;
                            // no row is mapped to an object.
                            reader = comm.ExecuteReader();

                            // One row is enough to answer, so the rest of the result set is not
                            // read.
                            if (reader.Read())
                            {
                                // Returning from inside the using blocks still runs the finally,
                                // which closes the reader after the connection has been disposed.
                                return true;
                            }

                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "Facturacion_Otros_GastosDA->ExistByFacturacion_Otros_Gastos");
                    // On error this answers true, so a caller using the result to block a
                    // duplicate insert will refuse rather than insert.
                    return true;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // The outer catch also answers true, keeping the same conservative result without
                // showing a message.
                return true;
            }


        }

        /// <summary>
        /// Loads all expenses of a folder with the same all-null filter used by ExistByCarpeta;
        /// null on error, empty list when none.
        /// </summary>
        public static List<Facturacion_Otros_Gastos> SelectBy(string carpeta)
        {
            // Unlike SelectByCarpeta, this overload has a single try, so every failure is both
            // logged and shown before null is returned.
            SqlDataReader reader = null;
            try
            {
                
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();

                        List<Facturacion_Otros_Gastos> lst = new List<Facturacion_Otros_Gastos>();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        // It uses the same procedure and the same all-null argument set as
                        // ExistByCarpeta, so for the same data ExistByCarpeta answers true exactly
                        // when this call returns a non-empty list.
                        comm.CommandText = "proc_Facturacion_Otros_GastosLoadDynamically";
                        comm.CommandTimeout = 90;
                        comm.Parameters.AddWithValue("@Carpeta", carpeta);
                        // DBNull.Value is sent explicitly for the eight other filters, so the
                        // procedure receives SQL NULL for them and does not treat them as missing
                        // parameters.
                        comm.Parameters.AddWithValue("@F_Comprobante", DBNull.Value);
                        comm.Parameters.AddWithValue("@ComprobanteNombre", DBNull.Value);
                        comm.Parameters.AddWithValue("@N_Comprobante", DBNull.Value);
                        comm.Parameters.AddWithValue("@Tipo_Concepto", DBNull.Value);
                        comm.Parameters.AddWithValue("@Concepto", DBNull.Value);
                        comm.Parameters.AddWithValue("@SubTotal", DBNull.Value);
                        comm.Parameters.AddWithValue("@IVA_Gral_orig", DBNull.Value);
                        comm.Parameters.AddWithValue("@Detalle", DBNull.Value);
                        reader = comm.ExecuteReader();

                        while (reader.Read())
                        {
                            // The mapping matches SelectByCarpeta: one object per row, each
                            // property copied only when its column is not DBNull and otherwise
                            // left at the type's default.
                            Facturacion_Otros_Gastos tabla = new Facturacion_Otros_Gastos();

                            if (!Convert.IsDBNull(reader["Carpeta"]))
                            {
                                tabla.Carpeta = reader["Carpeta"].ToString();
                            }

                            if (!Convert.IsDBNull(reader["F_Comprobante"]))
                            {
                                tabla.F_Comprobante = Convert.ToDateTime(reader["F_Comprobante"]);
                            }

                            if (!Convert.IsDBNull(reader["ComprobanteNombre"]))
                            {
                                tabla.ComprobanteNombre = reader["ComprobanteNombre"].ToString();
                            }

                            if (!Convert.IsDBNull(reader["N_Comprobante"]))
                            {
                                tabla.N_Comprobante = Convert.ToDecimal(reader["N_Comprobante"]);
                            }

                            if (!Convert.IsDBNull(reader["Tipo_Concepto"]))
                            {
                                tabla.Tipo_Concepto = Convert.ToDecimal(reader["Tipo_Concepto"]);
                            }

                            if (!Convert.IsDBNull(reader["Concepto"]))
                            {
                                tabla.Concepto = reader["Concepto"].ToString();
                            }

                            if (!Convert.IsDBNull(reader["SubTotal"]))
                            {
                                tabla.SubTotal = Convert.ToDecimal(reader["SubTotal"]);
                            }

                            if (!Convert.IsDBNull(reader["IVA_Gral_orig"]))
                            {
                                tabla.IVA_Gral_orig = Convert.ToDecimal(reader["IVA_Gral_orig"]);
                            }

                            if (!Convert.IsDBNull(reader["Detalle"]))
                            {
                                tabla.Detalle = reader["Detalle"].ToString();
                            }
                            lst.Add(tabla);
                        }
                        return lst;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Otros_GastosDA->SelectBy");
                // Null signals failure; a folder with no rows yields an empty list instead.
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Searches with every filter supplied; value-type arguments can never be DBNull, so each
        /// of them always takes part in the procedure call.
        /// </summary>
        public static List<Facturacion_Otros_Gastos> SelectBy(string carpeta, DateTime f_comprobante, string comprobantenombre, decimal n_comprobante, decimal tipo_concepto, string concepto, decimal subtotal, decimal iva_gral_orig, string detalle)
        {
            SqlDataReader reader = null;
            try
            {
                
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();

                        List<Facturacion_Otros_Gastos> lst = new List<Facturacion_Otros_Gastos>();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
						comm.CommandText = "proc_Facturacion_Otros_GastosLoadDynamically";
						comm.CommandTimeout = 90;				
						// carpeta, comprobantenombre, concepto and detalle are strings and may be
						// null; unlike the one-argument overload, nothing here replaces null with
						// DBNull.Value.
						comm.Parameters.AddWithValue("@Carpeta", carpeta);
						// AddWithValue infers the SQL type from the .NET value, here DateTime, so
						// the procedure parameter must accept that type.
						comm.Parameters.AddWithValue("@F_Comprobante", f_comprobante);
						comm.Parameters.AddWithValue("@ComprobanteNombre", comprobantenombre);
						// For example, a caller that only cares about the folder still has to pass
						// n_comprobante, and passing 0 sends the value 0 to the procedure, not
						// NULL.
						comm.Parameters.AddWithValue("@N_Comprobante", n_comprobante);
						comm.Parameters.AddWithValue("@Tipo_Concepto", tipo_concepto);
						comm.Parameters.AddWithValue("@Concepto", concepto);
						comm.Parameters.AddWithValue("@SubTotal", subtotal);
						comm.Parameters.AddWithValue("@IVA_Gral_orig", iva_gral_orig);
						comm.Parameters.AddWithValue("@Detalle", detalle);
						// The reader opens only after all nine parameters are bound; the rows are
						// then mapped the same way as in the other list reads.
						reader = comm.ExecuteReader();
                        
                        while(reader.Read())
                        {
                            Facturacion_Otros_Gastos tabla = new Facturacion_Otros_Gastos();
										
							if (!Convert.IsDBNull(reader["Carpeta"]))
							{
								tabla.Carpeta  = reader["Carpeta"].ToString();
							}
							
							if (!Convert.IsDBNull(reader["F_Comprobante"]))
							{
								tabla.F_Comprobante = Convert.ToDateTime(reader["F_Comprobante"]);
							}
							
							if (!Convert.IsDBNull(reader["ComprobanteNombre"]))
							{
								tabla.ComprobanteNombre  = reader["ComprobanteNombre"].ToString();
							}
							
							if (!Convert.IsDBNull(reader["N_Comprobante"]))
							{
								tabla.N_Comprobante = Convert.ToDecimal(reader["N_Comprobante"]);
							}
							
							if (!Convert.IsDBNull(reader["Tipo_Concepto"]))
							{
								tabla.Tipo_Concepto = Convert.ToDecimal(reader["Tipo_Concepto"]);
							}
							
							if (!Convert.IsDBNull(reader["Concepto"]))
							{
								tabla.Concepto  = reader["Concepto"].ToString();
							}
							
							if (!Convert.IsDBNull(reader["SubTotal"]))
							{
								tabla.SubTotal = Convert.ToDecimal(reader["SubTotal"]);
							}
							
							if (!Convert.IsDBNull(reader["IVA_Gral_orig"]))
							{
								tabla.IVA_Gral_orig = Convert.ToDecimal(reader["IVA_Gral_orig"]);
							}
							
							if (!Convert.IsDBNull(reader["Detalle"]))
							{
								tabla.Detalle  = reader["Detalle"].ToString();
							}
							// Rows are appended in the order the procedure returns them; nothing
							// here sorts them or removes duplicates.
							lst.Add(tabla);
                        }
						return lst;
					}
				}
			} 
			catch(Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "Facturacion_Otros_GastosDA->SelectBy");
				return null; 
			}
			finally
			{
                if (reader != null)
                {
                    reader.Close();
                }
			}
		}
		//-------------------------------------------------------
		
        public static List<Facturacion_Otros_Gastos> SelectAll()
        {
            // Binds no parameters, so the whole result of the load-all procedure is read into
            // memory as one list before the method returns.
            SqlDataReader reader = null;
            try
            {
                
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();

                        List<Facturacion_Otros_Gastos> lst = new List<Facturacion_Otros_Gastos>();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "proc_Facturacion_Otros_GastosLoadAll";
                        comm.CommandTimeout = 90;
                        // With no filter, every row the procedure returns is read and mapped
                        // before the connection is released, so memory use grows with the table.
                        reader = comm.ExecuteReader();
                        
                        while(reader.Read())
                        {
                            Facturacion_Otros_Gastos tabla = new Facturacion_Otros_Gastos();
										
							if (!Convert.IsDBNull(reader["Carpeta"]))
							{
								tabla.Carpeta  = reader["Carpeta"].ToString();
							}
							
							if (!Convert.IsDBNull(reader["F_Comprobante"]))
							{
								tabla.F_Comprobante = Convert.ToDateTime(reader["F_Comprobante"]);
							}
							
							if (!Convert.IsDBNull(reader["ComprobanteNombre"]))
							{
								tabla.ComprobanteNombre  = reader["ComprobanteNombre"].ToString();
							}
							
							if (!Convert.IsDBNull(reader["N_Comprobante"]))
							{
								tabla.N_Comprobante = Convert.ToDecimal(reader["N_Comprobante"]);
							}
							
							if (!Convert.IsDBNull(reader["Tipo_Concepto"]))
							{
								tabla.Tipo_Concepto = Convert.ToDecimal(reader["Tipo_Concepto"]);
							}
							
							if (!Convert.IsDBNull(reader["Concepto"]))
							{
								tabla.Concepto  = reader["Concepto"].ToString();
							}
							
							if (!Convert.IsDBNull(reader["SubTotal"]))
							{
								tabla.SubTotal = Convert.ToDecimal(reader["SubTotal"]);
							}
							
							if (!Convert.IsDBNull(reader["IVA_Gral_orig"]))
							{
								tabla.IVA_Gral_orig = Convert.ToDecimal(reader["IVA_Gral_orig"]);
							}
							
							if (!Convert.IsDBNull(reader["Detalle"]))
							{
								tabla.Detalle  = reader["Detalle"].ToString();
							}
							lst.Add(tabla);
                        }
						return lst;
					}
				}
			} 
			catch(Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "Facturacion_Otros_GastosDA->SelectAll");
				// As with the other readers, null means failure and an empty list means the
				// procedure returned no rows.
				return null; 
			}
			finally
			{
                if (reader != null)
                {
                    reader.Close();
                }
			}
		}
		//-------------------------------------------------------
		
		public static int Facturacion_Otros_GastosDeleteById(string carpeta)
		{
			// Deletes by folder alone; the parameter is bound before the timeout is set, and that
			// order has no effect because both take effect only when the command runs.
			try
			{
				using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand comm = new SqlCommand())
					{
						conn.Open();
						comm.Connection = conn;
						comm.CommandType = CommandType.StoredProcedure;
						comm.CommandText = "proc_Facturacion_Otros_GastosDelete";
						comm.Parameters.AddWithValue("@Carpeta", carpeta);
						comm.CommandTimeout = 90;												
						// Returns the affected-row count, or -1 when an exception is caught.
						return comm.ExecuteNonQuery();
					}
				}
			}
			catch(Exception ex) 
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "Facturacion_Otros_GastosDA->Facturacion_Otros_GastosDeleteById");
				// A result of 0 means nothing matched the folder only if the procedure reports row
				// counts; -1 here means an exception was caught.
				return -1; 
			}		
		}
		//-------------------------------------------------------		
		
        public static Facturacion_Otros_Gastos Facturacion_Otros_GastosSelectById(string carpeta)
        {
            // Looks up one record by folder through the primary-key procedure and returns the
            // mapped first row, or null when no row comes back or when an error occurs.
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
                        comm.CommandText = "proc_Facturacion_Otros_GastosLoadByPrimaryKey";
                        comm.Parameters.AddWithValue("@Carpeta", carpeta);
                        comm.CommandTimeout = 90;
                        reader = comm.ExecuteReader();

                        // Only the first row is mapped; any further rows are discarded when the
                        // reader closes.
                        if (reader.Read())
                        {
                            // The mapping is the same as in the list readers, but it returns right
                            // after the first row instead of collecting more.
                            Facturacion_Otros_Gastos tabla = new Facturacion_Otros_Gastos();

                            if (!Convert.IsDBNull(reader["Carpeta"]))
                            {
                                tabla.Carpeta = reader["Carpeta"].ToString();
                            }

                            if (!Convert.IsDBNull(reader["F_Comprobante"]))
                            {
                                tabla.F_Comprobante = Convert.ToDateTime(reader["F_Comprobante"]);
                            }

                            if (!Convert.IsDBNull(reader["ComprobanteNombre"]))
                            {
                                tabla.ComprobanteNombre = reader["ComprobanteNombre"].ToString();
                            }

                            if (!Convert.IsDBNull(reader["N_Comprobante"]))
                            {
                                tabla.N_Comprobante = Convert.ToDecimal(reader["N_Comprobante"]);
                            }

                            if (!Convert.IsDBNull(reader["Tipo_Concepto"]))
                            {
                                tabla.Tipo_Concepto = Convert.ToDecimal(reader["Tipo_Concepto"]);
                            }

                            if (!Convert.IsDBNull(reader["Concepto"]))
                            {
                                tabla.Concepto = reader["Concepto"].ToString();
                            }

                            if (!Convert.IsDBNull(reader["SubTotal"]))
                            {
                                tabla.SubTotal = Convert.ToDecimal(reader["SubTotal"]);
                            }

                            if (!Convert.IsDBNull(reader["IVA_Gral_orig"]))
                            {
                                tabla.IVA_Gral_orig = Convert.ToDecimal(reader["IVA_Gral_orig"]);
                            }

                            if (!Convert.IsDBNull(reader["Detalle"]))
                            {
                                tabla.Detalle = reader["Detalle"].ToString();
                            }
                            return tabla;
                        }
                        // Getting here means the procedure returned no rows; the caller receives
                        // the same null as on failure, so only the log can tell "not found" from
                        // "failed".
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // The caption is shared with ExistById, so the message box alone does not show
                // which of the two failed.
                MessageBox.Show(ex.Message, "Facturacion_Otros_GastosDA->Facturacion_Otros_Gastos");
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

		//-------------------------------------------------------	
		
		public static bool ExistById(string carpeta)
		{
			// Uses the same primary-key procedure as Facturacion_Otros_GastosSelectById, so for
			// the same data it is true exactly when that lookup would return an object.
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
						comm.CommandText = "proc_Facturacion_Otros_GastosLoadByPrimaryKey";
						comm.Parameters.AddWithValue("@Carpeta", carpeta);
						comm.CommandTimeout = 90;												
						reader = comm.ExecuteReader();  
						
						// Only whether a first row exists matters here; none of its columns are
						// read.
						if(reader.Read())
						{
							return true;
						}
						return false; 
					}
				}
			} 
			catch(Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "Facturacion_Otros_GastosDA->Facturacion_Otros_Gastos");
				// Answering true on failure means that a check run before an insert treats a
				// database error the same as an existing record and does not insert.
				return true; 
			}
			finally
			{
                // The reader is still null when the failure came before ExecuteReader, for example
                // when Open throws, so it must be checked before Close.
                if (reader != null)
                {
                    reader.Close();
                }
			}
		}
    }
	//-------------------------------------------------------
}
