/*
 * Reads and writes the subregimen table in SQL Server, mapping each row to a subregimen object
 * whose five values are handled as strings. Each method that touches the database opens its own
 * connection from Configuracion.Connection, runs one stored procedure or parameterised query with
 * a 90-second timeout, and disposes the connection before returning. The class has no fields, so
 * calls share no state. Failures are never thrown to the caller: each catch logs through MyLog,
 * shows the message in a dialog, and returns a sentinel. The sentinel is -1 for the int methods,
 * null for the list and single-row reads, and true for ExistById.
 */
namespace TalsaNia.Dao
{
    using TalsaNia.Dao.Helper;
    using Privenex.Util.Crud;
    using Privenex.Util.Log;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    public static class subregimenDA
    {
        public static int subregimenInsert(subregimen subregimen)
        {
            try
            {
                // The using blocks dispose the command and then the connection on every exit,
                // including returns inside the block and exceptions before the catch runs.
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_subregimenInsert";
                        // CommandTimeout is in seconds, so a procedure still running after 90 s
                        // raises a SqlException, which ends up in the catch below.
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@id", subregimen.id);
                        command.Parameters.AddWithValue("@descripcion", subregimen.descripcion);
                        command.Parameters.AddWithValue("@tipo", subregimen.tipo);
                        command.Parameters.AddWithValue("@cstaregara", subregimen.cstaregara);
                        command.Parameters.AddWithValue("@extipo", subregimen.extipo);
                        // The procedure's RETURN value is captured through a ReturnValue parameter
                        // and read only after ExecuteNonQuery completes.
                        SqlParameter parameter = command.Parameters.Add("@Return", SqlDbType.Int);
                        parameter.Direction = ParameterDirection.ReturnValue;
                        command.ExecuteNonQuery();
                        // A positive return code is logged and reported as -1, while zero or a
                        // negative code is passed through unchanged. For example, RETURN 0 gives
                        // 0, RETURN 5 gives -1 and RETURN -2 gives -2.
                        if (Convert.ToInt32(parameter.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        return Convert.ToInt32(parameter.Value);
                    }
                }
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("Error:" + exception.Message);
                // The catch logs first and then blocks on a modal dialog until the user dismisses
                // it, so -1 reaches the caller only after that.
                MessageBox.Show(exception.Message, "subregimenDA->subregimenInsert");
                return -1;
            }
        }

        /// <summary>
        /// Sends all five values to the update procedure and returns the row count that
        /// ExecuteNonQuery reports, or -1 if anything throws.
        /// </summary>
        public static int subregimenUpDate(subregimen subregimen)
        {
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_subregimenUpdate";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@id", subregimen.id);
                        command.Parameters.AddWithValue("@descripcion", subregimen.descripcion);
                        command.Parameters.AddWithValue("@tipo", subregimen.tipo);
                        command.Parameters.AddWithValue("@cstaregara", subregimen.cstaregara);
                        command.Parameters.AddWithValue("@extipo", subregimen.extipo);
                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("Error:" + exception.Message);
                MessageBox.Show(exception.Message, "subregimenDA->subregimenUpDate");
                return -1;
            }
        }

        /// <summary>
        /// Routes a lookup from a form. A null form, or one whose getID and getID2 both return -1,
        /// falls back to loading every row; any other pair of IDs goes to the two-int overload.
        /// </summary>
        public static List<subregimen> SelectBy(ICRUD form)
        {
            if (form == null)
            {
                return SelectAll();
            }
            // Both IDs must be -1 to load everything; if only one of them is -1, the call still
            // goes to the two-int overload.
            if ((form.getID() == -1) && (form.getID2() == -1))
            {
                return SelectAll();
            }
            return SelectBy(form.getID(), form.getID2());
        }

        public static List<subregimen> SelectBy(int id1, int id2)
        {
            return null;
        }

        public static List<subregimen> SelectAll()
        {
            // The reader is declared outside the try so the finally block can close it on both the
            // success and the exception path. It stays null if the failure happens before
            // ExecuteReader.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        // The list is created empty, so a table with no rows yields an empty list;
                        // null comes only from the catch.
                        List<subregimen> list = new List<subregimen>();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_subregimenLoadAll";
                        command.CommandTimeout = 90;
                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            subregimen subregimen = new subregimen();
                            // Each column is checked for DBNull before ToString is called. A NULL
                            // column leaves that property as the new subregimen object had it,
                            // instead of becoming an empty string.
                            if (!Convert.IsDBNull(reader["id"]))
                            {
                                subregimen.id = reader["id"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["descripcion"]))
                            {
                                subregimen.descripcion = reader["descripcion"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["tipo"]))
                            {
                                subregimen.tipo = reader["tipo"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["cstaregara"]))
                            {
                                subregimen.cstaregara = reader["cstaregara"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["extipo"]))
                            {
                                subregimen.extipo = reader["extipo"].ToString();
                            }
                            list.Add(subregimen);
                        }
                        return list;
                    }
                }
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("Error:" + exception.Message);
                MessageBox.Show(exception.Message, "subregimenDA->SelectAll");
                return null;
            }
            finally
            {
                // The using blocks have already disposed the command and connection when this runs
                // after a return. Closing the reader here releases it on every path, including
                // exceptions.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Passes the string id straight to the delete procedure and returns the affected-row count
        /// from ExecuteNonQuery, or -1 on an exception.
        /// </summary>
        public static int subregimenDeleteById(string id)
        {
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_subregimenDelete";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@id", id);
                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("Error:" + exception.Message);
                MessageBox.Show(exception.Message, "subregimenDA->subregimenDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Loads one row by primary key and maps only the first row read. It returns null both when
        /// no row matches and when an exception occurs.
        /// </summary>
        public static subregimen subregimenSelectById(string id)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_subregimenLoadByPrimaryKey";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@id", id);
                        reader = command.ExecuteReader();
                        if (reader.Read())
                        {
                            subregimen subregimen = new subregimen();
                            if (!Convert.IsDBNull(reader["id"]))
                            {
                                subregimen.id = reader["id"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["descripcion"]))
                            {
                                subregimen.descripcion = reader["descripcion"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["tipo"]))
                            {
                                subregimen.tipo = reader["tipo"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["cstaregara"]))
                            {
                                subregimen.cstaregara = reader["cstaregara"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["extipo"]))
                            {
                                subregimen.extipo = reader["extipo"].ToString();
                            }
                            return subregimen;
                        }
                        // When no row matches, the method returns null here, and the finally block
                        // still closes the reader.
                        return null;
                    }
                }
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("Error:" + exception.Message);
                MessageBox.Show(exception.Message, "subregimenDA->subregimen");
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
        /// Uses the same primary-key procedure as subregimenSelectById but only checks whether a
        /// first row exists, without mapping any columns.
        /// </summary>
        public static bool ExistById(string id)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_subregimenLoadByPrimaryKey";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@id", id);
                        reader = command.ExecuteReader();
                        if (reader.Read())
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("Error:" + exception.Message);
                MessageBox.Show(exception.Message, "subregimenDA->subregimen");
                // On an exception this returns true, so a caller that tests existence before
                // inserting behaves as if the id were already taken.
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

        /// <summary>
        /// Searches by substring on either column. Each argument is wrapped in % wildcards and the
        /// two LIKE tests are joined with OR, so a row matches if either column contains its text.
        /// For example, id "12" becomes "%12%". An empty or null argument becomes "%%", which
        /// matches every row whose column is not NULL, so the OR then returns almost the whole
        /// table.
        /// </summary>
        public static List<subregimen> searchBy(string id, string descripcion)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        List<subregimen> list = new List<subregimen>();
                        command.Connection = connection;
                        command.CommandType = CommandType.Text;
                        // Only id and descripcion are selected, so the loop below must not read
                        // tipo, cstaregara or extipo; those properties stay as the new object had
                        // them.
                        command.CommandText = "SELECT id, descripcion FROM subregimen where id like @id or descripcion like @descripcion";
                        // Any % or _ inside the search text is not escaped and keeps its LIKE
                        // meaning.
                        command.Parameters.AddWithValue("@id", "%" + id + "%");
                        command.Parameters.AddWithValue("@descripcion", "%" + descripcion + "%");
                        command.CommandTimeout = 90;
                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            subregimen subregimen = new subregimen();
                            if (!Convert.IsDBNull(reader["id"]))
                            {
                                subregimen.id = reader["id"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["descripcion"]))
                            {
                                subregimen.descripcion = reader["descripcion"].ToString();
                            }
                            
                            list.Add(subregimen);
                        }
                        return list;
                    }
                }
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("Error:" + exception.Message);
                MessageBox.Show(exception.Message, "subregimenDA->searchBy");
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
    }
}
