/*
 * Provides static data access for Provincias rows through stored procedures, each call opening its
 * own connection from Configuracion.Connection, running one procedure with a 90 second timeout and
 * disposing command and connection on exit. Read methods map each returned row onto a new
 * Provincias, skipping DBNull columns so those properties keep their defaults. No exception leaves
 * these methods: each catch logs the message, shows it in a MessageBox and returns a sentinel, -1
 * for writes, null for reads and true for ExistById. Callers must therefore test results for those
 * values instead of catching.
 */
namespace TalsaNia.Dao
{

	using System;
	using System.Data.SqlClient;
	using System.Data;
	using System.Collections.Generic;
	using Privenex.Util.Log;
	using System.Windows.Forms;
	using TalsaNia.Dao.Helper;
	using Privenex.Util.Crud;

	public static class ProvinciasDA
	{

		/// <summary>
		/// Sends all six properties, Generadorid included, so the key comes from the caller; the
		/// result is the procedure's return value rather than a row count.
		/// </summary>
		public static int ProvinciasInsert(Provincias provincias)
		{

			try{
				using (SqlConnection connection = Configuracion.Connection)
				{
				    using (SqlCommand procCommand = new SqlCommand())
					{
						// The connection is opened before the command is configured; this order is
						// harmless because nothing runs until ExecuteNonQuery.
						connection.Open();

						procCommand.Connection = connection;
						procCommand.CommandType = CommandType.StoredProcedure;
						procCommand.CommandText = "proc_ProvinciasInsert";
						procCommand.CommandTimeout = 90;

						procCommand.Parameters.AddWithValue("@Generadorid", provincias.Generadorid);
						procCommand.Parameters.AddWithValue("@Creadopor", provincias.Creadopor);
						procCommand.Parameters.AddWithValue("@Creadoel", provincias.Creadoel);
						procCommand.Parameters.AddWithValue("@Modificadopor", provincias.Modificadopor);
						procCommand.Parameters.AddWithValue("@Modificadoel", provincias.Modificadoel);
						procCommand.Parameters.AddWithValue("@Provincia", provincias.Provincia);

					    // A ReturnValue parameter is only filled once the procedure has finished,
					    // which is why its value is read after ExecuteNonQuery and not before.
					    SqlParameter pRETURN = procCommand.Parameters.Add("@Return", SqlDbType.Int);
						pRETURN.Direction = ParameterDirection.ReturnValue;

					    procCommand.ExecuteNonQuery();

					    // A positive return value is taken as failure and becomes -1. Zero and
					    // negative values pass through unchanged: a return of 0 gives 0, a return
					    // of 3 gives -1, and a return of -1 looks the same as the catch result.
					    if(Convert.ToInt32(pRETURN.Value) > 0){
					        MyLog.getLog().Error("Error");
					        return -1;
					    }else{

					        return Convert.ToInt32(pRETURN.Value);
					    }

					}

				}
			}catch(Exception e){
				MyLog.getLog().Error("Error:"+e.Message);
				MessageBox.Show(e.Message, "ProvinciasDA->ProvinciasInsert");
				return -1;
			}

		}

		/// <summary>
		/// Sends the full set of fields, the audit fields included, and returns the row count from
		/// ExecuteNonQuery. If the procedure suppresses row counts, ADO.NET reports -1, which
		/// matches the error result.
		/// </summary>
		public static int ProvinciasUpDate(Provincias provincias)
		{

			try{
				using (SqlConnection connection = Configuracion.Connection)
				{
				    using (SqlCommand procCommand = new SqlCommand())
					{
						connection.Open();

						procCommand.Connection = connection;
						procCommand.CommandType = CommandType.StoredProcedure;
						procCommand.CommandText = "proc_ProvinciasUpdate";
						procCommand.CommandTimeout = 90;

						procCommand.Parameters.AddWithValue("@Generadorid", provincias.Generadorid);
						procCommand.Parameters.AddWithValue("@Creadopor", provincias.Creadopor);
						procCommand.Parameters.AddWithValue("@Creadoel", provincias.Creadoel);
						procCommand.Parameters.AddWithValue("@Modificadopor", provincias.Modificadopor);
						procCommand.Parameters.AddWithValue("@Modificadoel", provincias.Modificadoel);
						procCommand.Parameters.AddWithValue("@Provincia", provincias.Provincia);

						return procCommand.ExecuteNonQuery();

					}

				}
			}catch(Exception e){
				MyLog.getLog().Error("Error:"+e.Message);
				MessageBox.Show(e.Message, "ProvinciasDA->ProvinciasUpDate");
				return -1;
			}

		}

		/// <summary>
		/// A null form, or both ids -1, lists every row; any other pair reaches the two-int
		/// overload.
		/// </summary>
		public static List<Provincias> SelectBy(ICRUD form)
		{
			if(form == null)
			{
				return SelectAll();
			}
			else
			{
				if (form.getID() == -1 && form.getID2() == -1)
				{
					return SelectAll();
				}
				return SelectBy(form.getID(), form.getID2());
			}
		}

		public static List<Provincias> SelectBy(int id1, int id2)
		{
			return null;
		}

		/// <summary>
		/// Passes each argument to proc_ProvinciasLoadDynamically exactly as given. The procedure
		/// alone decides how the values filter rows.
		/// </summary>
		public static List<Provincias> SelectBy(decimal generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, string provincia)
		{
			// The reader is declared outside the try so the finally block can close it even when
			// the read loop throws.
			SqlDataReader  procReader = null;

			try{
				using (SqlConnection connection = Configuracion.Connection)
				{
				    using (SqlCommand procCommand = new SqlCommand())
					{
						connection.Open();

						// The list exists before the query runs, so a query that matches nothing
						// returns an empty list; null is returned only after an exception.
						List<Provincias> provinciasList = new List<Provincias>();

						procCommand.Connection = connection;
						procCommand.CommandType = CommandType.StoredProcedure;
						procCommand.CommandText = "proc_ProvinciasLoadDynamically";
						procCommand.CommandTimeout = 90;

						procCommand.Parameters.AddWithValue("@Generadorid", generadorid);
						procCommand.Parameters.AddWithValue("@Creadopor", creadopor);
						procCommand.Parameters.AddWithValue("@Creadoel", creadoel);
						procCommand.Parameters.AddWithValue("@Modificadopor", modificadopor);
						procCommand.Parameters.AddWithValue("@Modificadoel", modificadoel);
						procCommand.Parameters.AddWithValue("@Provincia", provincia);

						procReader = procCommand.ExecuteReader();

						while(procReader.Read()){
							
							Provincias provincias = new Provincias();
						
							// Every column is checked for DBNull before conversion, because
							// Convert.ToDecimal and Convert.ToDateTime throw on DBNull. A NULL
							// column leaves the property at whatever the Provincias constructor
							// set.
							if(!Convert.IsDBNull(procReader["Generadorid"]))
							{
								provincias.Generadorid = Convert.ToDecimal(procReader["Generadorid"]);
							}
							
							if(!Convert.IsDBNull(procReader["Creadopor"]))
							{
								provincias.Creadopor = Convert.ToDecimal(procReader["Creadopor"]);
							}
							
							if(!Convert.IsDBNull(procReader["Creadoel"]))
							{
								provincias.Creadoel = Convert.ToDateTime(procReader["Creadoel"]);
							}
							
							if(!Convert.IsDBNull(procReader["Modificadopor"]))
							{
								provincias.Modificadopor = Convert.ToDecimal(procReader["Modificadopor"]);
							}
							
							if(!Convert.IsDBNull(procReader["Modificadoel"]))
							{
								provincias.Modificadoel = Convert.ToDateTime(procReader["Modificadoel"]);
							}
							
							if((!Convert.IsDBNull(procReader["Provincia"])))
							{
								provincias.Provincia = procReader["Provincia"].ToString();
							}
							
							 provinciasList.Add(provincias);
						}
						// Returning from inside the using blocks disposes the command and the
						// connection first; the finally block then closes the reader.
						return provinciasList;
					}
				}
			}catch(Exception e){
				MyLog.getLog().Error("Error:"+e.Message);
				MessageBox.Show(e.Message, "ProvinciasDA->SelectBy");
				return null;
			}finally{
				if(procReader!=null)
				procReader.Close();
			}

		}

		/// <summary>
		/// Uses the same column mapping as the filtered SelectBy but sends no parameters; an empty
		/// table yields an empty list.
		/// </summary>
		public static List<Provincias> SelectAll()
		{
			SqlDataReader  procReader = null;

			try{
				using (SqlConnection connection = Configuracion.Connection)
				{
				    using (SqlCommand procCommand = new SqlCommand())
					{
						connection.Open();

						List<Provincias> provinciasList = new List<Provincias>();

						procCommand.Connection = connection;
						procCommand.CommandType = CommandType.StoredProcedure;
						procCommand.CommandText = "proc_ProvinciasLoadAll";
						procCommand.CommandTimeout = 90;

						procReader = procCommand.ExecuteReader();

						while(procReader.Read()){
							
							Provincias provincias = new Provincias();
						
							if(!Convert.IsDBNull(procReader["Generadorid"]))
							{
								provincias.Generadorid = Convert.ToDecimal(procReader["Generadorid"]);
							}
							
							if(!Convert.IsDBNull(procReader["Creadopor"]))
							{
								provincias.Creadopor = Convert.ToDecimal(procReader["Creadopor"]);
							}
							
							if(!Convert.IsDBNull(procReader["Creadoel"]))
							{
								provincias.Creadoel = Convert.ToDateTime(procReader["Creadoel"]);
							}
							
							if(!Convert.IsDBNull(procReader["Modificadopor"]))
							{
								provincias.Modificadopor = Convert.ToDecimal(procReader["Modificadopor"]);
							}
							
							if(!Convert.IsDBNull(procReader["Modificadoel"]))
							{
								provincias.Modificadoel = Convert.ToDateTime(procReader["Modificadoel"]);
							}
							
							if((!Convert.IsDBNull(procReader["Provincia"])))
							{
								provincias.Provincia = procReader["Provincia"].ToString();
							}
							
							 provinciasList.Add(provincias);
						}
						return provinciasList;
					}
				}
			}catch(Exception e){
				MyLog.getLog().Error("Error:"+e.Message);
				MessageBox.Show(e.Message, "ProvinciasDA->SelectAll");
				return null;
			}finally{
				if(procReader!=null)
				procReader.Close();
			}

		}

		/// <summary>
		/// Returns the affected-row count from the delete procedure, so 0 means no row had that
		/// Generadorid, provided the procedure reports counts. An exception gives -1.
		/// </summary>
		public static int ProvinciasDeleteById(decimal generadorid)
		{

			try{
				using (SqlConnection connection = Configuracion.Connection)
				{
				    using (SqlCommand procCommand = new SqlCommand())
					{
						connection.Open();

						procCommand.Connection = connection;
						procCommand.CommandType = CommandType.StoredProcedure;
						procCommand.CommandText = "proc_ProvinciasDelete";
						procCommand.CommandTimeout = 90;

						procCommand.Parameters.AddWithValue("@Generadorid", generadorid);

						return procCommand.ExecuteNonQuery();

					}

				}
			}catch(Exception e){
				MyLog.getLog().Error("Error:"+e.Message);
				MessageBox.Show(e.Message, "ProvinciasDA->ProvinciasDeleteById");
				return -1;
			}

		}

		/// <summary>
		/// Only the first row is mapped, and any further rows are ignored. A missing key and a
		/// failure both return null, and only the MessageBox shows that a failure occurred.
		/// </summary>
		public static Provincias ProvinciasSelectById(decimal generadorid)
		{
			SqlDataReader  procReader = null;

			try{
				using (SqlConnection connection = Configuracion.Connection)
				{
				   using (SqlCommand procCommand = new SqlCommand())
					{
						connection.Open();

						procCommand.Connection = connection;
						procCommand.CommandType = CommandType.StoredProcedure;
						procCommand.CommandText = "proc_ProvinciasLoadByPrimaryKey";
						procCommand.CommandTimeout = 90;

						procCommand.Parameters.AddWithValue("@Generadorid", generadorid);

						procReader = procCommand.ExecuteReader();

						if(procReader.Read()){
							
							Provincias provincias = new Provincias();
						
							if(!Convert.IsDBNull(procReader["Generadorid"]))
							{
								provincias.Generadorid = Convert.ToDecimal(procReader["Generadorid"]);
							}
							
							if(!Convert.IsDBNull(procReader["Creadopor"]))
							{
								provincias.Creadopor = Convert.ToDecimal(procReader["Creadopor"]);
							}
							
							if(!Convert.IsDBNull(procReader["Creadoel"]))
							{
								provincias.Creadoel = Convert.ToDateTime(procReader["Creadoel"]);
							}
							
							if(!Convert.IsDBNull(procReader["Modificadopor"]))
							{
								provincias.Modificadopor = Convert.ToDecimal(procReader["Modificadopor"]);
							}
							
							if(!Convert.IsDBNull(procReader["Modificadoel"]))
							{
								provincias.Modificadoel = Convert.ToDateTime(procReader["Modificadoel"]);
							}
							
							if((!Convert.IsDBNull(procReader["Provincia"])))
							{
								provincias.Provincia = procReader["Provincia"].ToString();
							}
							
							 return provincias;
						}
						return null;
					}
				}
			}catch(Exception e){
				MyLog.getLog().Error("Error:"+e.Message);
				// The dialog caption reads ProvinciasDA->Provincias rather than the method name,
				// and ExistById uses the same caption.
				MessageBox.Show(e.Message, "ProvinciasDA->Provincias");
				return null;
			}finally{
				if(procReader!=null)
				procReader.Close();
			}

		}

		/// <summary>
		/// Reuses the load-by-key procedure and only checks whether a first row arrives; no columns
		/// are read.
		/// </summary>
		public static bool ExistById(decimal generadorid)
		{
			SqlDataReader procReader = null;

			try{
				using (SqlConnection connection = Configuracion.Connection)
				{
				    using (SqlCommand procCommand = new SqlCommand())
					{
						connection.Open();

						procCommand.Connection = connection;
						procCommand.CommandType = CommandType.StoredProcedure;
						procCommand.CommandText = "proc_ProvinciasLoadByPrimaryKey";
						procCommand.CommandTimeout = 90;

						procCommand.Parameters.AddWithValue("@Generadorid", generadorid);

						procReader = procCommand.ExecuteReader();

						if(procReader.Read()){
							return true;
						}else{
							return false;
						}
					}
				}
			}catch(Exception e){
				MyLog.getLog().Error("Error:"+e.Message);
				MessageBox.Show(e.Message, "ProvinciasDA->Provincias");
				// Because the catch returns true, a caller cannot tell a found row from a failure
				// by the result alone.
				return true;//implica error
			}finally{
				if(procReader!=null)
				procReader.Close();
			}

		}
	}
}
