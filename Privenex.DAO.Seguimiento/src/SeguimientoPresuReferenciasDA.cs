/*
 * Reads and writes budget reference rows through stored procedures, mapping the Id, IdPresupuesto,
 * Referencia and Descripcion columns onto SeguimientoPresuReferencias objects. Every method opens
 * its own connection from Configuracion.Connection inside a using block and runs a single
 * procedure, so calls share no state and need no particular order. All the Select and Exist
 * variants except the by-id pair use the same dynamic-load procedure; they differ only in which of
 * the four filter parameters carry a value and which are sent as DBNull. Failures are logged and
 * turned into a sentinel result of -1, null or true rather than rethrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento
{
    public static class SeguimientoPresuReferenciasDA
    {
        public static int SeguimientoPresuReferenciasInsert(SeguimientoPresuReferencias seguimientopresureferencias)
        {
            try
            {
				// Disposing at the end of the using block closes the connection on every exit
				// path, including the early returns below.
				using ( SqlConnection myConnection = Configuracion.Connection )
				{
					using ( SqlCommand myCommand = new SqlCommand() )
					{
						myConnection.Open();
						myCommand.Connection = myConnection;
						myCommand.CommandType = System.Data.CommandType.StoredProcedure;
						myCommand.CommandText = "proc_SeguimientoPresuReferenciasInsert";
						// The timeout is in seconds; every command in this class uses 90.
						myCommand.CommandTimeout = 90;
						// The procedure fills this output parameter with the new key; its value is
						// only read after ExecuteNonQuery has completed.
						SqlParameter paramId = myCommand.Parameters.Add("@Id", SqlDbType.Int);
						paramId.Direction = ParameterDirection.Output;
						myCommand.Parameters.AddWithValue("@IdPresupuesto", seguimientopresureferencias.IdPresupuesto);
						myCommand.Parameters.AddWithValue("@Referencia", seguimientopresureferencias.Referencia);
						myCommand.Parameters.AddWithValue("@Descripcion", seguimientopresureferencias.Descripcion);
						// ReturnValue captures the procedure's RETURN status, which is separate
						// from both the output key and the affected-row count.
						SqlParameter param = myCommand.Parameters.Add("@Return", SqlDbType.Int);
						param.Direction = ParameterDirection.ReturnValue;
						myCommand.ExecuteNonQuery();
						
						if (Convert.ToInt32(param.Value) > 0)
						{
							MyLog.getLog().Error("Error");
							return -1;
						}
						
						// Reached only when the status is 0 or negative. The caller's own object
						// is changed, so the new key can be read from either the argument or the
						// return value.
						seguimientopresureferencias.Id = Convert.ToInt32(paramId.Value);
						return seguimientopresureferencias.Id;
					}
				}
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error( "Error:" + ex.Message );
                // MessageBox.Show is modal and blocks the calling thread until the user closes it,
                // so the caller waits on any failure here.
                MessageBox.Show(ex.Message, "SeguimientoPresuReferenciasDA->SeguimientoPresuReferenciasInsert");
                return -1;
            }
        }
        /// <summary>
        /// Updates the row named by Id with the other three fields and returns ExecuteNonQuery's
        /// affected-row count, or -1 when an exception is caught. Unlike the insert, it reads no
        /// RETURN status, so this method does not look at any status the procedure returns.
        /// </summary>
        public static int SeguimientoPresuReferenciasUpDate(SeguimientoPresuReferencias seguimientopresureferencias)
        {
            try
            {
				using ( SqlConnection myConnection = Configuracion.Connection )
				{
					using ( SqlCommand myCommand = new SqlCommand() )
					{
						myConnection.Open();
						myCommand.Connection = myConnection;
						myCommand.CommandType = System.Data.CommandType.StoredProcedure;
						myCommand.CommandText = "proc_SeguimientoPresuReferenciasUpdate";
						myCommand.CommandTimeout = 90;
						myCommand.Parameters.AddWithValue("@Id", seguimientopresureferencias.Id);
						myCommand.Parameters.AddWithValue("@IdPresupuesto", seguimientopresureferencias.IdPresupuesto);
						myCommand.Parameters.AddWithValue("@Referencia", seguimientopresureferencias.Referencia);
						myCommand.Parameters.AddWithValue("@Descripcion", seguimientopresureferencias.Descripcion);
						// The count comes from the procedure; ADO.NET reports -1 when row counting
						// is turned off, which matches the value the catch returns.
						return myCommand.ExecuteNonQuery();
						
					}
				}
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error( "Error:" + ex.Message );
                MessageBox.Show(ex.Message, "SeguimientoPresuReferenciasDA->SeguimientoPresuReferenciasUpDate");
                return -1;
            }
        }
        /// <summary>
        /// Returns every row whose IdPresupuesto matches, in reader order, as a new list. An empty
        /// list means no row came back, and null means an exception was caught. The other three
        /// filter parameters are sent to the dynamic-load procedure as DBNull.
        /// </summary>
        public static List<SeguimientoPresuReferencias> SelectByIdPresupuesto(int idpresupuesto)
        {
			try 
			{
				// Declared outside the using blocks so the finally below can close it on every
				// path.
				SqlDataReader myDataReader = null; 
				// The inner catch logs the error and shows it. The outer try catches anything
				// thrown by that handler or by the finally, such as a failure in MessageBox.Show
				// or Close, and returns null after logging only.
				try
				{
					using ( SqlConnection myConnection = Configuracion.Connection )
					{
						using ( SqlCommand myCommand = new SqlCommand() )
						{
							myConnection.Open();
							// Created before the query runs, so a query with no matches returns an
							// empty list rather than null.
							List<SeguimientoPresuReferencias> myList = new List<SeguimientoPresuReferencias>();
							myCommand.Connection = myConnection;
							myCommand.CommandType = System.Data.CommandType.StoredProcedure;
							myCommand.CommandText = "proc_SeguimientoPresuReferenciasLoadDynamically";
							myCommand.CommandTimeout = 90;
							myCommand.Parameters.AddWithValue("@Id", System.DBNull.Value);
							myCommand.Parameters.AddWithValue("@IdPresupuesto", idpresupuesto);
							myCommand.Parameters.AddWithValue("@Referencia", System.DBNull.Value);
							myCommand.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
							// Assigning the outer variable lets the finally close the reader even
							// if mapping fails partway through the rows.
							myDataReader = myCommand.ExecuteReader();
							while( myDataReader.Read() ) 
							{
								SeguimientoPresuReferencias mySeguimientoPresuReferencias = new SeguimientoPresuReferencias();
								// Each column is copied only when it is not DBNull, so a NULL
								// column leaves that property as the new instance had it.
								if ( !Convert.IsDBNull( myDataReader["Id"] ) )
								{
									mySeguimientoPresuReferencias.Id = Convert.ToInt32( myDataReader["Id"] );
								}
								if ( !Convert.IsDBNull( myDataReader["IdPresupuesto"] ) )
								{
									mySeguimientoPresuReferencias.IdPresupuesto = Convert.ToInt32( myDataReader["IdPresupuesto"] );
								}
								if ( !Convert.IsDBNull( myDataReader["Referencia"] ) )
								{
									mySeguimientoPresuReferencias.Referencia = myDataReader["Referencia"].ToString();
								}
								if ( !Convert.IsDBNull( myDataReader["Descripcion"] ) )
								{
									mySeguimientoPresuReferencias.Descripcion = myDataReader["Descripcion"].ToString();
								}
								myList.Add( mySeguimientoPresuReferencias );
							}
							return myList;
						}
					}
				}
				catch ( Exception ex ) 
				{
					MyLog.getLog().Error( "Error:" + ex.Message );
					MessageBox.Show(ex.Message, "SeguimientoPresuReferenciasDA->SelectBySeguimientoPresuReferencias");
					return null;
				}
				finally 
				{
					// Runs after the using blocks have already disposed the command and
					// connection. It closes the reader only if ExecuteReader got as far as
					// returning one.
					if ( myDataReader != null ) 
					{
						myDataReader.Close();
					}
				}
			}
			catch ( Exception ex ) 
			{
				MyLog.getLog().Error( "Error:" + ex.Message );
				return null;
			}
		}
		
        /// <summary>
        /// Reports whether at least one row matches IdPresupuesto by reading only the first row.
        /// Any caught exception returns true, so a caller cannot tell an error from a found row.
        /// </summary>
        public static bool ExistByIdPresupuesto(int idpresupuesto)
        {
			try 
			{
				SqlDataReader myDataReader = null; 
				try
				{
					using ( SqlConnection myConnection = Configuracion.Connection )
					{
						using ( SqlCommand myCommand = new SqlCommand() )
						{
							myConnection.Open();
							List<SeguimientoPresuReferencias> myList = new List<SeguimientoPresuReferencias>();
							myCommand.Connection = myConnection;
							myCommand.CommandType = System.Data.CommandType.StoredProcedure;
							myCommand.CommandText = "proc_SeguimientoPresuReferenciasLoadDynamically";
							myCommand.CommandTimeout = 90;
							myCommand.Parameters.AddWithValue("@Id", System.DBNull.Value);
							myCommand.Parameters.AddWithValue("@IdPresupuesto", idpresupuesto);
							myCommand.Parameters.AddWithValue("@Referencia", System.DBNull.Value);
							myCommand.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
							myDataReader = myCommand.ExecuteReader();
							// Only the first Read matters; any remaining rows are discarded when
							// the reader is closed.
							if (myDataReader.Read() == true)
							{
								return true;
							}
							return false;
						}
					}
				}
				catch ( Exception ex ) 
				{
					MyLog.getLog().Error( "Error:" + ex.Message );
					MessageBox.Show(ex.Message, "SeguimientoPresuReferenciasDA->ExistBySeguimientoPresuReferencias");
					return true;
				}
				finally 
				{
					if ( myDataReader != null ) 
					{
						myDataReader.Close();
					}
				}
			}
			catch ( Exception ex ) 
			{
				MyLog.getLog().Error( "Error:" + ex.Message );
				return true;
			}
		}

        /// <summary>
        /// Uses the same mapping and two-level error handling as SelectByIdPresupuesto, but filters
        /// on Referencia alone and sends IdPresupuesto as DBNull. Its message box caption names
        /// SelectBySeguimientoPresuReferencias, the same caption the IdPresupuesto query uses.
        /// </summary>
        public static List<SeguimientoPresuReferencias> SelectByReferencia(string referencia)
        {
			try 
			{
				SqlDataReader myDataReader = null; 
				try
				{
					using ( SqlConnection myConnection = Configuracion.Connection )
					{
						using ( SqlCommand myCommand = new SqlCommand() )
						{
							myConnection.Open();
							List<SeguimientoPresuReferencias> myList = new List<SeguimientoPresuReferencias>();
							myCommand.Connection = myConnection;
							myCommand.CommandType = System.Data.CommandType.StoredProcedure;
							myCommand.CommandText = "proc_SeguimientoPresuReferenciasLoadDynamically";
							myCommand.CommandTimeout = 90;
							myCommand.Parameters.AddWithValue("@Id", System.DBNull.Value);
							myCommand.Parameters.AddWithValue("@IdPresupuesto", System.DBNull.Value);
							myCommand.Parameters.AddWithValue("@Referencia", referencia);
							myCommand.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
							myDataReader = myCommand.ExecuteReader();
							while( myDataReader.Read() ) 
							{
								SeguimientoPresuReferencias mySeguimientoPresuReferencias = new SeguimientoPresuReferencias();
								if ( !Convert.IsDBNull( myDataReader["Id"] ) )
								{
									mySeguimientoPresuReferencias.Id = Convert.ToInt32( myDataReader["Id"] );
								}
								if ( !Convert.IsDBNull( myDataReader["IdPresupuesto"] ) )
								{
									mySeguimientoPresuReferencias.IdPresupuesto = Convert.ToInt32( myDataReader["IdPresupuesto"] );
								}
								if ( !Convert.IsDBNull( myDataReader["Referencia"] ) )
								{
									mySeguimientoPresuReferencias.Referencia = myDataReader["Referencia"].ToString();
								}
								if ( !Convert.IsDBNull( myDataReader["Descripcion"] ) )
								{
									mySeguimientoPresuReferencias.Descripcion = myDataReader["Descripcion"].ToString();
								}
								myList.Add( mySeguimientoPresuReferencias );
							}
							return myList;
						}
					}
				}
				catch ( Exception ex ) 
				{
					MyLog.getLog().Error( "Error:" + ex.Message );
					MessageBox.Show(ex.Message, "SeguimientoPresuReferenciasDA->SelectBySeguimientoPresuReferencias");
					return null;
				}
				finally 
				{
					if ( myDataReader != null ) 
					{
						myDataReader.Close();
					}
				}
			}
			catch ( Exception ex ) 
			{
				MyLog.getLog().Error( "Error:" + ex.Message );
				return null;
			}
		}
		
        /// <summary>
        /// Checks existence by Referencia alone using the first row only. Like the other Exist
        /// methods, it returns true on any caught error.
        /// </summary>
        public static bool ExistByReferencia(string referencia)
        {
			try 
			{
				SqlDataReader myDataReader = null; 
				try
				{
					using ( SqlConnection myConnection = Configuracion.Connection )
					{
						using ( SqlCommand myCommand = new SqlCommand() )
						{
							myConnection.Open();
							List<SeguimientoPresuReferencias> myList = new List<SeguimientoPresuReferencias>();
							myCommand.Connection = myConnection;
							myCommand.CommandType = System.Data.CommandType.StoredProcedure;
							myCommand.CommandText = "proc_SeguimientoPresuReferenciasLoadDynamically";
							myCommand.CommandTimeout = 90;
							myCommand.Parameters.AddWithValue("@Id", System.DBNull.Value);
							myCommand.Parameters.AddWithValue("@IdPresupuesto", System.DBNull.Value);
							myCommand.Parameters.AddWithValue("@Referencia", referencia);
							myCommand.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
							myDataReader = myCommand.ExecuteReader();
							if (myDataReader.Read() == true)
							{
								return true;
							}
							return false;
						}
					}
				}
				catch ( Exception ex ) 
				{
					MyLog.getLog().Error( "Error:" + ex.Message );
					MessageBox.Show(ex.Message, "SeguimientoPresuReferenciasDA->ExistBySeguimientoPresuReferencias");
					return true;
				}
				finally 
				{
					if ( myDataReader != null ) 
					{
						myDataReader.Close();
					}
				}
			}
			catch ( Exception ex ) 
			{
				MyLog.getLog().Error( "Error:" + ex.Message );
				return true;
			}
		}

        /// <summary>
        /// Filters on IdPresupuesto and Referencia together. It has a single try, so an exception
        /// thrown inside its catch or finally reaches the caller, unlike the nested-try queries
        /// above.
        /// </summary>
        public static List<SeguimientoPresuReferencias> SelectBy(int idpresupuesto, string referencia)
        {
			SqlDataReader myDataReader = null; 
			try 
			{
				using ( SqlConnection myConnection = Configuracion.Connection )
				{
					using ( SqlCommand myCommand = new SqlCommand() )
					{
						myConnection.Open();
						List<SeguimientoPresuReferencias> myList = new List<SeguimientoPresuReferencias>();
						myCommand.Connection = myConnection;
						myCommand.CommandType = System.Data.CommandType.StoredProcedure;
						myCommand.CommandText = "proc_SeguimientoPresuReferenciasLoadDynamically";
						myCommand.CommandTimeout = 90;
						myCommand.Parameters.AddWithValue("@Id", System.DBNull.Value);
						// Both filters are always sent as values, so an IdPresupuesto of 0 is
						// passed as 0 rather than as DBNull.
						myCommand.Parameters.AddWithValue("@IdPresupuesto", idpresupuesto);
						myCommand.Parameters.AddWithValue("@Referencia", referencia);
						myCommand.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
						myDataReader = myCommand.ExecuteReader();
						while( myDataReader.Read() ) 
						{
							SeguimientoPresuReferencias mySeguimientoPresuReferencias = new SeguimientoPresuReferencias();
							if ( !Convert.IsDBNull( myDataReader["Id"] ) )
							{
								mySeguimientoPresuReferencias.Id = Convert.ToInt32( myDataReader["Id"] );
							}
							if ( !Convert.IsDBNull( myDataReader["IdPresupuesto"] ) )
							{
								mySeguimientoPresuReferencias.IdPresupuesto = Convert.ToInt32( myDataReader["IdPresupuesto"] );
							}
							if ( !Convert.IsDBNull( myDataReader["Referencia"] ) )
							{
								mySeguimientoPresuReferencias.Referencia = myDataReader["Referencia"].ToString();
							}
							if ( !Convert.IsDBNull( myDataReader["Descripcion"] ) )
							{
								mySeguimientoPresuReferencias.Descripcion = myDataReader["Descripcion"].ToString();
							}
							myList.Add( mySeguimientoPresuReferencias );
						}
						return myList;
					}
				}
			}
			catch ( Exception ex ) 
			{
				MyLog.getLog().Error( "Error:" + ex.Message );
				MessageBox.Show(ex.Message, "SeguimientoPresuReferenciasDA->SelectBy");
				return null;
			}
			finally 
			{
				if ( myDataReader != null ) 
				{
					myDataReader.Close();
				}
			}
		}
		
        /// <summary>
        /// Checks existence by IdPresupuesto and Referencia together. It returns true when the
        /// first row is found, and also on any caught error, with the same two-level handling as
        /// the other Exist methods.
        /// </summary>
        public static bool ExistBy(int idpresupuesto, string referencia)
        {
			try 
			{
				SqlDataReader myDataReader = null; 
				try
				{
					using ( SqlConnection myConnection = Configuracion.Connection )
					{
						using ( SqlCommand myCommand = new SqlCommand() )
						{
							myConnection.Open();
							List<SeguimientoPresuReferencias> myList = new List<SeguimientoPresuReferencias>();
							myCommand.Connection = myConnection;
							myCommand.CommandType = System.Data.CommandType.StoredProcedure;
							myCommand.CommandText = "proc_SeguimientoPresuReferenciasLoadDynamically";
							myCommand.CommandTimeout = 90;
							myCommand.Parameters.AddWithValue("@Id", System.DBNull.Value);
							myCommand.Parameters.AddWithValue("@IdPresupuesto", idpresupuesto);
							myCommand.Parameters.AddWithValue("@Referencia", referencia);
							myCommand.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
							myDataReader = myCommand.ExecuteReader();
							if (myDataReader.Read() == true)
							{
								return true;
							}
							return false;
						}
					}
				}
				catch ( Exception ex ) 
				{
					MyLog.getLog().Error( "Error:" + ex.Message );
					MessageBox.Show(ex.Message, "SeguimientoPresuReferenciasDA->ExistBySeguimientoPresuReferencias");
					return true;
				}
				finally 
				{
					if ( myDataReader != null ) 
					{
						myDataReader.Close();
					}
				}
			}
			catch ( Exception ex ) 
			{
				MyLog.getLog().Error( "Error:" + ex.Message );
				return true;
			}
		}

        /// <summary>
        /// Sends all four filters exactly as given; unlike the overloads above, none of them is
        /// replaced by DBNull. Returns the matching rows, an empty list when none come back, or
        /// null after a caught exception.
        /// </summary>
        public static List<SeguimientoPresuReferencias> SelectBy(int id, int idpresupuesto, string referencia, string descripcion)
        {
			SqlDataReader myDataReader = null; 
			try 
			{
				using ( SqlConnection myConnection = Configuracion.Connection )
				{
					using ( SqlCommand myCommand = new SqlCommand() )
					{
						myConnection.Open();
						List<SeguimientoPresuReferencias> myList = new List<SeguimientoPresuReferencias>();
						myCommand.Connection = myConnection;
						myCommand.CommandType = System.Data.CommandType.StoredProcedure;
						myCommand.CommandText = "proc_SeguimientoPresuReferenciasLoadDynamically";
						myCommand.CommandTimeout = 90;
						myCommand.Parameters.AddWithValue("@Id", id);
						myCommand.Parameters.AddWithValue("@IdPresupuesto", idpresupuesto);
						myCommand.Parameters.AddWithValue("@Referencia", referencia);
						myCommand.Parameters.AddWithValue("@Descripcion", descripcion);
						myDataReader = myCommand.ExecuteReader();
						while( myDataReader.Read() ) 
						{
							SeguimientoPresuReferencias mySeguimientoPresuReferencias = new SeguimientoPresuReferencias();
							if ( !Convert.IsDBNull( myDataReader["Id"] ) )
							{
								mySeguimientoPresuReferencias.Id = Convert.ToInt32( myDataReader["Id"] );
							}
							if ( !Convert.IsDBNull( myDataReader["IdPresupuesto"] ) )
							{
								mySeguimientoPresuReferencias.IdPresupuesto = Convert.ToInt32( myDataReader["IdPresupuesto"] );
							}
							if ( !Convert.IsDBNull( myDataReader["Referencia"] ) )
							{
								mySeguimientoPresuReferencias.Referencia = myDataReader["Referencia"].ToString();
							}
							if ( !Convert.IsDBNull( myDataReader["Descripcion"] ) )
							{
								mySeguimientoPresuReferencias.Descripcion = myDataReader["Descripcion"].ToString();
							}
							myList.Add( mySeguimientoPresuReferencias );
						}
						return myList;
					}
				}
			}
			catch ( Exception ex ) 
			{
				MyLog.getLog().Error( "Error:" + ex.Message );
				MessageBox.Show(ex.Message, "SeguimientoPresuReferenciasDA->SelectBy");
				return null;
			}
			finally 
			{
				if ( myDataReader != null ) 
				{
					myDataReader.Close();
				}
			}
		}

        /// <summary>
        /// Loads every row through the load-all procedure, which takes no parameters, and maps
        /// columns the same way as the filtered queries. It returns an empty list when no rows come
        /// back and null on error.
        /// </summary>
        public static List<SeguimientoPresuReferencias> SelectAll()
        {
			SqlDataReader myDataReader = null; 
			try 
			{
				using ( SqlConnection myConnection = Configuracion.Connection )
				{
					using ( SqlCommand myCommand = new SqlCommand() )
					{
						myConnection.Open();
						List<SeguimientoPresuReferencias> myList = new List<SeguimientoPresuReferencias>();
						myCommand.Connection = myConnection;
						myCommand.CommandType = System.Data.CommandType.StoredProcedure;
						myCommand.CommandText = "proc_SeguimientoPresuReferenciasLoadAll";
						myCommand.CommandTimeout = 90;
						myDataReader = myCommand.ExecuteReader();
						while( myDataReader.Read() ) 
						{
							SeguimientoPresuReferencias mySeguimientoPresuReferencias = new SeguimientoPresuReferencias();
							if ( !Convert.IsDBNull( myDataReader["Id"] ) )
							{
								mySeguimientoPresuReferencias.Id = Convert.ToInt32( myDataReader["Id"] );
							}
							if ( !Convert.IsDBNull( myDataReader["IdPresupuesto"] ) )
							{
								mySeguimientoPresuReferencias.IdPresupuesto = Convert.ToInt32( myDataReader["IdPresupuesto"] );
							}
							if ( !Convert.IsDBNull( myDataReader["Referencia"] ) )
							{
								mySeguimientoPresuReferencias.Referencia = myDataReader["Referencia"].ToString();
							}
							if ( !Convert.IsDBNull( myDataReader["Descripcion"] ) )
							{
								mySeguimientoPresuReferencias.Descripcion = myDataReader["Descripcion"].ToString();
							}
							myList.Add( mySeguimientoPresuReferencias );
						}
						return myList;
					}
				}
			}
			catch ( Exception ex ) 
			{
				MyLog.getLog().Error( "Error:" + ex.Message );
				MessageBox.Show(ex.Message, "SeguimientoPresuReferenciasDA->SelectAll");
				return null;
			}
			finally 
			{
				if ( myDataReader != null ) 
				{
					myDataReader.Close();
				}
			}
		}

        /// <summary>
        /// Runs the delete procedure for one Id and returns the affected-row count ExecuteNonQuery
        /// reports, or -1 when an exception is caught.
        /// </summary>
        public static int SeguimientoPresuReferenciasDeleteById(int id)
        {
            try
            {
				using ( SqlConnection myConnection = Configuracion.Connection )
				{
					using ( SqlCommand myCommand = new SqlCommand() )
					{
						myConnection.Open();
						myCommand.Connection = myConnection;
						myCommand.CommandType = System.Data.CommandType.StoredProcedure;
						myCommand.CommandText = "proc_SeguimientoPresuReferenciasDelete";
						myCommand.CommandTimeout = 90;
						myCommand.Parameters.AddWithValue("@Id", id);
						return myCommand.ExecuteNonQuery();
						
					}
				}
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error( "Error:" + ex.Message );
                MessageBox.Show(ex.Message, "SeguimientoPresuReferenciasDA->SeguimientoPresuReferenciasDeleteById");
                return -1;
            }
        }
		
        /// <summary>
        /// Loads one row by primary key and returns the mapped object. It returns null both when no
        /// row comes back and when an exception is caught, so a null result alone cannot tell a
        /// missing row from a failed call.
        /// </summary>
        public static SeguimientoPresuReferencias SeguimientoPresuReferenciasSelectById(int id)
        {
			SqlDataReader myDataReader = null; 
			try 
			{
				using ( SqlConnection myConnection = Configuracion.Connection )
				{
					using ( SqlCommand myCommand = new SqlCommand() )
					{
						myConnection.Open();
						myCommand.Connection = myConnection;
						myCommand.CommandType = System.Data.CommandType.StoredProcedure;
						myCommand.CommandText = "proc_SeguimientoPresuReferenciasLoadByPrimaryKey";
						myCommand.CommandTimeout = 90;
						myCommand.Parameters.AddWithValue("@Id", id);
						myDataReader = myCommand.ExecuteReader();
						// Only the first row is mapped; any further rows are ignored.
						if ( myDataReader.Read() )
						{
							SeguimientoPresuReferencias mySeguimientoPresuReferencias = new SeguimientoPresuReferencias();
							if ( !Convert.IsDBNull( myDataReader["Id"] ) )
							{
								mySeguimientoPresuReferencias.Id = Convert.ToInt32( myDataReader["Id"] );
							}
							if ( !Convert.IsDBNull( myDataReader["IdPresupuesto"] ) )
							{
								mySeguimientoPresuReferencias.IdPresupuesto = Convert.ToInt32( myDataReader["IdPresupuesto"] );
							}
							if ( !Convert.IsDBNull( myDataReader["Referencia"] ) )
							{
								mySeguimientoPresuReferencias.Referencia = myDataReader["Referencia"].ToString();
							}
							if ( !Convert.IsDBNull( myDataReader["Descripcion"] ) )
							{
								mySeguimientoPresuReferencias.Descripcion = myDataReader["Descripcion"].ToString();
							}
							return mySeguimientoPresuReferencias;
						}
						return null;
					}
				}
			}
			catch ( Exception ex ) 
			{
				MyLog.getLog().Error( "Error:" + ex.Message );
				MessageBox.Show(ex.Message, "SeguimientoPresuReferenciasDA->SeguimientoPresuReferencias");
				return null;
			}
			finally 
			{
				if ( myDataReader != null ) 
				{
					myDataReader.Close();
				}
			}
		}
		
        /// <summary>
        /// Checks existence by primary key using the same procedure as
        /// SeguimientoPresuReferenciasSelectById, without mapping any columns. It has a single try
        /// and returns true for a row, false for none, and true after a caught error.
        /// </summary>
        public static bool ExistById(int id)
        {
			SqlDataReader myDataReader = null; 
			try 
			{
				using ( SqlConnection myConnection = Configuracion.Connection )
				{
					using ( SqlCommand myCommand = new SqlCommand() )
					{
						myConnection.Open();
						myCommand.Connection = myConnection;
						myCommand.CommandType = System.Data.CommandType.StoredProcedure;
						myCommand.CommandText = "proc_SeguimientoPresuReferenciasLoadByPrimaryKey";
						myCommand.CommandTimeout = 90;
						myCommand.Parameters.AddWithValue("@Id", id);
						myDataReader = myCommand.ExecuteReader();
						if (myDataReader.Read() == true)
						{
							return true;
						}
						return false;
					}
				}
			}
			catch ( Exception ex ) 
			{
				MyLog.getLog().Error( "Error:" + ex.Message );
				MessageBox.Show(ex.Message, "SeguimientoPresuReferenciasDA->SeguimientoPresuReferencias");
				return true;
			}
			finally 
			{
				if ( myDataReader != null ) 
				{
					myDataReader.Close();
				}
			}
		}
	}
}
