/*
 * Static data-access methods read and write rows of the t_Roles_Autorizados table through stored
 * procedures, mapping each result row onto a Roles_Autorizados object. Each method that reaches
 * the database takes a SqlConnection from Configuracion.Connection inside a using block, opens it,
 * runs one procedure with a 90-second timeout and disposes it before returning. Exceptions are
 * caught in every such method: the message is logged, shown in a MessageBox captioned with the
 * class and method, and replaced by a sentinel result (-1, null or true). SelectBy(ICRUD) serves
 * combo boxes and falls back to SelectAll when no ids are set, while the reader-based selects
 * share the same null-aware column mapping.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using Privenex.Util.Crud;
using TalsaNia.Dao.Helper;
using Privenex.Util.Log;
using System.Windows.Forms;
using Privenex.Util;

namespace TalsaNia.Dao
{
    /// <summary>
    /// Holds no fields, so each call is independent and the methods can be called in any order.
    /// </summary>
    public static class Roles_AutorizadosDA
    {


        /// <summary>
        /// Insert a row in the t_Roles_Autorizados table.
        /// </summary>
        /// <param name="roles_autorizados">Roles_Autorizados</param>
        /// <returns>int</returns>
        public static int Roles_AutorizadosInsert(Roles_Autorizados roles_autorizados)
        {
            // Any exception from opening, building or executing the command lands in the catch
            // below, so the caller only ever receives an integer.
            try
            {
                // Configuracion.Connection supplies the connection; the using calls Dispose on it
                // at block end, including on the early returns inside.
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        // The insert goes through the combined procedure
                        // sp_Roles_Autorizados_Ins_Upd with @Ins_Upd passed as 0, whereas the
                        // update method below calls proc_Roles_AutorizadosUpdate instead.
                        cmd.CommandText = "sp_Roles_Autorizados_Ins_Upd";
                        // A 90-second timeout, used by every command here, replaces the ADO.NET
                        // default of 30 seconds; a slower procedure raises an exception that ends
                        // in the catch.
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Ins_Upd", 0);
                        // AddWithValue infers each SQL parameter type from the runtime value of
                        // the property, so the parameter types follow the CLR types of
                        // Roles_Autorizados.
                        cmd.Parameters.AddWithValue("@Creadopor", roles_autorizados.Creadopor);
                        cmd.Parameters.AddWithValue("@Creadoel", roles_autorizados.Creadoel);
                        cmd.Parameters.AddWithValue("@Modificadopor", roles_autorizados.Modificadopor);
                        cmd.Parameters.AddWithValue("@Modificadoel", roles_autorizados.Modificadoel);
                        cmd.Parameters.AddWithValue("@Gid_Master", roles_autorizados.Id_Agente);
                        cmd.Parameters.AddWithValue("@Id_Rol", roles_autorizados.Id_Rol);
                        //Parametro de SALIDA
                        SqlParameter returnValue = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        // ReturnValue direction captures the integer from the procedure's RETURN
                        // statement, and its Value is only filled in after ExecuteNonQuery has
                        // completed.
                        returnValue.Direction = ParameterDirection.ReturnValue;
                        cmd.ExecuteNonQuery();
                        // Any positive return code counts as failure and is logged and replaced by
                        // -1, while 0 or below passes through unchanged: RETURN 0 yields 0, RETURN
                        // 3 yields -1.
                        if (Convert.ToInt32(returnValue.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        return Convert.ToInt32(returnValue.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is logged first, then shown in a modal dialog that blocks until the
                // user closes it; the -1 returned here equals the one for a positive procedure
                // code, so callers cannot tell the two apart.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Roles_AutorizadosDA->Roles_AutorizadosInsert");
                return -1;
            }
        }

        /// <summary>
        /// Update a row in the t_Roles_Autorizados table.
        /// </summary>
        /// <param name="roles_autorizados">Roles_Autorizados</param>
        /// <returns>int</returns>
        public static int Roles_AutorizadosUpDate(Roles_Autorizados roles_autorizados)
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
                        // The update keys the row by @Generadorid and sends the creation fields
                        // Creadopor and Creadoel again alongside the modification fields.
                        cmd.CommandText = "proc_Roles_AutorizadosUpdate";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Generadorid", roles_autorizados.Generadorid);
                        cmd.Parameters.AddWithValue("@Creadopor", roles_autorizados.Creadopor);
                        cmd.Parameters.AddWithValue("@Creadoel", roles_autorizados.Creadoel);
                        cmd.Parameters.AddWithValue("@Modificadopor", roles_autorizados.Modificadopor);
                        cmd.Parameters.AddWithValue("@Modificadoel", roles_autorizados.Modificadoel);
                        cmd.Parameters.AddWithValue("@Id_Agente", roles_autorizados.Id_Agente);
                        cmd.Parameters.AddWithValue("@Id_Rol", roles_autorizados.Id_Rol);
                        // The result is the affected-row count, so 0 means no row matched the
                        // Generadorid; ExecuteNonQuery also gives -1 when the procedure suppresses
                        // row counts, the same value the catch returns.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Roles_AutorizadosDA->Roles_AutorizadosUpDate");
                return -1;
            }
        }

        //Select para Combos
        public static List<Roles_Autorizados> SelectBy(ICRUD form)
        {
            // A null form, or both ids equal to -1, means nothing is selected and the full list is
            // loaded; for example getID() = -1 with getID2() = 5 does not match and falls through
            // to the two-id overload.
            if (form == null)
                return SelectAll();
            if (form.getID() == -1 && form.getID2() == -1)
                return SelectAll();
            // Any other id pair goes to the two-id overload, which always returns null.
            return SelectBy(form.getID(), form.getID2());
        }

        public static List<Roles_Autorizados> SelectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// All seven values are always sent as parameters, DateTime values included; which of them
        /// actually narrow the result is decided by proc_Roles_AutorizadosLoadDynamically.
        /// </summary>
        public static List<Roles_Autorizados> SelectBy(decimal generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, decimal id_agente, decimal id_rol)
        {
            // Declared outside the try so the finally block can close it whether the loop
            // completes or throws.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        List<Roles_Autorizados> roles_autorizados = new List<Roles_Autorizados>();
                        Roles_Autorizados roles_autorizadosItem;
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Roles_AutorizadosLoadDynamically";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                        cmd.Parameters.AddWithValue("@Creadopor", creadopor);
                        cmd.Parameters.AddWithValue("@Creadoel", creadoel);
                        cmd.Parameters.AddWithValue("@Modificadopor", modificadopor);
                        cmd.Parameters.AddWithValue("@Modificadoel", modificadoel);
                        cmd.Parameters.AddWithValue("@Id_Agente", id_agente);
                        cmd.Parameters.AddWithValue("@Id_Rol", id_rol);
                        reader = cmd.ExecuteReader();
                        // Each row gets a fresh object; a column holding DBNull is skipped,
                        // leaving that property at whatever the Roles_Autorizados constructor
                        // sets.
                        while (reader.Read())
                        {
                            roles_autorizadosItem = new Roles_Autorizados();
                            // Columns are read by name, so a result set lacking any of these seven
                            // columns throws and ends in the catch, discarding the rows already
                            // read.
                            if (!Convert.IsDBNull(reader["Generadorid"]))
                            {
                                roles_autorizadosItem.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
                            }
                            if (!Convert.IsDBNull(reader["Creadopor"]))
                            {
                                roles_autorizadosItem.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
                            }
                            if (!Convert.IsDBNull(reader["Creadoel"]))
                            {
                                roles_autorizadosItem.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
                            }
                            if (!Convert.IsDBNull(reader["Modificadopor"]))
                            {
                                roles_autorizadosItem.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
                            }
                            if (!Convert.IsDBNull(reader["Modificadoel"]))
                            {
                                roles_autorizadosItem.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
                            }
                            if (!Convert.IsDBNull(reader["Id_Agente"]))
                            {
                                roles_autorizadosItem.Id_Agente = Convert.ToDecimal(reader["Id_Agente"]);
                            }
                            if (!Convert.IsDBNull(reader["Id_Rol"]))
                            {
                                roles_autorizadosItem.Id_Rol = Convert.ToDecimal(reader["Id_Rol"]);
                            }
                            roles_autorizados.Add(roles_autorizadosItem);
                        }
                        // An empty list means no row matched; returning from inside the using
                        // blocks disposes the connection on the way out, after which the finally
                        // closes the reader.
                        return roles_autorizados;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Roles_AutorizadosDA->SelectBy");
                // null signals a caught failure, which callers can tell apart from the empty list
                // returned for no matches.
                return null;
            }
            finally
            {
                //close connection
                if (reader != null) reader.Close();
            }
        }
        //Select para el DataGridLoadAll
        public static List<Roles_Autorizados> SelectAll()
        {
            // Loads every row without parameters and uses the same column mapping as the filtered
            // SelectBy and Roles_AutorizadosSelectById, so a column added to one mapping needs
            // adding to the other two.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        List<Roles_Autorizados> roles_autorizados = new List<Roles_Autorizados>();
                        Roles_Autorizados roles_autorizadosItem;
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Roles_AutorizadosLoadAll";
                        cmd.CommandTimeout = 90;
                        // All rows are buffered into the list before it is returned, so memory use
                        // grows with the size of the table.
                        reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            roles_autorizadosItem = new Roles_Autorizados();
                            if (!Convert.IsDBNull(reader["Generadorid"]))
                            {
                                roles_autorizadosItem.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
                            }
                            if (!Convert.IsDBNull(reader["Creadopor"]))
                            {
                                roles_autorizadosItem.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
                            }
                            if (!Convert.IsDBNull(reader["Creadoel"]))
                            {
                                roles_autorizadosItem.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
                            }
                            if (!Convert.IsDBNull(reader["Modificadopor"]))
                            {
                                roles_autorizadosItem.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
                            }
                            if (!Convert.IsDBNull(reader["Modificadoel"]))
                            {
                                roles_autorizadosItem.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
                            }
                            if (!Convert.IsDBNull(reader["Id_Agente"]))
                            {
                                roles_autorizadosItem.Id_Agente = Convert.ToDecimal(reader["Id_Agente"]);
                            }
                            if (!Convert.IsDBNull(reader["Id_Rol"]))
                            {
                                roles_autorizadosItem.Id_Rol = Convert.ToDecimal(reader["Id_Rol"]);
                            }
                            roles_autorizados.Add(roles_autorizadosItem);
                        }
                        return roles_autorizados;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Roles_AutorizadosDA->SelectAll");
                // Returns null rather than an empty list on failure, and SelectBy(ICRUD) passes
                // that null straight on to its caller.
                return null;
            }
            finally
            {
                //close connection
                if (reader != null) reader.Close();
            }
        }


        /// <summary>
        /// Delete a row in the t_Roles_Autorizados table by PrimaryKey.
        /// </summary>
        /// <param name="generadorid">decimal</param>
        /// <returns>int</returns>
        public static int Roles_AutorizadosDeleteById(decimal generadorid)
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
                        // Deletes by primary key only; the result is the row count from
                        // ExecuteNonQuery, so 0 means no row had this Generadorid.
                        cmd.CommandText = "proc_Roles_AutorizadosDelete";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Roles_AutorizadosDA->Roles_AutorizadosDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Reads only the first row that proc_Roles_AutorizadosLoadByPrimaryKey returns and ignores
        /// any further rows.
        /// </summary>
        public static Roles_Autorizados Roles_AutorizadosSelectById(decimal generadorid)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Roles_AutorizadosLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                        reader = cmd.ExecuteReader();
                        if (reader.Read())
                        {
                            Roles_Autorizados roles_autorizados = new Roles_Autorizados();
                            if (!Convert.IsDBNull(reader["Generadorid"]))
                            {
                                roles_autorizados.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
                            }
                            if (!Convert.IsDBNull(reader["Creadopor"]))
                            {
                                roles_autorizados.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
                            }
                            if (!Convert.IsDBNull(reader["Creadoel"]))
                            {
                                roles_autorizados.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
                            }
                            if (!Convert.IsDBNull(reader["Modificadopor"]))
                            {
                                roles_autorizados.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
                            }
                            if (!Convert.IsDBNull(reader["Modificadoel"]))
                            {
                                roles_autorizados.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
                            }
                            if (!Convert.IsDBNull(reader["Id_Agente"]))
                            {
                                roles_autorizados.Id_Agente = Convert.ToDecimal(reader["Id_Agente"]);
                            }
                            if (!Convert.IsDBNull(reader["Id_Rol"]))
                            {
                                roles_autorizados.Id_Rol = Convert.ToDecimal(reader["Id_Rol"]);
                            }
                            return roles_autorizados;
                        }
                        // No row for this key gives null, the same result as a caught exception,
                        // so a null alone does not say which happened.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // The caption here is the same one ExistById uses, so the dialog alone does not
                // tell the two methods apart.
                MessageBox.Show(ex.Message, "Roles_AutorizadosDA->Roles_Autorizados");
                return null;
            }
            finally
            {
                //close connection
                if (reader != null) reader.Close();
            }
        }


        /// <summary>
        /// Runs the same primary-key procedure as Roles_AutorizadosSelectById but only checks
        /// whether a first row comes back, without mapping any columns.
        /// </summary>
        public static bool ExistById(decimal generadorid)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Roles_AutorizadosLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                        reader = cmd.ExecuteReader();
                        if (reader.Read())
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
                MessageBox.Show(ex.Message, "Roles_AutorizadosDA->Roles_Autorizados");
                // On an exception the method answers true, the same result as when the row exists.
                return true;
            }
            finally
            {
                //close connection
                if (reader != null) reader.Close();
            }
        }
    }
}
