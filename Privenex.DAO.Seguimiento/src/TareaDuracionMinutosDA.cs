/*
 * Reads and writes TareaDuracionMinutos records, each holding a Minutos integer and a Descripcion
 * string, through SQL Server stored procedures exposed as static methods for insert, update,
 * filtered and full listing, lookup, delete and an existence check. Each method takes the
 * connection from Configuracion.Connection, opens it, runs one stored procedure with a 90-second
 * timeout and disposes command and connection when its using blocks end. The three readers share
 * the same row mapping, in which a DBNull column leaves the matching property at its default. On
 * an exception each method logs the message, shows it in a message box and returns a sentinel
 * instead of rethrowing. The class holds no fields, so calls share no state and need no particular
 * order.
 */
#region Directivas
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Privenex.Util.Crud;
using Privenex.Util.Log;
using Privenex.DAO.Seguimiento;

#endregion

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Callers learn about failures only through the returned sentinel values: -1 for insert,
    /// update and delete, null for the list and lookup methods, and true for ExistById.
    /// </summary>
    public static class TareaDuracionMinutosDA
    {

        #region Metodos


        #region Addition_Methods
		/// <summary>
		/// Metodo que Inserta un TareaDuracionMinutos en la BD  Retorna: valor de retorno del procedimiento, -1 si sucede un error
		/// </summary>
		/// <param name="tareaduracionminutos">Objeto TareaDuracionMinutos</param>
		/// <returns>numero</returns>
		public static int TareaDuracionMinutosInsert(TareaDuracionMinutos tareaduracionminutos)
		{
			try 
			{
				using (SqlConnection conn = Configuracion.Connection) 
				{
					using (SqlCommand command = new SqlCommand()) 
					{
						conn.Open();
						command.Connection = conn;
						command.CommandType = CommandType.StoredProcedure;
						command.CommandText = "proc_TareaDuracionMinutosInsert";
						command.CommandTimeout = 90;
			        	command.Parameters.AddWithValue("@Minutos", tareaduracionminutos.Minutos);
			        	command.Parameters.AddWithValue("@Descripcion", tareaduracionminutos.Descripcion);
			        	
			        	// The procedure's return code is read through a parameter with ReturnValue
			        	// direction, so it is not passed to the procedure as an argument.
			        	SqlParameter returnParameter = command.Parameters.Add("@Return", SqlDbType.Int);
			    		returnParameter.Direction = ParameterDirection.ReturnValue;
			    		
		        		command.ExecuteNonQuery();
						
						// The value is only filled in after ExecuteNonQuery finishes. A positive
						// code is logged and turned into -1, the same value an exception gives,
						// while zero or a negative code passes through unchanged: 0 returns 0 and
						// -3 returns -3.
						if(Convert.ToInt32(returnParameter.Value) > 0)
						{
							MyLog.getLog().Error("Error");
							return -1;
						}
						
						return Convert.ToInt32(returnParameter.Value);
					} // dispose command
				} // dispose connection
			}
			catch(Exception ex)
            {
                // Any exception, including a failed Open or a timeout after 90 seconds, ends here
                // and the caller gets -1.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TareaDuracionMinutosDA->TareaDuracionMinutosInsert");
                return -1;
			}
		}
		#endregion
		#region Update_Methods 
		/// <summary>
		/// Metodo que actualiza un TareaDuracionMinutos en la BD. Retorna: numero de registros afectados, -1 si sucede un error
		/// </summary>
		/// <param name="tareaduracionminutos">Objeto TareaDuracionMinutos</param>
		/// <returns>numero</returns>
		public static int TareaDuracionMinutosUpDate(TareaDuracionMinutos tareaduracionminutos)
		{
			try 
			{
				using (SqlConnection conn = Configuracion.Connection) 
				{
					using (SqlCommand command = new SqlCommand()) 
					{
						conn.Open();
						command.Connection = conn;
						command.CommandType = CommandType.StoredProcedure;
						command.CommandText = "proc_TareaDuracionMinutosUpdate";
						command.CommandTimeout = 90;
						// Only Minutos and Descripcion are sent; no other key value reaches the
						// procedure.
						command.Parameters.AddWithValue("@Minutos", tareaduracionminutos.Minutos);
						command.Parameters.AddWithValue("@Descripcion", tareaduracionminutos.Descripcion);
						// The affected-row count is returned as reported by ExecuteNonQuery, so 0
						// means the call ran without changing a row, while -1 also comes from the
						// catch below.
						return command.ExecuteNonQuery();
					} // dispose command
				} // dispose connection
			}
			catch(Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TareaDuracionMinutosDA->TareaDuracionMinutosUpDate");
				return -1;
			}
		}
        #endregion
        #region Select_Methods

        /// <summary>
        /// Metodo que consulta la lista TareaDuracionMinutoss en la BD. dependiendo del objeto enviado como parametro es el filtro que realia al consultar.
        /// Retorna: lista de TareaDuracionMinutos
        /// </summary>
        /// <param name="form">Objeto ICRUD</param>
        /// <returns>lista de TareaDuracionMinutos</returns>
        public static List<TareaDuracionMinutos> SelectBy(ICRUD form)
        {
            // A null form means no filter and gives the full list.
            if (form == null) { return SelectAll(); }

			// -1 in both IDs means no filter; if only one is -1, for example getID() = -1 and
			// getID2() = 5, the call still goes to the filtered overload.
			if ((form.getID() == -1) && (form.getID2() == -1)   ) 
			{ return SelectAll(); } 

            // Two int arguments bind to the SelectBy(int, int) overload, not to SelectBy(int
            // minutos, string descripcion).
            return SelectBy(form.getID(), form.getID2());
        }

        public static List<TareaDuracionMinutos> SelectBy(int id1, int id2)
        {
            return null; 
        }

        public static List<TareaDuracionMinutos> SelectBy(int minutos, string descripcion)
        {
            // The reader is declared outside the try so the finally block can close it whether
            // reading succeeds or throws.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection) 
                {
                    using (SqlCommand command = new SqlCommand()) 
                    {
                        conn.Open();
	            		
	            		// The list exists before the query runs, so a query with no matching rows
	            		// returns an empty list, while an error returns null; callers must handle
	            		// both.
	            		List<TareaDuracionMinutos> listA = new List<TareaDuracionMinutos>();
	            		
						command.Connection = conn;
						command.CommandType = CommandType.StoredProcedure;
						// Both values go to proc_TareaDuracionMinutosLoadDynamically, which
						// decides how they filter the rows.
						command.CommandText = "proc_TareaDuracionMinutosLoadDynamically";
						command.CommandTimeout = 90;
			        	command.Parameters.AddWithValue("@Minutos", minutos);
			        	command.Parameters.AddWithValue("@Descripcion", descripcion);
			        	
						reader = command.ExecuteReader();
						
						while(reader.Read())
				        {
				        	TareaDuracionMinutos beanTareaDuracionMinutos = new TareaDuracionMinutos();
				            
				            // Each column is checked for DBNull before conversion because
				            // Convert.ToInt32 throws on DBNull; a null Minutos leaves the property
				            // at its default.
				            if (!Convert.IsDBNull(reader["Minutos"])) 
				            {
				            	beanTareaDuracionMinutos.Minutos = Convert.ToInt32( reader["Minutos"] );
				            }
				            			            
				            if (!Convert.IsDBNull(reader["Descripcion"])) 
				            {
				            	beanTareaDuracionMinutos.Descripcion = reader["Descripcion"].ToString();
				            }
				            				
							listA.Add(beanTareaDuracionMinutos); 
				        }
						// Returning from inside the using blocks still runs the finally block, so
						// the reader is closed on this path as well.
						return listA;
			        } // dispose command
				} // dispose connection
			}
			catch(Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TareaDuracionMinutosDA->SelectBy");
				return null;
			}
			finally 
			{
				// The reader is still null if the exception happened before ExecuteReader, for
				// example when Open fails.
				if(reader != null)
				{
					reader.Close();
				}				
			}
		}
		
		/// <summary>
      	/// Metodo que consulta la lista TareaDuracionMinutoss en la BD. Retorna: lista de TareaDuracionMinutos
      	/// </summary>
      	/// <returns>lista de TareaDuracionMinutos</returns>
      	public static List<TareaDuracionMinutos> SelectAll()
		{
			SqlDataReader reader = null;
			try
			{
				using (SqlConnection conn = Configuracion.Connection) 
				{
					using (SqlCommand command = new SqlCommand()) 
					{
						conn.Open();
						List<TareaDuracionMinutos> listA = new List<TareaDuracionMinutos>();
						
						command.Connection = conn;
						command.CommandType = CommandType.StoredProcedure;
						// No parameters are added; the list holds every row this procedure
						// returns, in the order it returns them.
						command.CommandText = "proc_TareaDuracionMinutosLoadAll";
						command.CommandTimeout = 90;
						reader = command.ExecuteReader();

						// The mapping matches SelectBy and TareaDuracionMinutosSelectById column
						// for column, so a change to the columns must be made in all three.
						while(reader.Read())
				        {
						    TareaDuracionMinutos beanTareaDuracionMinutos = new  TareaDuracionMinutos();
				            
				            if (!Convert.IsDBNull(reader["Minutos"])) 
				            {
				            	beanTareaDuracionMinutos.Minutos = Convert.ToInt32( reader["Minutos"] );
				            }
				            			            
				            if (!Convert.IsDBNull(reader["Descripcion"])) 
				            {
				            	beanTareaDuracionMinutos.Descripcion = reader["Descripcion"].ToString();
				            }
				            				
							listA.Add(beanTareaDuracionMinutos); 
				        }
						return listA;
		            } // dispose command
				} // dispose connection
			}
			catch(Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TareaDuracionMinutosDA->SelectAll");
				// null here marks an error, unlike the empty list returned when the table has no
				// rows.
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
        #endregion
        #region Delete_Methods
        /// <summary>
        /// Metodo que elimina un TareaDuracionMinutos por Id, retorna -1 si sucede un error
        /// </summary>
        /// <param name="minutos">int PK</param>
        /// <returns>numero</returns>
		public static int TareaDuracionMinutosDeleteById(int minutos)
		{
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_TareaDuracionMinutosDelete";
                        command.CommandTimeout = 90;
			        	// Minutos is the only value sent and serves as the key of the row to
			        	// delete.
			        	command.Parameters.AddWithValue("@Minutos", minutos);
						// Returns the affected-row count, 0 when no row matched, while the catch
						// below gives -1.
						return command.ExecuteNonQuery();
					} // dispose command
				} // dispose connection
			}
			catch(Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TareaDuracionMinutosDA->TareaDuracionMinutosDeleteById");
				return -1;
			}
		}
		#endregion
		#region Select_Methods
		/// <summary>
		/// Metodo que consulta un TareaDuracionMinutos por el Id en la BD. Retorna: Objeto TareaDuracionMinutos
		/// </summary>
		/// <param name="minutos">int PK</param>
		/// <returns>Objeto TareaDuracionMinutos</returns>
		public static TareaDuracionMinutos TareaDuracionMinutosSelectById(int minutos)
		{
			SqlDataReader reader = null;
			try
			{
				using (SqlConnection conn = Configuracion.Connection) 
				{
					using (SqlCommand command = new SqlCommand()) 
					{
			            conn.Open();
						command.Connection = conn;
						command.CommandType = CommandType.StoredProcedure;
						command.CommandText = "proc_TareaDuracionMinutosLoadByPrimaryKey";
						command.CommandTimeout = 90;
			        	// Minutos is the key looked up by
			        	// proc_TareaDuracionMinutosLoadByPrimaryKey.
			        	command.Parameters.AddWithValue("@Minutos", minutos);
			        	reader = command.ExecuteReader();
			

			        	// Only the first row is read; any further rows the procedure returns are
			        	// ignored.
			        	if(reader.Read())
				        {
		                	TareaDuracionMinutos beanTareaDuracionMinutos = new TareaDuracionMinutos();
				            
				            if (!Convert.IsDBNull(reader["Minutos"])) 
				            {
				            	beanTareaDuracionMinutos.Minutos = Convert.ToInt32( reader["Minutos"] );
				            }
				            			            
				            if (!Convert.IsDBNull(reader["Descripcion"])) 
				            {
				            	beanTareaDuracionMinutos.Descripcion = reader["Descripcion"].ToString();
				            }
				            
				            return beanTareaDuracionMinutos; 
				        }
				        // No matching row gives null, the same value the catch returns, so a
				        // caller cannot tell "not found" from an error by the result alone.
				        return null;

					} // dispose command
				} // dispose connection 
			}
			catch(Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TareaDuracionMinutosDA->TareaDuracionMinutos");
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
		/// Metodo que verifica si un TareaDuracionMinutos existe por el Id en la BD. Retorna: true si existe
		/// </summary>
		/// <param name="minutos">int PK</param>
		/// <returns>true si existe</returns>
		public static bool ExistById(int minutos)
		{
			SqlDataReader reader = null;
			try
			{
				using (SqlConnection conn = Configuracion.Connection) 
				{
					using (SqlCommand command = new SqlCommand()) 
					{
			            conn.Open();
						command.Connection = conn;
						command.CommandType = CommandType.StoredProcedure;
						// The same load procedure as TareaDuracionMinutosSelectById is reused, and
						// only the presence of a row is checked, without mapping any column.
						command.CommandText = "proc_TareaDuracionMinutosLoadByPrimaryKey";
						command.CommandTimeout = 90;
			        	command.Parameters.AddWithValue("@Minutos", minutos);
			        	reader = command.ExecuteReader();
			

			        	// One returned row is enough for true; its content is not examined.
			        	if(reader.Read())
				        {
				            return true; 
				        }
				        return false;

					} // dispose command
				} // dispose connection 
			}
			catch(Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TareaDuracionMinutosDA->TareaDuracionMinutos");
				// On an exception the result is true, so for example a timeout during ExistById(5)
				// reads to the caller as an existing record.
				return true;
			}
			finally 
			{
				if(reader != null)
				{
					reader.Close();
				}				
			}
		}
		#endregion

        #endregion
    }
}
