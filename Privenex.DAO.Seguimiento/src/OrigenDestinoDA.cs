/*
 * Wraps the OrigenDestino stored procedures in static methods that insert, update, delete and load
 * records. Each database method takes the connection from Configuracion.Connection, opens it for a
 * single stored-procedure command with a 90-second timeout, and disposes it at the end of its
 * using block. Records are sent as the ID and Descripcion parameters, and read rows are copied
 * back by those same column names into new OrigenDestino objects. No state is kept between calls,
 * so the methods can be called in any order. Exceptions inside the try are logged through MyLog
 * and shown in a modal MessageBox, and the method then returns -1 for writes or null for reads.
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
    public static class OrigenDestinoDA
    {
        
        /// <summary>
        /// Returns the procedure's RETURN code, with any positive code changed to -1.
        /// </summary>
        public static int OrigenDestinoInsert(OrigenDestino origendestino)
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
						command.CommandText = "proc_OrigenDestinoInsert";
						command.CommandTimeout = 90;

						// The caller supplies the ID, and no output parameter reads a key back, so
						// the object is not changed by the insert.
						command.Parameters.AddWithValue("@ID", origendestino.ID);

						command.Parameters.AddWithValue("@Descripcion", origendestino.Descripcion);

						SqlParameter outputParameter;

						// A ReturnValue parameter picks up the procedure's RETURN statement; its
						// Value is only filled after ExecuteNonQuery completes.
						outputParameter = command.Parameters.Add("@Return", SqlDbType.Int);
						outputParameter.Direction = ParameterDirection.ReturnValue;

						command.ExecuteNonQuery();

						// A positive code counts as failure: RETURN 2 gives -1, while RETURN 0
						// gives 0 and a negative code is passed through unchanged.
						if (Convert.ToInt32(outputParameter.Value) > 0)
						{
							MyLog.getLog().Error("Error");
							return -1;
						}

						return Convert.ToInt32(outputParameter.Value);

					}
				}
            }
            catch (Exception ex)
            {                
                MyLog.getLog().Error("Error:" + ex.Message);                               
                // MessageBox.Show is modal, so the method does not return -1 until the user closes
                // the dialog.
                MessageBox.Show(ex.Message, "OrigenDestinoDA->OrigenDestinoInsert");                
                return -1;
            }
        }
        
        /// <summary>
        /// Returns the row count that ExecuteNonQuery reports for the update, or -1 after an
        /// exception.
        /// </summary>
        public static int OrigenDestinoUpDate(OrigenDestino origendestino)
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
						command.CommandText = "proc_OrigenDestinoUpdate";
						command.CommandTimeout = 90;

						// The row to change is chosen by ID, so the object must carry an ID that
						// already exists; Descripcion is the only value written.
						command.Parameters.AddWithValue("@ID", origendestino.ID);

						command.Parameters.AddWithValue("@Descripcion", origendestino.Descripcion);

						return command.ExecuteNonQuery();

					}
				}
            }
            catch (Exception ex)
            {                
                MyLog.getLog().Error("Error:" + ex.Message);                
                MessageBox.Show(ex.Message, "OrigenDestinoDA->OrigenDestinoUpDate");                
                return -1;
            }
        }
        
        /// <summary>
        /// The key is taken as a string to match the string ID property; the result is
        /// ExecuteNonQuery's row count, or -1 after an exception.
        /// </summary>
        public static int OrigenDestinoDeleteById(string Id)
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
						command.CommandText = "proc_OrigenDestinoDelete";
						command.CommandTimeout = 90;

						command.Parameters.AddWithValue("@Id", Id);

						return command.ExecuteNonQuery();

					}
				}
            }
            catch (Exception ex)
            {                
                MyLog.getLog().Error("Error:" + ex.Message);                
                MessageBox.Show(ex.Message, "OrigenDestinoDA->OrigenDestinoDeleteById");                
                return -1;
            }
        }
        /// <summary>
        /// Cargar una lista de Objetos de OrigenDestino
        /// </summary>
        /// <param name="form">BaseForm</param>
        /// <returns></returns>
        public static List<OrigenDestino> SelectBy(ICRUD form)
        {
            
            // Both branches call SelectAll, so the result is the same whether or not form is null.
            if (form == null)
            {
                return SelectAll();
            }

            return SelectAll();
        }
        public static List<OrigenDestino> SelectBy(int id1, int id2)
        {
            return null;
        }

        public static List<OrigenDestino> SelectBy(string id, string descripcion) 
        {
            // The reader is declared outside the try so that finally can close it on both the
            // success and the exception paths.
            SqlDataReader dataReader = null;
            try
            {
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();

						List<OrigenDestino> list = new List<OrigenDestino>();
						OrigenDestino dto = null;

						command.Connection = connection;
						command.CommandType = CommandType.StoredProcedure;
						// Filters by both ID and Descripcion through the dynamic-load procedure;
						// what it does with empty or null values is decided by the procedure.
						command.CommandText = "proc_OrigenDestinoLoadDynamically";
						command.CommandTimeout = 90;

						command.Parameters.AddWithValue("@ID", id);

						command.Parameters.AddWithValue("@Descripcion", descripcion);

						dataReader = command.ExecuteReader();

						while (dataReader.Read())
						{
							// A new object is made for each row, so every list entry is a separate
							// instance.
							dto = new OrigenDestino();

							// A DBNull column is skipped, which leaves that property at whatever
							// default OrigenDestino gives it.
							if (!Convert.IsDBNull(dataReader["ID"]))
							{
								dto.ID = dataReader["ID"].ToString();
							}

							if (!Convert.IsDBNull(dataReader["Descripcion"]))
							{
								dto.Descripcion = dataReader["Descripcion"].ToString();
							}

							list.Add(dto);
						}

						// When no rows match, the list is empty; null is only returned after an
						// exception, so callers can tell the two cases apart.
						return list;

					}
				}
            }
            catch (Exception ex)
            {                
                MyLog.getLog().Error("Error:" + ex.Message);                
                MessageBox.Show(ex.Message, "OrigenDestinoDA->SelectBy");                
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
        /// Builds rows the same way as SelectBy(string, string), but the procedure called is
        /// proc_OrigenDestinoSearch.
        /// </summary>
        public static List<OrigenDestino> SearchBy(string id, string descripcion)
        {
            SqlDataReader dataReader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        List<OrigenDestino> list = new List<OrigenDestino>();
                        OrigenDestino dto = null;

                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_OrigenDestinoSearch";
                        command.CommandTimeout = 90;

                        command.Parameters.AddWithValue("@ID", id);

                        command.Parameters.AddWithValue("@Descripcion", descripcion);

                        dataReader = command.ExecuteReader();

                        while (dataReader.Read())
                        {
                            dto = new OrigenDestino();

                            if (!Convert.IsDBNull(dataReader["ID"]))
                            {
                                dto.ID = dataReader["ID"].ToString();
                            }

                            if (!Convert.IsDBNull(dataReader["Descripcion"]))
                            {
                                dto.Descripcion = dataReader["Descripcion"].ToString();
                            }

                            list.Add(dto);
                        }

                        // An empty list means no match; null means the search failed.
                        return list;

                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "OrigenDestinoDA->SelectBy");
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
        /// Cargar una lista de Objetos de OrigenDestino
        /// </summary>
        public static List<OrigenDestino> SelectAll()
        {
            SqlDataReader dataReader = null;
            try
            {
				using (SqlConnection connection = Configuracion.Connection)
				{
					using (SqlCommand command = new SqlCommand())
					{
						connection.Open();

						List<OrigenDestino> list = new List<OrigenDestino>();
						OrigenDestino dto = null;

						command.Connection = connection;
						command.CommandType = CommandType.StoredProcedure;
						// The procedure takes no parameters and returns every row.
						command.CommandText = "proc_OrigenDestinoLoadAll";
						command.CommandTimeout = 90;


						dataReader = command.ExecuteReader();

						while (dataReader.Read())
						{
							dto = new OrigenDestino();

							if (!Convert.IsDBNull(dataReader["ID"]))
							{
								dto.ID = dataReader["ID"].ToString();
							}

							if (!Convert.IsDBNull(dataReader["Descripcion"]))
							{
								dto.Descripcion = dataReader["Descripcion"].ToString();
							}

							list.Add(dto);
						}

						// If the table is empty, the result is an empty list rather than null.
						return list;
					}
				}
            }
            catch (Exception ex)
            {                
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "OrigenDestinoDA->SelectAll");                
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
        /// Carga un Objeto de La Clase OrigenDestino
        /// </summary>
        public static OrigenDestino OrigenDestinoSelectById(string id)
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
                        command.CommandText = "proc_OrigenDestinoLoadByPrimaryKey";
                        command.CommandTimeout = 90;

						command.Parameters.AddWithValue("@ID", id);

						dataReader = command.ExecuteReader();

                        // Only the first row is read; any further rows returned for the key are
                        // ignored.
                        if (dataReader.Read())
                        {
                            ////////Se obtiene la instacia para cargar un objeto PO/////////
                            OrigenDestino dto = new OrigenDestino();

							if (!Convert.IsDBNull(dataReader["ID"]))
							{
								dto.ID = dataReader["ID"].ToString();
							}

							if (!Convert.IsDBNull(dataReader["Descripcion"]))
							{
								dto.Descripcion = dataReader["Descripcion"].ToString();
							}
				
                            return dto;
                        }
                        // Returns null when no row matches, which is the same value returned after
                        // an exception.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "OrigenDestinoDA->OrigenDestino");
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
    }
}
