/*
 * Reads and writes Roles records through SQL Server stored procedures. Each method that reaches
 * the database takes a connection from Configuracion.Connection and opens it. It then builds a
 * stored procedure command with a 10-second timeout and binds Roles values as named parameters.
 * The three methods that build Roles objects copy the same six columns with identical DBNull
 * guards, so a column change must be made in each. Inside these methods, exceptions are caught,
 * logged, shown in a message box and turned into a sentinel (-1, null or true), so callers must
 * check return values.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Windows.Forms;
using Privenex.AgentesRoles.DTO;
using Privenex.AgentesRoles.Helper;
using System.Data.SqlClient;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace Privenex.AgentesRoles.DTO
{
    public static class RolesDA
    {
        /// <summary>
        /// Inserts a role by passing all six properties, Generadorid included, to proc_RolesInsert,
        /// then reads the procedure's RETURN value. A positive return value is logged and mapped to
        /// -1, while zero or a negative value is passed through: a procedure returning 5 yields -1,
        /// and one returning 0 yields 0. The catch also returns -1, so callers see both failure
        /// paths alike.
        /// </summary>
        public static int RolesInsert(Roles roles)
        {
            try
            {
                // The using blocks dispose the command and the connection on every exit path,
                // including the early returns and thrown exceptions.
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {


                    conn.Open();

                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "proc_RolesInsert";
                    // CommandTimeout is in seconds; a procedure running past 10 seconds throws a
                    // SqlException, which the catch below turns into -1.
                    cmd.CommandTimeout = 10;

					cmd.Parameters.AddWithValue("@Generadorid", roles.Generadorid);
					cmd.Parameters.AddWithValue("@Creadopor", roles.Creadopor);
					cmd.Parameters.AddWithValue("@Creadoel", roles.Creadoel);
					cmd.Parameters.AddWithValue("@Modificadopor", roles.Modificadopor);
					cmd.Parameters.AddWithValue("@Modificadoel", roles.Modificadoel);
					cmd.Parameters.AddWithValue("@Rol", roles.Rol);
                    // The ReturnValue parameter must be registered before ExecuteNonQuery, and its
                    // Value is filled in only after that call returns.
                    SqlParameter p = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                    p.Direction = System.Data.ParameterDirection.ReturnValue;

                    cmd.ExecuteNonQuery();
                    
                    if (Convert.ToInt32(p.Value) > 0)
                    {
                        MyLog.getLog().Error("Error");
                        return -1;
                    }
                    
                    return Convert.ToInt32(p.Value);
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "RolesDA->RolesInsert");
                return -1;
            }
        }

        /// <summary>
        /// Sends the same six parameters to proc_RolesUpdate and returns the row count reported by
        /// ExecuteNonQuery, or -1 after an exception. Unlike RolesInsert, it registers no
        /// return-value parameter.
        /// </summary>
        public static int RolesUpDate(Roles roles)
        {
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {


                    conn.Open();

                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "proc_RolesUpdate";
                    cmd.CommandTimeout = 10;

					cmd.Parameters.AddWithValue("@Generadorid", roles.Generadorid);
					cmd.Parameters.AddWithValue("@Creadopor", roles.Creadopor);
					cmd.Parameters.AddWithValue("@Creadoel", roles.Creadoel);
					cmd.Parameters.AddWithValue("@Modificadopor", roles.Modificadopor);
					cmd.Parameters.AddWithValue("@Modificadoel", roles.Modificadoel);
					cmd.Parameters.AddWithValue("@Rol", roles.Rol);
                    
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "RolesDA->RolesUpDate");
                return -1;
            }
        }

        /// <summary>
        /// A null form returns every role through SelectAll. Otherwise the form's getID and getID2
        /// values are passed to the integer overload, and its result is returned unchanged.
        /// </summary>
        public static List<Roles> SelectBy(ICRUD form)
        {
            if (form == null)
            {
                return SelectAll();
            }

            return SelectBy(form.getID(), form.getID2());
        }

        public static List<Roles> SelectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Passes all six values to proc_RolesLoadDynamically and builds one Roles per returned
        /// row. The result is a list that is empty when no rows come back, or null after any
        /// exception, so an empty list and null mean different things to callers.
        /// </summary>
        public static List<Roles> SelectBy(decimal generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, string rol)
        {
            // The reader is declared outside the try so the finally block can close it on success
            // and on failure. It stays null if the failure happens before ExecuteReader.
            SqlDataReader sqlData = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    // If an exception occurs partway through the loop, the rows read so far are
                    // discarded, because the catch returns null instead of lstRoles.
                    List<Roles> lstRoles = new List<Roles>();
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "proc_RolesLoadDynamically";
                    cmd.CommandTimeout = 10;

                    cmd.Parameters.AddWithValue("@Generadorid", generadorid);
					cmd.Parameters.AddWithValue("@Creadopor", creadopor);
					cmd.Parameters.AddWithValue("@Creadoel", creadoel);
					cmd.Parameters.AddWithValue("@Modificadopor", modificadopor);
					cmd.Parameters.AddWithValue("@Modificadoel", modificadoel);
					cmd.Parameters.AddWithValue("@Rol", rol);

                    sqlData = cmd.ExecuteReader();
                    while (sqlData.Read())
                    {

                        Roles roles = new Roles();
                        
						// Each column is copied only when it is not DBNull, so a NULL leaves the
						// Roles default in place. For example, a NULL Modificadoel keeps the
						// DateTime.Now taken when this Roles was constructed. Reading a column
						// name the result set lacks throws, and the catch then returns null for
						// the whole call.
						if (!Convert.IsDBNull(sqlData["Generadorid"]))
						{
						    roles.Generadorid = Convert.ToDecimal(sqlData["Generadorid"]);
						}

						if (!Convert.IsDBNull(sqlData["Creadopor"]))
						{
						    roles.Creadopor = Convert.ToDecimal(sqlData["Creadopor"]);
						}

						if (!Convert.IsDBNull(sqlData["Creadoel"]))
						{
						    roles.Creadoel = Convert.ToDateTime(sqlData["Creadoel"]);
						}

						if (!Convert.IsDBNull(sqlData["Modificadopor"]))
						{
						    roles.Modificadopor = Convert.ToDecimal(sqlData["Modificadopor"]);
						}

						if (!Convert.IsDBNull(sqlData["Modificadoel"]))
						{
						    roles.Modificadoel = Convert.ToDateTime(sqlData["Modificadoel"]);
						}

						if (!Convert.IsDBNull(sqlData["Rol"]))
						{
						    roles.Rol = sqlData["Rol"].ToString();
						}
                        lstRoles.Add(roles);
                    }
                    return lstRoles;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "RolesDA->SelectBy");
                return null;
            }
            finally
            {
                if (sqlData != null)
                {
                    sqlData.Close();
                }
            }
        }

        /// <summary>
        /// Loads every role through proc_RolesLoadAll, which takes no parameters, using the same
        /// column mapping and DBNull handling as the filtered SelectBy. Returns an empty list when
        /// no rows come back and null on error.
        /// </summary>
        public static List<Roles> SelectAll()
        {

            SqlDataReader sqlData = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    List<Roles> lstRoles = new List<Roles>();
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "proc_RolesLoadAll";
                    cmd.CommandTimeout = 10;

                    sqlData = cmd.ExecuteReader();

                    while (sqlData.Read())
                    {

                        Roles roles = new Roles();
                        
						if (!Convert.IsDBNull(sqlData["Generadorid"]))
						{
						    roles.Generadorid = Convert.ToDecimal(sqlData["Generadorid"]);
						}

						if (!Convert.IsDBNull(sqlData["Creadopor"]))
						{
						    roles.Creadopor = Convert.ToDecimal(sqlData["Creadopor"]);
						}

						if (!Convert.IsDBNull(sqlData["Creadoel"]))
						{
						    roles.Creadoel = Convert.ToDateTime(sqlData["Creadoel"]);
						}

						if (!Convert.IsDBNull(sqlData["Modificadopor"]))
						{
						    roles.Modificadopor = Convert.ToDecimal(sqlData["Modificadopor"]);
						}

						if (!Convert.IsDBNull(sqlData["Modificadoel"]))
						{
						    roles.Modificadoel = Convert.ToDateTime(sqlData["Modificadoel"]);
						}

						if (!Convert.IsDBNull(sqlData["Rol"]))
						{
						    roles.Rol = sqlData["Rol"].ToString();
						}
                        lstRoles.Add(roles);
                    }
                    return lstRoles;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "RolesDA->SelectAll");
                return null;
            }
            finally
            {
                if (sqlData != null)
                {
                    sqlData.Close();
                }
            }
        }

        /// <summary>
        /// Deletes by Generadorid alone and returns the row count reported by ExecuteNonQuery, or
        /// -1 when an exception was caught.
        /// </summary>
        public static int RolesDeleteById(decimal generadorid)
        {
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {


                    conn.Open();

                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "proc_RolesDelete";
                    cmd.CommandTimeout = 10;

                    cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                    
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "RolesDA->RolesDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Looks up a role by Generadorid through proc_RolesLoadByPrimaryKey and maps only the
        /// first row; any further rows are ignored. Null is returned both when no row comes back
        /// and after an exception, so callers cannot tell the two cases apart.
        /// </summary>
        public static Roles RolesSelectById(decimal generadorid)
        {
            SqlDataReader sqlData = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();

                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "proc_RolesLoadByPrimaryKey";
                    cmd.CommandTimeout = 10;

                    cmd.Parameters.AddWithValue("@Generadorid", generadorid);

                    sqlData = cmd.ExecuteReader();
                    if (sqlData.Read())
                    {

						Roles roles = new Roles();
                        
						if (!Convert.IsDBNull(sqlData["Generadorid"]))
						{
						    roles.Generadorid = Convert.ToDecimal(sqlData["Generadorid"]);
						}

						if (!Convert.IsDBNull(sqlData["Creadopor"]))
						{
						    roles.Creadopor = Convert.ToDecimal(sqlData["Creadopor"]);
						}

						if (!Convert.IsDBNull(sqlData["Creadoel"]))
						{
						    roles.Creadoel = Convert.ToDateTime(sqlData["Creadoel"]);
						}

						if (!Convert.IsDBNull(sqlData["Modificadopor"]))
						{
						    roles.Modificadopor = Convert.ToDecimal(sqlData["Modificadopor"]);
						}

						if (!Convert.IsDBNull(sqlData["Modificadoel"]))
						{
						    roles.Modificadoel = Convert.ToDateTime(sqlData["Modificadoel"]);
						}

						if (!Convert.IsDBNull(sqlData["Rol"]))
						{
						    roles.Rol = sqlData["Rol"].ToString();
						}
                        return roles;
                    }
                    return null;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "RolesDA->Roles");
                return null;
            }
            finally
            {
                if (sqlData != null)
                {
                    sqlData.Close();
                }
            }
        }

        /// <summary>
        /// Runs the same procedure as RolesSelectById but only checks whether a first row exists,
        /// without reading any column.
        /// </summary>
        public static bool ExistById(decimal generadorid)
        {
            SqlDataReader sqlData = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();

                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "proc_RolesLoadByPrimaryKey";
                    cmd.CommandTimeout = 10;

                    cmd.Parameters.AddWithValue("@Generadorid", generadorid);

                    sqlData = cmd.ExecuteReader();
                    if (sqlData.Read())
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "RolesDA->Roles");
                // On an exception this returns true, so a failed lookup is reported as if the id
                // exists.
                return true;
            }
            finally
            {
                if (sqlData != null)
                {
                    sqlData.Close();
                }
            }
        }
    }
}
