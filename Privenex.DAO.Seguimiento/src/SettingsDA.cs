/*
 * Reads and writes rows of a key/value settings table, grouped by computer name and form name,
 * through SQL Server stored procedures, and turns each result row into a Settings object. Every
 * method follows one pattern: it opens a connection from Configuracion.Connection, builds a
 * stored-procedure command with a 90-second timeout, runs it and disposes the command and
 * connection through using blocks. The lookups go through proc_SettingsLoadDynamically, sending
 * the fields they filter on as values and the rest as database NULL; the id-based methods use
 * proc_SettingsLoadByPrimaryKey. In most paths an error is logged and shown in a message box, and
 * the int and list methods then return -1 or null instead of throwing, so callers must check the
 * results. The class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;  
using System.Data;
using Privenex.Util.Log;
using Privenex.DAO.Seguimiento;

namespace Privenex.DAO.Seguimiento
{
	/// <summary>
	/// Static class with no fields, so its methods are independent and can be called in any order;
	/// none keeps a connection or reader open between calls.
	/// </summary>
	public static class SettingsDA
	{
		/// <summary>
		/// Inserts one settings row, writes the new database id into settings.Id and returns that
		/// id; it returns -1 when the procedure signals failure or anything throws, and settings.Id
		/// is then left unchanged.
		/// </summary>
		public static int SettingsInsert(Settings settings)
		{
			try
			{
				// The using statements dispose the command and the connection whenever the block
				// exits, including through return or an exception, so no connection stays open
				// after the call.
				using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					cnn.Open();
					cmd.Connection = cnn;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "proc_SettingsInsert";
					// The timeout is in seconds; a procedure running longer than 90 raises a
					// SqlException, and the catch below turns it into -1.
					cmd.CommandTimeout = 90;
					// @Id is an output parameter: the procedure fills it with the key of the
					// inserted row, and the code reads it back after execution.
					SqlParameter paramReturn = cmd.Parameters.Add("@Id", SqlDbType.Int);
					paramReturn.Direction = ParameterDirection.Output;
					cmd.Parameters.AddWithValue("@NameComputer", settings.NameComputer);
					cmd.Parameters.AddWithValue("@FormName", settings.FormName);
					cmd.Parameters.AddWithValue("@Key", settings.Key);
					cmd.Parameters.AddWithValue("@Value", settings.Value);
					// Captures the integer the procedure passes to its RETURN statement, which is
					// checked before the output id is trusted.
					SqlParameter param = cmd.Parameters.Add("@Return", SqlDbType.Int);
					param.Direction = ParameterDirection.ReturnValue;
					cmd.ExecuteNonQuery();
					// A positive status counts as failure. Example: RETURN 0 with @Id set to 57
					// falls through and returns 57, while RETURN 1 logs and returns -1 without
					// touching settings.Id.
					if (Convert.ToInt32( param.Value ) > 0)
					{
						MyLog.getLog().Error("Error");
						return -1;
					}
					// If the procedure leaves @Id as NULL, Convert.ToInt32 on DBNull throws
					// InvalidCastException, which the catch below reports as -1.
					settings.Id = Convert.ToInt32(paramReturn.Value);
					return settings.Id;
				}
			}
			catch (Exception ex) {
			    // Any failure while opening, executing or converting ends here: the message is
			    // logged, shown in a modal box that blocks until dismissed, and the method reports
			    // -1.
			    MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "SettingsDA->SettingsInsert");
				return -1;
			}
		}

		/// <summary>
		/// Overwrites the row identified by settings.Id with the object's other four fields and
		/// returns ExecuteNonQuery's count, or -1 on an exception.
		/// </summary>
		public static int SettingsUpDate(Settings settings)
		{
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					cnn.Open();
					cmd.Connection = cnn;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandTimeout = 90;
					cmd.CommandText = "proc_SettingsUpdate";
					cmd.Parameters.AddWithValue("@Id", settings.Id);
					cmd.Parameters.AddWithValue("@NameComputer", settings.NameComputer);
					cmd.Parameters.AddWithValue("@FormName", settings.FormName);
					cmd.Parameters.AddWithValue("@Key", settings.Key);
					cmd.Parameters.AddWithValue("@Value", settings.Value);
					// The count is the number of rows the procedure reports as affected, so 0
					// means no row had that Id whenever the procedure reports row counts.
					return cmd.ExecuteNonQuery();
				}
			}
			catch (Exception ex) {
			    MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "SettingsDA->SettingsUpDate");
				return -1;
			}
		}

		/// <summary>
		/// Returns every setting stored for one computer name, an empty list when none match, or
		/// null when the query fails.
		/// </summary>
		public static List<Settings> SelectByNameComputer(string namecomputer)
		{
			// Declared outside the try blocks so that the finally can close the reader on both the
			// success path and the error path.
			SqlDataReader dr = null;
			try
			{
				try
				{
					using (SqlConnection cnn = Configuracion.Connection)
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						List<Settings> list = new List<Settings>();;
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_SettingsLoadDynamically";
						cmd.CommandTimeout = 90;
						// Only @NameComputer carries a value and the other four are sent as
						// database NULL, so this query differs from SelectByFormName and
						// SelectByKey only in which parameter is filled.
						cmd.Parameters.AddWithValue("@Id", DBNull.Value);
						cmd.Parameters.AddWithValue("@NameComputer", namecomputer);
						cmd.Parameters.AddWithValue("@FormName", DBNull.Value);
						cmd.Parameters.AddWithValue("@Key", DBNull.Value);
						cmd.Parameters.AddWithValue("@Value", DBNull.Value);
						// Each row becomes a new Settings object; a NULL column is skipped,
						// leaving that property as the Settings constructor set it.
						dr = cmd.ExecuteReader();
						while (dr.Read())
						{
							Settings settings = new Settings();;
							// Columns are read by name, so the result set must expose Id,
							// NameComputer, FormName, Key and Value; a missing name makes the
							// reader throw IndexOutOfRangeException, which ends in a null return.
							if(!Convert.IsDBNull(dr["Id"]))
							{
								settings.Id = Convert.ToInt32(dr["Id"]);
							}
							if(!Convert.IsDBNull(dr["NameComputer"]))
							{
								settings.NameComputer = dr["NameComputer"].ToString();
							}
							if(!Convert.IsDBNull(dr["FormName"]))
							{
								settings.FormName = dr["FormName"].ToString();
							}
							if(!Convert.IsDBNull(dr["Key"]))
							{
								settings.Key = dr["Key"].ToString();
							}
							if(!Convert.IsDBNull(dr["Value"]))
							{
								settings.Value = dr["Value"].ToString();
							}
							list.Add(settings);
						}
						// The list is returned from inside the using blocks, so the connection is
						// disposed first and the finally then closes the reader.
						return list;
					}
				}
				catch (Exception ex) {
				    MyLog.getLog().Error("Error:" + ex.Message);
					MessageBox.Show(ex.Message, "SettingsDA->SelectByNameComputer");
					return null;
				}
			 	finally
			 	{
			 		// dr is still null if the failure happened before ExecuteReader, such as in
			 		// Open, so the null check keeps the finally from throwing there.
			 		if(dr != null)
			 		{
			 			dr.Close(); 
			 		} 
			 	}
			}
			catch (Exception ex) {
			    // This outer handler runs only if the inner catch or the finally throws, for
			    // example while closing the reader; it logs without a message box and returns
			    // null.
			    MyLog.getLog().Error("Error:" + ex.Message);
				return null;
			}
		}
		
		/// <summary>
		/// Reports whether at least one row exists for the computer name by reading only the first
		/// row; no columns are mapped.
		/// </summary>
		public static bool ExistByNameComputer(string namecomputer)
		{
			SqlDataReader dr = null;
			try
			{
				try
				{
					using (SqlConnection cnn = Configuracion.Connection)
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						List<Settings> list = new List<Settings>();;
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_SettingsLoadDynamically";
						cmd.CommandTimeout = 90;
						cmd.Parameters.AddWithValue("@Id", DBNull.Value);
						cmd.Parameters.AddWithValue("@NameComputer", namecomputer);
						cmd.Parameters.AddWithValue("@FormName", DBNull.Value);
						cmd.Parameters.AddWithValue("@Key", DBNull.Value);
						cmd.Parameters.AddWithValue("@Value", DBNull.Value);
						dr = cmd.ExecuteReader();
						// One Read decides the answer: true as soon as the result set has a row
						// and false for an empty one; any remaining rows are never read.
						if (dr.Read())
						{
							return true;
						}
						return false;
					}
				}
				catch (Exception ex) {
				    MyLog.getLog().Error("Error:" + ex.Message);
					MessageBox.Show(ex.Message, "SettingsDA->ExistByNameComputer");
					return true;
				}
			 	finally
			 	{
			 		if(dr != null)
			 		{
			 			dr.Close(); 
			 		} 
			 	}
			}
			catch (Exception ex) {
			    MyLog.getLog().Error("Error:" + ex.Message);
				return true;
			}
		}
		
		public static List<Settings> SelectByFormName(string formname)
		{
			SqlDataReader dr = null;
			try
			{
				try
				{
					using (SqlConnection cnn = Configuracion.Connection)
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						List<Settings> list = new List<Settings>();;
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_SettingsLoadDynamically";
						cmd.CommandTimeout = 90;
						cmd.Parameters.AddWithValue("@Id", DBNull.Value);
						cmd.Parameters.AddWithValue("@NameComputer", DBNull.Value);
						cmd.Parameters.AddWithValue("@FormName", formname);
						cmd.Parameters.AddWithValue("@Key", DBNull.Value);
						cmd.Parameters.AddWithValue("@Value", DBNull.Value);
						dr = cmd.ExecuteReader();
						while (dr.Read())
						{
							Settings settings = new Settings();;
							if(!Convert.IsDBNull(dr["Id"]))
							{
								settings.Id = Convert.ToInt32(dr["Id"]);
							}
							if(!Convert.IsDBNull(dr["NameComputer"]))
							{
								settings.NameComputer = dr["NameComputer"].ToString();
							}
							if(!Convert.IsDBNull(dr["FormName"]))
							{
								settings.FormName = dr["FormName"].ToString();
							}
							if(!Convert.IsDBNull(dr["Key"]))
							{
								settings.Key = dr["Key"].ToString();
							}
							if(!Convert.IsDBNull(dr["Value"]))
							{
								settings.Value = dr["Value"].ToString();
							}
							list.Add(settings);
						}
						return list;
					}
				}
				catch (Exception ex) {
				    MyLog.getLog().Error("Error:" + ex.Message);
					MessageBox.Show(ex.Message, "SettingsDA->SelectByFormName");
					return null;
				}
			 	finally
			 	{
			 		if(dr != null)
			 		{
			 			dr.Close(); 
			 		} 
			 	}
			}
			catch (Exception ex) {
			    MyLog.getLog().Error("Error:" + ex.Message);
				return null;
			}
		}
		
		public static bool ExistByFormName(string formname)
		{
			SqlDataReader dr = null;
			try
			{
				try
				{
					using (SqlConnection cnn = Configuracion.Connection)
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						List<Settings> list = new List<Settings>();;
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_SettingsLoadDynamically";
						cmd.CommandTimeout = 90;
						cmd.Parameters.AddWithValue("@Id", DBNull.Value);
						cmd.Parameters.AddWithValue("@NameComputer", DBNull.Value);
						cmd.Parameters.AddWithValue("@FormName", formname);
						cmd.Parameters.AddWithValue("@Key", DBNull.Value);
						cmd.Parameters.AddWithValue("@Value", DBNull.Value);
						dr = cmd.ExecuteReader();
						if (dr.Read())
						{
							return true;
						}
						return false;
					}
				}
				catch (Exception ex) {
				    MyLog.getLog().Error("Error:" + ex.Message);
					MessageBox.Show(ex.Message, "SettingsDA->ExistByFormName");
					return true;
				}
			 	finally
			 	{
			 		if(dr != null)
			 		{
			 			dr.Close(); 
			 		} 
			 	}
			}
			catch (Exception ex) {
			    MyLog.getLog().Error("Error:" + ex.Message);
				return true;
			}
		}
		
		/// <summary>
		/// Lists the settings whose key matches, with the other filters sent as NULL; an empty list
		/// means nothing matched and null means the query failed.
		/// </summary>
		public static List<Settings> SelectByKey(string key)
		{
			SqlDataReader dr = null;
			try
			{
				try
				{
					using (SqlConnection cnn = Configuracion.Connection)
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						List<Settings> list = new List<Settings>();;
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_SettingsLoadDynamically";
						cmd.CommandTimeout = 90;
						cmd.Parameters.AddWithValue("@Id", DBNull.Value);
						cmd.Parameters.AddWithValue("@NameComputer", DBNull.Value);
						cmd.Parameters.AddWithValue("@FormName", DBNull.Value);
						cmd.Parameters.AddWithValue("@Key", key);
						cmd.Parameters.AddWithValue("@Value", DBNull.Value);
						dr = cmd.ExecuteReader();
						while (dr.Read())
						{
							Settings settings = new Settings();;
							if(!Convert.IsDBNull(dr["Id"]))
							{
								settings.Id = Convert.ToInt32(dr["Id"]);
							}
							if(!Convert.IsDBNull(dr["NameComputer"]))
							{
								settings.NameComputer = dr["NameComputer"].ToString();
							}
							if(!Convert.IsDBNull(dr["FormName"]))
							{
								settings.FormName = dr["FormName"].ToString();
							}
							if(!Convert.IsDBNull(dr["Key"]))
							{
								settings.Key = dr["Key"].ToString();
							}
							if(!Convert.IsDBNull(dr["Value"]))
							{
								settings.Value = dr["Value"].ToString();
							}
							list.Add(settings);
						}
						return list;
					}
				}
				catch (Exception ex) {
				    MyLog.getLog().Error("Error:" + ex.Message);
					MessageBox.Show(ex.Message, "SettingsDA->SelectByKey");
					return null;
				}
			 	finally
			 	{
			 		if(dr != null)
			 		{
			 			dr.Close(); 
			 		} 
			 	}
			}
			catch (Exception ex) {
			    MyLog.getLog().Error("Error:" + ex.Message);
				return null;
			}
		}
		
		public static bool ExistByKey(string key)
		{
			SqlDataReader dr = null;
			try
			{
				try
				{
					using (SqlConnection cnn = Configuracion.Connection)
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						List<Settings> list = new List<Settings>();;
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_SettingsLoadDynamically";
						cmd.CommandTimeout = 90;
						cmd.Parameters.AddWithValue("@Id", DBNull.Value);
						cmd.Parameters.AddWithValue("@NameComputer", DBNull.Value);
						cmd.Parameters.AddWithValue("@FormName", DBNull.Value);
						cmd.Parameters.AddWithValue("@Key", key);
						cmd.Parameters.AddWithValue("@Value", DBNull.Value);
						dr = cmd.ExecuteReader();
						if (dr.Read())
						{
							return true;
						}
						return false;
					}
				}
				catch (Exception ex) {
				    MyLog.getLog().Error("Error:" + ex.Message);
					MessageBox.Show(ex.Message, "SettingsDA->ExistByKey");
					return true;
				}
			 	finally
			 	{
			 		if(dr != null)
			 		{
			 			dr.Close(); 
			 		} 
			 	}
			}
			catch (Exception ex) {
			    MyLog.getLog().Error("Error:" + ex.Message);
				return true;
			}
		}
		
		/// <summary>
		/// Filters on computer, form and key in one call and maps every returned row. It has a
		/// single try level, so an exception thrown while the finally closes the reader reaches the
		/// caller.
		/// </summary>
		public static List<Settings> SelectBy(string namecomputer, string formname, string key)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					cnn.Open();
					List<Settings> list = new List<Settings>();;
					cmd.Connection = cnn;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "proc_SettingsLoadDynamically";
					cmd.CommandTimeout = 90;
					cmd.Parameters.AddWithValue("@Id", DBNull.Value);
					cmd.Parameters.AddWithValue("@NameComputer", namecomputer);
					cmd.Parameters.AddWithValue("@FormName", formname);
					cmd.Parameters.AddWithValue("@Key", key);
					cmd.Parameters.AddWithValue("@Value", DBNull.Value);
					dr = cmd.ExecuteReader();
					while (dr.Read())
					{
						Settings settings = new Settings();;
						if(!Convert.IsDBNull(dr["Id"]))
						{
							settings.Id = Convert.ToInt32(dr["Id"]);
						}
						if(!Convert.IsDBNull(dr["NameComputer"]))
						{
							settings.NameComputer = dr["NameComputer"].ToString();
						}
						if(!Convert.IsDBNull(dr["FormName"]))
						{
							settings.FormName = dr["FormName"].ToString();
						}
						if(!Convert.IsDBNull(dr["Key"]))
						{
							settings.Key = dr["Key"].ToString();
						}
						if(!Convert.IsDBNull(dr["Value"]))
						{
							settings.Value = dr["Value"].ToString();
						}
						list.Add(settings);
					}
					return list;
				}
			}
			catch (Exception ex) {
			    MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "SettingsDA->SelectBy");
				return null;
			}
		 	finally
		 	{
		 		if(dr != null)
		 		{
		 			dr.Close(); 
		 		} 
		 	}
		}
		
		/// <summary>
		/// Runs the same three-filter query as SelectBy but maps only the first row; it returns
		/// null both when nothing matches and when the query fails.
		/// </summary>
		public static Settings SelectByFirst(string namecomputer, string formname, string key)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					cnn.Open();
					List<Settings> list = new List<Settings>();;
					cmd.Connection = cnn;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "proc_SettingsLoadDynamically";
					cmd.CommandTimeout = 90;
					cmd.Parameters.AddWithValue("@Id", DBNull.Value);
					cmd.Parameters.AddWithValue("@NameComputer", namecomputer);
					cmd.Parameters.AddWithValue("@FormName", formname);
					cmd.Parameters.AddWithValue("@Key", key);
					cmd.Parameters.AddWithValue("@Value", DBNull.Value);
					dr = cmd.ExecuteReader();
					// Stays null unless a row is read, which is how an empty result becomes a null
					// return; any rows after the first are left unread.
					Settings settings = null;
					if(dr.Read())
					{
						settings = new Settings();
						if(!Convert.IsDBNull(dr["Id"]))
						{
							settings.Id = Convert.ToInt32(dr["Id"]);
						}
						if(!Convert.IsDBNull(dr["NameComputer"]))
						{
							settings.NameComputer = dr["NameComputer"].ToString();
						}
						if(!Convert.IsDBNull(dr["FormName"]))
						{
							settings.FormName = dr["FormName"].ToString();
						}
						if(!Convert.IsDBNull(dr["Key"]))
						{
							settings.Key = dr["Key"].ToString();
						}
						if(!Convert.IsDBNull(dr["Value"]))
						{
							settings.Value = dr["Value"].ToString();
						}
					}
					return settings;
				}
			}
			catch (Exception ex) {
			    MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "SettingsDA->SelectByFirst");
				return null;
			}
		 	finally
		 	{
		 		if(dr != null)
		 		{
		 			dr.Close(); 
		 		} 
		 	}
		}
		
		/// <summary>
		/// Existence check for the combination of computer, form and key, reading at most one row.
		/// </summary>
		public static bool ExistBy(string namecomputer, string formname, string key)
		{
			SqlDataReader dr = null;
			try
			{
				try
				{
					using (SqlConnection cnn = Configuracion.Connection)
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						List<Settings> list = new List<Settings>();;
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_SettingsLoadDynamically";
						cmd.CommandTimeout = 90;
						cmd.Parameters.AddWithValue("@Id", DBNull.Value);
						cmd.Parameters.AddWithValue("@NameComputer", namecomputer);
						cmd.Parameters.AddWithValue("@FormName", formname);
						cmd.Parameters.AddWithValue("@Key", key);
						cmd.Parameters.AddWithValue("@Value", DBNull.Value);
						dr = cmd.ExecuteReader();
						if (dr.Read())
						{
							return true;
						}
						return false;
					}
				}
				catch (Exception ex) {
				    MyLog.getLog().Error("Error:" + ex.Message);
					MessageBox.Show(ex.Message, "SettingsDA->ExistBy");
					return true;
				}
			 	finally
			 	{
			 		if(dr != null)
			 		{
			 			dr.Close(); 
			 		} 
			 	}
			}
			catch (Exception ex) {
			    MyLog.getLog().Error("Error:" + ex.Message);
				return true;
			}
		}
		/// <summary>
		/// Sends all five fields as filter values and none as database NULL, so id always takes
		/// part; an id of 0 is passed as the value 0, not as NULL.
		/// </summary>
		public static List<Settings> SelectBy(int id,string namecomputer,string formname,string key,string value)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					cnn.Open();
					List<Settings> list = new List<Settings>();;
					cmd.Connection = cnn;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "proc_SettingsLoadDynamically";
					cmd.CommandTimeout = 90;
					cmd.Parameters.AddWithValue("@Id",id);
					cmd.Parameters.AddWithValue("@NameComputer",namecomputer);
					cmd.Parameters.AddWithValue("@FormName",formname);
					cmd.Parameters.AddWithValue("@Key",key);
					cmd.Parameters.AddWithValue("@Value",value);
					dr = cmd.ExecuteReader();
					while (dr.Read())
					{
						Settings settings = new Settings();;
						if(!Convert.IsDBNull(dr["Id"]))
						{
							settings.Id = Convert.ToInt32(dr["Id"]);
						}
						if(!Convert.IsDBNull(dr["NameComputer"]))
						{
							settings.NameComputer = dr["NameComputer"].ToString();
						}
						if(!Convert.IsDBNull(dr["FormName"]))
						{
							settings.FormName = dr["FormName"].ToString();
						}
						if(!Convert.IsDBNull(dr["Key"]))
						{
							settings.Key = dr["Key"].ToString();
						}
						if(!Convert.IsDBNull(dr["Value"]))
						{
							settings.Value = dr["Value"].ToString();
						}
						list.Add(settings);
					}
					return list;
				}
			}
			catch (Exception ex) {
			    MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "SettingsDA->SelectBy");
				return null;
			}
		 	finally
		 	{
		 		if(dr != null)
		 		{
		 			dr.Close(); 
		 		} 
		 	}
		}
		
		/// <summary>
		/// Loads every row through proc_SettingsLoadAll, which takes no parameters, and maps each
		/// one; an empty table gives an empty list and a failure gives null.
		/// </summary>
		public static List<Settings> SelectAll()
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					cnn.Open();
					List<Settings> list = new List<Settings>();;
					cmd.Connection = cnn;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "proc_SettingsLoadAll";
					cmd.CommandTimeout = 90;
					dr = cmd.ExecuteReader();
					while (dr.Read())
					{
						Settings settings = new Settings();;
						if(!Convert.IsDBNull(dr["Id"]))
						{
							settings.Id = Convert.ToInt32(dr["Id"]);
						}
						if(!Convert.IsDBNull(dr["NameComputer"]))
						{
							settings.NameComputer = dr["NameComputer"].ToString();
						}
						if(!Convert.IsDBNull(dr["FormName"]))
						{
							settings.FormName = dr["FormName"].ToString();
						}
						if(!Convert.IsDBNull(dr["Key"]))
						{
							settings.Key = dr["Key"].ToString();
						}
						if(!Convert.IsDBNull(dr["Value"]))
						{
							settings.Value = dr["Value"].ToString();
						}
						list.Add(settings);
					}
					return list;
				}
			}
			catch (Exception ex) {
			    MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "SettingsDA->SelectAll");
				return null;
			}
		 	finally
		 	{
		 		if(dr != null)
		 		{
		 			dr.Close(); 
		 		} 
		 	}
		}
		


		/// <summary>
		/// Deletes by primary key and returns ExecuteNonQuery's affected-row count, which is 0 when
		/// no row has that id and the procedure reports counts, or -1 on an exception.
		/// </summary>
		public static int SettingsDeleteById(int id)
		{
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					cnn.Open();
					cmd.Connection    = cnn;
					cmd.CommandType   = CommandType.StoredProcedure;
					cmd.CommandText   = "proc_SettingsDelete";
					cmd.CommandTimeout = 90;
					cmd.Parameters.AddWithValue("@Id", id);
					return cmd.ExecuteNonQuery();
				}
			}
			catch (Exception ex) {
			    MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "SettingsDA->SettingsDeleteById");
				return -1;
			}
		}

		/// <summary>
		/// Loads one row by primary key and maps it. It returns null when the id is not found and
		/// also when the query fails, so the caller cannot tell these two cases apart.
		/// </summary>
		public static Settings SettingsSelectById(int id)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					cnn.Open();
					cmd.Connection = cnn;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "proc_SettingsLoadByPrimaryKey";
					cmd.CommandTimeout = 90;
					cmd.Parameters.AddWithValue("@Id", id);
					dr = cmd.ExecuteReader();
					// Only the first row is read and mapped; any further rows in the result set
					// are ignored.
					if (dr.Read())
					{
						Settings settings = new Settings();;
						if(!Convert.IsDBNull(dr["Id"]))
						{
							settings.Id = Convert.ToInt32(dr["Id"]);
						}
						if(!Convert.IsDBNull(dr["NameComputer"]))
						{
							settings.NameComputer = dr["NameComputer"].ToString();
						}
						if(!Convert.IsDBNull(dr["FormName"]))
						{
							settings.FormName = dr["FormName"].ToString();
						}
						if(!Convert.IsDBNull(dr["Key"]))
						{
							settings.Key = dr["Key"].ToString();
						}
						if(!Convert.IsDBNull(dr["Value"]))
						{
							settings.Value = dr["Value"].ToString();
						}
						return settings;
					}
					// Reached when the result set is empty, that is, when no row has this id.
					return null;
				}
			}
			catch (Exception ex) {
			    MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "SettingsDA->SettingsSelectById");
				return null;
			}
		 	finally
		 	{
		 		if(dr != null)
		 		{
		 			dr.Close(); 
		 		} 
		 	}
		}

		/// <summary>
		/// Checks for a row with the given primary key through the same procedure as
		/// SettingsSelectById, but maps no columns and reads at most one row.
		/// </summary>
		public static bool ExistById(int id)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					cnn.Open();
					cmd.Connection = cnn;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "proc_SettingsLoadByPrimaryKey";
					cmd.CommandTimeout = 90;
					cmd.Parameters.AddWithValue("@Id", id);
					dr = cmd.ExecuteReader();
					if (dr.Read())
					{
						return true;
					}
					return false;
				}
			}
			catch (Exception ex) {
			    MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "SettingsDA->ExistById");
				return true;
			}
		 	finally
		 	{
		 		if(dr != null)
		 		{
		 			dr.Close(); 
		 		} 
		 	}
		}
	}

}
