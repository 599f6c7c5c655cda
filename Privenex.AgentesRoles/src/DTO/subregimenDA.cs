/*
 * Reads and writes subregimen rows, each holding an id and a descripcion, through SQL Server: one
 * free-text LIKE query and otherwise stored procedures. Each method that talks to the database
 * takes a connection from Configuracion.Connection, opens it, and runs one command with a
 * 10-second timeout; the using blocks dispose both before returning. Every row read uses the same
 * mapping, copying non-NULL columns as text into a new subregimen. Failures do not reach the
 * caller as exceptions: the message is logged, shown in a message box, and a sentinel is returned.
 * That sentinel is null for lists and single lookups, -1 for counts and true for ExistById.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Privenex.AgentesRoles.Helper;
using System.Data.SqlClient;

using System.Data;
using Privenex.Util.Log;

namespace Privenex.AgentesRoles.DTO
{
        public static class subregimenDA
        {
            #region  Methods


                #region searchBy

                #region public static List<subregimen> searchBy(string id, string descripcion)
        
                /// <summary>
                /// Returns every row whose id or descripcion contains the matching argument; a
                /// match on either side is enough, so id "12" finds an id of "A12B" whatever its
                /// descripcion. Returns an empty list when nothing matches and null after an error,
                /// so callers must check for both.
                /// </summary>
                public static List<subregimen> searchBy(string id, string descripcion)
                {
                    // Declared outside the try so the finally block can close the reader even when
                    // the read loop throws.
                    SqlDataReader dr = null;
                    try
                    {
                        using (SqlConnection conn = Configuracion.Connection)
                        {
                            using (SqlCommand cmd = new SqlCommand())
                            {
                                conn.Open();
                                List<subregimen> lst = new List<subregimen>();
                                cmd.Connection = conn;
                                cmd.CommandType = System.Data.CommandType.Text;
                                // The % wildcards are added in SQL around the parameter values, so
                                // a % or _ typed inside an argument still acts as a LIKE wildcard.
                                cmd.CommandText = "SELECT id, descripcion FROM subregimen where id like '%' + @id + '%' or descripcion like '%' + @descripcion + '%'";
                                // Null arguments are sent as empty text because, under default
                                // settings, a NULL parameter would make the concatenated pattern
                                // NULL, and that side of the OR could never match.
                                cmd.Parameters.AddWithValue("@id", id ?? string.Empty);
                                cmd.Parameters.AddWithValue("@descripcion", descripcion ?? string.Empty);
                                // Measured in seconds; a query still running after 10 seconds
                                // fails with an exception that the catch block reports.
                                cmd.CommandTimeout = 10;

                                dr = cmd.ExecuteReader();

                                while (dr.Read())
                                {
                                    subregimen objEnt = new subregimen();

                                    // A NULL column leaves the property unassigned rather than
                                    // converting DBNull to text.
                                    if (!Convert.IsDBNull(dr["id"]))
                                    {
                                        objEnt.id = dr["id"].ToString();
                                    }

                                    if (!Convert.IsDBNull(dr["descripcion"]))
                                    {
                                        objEnt.descripcion = dr["descripcion"].ToString();
                                    }

                                    lst.Add(objEnt);
                                }
                                return lst;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MyLog.getLog().Error("Error:" + ex.Message);
                        MessageBox.Show(ex.Message, "subregimenDA->searchBy");
                        return null;
                    }
                    finally
                    {
                        // Runs after the using blocks have already disposed the command and the
                        // connection, on both the success path and the error path.
                        if (dr != null)
                        {
                            dr.Close();
                        }
                    }
                }

                #endregion                

                #endregion

                #region subregimenInsert
        
                /// <summary>
                /// Inserts one subregimen through proc_subregimenInsert and reads the procedure's
                /// RETURN value. Any positive value is logged and turned into -1, while zero or a
                /// negative value is passed back unchanged: a return of 2 gives -1, and a return of
                /// 0 gives 0. An exception also gives -1, so -1 alone does not show which path was
                /// taken.
                /// </summary>
                public static int subregimenInsert(subregimen subregimen)
                {
                    try
                    {
                        using (SqlConnection conn = Configuracion.Connection)
                        {
                            using (SqlCommand cmd = new SqlCommand())
                            {
                                // The connection is opened before the command is set up; a failure
                                // to open goes straight to the catch and returns -1.
                                conn.Open();

                                cmd.Connection = conn;
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.CommandText = "proc_subregimenInsert";

                                cmd.CommandTimeout = 10;

                                cmd.Parameters.AddWithValue("@id", subregimen.id);
                                cmd.Parameters.AddWithValue("@descripcion", subregimen.descripcion);

                                // This ReturnValue parameter receives the integer from the
                                // procedure's RETURN statement, so it is read only after
                                // ExecuteNonQuery has run.
                                SqlParameter retval = cmd.Parameters.Add("@Return", SqlDbType.Int);
                                retval.Direction = ParameterDirection.ReturnValue;

                                cmd.ExecuteNonQuery();

                                if (Convert.ToInt32(retval.Value) > 0)
                                {
                                    MyLog.getLog().Error("Error");
                                    return -1;
                                }
                                else
                                {
                                    return Convert.ToInt32(retval.Value);
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        MyLog.getLog().Error("Error:" + ex.Message);
                        MessageBox.Show(ex.Message, "subregimenDA->subregimenInsert");
                        return -1;
                    }
                }
        
                #endregion

                #region subregimenUpDate
        
                /// <summary>
                /// Updates the row named by subregimen.id through proc_subregimenUpdate and returns
                /// the affected-row count the procedure reports, or -1 after an exception has been
                /// logged and shown.
                /// </summary>
                public static int subregimenUpDate(subregimen subregimen)
                {
                    try
                    {
                        using (SqlConnection conn = Configuracion.Connection)
                        {
                            using (SqlCommand cmd = new SqlCommand())
                            {
                                conn.Open();

                                cmd.Connection = conn;
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.CommandText = "proc_subregimenUpdate";

                                cmd.CommandTimeout = 10;

                                cmd.Parameters.AddWithValue("@id", subregimen.id);
                                cmd.Parameters.AddWithValue("@descripcion", subregimen.descripcion);

                                return cmd.ExecuteNonQuery();
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        MyLog.getLog().Error("Error:" + ex.Message);
                        MessageBox.Show(ex.Message, "subregimenDA->subregimenUpDate");
                        return -1;
                    }
                }
        
                #endregion
                
                #region SelectBy

                #region public static List<subregimen> SelectBy(ICRUD form)
                
		        /// <summary>
		        /// Chooses what to load for a form. No form, or a form whose two ids are both -1,
		        /// means no selection and loads every row through SelectAll. When at least one id
		        /// differs from -1, for example ids 5 and -1, both ids go to the two-integer
		        /// overload.
		        /// </summary>
		        public static List<subregimen> SelectBy(Privenex.Util.Crud.ICRUD form)
                {
			if (form == null) {
				return SelectAll ();
			}

			if (form.getID () == -1 && form.getID2 () == -1) {
				return SelectAll ();
			}
			
			return SelectBy (form.getID(),form.getID2());	
		}

                #endregion

                #region public static List<subregimen> SelectBy(int id1, int id2)
                public static List<subregimen> SelectBy(int id1, int id2)
		{
			return null;
		}

                #endregion
        
                #region public static List<subregimen> SelectBy(string id, string descripcion)

                /// <summary>
                /// Loads rows through proc_subregimenLoadDynamically, passing id and descripcion as
                /// given; the filtering rule lives in that procedure. Unlike searchBy, null
                /// arguments are not replaced with empty text.
                /// </summary>
                public static List<subregimen> SelectBy(string id, string descripcion)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						conn.Open();
						// The list is created before the reader runs, so a successful call with no
						// rows returns an empty list rather than null.
						List<subregimen> lst = new List<subregimen>();
						cmd.Connection = conn;
						cmd.CommandType = System.Data.CommandType.StoredProcedure;
						cmd.CommandText = "proc_subregimenLoadDynamically";

						cmd.CommandTimeout = 10;

						cmd.Parameters.AddWithValue("@id", id);
						cmd.Parameters.AddWithValue("@descripcion", descripcion);

						dr = cmd.ExecuteReader();

						// Each row becomes a new subregimen; the list is null only after an
						// exception.
						while (dr.Read())
						{
							subregimen objEnt = new subregimen();

                                    if (!Convert.IsDBNull(dr["id"]))
                                    {
                                        objEnt.id = dr["id"].ToString();
                                    }

                                    if (!Convert.IsDBNull(dr["descripcion"]))
                                    {
                                        objEnt.descripcion = dr["descripcion"].ToString();
                                    }

							lst.Add(objEnt);
						}
						return lst;
					}
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "subregimenDA->SelectBy");
				return null;
			}
			finally
			{
				// Closes the reader on every exit path, including when ExecuteReader succeeded but
				// a later Read threw.
				if (dr != null)
				{
					dr.Close();
				}
			}
		}

                #endregion                

                #endregion

                #region SelectAll

                #region public static List<subregimen> SelectAll()
        
                /// <summary>
                /// Loads every row returned by proc_subregimenLoadAll, in the order the procedure
                /// gives them; an empty table yields an empty list, and an error yields null.
                /// </summary>
                public static List<subregimen> SelectAll()
                {
                    SqlDataReader dr = null;
                    try
                    {
                        using (SqlConnection conn = Configuracion.Connection)
                        {
                            using (SqlCommand cmd = new SqlCommand())
                            {
                                conn.Open();
                                List<subregimen> lst = new List<subregimen>();
                                cmd.Connection = conn;
                                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                                cmd.CommandText = "proc_subregimenLoadAll";

                                cmd.CommandTimeout = 10;

                                dr = cmd.ExecuteReader();

                                while (dr.Read())
                                {
                                    subregimen objEnt = new subregimen();

                                    if (!Convert.IsDBNull(dr["id"]))
                                    {
                                        objEnt.id = dr["id"].ToString();
                                    }

                                    if (!Convert.IsDBNull(dr["descripcion"]))
                                    {
                                        objEnt.descripcion = dr["descripcion"].ToString();
                                    }

                                    lst.Add(objEnt);
                                }
                                return lst;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MyLog.getLog().Error("Error:" + ex.Message);
                        MessageBox.Show(ex.Message, "subregimenDA->SelectAll");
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

                #endregion

                #region subregimenDeleteById
        
                /// <summary>
                /// Deletes through proc_subregimenDelete by id and returns the affected-row count
                /// the procedure reports, so 0 can mean no row had that id. Returns -1 after an
                /// exception has been logged and shown.
                /// </summary>
                public static int subregimenDeleteById(string id)
                {
                    try
                    {
                        using (SqlConnection conn = Configuracion.Connection)
                        {
                            using (SqlCommand cmd = new SqlCommand())
                            {
                                conn.Open();

                                cmd.Connection = conn;
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.CommandText = "proc_subregimenDelete";

                                cmd.CommandTimeout = 10;

                                // The id is passed as text, matching the string ids this class
                                // reads back from every row.
                                cmd.Parameters.AddWithValue("@id", id);

                                return cmd.ExecuteNonQuery();
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        MyLog.getLog().Error("Error:" + ex.Message);
                        MessageBox.Show(ex.Message, "subregimenDA->subregimenDeleteById");
                        return -1;
                    }
                }
        
                #endregion

                #region subregimenSelectById
        
                /// <summary>
                /// Fetches one subregimen by key through proc_subregimenLoadByPrimaryKey. Only the
                /// first row is read, and null is returned both when no row matches and after an
                /// error.
                /// </summary>
                public static subregimen subregimenSelectById(string id)
                {
                    SqlDataReader dr = null;
                    try
                    {
                        using (SqlConnection conn = Configuracion.Connection)
                        {
                            using (SqlCommand cmd = new SqlCommand())
                            {
                                conn.Open();
                                cmd.Connection = conn;
                                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                                cmd.CommandText = "proc_subregimenLoadByPrimaryKey";

                                cmd.CommandTimeout = 10;

                                cmd.Parameters.AddWithValue("@id", id);

                                dr = cmd.ExecuteReader();

                                // If the procedure returns several rows, rows after the first are
                                // ignored.
                                if (dr.Read())
                                {
                                    subregimen objEnt = new subregimen();

                                    if (!Convert.IsDBNull(dr["id"]))
                                    {
                                        objEnt.id = dr["id"].ToString();
                                    }

                                    if (!Convert.IsDBNull(dr["descripcion"]))
                                    {
                                        objEnt.descripcion = dr["descripcion"].ToString();
                                    }

                                    // Returning inside the using blocks still disposes the command
                                    // and the connection, and the finally block then closes the
                                    // reader.
                                    return objEnt;
                                }
                                return null;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MyLog.getLog().Error("Error:" + ex.Message);
                        MessageBox.Show(ex.Message, "subregimenDA->subregimen");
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

                #region ExistById

                #region public static bool ExistById(string id)

                /// <summary>
                /// Checks for a row with this id using the same procedure as subregimenSelectById,
                /// answering from whether a first row exists without mapping it.
                /// </summary>
                public static bool ExistById(string id)
                {
                    SqlDataReader dr = null;
                    try
                    {
                        using (SqlConnection conn = Configuracion.Connection)
                        {
                            using (SqlCommand cmd = new SqlCommand())
                            {
                                conn.Open();
                                cmd.Connection = conn;
                                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                                cmd.CommandText = "proc_subregimenLoadByPrimaryKey";

                                cmd.CommandTimeout = 10;

                                cmd.Parameters.AddWithValue("@id", id);

                                dr = cmd.ExecuteReader();

                                if (dr.Read())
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
                        MessageBox.Show(ex.Message, "subregimenDA->subregimen");
                        // An exception answers true, the same result as a found row, so a failed
                        // check reports the id as existing.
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

                #endregion

                #endregion

            #endregion


        }


}
