/*
 * Wraps the AgendaVistas stored procedures in static methods. Insert, update and delete return an
 * int status, and the load methods fill AgendaVistas objects from a data reader. Each method that
 * runs a procedure gets its connection from Configuracion.Connection, opens it, runs one procedure
 * with a 90-second timeout, and disposes the connection and command on exit. Any exception is
 * caught inside the method, logged, shown in a message box and turned into -1 or null, so callers
 * see errors only through those values. No state is kept between calls, so the methods can be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util;
using Privenex.Util.Log;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Controlador para table 'AgendaVistas'.
    /// </summary>
    public static class AgendaVistasDA
    {
        #region AgendaVistas Methods
        /// <summary>
        /// Sends all four fields, including Id, to proc_AgendaVistasInsert and reads the
        /// procedure's RETURN value rather than a row count. A positive return is logged and
        /// reported as -1, while zero or a negative value is passed back unchanged: RETURN 0 gives
        /// 0, and RETURN 5 gives -1.
        /// </summary>
        public static int AgendaVistasInsert(AgendaVistas agendavistas)
        {
			SqlParameter paramRet = null;
			
            try
            {
				// Create Instance of Connection and Command Object
				using (SqlConnection conn = Configuracion.Connection)
				using (SqlCommand comm = new SqlCommand())
				{
					// Mark the Command as a SPROC
					// Associate the Command at Connetions
					// Open the Connection
					conn.Open();
					comm.Connection = conn;
					comm.CommandType = CommandType.StoredProcedure;
					comm.CommandText = "proc_AgendaVistasInsert";
					// Ninety seconds replaces the SqlCommand default of 30 seconds; every method
					// here uses the same value.
					comm.CommandTimeout = 90;
					// Add Parameters to SPROC

					comm.Parameters.AddWithValue("@Id", agendavistas.Id);
					comm.Parameters.AddWithValue("@Vista", agendavistas.Vista);
					comm.Parameters.AddWithValue("@DatePart", agendavistas.DatePart);
					comm.Parameters.AddWithValue("@Periodo", agendavistas.Periodo);
					
					// A ReturnValue parameter captures the integer from the procedure's RETURN
					// statement, and its Value is only filled once ExecuteNonQuery has finished.
					paramRet = comm.Parameters.Add("@Return", SqlDbType.Int);
					paramRet.Direction = ParameterDirection.ReturnValue;

					// Execute the command
					comm.ExecuteNonQuery();
					if (Convert.ToInt32(paramRet.Value) > 0)
					{
						MyLog.getLog().Error("Error");
						return -1;
					}
					return (Convert.ToInt32(paramRet.Value));
				}
			}
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // MessageBox.Show blocks until the user closes the box, and only then does the
                // caller receive -1.
                MessageBox.Show(ex.Message,"AgendaVistasDA->AgendaVistasInsert");
                return -1;
            }
        }

        /// <summary>
        /// Passes the same four fields to proc_AgendaVistasUpdate and returns the affected-row
        /// count from ExecuteNonQuery. That count is -1 when the procedure turns off row counts, so
        /// -1 alone does not prove the catch block ran, and 0 means no row matched.
        /// </summary>
        public static int AgendaVistasUpDate(AgendaVistas agendavistas)
        {
            try
            {
				// Create Instance of Connection and Command Object
				using (SqlConnection conn = Configuracion.Connection)
				using (SqlCommand comm = new SqlCommand())
				{
					// Mark the Command as a SPROC
					// Associate the Command at Connetions
					// Open the Connection
					conn.Open();
					comm.Connection = conn;
					comm.CommandType = CommandType.StoredProcedure;
					comm.CommandText = "proc_AgendaVistasUpdate";
					comm.CommandTimeout = 90;
					// Add Parameters to SPROC

					comm.Parameters.AddWithValue("@Id", agendavistas.Id);
					comm.Parameters.AddWithValue("@Vista", agendavistas.Vista);
					comm.Parameters.AddWithValue("@DatePart", agendavistas.DatePart);
					comm.Parameters.AddWithValue("@Periodo", agendavistas.Periodo);
					
					// Execute the command
					return comm.ExecuteNonQuery();
				}
			}
            catch (Exception ex)
			{
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"AgendaVistasDA->AgendaVistasUpDate");
                return -1;
            }
        }

		/// <summary>
		/// A null form falls back to loading every row; otherwise the form's getID and getID2
		/// values go to the two-int overload.
		/// </summary>
		public static List<AgendaVistas> SelectBy(ICRUD form)
		{
        	if(form == null)
        	{
                return SelectAll();
        	}
        
    		return SelectBy(form.getID(), form.getID2());
		}
						
	
        public static List<AgendaVistas> SelectBy(int id1, int id2){

        	return null;
        }

        /// <summary>
        /// Passes all four filter values to proc_AgendaVistasLoadDynamically and maps each returned
        /// row; how the filters combine is decided inside the procedure. No rows gives an empty
        /// list, while a caught exception gives null, so callers must tell the two apart.
        /// </summary>
        public static List<AgendaVistas> SelectBy(int id, string vista, string datepart, int periodo)
        {
			SqlDataReader reader = null;
			
            try
            {
				// Create Instance of Connection and Command Object
				using (SqlConnection conn = Configuracion.Connection)
				using (SqlCommand comm = new SqlCommand())
				{
					// Mark the Command as a SPROC
					// Associate the Command at Connetions
					// Open the Connection
					conn.Open();

					List<AgendaVistas> agendavistasCollection = new List<AgendaVistas>();
					comm.Connection = conn;
					comm.CommandType = CommandType.StoredProcedure;
					comm.CommandText = "proc_AgendaVistasLoadDynamically";
					comm.CommandTimeout = 90;
					// Add Parameters to SPROC
					
					comm.Parameters.AddWithValue("@Id", id);
					comm.Parameters.AddWithValue("@Vista", vista);
					comm.Parameters.AddWithValue("@DatePart", datepart);
					comm.Parameters.AddWithValue("@Periodo", periodo);
					
					// Execute the command
					reader = comm.ExecuteReader();

					while (reader.Read())
					{
						AgendaVistas agendavistas = new AgendaVistas();
	                    // A DBNull column is skipped, so that property keeps whatever value a new
	                    // AgendaVistas starts with.
	                    if (!Convert.IsDBNull(reader["Id"]))
	                    {
							// Convert.ToInt32 throws on a value it cannot convert or that does not
							// fit an int; the catch then discards the partly built list and
							// returns null.
							agendavistas.Id = Convert.ToInt32(reader["Id"]);
						}
	                    if (!Convert.IsDBNull(reader["Vista"]))
	                    {
							agendavistas.Vista = reader["Vista"].ToString();
						}
	                    if (!Convert.IsDBNull(reader["DatePart"]))
	                    {
							agendavistas.DatePart = reader["DatePart"].ToString();
						}
	                    if (!Convert.IsDBNull(reader["Periodo"]))
	                    {
							agendavistas.Periodo = Convert.ToInt32(reader["Periodo"]);
						}
						agendavistasCollection.Add(agendavistas);
					}

					// return the collection
					return agendavistasCollection;
				}
			}
            catch (Exception ex)
			{
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"AgendaVistasDA->SelectBy");
				return null;
			}
			finally
			{
				// close the reader
                if (reader != null)
                {
                    // This runs after the using blocks have disposed the command and connection,
                    // so the reader is closed on every path, including when mapping a row throws.
                    reader.Close();
                }
			}
        }

        /// <summary>
        /// Uses the same row mapping as the filtered overload but calls proc_AgendaVistasLoadAll
        /// with no parameters. An empty table gives an empty list, and a failure gives null.
        /// </summary>
        public static List<AgendaVistas> SelectAll()
        {
			SqlDataReader reader = null;
			
            try
            {
				// Create Instance of Connection and Command Object
				using (SqlConnection conn = Configuracion.Connection)
				using (SqlCommand comm = new SqlCommand())
				{
					// Mark the Command as a SPROC
					// Associate the Command at Connetions
					// Open the Connection
					conn.Open();

					List<AgendaVistas> agendavistasCollection = new List<AgendaVistas>();
					comm.Connection = conn;
					comm.CommandType = CommandType.StoredProcedure;
					comm.CommandText = "proc_AgendaVistasLoadAll";
					comm.CommandTimeout = 90;

					// Execute the command
					reader = comm.ExecuteReader();

					while (reader.Read())
					{
						AgendaVistas agendavistas = new AgendaVistas();
	                    if (!Convert.IsDBNull(reader["Id"]))
	                    {
							agendavistas.Id = Convert.ToInt32(reader["Id"]);
						}
	                    if (!Convert.IsDBNull(reader["Vista"]))
	                    {
							agendavistas.Vista = reader["Vista"].ToString();
						}
	                    if (!Convert.IsDBNull(reader["DatePart"]))
	                    {
							agendavistas.DatePart = reader["DatePart"].ToString();
						}
	                    if (!Convert.IsDBNull(reader["Periodo"]))
	                    {
							agendavistas.Periodo = Convert.ToInt32(reader["Periodo"]);
						}
						agendavistasCollection.Add(agendavistas);
					}

					// return the collection
					return agendavistasCollection;
				}
			}
            catch (Exception ex)
			{
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"AgendaVistasDA->SelectAll");
				return null;
			}
			finally
			{
				// close the reader
                if (reader != null)
                {
                    reader.Close();
                }
			}
		}
        /// <summary>
        /// Deletes by Id and returns the affected-row count: 0 means no row had that Id, and -1
        /// comes either from the catch block or from a procedure that suppresses row counts.
        /// </summary>
        public static int AgendaVistasDeleteById(int id)
        {
            try
                {
				// Create Instance of Connection and Command Object
				using (SqlConnection conn = Configuracion.Connection)
				using (SqlCommand comm = new SqlCommand())
				{
					// Mark the Command as a SPROC
					// Associate the Command at Connetions
					// Open the Connection
					conn.Open();
					comm.Connection = conn;
					comm.CommandType = CommandType.StoredProcedure;
					comm.CommandText = "proc_AgendaVistasDelete";
					comm.CommandTimeout = 90;
					// Add Parameters to SPROC

					comm.Parameters.AddWithValue("@Id", id);
					
					// Execute the command
					return comm.ExecuteNonQuery();
				}
			}
            catch (Exception ex)
			{
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"AgendaVistasDA->AgendaVistasDeleteById");
                return -1;
			}
        }

        /// <summary>
        /// Returns only the first row from proc_AgendaVistasLoadByPrimaryKey, ignoring any further
        /// rows, or null when no row comes back. Null is also returned after a caught exception, so
        /// null alone does not tell a missing Id from a failure.
        /// </summary>
        public static AgendaVistas AgendaVistasSelectById(int id)
        {
			SqlDataReader reader = null;
			
            try
            {
				// Create Instance of Connection and Command Object
				using (SqlConnection conn = Configuracion.Connection)
				using (SqlCommand comm = new SqlCommand())
				{
					// Mark the Command as a SPROC
					// Associate the Command at Connetions
					// Open the Connection
					conn.Open();

					comm.Connection = conn;
					comm.CommandType = CommandType.StoredProcedure;
					comm.CommandText = "proc_AgendaVistasLoadByPrimaryKey";
					comm.CommandTimeout = 90;
					// Add Parameters to SPROC
					
					comm.Parameters.AddWithValue("@Id", id);
					
					// Execute the command
					reader = comm.ExecuteReader();

					if (reader.Read())
					{
						AgendaVistas agendavistas = new AgendaVistas();
	                    if (!Convert.IsDBNull(reader["Id"]))
	                    {
							agendavistas.Id = Convert.ToInt32(reader["Id"]);
						}
	                    if (!Convert.IsDBNull(reader["Vista"]))
	                    {
							agendavistas.Vista = reader["Vista"].ToString();
						}
	                    if (!Convert.IsDBNull(reader["DatePart"]))
	                    {
							agendavistas.DatePart = reader["DatePart"].ToString();
						}
	                    if (!Convert.IsDBNull(reader["Periodo"]))
	                    {
							agendavistas.Periodo = Convert.ToInt32(reader["Periodo"]);
						}
						// Returning inside the using still disposes the command and connection,
						// and the finally block then closes the reader.
						return agendavistas;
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
                MessageBox.Show(ex.Message,"AgendaVistasDA->AgendaVistas");
				return null;
			}
			finally
			{
				// close the reader
                if (reader != null)
                {
                    reader.Close();
                }
			}
		}
		#endregion
    }
}
