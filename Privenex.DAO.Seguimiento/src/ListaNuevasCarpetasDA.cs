/*
 * Wraps the stored procedures that read and write ListaNuevasCarpetas records in SQL Server, with
 * one static method per operation and no state kept between calls. Each database method gets a
 * connection from Configuracion.Connection, opens it, builds a stored-procedure command with a
 * 90-second timeout, runs it, and disposes both through using blocks. Reading methods walk the
 * result set and copy the columns Id, NroCarpeta, Cuit, FechaCreacion and Estado onto new
 * ListaNuevasCarpetas objects, skipping database NULLs. Every database method catches all
 * exceptions itself, logs them with MyLog, shows them in a MessageBox and returns a fixed value
 * (-1, null or true) instead of throwing. SelectBy(ICRUD) chooses between SelectAll and the
 * two-int SelectBy.
 */
using System;
using System.Collections.Generic;
using Privenex.Util.Crud;
using System.Data.SqlClient;
using Privenex.Util.Log;
using System.Windows.Forms;
using System.Data;


using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
namespace Privenex.DAO.Seguimiento
{
    public static class ListaNuevasCarpetasDA
    {
        /// <summary>
        /// Sends all five entity fields to proc_ListaNuevasCarpetasInsert and reads the procedure's
        /// integer return value rather than a row count. A positive return value is logged and
        /// turned into -1, while zero or a negative value is passed through unchanged. Callers
        /// therefore receive -1 both for a positive procedure result and for any exception.
        /// </summary>
        public static int ListaNuevasCarpetasInsert(ListaNuevasCarpetas listanuevascarpetas)
        {
            try
            {
                // The using block disposes the connection on every exit, including the early
                // returns inside it and the exception path into the catch.
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_ListaNuevasCarpetasInsert";
                        // CommandTimeout is in seconds, so a procedure running longer than 90
                        // seconds raises an exception that ends in the catch below.
                        command.CommandTimeout = 90;
                        // Id is sent on insert as well, so the caller supplies it; whether the
                        // procedure uses it is decided inside the procedure.
                        command.Parameters.AddWithValue("@Id", listanuevascarpetas.Id);
                        command.Parameters.AddWithValue("@NroCarpeta", listanuevascarpetas.NroCarpeta);
                        command.Parameters.AddWithValue("@Cuit", listanuevascarpetas.Cuit);
                        command.Parameters.AddWithValue("@FechaCreacion", listanuevascarpetas.FechaCreacion);
                        command.Parameters.AddWithValue("@Estado", listanuevascarpetas.Estado);


                        // A ReturnValue parameter receives the value of the procedure's RETURN
                        // statement rather than being sent as an argument, and its Value is filled
                        // only after the command has executed.
                        SqlParameter ret = command.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                        ret.Direction = ParameterDirection.ReturnValue;

                        command.ExecuteNonQuery();
                        // Example: a return value of 2 logs "Error" and yields -1, while 0 is
                        // returned as 0 and -5 as -5.
                        if (Convert.ToInt32(ret.Value) >0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        else
                        {
                            return Convert.ToInt32(ret.Value);
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, from opening the connection to reading the return value, is logged,
                // shown in a modal message box that blocks until the user dismisses it, and
                // reported as -1.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ListaNuevasCarpetasDA->ListaNuevasCarpetasInsert");
                return -1;
            }
        }
        /// <summary>
        /// Sends the same five fields as the insert to proc_ListaNuevasCarpetasUpdate. It returns
        /// ExecuteNonQuery's result, which is the number of rows the procedure reports as affected,
        /// or -1 after an exception is caught and shown.
        /// </summary>
        public static int ListaNuevasCarpetasUpDate(ListaNuevasCarpetas listanuevascarpetas)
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
                        command.CommandText = "proc_ListaNuevasCarpetasUpdate";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", listanuevascarpetas.Id);
                        command.Parameters.AddWithValue("@NroCarpeta", listanuevascarpetas.NroCarpeta);
                        command.Parameters.AddWithValue("@Cuit", listanuevascarpetas.Cuit);
                        command.Parameters.AddWithValue("@FechaCreacion", listanuevascarpetas.FechaCreacion);
                        command.Parameters.AddWithValue("@Estado", listanuevascarpetas.Estado);


                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ListaNuevasCarpetasDA->ListaNuevasCarpetasUpDate");
                return -1;
            }
        }
        /// <summary>
        /// Dispatches a search from an ICRUD source. A null source, or one whose getID and getID2
        /// both return -1, loads every record through SelectAll. Any other pair of IDs goes to
        /// SelectBy(int, int).
        /// </summary>
        public static List<ListaNuevasCarpetas> SelectBy(ICRUD form)
        {
            if (form == null)
            {
                return SelectAll();
            }
            // Both IDs must be -1 for the full load. If only one is -1, for example getID 7 and
            // getID2 -1, the call still goes to the two-int overload.
            if ((form.getID() == -1) && (form.getID2() == -1))
            {
                return SelectAll();
            }
            // Passes the two IDs to the int overload, without any of the five filter values that
            // the dynamic search uses.
            return SelectBy(form.getID(), form.getID2());
        }
        public static List<ListaNuevasCarpetas> SelectBy(int id1, int id2)
        {
            return null;
        }
        /// <summary>
        /// Filters through proc_ListaNuevasCarpetasLoadDynamically and always passes all five
        /// arguments as parameters; how each one narrows the result is decided inside the
        /// procedure. It returns an empty list when no row matches and null when an exception is
        /// caught, so callers must tell those two cases apart.
        /// </summary>
        public static List<ListaNuevasCarpetas> SelectBy(int id
, String nrocarpeta
, String cuit
, DateTime fechacreacion
, int estado
)
        {
            // The reader is declared outside the try so the finally block can close it whether the
            // loop finishes, returns or throws.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        List<ListaNuevasCarpetas> listanuevascarpetass = new List<ListaNuevasCarpetas>();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_ListaNuevasCarpetasLoadDynamically";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", id);
                        command.Parameters.AddWithValue("@NroCarpeta", nrocarpeta);
                        command.Parameters.AddWithValue("@Cuit", cuit);
                        // FechaCreacion is a non-nullable DateTime, so a date value is always sent
                        // for this parameter.
                        command.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
                        command.Parameters.AddWithValue("@Estado", estado);

                        // The reader depends on the open connection, so it is read to the end
                        // inside the using blocks, before they dispose that connection.
                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            ListaNuevasCarpetas listanuevascarpetas = new ListaNuevasCarpetas();
                            // Each column is copied only when it is not DBNull; a NULL column
                            // leaves that property at whatever value a newly constructed
                            // ListaNuevasCarpetas holds. Id and Estado go through Convert.ToInt32
                            // and FechaCreacion through Convert.ToDateTime, which throw on values
                            // they cannot convert. That sends the whole call to the catch, which
                            // returns null rather than a partial list.
                            if (!Convert.IsDBNull(reader["Id"]))
                            {
                                listanuevascarpetas.Id = Convert.ToInt32(reader["Id"]);
                            }
                            if (!Convert.IsDBNull(reader["NroCarpeta"]))
                            {
                                listanuevascarpetas.NroCarpeta = reader["NroCarpeta"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["Cuit"]))
                            {
                                listanuevascarpetas.Cuit = reader["Cuit"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["FechaCreacion"]))
                            {
                                listanuevascarpetas.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]);
                            }
                            if (!Convert.IsDBNull(reader["Estado"]))
                            {
                                listanuevascarpetas.Estado = Convert.ToInt32(reader["Estado"]);
                            }
                            listanuevascarpetass.Add(listanuevascarpetas);
                        }
                        // The list is returned from inside the using blocks, and disposal of the
                        // command and connection still runs after the return value is fixed.
                        return listanuevascarpetass;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ListaNuevasCarpetasDA->SelectBy");
                return null;
            }
            finally
            {
                // This runs after the using blocks have already disposed the command and
                // connection, and only if ExecuteReader got as far as assigning a reader.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
        /// <summary>
        /// Loads through proc_ListaNuevasCarpetasLoadAll with no parameters, using the same
        /// procedure and column mapping as SelectAll. It returns an empty list when there are no
        /// rows and null after a caught exception, and its message box caption reads SelectAll.
        /// </summary>
        public static List<ListaNuevasCarpetas> SelectDisponibles()
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        List<ListaNuevasCarpetas> listanuevascarpetass = new List<ListaNuevasCarpetas>();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_ListaNuevasCarpetasLoadAll";
                        command.CommandTimeout = 90;
                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            ListaNuevasCarpetas listanuevascarpetas = new ListaNuevasCarpetas();
                            if (!Convert.IsDBNull(reader["Id"]))
                            {
                                listanuevascarpetas.Id = Convert.ToInt32(reader["Id"]);
                            }
                            if (!Convert.IsDBNull(reader["NroCarpeta"]))
                            {
                                listanuevascarpetas.NroCarpeta = reader["NroCarpeta"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["Cuit"]))
                            {
                                listanuevascarpetas.Cuit = reader["Cuit"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["FechaCreacion"]))
                            {
                                listanuevascarpetas.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]);
                            }
                            if (!Convert.IsDBNull(reader["Estado"]))
                            {
                                listanuevascarpetas.Estado = Convert.ToInt32(reader["Estado"]);
                            }
                            listanuevascarpetass.Add(listanuevascarpetas);
                        }
                        return listanuevascarpetass;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ListaNuevasCarpetasDA->SelectAll");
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
        /// Returns one entity per row of proc_ListaNuevasCarpetasLoadAll, in the order the
        /// procedure yields them. SelectBy(ICRUD) also calls it when no IDs are given. An empty
        /// table gives an empty list, and any exception gives null after it is logged and shown.
        /// </summary>
        public static List<ListaNuevasCarpetas> SelectAll()
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        List<ListaNuevasCarpetas> listanuevascarpetass = new List<ListaNuevasCarpetas>();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_ListaNuevasCarpetasLoadAll";
                        command.CommandTimeout = 90;
                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            ListaNuevasCarpetas listanuevascarpetas = new ListaNuevasCarpetas();
                            if (!Convert.IsDBNull(reader["Id"]))
                            {
                                listanuevascarpetas.Id = Convert.ToInt32(reader["Id"]);
                            }
                            if (!Convert.IsDBNull(reader["NroCarpeta"]))
                            {
                                listanuevascarpetas.NroCarpeta = reader["NroCarpeta"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["Cuit"]))
                            {
                                listanuevascarpetas.Cuit = reader["Cuit"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["FechaCreacion"]))
                            {
                                listanuevascarpetas.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]);
                            }
                            if (!Convert.IsDBNull(reader["Estado"]))
                            {
                                listanuevascarpetas.Estado = Convert.ToInt32(reader["Estado"]);
                            }
                            listanuevascarpetass.Add(listanuevascarpetas);
                        }
                        return listanuevascarpetass;
                    }
                }
            }
            catch(Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"ListaNuevasCarpetasDA->SelectAll");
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
        /// Deletes by primary key through proc_ListaNuevasCarpetasDelete. The result is
        /// ExecuteNonQuery's affected-row count as the procedure reports it, or -1 after a caught
        /// exception.
        /// </summary>
        public static int ListaNuevasCarpetasDeleteById(int id)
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
                        command.CommandText = "proc_ListaNuevasCarpetasDelete";
                        command.CommandTimeout = 90;

                        command.Parameters.AddWithValue("@Id", id);

                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ListaNuevasCarpetasDA->ListaNuevasCarpetasDeleteById");
                return -1;
            }
        }
        /// <summary>
        /// Runs proc_ListaNuevasCarpetasLoadByPrimaryKey for one Id and maps the row it returns
        /// onto a new entity, using the same NULL-skipping column copy as the list methods.
        /// </summary>
        public static ListaNuevasCarpetas ListaNuevasCarpetasSelectById(int id)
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
                        command.CommandText = "proc_ListaNuevasCarpetasLoadByPrimaryKey";
                        command.CommandTimeout = 90;

                        command.Parameters.AddWithValue("@Id", id);

                        reader = command.ExecuteReader();
                        // Read is called only once, so if the procedure returns several rows, only
                        // the first becomes the entity and the rest are ignored.
                        if (reader.Read())
                        {
                            ListaNuevasCarpetas listanuevascarpetas = new ListaNuevasCarpetas();
                            if (!Convert.IsDBNull(reader["Id"]))
                            {
                                listanuevascarpetas.Id = Convert.ToInt32(reader["Id"]);
                            }
                            if (!Convert.IsDBNull(reader["NroCarpeta"]))
                            {
                                listanuevascarpetas.NroCarpeta = reader["NroCarpeta"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["Cuit"]))
                            {
                                listanuevascarpetas.Cuit = reader["Cuit"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["FechaCreacion"]))
                            {
                                listanuevascarpetas.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]);
                            }
                            if (!Convert.IsDBNull(reader["Estado"]))
                            {
                                listanuevascarpetas.Estado = Convert.ToInt32(reader["Estado"]);
                            }
                            return listanuevascarpetas;
                        }
                        // This is reached when the result set is empty. The catch also returns
                        // null, so null covers both "not found" and "failed".
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ListaNuevasCarpetasDA->ListaNuevasCarpetas");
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
        /// Checks existence with the same primary-key procedure as ListaNuevasCarpetasSelectById.
        /// It returns true as soon as one row is read, without mapping any columns.
        /// </summary>
        public static bool ExistById(int id)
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
                        command.CommandText = "proc_ListaNuevasCarpetasLoadByPrimaryKey";
                        command.CommandTimeout = 90;

                        command.Parameters.AddWithValue("@Id", id);

                        reader = command.ExecuteReader();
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
                MessageBox.Show(ex.Message, "ListaNuevasCarpetasDA->ListaNuevasCarpetas");
                // On any exception the method returns true, so a caller sees a failed lookup the
                // same way as a record that exists.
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
        /// Lists records through Bo_ListaNuevasCarpetasLoadDisponible, which takes no parameters;
        /// which rows it returns is decided by that procedure. Rows are mapped column by column as
        /// in SelectAll, with an empty list when there are no rows and null after a caught
        /// exception.
        /// </summary>
        public static List<ListaNuevasCarpetas> SelectDisponible()
        {

            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        List<ListaNuevasCarpetas> listanuevascarpetass = new List<ListaNuevasCarpetas>();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "Bo_ListaNuevasCarpetasLoadDisponible";
                        command.CommandTimeout = 90;
                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            ListaNuevasCarpetas listanuevascarpetas = new ListaNuevasCarpetas();
                            if (!Convert.IsDBNull(reader["Id"]))
                            {
                                listanuevascarpetas.Id = Convert.ToInt32(reader["Id"]);
                            }
                            if (!Convert.IsDBNull(reader["NroCarpeta"]))
                            {
                                listanuevascarpetas.NroCarpeta = reader["NroCarpeta"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["Cuit"]))
                            {
                                listanuevascarpetas.Cuit = reader["Cuit"].ToString();
                            }
                            if (!Convert.IsDBNull(reader["FechaCreacion"]))
                            {
                                listanuevascarpetas.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]);
                            }
                            if (!Convert.IsDBNull(reader["Estado"]))
                            {
                                listanuevascarpetas.Estado = Convert.ToInt32(reader["Estado"]);
                            }
                            listanuevascarpetass.Add(listanuevascarpetas);
                        }
                        return listanuevascarpetass;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ListaNuevasCarpetasDA->SelectAll");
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
