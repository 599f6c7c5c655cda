/*
 * Reads and writes one table of descriptions keyed by an integer id, entirely through stored
 * procedures. Each call takes a fresh connection from Configuracion.Connection, sets a 90-second
 * timeout, runs one procedure, and lets using blocks dispose the command and connection on every
 * path. Exceptions never reach the caller: each catch logs the message, shows it in a MessageBox
 * and returns a sentinel, -1 for the int methods and null for the lookups. Callers must therefore
 * check results rather than catch exceptions. The readers map columns by name and skip DBNull
 * values.
 */
using System;
using Privenex.Util.Log;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento
{
    public static class CondicionIvaDA
    {
        public static int CondicionIvaInsert(CondicionIva condicioniva)
        {
            try
            {
                using (SqlConnection Conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        Conn.Open();
                        cmd.Connection = Conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CondicionIvaInsert";
                        cmd.CommandTimeout = 90;
                        // Output parameters are filled only after ExecuteNonQuery completes, which
                        // is why paramid.Value is read after the call.
                        SqlParameter paramid = cmd.Parameters.Add("@Id", SqlDbType.Int);
                        paramid.Direction = ParameterDirection.Output;
                        cmd.Parameters.AddWithValue("@Descripcion", condicioniva.Descripcion);
                        SqlParameter param_rt = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        param_rt.Direction = ParameterDirection.ReturnValue;
                        cmd.ExecuteNonQuery();
                        // Only a positive RETURN status counts as failure; 0 or a negative status
                        // falls through to read the new id. For example, status 1 logs a bare
                        // Error line, shows no message box and returns -1.
                        if (Convert.ToInt32(param_rt.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        // If the procedure leaves @Id as NULL, Convert.ToInt32 throws on DBNull
                        // and the catch turns that into -1.
                        return Convert.ToInt32(paramid.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // This path and the status check both return -1, so the result alone does not tell
                // a database exception from a rejected insert.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CondicionIvaDA->CondicionIvaInsert");
                return -1;
            }
        }

        /// <summary>
        /// Sends Id and Descripcion to proc_CondicionIvaUpdate and returns ExecuteNonQuery's count
        /// of affected rows, where 0 means no row matched the id. ExecuteNonQuery itself returns -1
        /// when the procedure suppresses row counts, which looks the same as the catch's -1.
        /// </summary>
        public static int CondicionIvaUpDate(CondicionIva condicioniva)
        {
            try
            {
                using (SqlConnection Conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        Conn.Open();
                        cmd.Connection = Conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CondicionIvaUpdate";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", condicioniva.Id);
                        cmd.Parameters.AddWithValue("@Descripcion", condicioniva.Descripcion);
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CondicionIvaDA->CondicionIvaUpDate");
                return -1;
            }
        }

        /// <summary>
        /// Deletes by id with the same result convention as the update: affected rows, 0 when
        /// nothing matched, -1 on exception.
        /// </summary>
        public static int CondicionIvaDeleteById(int Id)
        {
            try
            {
                using (SqlConnection Conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        Conn.Open();
                        cmd.Connection = Conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CondicionIvaDelete";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", Id);
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CondicionIvaDA->CondicionIvaDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// A null form loads every row through SelectAll. Otherwise the form's getID and getID2
        /// values go to the (int, int) overload, not to the (int, string) one.
        /// </summary>
        public static List<CondicionIva> SelectBy(ICRUD form)
        {
            if (form == null)
            {
                return CondicionIvaDA.SelectAll();
            }
            return CondicionIvaDA.SelectBy(form.getID(), form.getID2());
        }

        public static List<CondicionIva> SelectBy(int id1, int id2)
        {
            return default(List<CondicionIva>);
        }
        /// <summary>
        /// Passes both id and descripcion to proc_CondicionIvaLoadDynamically, and the procedure
        /// decides which values act as filters. The result is an empty list when no rows match and
        /// null only on an exception, so callers can tell the two apart.
        /// </summary>
        public static List<CondicionIva> SelectBy(int id, string descripcion)
        {
            // Declared outside the try so the finally block can close the reader on every path.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection Conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        Conn.Open();
                        List<CondicionIva> salida = new List<CondicionIva>();
                        cmd.Connection = Conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CondicionIvaLoadDynamically";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", id);
                        cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            CondicionIva entity = new CondicionIva();
                            // Checking for NULL first keeps Convert from throwing on a NULL
                            // column; the property then keeps whatever value a new entity starts
                            // with.
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                entity.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["Descripcion"]))
                            {
                                entity.Descripcion = dr["Descripcion"].ToString();
                            }
                            salida.Add(entity);
                        }
                        return salida;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CondicionIvaDA->SelectBy");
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
        /// Uses the same column mapping as the filtered SelectBy but sends no parameters. An empty
        /// table gives an empty list, and an error gives null.
        /// </summary>
        public static List<CondicionIva> SelectAll()
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection Conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        Conn.Open();
                        List<CondicionIva> salida = new List<CondicionIva>();
                        cmd.Connection = Conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CondicionIvaLoadAll";
                        cmd.CommandTimeout = 90;
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            CondicionIva entity = new CondicionIva();
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                entity.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["Descripcion"]))
                            {
                                entity.Descripcion = dr["Descripcion"].ToString();
                            }
                            salida.Add(entity);
                        }
                        return salida;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CondicionIvaDA->SelectAll");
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
        /// Reads at most the first row returned by proc_CondicionIvaLoadByPrimaryKey and ignores
        /// any further rows. It returns null both when no row matches and on an exception, so null
        /// alone does not say which happened.
        /// </summary>
        public static CondicionIva CondicionIvaSelectById(int id)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection Conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        Conn.Open();
                        cmd.Connection = Conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CondicionIvaLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", id);
                        dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            CondicionIva entity = new CondicionIva();
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                entity.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["Descripcion"]))
                            {
                                entity.Descripcion = dr["Descripcion"].ToString();
                            }
                            return entity;
                        }
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CondicionIvaDA->CondicionIva");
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
