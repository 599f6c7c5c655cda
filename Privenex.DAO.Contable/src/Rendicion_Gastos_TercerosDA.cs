/*
 * Maps third-party expense settlement rows between SQL Server stored procedures and
 * Rendicion_Gastos_Terceros objects, keyed by a folder number string. One extra lookup returns a
 * folder's client data as a CarpetaMovimientoContable. Every method takes a connection from
 * Configuracion.Connection, runs one stored procedure with a 90-second timeout, and disposes the
 * command and connection through using blocks. Readers copy a column only when it is not DBNull,
 * so a NULL column leaves that property at its default. Failures never reach the caller: they are
 * logged through MyLog, most are also shown in a MessageBox, and they become -1 for writes, null
 * for reads or true for existence checks.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace Privenex.DAO.Contable
{
    /// <summary>
    /// Static class with no fields, so callers need no instance and no setup before calling any
    /// member.
    /// </summary>
    public static class Rendicion_Gastos_TercerosDA
    {
        #region Insert
				/// <summary>
				/// Sends the eight properties of the settlement to the insert procedure and reads
				/// the procedure's RETURN value through a ReturnValue parameter. The result is that
				/// value when it is zero or negative. It is -1 when the value is positive or when
				/// any exception occurs. In the exception case the message is also shown in a
				/// MessageBox, which blocks the calling thread until the user dismisses it.
				/// </summary>
				public static Int32 Rendicion_Gastos_TercerosInsert(Rendicion_Gastos_Terceros rendicion_gastos_terceros)
				{
					try
					{
						// The using blocks dispose the command and connection on every exit path,
						// including the returns inside them.
						using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand cmd = new SqlCommand())
                    {
						// The connection must be open before ExecuteNonQuery. If Open throws, the
						// catch below turns the failure into -1.
						conn.Open();
						cmd.Connection = conn;
						cmd.CommandType = System.Data.CommandType.StoredProcedure;
						cmd.CommandText = "proc_Rendicion_Gastos_TercerosInsert";
                        cmd.CommandTimeout = 90;

                        
						// AddWithValue infers each SQL type from the CLR type of the property. For
						// example, a decimal Total becomes a decimal parameter and a string
						// Concepto becomes nvarchar. The names must match the procedure's
						// parameter names exactly.
						cmd.Parameters.AddWithValue("@Carpeta_Numero",rendicion_gastos_terceros.Carpeta_Numero);
						cmd.Parameters.AddWithValue("@Fecha",rendicion_gastos_terceros.Fecha);
						cmd.Parameters.AddWithValue("@Numero",rendicion_gastos_terceros.Numero);
						cmd.Parameters.AddWithValue("@Tipo_Concepto",rendicion_gastos_terceros.Tipo_Concepto);
						cmd.Parameters.AddWithValue("@Id_Concepto",rendicion_gastos_terceros.Id_Concepto);
						cmd.Parameters.AddWithValue("@Concepto",rendicion_gastos_terceros.Concepto);
						cmd.Parameters.AddWithValue("@Total",rendicion_gastos_terceros.Total);
						cmd.Parameters.AddWithValue("@Observaciones",rendicion_gastos_terceros.Observaciones);
						
						// A ReturnValue parameter captures the integer the procedure RETURNs, not
						// a result set or a row count. Its Value is filled only after
						// ExecuteNonQuery completes, so it must be read after that call.
						SqlParameter identity = cmd.Parameters.Add("@Return", SqlDbType.Int);
						identity.Direction = ParameterDirection.ReturnValue;
						cmd.ExecuteNonQuery();
						
						// Trace: a RETURN of 5 is logged as "Error" and the method gives -1. A
						// RETURN of 0 is passed back as 0, and -3 as -3.
						if(Convert.ToInt32(identity.Value) > 0)
                        {
							MyLog.getLog().Error("Error");
                            return -1;
                        }
                        else
                        {
						    return Convert.ToInt32(identity.Value);
                        }
					}
					}
					catch (Exception ex)
					{
						// Any failure lands here, from opening the connection to converting the
						// return value. The MessageBox caption names the class and method, so the
						// user can tell which call failed.
						MyLog.getLog().Error("Error:" + ex.Message);
						MessageBox.Show(ex.Message, "Rendicion_Gastos_TercerosDA->Rendicion_Gastos_TercerosInsert");
                        return -1;
					}
				}
		#endregion

        #region Update

        /// <summary>
        /// Runs the update procedure with the same eight parameters as the insert. All eight are
        /// always sent with the object's current values, not only the changed ones. Returns the
        /// affected-row count from ExecuteNonQuery, or -1 after an exception has been logged and
        /// shown.
        /// </summary>
        public static Int32 Rendicion_Gastos_TercerosUpDate(Rendicion_Gastos_Terceros rendicion_gastos_terceros)
		{

			try
			{
				using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
					conn.Open();
					cmd.Connection = conn;
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					cmd.CommandText = "proc_Rendicion_Gastos_TercerosUpdate";
                    cmd.CommandTimeout = 90;

                    
						cmd.Parameters.AddWithValue("@Carpeta_Numero",rendicion_gastos_terceros.Carpeta_Numero);
						cmd.Parameters.AddWithValue("@Fecha",rendicion_gastos_terceros.Fecha);
						cmd.Parameters.AddWithValue("@Numero",rendicion_gastos_terceros.Numero);
						cmd.Parameters.AddWithValue("@Tipo_Concepto",rendicion_gastos_terceros.Tipo_Concepto);
						cmd.Parameters.AddWithValue("@Id_Concepto",rendicion_gastos_terceros.Id_Concepto);
						cmd.Parameters.AddWithValue("@Concepto",rendicion_gastos_terceros.Concepto);
						cmd.Parameters.AddWithValue("@Total",rendicion_gastos_terceros.Total);
						cmd.Parameters.AddWithValue("@Observaciones",rendicion_gastos_terceros.Observaciones);
						
					// The value is the affected-row total SQL Server reports for the procedure's
					// statements, so 0 means they touched no row.
					return cmd.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "Rendicion_Gastos_TercerosDA->Rendicion_Gastos_TercerosUpDate");
                return -1;
			}
		}
		
        #endregion

    #region Consulta_SG
		
		/// <summary>
		/// Returns a folder's client header: the procedure's first row mapped into id_cliente,
		/// Carpeta, Nombre and Cuit, or null when there is no row or an error occurs. Unlike the
		/// other readers, it only logs failures and shows no MessageBox, so a null result gives the
		/// user no on-screen feedback.
		/// </summary>
		public static CarpetaMovimientoContable  Carpeta_Cliente_mov_Consulta_SG(string carpeta_numero)
		{
			try {
				CarpetaMovimientoContable   carpetamovimientocontable  =null;
				// The reader is declared outside the using blocks so the finally below can reach
				// it. It stays null if anything fails before ExecuteReader returns.
				SqlDataReader reader=null;
				try
				{
					using (SqlConnection connection = Configuracion.Connection)
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();
						
						command.Connection = connection;
						command.CommandType = System.Data.CommandType.StoredProcedure;
						command.CommandText = "sp_Carpeta_Cliente_mov_Consulta_SG";
						command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Carpeta_Numero",carpeta_numero);
                        
                        reader = command.ExecuteReader();
						
						// Only the first row is read. Any further rows the procedure returns are
						// ignored.
						if(reader.Read())
						{
						    carpetamovimientocontable = new CarpetaMovimientoContable();
						    // Columns are looked up by name, so a result set that lacks one of
						    // these columns throws IndexOutOfRangeException. That exception is
						    // caught below and the method returns null.
						    if(!Convert.IsDBNull(reader["id_cliente"]))
						    {
								// Convert.ToInt32 accepts any numeric column type. A value above
								// Int32.MaxValue throws OverflowException and also ends as null.
								carpetamovimientocontable.id_cliente = Convert.ToInt32(reader["id_cliente"]);
						    }
						    if(!Convert.IsDBNull(reader["Carpeta"]))
						    {
								carpetamovimientocontable.Carpeta = reader["Carpeta"].ToString();
						    }
						    if(!Convert.IsDBNull(reader["Nombre"]))
						    {
								carpetamovimientocontable.Nombre = reader["Nombre"].ToString();
						    }
						    if(!Convert.IsDBNull(reader["Cuit"]))
						    {
								carpetamovimientocontable.Cuit = reader["Cuit"].ToString();
						    }
						    return  carpetamovimientocontable;
						}
						else
						{
						 return null;}
					}
				}
				catch (Exception ex)
				{
					MyLog.getLog().Error("Error:" + ex.Message);
					return null;
				}
				finally
				{
					// The guard matters because reader is still null when the failure came from
					// Open or ExecuteReader.
					if (reader != null)
					{
						reader.Close();
					}
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				return null;
			}
		}	
		
	#endregion
	#region Select By

        /// <summary>
        /// Lists all settlements of a folder from sp_Rendicion_Gastos_Terceros_Consulta_SG. A
        /// folder with no rows gives an empty list, while an error gives null after logging and a
        /// MessageBox. Callers must therefore check for null separately from Count == 0.
        /// </summary>
        public static List<Rendicion_Gastos_Terceros> SelectByCarpeta_Numero(string carpeta_numero)
		{
			try {
				SqlDataReader reader=null;
				try
				{
					using (SqlConnection connection = Configuracion.Connection)
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();
						// The list is created before the query runs, so a query with no rows still
						// returns an empty list rather than null.
						List<Rendicion_Gastos_Terceros> listRendicion_Gastos_Terceros = new List<Rendicion_Gastos_Terceros>();
						command.Connection = connection;
						command.CommandType = System.Data.CommandType.StoredProcedure;
						command.CommandText = "sp_Rendicion_Gastos_Terceros_Consulta_SG";
						command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Carpeta_Numero",carpeta_numero);
                        
						reader = command.ExecuteReader();
						// Each row becomes a new object, and rows are added in the order the
						// procedure returns them.
						while(reader.Read()) 	
						{
							Rendicion_Gastos_Terceros rendicion_gastos_terceros = new Rendicion_Gastos_Terceros();
							if(!Convert.IsDBNull(reader["Carpeta_Numero"]))
							  {
								rendicion_gastos_terceros.Carpeta_Numero = reader["Carpeta_Numero"].ToString();
							   }
							if(!Convert.IsDBNull(reader["Fecha"]))
							  {
								// Convert.ToDateTime unboxes a datetime column. Convert.ToDecimal
								// widens integer columns, so an int Numero of 12 becomes 12m.
								rendicion_gastos_terceros.Fecha = Convert.ToDateTime(reader["Fecha"]);
							   }
							if(!Convert.IsDBNull(reader["Numero"]))
							  {
								rendicion_gastos_terceros.Numero = Convert.ToDecimal(reader["Numero"]);
							   }
							if(!Convert.IsDBNull(reader["Tipo_Concepto"]))
							  {
								rendicion_gastos_terceros.Tipo_Concepto = Convert.ToDecimal(reader["Tipo_Concepto"]);
							   }
							if(!Convert.IsDBNull(reader["Id_Concepto"]))
							  {
								rendicion_gastos_terceros.Id_Concepto = Convert.ToDecimal(reader["Id_Concepto"]);
							   }
							if(!Convert.IsDBNull(reader["Concepto"]))
							  {
								rendicion_gastos_terceros.Concepto = reader["Concepto"].ToString();
							   }
							if(!Convert.IsDBNull(reader["Total"]))
							  {
								rendicion_gastos_terceros.Total = Convert.ToDecimal(reader["Total"]);
							   }
							if(!Convert.IsDBNull(reader["Observaciones"]))
							  {
								rendicion_gastos_terceros.Observaciones = reader["Observaciones"].ToString();
							   }
	
							// The object is added even when every column was NULL; in that case
							// all of its properties keep their defaults.
							listRendicion_Gastos_Terceros.Add(rendicion_gastos_terceros);
						}
						return listRendicion_Gastos_Terceros;
							
                        
					}
				}
				catch (Exception ex)
				{
					MyLog.getLog().Error("Error:" + ex.Message);
					MessageBox.Show(ex.Message, "Rendicion_Gastos_TercerosDA->SelectByRendicion_Gastos_Terceros");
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
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				return null;
			}
		}		
	
		
		/// <summary>
		/// Answers whether the dynamic-load procedure returns at least one row for the folder.
		/// Every other filter is passed as DBNull.Value, no column is read, and the check stops at
		/// the first row. Errors yield true after logging and a MessageBox, so true does not by
		/// itself show that a row exists.
		/// </summary>
		public static Boolean ExistByCarpeta_Numero(string carpeta_numero)
		{
			try {
				SqlDataReader reader=null;
				try
				{
					using (SqlConnection connection = Configuracion.Connection)
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();
						List<Rendicion_Gastos_Terceros> listRendicion_Gastos_Terceros = new List<Rendicion_Gastos_Terceros>();
						command.Connection = connection;
						command.CommandType = System.Data.CommandType.StoredProcedure;
						command.CommandText = "proc_Rendicion_Gastos_TercerosLoadDynamically";
						command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Carpeta_Numero",carpeta_numero);
                        // DBNull.Value sends SQL NULL for each filter other than the folder. All
                        // eight parameters are supplied, so the procedure receives its full
                        // parameter list.
                        command.Parameters.AddWithValue("@Fecha",DBNull.Value);
                        command.Parameters.AddWithValue("@Numero",DBNull.Value);
                        command.Parameters.AddWithValue("@Tipo_Concepto",DBNull.Value);
                        command.Parameters.AddWithValue("@Id_Concepto",DBNull.Value);
                        command.Parameters.AddWithValue("@Concepto",DBNull.Value);
                        command.Parameters.AddWithValue("@Total",DBNull.Value);
                        command.Parameters.AddWithValue("@Observaciones",DBNull.Value);
                        
						reader = command.ExecuteReader();
						// Reading one row is enough to decide, so the rest of the result set is
						// never fetched.
						if (reader.Read())
						{
							return true;
						}
						else
						{
						 return false;}
							
                        
					}
				}
				catch (Exception ex)
				{
					MyLog.getLog().Error("Error:" + ex.Message);
					MessageBox.Show(ex.Message, "Rendicion_Gastos_TercerosDA->ExistByRendicion_Gastos_Terceros");
					// Errors resolve to true rather than false, both here and in the outer catch.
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
				return true;
			}
		}				
	
		/// <summary>
		/// Runs the same query as ExistByCarpeta_Numero, filtering by folder with the other seven
		/// filters as NULL, but builds an object for every row. Returns an empty list when nothing
		/// matches and null on error.
		/// </summary>
		public static List<Rendicion_Gastos_Terceros> SelectBy(string carpeta_numero)
		{
			SqlDataReader reader = null;
			try
			{
				using (SqlConnection connection = Configuracion.Connection)
				using (SqlCommand command = new SqlCommand())
				{
					connection.Open();
					List<Rendicion_Gastos_Terceros> listRendicion_Gastos_Terceros = new List<Rendicion_Gastos_Terceros>();
					command.Connection = connection;
					command.CommandType = System.Data.CommandType.StoredProcedure;
					command.CommandText = "proc_Rendicion_Gastos_TercerosLoadDynamically";
					command.CommandTimeout = 90;
                    // Passing a null carpeta_numero leaves this parameter without a value, unlike
                    // the DBNull.Value given to the seven filters below.
                    command.Parameters.AddWithValue("@Carpeta_Numero",carpeta_numero);
                    command.Parameters.AddWithValue("@Fecha",DBNull.Value);
                    command.Parameters.AddWithValue("@Numero",DBNull.Value);
                    command.Parameters.AddWithValue("@Tipo_Concepto",DBNull.Value);
                    command.Parameters.AddWithValue("@Id_Concepto",DBNull.Value);
                    command.Parameters.AddWithValue("@Concepto",DBNull.Value);
                    command.Parameters.AddWithValue("@Total",DBNull.Value);
                    command.Parameters.AddWithValue("@Observaciones",DBNull.Value);
                    
					reader = command.ExecuteReader();
					while(reader.Read()) 	
					{
						Rendicion_Gastos_Terceros rendicion_gastos_terceros = new Rendicion_Gastos_Terceros();
						if(!Convert.IsDBNull(reader["Carpeta_Numero"]))
						  {
							rendicion_gastos_terceros.Carpeta_Numero = reader["Carpeta_Numero"].ToString();
						   }
						if(!Convert.IsDBNull(reader["Fecha"]))
						  {
							rendicion_gastos_terceros.Fecha = Convert.ToDateTime(reader["Fecha"]);
						   }
						if(!Convert.IsDBNull(reader["Numero"]))
						  {
							rendicion_gastos_terceros.Numero = Convert.ToDecimal(reader["Numero"]);
						   }
						if(!Convert.IsDBNull(reader["Tipo_Concepto"]))
						  {
							rendicion_gastos_terceros.Tipo_Concepto = Convert.ToDecimal(reader["Tipo_Concepto"]);
						   }
						if(!Convert.IsDBNull(reader["Id_Concepto"]))
						  {
							rendicion_gastos_terceros.Id_Concepto = Convert.ToDecimal(reader["Id_Concepto"]);
						   }
						if(!Convert.IsDBNull(reader["Concepto"]))
						  {
							rendicion_gastos_terceros.Concepto = reader["Concepto"].ToString();
						   }
						if(!Convert.IsDBNull(reader["Total"]))
						  {
							rendicion_gastos_terceros.Total = Convert.ToDecimal(reader["Total"]);
						   }
						if(!Convert.IsDBNull(reader["Observaciones"]))
						  {
							rendicion_gastos_terceros.Observaciones = reader["Observaciones"].ToString();
						   }

						listRendicion_Gastos_Terceros.Add(rendicion_gastos_terceros);
					}
					return listRendicion_Gastos_Terceros;
						
                    
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "Rendicion_Gastos_TercerosDA->SelectBy");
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
		/// Overload that sends every filter with a value. DateTime and decimal are value types, so
		/// these five filters can never be sent as NULL from here. A default DateTime is outside
		/// the range of SQL datetime, which starts in 1753, so passing it makes execution throw and
		/// the method return null. Only the two string filters can be null.
		/// </summary>
		public static List<Rendicion_Gastos_Terceros> SelectBy(string carpeta_numero , DateTime fecha , decimal numero , decimal tipo_concepto , decimal id_concepto , string concepto , decimal total , string observaciones)
		{
			SqlDataReader reader = null;
			try
			{
				using (SqlConnection connection = Configuracion.Connection)
				using (SqlCommand command = new SqlCommand())
				{
					connection.Open();
					List<Rendicion_Gastos_Terceros> listRendicion_Gastos_Terceros = new List<Rendicion_Gastos_Terceros>();
					command.Connection = connection;
					command.CommandType = System.Data.CommandType.StoredProcedure;
					command.CommandText = "proc_Rendicion_Gastos_TercerosLoadDynamically";
					command.CommandTimeout = 90;
					command.Parameters.AddWithValue("@Carpeta_Numero",carpeta_numero);
					// AddWithValue infers SqlDbType.DateTime from a DateTime value, which is why
					// the 1753 lower bound applies to this parameter.
					command.Parameters.AddWithValue("@Fecha",fecha);
					command.Parameters.AddWithValue("@Numero",numero);
					command.Parameters.AddWithValue("@Tipo_Concepto",tipo_concepto);
					command.Parameters.AddWithValue("@Id_Concepto",id_concepto);
					command.Parameters.AddWithValue("@Concepto",concepto);
					command.Parameters.AddWithValue("@Total",total);
					command.Parameters.AddWithValue("@Observaciones",observaciones);
					
					// Rows are mapped with the same per-column DBNull guards as the other list
					// readers.
					reader = command.ExecuteReader();
					while(reader.Read()) 	
					{
						Rendicion_Gastos_Terceros rendicion_gastos_terceros = new Rendicion_Gastos_Terceros();
						if(!Convert.IsDBNull(reader["Carpeta_Numero"]))
						  {
							rendicion_gastos_terceros.Carpeta_Numero = reader["Carpeta_Numero"].ToString();
						   }
						if(!Convert.IsDBNull(reader["Fecha"]))
						  {
							rendicion_gastos_terceros.Fecha = Convert.ToDateTime(reader["Fecha"]);
						   }
						if(!Convert.IsDBNull(reader["Numero"]))
						  {
							rendicion_gastos_terceros.Numero = Convert.ToDecimal(reader["Numero"]);
						   }
						if(!Convert.IsDBNull(reader["Tipo_Concepto"]))
						  {
							rendicion_gastos_terceros.Tipo_Concepto = Convert.ToDecimal(reader["Tipo_Concepto"]);
						   }
						if(!Convert.IsDBNull(reader["Id_Concepto"]))
						  {
							rendicion_gastos_terceros.Id_Concepto = Convert.ToDecimal(reader["Id_Concepto"]);
						   }
						if(!Convert.IsDBNull(reader["Concepto"]))
						  {
							rendicion_gastos_terceros.Concepto = reader["Concepto"].ToString();
						   }
						if(!Convert.IsDBNull(reader["Total"]))
						  {
							rendicion_gastos_terceros.Total = Convert.ToDecimal(reader["Total"]);
						   }
						if(!Convert.IsDBNull(reader["Observaciones"]))
						  {
							rendicion_gastos_terceros.Observaciones = reader["Observaciones"].ToString();
						   }

						listRendicion_Gastos_Terceros.Add(rendicion_gastos_terceros);
					}
					return listRendicion_Gastos_Terceros;
						
                    
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "Rendicion_Gastos_TercerosDA->SelectBy");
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

	

        #endregion
        #region Select All

		/// <summary>
		/// Loads every settlement through the LoadAll procedure with no filter. All rows are held
		/// in memory at once. An empty table gives an empty list, and an error gives null after a
		/// MessageBox.
		/// </summary>
		public static List<Rendicion_Gastos_Terceros> SelectAll()
		{
			SqlDataReader reader = null;
			try
			{
				using (SqlConnection connection = Configuracion.Connection)
				using (SqlCommand command = new SqlCommand())
				{
					connection.Open();
					List<Rendicion_Gastos_Terceros> listRendicion_Gastos_Terceros = new List<Rendicion_Gastos_Terceros>();
					command.Connection = connection;
					command.CommandType = System.Data.CommandType.StoredProcedure;
					command.CommandText = "proc_Rendicion_Gastos_TercerosLoadAll";
					command.CommandTimeout = 90;
					
					// No parameters are added, so the procedure receives only its own defaults.
					reader = command.ExecuteReader();
					
					while(reader.Read()) 	
					{
						Rendicion_Gastos_Terceros rendicion_gastos_terceros = new Rendicion_Gastos_Terceros();
						if(!Convert.IsDBNull(reader["Carpeta_Numero"]))
						  {
							rendicion_gastos_terceros.Carpeta_Numero = reader["Carpeta_Numero"].ToString();
						   }
						if(!Convert.IsDBNull(reader["Fecha"]))
						  {
							rendicion_gastos_terceros.Fecha = Convert.ToDateTime(reader["Fecha"]);
						   }
						if(!Convert.IsDBNull(reader["Numero"]))
						  {
							rendicion_gastos_terceros.Numero = Convert.ToDecimal(reader["Numero"]);
						   }
						if(!Convert.IsDBNull(reader["Tipo_Concepto"]))
						  {
							rendicion_gastos_terceros.Tipo_Concepto = Convert.ToDecimal(reader["Tipo_Concepto"]);
						   }
						if(!Convert.IsDBNull(reader["Id_Concepto"]))
						  {
							rendicion_gastos_terceros.Id_Concepto = Convert.ToDecimal(reader["Id_Concepto"]);
						   }
						if(!Convert.IsDBNull(reader["Concepto"]))
						  {
							rendicion_gastos_terceros.Concepto = reader["Concepto"].ToString();
						   }
						if(!Convert.IsDBNull(reader["Total"]))
						  {
							rendicion_gastos_terceros.Total = Convert.ToDecimal(reader["Total"]);
						   }
						if(!Convert.IsDBNull(reader["Observaciones"]))
						  {
							rendicion_gastos_terceros.Observaciones = reader["Observaciones"].ToString();
						   }

						listRendicion_Gastos_Terceros.Add(rendicion_gastos_terceros);
					}
					return listRendicion_Gastos_Terceros;
						
					
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "Rendicion_Gastos_TercerosDA->SelectAll");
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

        #endregion

				#region Delete

				/// <summary>
				/// Deletes the rows of the folder. It returns the affected count, or -1 on error.
				/// </summary>
				public static Int32 Rendicion_Gastos_TercerosDeleteById(string carpeta_numero)
				{
					// The result is the affected count reported by ExecuteNonQuery, where 0 means
					// no row matched the folder. Every exception is caught and reported as -1.
					try
					{
						using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand cmd = new SqlCommand())
                    {
						conn.Open();
						cmd.Connection = conn;
						cmd.CommandType = System.Data.CommandType.StoredProcedure;
						cmd.CommandText = "proc_Rendicion_Gastos_TercerosDelete";
						// The parameter and the timeout can be set in any order, as long as both
						// come before ExecuteNonQuery.
						cmd.Parameters.AddWithValue("@Carpeta_Numero", carpeta_numero);
                        cmd.CommandTimeout = 90;
                        
            
						return cmd.ExecuteNonQuery();
					}
					}
					catch (Exception ex)
					{
						MyLog.getLog().Error("Error:" + ex.Message);
						MessageBox.Show(ex.Message, "Rendicion_Gastos_TercerosDA->Rendicion_Gastos_TercerosDeleteById");
						return -1;
					}
				}
		#endregion

		#region Select By PrimaryKey


		/// <summary>
		/// Returns the first row of the primary-key procedure as an object. It returns null both
		/// when there is no row and on error, so the two cases look the same to the caller; only
		/// the error also shows a MessageBox.
		/// </summary>
		public static Rendicion_Gastos_Terceros Rendicion_Gastos_TercerosSelectById(string carpeta_numero)
		{
			SqlDataReader reader = null;
			try
			{
				using (SqlConnection connection = Configuracion.Connection)
				using (SqlCommand command = new SqlCommand())
				{
					connection.Open();
					command.Connection = connection;
					command.CommandType = System.Data.CommandType.StoredProcedure;
					command.CommandText = "proc_Rendicion_Gastos_TercerosLoadByPrimaryKey";
					command.Parameters.AddWithValue("@Carpeta_Numero", carpeta_numero);
					command.CommandTimeout = 90;
					
					reader = command.ExecuteReader();
					// Only the first row is mapped, even if the procedure returns more than one.
					if (reader.Read())
					{
						Rendicion_Gastos_Terceros rendicion_gastos_terceros = new Rendicion_Gastos_Terceros();
						if(!Convert.IsDBNull(reader["Carpeta_Numero"]))
						  {
							rendicion_gastos_terceros.Carpeta_Numero = reader["Carpeta_Numero"].ToString();
						   }
						if(!Convert.IsDBNull(reader["Fecha"]))
						  {
							rendicion_gastos_terceros.Fecha = Convert.ToDateTime(reader["Fecha"]);
						   }
						if(!Convert.IsDBNull(reader["Numero"]))
						  {
							rendicion_gastos_terceros.Numero = Convert.ToDecimal(reader["Numero"]);
						   }
						if(!Convert.IsDBNull(reader["Tipo_Concepto"]))
						  {
							rendicion_gastos_terceros.Tipo_Concepto = Convert.ToDecimal(reader["Tipo_Concepto"]);
						   }
						if(!Convert.IsDBNull(reader["Id_Concepto"]))
						  {
							rendicion_gastos_terceros.Id_Concepto = Convert.ToDecimal(reader["Id_Concepto"]);
						   }
						if(!Convert.IsDBNull(reader["Concepto"]))
						  {
							rendicion_gastos_terceros.Concepto = reader["Concepto"].ToString();
						   }
						if(!Convert.IsDBNull(reader["Total"]))
						  {
							rendicion_gastos_terceros.Total = Convert.ToDecimal(reader["Total"]);
						   }
						if(!Convert.IsDBNull(reader["Observaciones"]))
						  {
							rendicion_gastos_terceros.Observaciones = reader["Observaciones"].ToString();
						   }
 						// The return happens inside the using blocks; the reader is closed
 						// afterwards by the finally.
 						return rendicion_gastos_terceros;
					}
					else
					{
						 return null;
					}
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "Rendicion_Gastos_TercerosDA->Rendicion_Gastos_Terceros");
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
		/// Answers true if the primary-key procedure returns at least one row for the folder.
		/// </summary>
		public static Boolean ExistById(string carpeta_numero)
		{
			SqlDataReader reader = null;
			try
			{
				using (SqlConnection connection = Configuracion.Connection)
				using (SqlCommand command = new SqlCommand())
				{
					// Reuses the primary-key procedure that Rendicion_Gastos_TercerosSelectById
					// calls, but reads no column from it.
					connection.Open();
					
					command.Connection = connection;
					command.CommandType = System.Data.CommandType.StoredProcedure;
					command.CommandText = "proc_Rendicion_Gastos_TercerosLoadByPrimaryKey";
					command.Parameters.AddWithValue("@Carpeta_Numero", carpeta_numero);
					command.CommandTimeout = 90;
					
					reader = command.ExecuteReader();
					if (reader.Read())
					{
						return true;
					}
					else
					{
					 return false;}
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "Rendicion_Gastos_TercerosDA->Rendicion_Gastos_Terceros");
                // As in ExistByCarpeta_Numero, an error gives true after logging and a MessageBox,
                // so the caller cannot tell a failed check from an existing row.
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

        #endregion
    }
}
