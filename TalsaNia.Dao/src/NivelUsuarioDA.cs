/*
 * Reads and writes NivelUsuario records (ID, Nivel, Descripcion) in SQL Server, entirely through
 * stored procedures. Each database method follows the same pattern: it takes a connection from
 * Configuracion.Connection, opens it, and runs one stored procedure with a 90-second timeout. It
 * then either passes the record's fields as parameters or copies the result columns back into new
 * NivelUsuario objects. The class keeps no state, so its methods can be called in any order. Any
 * exception inside a database method is caught, its message is logged through MyLog, and a
 * sentinel value (-1, null or true) is returned instead of throwing.
 */
namespace TalsaNia.Dao
{
    #region Using
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Data;
    using Privenex.Util.Log;
    using TalsaNia;
    using TalsaNia.Dao.Helper;
    using Privenex.Util.Crud;
    #endregion

    /// <summary>
    /// Every member is static and opens a fresh command and connection scope per call, so nothing
    /// is shared between calls.
    /// </summary>
    public static class NivelUsuarioDA
    {
        /// <summary>
        /// Inserts one record by passing all three fields, including ID, to
        /// proc_NivelUsuarioInsert, and interprets the procedure's RETURN value rather than the
        /// affected-row count.
        /// </summary>
        public static int NivelUsuarioInsert(NivelUsuario nivelusuario)
        {
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_NivelUsuarioInsert";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@ID", nivelusuario.ID);
                        cmd.Parameters.AddWithValue("@Nivel", nivelusuario.Nivel);
                        cmd.Parameters.AddWithValue("@Descripcion", nivelusuario.Descripcion);
                        // A ReturnValue parameter receives whatever integer the stored procedure
                        // passes to RETURN, which is read back after execution.
                        SqlParameter m_return = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                        m_return.Direction = ParameterDirection.ReturnValue;
                        cmd.ExecuteNonQuery();
                        // A positive return code is treated as failure. For example, a return of 3
                        // is logged and becomes -1, while a return of 0 (or any negative value) is
                        // passed through unchanged.
                        if (Convert.ToInt32(m_return.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        else
                        {
                            return Convert.ToInt32(m_return.Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Connection, command or conversion failures all end here, so callers see the same
                // -1 as for a positive return code.
                MyLog.getLog().Error("Error:" + ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// Sends all three fields to proc_NivelUsuarioUpdate and returns the count that
        /// ExecuteNonQuery reports, or -1 after logging an exception.
        /// </summary>
        public static int NivelUsuarioUpDate(NivelUsuario nivelusuario)
        {
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_NivelUsuarioUpdate";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@ID", nivelusuario.ID);
                        cmd.Parameters.AddWithValue("@Nivel", nivelusuario.Nivel);
                        cmd.Parameters.AddWithValue("@Descripcion", nivelusuario.Descripcion);
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// Chooses a query from the form's two IDs. A null form, or both IDs equal to -1, loads
        /// every row through SelectAll. Any other pair, such as getID()=5 with getID2()=-1, is
        /// forwarded to the two-integer overload.
        /// </summary>
        public static List<NivelUsuario> SelectBy(ICRUD form)
        {
            if (form == null)
            {
               return  SelectAll();
            }
           else if (form.getID() == -1 && form.getID2() == -1)
            {
                // Both IDs must be -1 for this branch; a single -1 is not enough to select all
                // rows.
                return SelectAll();
            }
            else
                return SelectBy(form.getID(), form.getID2());
        }
        public static List<NivelUsuario> SelectBy(int id1, int id2)
       {
              return null;
        }
        /// <summary>
        /// Runs proc_NivelUsuarioLoadDynamically with all three values as filters and builds one
        /// NivelUsuario per returned row.
        /// </summary>
        public static List<NivelUsuario> SelectBy(Decimal id, string nivel, string descripcion)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        // The list is created before execution, so a query that matches nothing
                        // returns an empty list, not null.
                        List<NivelUsuario> nivelusuarios = new List<NivelUsuario>();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_NivelUsuarioLoadDynamically";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@ID", id);
                        cmd.Parameters.AddWithValue("@Nivel", nivel);
                        cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                        // The reader is assigned to the outer variable so the finally block can
                        // close it on every exit path.
                        reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            NivelUsuario nivelusuario = new NivelUsuario();
                            // A column is copied only when it is not DBNull, so a NULL leaves that
                            // property at whatever value new NivelUsuario() gives it.
                            if (!Convert.IsDBNull(reader["ID"])) nivelusuario.ID = Convert.ToDecimal(reader["ID"]);
                            if (!Convert.IsDBNull(reader["Nivel"])) nivelusuario.Nivel = reader["Nivel"].ToString();
                            if (!Convert.IsDBNull(reader["Descripcion"])) nivelusuario.Descripcion = reader["Descripcion"].ToString();
                            nivelusuarios.Add(nivelusuario);
                        }
                        return nivelusuarios;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // Null signals a failure, which callers can tell apart from an empty list meaning
                // no matching rows.
                return null;
            }
            finally
            {
                // Runs after the using blocks have disposed the command and connection, whether
                // the method returned normally or through the catch.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
        /// <summary>
        /// Loads every row through proc_NivelUsuarioLoadAll with no parameters, mapping columns the
        /// same way as the filtered SelectBy.
        /// </summary>
        public static List<NivelUsuario> SelectAll()
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        List<NivelUsuario> nivelusuarios = new List<NivelUsuario>();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_NivelUsuarioLoadAll";
                        cmd.CommandTimeout = 90;
                        reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            NivelUsuario nivelusuario = new NivelUsuario();
                            if (!Convert.IsDBNull(reader["ID"])) nivelusuario.ID = Convert.ToDecimal(reader["ID"]);
                            if (!Convert.IsDBNull(reader["Nivel"])) nivelusuario.Nivel = reader["Nivel"].ToString();
                            if (!Convert.IsDBNull(reader["Descripcion"])) nivelusuario.Descripcion = reader["Descripcion"].ToString();
                            nivelusuarios.Add(nivelusuario);
                        }
                        return nivelusuarios;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // As in the filtered load, null here means the query failed, while an empty table
                // yields an empty list.
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
        /// <summary>
        /// Deletes by primary key through proc_NivelUsuarioDelete and returns the ExecuteNonQuery
        /// count, or -1 after logging an exception.
        /// </summary>
        public static int NivelUsuarioDeleteById(Decimal id)
        {
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_NivelUsuarioDelete";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@ID", id);
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// Loads a single record by primary key and returns null both when no row matches and when
        /// an exception occurs.
        /// </summary>
        public static NivelUsuario NivelUsuarioSelectById(Decimal id)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_NivelUsuarioLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@ID", id);
                        reader = cmd.ExecuteReader();
                        // Only the first row is read; any further rows the procedure returns are
                        // ignored.
                        if (reader.Read())
                        {
                            NivelUsuario nivelusuario = new NivelUsuario();
                            if (!Convert.IsDBNull(reader["ID"])) nivelusuario.ID = Convert.ToDecimal(reader["ID"]);
                            if (!Convert.IsDBNull(reader["Nivel"])) nivelusuario.Nivel = reader["Nivel"].ToString();
                            if (!Convert.IsDBNull(reader["Descripcion"])) nivelusuario.Descripcion = reader["Descripcion"].ToString();
                            return nivelusuario;
                        }
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
        /// <summary>
        /// Checks for a record by running the same primary-key procedure as NivelUsuarioSelectById,
        /// but only tests whether a row comes back, without mapping any columns.
        /// </summary>
        public static bool ExistById(Decimal id)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_NivelUsuarioLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@ID", id);
                        reader = cmd.ExecuteReader();
                        // One returned row is enough for true; zero rows gives false.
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
                // An exception is logged and reported as true, so a failed lookup is
                // indistinguishable from an existing record.
                return true;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
    }
}
