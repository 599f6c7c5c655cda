/*
 * Wraps the Referencias stored procedures in static methods for insert, update, delete, filtered
 * and full loads, and two existence checks. Each method opens the connection from
 * Configuracion.Connection for one command. Read methods copy each row's Id, converted to int, and
 * its Referencia into a new Referencias, skipping DBNull columns. The insert writes the Id
 * returned through its output parameter back onto the object passed in, so that same object can be
 * passed afterwards to ReferenciasUpDate or ReferenciasDeleteById. Every catch logs through MyLog,
 * and all except the outer catches of SelectByReferencia and ExistByReferencia also show a modal
 * MessageBox. After an error, writes return -1, loads return null and both existence checks return
 * true.
 */
using System;
using System.Collections.Generic;
using Privenex.Util.Crud;
using System.Data.SqlClient;
using System.Data;
using Privenex.Persistence;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento
{
    public static class ReferenciasDA
    {
        
        /// <summary>
        /// Returns the new Id on success, or -1 when the procedure returns a positive code or an
        /// exception occurs.
        /// </summary>
        public static int ReferenciasInsert(Referencias referencias)
        {
            
            try
            {
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();
						command.Connection = connection;
						command.CommandType = CommandType.StoredProcedure;
						command.CommandText = "proc_ReferenciasInsert";
						command.CommandTimeout = 90;

						SqlParameter outputParameter;
						// @Id is output only: nothing from referencias.Id is sent, and the
						// procedure fills it with the key of the inserted row.
						outputParameter = command.Parameters.Add("@Id", SqlDbType.Int);
						outputParameter.Direction = ParameterDirection.Output;

						command.Parameters.AddWithValue("@Referencia", referencias.Referencia);

						SqlParameter returnParameter;
						// Reads the procedure's RETURN code, which is checked before the output Id
						// is trusted.
						returnParameter = command.Parameters.Add("@Return", SqlDbType.Int);
						returnParameter.Direction = ParameterDirection.ReturnValue;

						command.ExecuteNonQuery();

						// A positive code returns -1 before the output is read, so referencias.Id
						// keeps whatever value it had before the call.
						if (Convert.ToInt32(returnParameter.Value) > 0)
						{
							MyLog.getLog().Error("Error");
							return -1;
						}

						// For example, an output value of 12 sets referencias.Id to 12, and 12 is
						// returned. If the procedure leaves @Id as DBNull, Convert.ToInt32 throws
						// and the catch returns -1.
						referencias.Id = Convert.ToInt32(outputParameter.Value);
						return referencias.Id;

					}
				}
            }
            catch (Exception ex)
            {                
                MyLog.getLog().Error("Error:" + ex.Message);                               
                MessageBox.Show(ex.Message, "ReferenciasDA->ReferenciasInsert");                
                return -1;
            }
        }
        
        /// <summary>
        /// Updates the row whose key matches referencias.Id and writes only Referencia. Returns
        /// ExecuteNonQuery's row count, or -1 after an exception.
        /// </summary>
        public static int ReferenciasUpDate(Referencias referencias)
        {
            
            try
            {
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();
						command.Connection = connection;
						command.CommandType = CommandType.StoredProcedure;
						command.CommandText = "proc_ReferenciasUpdate";
						command.CommandTimeout = 90;

						command.Parameters.AddWithValue("@Id", referencias.Id);
						command.Parameters.AddWithValue("@Referencia", referencias.Referencia);

						return command.ExecuteNonQuery();

					}
				}
            }
            catch (Exception ex)
            {                
                MyLog.getLog().Error("Error:" + ex.Message);                
                MessageBox.Show(ex.Message, "ReferenciasDA->ReferenciasUpDate");                
                return -1;
            }
        }
        
        /// <summary>
        /// Deletes by the integer key and returns the reported row count, or -1 after an exception.
        /// </summary>
        public static int ReferenciasDeleteById(int Id)
        {
            
            try
            {
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();
						command.Connection = connection;
						command.CommandType = CommandType.StoredProcedure;
						command.CommandText = "proc_ReferenciasDelete";
						command.CommandTimeout = 90;

						command.Parameters.AddWithValue("@Id", Id);

						return command.ExecuteNonQuery();

					}
				}
            }
            catch (Exception ex)
            {                
                MyLog.getLog().Error("Error:" + ex.Message);                
                MessageBox.Show(ex.Message, "ReferenciasDA->ReferenciasDeleteById");                
                return -1;
            }
        }
        /// <summary>
        /// Cargar una lista de Objetos de Referencias
        /// </summary>
        /// <param name="form">BaseForm</param>
        /// <returns></returns>
        public static List<Referencias> SelectBy(ICRUD form)
        {
            
            // The form argument does not affect the result; both paths load every row.
            if (form == null)
            {
                return SelectAll();
            }

            return SelectAll();
        }
                        
        public static List<Referencias> SelectByReferencia(string referencia) 
        {
            // The outer try only sees exceptions that escape the inner catch or finally, such as a
            // failing log or MessageBox call. It logs them without a dialog and returns null.
            try
            {
                SqlDataReader dataReader = null;
                try
                {
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();

						List<Referencias> list = new List<Referencias>();
						Referencias dto = null;

						command.Connection = connection;
						command.CommandType = CommandType.StoredProcedure;
						command.CommandText = "proc_ReferenciasLoadDynamically";
						command.CommandTimeout = 90;

						// DBNull.Value is sent explicitly, so @Id reaches the procedure as SQL
						// NULL and only Referencia is given as a filter value.
						command.Parameters.AddWithValue("@Id", DBNull.Value);

						command.Parameters.AddWithValue("@Referencia", referencia);

						dataReader = command.ExecuteReader();

						while (dataReader.Read())
						{
							dto = new Referencias();

							if (!Convert.IsDBNull(dataReader["Id"]))
							{
								dto.Id = Convert.ToInt32(dataReader["Id"]);
							}

							if (!Convert.IsDBNull(dataReader["Referencia"]))
							{
								dto.Referencia = dataReader["Referencia"].ToString();
							}

							list.Add(dto);
						}

						// No match gives an empty list; null is returned only after an exception.
						return list;

					}
				}                
                }
                catch (Exception ex)
                {                
                    MyLog.getLog().Error("Error:" + ex.Message);                
                    MessageBox.Show(ex.Message, "ReferenciasDA->SelectByReferencias");                
                    return null;
                }
                finally
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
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
        /// Returns true when the dynamic load returns at least one row for the referencia. It also
        /// returns true after any exception.
        /// </summary>
        public static bool ExistByReferencia(string referencia)
        {
            try
            {
                SqlDataReader dataReader = null;
                try
                {
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();
						List<Referencias> list = new List<Referencias>();
						command.Connection = connection;
						command.CommandType = CommandType.StoredProcedure;
						command.CommandText = "proc_ReferenciasLoadDynamically";
						command.CommandTimeout = 90;
						command.Parameters.AddWithValue("@Id", DBNull.Value);
						command.Parameters.AddWithValue("@Referencia", referencia);
						dataReader = command.ExecuteReader();
						// A single Read decides the answer; the row's columns are never examined.
						if (dataReader.Read())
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
                    MessageBox.Show(ex.Message, "ReferenciasDA->ExistByReferencias");                
                    // An error answers true, the same as a match, so a failed check cannot be told
                    // apart from an existing referencia.
                    return true;
                }
                finally
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // This outer catch also returns true, which keeps the error answer the same as the
                // inner catch but without showing a dialog.
                return true;
            }
        }
        /// <summary>
        /// Cargar una lista de Objetos de Referencias
        /// </summary>
        /// <param name="referencia">Detalles</param>
        public static List<Referencias> SelectBy(string referencia)
        {
            // Runs the same query and row mapping as SelectByReferencia, but has a single try, so
            // an exception thrown from the catch itself is not handled here.
            SqlDataReader dataReader = null;
            try
            {
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();

						List<Referencias> list = new List<Referencias>();
						Referencias dto = null;

						command.Connection = connection;
						command.CommandType = CommandType.StoredProcedure;
						command.CommandText = "proc_ReferenciasLoadDynamically";
						command.CommandTimeout = 90;

						command.Parameters.AddWithValue("@Id", DBNull.Value);

						command.Parameters.AddWithValue("@Referencia", referencia);

						dataReader = command.ExecuteReader();

						while (dataReader.Read())
						{
							dto = new Referencias();

							if (!Convert.IsDBNull(dataReader["Id"]))
							{
								dto.Id = Convert.ToInt32(dataReader["Id"]);
							}

							if (!Convert.IsDBNull(dataReader["Referencia"]))
							{
								dto.Referencia = dataReader["Referencia"].ToString();
							}

							list.Add(dto);
						}

						return list;
					}
				}
            }
            catch (Exception ex)
            {                
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReferenciasDA->SelectBy");                
                return null;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }
		/// <summary>
		/// Cargar una lista de Objetos de Referencias
		/// </summary>
		/// <param name="id">Detalles</param>
		/// <param name="referencia">Detalles</param>
		public static List<Referencias> SelectBy(int id, string referencia)
		{
			SqlDataReader dataReader = null;
			try
			{
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();

						List<Referencias> list = new List<Referencias>();
						Referencias dto = null;

						command.Connection = connection;
						command.CommandType = CommandType.StoredProcedure;
						command.CommandText = "proc_ReferenciasLoadDynamically";
						command.CommandTimeout = 90;

						// The id is sent exactly as given, including 0. Unlike the other
						// overloads, @Id is never DBNull here.
						command.Parameters.AddWithValue("@Id", id);

						command.Parameters.AddWithValue("@Referencia", referencia);

						// Every returned row becomes one list entry, mapped the same way as in the
						// other load methods.
						dataReader = command.ExecuteReader();

						while (dataReader.Read())
						{
							dto = new Referencias();

							if (!Convert.IsDBNull(dataReader["Id"]))
							{
								dto.Id = Convert.ToInt32(dataReader["Id"]);
							}

							if (!Convert.IsDBNull(dataReader["Referencia"]))
							{
								dto.Referencia = dataReader["Referencia"].ToString();
							}

							list.Add(dto);
						}

						return list;
					}
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "ReferenciasDA->SelectBy");
				return null;
			}
			finally
			{
				if (dataReader != null)
				{
					dataReader.Close();
				}
			}
		}

		/// <summary>
		/// Cargar una lista de Objetos de Referencias
		/// </summary>
		public static List<Referencias> SelectAll()
        {
            SqlDataReader dataReader = null;
            try
            {
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();

						List<Referencias> list = new List<Referencias>();
						Referencias dto = null;

						command.Connection = connection;
						command.CommandType = CommandType.StoredProcedure;
						// Takes no parameters and returns every Referencias row.
						command.CommandText = "proc_ReferenciasLoadAll";
						command.CommandTimeout = 90;


						dataReader = command.ExecuteReader();

						while (dataReader.Read())
						{
							dto = new Referencias();

							if (!Convert.IsDBNull(dataReader["Id"]))
							{
								dto.Id = Convert.ToInt32(dataReader["Id"]);
							}

							if (!Convert.IsDBNull(dataReader["Referencia"]))
							{
								dto.Referencia = dataReader["Referencia"].ToString();
							}

							list.Add(dto);
						}

						// An empty table gives an empty list, not null.
						return list;
					}
				}
            }
            catch (Exception ex)
            {                
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReferenciasDA->SelectAll");                
                return null;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }
        /// <summary>
        /// Carga un Objeto de La Clase Referencias
        /// </summary>
        public static Referencias ReferenciasSelectById(int id)
        {
            SqlDataReader dataReader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_ReferenciasLoadByPrimaryKey";
                        command.CommandTimeout = 90;

						command.Parameters.AddWithValue("@Id", id);

						dataReader = command.ExecuteReader();

                        // Only the first row returned for the key is read; null follows when there
                        // is none.
                        if (dataReader.Read())
                        {
                            ////////Se obtiene la instacia para cargar un objeto PO/////////
                            Referencias dto = new Referencias();

							if (!Convert.IsDBNull(dataReader["Id"]))
							{
								dto.Id = Convert.ToInt32(dataReader["Id"]);
							}

							if (!Convert.IsDBNull(dataReader["Referencia"]))
							{
								dto.Referencia = dataReader["Referencia"].ToString();
							}
				
                            return dto;
                        }
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReferenciasDA->Referencias");
                // Errors return null, the same value returned when no row exists for the id.
                return null;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }
        /// <summary>
        /// Checks whether a key exists by running the primary-key load procedure and testing for a
        /// first row, without reading any columns.
        /// </summary>
        public static bool ExistById(int id)
        {
            SqlDataReader dataReader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_ReferenciasLoadByPrimaryKey";
                        command.CommandTimeout = 90;

						command.Parameters.AddWithValue("@Id", id);

						dataReader = command.ExecuteReader();

                        if (dataReader.Read())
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
                MessageBox.Show(ex.Message, "ReferenciasDA->Referencias");
                // An exception answers true, so a failed lookup looks the same as an existing Id
                // to the caller.
                return true;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }
    }
}
