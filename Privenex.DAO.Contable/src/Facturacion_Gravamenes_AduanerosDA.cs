/*
 * Reads and writes Facturacion_Gravamenes_Aduaneros records through SQL Server stored procedures,
 * using one command per call. Each method opens the connection from Configuracion.Connection
 * inside a using block, sets a 90-second timeout and binds parameters by name. It then either runs
 * a non-query or reads rows column by column into new entities, skipping NULL columns. Lookups key
 * on Carpeta, while the LoadDynamically procedure also takes the other eight columns as filters.
 * Exceptions raised by the queries are caught and logged, usually also shown in a MessageBox, and
 * turned into a sentinel result: -1, null or true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.DAO;
using Privenex.Util.Log;
using Privenex.Util;

namespace Privenex.DAO.Contable
{
    /// <summary>
    /// Holds no fields and only static methods, so calls share nothing but the database and need no
    /// set-up or call order.
    /// </summary>
    public static class Facturacion_Gravamenes_AduanerosDA
    {
        /// <summary>
        /// Inserta un registro.
        /// </summary>
        public static int Facturacion_Gravamenes_AduanerosInsert(Facturacion_Gravamenes_Aduaneros facturacion_gravamenes_aduaneros)
        {
            try
            {
                // The connection is disposed when this using block ends, on success or exception,
                // so the method never hands an open connection back to its caller.
                using (SqlConnection _connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        // The connection must be open before ExecuteNonQuery runs; the command
                        // settings below only need to be in place before that call.
                        _connection.Open();
                        command.Connection = _connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_Facturacion_Gravamenes_AduanerosInsert";
                        // 90 seconds instead of the SqlClient default of 30; every command in this
                        // class uses the same value.
                        command.CommandTimeout = 90;

						// Parameters are bound by name, and AddWithValue infers their SQL types
						// from the entity's property values, so each name must match a parameter
						// of proc_Facturacion_Gravamenes_AduanerosInsert. A reference property
						// that is null leaves its parameter without a value, and SqlClient then
						// omits it from the call.
						command.Parameters.AddWithValue("@Carpeta",facturacion_gravamenes_aduaneros.Carpeta); 
						command.Parameters.AddWithValue("@F_Comprobante",facturacion_gravamenes_aduaneros.F_Comprobante); 
						command.Parameters.AddWithValue("@ComprobanteNombre",facturacion_gravamenes_aduaneros.ComprobanteNombre); 
						command.Parameters.AddWithValue("@N_Comprobante",facturacion_gravamenes_aduaneros.N_Comprobante); 
						command.Parameters.AddWithValue("@Tipo_Concepto",facturacion_gravamenes_aduaneros.Tipo_Concepto); 
						command.Parameters.AddWithValue("@Concepto",facturacion_gravamenes_aduaneros.Concepto); 
						command.Parameters.AddWithValue("@SubTotal",facturacion_gravamenes_aduaneros.SubTotal); 
						command.Parameters.AddWithValue("@IVA_Gral_orig",facturacion_gravamenes_aduaneros.IVA_Gral_orig); 
						command.Parameters.AddWithValue("@Detalle",facturacion_gravamenes_aduaneros.Detalle); 
						// Captures the procedure's RETURN value; SQL Server returns 0 when a
						// procedure ends without an explicit RETURN.
						SqlParameter param1 = command.Parameters.Add("@Return", SqlDbType.Int);
                        param1.Direction = ParameterDirection.ReturnValue;
                        command.ExecuteNonQuery();

                        // Positive return codes are logged and mapped to -1, and zero or negative
                        // codes pass through unchanged. For example, RETURN 3 gives -1, RETURN 0
                        // gives 0, and RETURN -5 gives -5.
                        if (Convert.ToInt32(param1.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        else
                            return Convert.ToInt32(param1.Value);
                    }
                }
            }catch(Exception ex)
            {
                // Logs first, then shows a modal MessageBox, which blocks the calling thread until
                // the user dismisses it, so the -1 reaches the caller only after that.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gravamenes_AduanerosDA->Facturacion_Gravamenes_AduanerosInsert");
                // The same -1 as a positive return code, so callers get one failure value for both
                // paths.
                return -1;
            }
        }

        /// <summary>
        /// Actualiza un registro por llave primaria.
        /// </summary>
        public static int Facturacion_Gravamenes_AduanerosUpDate(Facturacion_Gravamenes_Aduaneros facturacion_gravamenes_aduaneros)
        {
            try
            {
                using (SqlConnection _connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        _connection.Open();
                        command.Connection = _connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_Facturacion_Gravamenes_AduanerosUpdate";
                        command.CommandTimeout = 90;

						// Binds the same nine named values as the insert, taken from the entity;
						// which row changes is decided inside
						// proc_Facturacion_Gravamenes_AduanerosUpdate.
						command.Parameters.AddWithValue("@Carpeta",facturacion_gravamenes_aduaneros.Carpeta); 
						command.Parameters.AddWithValue("@F_Comprobante",facturacion_gravamenes_aduaneros.F_Comprobante); 
						command.Parameters.AddWithValue("@ComprobanteNombre",facturacion_gravamenes_aduaneros.ComprobanteNombre); 
						command.Parameters.AddWithValue("@N_Comprobante",facturacion_gravamenes_aduaneros.N_Comprobante); 
						command.Parameters.AddWithValue("@Tipo_Concepto",facturacion_gravamenes_aduaneros.Tipo_Concepto); 
						command.Parameters.AddWithValue("@Concepto",facturacion_gravamenes_aduaneros.Concepto); 
						command.Parameters.AddWithValue("@SubTotal",facturacion_gravamenes_aduaneros.SubTotal); 
						command.Parameters.AddWithValue("@IVA_Gral_orig",facturacion_gravamenes_aduaneros.IVA_Gral_orig); 
						command.Parameters.AddWithValue("@Detalle",facturacion_gravamenes_aduaneros.Detalle); 
					// Returns the rows-affected count reported by SqlClient: 1 when one row
					// changed, 0 when none matched. A procedure running with SET NOCOUNT ON
					// reports -1, the same value as the catch path below.
					return command.ExecuteNonQuery();
                    }
                }
            }catch(Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gravamenes_AduanerosDA->Facturacion_Gravamenes_AduanerosUpDate");
                return -1;
            }
        }

        /// <summary>
        /// Lista todos los registros que cumplen el criterio indicado.
        /// </summary>
        public static List<Facturacion_Gravamenes_Aduaneros> SelectByCarpeta(string carpeta)
        {
            // Two-level handling: the inner catch deals with query and mapping errors, and this
            // outer try only sees what escapes it, such as an exception thrown by reader.Close()
            // in the inner finally. That path logs without a message box and also returns null.
            try
            {
                // Declared outside the using blocks so the finally can close it even when reading
                // fails part-way.
                SqlDataReader reader = null;
                try
                {
                    using (SqlConnection _connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            _connection.Open();
                            // Created before execution, so a query with no matching rows returns
                            // an empty list, not null; null always means an error.
                            List<Facturacion_Gravamenes_Aduaneros> lst = new List<Facturacion_Gravamenes_Aduaneros>();

                            command.Connection = _connection;
                            command.CommandType = CommandType.StoredProcedure;
                            // Unlike the other queries, this one calls
                            // sp_Facturacion_Gravamenes_Aduaneros_Consulta_SG with a parameter
                            // named @Carpeta_Numero. Its result must still contain all nine column
                            // names read below, since reader["name"] throws for a missing column
                            // and that ends in the null return.
                            command.CommandText = "sp_Facturacion_Gravamenes_Aduaneros_Consulta_SG";
                            command.CommandTimeout = 90;

                            command.Parameters.AddWithValue("@Carpeta_Numero",carpeta);

				            reader = command.ExecuteReader();

				            while (reader.Read())
				            {
                                Facturacion_Gravamenes_Aduaneros entity = new Facturacion_Gravamenes_Aduaneros();

                                // Each column is copied only when it is not NULL, so a NULL leaves
                                // the property at whatever value a new entity starts with.
                                if (!Convert.IsDBNull(reader["Carpeta"]))
						        {
							       entity.Carpeta = reader["Carpeta"].ToString();
						        } 
                                if (!Convert.IsDBNull(reader["F_Comprobante"]))
						        {
							       entity.F_Comprobante = Convert.ToDateTime(reader["F_Comprobante"]);
						        } 
                                if (!Convert.IsDBNull(reader["ComprobanteNombre"]))
						        {
							       entity.ComprobanteNombre = reader["ComprobanteNombre"].ToString();
						        } 
                                if (!Convert.IsDBNull(reader["N_Comprobante"]))
						        {
							       // Convert.ToDecimal works from the column's own CLR type: an
							       // int column holding 7 becomes 7m, while a value that isn't
							       // numeric throws and the method returns null.
							       entity.N_Comprobante = Convert.ToDecimal(reader["N_Comprobante"]);
						        } 
                                if (!Convert.IsDBNull(reader["Tipo_Concepto"]))
						        {
							       entity.Tipo_Concepto = Convert.ToDecimal(reader["Tipo_Concepto"]);
						        } 
                                if (!Convert.IsDBNull(reader["Concepto"]))
						        {
							       entity.Concepto = reader["Concepto"].ToString();
						        } 
                                if (!Convert.IsDBNull(reader["SubTotal"]))
						        {
							       entity.SubTotal = Convert.ToDecimal(reader["SubTotal"]);
						        } 
                                if (!Convert.IsDBNull(reader["IVA_Gral_orig"]))
						        {
							       entity.IVA_Gral_orig = Convert.ToDecimal(reader["IVA_Gral_orig"]);
						        } 
                                if (!Convert.IsDBNull(reader["Detalle"]))
						        {
							       entity.Detalle = reader["Detalle"].ToString();
						        }
                                lst.Add(entity);
				            }
                            return lst;
                        }
                    }
			    }
			    catch(Exception exsql)
			    {
                    // Errors from opening, executing or mapping end here: logged, shown in a
                    // message box, and returned as null.
                    MyLog.getLog().Error("Error:" + exsql.Message);
				    MessageBox.Show(exsql.Message, "Facturacion_Gravamenes_AduanerosDA->SelectByFacturacion_Gravamenes_Aduaneros");
				    return null;
			    }
			    finally
			    {
				    // Runs after the using blocks have already disposed the command and
				    // connection.
				    if (reader != null)
				    {
					    reader.Close();
				    }
			    }
            }catch(Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Verifica la existencia de un registro
        /// </summary>
        public static bool ExistByCarpeta(string carpeta)
        {
            // Same two-level handling as SelectByCarpeta, but every error path returns true, so
            // callers can't tell "exists" from "failed".
            try
            {
                SqlDataReader reader = null;
                try
                {
                    using (SqlConnection _connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            _connection.Open();

                            command.Connection = _connection;
                            command.CommandType = CommandType.StoredProcedure;
                            // Uses the dynamic-filter procedure with only Carpeta set; the other
                            // eight parameters are sent explicitly as SQL NULL through
                            // DBNull.Value rather than being omitted.
                            command.CommandText = "proc_Facturacion_Gravamenes_AduanerosLoadDynamically";
                            command.CommandTimeout = 90;

                            command.Parameters.AddWithValue("@Carpeta",carpeta);
                            command.Parameters.AddWithValue("@F_Comprobante",DBNull.Value);
                            command.Parameters.AddWithValue("@ComprobanteNombre",DBNull.Value);
                            command.Parameters.AddWithValue("@N_Comprobante",DBNull.Value);
                            command.Parameters.AddWithValue("@Tipo_Concepto",DBNull.Value);
                            command.Parameters.AddWithValue("@Concepto",DBNull.Value);
                            command.Parameters.AddWithValue("@SubTotal",DBNull.Value);
                            command.Parameters.AddWithValue("@IVA_Gral_orig",DBNull.Value);
                            command.Parameters.AddWithValue("@Detalle",DBNull.Value);

				            reader = command.ExecuteReader();

				            // Only the first row is checked; one match or many both give true.
				            if (reader.Read())
				            {
					            return true;
				            }
				            return false;
                        }
                    }
			    }
			    catch(Exception exsql)
			    {
                    MyLog.getLog().Error("Error:" + exsql.Message);
				    MessageBox.Show(exsql.Message, "Facturacion_Gravamenes_AduanerosDA->ExistByFacturacion_Gravamenes_Aduaneros");
				    return true;
			    }
			    finally
			    {
				    if (reader != null)
				    {
					    reader.Close();
				    }
			    }
            }catch(Exception ex)
            {
                // Reached only when something escapes the inner handler, for example
                // reader.Close() throwing; it logs without a message box and still returns true.
                MyLog.getLog().Error("Error:" + ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Lista todos los registros que cumplen el criterio indicado.
        /// </summary>
        public static List<Facturacion_Gravamenes_Aduaneros> SelectBy(string carpeta)
        {
            // Declared before the try so the finally can close it after a partial read.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection _connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        _connection.Open();
                        List<Facturacion_Gravamenes_Aduaneros> lst = new List<Facturacion_Gravamenes_Aduaneros>();

                        command.Connection = _connection;
                        command.CommandType = CommandType.StoredProcedure;
                        // Same procedure and NULL filters as ExistByCarpeta, so for the same data
                        // ExistByCarpeta(c) is true exactly when this returns a non-empty list.
                        command.CommandText = "proc_Facturacion_Gravamenes_AduanerosLoadDynamically";
                        command.CommandTimeout = 90;

                        command.Parameters.AddWithValue("@Carpeta",carpeta);
                        command.Parameters.AddWithValue("@F_Comprobante",DBNull.Value);
                        command.Parameters.AddWithValue("@ComprobanteNombre",DBNull.Value);
                        command.Parameters.AddWithValue("@N_Comprobante",DBNull.Value);
                        command.Parameters.AddWithValue("@Tipo_Concepto",DBNull.Value);
                        command.Parameters.AddWithValue("@Concepto",DBNull.Value);
                        command.Parameters.AddWithValue("@SubTotal",DBNull.Value);
                        command.Parameters.AddWithValue("@IVA_Gral_orig",DBNull.Value);
                        command.Parameters.AddWithValue("@Detalle",DBNull.Value);

				        reader = command.ExecuteReader();

				        // Column mapping matches SelectByCarpeta: NULL columns are skipped, text
				        // goes through ToString, and dates and numbers go through Convert.
				        while (reader.Read())
				        {
                            Facturacion_Gravamenes_Aduaneros entity = new Facturacion_Gravamenes_Aduaneros();

                            if (!Convert.IsDBNull(reader["Carpeta"]))
						    {
							   entity.Carpeta = reader["Carpeta"].ToString();
						    } 
                            if (!Convert.IsDBNull(reader["F_Comprobante"]))
						    {
							   entity.F_Comprobante = Convert.ToDateTime(reader["F_Comprobante"]);
						    } 
                            if (!Convert.IsDBNull(reader["ComprobanteNombre"]))
						    {
							   entity.ComprobanteNombre = reader["ComprobanteNombre"].ToString();
						    } 
                            if (!Convert.IsDBNull(reader["N_Comprobante"]))
						    {
							   entity.N_Comprobante = Convert.ToDecimal(reader["N_Comprobante"]);
						    } 
                            if (!Convert.IsDBNull(reader["Tipo_Concepto"]))
						    {
							   entity.Tipo_Concepto = Convert.ToDecimal(reader["Tipo_Concepto"]);
						    } 
                            if (!Convert.IsDBNull(reader["Concepto"]))
						    {
							   entity.Concepto = reader["Concepto"].ToString();
						    } 
                            if (!Convert.IsDBNull(reader["SubTotal"]))
						    {
							   entity.SubTotal = Convert.ToDecimal(reader["SubTotal"]);
						    } 
                            if (!Convert.IsDBNull(reader["IVA_Gral_orig"]))
						    {
							   entity.IVA_Gral_orig = Convert.ToDecimal(reader["IVA_Gral_orig"]);
						    } 
                            if (!Convert.IsDBNull(reader["Detalle"]))
						    {
							   entity.Detalle = reader["Detalle"].ToString();
						    }
                            lst.Add(entity);
				        }
                        // Empty when no rows match; null comes only from the catch block.
                        return lst;
                    }
                }
            }catch(Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gravamenes_AduanerosDA->SelectBy");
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
        /// Lista todos los registros que cumplen el criterio indicado.
        /// </summary>
        /// <returns>Retorna un conjunto de registros indicados</returns>
        public static List<Facturacion_Gravamenes_Aduaneros> SelectBy(string carpeta, DateTime f_comprobante, string comprobantenombre, decimal n_comprobante, decimal tipo_concepto, string concepto, decimal subtotal, decimal iva_gral_orig, string detalle)
        {
            // Reader is closed in the finally whether mapping completes or throws.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection _connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        _connection.Open();
                        List<Facturacion_Gravamenes_Aduaneros> lst = new List<Facturacion_Gravamenes_Aduaneros>();

                        command.Connection = _connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_Facturacion_Gravamenes_AduanerosLoadDynamically";
                        command.CommandTimeout = 90;

                        // Every filter is sent with a concrete value. The DateTime and decimal
                        // arguments can't be null, so F_Comprobante, N_Comprobante, Tipo_Concepto,
                        // SubTotal and IVA_Gral_orig can never go out as SQL NULL the way they do
                        // in the one-argument overload. A null string argument leaves its
                        // parameter without a value, and SqlClient omits it from the call.
                        command.Parameters.AddWithValue("@Carpeta",carpeta);
                        command.Parameters.AddWithValue("@F_Comprobante",f_comprobante);
                        command.Parameters.AddWithValue("@ComprobanteNombre",comprobantenombre);
                        command.Parameters.AddWithValue("@N_Comprobante",n_comprobante);
                        command.Parameters.AddWithValue("@Tipo_Concepto",tipo_concepto);
                        command.Parameters.AddWithValue("@Concepto",concepto);
                        command.Parameters.AddWithValue("@SubTotal",subtotal);
                        command.Parameters.AddWithValue("@IVA_Gral_orig",iva_gral_orig);
                        command.Parameters.AddWithValue("@Detalle",detalle);

				        reader = command.ExecuteReader();

				        // One new entity per row, mapped the same way as in the other queries.
				        while (reader.Read())
				        {
                            Facturacion_Gravamenes_Aduaneros entity = new Facturacion_Gravamenes_Aduaneros();

                            if (!Convert.IsDBNull(reader["Carpeta"]))
						    {
							   entity.Carpeta = reader["Carpeta"].ToString();
						    } 
                            if (!Convert.IsDBNull(reader["F_Comprobante"]))
						    {
							   entity.F_Comprobante = Convert.ToDateTime(reader["F_Comprobante"]);
						    } 
                            if (!Convert.IsDBNull(reader["ComprobanteNombre"]))
						    {
							   entity.ComprobanteNombre = reader["ComprobanteNombre"].ToString();
						    } 
                            if (!Convert.IsDBNull(reader["N_Comprobante"]))
						    {
							   entity.N_Comprobante = Convert.ToDecimal(reader["N_Comprobante"]);
						    } 
                            if (!Convert.IsDBNull(reader["Tipo_Concepto"]))
						    {
							   entity.Tipo_Concepto = Convert.ToDecimal(reader["Tipo_Concepto"]);
						    } 
                            if (!Convert.IsDBNull(reader["Concepto"]))
						    {
							   entity.Concepto = reader["Concepto"].ToString();
						    } 
                            if (!Convert.IsDBNull(reader["SubTotal"]))
						    {
							   entity.SubTotal = Convert.ToDecimal(reader["SubTotal"]);
						    } 
                            if (!Convert.IsDBNull(reader["IVA_Gral_orig"]))
						    {
							   entity.IVA_Gral_orig = Convert.ToDecimal(reader["IVA_Gral_orig"]);
						    } 
                            if (!Convert.IsDBNull(reader["Detalle"]))
						    {
							   entity.Detalle = reader["Detalle"].ToString();
						    }
                            lst.Add(entity);
				        }
                        // Empty list when nothing matches all nine values; null only after an
                        // error.
                        return lst;
                    }
                }
            }catch(Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gravamenes_AduanerosDA->SelectBy");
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
        /// Obtiene todos los registros de la tabla
        /// </summary>
        public static List<Facturacion_Gravamenes_Aduaneros> SelectAll()
        {
            // Reads every row the LoadAll procedure returns into memory at once.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection _connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        _connection.Open();
                        List<Facturacion_Gravamenes_Aduaneros> lst = new List<Facturacion_Gravamenes_Aduaneros>();

                        command.Connection = _connection;
                        command.CommandType = CommandType.StoredProcedure;
                        // No parameters are bound, and the procedure's whole result becomes the
                        // list, one entity per row.
                        command.CommandText = "proc_Facturacion_Gravamenes_AduanerosLoadAll";
                        command.CommandTimeout = 90;
				        reader = command.ExecuteReader();

				        // A reader with no rows leaves the loop at once, giving an empty list.
				        while (reader.Read())
				        {
                            Facturacion_Gravamenes_Aduaneros entity = new Facturacion_Gravamenes_Aduaneros();

                            if (!Convert.IsDBNull(reader["Carpeta"]))
						    {
							   entity.Carpeta = reader["Carpeta"].ToString();
						    } 
                            if (!Convert.IsDBNull(reader["F_Comprobante"]))
						    {
							   entity.F_Comprobante = Convert.ToDateTime(reader["F_Comprobante"]);
						    } 
                            if (!Convert.IsDBNull(reader["ComprobanteNombre"]))
						    {
							   entity.ComprobanteNombre = reader["ComprobanteNombre"].ToString();
						    } 
                            if (!Convert.IsDBNull(reader["N_Comprobante"]))
						    {
							   entity.N_Comprobante = Convert.ToDecimal(reader["N_Comprobante"]);
						    } 
                            if (!Convert.IsDBNull(reader["Tipo_Concepto"]))
						    {
							   entity.Tipo_Concepto = Convert.ToDecimal(reader["Tipo_Concepto"]);
						    } 
                            if (!Convert.IsDBNull(reader["Concepto"]))
						    {
							   entity.Concepto = reader["Concepto"].ToString();
						    } 
                            if (!Convert.IsDBNull(reader["SubTotal"]))
						    {
							   entity.SubTotal = Convert.ToDecimal(reader["SubTotal"]);
						    } 
                            if (!Convert.IsDBNull(reader["IVA_Gral_orig"]))
						    {
							   entity.IVA_Gral_orig = Convert.ToDecimal(reader["IVA_Gral_orig"]);
						    } 
                            if (!Convert.IsDBNull(reader["Detalle"]))
						    {
							   entity.Detalle = reader["Detalle"].ToString();
						    }
                            lst.Add(entity);
				        }
                        // Returned from inside the using blocks; the connection is disposed and
                        // the finally closes the reader before the caller receives the list.
                        return lst;
                    }
                }
            }catch(Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gravamenes_AduanerosDA->SelectAll");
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
        /// Elimina un registro por llave primaria.
        /// </summary>
        public static int Facturacion_Gravamenes_AduanerosDeleteById(string carpeta)
        {
            try
            {
                using (SqlConnection _connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        _connection.Open();
                        command.Connection = _connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_Facturacion_Gravamenes_AduanerosDelete";
                        // Only Carpeta identifies the rows to remove; the parameter and timeout
                        // both just need to be set before execution.
                        command.Parameters.AddWithValue("@Carpeta", carpeta);
                        command.CommandTimeout = 90;

                        // Rows affected as reported by SqlClient, so 0 means no row matched
                        // carpeta. A -1 comes either from the catch block or from a procedure
                        // running with SET NOCOUNT ON.
                        return command.ExecuteNonQuery();
                    }
                }
            }catch(Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gravamenes_AduanerosDA->Facturacion_Gravamenes_AduanerosDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Obtiene un registro segun su llave primaria.
        /// </summary>
        public static Facturacion_Gravamenes_Aduaneros Facturacion_Gravamenes_AduanerosSelectById(string carpeta)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection _connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        _connection.Open();
                        command.Connection = _connection;
                        command.CommandType = CommandType.StoredProcedure;
                        // Reads through LoadByPrimaryKey and maps at most one row; any further
                        // rows the procedure returns are ignored.
                        command.CommandText = "proc_Facturacion_Gravamenes_AduanerosLoadByPrimaryKey";
                        command.Parameters.AddWithValue("@Carpeta", carpeta);
                        command.CommandTimeout = 90;
                        reader = command.ExecuteReader();

				        // A single Read: the first row becomes the result.
				        if (reader.Read())
				        {
                            Facturacion_Gravamenes_Aduaneros entity = new Facturacion_Gravamenes_Aduaneros();
                            if (!Convert.IsDBNull(reader["Carpeta"]))
						    {
							    entity.Carpeta = reader["Carpeta"].ToString();
						    }
                            if (!Convert.IsDBNull(reader["F_Comprobante"]))
						    {
							    entity.F_Comprobante = Convert.ToDateTime(reader["F_Comprobante"]);
						    }
                            if (!Convert.IsDBNull(reader["ComprobanteNombre"]))
						    {
							    entity.ComprobanteNombre = reader["ComprobanteNombre"].ToString();
						    }
                            if (!Convert.IsDBNull(reader["N_Comprobante"]))
						    {
							    entity.N_Comprobante = Convert.ToDecimal(reader["N_Comprobante"]);
						    }
                            if (!Convert.IsDBNull(reader["Tipo_Concepto"]))
						    {
							    entity.Tipo_Concepto = Convert.ToDecimal(reader["Tipo_Concepto"]);
						    }
                            if (!Convert.IsDBNull(reader["Concepto"]))
						    {
							    entity.Concepto = reader["Concepto"].ToString();
						    }
                            if (!Convert.IsDBNull(reader["SubTotal"]))
						    {
							    entity.SubTotal = Convert.ToDecimal(reader["SubTotal"]);
						    }
                            if (!Convert.IsDBNull(reader["IVA_Gral_orig"]))
						    {
							    entity.IVA_Gral_orig = Convert.ToDecimal(reader["IVA_Gral_orig"]);
						    }
                            if (!Convert.IsDBNull(reader["Detalle"]))
						    {
							    entity.Detalle = reader["Detalle"].ToString();
						    }
                            // Returned with NULL columns left unset, the same as in the list
                            // queries.
                            return entity;
				        }
                        else
                        {
                            // null both when no row matches and when an error occurs below, so a
                            // null result alone doesn't say which.
                            return null;
                        }
                    }

                }
            }catch(Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gravamenes_AduanerosDA->Facturacion_Gravamenes_Aduaneros");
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
        /// Verifica la existencia de un registro
        /// </summary>
        public static bool ExistById(string carpeta)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection _connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {

                        _connection.Open();
                        command.Connection = _connection;
                        command.CommandType = CommandType.StoredProcedure;
                        // Same procedure and parameter as
                        // Facturacion_Gravamenes_AduanerosSelectById, but no column is read; only
                        // whether a first row exists matters.
                        command.CommandText = "proc_Facturacion_Gravamenes_AduanerosLoadByPrimaryKey";
                        command.Parameters.AddWithValue("@Carpeta", carpeta);
                        command.CommandTimeout = 90;
     

				        reader = command.ExecuteReader();
				        // True for one or more rows, false for none.
				        if (reader.Read())
				        {
					        return true;
				        }
				        return false;
                    }
                }
            }catch(Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gravamenes_AduanerosDA->Facturacion_Gravamenes_Aduaneros");
                // An error returns true, so a failed lookup looks like an existing record.
                // ExistByCarpeta answers the same question through LoadDynamically instead of
                // LoadByPrimaryKey.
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
    }
}
