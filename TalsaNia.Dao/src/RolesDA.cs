/*
 * Reads and writes Roles rows through SQL Server stored procedures, one static method per
 * operation. Each method takes a connection from Configuracion.Connection and opens it. It then
 * runs one stored-procedure command with a 90-second timeout and disposes both through using
 * blocks, passing Roles properties as parameters of the same name. Reader methods copy each column
 * into a Roles object, skipping DBNull so that property keeps its default. Methods that open a
 * connection catch every exception, log it through MyLog, show it in a MessageBox and turn it into
 * -1, null or, in ExistById, true.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TalsaNia.Dao.Helper;
using System.Windows.Forms;
using System.Data;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace TalsaNia.Dao
{
     /// <summary>
     /// Holds no fields; each method sets up and disposes its own command and reader.
     /// </summary>
     public static class RolesDA
    {

        /// <summary>
        /// Inserts the roles.
        /// </summary>
        /// <param name="roles">The roles.</param>
        /// <returns>0 OK,-1 ERROR</returns>
        public static int RolesInsert(Roles roles)
        {
            try
            {
                // The using block disposes the connection when the method leaves, including on
                // early returns and the exception path.
                using (SqlConnection connec = Configuracion.Connection)
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        // The connection is opened before it is given to the command, because
                        // ExecuteNonQuery needs it open.
                        connec.Open();
                        comando.Connection = connec;
                        comando.CommandType = System.Data.CommandType.StoredProcedure;
                        comando.CommandText = "proc_RolesInsert";
                        comando.CommandTimeout = 90;

                        comando.Parameters.AddWithValue("@Generadorid", roles.Generadorid);
                        comando.Parameters.AddWithValue("@Creadopor", roles.Creadopor);
                        comando.Parameters.AddWithValue("@Creadoel", roles.Creadoel);
                        comando.Parameters.AddWithValue("@Modificadopor", roles.Modificadopor);
                        comando.Parameters.AddWithValue("@Modificadoel", roles.Modificadoel);
                        comando.Parameters.AddWithValue("@Rol", roles.Rol);
                        // A ReturnValue parameter receives the procedure's RETURN status, which is
                        // only filled once ExecuteNonQuery has finished.
                        SqlParameter returnParameter = comando.Parameters.Add("@Return", SqlDbType.Int);
                        returnParameter.Direction = ParameterDirection.ReturnValue;

                        comando.ExecuteNonQuery();
                        // Any positive status is logged and reported as -1, while zero or a
                        // negative status is returned unchanged. Example: RETURN 5 gives -1,
                        // RETURN 0 gives 0 and RETURN -2 gives -2, so callers see -1 both for a
                        // positive status and for a caught exception.
                        if (Convert.ToInt32(returnParameter.Value) > 0)
                        {
                            // Only a fixed text is logged; the status value itself is not written
                            // to the log.
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        else
                        {
                            return Convert.ToInt32(returnParameter.Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            	// The exception is logged, shown to the user with the method name as caption, and
            	// replaced by -1.
            	MyLog.getLog().Error("Error:"+ex.Message);
            	MessageBox.Show(ex.Message, "RolesDA->RolesInsert");
                return -1;
            }
        }

        /// <summary>
        /// Roleses up date.
        /// </summary>
        /// <param name="roles">The roles.</param>
        /// <returns>Devuelve el numero de columnas afectadas </returns>
        public static int RolesUpDate(Roles roles)
        {
            try
            {
                using (SqlConnection connec = Configuracion.Connection)
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        connec.Open();
                        comando.Connection = connec;
                        comando.CommandType = System.Data.CommandType.StoredProcedure;
                        comando.CommandText = "proc_RolesUpdate";
                        comando.CommandTimeout = 90;

                        // All six properties are sent, including the creation fields, so any
                        // property left at its default is sent as that default.
                        comando.Parameters.AddWithValue("@Generadorid", roles.Generadorid);
                        comando.Parameters.AddWithValue("@Creadopor", roles.Creadopor);
                        comando.Parameters.AddWithValue("@Creadoel", roles.Creadoel);
                        comando.Parameters.AddWithValue("@Modificadopor", roles.Modificadopor);
                        comando.Parameters.AddWithValue("@Modificadoel", roles.Modificadoel);
                        comando.Parameters.AddWithValue("@Rol", roles.Rol);
                        // Returns the row count that ExecuteNonQuery reports; unlike RolesInsert,
                        // no RETURN status is read.
                        return comando.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
            	MyLog.getLog().Error("Error:"+ex.Message);
            	MessageBox.Show(ex.Message, "RolesDA->RolesUpDate");
                return -1;
            }
        }

        /// <summary>
        /// Select By.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns></returns>
        public static List<Roles> SelectBy(ICRUD form)
        {
            // A null form means no filter, so every row is loaded.
            if (form == null)
            {
                return SelectAll();
            }
            else
            {
                // -1 in both ids also means no filter; any other pair goes to SelectBy(int, int).
                if (form.getID() == -1 && form.getID2() == -1)
                {
                    return SelectAll();
                }
                return SelectBy(form.getID(), form.getID2());
            }
        }
        /// <summary>
        /// This overload always returns null, so SelectBy(ICRUD) gives null for ids other than -1/-1.
        /// </summary>
        public static List<Roles> SelectBy(int id1, int id2)
        {
          return null;
        }

        /// <summary>
        /// Sends all six values as parameters to proc_RolesLoadDynamically; which of them filter
        /// the rows is decided by the procedure, not here.
        /// </summary>
        public static List<Roles> SelectBy(decimal generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, string rol)
        {
            // Declared outside the try so the finally block can close it whatever path the method
            // takes.
            SqlDataReader objReader = null;
            try
            {
                using (SqlConnection connec = Configuracion.Connection)
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        connec.Open();
                        // The list is created before the query, so zero matching rows give an
                        // empty list; null is returned only from the catch.
                        List<Roles> lstroles = new List<Roles>();
                        comando.Connection = connec;
                        comando.CommandType = System.Data.CommandType.StoredProcedure;
                        comando.CommandText = "proc_RolesLoadDynamically";
                        comando.CommandTimeout = 90;

                        comando.Parameters.AddWithValue("@Generadorid", generadorid);
                        comando.Parameters.AddWithValue("@Creadopor", creadopor);
                        comando.Parameters.AddWithValue("@Creadoel", creadoel);
                        comando.Parameters.AddWithValue("@Modificadopor", modificadopor);
                        comando.Parameters.AddWithValue("@Modificadoel", modificadoel);
                        comando.Parameters.AddWithValue("@Rol", rol);


                        // ExecuteReader runs the procedure; Read then advances one row per loop
                        // turn and returns false after the last row.
                        objReader = comando.ExecuteReader();
                        while (objReader.Read())
                        {
                            Roles roles = new Roles();

                            // Columns holding DBNull are skipped, leaving that property at the
                            // value a new Roles has. Columns are read by name, so a result set
                            // missing one of these names throws and ends in the catch.
                            if (!Convert.IsDBNull(objReader["Generadorid"])) roles.Generadorid = Convert.ToDecimal(objReader["Generadorid"]);
                            if (!Convert.IsDBNull(objReader["Creadopor"])) roles.Creadopor = Convert.ToDecimal(objReader["Creadopor"]);
                            if (!Convert.IsDBNull(objReader["Creadoel"])) roles.Creadoel = Convert.ToDateTime(objReader["Creadoel"]);
                            if (!Convert.IsDBNull(objReader["Modificadopor"])) roles.Modificadopor = Convert.ToDecimal(objReader["Modificadopor"]);
                            if (!Convert.IsDBNull(objReader["Modificadoel"])) roles.Modificadoel = Convert.ToDateTime(objReader["Modificadoel"]);
                            // Rol is taken through ToString, so any column type is accepted as
                            // text.
                            if (!Convert.IsDBNull(objReader["Rol"])) roles.Rol = objReader["Rol"].ToString();
                            lstroles.Add(roles);
                        }
                        return lstroles;
                    }
                }
            }
            catch (Exception ex)
            {
            	MyLog.getLog().Error("Error:"+ex.Message);
            	MessageBox.Show(ex.Message, "RolesDA->SelectBy");
                return null;
            }
            finally
            {
                // Runs after the using blocks have disposed the command and connection, on both
                // the success and the error path; the null check covers a failure before
                // ExecuteReader.
                if (objReader != null)
                {
                    objReader.Close();
                }
            }
        }

        /// <summary>
        /// Select All.
        /// </summary>
        /// <returns></returns>
        public static List<Roles> SelectAll()
        {
            SqlDataReader objReader = null;
            try
            {
                using (SqlConnection connec = Configuracion.Connection)
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        connec.Open();
                        List<Roles> lstroles= new List<Roles>();
                        comando.Connection = connec;
                        comando.CommandType = System.Data.CommandType.StoredProcedure;
                        // No parameters are sent: the procedure's full result is mapped the same
                        // way as in SelectBy.
                        comando.CommandText = "proc_RolesLoadAll";
                        comando.CommandTimeout = 90;
                        objReader = comando.ExecuteReader();
                        while (objReader.Read())
                        {
                            Roles roles = new Roles();
                            
                            if (!Convert.IsDBNull(objReader["Generadorid"])) roles.Generadorid=Convert.ToDecimal(objReader["Generadorid"]);
                            if (!Convert.IsDBNull(objReader["Creadopor"])) roles.Creadopor=Convert.ToDecimal(objReader["Creadopor"]);
                            if (!Convert.IsDBNull(objReader["Creadoel"])) roles.Creadoel=Convert.ToDateTime(objReader["Creadoel"]);
                            if (!Convert.IsDBNull(objReader["Modificadopor"])) roles.Modificadopor=Convert.ToDecimal(objReader["Modificadopor"]);
                            if (!Convert.IsDBNull(objReader["Modificadoel"])) roles.Modificadoel=Convert.ToDateTime(objReader["Modificadoel"]);
                            if (!Convert.IsDBNull(objReader["Rol"])) roles.Rol=objReader["Rol"].ToString();
                            lstroles.Add(roles);
                        }
                        // An empty table gives an empty list; null only follows an exception.
                        return lstroles;
                    }
                }
            }
            catch (Exception ex)
            {
            	MyLog.getLog().Error("Error:"+ex.Message);
            	MessageBox.Show(ex.Message, "RolesDA->SelectAll");
                return null;
            }
            finally
            {
                // Same reader cleanup as in SelectBy.
                if (objReader != null)
                {
                    objReader.Close();
                }
            }
        }


        /// <summary>
        /// Roleses delete.
        /// </summary>
        /// <param name="generadorid">The Generadorid.</param>
        /// <returns>Devuelve el numero de columnas afectadas </returns>
        public static int RolesDeleteById(decimal generadorid)
        {
            try
            {
                using (SqlConnection connec = Configuracion.Connection)
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        connec.Open();
                        comando.Connection = connec;
                        comando.CommandType = System.Data.CommandType.StoredProcedure;
                        comando.CommandText = "proc_RolesDelete";
                        comando.CommandTimeout = 90;

                        // Only the key is sent; the result is the count ExecuteNonQuery reports,
                        // so 0 means no rows were affected.
                        comando.Parameters.AddWithValue("@Generadorid", generadorid);
                        return comando.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
            	// Same error handling as the other methods: -1 is returned after logging and
            	// showing the message.
            	MyLog.getLog().Error("Error:"+ex.Message);
            	MessageBox.Show(ex.Message, "RolesDA->RolesDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Roleses the load by primary key.
        /// </summary>
        /// <param name="generadorid">The Generadorid.</param>
        /// <returns>Devuelve el objeto </returns>
        public static Roles RolesSelectById(decimal generadorid)
        {
            SqlDataReader objReader = null;
            try
            {
                using (SqlConnection connec = Configuracion.Connection)
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        connec.Open();
                        comando.Connection = connec;
                        comando.CommandType = System.Data.CommandType.StoredProcedure;
                        comando.CommandText = "proc_RolesLoadByPrimaryKey";
                        comando.CommandTimeout = 90;

                        // The key is passed as a decimal, matching the type of the Generadorid
                        // property.
                        comando.Parameters.AddWithValue("@Generadorid", generadorid);
                        objReader = comando.ExecuteReader();
                        // Only the first row is read; any further rows are dropped when the reader
                        // closes.
                        if (objReader.Read())
                        {
                            Roles roles = new Roles();

                            // Same null-skipping column mapping as in SelectBy and SelectAll.
                            if (!Convert.IsDBNull(objReader["Generadorid"])) roles.Generadorid = Convert.ToDecimal(objReader["Generadorid"]);
                            if (!Convert.IsDBNull(objReader["Creadopor"])) roles.Creadopor = Convert.ToDecimal(objReader["Creadopor"]);
                            if (!Convert.IsDBNull(objReader["Creadoel"])) roles.Creadoel = Convert.ToDateTime(objReader["Creadoel"]);
                            if (!Convert.IsDBNull(objReader["Modificadopor"])) roles.Modificadopor = Convert.ToDecimal(objReader["Modificadopor"]);
                            if (!Convert.IsDBNull(objReader["Modificadoel"])) roles.Modificadoel = Convert.ToDateTime(objReader["Modificadoel"]);
                            if (!Convert.IsDBNull(objReader["Rol"])) roles.Rol = objReader["Rol"].ToString();
                            return roles;
                        }
                        else
                            return null;
                    }
                }
            }
            catch (Exception ex)
            {
            	MyLog.getLog().Error("Error:"+ex.Message);
            	MessageBox.Show(ex.Message, "RolesDA->Roles");
                // The same null is returned when no row matches, so the result alone does not tell
                // the two cases apart.
                return null;
            }
            finally
            {
                if (objReader != null)
                {
                    objReader.Close();
                }
            }
        }

        /// <summary>
        /// Exist by ID
        /// </summary>
        /// <param name="generadorid">The Generadorid.</param>
        /// <returns>devuelve true si existe </returns>
        public static bool ExistById(decimal generadorid)
        {
            SqlDataReader objReader = null;
            try
            {
                using (SqlConnection connec = Configuracion.Connection)
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        connec.Open();
                        comando.Connection = connec;
                        comando.CommandType = System.Data.CommandType.StoredProcedure;
                        // Reuses the load-by-key procedure and only checks whether any row comes
                        // back; no column is read.
                        comando.CommandText = "proc_RolesLoadByPrimaryKey";
                        comando.CommandTimeout = 90;

                        comando.Parameters.AddWithValue("@Generadorid", generadorid);
                        objReader = comando.ExecuteReader();
                        if (objReader.Read())
                        {
                            // Returning inside the using block still disposes the command and
                            // connection, and the finally block closes the reader afterwards.
                            return true;

                        }
                        else
                            return false;
                    }
                }
            }
            catch (Exception ex)
            {
            	MyLog.getLog().Error("Error:"+ex.Message);
            	MessageBox.Show(ex.Message, "RolesDA->Roles");
                // On an exception the method returns true, the same value as for a found row.
                return true;
            }
            finally
            {
                if (objReader != null)
                {
                    objReader.Close();
                }
            }
        }

    }
}
