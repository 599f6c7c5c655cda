/*
 * Static data access for TemplateSubRegimen rows. Each method takes a connection from
 * Configuracion.Connection, opens it and runs one stored procedure with a 90-second timeout, and
 * nested using blocks dispose the connection and the command. Rows are copied into
 * TemplateSubRegimenEx objects field by field, skipping DBNull columns. Errors are logged through
 * MyLog and shown in a Windows Forms message box, so a failing call waits on that dialog before it
 * returns -1, null or true, depending on the method. Readers opened inside the try are closed in
 * finally, and some methods add an outer catch that only logs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento
{
    public static class TemplateSubRegimenExDA
    {
        #region Template methods
        /// <summary>
        /// Inserta la tabla TemplateSubRegimen
        /// </summary>
        public static int TemplateSubRegimenInsert(TemplateSubRegimenEx templatesubregimen)
        {
			 try
			 {
					// using disposes the connection when the block exits, including through the
					// returns inside it. The connection is opened explicitly before the command is
					// attached.
					using(SqlConnection cnn = Configuracion.Connection)
					{
					using(SqlCommand cmd = new SqlCommand())
					{
							cnn.Open();
							cmd.Connection = cnn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_TemplateSubRegimenInsert";
							// CommandTimeout is in seconds. A procedure that runs longer than 90
							// seconds throws a SqlException, and the catch turns it into -1.
							cmd.CommandTimeout = 90;
							cmd.Parameters.AddWithValue("@Id", templatesubregimen.Id);
							cmd.Parameters.AddWithValue("@IdTemplate", templatesubregimen.IdTemplate);
							cmd.Parameters.AddWithValue("@IdSubRegimen", templatesubregimen.IdSubRegimen);
							SqlParameter par = cmd.Parameters.Add("@Return", SqlDbType.Int);
							par.Direction = ParameterDirection.ReturnValue;
							cmd.ExecuteNonQuery();
							// A positive RETURN value is logged and mapped to -1, and any other
							// value is returned as it is. For example, 5 becomes -1 and 0 stays 0.
							if(Convert.ToInt32(par.Value) >0)
							{
								MyLog.getLog().Error("Error");
                        return -1;
							}
							return Convert.ToInt32(par.Value);
					}
			   		}	
					}
			 catch(Exception ex)
			 {
					MyLog.getLog().Error("Error:" + ex.Message );
					// MessageBox.Show is modal, so -1 is returned only after the user closes the
					// dialog.
					System.Windows.Forms.MessageBox.Show(ex.Message,"TemplateSubRegimenDA->TemplateSubRegimenInsert");
					return -1;
			 }

        }
        /// <summary>
        /// Borra un elemtno de tabla TemplateSubRegimen
        /// </summary>
        public static int TemplateSubRegimenDeleteById(int idtemplate,string idsubregimen)
        {
			 try
			 {
					using(SqlConnection cnn = Configuracion.Connection)
					{
					using(SqlCommand cmd = new SqlCommand())
					{
							cnn.Open();
							cmd.Connection = cnn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_TemplateSubRegimenDelete";
							cmd.CommandTimeout = 90;
							// Rows are addressed by the pair IdTemplate and IdSubRegimen. The Id
							// column is not sent.
							cmd.Parameters.AddWithValue("@IdTemplate",idtemplate);
							cmd.Parameters.AddWithValue("@IdSubRegimen",idsubregimen);
							// Returns the affected-row count from ExecuteNonQuery; the catch
							// returns -1 as well.
							return cmd.ExecuteNonQuery();
					}
			   		}	
					}
			 catch(Exception ex)
			 {
					MyLog.getLog().Error("Error:" + ex.Message );
					System.Windows.Forms.MessageBox.Show(ex.Message,"TemplateSubRegimenDA->TemplateSubRegimenDeleteById");
					return -1;
			 }

        }

        /// <summary>
        /// Selecciona y retorna un elemento  de la tabla TemplateSubRegimen
        /// </summary>
        public static TemplateSubRegimenEx TemplateSubRegimenSelectById(int idtemplate,string idsubregimen)
        {
            // Declared outside the try so that finally can close it. It stays null if the failure
            // happens before ExecuteReader.
            SqlDataReader dr = null;
			  try
			  {
					using(SqlConnection cnn = Configuracion.Connection)
					{
					using(SqlCommand cmd = new SqlCommand())
					{
							cnn.Open();
							cmd.Connection = cnn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_TemplateSubRegimenLoadByPrimaryKey";
							cmd.CommandTimeout = 90;
							cmd.Parameters.AddWithValue("@IdTemplate",idtemplate);
							cmd.Parameters.AddWithValue("@IdSubRegimen",idsubregimen);
							dr = cmd.ExecuteReader();
							// Only the first row is mapped. No row gives null, and so does an
							// exception caught below.
							if(dr.Read())
							{
								TemplateSubRegimenEx templatesubregimen = new TemplateSubRegimenEx();
								if(! Convert.IsDBNull(dr["Id"]))
									templatesubregimen.Id = Convert.ToInt32(dr["Id"]);
								if(! Convert.IsDBNull(dr["IdTemplate"]))
									templatesubregimen.IdTemplate = Convert.ToInt32(dr["IdTemplate"]);
								if(! Convert.IsDBNull(dr["IdSubRegimen"]))
									templatesubregimen.IdSubRegimen = dr["IdSubRegimen"].ToString();

														// Returning here passes through the using disposals
														// and then the finally that closes the reader.
														return templatesubregimen;
							}
							return null;
					}
			   		}	
					}
			catch(Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message );
				System.Windows.Forms.MessageBox.Show(ex.Message,"TemplateSubRegimenDA->TemplateSubRegimen");
				return null;
			}
			finally
			{
				// The using blocks inside the try have already disposed the command and the
				// connection, so the reader is closed last.
				if (dr != null)
				{
					dr.Close();
				}
			}
        }
        /// <summary>
        /// Verifica si existe un elemento en la tabla TemplateSubRegimen
        /// </summary>
        public static bool ExistById(int idtemplate,string idsubregimen)
        {
            SqlDataReader dr = null;
			  try
			  {
					using(SqlConnection cnn = Configuracion.Connection)
					{
					using(SqlCommand cmd = new SqlCommand())
					{
							cnn.Open();
							cmd.Connection = cnn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_TemplateSubRegimenLoadByPrimaryKey";
							cmd.CommandTimeout = 90;
							cmd.Parameters.AddWithValue("@IdTemplate",idtemplate);
							cmd.Parameters.AddWithValue("@IdSubRegimen",idsubregimen);
							dr = cmd.ExecuteReader();
							// Only checks whether a first row exists; no columns are read.
							if(dr.Read())
									return true;
							else
									return false;
					}
			   		}	
					}
			catch(Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message );
				System.Windows.Forms.MessageBox.Show(ex.Message,"TemplateSubRegimenDA->TemplateSubRegimen");
				// On failure this returns true, the same result a caller gets when the row exists.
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


        /// <summary>
        /// selecciona todos los elementos de TemplateSubRegimen
        /// </summary>
        public static List<TemplateSubRegimenEx> SelectAll()
        {
			  SqlDataReader dr = null;
			  try
			  {
					using(SqlConnection cnn = Configuracion.Connection)
					{
					using(SqlCommand cmd = new SqlCommand())
					{
							cnn.Open();
							// The list is created after Open succeeds. A failure to connect or
							// execute therefore returns null from the catch, while a query with no
							// rows returns an empty list.
							List<TemplateSubRegimenEx> templatesubregimenlist = new List<TemplateSubRegimenEx>();
							cmd.Connection = cnn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_TemplateSubRegimenLoadAll";
							cmd.CommandTimeout = 90;

							dr = cmd.ExecuteReader();
							while(dr.Read())
							{
								TemplateSubRegimenEx templatesubregimen = new TemplateSubRegimenEx();
								if(! Convert.IsDBNull(dr["Id"]))
									templatesubregimen.Id = Convert.ToInt32(dr["Id"]);
								if(! Convert.IsDBNull(dr["IdTemplate"]))
									templatesubregimen.IdTemplate = Convert.ToInt32(dr["IdTemplate"]);
								if(! Convert.IsDBNull(dr["IdSubRegimen"]))
									templatesubregimen.IdSubRegimen = dr["IdSubRegimen"].ToString();

							   templatesubregimenlist.Add(templatesubregimen);
							}
							// Each row produces one object, in the order the reader returns them.
							return templatesubregimenlist;
					}
			   		}	
					}
			  catch(Exception ex)
			  {
				  MyLog.getLog().Error("Error:" + ex.Message );
					 System.Windows.Forms.MessageBox.Show(ex.Message,"TemplateSubRegimenDA->SelectAll");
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



		  #endregion
        #region Template_Id methods
        /// <summary>
        /// selecciona los elementos de TemplateSubRegimen de un template
        /// </summary>
        public static List<TemplateSubRegimenEx> SelectByIdTemplate(int idtemplate)
        {
			  SqlDataReader dr = null;
			  try
			  {
			  // The inner try handles database errors by logging, showing a dialog and returning
			  // null. The outer try catches anything thrown while that handling or the inner
			  // finally runs, such as the dialog or dr.Close failing, and returns null after only
			  // logging.
			  try
			  {
					using(SqlConnection cnn = Configuracion.Connection)
					{
					using(SqlCommand cmd = new SqlCommand())
					{
							cnn.Open();
							List<TemplateSubRegimenEx> templatesubregimenlist = new List<TemplateSubRegimenEx>();
							cmd.Connection = cnn;
							cmd.CommandType = CommandType.StoredProcedure;
							// Uses a different procedure from SelectBy(int). Its rows must also
							// have a SubRegimen column, because reading a missing column by name
							// throws.
							cmd.CommandText = "BO_TemplateSubRegimenLoadEx";
							cmd.CommandTimeout = 90;
							cmd.Parameters.AddWithValue("@IdTemplate",idtemplate);
							dr = cmd.ExecuteReader();
							while(dr.Read())
							{
								TemplateSubRegimenEx templatesubregimen = new TemplateSubRegimenEx();
								if(! Convert.IsDBNull(dr["Id"]))
									templatesubregimen.Id = Convert.ToInt32(dr["Id"]);
								if(! Convert.IsDBNull(dr["IdTemplate"]))
									templatesubregimen.IdTemplate = Convert.ToInt32(dr["IdTemplate"]);
								if(! Convert.IsDBNull(dr["IdSubRegimen"]))
									templatesubregimen.IdSubRegimen = dr["IdSubRegimen"].ToString();
								// Only this method fills SubRegimen; the other readers leave it at
								// the object's initial value.
								if(! Convert.IsDBNull(dr["SubRegimen"]))
									templatesubregimen.SubRegimen = dr["SubRegimen"].ToString();

							   templatesubregimenlist.Add(templatesubregimen);
							}
							return templatesubregimenlist;
					}
			   		}	
					}
			  catch(Exception ex)
			  {
				  MyLog.getLog().Error("Error:" + ex.Message );
					 System.Windows.Forms.MessageBox.Show(ex.Message,"TemplateSubRegimenDA->SelectByTemplateSubRegimen");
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
			  catch(Exception ex)
			  {
				  MyLog.getLog().Error("Error:" + ex.Message );
				  return null;
			  }
        }
		  /// <summary>
        /// Verifica si existen elementos de un template en la tabla TemplateSubRegimen
        /// </summary>
        public static bool ExistByIdTemplate(int idtemplate)
        {
            SqlDataReader dr = null;
			  try
			  {
			  try
			  {
					using(SqlConnection cnn = Configuracion.Connection)
					{
					using(SqlCommand cmd = new SqlCommand())
					{
							cnn.Open();
							cmd.Connection = cnn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_TemplateSubRegimenLoadDynamically";
							cmd.CommandTimeout = 90;
							// Id and IdSubRegimen are sent as SQL NULL through DBNull.Value, so
							// only IdTemplate carries a value. How the procedure treats the NULL
							// parameters decides which rows match.
							cmd.Parameters.AddWithValue("@Id",DBNull.Value);
							cmd.Parameters.AddWithValue("@IdTemplate",idtemplate);
							cmd.Parameters.AddWithValue("@IdSubRegimen",DBNull.Value);
							dr = cmd.ExecuteReader();
							// Stops at the first row, so any template with at least one matching
							// row gives true.
							if(dr.Read())
									return true;
							else
									return false;
					}
			   		}	
					}
			  catch(Exception ex)
			  {
				 MyLog.getLog().Error("Error:" + ex.Message );
					 System.Windows.Forms.MessageBox.Show(ex.Message,"TemplateSubRegimenDA->ExistByTemplateSubRegimen");
				  // Failure gives true here as well as in the outer catch, matching the result for
				  // an existing template.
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
			  catch(Exception ex)
			  {
				 MyLog.getLog().Error("Error:" + ex.Message );
				  return true;
			  }
        }

		  #endregion
		  #region template methods
        /// <summary>
        /// selecciona los elementos de TemplateSubRegimen de un template
        /// </summary>
        public static List<TemplateSubRegimenEx> SelectBy(int idtemplate)
        {
			  SqlDataReader dr = null;
			  try
			  {
					using(SqlConnection cnn = Configuracion.Connection)
					{
					using(SqlCommand cmd = new SqlCommand())
					{
							cnn.Open();
							List<TemplateSubRegimenEx> templatesubregimenlist = new List<TemplateSubRegimenEx>();
							cmd.Connection = cnn;
							cmd.CommandType = CommandType.StoredProcedure;
							// Same procedure and parameters as ExistByIdTemplate and ExistBy, but
							// every row is mapped. SubRegimen is not read here, unlike in
							// SelectByIdTemplate.
							cmd.CommandText = "proc_TemplateSubRegimenLoadDynamically";
							cmd.CommandTimeout = 90;
							cmd.Parameters.AddWithValue("@Id",DBNull.Value);
							cmd.Parameters.AddWithValue("@IdTemplate",idtemplate);
							cmd.Parameters.AddWithValue("@IdSubRegimen",DBNull.Value);
							dr = cmd.ExecuteReader();
							while(dr.Read())
							{
								TemplateSubRegimenEx templatesubregimen = new TemplateSubRegimenEx();
								if(! Convert.IsDBNull(dr["Id"]))
									templatesubregimen.Id = Convert.ToInt32(dr["Id"]);
								if(! Convert.IsDBNull(dr["IdTemplate"]))
									templatesubregimen.IdTemplate = Convert.ToInt32(dr["IdTemplate"]);
								if(! Convert.IsDBNull(dr["IdSubRegimen"]))
									templatesubregimen.IdSubRegimen = dr["IdSubRegimen"].ToString();

							   templatesubregimenlist.Add(templatesubregimen);
							}
							return templatesubregimenlist;
					}
			   		}	
					}
			  catch(Exception ex)
			  {
				  MyLog.getLog().Error("Error:" + ex.Message );
					 System.Windows.Forms.MessageBox.Show(ex.Message,"TemplateSubRegimenDA->SelectBy");
				  // A caught error gives null, while a template with no matching rows gives an
				  // empty list.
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
		  /// <summary>
        /// Verifica si existen elementos de un template en la tabla TemplateSubRegimen
        /// </summary>
        public static bool ExistBy(int idtemplate)
        {
            SqlDataReader dr = null;
			  try
			  {
			  try
			  {
					using(SqlConnection cnn = Configuracion.Connection)
					{
					using(SqlCommand cmd = new SqlCommand())
					{
							cnn.Open();
							cmd.Connection = cnn;
							cmd.CommandType = CommandType.StoredProcedure;
							// Sends the same procedure, parameters and timeout as
							// ExistByIdTemplate and has the same two-level error handling, so the
							// two give the same result for the same idtemplate.
							cmd.CommandText = "proc_TemplateSubRegimenLoadDynamically";
							cmd.CommandTimeout = 90;
							cmd.Parameters.AddWithValue("@Id",DBNull.Value);
							cmd.Parameters.AddWithValue("@IdTemplate",idtemplate);
							cmd.Parameters.AddWithValue("@IdSubRegimen",DBNull.Value);
							dr = cmd.ExecuteReader();
							if(dr.Read())
									return true;
							else
									return false;
					}
			   		}	
					}
			  catch(Exception ex)
			  {
				 MyLog.getLog().Error("Error:" + ex.Message );
					 System.Windows.Forms.MessageBox.Show(ex.Message,"TemplateSubRegimenDA->ExistByTemplateSubRegimen");
				  // An inner failure is shown in the dialog and then reported as true.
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
			  catch(Exception ex)
			  {
				 MyLog.getLog().Error("Error:" + ex.Message );
				  return true;
			  }
        }

		  #endregion


		  /// <summary>
        /// selecciona los elementos de TemplateSubRegimen que cumplen los filtros
        /// </summary>
        public static List<TemplateSubRegimenEx> SelectBy(int id,int idtemplate,string idsubregimen)
        {
			  SqlDataReader dr = null;
			  try
			  {
					using(SqlConnection cnn = Configuracion.Connection)
					{
					using(SqlCommand cmd = new SqlCommand())
					{
							cnn.Open();
							List<TemplateSubRegimenEx> templatesubregimenlist = new List<TemplateSubRegimenEx>();
							cmd.Connection = cnn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_TemplateSubRegimenLoadDynamically";
							cmd.CommandTimeout = 90;
							// All three filters are sent as the values given, including Id, so
							// this overload does not send the DBNull.Value for Id that the
							// template-only queries use.
							cmd.Parameters.AddWithValue("@Id",id);
							cmd.Parameters.AddWithValue("@IdTemplate",idtemplate);
							cmd.Parameters.AddWithValue("@IdSubRegimen",idsubregimen);
							dr = cmd.ExecuteReader();
							while(dr.Read())
							{
								TemplateSubRegimenEx templatesubregimen = new TemplateSubRegimenEx();
								if(! Convert.IsDBNull(dr["Id"]))
									templatesubregimen.Id = Convert.ToInt32(dr["Id"]);
								if(! Convert.IsDBNull(dr["IdTemplate"]))
									templatesubregimen.IdTemplate = Convert.ToInt32(dr["IdTemplate"]);
								if(! Convert.IsDBNull(dr["IdSubRegimen"]))
									templatesubregimen.IdSubRegimen = dr["IdSubRegimen"].ToString();

							   templatesubregimenlist.Add(templatesubregimen);
							}
							// The list holds every row that matches the three filters; a caught
							// error returns null instead.
							return templatesubregimenlist;
					}
			   		}	
					}
			  catch(Exception ex)
			  {
				  MyLog.getLog().Error("Error:" + ex.Message );
					 System.Windows.Forms.MessageBox.Show(ex.Message,"TemplateSubRegimenDA->SelectBy");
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

    }
}
