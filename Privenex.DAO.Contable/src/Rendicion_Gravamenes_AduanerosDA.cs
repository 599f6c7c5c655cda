/*
 * Moves Rendicion_Gravamenes_Aduaneros records between objects and SQL Server stored procedures,
 * with one static method per operation. Every method takes a fresh connection from
 * Configuracion.Connection, opens it, runs one procedure with a 90-second timeout, and lets using
 * blocks dispose the command and the connection. The readers copy each non-DBNull column into a
 * new object. Errors never propagate to the caller: every catch logs, and each method returns a
 * sentinel instead, -1 for writes, null for reads and true for existence checks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Privenex.Util.Log;
using System.Windows.Forms;
using System.Collections.Generic;
namespace Privenex.DAO.Contable
{ 
	public static class Rendicion_Gravamenes_AduanerosDA
	{
		/// <summary>
		/// Runs the insert procedure and reads its RETURN status rather than a row count. A
		/// positive status is logged and turned into -1, while zero or a negative status is
		/// returned as is. For example, a status of 0 yields 0 and a status of 3 yields -1. An
		/// exception also yields -1.
		/// </summary>
		public static int Rendicion_Gravamenes_AduanerosInsert(Rendicion_Gravamenes_Aduaneros rendicion_gravamenes_aduaneros)
		{
			try
			{
				// Configuracion.Connection returns a new connection on each access, so this call
				// owns the connection and disposes it. If the getter returned null, using accepts
				// the null, but cnn.Open then throws a NullReferenceException that lands in the
				// catch below.
				using (SqlConnection cnn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						// The connection must be open before ExecuteNonQuery. Opening it here also
						// keeps a null connection failing inside the try.
						cnn.Open();
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_Rendicion_Gravamenes_AduanerosInsert";
						// CommandTimeout is measured in seconds; a procedure that runs past 90
						// raises a SqlException, which ends in the catch.
						cmd.CommandTimeout = 90;
						// AddWithValue infers each SQL type from the property's .NET type. A
						// string property that is a C# null leaves its parameter unsent, unlike
						// DBNull.Value, so the procedure treats it as omitted.
						cmd.Parameters.AddWithValue("@Carpeta_Numero", rendicion_gravamenes_aduaneros.Carpeta_Numero);
						cmd.Parameters.AddWithValue("@Fecha", rendicion_gravamenes_aduaneros.Fecha);
						cmd.Parameters.AddWithValue("@Numero", rendicion_gravamenes_aduaneros.Numero);
						cmd.Parameters.AddWithValue("@Tipo_Concepto", rendicion_gravamenes_aduaneros.Tipo_Concepto);
						cmd.Parameters.AddWithValue("@Id_Concepto", rendicion_gravamenes_aduaneros.Id_Concepto);
						cmd.Parameters.AddWithValue("@Concepto", rendicion_gravamenes_aduaneros.Concepto);
						cmd.Parameters.AddWithValue("@Total", rendicion_gravamenes_aduaneros.Total);
						cmd.Parameters.AddWithValue("@Observaciones", rendicion_gravamenes_aduaneros.Observaciones);
						// The ReturnValue parameter receives the integer the procedure passes to
						// RETURN, and it can be read only after the command has run.
						SqlParameter sqlRet = cmd.Parameters.Add("@Return", SqlDbType.Int);
						sqlRet.Direction = ParameterDirection.ReturnValue;
						cmd.ExecuteNonQuery();
						if (Convert.ToInt32(sqlRet.Value) > 0)
						{
							// Only a generic text is logged here; the status value itself is not
							// recorded.
							MyLog.getLog().Error("Error");
							return -1;
						}
						else
						{
							return Convert.ToInt32(sqlRet.Value);
						}
					} // using cmd
				} // using cnn
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				// MessageBox.Show blocks the calling thread until the user dismisses it, so -1 is
				// returned only after that.
				MessageBox.Show(ex.Message, "Rendicion_Gravamenes_AduanerosDA->Rendicion_Gravamenes_AduanerosInsert");
				return -1;
			}
		} // Rendicion_Gravamenes_AduanerosInsert

		/// <summary>
		/// Sends the same eight values to the update procedure and returns the affected-row count
		/// that ExecuteNonQuery reports, or -1 on any exception. Unlike the insert, it reads no
		/// RETURN status.
		/// </summary>
		public static int Rendicion_Gravamenes_AduanerosUpDate(Rendicion_Gravamenes_Aduaneros rendicion_gravamenes_aduaneros)
		{
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_Rendicion_Gravamenes_AduanerosUpdate";
						cmd.CommandTimeout = 90;
						cmd.Parameters.AddWithValue("@Carpeta_Numero", rendicion_gravamenes_aduaneros.Carpeta_Numero);
						cmd.Parameters.AddWithValue("@Fecha", rendicion_gravamenes_aduaneros.Fecha);
						cmd.Parameters.AddWithValue("@Numero", rendicion_gravamenes_aduaneros.Numero);
						cmd.Parameters.AddWithValue("@Tipo_Concepto", rendicion_gravamenes_aduaneros.Tipo_Concepto);
						cmd.Parameters.AddWithValue("@Id_Concepto", rendicion_gravamenes_aduaneros.Id_Concepto);
						cmd.Parameters.AddWithValue("@Concepto", rendicion_gravamenes_aduaneros.Concepto);
						cmd.Parameters.AddWithValue("@Total", rendicion_gravamenes_aduaneros.Total);
						cmd.Parameters.AddWithValue("@Observaciones", rendicion_gravamenes_aduaneros.Observaciones);
						return cmd.ExecuteNonQuery();
					} // using cmd
				} // using cnn
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "Rendicion_Gravamenes_AduanerosDA->Rendicion_Gravamenes_AduanerosUpDate");
				return -1;
			}
		} // Rendicion_Gravamenes_AduanerosUpDate

		/// <summary>
		/// Loads every row that sp_Rendicion_Gravamenes_Aduaneros_Consulta_SG returns for
		/// carpeta_numero into a new list. An empty list means the query ran and matched nothing,
		/// while null means an error occurred, so callers must check for null before iterating.
		/// </summary>
		public static List<Rendicion_Gravamenes_Aduaneros> SelectByCarpeta_Numero(string carpeta_numero)
		{
			
			// The reader is declared outside the try so the finally block can close it on every
			// exit path.
			SqlDataReader dr = null;
			try
			{
				// The inner try reports errors to the user, while the outer one only logs. The
				// outer catch handles anything thrown from the inner catch or finally, such as
				// from MessageBox.Show or the logger, so the method still returns null.
				try
				{
					using (SqlConnection cnn = Configuracion.Connection)
					{
						using (SqlCommand cmd = new SqlCommand())
						{
							cnn.Open();
							List<Rendicion_Gravamenes_Aduaneros> rendicion_gravamenes_aduanerosColl = new List<Rendicion_Gravamenes_Aduaneros>();
							cmd.Connection = cnn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "sp_Rendicion_Gravamenes_Aduaneros_Consulta_SG";
							cmd.CommandTimeout = 90;
							cmd.Parameters.AddWithValue("@Carpeta_Numero", carpeta_numero);
							dr = cmd.ExecuteReader();
							// Reading a column by name throws IndexOutOfRangeException if the
							// result set lacks that column. The exception lands in the catch, and
							// the call returns null, discarding any rows already read.
							while (dr.Read())
							{
								Rendicion_Gravamenes_Aduaneros rendicion_gravamenes_aduaneros = new Rendicion_Gravamenes_Aduaneros();
								// A DBNull column is skipped, leaving the property at whatever the
								// new instance starts with. A non-null value that Convert cannot
								// turn into the target type throws, which also ends the whole call
								// with null.
								if (!Convert.IsDBNull(dr["Carpeta_Numero"]))
								{
									rendicion_gravamenes_aduaneros.Carpeta_Numero = dr["Carpeta_Numero"].ToString() ;
								}
								if (!Convert.IsDBNull(dr["Fecha"]))
								{
									rendicion_gravamenes_aduaneros.Fecha = Convert.ToDateTime(dr["Fecha"]) ;
								}
								if (!Convert.IsDBNull(dr["Numero"]))
								{
									rendicion_gravamenes_aduaneros.Numero = Convert.ToDecimal(dr["Numero"]) ;
								}
								if (!Convert.IsDBNull(dr["Tipo_Concepto"]))
								{
									rendicion_gravamenes_aduaneros.Tipo_Concepto = Convert.ToDecimal(dr["Tipo_Concepto"]) ;
								}
								if (!Convert.IsDBNull(dr["Id_Concepto"]))
								{
									rendicion_gravamenes_aduaneros.Id_Concepto = Convert.ToDecimal(dr["Id_Concepto"]) ;
								}
								if (!Convert.IsDBNull(dr["Concepto"]))
								{
									rendicion_gravamenes_aduaneros.Concepto = dr["Concepto"].ToString() ;
								}
								if (!Convert.IsDBNull(dr["Total"]))
								{
									rendicion_gravamenes_aduaneros.Total = Convert.ToDecimal(dr["Total"]) ;
								}
								if (!Convert.IsDBNull(dr["Observaciones"]))
								{
									rendicion_gravamenes_aduaneros.Observaciones = dr["Observaciones"].ToString() ;
								}
								rendicion_gravamenes_aduanerosColl.Add(rendicion_gravamenes_aduaneros);
							}
							// Returning inside the using blocks disposes the command and the
							// connection first; the finally block then closes the reader.
							return rendicion_gravamenes_aduanerosColl;
						} // using cmd
					} // using cnn
				}
				catch (Exception ex)
				{
					MyLog.getLog().Error("Error:" + ex.Message);
					MessageBox.Show(ex.Message, "Rendicion_Gravamenes_AduanerosDA->SelectByRendicion_Gravamenes_Aduaneros");
					return null;
				}
				finally
				{
					if (dr != null)
					{
						dr.Close();
					}
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				return null;
			}
		} // SelectByCarpeta_Numero

		/// <summary>
		/// Reports whether the dynamic-load procedure returns at least one row for carpeta_numero,
		/// with every other filter sent as SQL NULL. Any error yields true, so a failure is never
		/// read as "no rows".
		/// </summary>
		public static bool ExistByCarpeta_Numero(string carpeta_numero)
		{
			SqlDataReader dr = null;
			try
			{
				try
				{
					using (SqlConnection cnn = Configuracion.Connection)
					{
						using (SqlCommand cmd = new SqlCommand())
						{
							cnn.Open();
							List<Rendicion_Gravamenes_Aduaneros> rendicion_gravamenes_aduanerosColl = new List<Rendicion_Gravamenes_Aduaneros>();
							cmd.Connection = cnn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_Rendicion_Gravamenes_AduanerosLoadDynamically";
							cmd.CommandTimeout = 90;
							cmd.Parameters.AddWithValue("@Carpeta_Numero", carpeta_numero);
							// Passing DBNull.Value, not a C# null, is what sends an explicit SQL
							// NULL for these parameters.
							cmd.Parameters.AddWithValue("@Fecha", DBNull.Value);
							cmd.Parameters.AddWithValue("@Numero", DBNull.Value);
							cmd.Parameters.AddWithValue("@Tipo_Concepto", DBNull.Value);
							cmd.Parameters.AddWithValue("@Id_Concepto", DBNull.Value);
							cmd.Parameters.AddWithValue("@Concepto", DBNull.Value);
							cmd.Parameters.AddWithValue("@Total", DBNull.Value);
							cmd.Parameters.AddWithValue("@Observaciones", DBNull.Value);
							dr = cmd.ExecuteReader();
							// Only the first Read matters and no columns are read, so the shape of
							// the result set does not affect the answer.
							if (dr.Read())
							{
								return true ;
							}
							else
							{
								return false ;
							}
						} // using cmd
					} // using cnn
				}
				catch (Exception ex)
				{
					MyLog.getLog().Error("Error:" + ex.Message);
					MessageBox.Show(ex.Message, "Rendicion_Gravamenes_AduanerosDA->ExistByRendicion_Gravamenes_Aduaneros");
					return true;
				}
				finally
				{
					if (dr != null)
					{
						dr.Close();
					}
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				// This outer catch sees only exceptions raised from the inner catch or finally. It
				// logs them without a message box and still answers true.
				return true;
			}
		} // ExistByCarpeta_Numero

		/// <summary>
		/// Makes the same call as ExistByCarpeta_Numero but builds an object for every returned
		/// row. It returns an empty list when nothing matches and null on error.
		/// </summary>
		public static List<Rendicion_Gravamenes_Aduaneros> SelectBy(string carpeta_numero)
		{
			
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						List<Rendicion_Gravamenes_Aduaneros> rendicion_gravamenes_aduanerosColl = new List<Rendicion_Gravamenes_Aduaneros>();
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_Rendicion_Gravamenes_AduanerosLoadDynamically";
						cmd.CommandTimeout = 90;
						cmd.Parameters.AddWithValue("@Carpeta_Numero", carpeta_numero);
						cmd.Parameters.AddWithValue("@Fecha", DBNull.Value);
						cmd.Parameters.AddWithValue("@Numero", DBNull.Value);
						cmd.Parameters.AddWithValue("@Tipo_Concepto", DBNull.Value);
						cmd.Parameters.AddWithValue("@Id_Concepto", DBNull.Value);
						cmd.Parameters.AddWithValue("@Concepto", DBNull.Value);
						cmd.Parameters.AddWithValue("@Total", DBNull.Value);
						cmd.Parameters.AddWithValue("@Observaciones", DBNull.Value);
						dr = cmd.ExecuteReader();
						while (dr.Read())
						{
							Rendicion_Gravamenes_Aduaneros rendicion_gravamenes_aduaneros = new Rendicion_Gravamenes_Aduaneros();
							if (!Convert.IsDBNull(dr["Carpeta_Numero"]))
							{
								rendicion_gravamenes_aduaneros.Carpeta_Numero = dr["Carpeta_Numero"].ToString() ;
							}
							if (!Convert.IsDBNull(dr["Fecha"]))
							{
								rendicion_gravamenes_aduaneros.Fecha = Convert.ToDateTime(dr["Fecha"]) ;
							}
							if (!Convert.IsDBNull(dr["Numero"]))
							{
								rendicion_gravamenes_aduaneros.Numero = Convert.ToDecimal(dr["Numero"]) ;
							}
							if (!Convert.IsDBNull(dr["Tipo_Concepto"]))
							{
								rendicion_gravamenes_aduaneros.Tipo_Concepto = Convert.ToDecimal(dr["Tipo_Concepto"]) ;
							}
							if (!Convert.IsDBNull(dr["Id_Concepto"]))
							{
								rendicion_gravamenes_aduaneros.Id_Concepto = Convert.ToDecimal(dr["Id_Concepto"]) ;
							}
							if (!Convert.IsDBNull(dr["Concepto"]))
							{
								rendicion_gravamenes_aduaneros.Concepto = dr["Concepto"].ToString() ;
							}
							if (!Convert.IsDBNull(dr["Total"]))
							{
								rendicion_gravamenes_aduaneros.Total = Convert.ToDecimal(dr["Total"]) ;
							}
							if (!Convert.IsDBNull(dr["Observaciones"]))
							{
								rendicion_gravamenes_aduaneros.Observaciones = dr["Observaciones"].ToString() ;
							}
							rendicion_gravamenes_aduanerosColl.Add(rendicion_gravamenes_aduaneros);
						}
						return rendicion_gravamenes_aduanerosColl;
					} // using cmd
				} // using cnn
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "Rendicion_Gravamenes_AduanerosDA->SelectBy");
				return null;
			}
			finally
			{
				if (dr != null)
				{
					dr.Close();
				}
			}
		} // SelectBy

		/// <summary>
		/// Passes all eight arguments to the dynamic-load procedure as filters. Because fecha,
		/// numero, tipo_concepto, id_concepto and total are value types, they are always sent as
		/// values and never as SQL NULL, so how a 0 is treated depends on the procedure. A null
		/// string argument is left unsent, unlike the DBNull.Value used by the one-argument
		/// overload.
		/// </summary>
		public static List<Rendicion_Gravamenes_Aduaneros> SelectBy(string carpeta_numero,DateTime fecha,decimal numero,decimal tipo_concepto,decimal id_concepto,string concepto,decimal total,string observaciones)
		{
			
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						List<Rendicion_Gravamenes_Aduaneros> rendicion_gravamenes_aduanerosColl = new List<Rendicion_Gravamenes_Aduaneros>();
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_Rendicion_Gravamenes_AduanerosLoadDynamically";
						cmd.CommandTimeout = 90;
						cmd.Parameters.AddWithValue("@Carpeta_Numero", carpeta_numero);
						// AddWithValue maps DateTime to SQL datetime, so fecha must fall within
						// that type's range, which starts in 1753. default(DateTime), in year 1,
						// throws when the command executes, and the method returns null.
						cmd.Parameters.AddWithValue("@Fecha", fecha);
						cmd.Parameters.AddWithValue("@Numero", numero);
						cmd.Parameters.AddWithValue("@Tipo_Concepto", tipo_concepto);
						cmd.Parameters.AddWithValue("@Id_Concepto", id_concepto);
						cmd.Parameters.AddWithValue("@Concepto", concepto);
						cmd.Parameters.AddWithValue("@Total", total);
						cmd.Parameters.AddWithValue("@Observaciones", observaciones);
						dr = cmd.ExecuteReader();
						while (dr.Read())
						{
							Rendicion_Gravamenes_Aduaneros rendicion_gravamenes_aduaneros = new Rendicion_Gravamenes_Aduaneros();
							if (!Convert.IsDBNull(dr["Carpeta_Numero"]))
							{
								rendicion_gravamenes_aduaneros.Carpeta_Numero = dr["Carpeta_Numero"].ToString();
							}
							if (!Convert.IsDBNull(dr["Fecha"]))
							{
								rendicion_gravamenes_aduaneros.Fecha = Convert.ToDateTime(dr["Fecha"]);
							}
							if (!Convert.IsDBNull(dr["Numero"]))
							{
								rendicion_gravamenes_aduaneros.Numero = Convert.ToDecimal(dr["Numero"]);
							}
							if (!Convert.IsDBNull(dr["Tipo_Concepto"]))
							{
								rendicion_gravamenes_aduaneros.Tipo_Concepto = Convert.ToDecimal(dr["Tipo_Concepto"]);
							}
							if (!Convert.IsDBNull(dr["Id_Concepto"]))
							{
								rendicion_gravamenes_aduaneros.Id_Concepto = Convert.ToDecimal(dr["Id_Concepto"]);
							}
							if (!Convert.IsDBNull(dr["Concepto"]))
							{
								rendicion_gravamenes_aduaneros.Concepto = dr["Concepto"].ToString();
							}
							if (!Convert.IsDBNull(dr["Total"]))
							{
								rendicion_gravamenes_aduaneros.Total = Convert.ToDecimal(dr["Total"]);
							}
							if (!Convert.IsDBNull(dr["Observaciones"]))
							{
								rendicion_gravamenes_aduaneros.Observaciones = dr["Observaciones"].ToString();
							}
							rendicion_gravamenes_aduanerosColl.Add(rendicion_gravamenes_aduaneros);
						}
						return rendicion_gravamenes_aduanerosColl;
					} // using cmd
				} // using cnn
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "Rendicion_Gravamenes_AduanerosDA->SelectBy");
				return null;
			}
			finally
			{
				if (dr != null)
				{
					dr.Close();
				}
			}
		} // SelectBy

		/// <summary>
		/// Loads every row from the load-all procedure, which takes no parameters, and holds the
		/// whole result in memory as one list. It returns an empty list when no rows come back and
		/// null on error.
		/// </summary>
		public static List<Rendicion_Gravamenes_Aduaneros> SelectAll()
		{
			
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						List<Rendicion_Gravamenes_Aduaneros> rendicion_gravamenes_aduanerosColl = new List<Rendicion_Gravamenes_Aduaneros>();
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_Rendicion_Gravamenes_AduanerosLoadAll";
						cmd.CommandTimeout = 90;
						dr = cmd.ExecuteReader();
						while (dr.Read())
						{
							Rendicion_Gravamenes_Aduaneros rendicion_gravamenes_aduaneros = new Rendicion_Gravamenes_Aduaneros();
							if (!Convert.IsDBNull(dr["Carpeta_Numero"]))
							{
								rendicion_gravamenes_aduaneros.Carpeta_Numero = dr["Carpeta_Numero"].ToString() ;
							}
							if (!Convert.IsDBNull(dr["Fecha"]))
							{
								rendicion_gravamenes_aduaneros.Fecha = Convert.ToDateTime(dr["Fecha"]) ;
							}
							if (!Convert.IsDBNull(dr["Numero"]))
							{
								rendicion_gravamenes_aduaneros.Numero = Convert.ToDecimal(dr["Numero"]) ;
							}
							if (!Convert.IsDBNull(dr["Tipo_Concepto"]))
							{
								rendicion_gravamenes_aduaneros.Tipo_Concepto = Convert.ToDecimal(dr["Tipo_Concepto"]) ;
							}
							if (!Convert.IsDBNull(dr["Id_Concepto"]))
							{
								rendicion_gravamenes_aduaneros.Id_Concepto = Convert.ToDecimal(dr["Id_Concepto"]) ;
							}
							if (!Convert.IsDBNull(dr["Concepto"]))
							{
								rendicion_gravamenes_aduaneros.Concepto = dr["Concepto"].ToString() ;
							}
							if (!Convert.IsDBNull(dr["Total"]))
							{
								rendicion_gravamenes_aduaneros.Total = Convert.ToDecimal(dr["Total"]) ;
							}
							if (!Convert.IsDBNull(dr["Observaciones"]))
							{
								rendicion_gravamenes_aduaneros.Observaciones = dr["Observaciones"].ToString() ;
							}
							rendicion_gravamenes_aduanerosColl.Add(rendicion_gravamenes_aduaneros);
						}
						return rendicion_gravamenes_aduanerosColl;
					} // using cmd
				} // using cnn
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "Rendicion_Gravamenes_AduanerosDA->SelectAll");
				return null;
			}
			finally
			{
				if (dr != null)
				{
					dr.Close();
				}
			}
		} // SelectAll
		
		/// <summary>
		/// Deletes the rows of the folder. Returns the affected row count, or -1 on error.
		/// </summary>
		public static int Rendicion_Gravamenes_AduanerosDeleteById(string carpeta_numero)
		{
			// A null connection or a procedure error ends in the catch, which shows the message
			// and returns -1.
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_Rendicion_Gravamenes_AduanerosDelete";
						// Parameters and CommandTimeout can be set in either order; both only have
						// to be set before ExecuteNonQuery.
						cmd.Parameters.AddWithValue("@Carpeta_Numero", carpeta_numero);
						cmd.CommandTimeout = 90;
						return cmd.ExecuteNonQuery();
					} // using cmd
				} // using cnn
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "Rendicion_Gravamenes_AduanerosDA->Rendicion_Gravamenes_AduanerosDeleteById");
				return -1;
			}
		} // Rendicion_Gravamenes_AduanerosDeleteById

		/// <summary>
		/// Returns the first row of the primary-key procedure as one object and ignores any further
		/// rows. Null comes back both when no row matches and on error, so null alone does not tell
		/// the two cases apart.
		/// </summary>
		public static Rendicion_Gravamenes_Aduaneros Rendicion_Gravamenes_AduanerosSelectById(string carpeta_numero)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_Rendicion_Gravamenes_AduanerosLoadByPrimaryKey";
						cmd.Parameters.AddWithValue("@Carpeta_Numero", carpeta_numero);
						cmd.CommandTimeout = 90;
						dr = cmd.ExecuteReader();
						// The single Read takes only the first row; the reader is closed in
						// finally without advancing further.
						if (dr.Read())
						{
							Rendicion_Gravamenes_Aduaneros rendicion_gravamenes_aduaneros = new Rendicion_Gravamenes_Aduaneros();
							if (!Convert.IsDBNull(dr["Carpeta_Numero"]))
							{
								rendicion_gravamenes_aduaneros.Carpeta_Numero = dr["Carpeta_Numero"].ToString() ;
							}
							if (!Convert.IsDBNull(dr["Fecha"]))
							{
								rendicion_gravamenes_aduaneros.Fecha = Convert.ToDateTime(dr["Fecha"]) ;
							}
							if (!Convert.IsDBNull(dr["Numero"]))
							{
								rendicion_gravamenes_aduaneros.Numero = Convert.ToDecimal(dr["Numero"]) ;
							}
							if (!Convert.IsDBNull(dr["Tipo_Concepto"]))
							{
								rendicion_gravamenes_aduaneros.Tipo_Concepto = Convert.ToDecimal(dr["Tipo_Concepto"]) ;
							}
							if (!Convert.IsDBNull(dr["Id_Concepto"]))
							{
								rendicion_gravamenes_aduaneros.Id_Concepto = Convert.ToDecimal(dr["Id_Concepto"]) ;
							}
							if (!Convert.IsDBNull(dr["Concepto"]))
							{
								rendicion_gravamenes_aduaneros.Concepto = dr["Concepto"].ToString() ;
							}
							if (!Convert.IsDBNull(dr["Total"]))
							{
								rendicion_gravamenes_aduaneros.Total = Convert.ToDecimal(dr["Total"]) ;
							}
							if (!Convert.IsDBNull(dr["Observaciones"]))
							{
								rendicion_gravamenes_aduaneros.Observaciones = dr["Observaciones"].ToString() ;
							}
							return rendicion_gravamenes_aduaneros;
						}
						return null;
					} // using cmd
				} // using cnn
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "Rendicion_Gravamenes_AduanerosDA->Rendicion_Gravamenes_Aduaneros");
				return null;
			}
			finally
			{
				if (dr != null)
				{
					dr.Close();
				}
			}
		} // Rendicion_Gravamenes_AduanerosSelectById

		/// <summary>
		/// Uses the same procedure as Rendicion_Gravamenes_AduanerosSelectById but only checks
		/// whether a first row exists. Like ExistByCarpeta_Numero, it answers true on any
		/// exception, so a true result may mean either found or failed.
		/// </summary>
		public static bool ExistById(string carpeta_numero)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_Rendicion_Gravamenes_AduanerosLoadByPrimaryKey";
						cmd.Parameters.AddWithValue("@Carpeta_Numero", carpeta_numero);
						cmd.CommandTimeout = 90;
						dr = cmd.ExecuteReader();
						if (dr.Read())
						{
							return true;
						}
						return false;
					} // using cmd
				} // using cnn
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "Rendicion_Gravamenes_AduanerosDA->Rendicion_Gravamenes_Aduaneros");
				// Returning true here keeps a failed lookup from being read as "not present".
				return true;
			}
			finally
			{
				if (dr != null)
				{
					dr.Close();
				}
			}
		} // ExistById
	} // Rendicion_Gravamenes_AduanerosDA
} // namespace
