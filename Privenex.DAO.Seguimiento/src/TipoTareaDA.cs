/*
 * Moves TipoTarea records between objects and SQL Server stored procedures. Insert, update and
 * delete send Id, Nombre and Descripcion as parameters. The select methods run a procedure and
 * copy each row's Id, Nombre and Descripcion columns into new TipoTarea objects. Each method that
 * reaches the database takes its connection from Configuracion.Connection inside a using block, so
 * the connection is disposed when the method leaves. Exceptions do not reach the caller: the catch
 * logs the message, shows it in a message box captioned with class and method, and returns -1 for
 * writes or null for reads, so callers must check for those values.
 */
#region NameSpaces
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Privenex.Util.Log;
using Privenex.Util.Crud;
using Privenex.DAO.Seguimiento;
#endregion

namespace Privenex.DAO.Seguimiento
{
    public static class TipoTareaDA
    {
        #region Metodo Insert SqlServer
        public static int TipoTareaInsert(TipoTarea tipotarea)
        {
            try
            {
                using (SqlConnection Connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        Connection.Open();
                        command.Connection = Connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_TipoTareaInsert";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", tipotarea.Id);
                        // Null strings are replaced with DBNull.Value because ADO.NET treats a
                        // parameter whose value is a plain null as not supplied. The cast to
                        // object lets the ?? operator combine a string with DBNull.
                        command.Parameters.AddWithValue("@Nombre", (object)tipotarea.Nombre ?? DBNull.Value);
                        command.Parameters.AddWithValue("@Descripcion", (object)tipotarea.Descripcion ?? DBNull.Value);
                        // A ReturnValue parameter receives the integer from the procedure's RETURN
                        // statement, and its Value is only filled once the command has executed.
                        SqlParameter return_text = command.Parameters.Add("@Return", SqlDbType.Int);
                        return_text.Direction = ParameterDirection.ReturnValue;
                        command.ExecuteNonQuery();
                        if (Convert.ToInt32(return_text.Value) > 0) { MyLog.getLog().Error("Error"); return -1; }
                        return Convert.ToInt32(return_text.Value);
                    }

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:"+ex.Message);
                // The message box blocks the calling thread until the user closes it, so a caller
                // on a UI thread pauses here before -1 is returned.
                MessageBox.Show(ex.Message, "TipoTareaDA->TipoTareaInsert");
                return -1;
            }
        }
        #endregion

        #region Metodo Update SqlServer
        /// <summary>
        /// Runs proc_TipoTareaUpdate with the object's Id, Nombre and Descripcion. It returns the
        /// affected-row count reported by ExecuteNonQuery, or -1 after a caught exception.
        /// </summary>
        public static int TipoTareaUpDate(TipoTarea tipotarea)
        {
            try
            {
                using (SqlConnection Connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        Connection.Open();
                        command.Connection = Connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_TipoTareaUpdate";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", tipotarea.Id);
                        command.Parameters.AddWithValue("@Nombre", (object)tipotarea.Nombre ?? DBNull.Value);
                        command.Parameters.AddWithValue("@Descripcion", (object)tipotarea.Descripcion ?? DBNull.Value);
                        return command.ExecuteNonQuery();
                    }
                }

            }

            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:"+ex.Message);
                MessageBox.Show(ex.Message, "TipoTareaDA->TipoTareaUpDate");
                return -1;

            }
        }
        #endregion

        #region Metodo Delete By Id SqlServer
        /// <summary>
        /// Runs proc_TipoTareaDelete for the given Id and returns the affected-row count from
        /// ExecuteNonQuery, so 0 means no row was reported as removed. It returns -1 after a caught
        /// exception.
        /// </summary>
        public static int TipoTareaDeleteById(int Id)
        {
            try
            {
                using (SqlConnection Connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        Connection.Open();
                        command.Connection = Connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_TipoTareaDelete";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", Id);
                        return command.ExecuteNonQuery();
                    }
                }

            }

            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:"+ex.Message);
                MessageBox.Show(ex.Message, "TipoTareaDA->TipoTareaDeleteById");
                return -1;

            }
        }
        #endregion

        #region Metodo Select SqlServer
        /// <summary>
        /// A null form falls back to SelectAll. Otherwise the form's getID and getID2 values are
        /// passed to the two-int overload, and whatever that overload returns is handed back
        /// unchanged.
        /// </summary>
        public static List<TipoTarea> SelectBy(ICRUD form)
        {
            if (form == null) return SelectAll();
            return SelectBy(form.getID(), form.getID2());
        }
        
        #region SelectBy para relaciones muchos a muchos
        public static List<TipoTarea> SelectBy(int id1, int id2)
        {
            return null;
        }
        #endregion
        
        /// <summary>
        /// Runs proc_TipoTareaLoadDynamically with all three filter values and builds one TipoTarea
        /// per returned row; which rows match is decided by the procedure. The list is empty when
        /// no row comes back and null when an exception is caught, so callers must handle both
        /// cases.
        /// </summary>
        public static List<TipoTarea> SelectBy(int id, string nombre, string descripcion)
        {
            // The reader is declared outside the try so that the finally block can close it
            // whether the loop finishes, returns early or throws.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection Connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        Connection.Open();
                        List<TipoTarea> list = new List<TipoTarea>();
                        command.Connection = Connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_TipoTareaLoadDynamically";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", id);
                        command.Parameters.AddWithValue("@Nombre", nombre);
                        command.Parameters.AddWithValue("@Descripcion", descripcion);
                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            TipoTarea oTipoTarea = new TipoTarea();
                            // Each column is checked for DBNull first because Convert.ToInt32
                            // throws on DBNull. A null column leaves that property at the value a
                            // new TipoTarea starts with.
                            if (!Convert.IsDBNull(reader["Id"]))
                            {
                                oTipoTarea.Id = Convert.ToInt32(reader["Id"]);
                            }
                            if (!Convert.IsDBNull(reader["Nombre"]))
                            {
                                oTipoTarea.Nombre = reader["Nombre"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["Descripcion"]))
                            {
                                oTipoTarea.Descripcion = reader["Descripcion"].ToString();
                            }
                            list.Add(oTipoTarea);
                        }
                        return list;
                    }
                }

            }

            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:"+ex.Message);
                MessageBox.Show(ex.Message, "TipoTareaDA->SelectBy");
                return null;
            }
            finally { if (reader != null) { reader.Close(); } }
        }

        #region SelectAll SqlServer
        /// <summary>
        /// Uses the same row-to-object mapping as the filtered SelectBy, but proc_TipoTareaLoadAll
        /// takes no parameters. It returns an empty list when no rows come back and null after a
        /// caught exception.
        /// </summary>
        public static List<TipoTarea> SelectAll()
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection Connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        Connection.Open();
                        List<TipoTarea> list = new List<TipoTarea>();
                        command.Connection = Connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_TipoTareaLoadAll";
                        command.CommandTimeout = 90;
                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            TipoTarea oTipoTarea = new TipoTarea();
                            if (!Convert.IsDBNull(reader["Id"]))
                            {
                                oTipoTarea.Id = Convert.ToInt32(reader["Id"]);
                            }
                            if (!Convert.IsDBNull(reader["Nombre"]))
                            {
                                oTipoTarea.Nombre = reader["Nombre"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["Descripcion"]))
                            {
                                oTipoTarea.Descripcion = reader["Descripcion"].ToString();
                            }
                            list.Add(oTipoTarea);
                        }
                        return list;
                    }
                }

            }

            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:"+ex.Message);
                MessageBox.Show(ex.Message, "TipoTareaDA->SelectAll");
                return null;
            }
            finally { if (reader != null) { reader.Close(); } }
        }
        #endregion
        #endregion

        #region Metodo Select By PK
        /// <summary>
        /// Returns the first row from proc_TipoTareaLoadByPrimaryKey as a TipoTarea. It returns
        /// null both when no row matches and when an exception is caught, so null alone does not
        /// tell a missing Id from a failure.
        /// </summary>
        public static TipoTarea TipoTareaSelectById(int id)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection Connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        Connection.Open();
                        command.Connection = Connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_TipoTareaLoadByPrimaryKey";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", id);
                        reader = command.ExecuteReader();
                        // Using if rather than while means any further rows the procedure returns
                        // are ignored.
                        if (reader.Read())
                        {
                            TipoTarea oTipoTarea = new TipoTarea();
                            if (!Convert.IsDBNull(reader["Id"]))
                            {
                                oTipoTarea.Id = Convert.ToInt32(reader["Id"]);
                            }
                            if (!Convert.IsDBNull(reader["Nombre"]))
                            {
                                oTipoTarea.Nombre = reader["Nombre"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["Descripcion"]))
                            {
                                oTipoTarea.Descripcion = reader["Descripcion"].ToString();
                            }
                            return oTipoTarea;
                        }
                        return null;
                    }
                }

            }

            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:"+ex.Message);
                MessageBox.Show(ex.Message, "TipoTareaDA->TipoTarea");
                return null;
            }
            finally { if (reader != null) { reader.Close(); } }
        }
        #endregion
    }
}
