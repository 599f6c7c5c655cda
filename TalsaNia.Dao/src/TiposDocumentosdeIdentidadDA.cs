/*
 * Static data access for TiposDocumentosdeIdentidad records through SQL Server stored procedures:
 * insert, update, delete by Generadorid, load all, load by Generadorid, a filtered load and an
 * existence test. Each method that runs a command opens its own connection from
 * Configuracion.Connection, builds a stored procedure command with a 90 second timeout, passes
 * values with AddWithValue and disposes both through using blocks. The read methods copy each row
 * column by column into a new object, skipping NULL columns. Each method that runs a command
 * catches its errors, writes the message to MyLog, shows it in a message box and returns a failure
 * value.
 */
#region Using Directed

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TalsaNia.Dao.Helper;
using Privenex.Util.Log;
using System.Windows.Forms;
using Privenex.Util.Crud;

#endregion

namespace TalsaNia.Dao
{
    public static class TiposDocumentosdeIdentidadDA
    {
        #region "Insert"
		
		public static int TiposDocumentosdeIdentidadInsert(  TiposDocumentosdeIdentidad tiposdocumentosdeidentidad)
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
                        command.CommandText = "proc_TiposDocumentosdeIdentidadInsert";
						command.CommandTimeout = 90;
           

						command.Parameters.AddWithValue("@Generadorid", tiposdocumentosdeidentidad.Generadorid);
						command.Parameters.AddWithValue("@Creadopor", tiposdocumentosdeidentidad.Creadopor);
						command.Parameters.AddWithValue("@Creadoel", tiposdocumentosdeidentidad.Creadoel);
						command.Parameters.AddWithValue("@Modificadopor", tiposdocumentosdeidentidad.Modificadopor);
						command.Parameters.AddWithValue("@Modificadoel", tiposdocumentosdeidentidad.Modificadoel);
						command.Parameters.AddWithValue("@Documentoid", tiposdocumentosdeidentidad.Documentoid);
						command.Parameters.AddWithValue("@DocumentoNombre", tiposdocumentosdeidentidad.DocumentoNombre);
						command.Parameters.AddWithValue("@CodigoAfip", tiposdocumentosdeidentidad.CodigoAfip);
						command.Parameters.AddWithValue("@CodigoFE", tiposdocumentosdeidentidad.CodigoFE);


                        // The ReturnValue direction picks up the procedure's RETURN status, which
                        // is only filled in after ExecuteNonQuery completes.
                        SqlParameter _Return = command.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                        _Return.Direction = System.Data.ParameterDirection.ReturnValue;

						command.ExecuteNonQuery();
                        
                        
                        // A positive return code is logged and mapped to -1; zero or a negative
                        // code is passed back unchanged. For example, a return of 2 gives -1 and a
                        // return of 0 gives 0. A -1 from here looks the same to callers as the -1
                        // from the catch block.
                        if (Convert.ToInt32(_Return.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        else
                        {
                            return Convert.ToInt32(_Return.Value);
                        }
                        
                    }
				}
			}
			catch (Exception ex)
			{
                MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "TiposDocumentosdeIdentidadDA->TiposDocumentosdeIdentidadInsert");
				return -1;
			}
		}		
		#endregion
		
		#region "Update"

		/// <summary>
		/// Sends the same nine parameters as the insert to the update procedure. Which row is
		/// changed is decided by that procedure, not by this code.
		/// </summary>
		public static int TiposDocumentosdeIdentidadUpDate(TiposDocumentosdeIdentidad tiposdocumentosdeidentidad)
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
                        command.CommandText = "proc_TiposDocumentosdeIdentidadUpdate";
						command.CommandTimeout = 90;
            
						
						command.Parameters.AddWithValue("@Generadorid", tiposdocumentosdeidentidad.Generadorid);
						command.Parameters.AddWithValue("@Creadopor", tiposdocumentosdeidentidad.Creadopor);
						command.Parameters.AddWithValue("@Creadoel", tiposdocumentosdeidentidad.Creadoel);
						command.Parameters.AddWithValue("@Modificadopor", tiposdocumentosdeidentidad.Modificadopor);
						command.Parameters.AddWithValue("@Modificadoel", tiposdocumentosdeidentidad.Modificadoel);
						command.Parameters.AddWithValue("@Documentoid", tiposdocumentosdeidentidad.Documentoid);
						command.Parameters.AddWithValue("@DocumentoNombre", tiposdocumentosdeidentidad.DocumentoNombre);
						command.Parameters.AddWithValue("@CodigoAfip", tiposdocumentosdeidentidad.CodigoAfip);
						command.Parameters.AddWithValue("@CodigoFE", tiposdocumentosdeidentidad.CodigoFE);


						 // Returns ExecuteNonQuery's affected-row count; ADO.NET reports -1 when
						 // the procedure turns off row counting, which matches the catch block's
						 // error value.
						 return command.ExecuteNonQuery();
                        
                    }
				}
			}
			catch (Exception ex)
			{
                MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "TiposDocumentosdeIdentidadDA->TiposDocumentosdeIdentidadUpDate");
				return -1;				
			}					
		}
		
		#endregion
		

		
		#region "Select By"
        /// <summary>
        /// Chooses between loading everything and a filtered load from the ids the form reports. A
        /// null form loads all rows.
        /// </summary>
        public static List<TiposDocumentosdeIdentidad> SelectBy(ICRUD form)
        {
            if (form==null)
            {
                return SelectAll();
            }
            else
            { 
                // -1 in both ids is the no-selection marker. A single -1 beside another id does
                // not count, so (-1, 5) goes to the two-int overload.
                if (form.getID() == -1 && form.getID2() == -1)
                {
                    return SelectAll();
                }
                // Any other id pair goes to the two-int overload, which returns null.
                return SelectBy(form.getID(),form.getID2());
            }
        }

		public static List<TiposDocumentosdeIdentidad> SelectBy(int id1, int id2)
        {
        	return null;
		}
		/// <summary>
		/// Passes all nine values to the dynamic load procedure; how each value filters rows is
		/// decided by that procedure. Returns an empty list when nothing matches, and null only
		/// when an error was caught.
		/// </summary>
		public static List<TiposDocumentosdeIdentidad> SelectBy(decimal generadorid, string creadopor, DateTime creadoel, string modificadopor, DateTime modificadoel, decimal documentoid, string documentonombre, decimal codigoafip, short codigofe)
		{
			SqlDataReader reader=null;
			try
			{
			
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{          						           						
						connection.Open();

						
						// The list is created before the query runs, so a query with no rows
						// returns it empty rather than null.
						List<TiposDocumentosdeIdentidad> lst = new List<TiposDocumentosdeIdentidad>();
						
						command.Connection = connection;
						
						command.CommandType = System.Data.CommandType.StoredProcedure;
						command.CommandText = "proc_TiposDocumentosdeIdentidadLoadDynamically";
						command.CommandTimeout = 90;
				
						command.Parameters.AddWithValue("@Generadorid", generadorid);
						command.Parameters.AddWithValue("@Creadopor", creadopor);
						command.Parameters.AddWithValue("@Creadoel", creadoel);
						command.Parameters.AddWithValue("@Modificadopor", modificadopor);
						command.Parameters.AddWithValue("@Modificadoel", modificadoel);
						command.Parameters.AddWithValue("@Documentoid", documentoid);
						command.Parameters.AddWithValue("@DocumentoNombre", documentonombre);
						command.Parameters.AddWithValue("@CodigoAfip", codigoafip);
						command.Parameters.AddWithValue("@CodigoFE", codigofe);

						reader = command.ExecuteReader();
						
						while (reader.Read())
						{
							TiposDocumentosdeIdentidad tiposdocumentosdeidentidad = new TiposDocumentosdeIdentidad();
							
							// Each column is copied only when it is not NULL, so a NULL column
							// leaves the property at whatever a new TiposDocumentosdeIdentidad
							// holds by default.
							if (!Convert.IsDBNull(reader["Generadorid"]))
							{
								tiposdocumentosdeidentidad.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
							}
							
							if (!Convert.IsDBNull(reader["Creadopor"]))
							{
								tiposdocumentosdeidentidad.Creadopor = reader["Creadopor"].ToString();
							}
							
							if (!Convert.IsDBNull(reader["Creadoel"]))
							{
								tiposdocumentosdeidentidad.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
							}
							
							if (!Convert.IsDBNull(reader["Modificadopor"]))
							{
								tiposdocumentosdeidentidad.Modificadopor = reader["Modificadopor"].ToString();
							}
							
							if (!Convert.IsDBNull(reader["Modificadoel"]))
							{
								tiposdocumentosdeidentidad.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
							}
							
							if (!Convert.IsDBNull(reader["Documentoid"]))
							{
								tiposdocumentosdeidentidad.Documentoid = Convert.ToDecimal(reader["Documentoid"]);
							}
							
							if (!Convert.IsDBNull(reader["DocumentoNombre"]))
							{
								tiposdocumentosdeidentidad.DocumentoNombre = reader["DocumentoNombre"].ToString();
							}
							
							if (!Convert.IsDBNull(reader["CodigoAfip"]))
							{
								tiposdocumentosdeidentidad.CodigoAfip = Convert.ToDecimal(reader["CodigoAfip"]);
							}
							
							if (!Convert.IsDBNull(reader["CodigoFE"]))
							{
								// Convert.ToInt16 throws OverflowException for values outside
								// -32768 to 32767. The catch then discards the rows read so far
								// and returns null.
								tiposdocumentosdeidentidad.CodigoFE = Convert.ToInt16(reader["CodigoFE"]);
							}
							

                            
							lst.Add(tiposdocumentosdeidentidad);
							
						}

						
						return lst;
					}
				}
			}catch(Exception ex)
			{
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TiposDocumentosdeIdentidadDA->SelectBy");
                return null;
			}
			finally
			{
				// The reader is declared outside the using blocks so this finally can close it on
				// both the normal and the error path. It stays null when the failure came before
				// ExecuteReader.
				if (reader != null)
				{
					reader.Close();
				}
			}
		}
		#endregion

        #region "SelectAll"
		/// <summary>
		/// Loads every row through the load-all procedure with no parameters, mapping columns the
		/// same way as the filtered SelectBy. An empty table gives an empty list, and an error
		/// gives null.
		/// </summary>
		public static List<TiposDocumentosdeIdentidad> SelectAll()
		{
			SqlDataReader reader=null;
			try
			{
			
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{          						           						
						connection.Open();

						
						List<TiposDocumentosdeIdentidad> lst = new List<TiposDocumentosdeIdentidad>();
						
						command.Connection = connection;
						
						command.CommandType = System.Data.CommandType.StoredProcedure;
						command.CommandText = "proc_TiposDocumentosdeIdentidadLoadAll";
						command.CommandTimeout = 90;
				

						reader = command.ExecuteReader();
						
						while (reader.Read())
						{
							TiposDocumentosdeIdentidad tiposdocumentosdeidentidad = new TiposDocumentosdeIdentidad();
							
							if (!Convert.IsDBNull(reader["Generadorid"]))
							{
								tiposdocumentosdeidentidad.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
							}
							
							if (!Convert.IsDBNull(reader["Creadopor"]))
							{
								tiposdocumentosdeidentidad.Creadopor = reader["Creadopor"].ToString();
							}
							
							if (!Convert.IsDBNull(reader["Creadoel"]))
							{
								tiposdocumentosdeidentidad.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
							}
							
							if (!Convert.IsDBNull(reader["Modificadopor"]))
							{
								tiposdocumentosdeidentidad.Modificadopor = reader["Modificadopor"].ToString();
							}
							
							if (!Convert.IsDBNull(reader["Modificadoel"]))
							{
								tiposdocumentosdeidentidad.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
							}
							
							if (!Convert.IsDBNull(reader["Documentoid"]))
							{
								tiposdocumentosdeidentidad.Documentoid = Convert.ToDecimal(reader["Documentoid"]);
							}
							
							if (!Convert.IsDBNull(reader["DocumentoNombre"]))
							{
								tiposdocumentosdeidentidad.DocumentoNombre = reader["DocumentoNombre"].ToString();
							}
							
							if (!Convert.IsDBNull(reader["CodigoAfip"]))
							{
								tiposdocumentosdeidentidad.CodigoAfip = Convert.ToDecimal(reader["CodigoAfip"]);
							}
							
							if (!Convert.IsDBNull(reader["CodigoFE"]))
							{
								tiposdocumentosdeidentidad.CodigoFE = Convert.ToInt16(reader["CodigoFE"]);
							}
							
							
							lst.Add(tiposdocumentosdeidentidad);
							
						}
						
						return lst;
					}
				}
			}catch(Exception ex)
			{
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TiposDocumentosdeIdentidadDA->SelectAll");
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
		
		#region "Delete By"
		/// <summary>
		/// Deletes by Generadorid and returns ExecuteNonQuery's result, so 0 means the procedure
		/// changed no row. A -1 can also come from the catch block.
		/// </summary>
		public static int TiposDocumentosdeIdentidadDeleteById(decimal generadorid)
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
                        command.CommandText = "proc_TiposDocumentosdeIdentidadDelete";
						command.CommandTimeout = 90;
            		           
						command.Parameters.AddWithValue("@Generadorid", generadorid);

						
						return command.ExecuteNonQuery();
                        
                    }
				}
			}
			catch (Exception ex)
			{
                MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "TiposDocumentosdeIdentidadDA->TiposDocumentosdeIdentidadDeleteById");
				return -1;				
			}					
		}	
		#endregion
		
		#region "Select By"
		/// <summary>
		/// Maps only the first row the procedure returns; any further rows are ignored. Returns
		/// null both when there is no row and when an error was caught, so the result alone does
		/// not tell those apart.
		/// </summary>
		public static TiposDocumentosdeIdentidad TiposDocumentosdeIdentidadSelectById(decimal generadorid)
		{
			SqlDataReader reader=null;
			try
			{
			
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{          						           						
						connection.Open();
						
						command.Connection = connection;
						
						command.CommandType = System.Data.CommandType.StoredProcedure;
						command.CommandText = "proc_TiposDocumentosdeIdentidadLoadByPrimaryKey";
						command.CommandTimeout = 90;
					
						command.Parameters.AddWithValue("@Generadorid", generadorid);

						
						reader = command.ExecuteReader();
						
						if(reader.Read())
						{
							TiposDocumentosdeIdentidad tiposdocumentosdeidentidad = new TiposDocumentosdeIdentidad();

							
							if (!Convert.IsDBNull(reader["Generadorid"]))
							{
								tiposdocumentosdeidentidad.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
							}
							
							if (!Convert.IsDBNull(reader["Creadopor"]))
							{
								tiposdocumentosdeidentidad.Creadopor = reader["Creadopor"].ToString();
							}
							
							if (!Convert.IsDBNull(reader["Creadoel"]))
							{
								tiposdocumentosdeidentidad.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
							}
							
							if (!Convert.IsDBNull(reader["Modificadopor"]))
							{
								tiposdocumentosdeidentidad.Modificadopor = reader["Modificadopor"].ToString();
							}
							
							if (!Convert.IsDBNull(reader["Modificadoel"]))
							{
								tiposdocumentosdeidentidad.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
							}
							
							if (!Convert.IsDBNull(reader["Documentoid"]))
							{
								tiposdocumentosdeidentidad.Documentoid = Convert.ToDecimal(reader["Documentoid"]);
							}
							
							if (!Convert.IsDBNull(reader["DocumentoNombre"]))
							{
								tiposdocumentosdeidentidad.DocumentoNombre = reader["DocumentoNombre"].ToString();
							}
							
							if (!Convert.IsDBNull(reader["CodigoAfip"]))
							{
								tiposdocumentosdeidentidad.CodigoAfip = Convert.ToDecimal(reader["CodigoAfip"]);
							}
							
							if (!Convert.IsDBNull(reader["CodigoFE"]))
							{
								tiposdocumentosdeidentidad.CodigoFE = Convert.ToInt16(reader["CodigoFE"]);
							}
							
							
							return tiposdocumentosdeidentidad;
						}
						else
						{
							return null;
						}
					}
				}
			}catch(Exception ex)
			{
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TiposDocumentosdeIdentidadDA->TiposDocumentosdeIdentidad");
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

        #region "Exist By"
		/// <summary>
		/// Runs the same load-by-key procedure as TiposDocumentosdeIdentidadSelectById, but only
		/// asks whether a first row exists, without reading any column.
		/// </summary>
		public static bool ExistById(decimal generadorid)
		{
			SqlDataReader reader=null;
			try
			{
			
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{          						           						
						connection.Open();
						
						command.Connection = connection;
						
						command.CommandType = System.Data.CommandType.StoredProcedure;
						command.CommandText = "proc_TiposDocumentosdeIdentidadLoadByPrimaryKey";
						command.CommandTimeout = 90;
					
						command.Parameters.AddWithValue("@Generadorid", generadorid);

						
						reader = command.ExecuteReader();
						
						if(reader.Read())
						{
							return true;
						}
						else
						{
							return false;
						}
					}
				}
			}catch(Exception ex)
			{
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TiposDocumentosdeIdentidadDA->TiposDocumentosdeIdentidad");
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
