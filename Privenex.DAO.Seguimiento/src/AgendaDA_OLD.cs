/*
 * Reads and writes agenda task rows through SQL Server stored procedures, using ADO.NET directly.
 * Each method gets a connection from Configuracion.Connection, opens it, runs one stored procedure
 * with a 90-second timeout, and copies any rows into SeguimientoTareas objects field by field. A
 * column that comes back as DBNull is skipped, so that property keeps its default value. No method
 * throws to the caller: failures are logged through MyLog, most also show a modal MessageBox, and
 * the method returns null for queries or -1 for writes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.Util.Log;
using System.Collections.Generic;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Stateless static gateway for agenda data. Its methods share no fields, so they can be called
    /// in any order, and each one opens and disposes its own connection. The UI-facing error
    /// handling (MessageBox) means callers on a non-UI thread can still be blocked by a dialog
    /// until it is dismissed.
    /// </summary>
    public static class AgendaDA_OLD
    {
        public static List<SeguimientoTareas> SelectBySearch(int idseguimiento, int idestado, int idTipoTarea, string carpeta, DateTime fechaIni, string vista, int periodo, string busqueda, int finalizado)
        {
            // Declared outside the try so that the finally block can still see the reader and
            // close it when an exception is thrown part-way through.
            SqlDataReader dr = null;
            try
            {
                // The using blocks dispose the command and then the connection when the method
                // returns or throws; the finally below runs after both have been disposed.
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        // The connection must be open before ExecuteReader, which throws
                        // InvalidOperationException on a closed connection.
                        conn.Open();


                        List<SeguimientoTareas> lst = new List<SeguimientoTareas>();

                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "BO_AgendaSearch";
                        // Raises the limit from ADO.NET's 30-second default to 90 seconds. If the
                        // procedure runs longer, a SqlException is thrown, caught below, and the
                        // method returns null.
                        comm.CommandTimeout = 90;

                        // A value of -1 turns the filter off by sending DBNull. Any other value,
                        // including 0, is sent as a real filter value.
                        if (idseguimiento != -1)
                            comm.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
                        else
                            comm.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value);

                        if (idestado != -1)
                            comm.Parameters.AddWithValue("@IdEstado", idestado);
                        else
                            comm.Parameters.AddWithValue("@IdEstado", DBNull.Value);

                        if (idTipoTarea != -1)
                            comm.Parameters.AddWithValue("@IDTipoTarea", idTipoTarea);
                        else
                            comm.Parameters.AddWithValue("@IDTipoTarea", DBNull.Value);

                        // Only null disables the folder filter; an empty string is sent as "" and
                        // reaches the procedure as a real value.
                        if (carpeta != null)
                            comm.Parameters.AddWithValue("@Carpeta", carpeta);
                        else
                            comm.Parameters.AddWithValue("@Carpeta", DBNull.Value);

                        // The view and its start date travel together. With a non-empty vista,
                        // both it and fechaIni are sent; with a null or empty vista, both become
                        // DBNull and fechaIni is ignored.
                        if (vista != null && vista!="")
                        {
                            comm.Parameters.AddWithValue("@Vista", vista);
                            comm.Parameters.AddWithValue("@FechaIniRango", fechaIni);
                            comm.Parameters.AddWithValue("@Periodo", DBNull.Value);
                        }
                        else
                        {
                            comm.Parameters.AddWithValue("@Vista", DBNull.Value);
                            comm.Parameters.AddWithValue("@FechaIniRango", DBNull.Value);
                            comm.Parameters.AddWithValue("@Periodo", DBNull.Value);
                        }

                        // The same search text is sent as both @Nombre and @Descripcion, so the
                        // procedure receives one term for both columns. Null disables both; an
                        // empty string is sent as "".
                        if (busqueda != null)
                        {
                            comm.Parameters.AddWithValue("@Nombre", busqueda);
                            comm.Parameters.AddWithValue("@Descripcion", busqueda);
                        }
                        else
                        {
                            comm.Parameters.AddWithValue("@Nombre",DBNull.Value);
                            comm.Parameters.AddWithValue("@Descripcion",DBNull.Value);
                        }

                        // Same -1 sentinel as the id filters above.
                        if (finalizado != -1)
                            comm.Parameters.AddWithValue("@Finalizado", finalizado);
                        else
                            comm.Parameters.AddWithValue("@Finalizado", DBNull.Value);

                        // These three parameters are always sent as DBNull from this method,
                        // whatever the caller passes.
                        comm.Parameters.AddWithValue("@Pospuesto", DBNull.Value);
                        comm.Parameters.AddWithValue("@FechaPospuesto", DBNull.Value);
                        comm.Parameters.AddWithValue("@Descartar", DBNull.Value);

                        // Reads the whole result set into memory before returning. If a column
                        // named below is missing from the result, the indexer throws
                        // IndexOutOfRangeException, which is caught and turns the whole call into
                        // null.
                        dr = comm.ExecuteReader();
                        while (dr.Read())
                        {
                            // A new object per row. Any property whose column is DBNull keeps the
                            // default from SeguimientoTareas's own initialisation.
                            SeguimientoTareas agenda = new SeguimientoTareas();

                            // Convert.ToInt32 and Convert.ToDateTime throw if the column holds a
                            // value that cannot be converted; that failure also ends in the catch,
                            // returning null for the entire list rather than skipping the row.
                            if (!Convert.IsDBNull(dr["Id"])) agenda.Id = Convert.ToInt32(dr["Id"]);
                            if (!Convert.IsDBNull(dr["Carpeta"])) agenda.Carpeta = dr["Carpeta"].ToString();
                            if (!Convert.IsDBNull(dr["IdSeguimiento"])) agenda.IdSeguimiento = Convert.ToInt32(dr["IdSeguimiento"]);
                            if (!Convert.IsDBNull(dr["IdSeguimientoTareas"])) agenda.IdSeguimientoTareas = Convert.ToInt32(dr["IdSeguimientoTareas"]);
                            if (!Convert.IsDBNull(dr["IdEstado"])) agenda.IdEstado = Convert.ToInt32(dr["IdEstado"]);
                            if (!Convert.IsDBNull(dr["Nombre"])) agenda.Nombre = dr["Nombre"].ToString();
                            if (!Convert.IsDBNull(dr["Descripcion"])) agenda.Descripcion = dr["Descripcion"].ToString();
                            if (!Convert.IsDBNull(dr["FechaCreacion"])) agenda.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
                            if (!Convert.IsDBNull(dr["FechaInicio"])) agenda.FechaInicio = Convert.ToDateTime(dr["FechaInicio"]);
                            if (!Convert.IsDBNull(dr["FechaFin"])) agenda.FechaFin = Convert.ToDateTime(dr["FechaFin"]);
                            if (!Convert.IsDBNull(dr["Finalizado"])) agenda.Finalizado = Convert.ToInt32(dr["Finalizado"]);
                            if (!Convert.IsDBNull(dr["IDTipoTarea"])) agenda.IDTipoTarea = Convert.ToInt32(dr["IDTipoTarea"]);

                            lst.Add(agenda);

                        }

                        return lst;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs, shows the message in a modal dialog titled with the method context, and
                // returns null. Callers must therefore check for null rather than rely on an
                // exception.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AgendaDA->SelectBy");
                return null;
            }
            finally
            {
                // The reader is null when the failure happened before ExecuteReader returned,
                // hence the check. Close is still called here even though the connection using
                // block has already been disposed.
                if (dr!=null)
                {
                    dr.Close();
                }
            }
        }

        /// <summary>
        /// Loads every agenda row from BO_AgendaLoadAll into an untyped DataTable, keeping whatever
        /// columns the procedure returns. Unlike the list-returning methods, errors are only
        /// logged; no dialog is shown. Returns null on failure.
        /// </summary>
        public static DataTable getDataTableAgenda() 
        {
            DataTable dt = new DataTable();
            SqlDataAdapter da = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    conn.Open();

                    using (SqlCommand comm = new SqlCommand())
                    {
                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "BO_AgendaLoadAll";                        

                        comm.CommandTimeout = 90;


                        // Fill uses the already-open connection and adds the result columns and
                        // rows to dt. Because dt is created before the try, a failure leaves it
                        // partly filled, but null is returned instead.
                        da = new SqlDataAdapter(comm);
                        da.Fill(dt);

                        return dt;
                    }
                }

            }
            catch (Exception ex)
            {
                // No MessageBox here, so a failure is silent apart from the log entry.
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        public static int AgendaInsert(SeguimientoTareas agenda)
        {
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();

                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "BO_AgendaInsert";

                        comm.CommandTimeout = 90;

                        // Output parameter filled in by the procedure. Its Value can only be read
                        // after ExecuteNonQuery has completed.
                        SqlParameter parOut = comm.Parameters.Add("@Id", SqlDbType.Int);
                        parOut.Direction = ParameterDirection.Output;

                        // An unset IdSeguimiento (0, the int default) is replaced by 1 before
                        // sending. Any non-zero value, including negatives, is passed unchanged.
                        // The update path below does not apply this replacement.
                        if (agenda.IdSeguimiento != 0)
                        {
                            comm.Parameters.AddWithValue("@IdSeguimiento", agenda.IdSeguimiento);
                        }
                        else
                        {
                            comm.Parameters.AddWithValue("@IdSeguimiento", 1);
                        }
                        comm.Parameters.AddWithValue("@IdSeguimientoTareas", agenda.IdSeguimientoTareas);
                        comm.Parameters.AddWithValue("@IdEstado", agenda.IdEstado);
                        // AddWithValue with a null string creates a parameter whose Value is null;
                        // ADO.NET does not send such a parameter, so the procedure's default
                        // applies or SQL Server reports it missing.
                        comm.Parameters.AddWithValue("@Nombre", agenda.Nombre);
                        comm.Parameters.AddWithValue("@Descripcion", agenda.Descripcion);
                        // AddWithValue infers SqlDbType.DateTime for DateTime values, whose range
                        // starts in the year 1753. An unset date (DateTime.MinValue) therefore
                        // makes execution throw, and the method returns -1.
                        comm.Parameters.AddWithValue("@FechaCreacion", agenda.FechaCreacion);
                        comm.Parameters.AddWithValue("@FechaInicio", agenda.FechaInicio);
                        comm.Parameters.AddWithValue("@FechaFin", agenda.FechaFin);
                        comm.Parameters.AddWithValue("@Finalizado", agenda.Finalizado);
                        comm.Parameters.AddWithValue("@Pospuesto", agenda.Pospuesto);
                        comm.Parameters.AddWithValue("@FechaPospuesto", agenda.FechaPospuesto);
                        comm.Parameters.AddWithValue("@Descartar", agenda.Descartar);
                        comm.Parameters.AddWithValue("@IDTipoTarea", agenda.IDTipoTarea);

                        // Captures the procedure's RETURN value. The ADO.NET name "@Return" is
                        // only a label for this slot; the procedure does not declare it.
                        SqlParameter parRv = comm.Parameters.Add("@Return", SqlDbType.Int);
                        parRv.Direction = ParameterDirection.ReturnValue;

                        // Runs the insert. The output and return values are populated only after
                        // this call returns.
                        comm.ExecuteNonQuery();

                        // A return value greater than 0 is treated as failure. For example, RETURN
                        // 2 gives -1 here, while RETURN 0 (also what an empty or null value
                        // converts to) falls through to reading the new id.
                        if (Convert.ToInt32(parRv.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        else
                        {
                            // If the procedure leaves @Id as NULL, Convert.ToInt32(DBNull.Value)
                            // throws InvalidCastException, which the catch turns into -1.
                            return Convert.ToInt32(parOut.Value);
                        }
                        


                    }
                }
            }
            catch (Exception ex)
            {
                // Any SQL or conversion failure ends here. The -1 result is the same value used
                // for a positive return code above.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AgendaDA->AgendaInsert");
                return -1;
            }
        }

        /// <summary>
        /// Overwrites the row identified by agenda.Id with every field of agenda through
        /// BO_AgendaUpdate. Returns the row count reported by ExecuteNonQuery, or -1 after logging
        /// and showing a dialog on failure. Because every column is sent, fields left at their
        /// defaults on the object are written as those defaults.
        /// </summary>
        public static int AgendaUpDate(SeguimientoTareas agenda)
        {
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();

                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "BO_AgendaUpdate";

                        comm.CommandTimeout = 90;

                        // The key of the row to update. A 0 here is sent unchanged and simply
                        // matches whatever rows the procedure finds for it.
                        comm.Parameters.AddWithValue("@Id", agenda.Id);
                        // Sent as-is. Unlike AgendaInsert, a 0 is not replaced by 1.
                        comm.Parameters.AddWithValue("@IdSeguimiento", agenda.IdSeguimiento);
                        comm.Parameters.AddWithValue("@IdSeguimientoTareas", agenda.IdSeguimientoTareas);
                        comm.Parameters.AddWithValue("@IdEstado", agenda.IdEstado);
                        comm.Parameters.AddWithValue("@Nombre", agenda.Nombre);
                        comm.Parameters.AddWithValue("@Descripcion", agenda.Descripcion);
                        comm.Parameters.AddWithValue("@FechaCreacion", agenda.FechaCreacion);
                        comm.Parameters.AddWithValue("@FechaInicio", agenda.FechaInicio);
                        comm.Parameters.AddWithValue("@FechaFin", agenda.FechaFin);
                        comm.Parameters.AddWithValue("@Finalizado", agenda.Finalizado);
                        comm.Parameters.AddWithValue("@Pospuesto", agenda.Pospuesto);
                        comm.Parameters.AddWithValue("@FechaPospuesto", agenda.FechaPospuesto);
                        comm.Parameters.AddWithValue("@Descartar", agenda.Descartar);
                        comm.Parameters.AddWithValue("@IDTipoTarea", agenda.IDTipoTarea);

                        // The count comes from ExecuteNonQuery, so it depends on how the procedure
                        // reports affected rows.
                        return comm.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AgendaDA->AgendaUpDate");
                return -1;
            }
        }

        /// <summary>
        /// Deletes through BO_AgendaDelete using the id together with the task type, and returns
        /// the affected-row count from ExecuteNonQuery. Failures are logged, shown in a dialog, and
        /// give -1.
        /// </summary>
        public static int AgendaDeleteById(int id, int idtipotarea)
        {
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();

                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "BO_AgendaDelete";

                        comm.CommandTimeout = 90;

                        // Both values are passed straight through; the procedure decides how the
                        // pair selects rows.
                        comm.Parameters.AddWithValue("@Id", id);
                        comm.Parameters.AddWithValue("@IDTipoTarea", idtipotarea);

                        return comm.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AgendaDA->AgendaDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Chooses the query from the calling form. A null form loads everything through SelectAll;
        /// otherwise only the tasks whose IdSeguimiento equals form.getID() are loaded. Either path
        /// returns null on failure, and each shows its own error dialog.
        /// </summary>
        public static List<SeguimientoTareas> SelectBy(ICRUD form)
        {

            if(form==null)
                return SelectAll();
            else
                return SelectByIdSeguimiento(form.getID());
        }

        /// <summary>
        /// Loads the rows returned by BO_AgendaVencidas, including the postponement and discard
        /// fields, and returns null on failure. The procedure takes no parameters, so the selection
        /// rule lives entirely in SQL.
        /// </summary>
        public static List<SeguimientoTareas> SelectVencidas()
        {
            SqlDataReader dr = null;
            try
            {
                // The inner try handles query failures with a log entry and a dialog. The outer
                // try only catches exceptions raised inside that handling, such as from the
                // logger, the MessageBox or the reader's Close, and returns null after logging.
                try
                {
                    using (SqlConnection conn = Configuracion.Connection)
                    {
                        using (SqlCommand comm = new SqlCommand())
                        {
                            conn.Open();

                            List<SeguimientoTareas> lst = new List<SeguimientoTareas>();

                            comm.Connection = conn;
                            comm.CommandType = CommandType.StoredProcedure;
                            comm.CommandText = "BO_AgendaVencidas";
                            comm.CommandTimeout = 90;

                            // As in the other list methods, every row is copied before the method
                            // returns. A missing column aborts the whole list.
                            dr = comm.ExecuteReader();
                            while (dr.Read())
                            {
                                SeguimientoTareas agenda = new SeguimientoTareas();

                                if (!Convert.IsDBNull(dr["Id"])) agenda.Id = Convert.ToInt32(dr["Id"]);
                                if (!Convert.IsDBNull(dr["Carpeta"])) agenda.Carpeta = dr["Carpeta"].ToString();
                                if (!Convert.IsDBNull(dr["IdSeguimiento"])) agenda.IdSeguimiento = Convert.ToInt32(dr["IdSeguimiento"]);
                                if (!Convert.IsDBNull(dr["IdSeguimientoTareas"])) agenda.IdSeguimientoTareas = Convert.ToInt32(dr["IdSeguimientoTareas"]);
                                if (!Convert.IsDBNull(dr["IdEstado"])) agenda.IdEstado = Convert.ToInt32(dr["IdEstado"]);
                                if (!Convert.IsDBNull(dr["Nombre"])) agenda.Nombre = dr["Nombre"].ToString();
                                if (!Convert.IsDBNull(dr["Descripcion"])) agenda.Descripcion = dr["Descripcion"].ToString();
                                if (!Convert.IsDBNull(dr["FechaCreacion"])) agenda.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
                                if (!Convert.IsDBNull(dr["FechaInicio"])) agenda.FechaInicio = Convert.ToDateTime(dr["FechaInicio"]);
                                if (!Convert.IsDBNull(dr["FechaFin"])) agenda.FechaFin = Convert.ToDateTime(dr["FechaFin"]);
                                if (!Convert.IsDBNull(dr["Finalizado"])) agenda.Finalizado = Convert.ToInt32(dr["Finalizado"]);
                                // This column name differs in case from the "IDTipoTarea" used
                                // elsewhere. The SqlDataReader indexer tries a case-sensitive
                                // match first and then a case-insensitive one, so either spelling
                                // finds the same column.
                                if (!Convert.IsDBNull(dr["IdTipoTarea"])) agenda.IDTipoTarea = Convert.ToInt32(dr["IdTipoTarea"]);
                                // Unlike SelectBySearch, this method also fills the postponement
                                // and discard fields.
                                if (!Convert.IsDBNull(dr["Pospuesto"])) agenda.Pospuesto = Convert.ToInt32(dr["Pospuesto"]);
                                if (!Convert.IsDBNull(dr["FechaPospuesto"])) agenda.FechaPospuesto = Convert.ToDateTime(dr["FechaPospuesto"]);
                                if (!Convert.IsDBNull(dr["Descartar"])) agenda.Descartar = Convert.ToInt32(dr["Descartar"]);

                                lst.Add(agenda);

                            }

                            return lst;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure in the query shows a dialog and returns null. The finally then
                    // closes the reader before control leaves the outer try.
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "AgendaDA->SelectByAgenda");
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
            catch (Exception ex)
            {
                // Reached only when the inner catch or finally throws; there is no dialog here,
                // just a log entry and null.
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads every task belonging to one IdSeguimiento through BO_AgendaLoadDynamically,
        /// including Carpeta and the postponement fields. Returns an empty list when nothing
        /// matches and null on failure. SelectBy(ICRUD) uses this method for a non-null form.
        /// </summary>
        public static List<SeguimientoTareas> SelectByIdSeguimiento(int idseguimiento)
        {
            SqlDataReader dr = null;
            try
            {
                try
                {
                    using (SqlConnection conn = Configuracion.Connection)
                    {
                        using (SqlCommand comm = new SqlCommand())
                        {
                            conn.Open();

                            List<SeguimientoTareas> lst = new List<SeguimientoTareas>();

                            comm.Connection = conn;
                            comm.CommandType = CommandType.StoredProcedure;
                            // This method calls the BO_-prefixed procedure, while SelectByIdEstado
                            // and the SelectBy overloads call proc_AgendaLoadDynamically with the
                            // same parameter list.
                            comm.CommandText = "BO_AgendaLoadDynamically";
                            comm.CommandTimeout = 90;

                            // Every parameter the procedure declares is supplied. All of them are
                            // DBNull except @IdSeguimiento, so only that one constrains the query,
                            // assuming the procedure treats NULL as "any".
                            comm.Parameters.AddWithValue("@Id", DBNull.Value);
                            // The id is sent as given, with no -1 sentinel handling, so -1 is
                            // searched for literally.
                            comm.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
                            comm.Parameters.AddWithValue("@IdSeguimientoTareas", DBNull.Value);
                            comm.Parameters.AddWithValue("@IdEstado", DBNull.Value);
                            comm.Parameters.AddWithValue("@Nombre", DBNull.Value);
                            comm.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                            comm.Parameters.AddWithValue("@NombreCampo", DBNull.Value);
                            comm.Parameters.AddWithValue("@Valor", DBNull.Value);
                            comm.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                            comm.Parameters.AddWithValue("@FechaInicio", DBNull.Value);
                            comm.Parameters.AddWithValue("@FechaFin", DBNull.Value);
                            comm.Parameters.AddWithValue("@Finalizado", DBNull.Value);
                            comm.Parameters.AddWithValue("@Pospuesto", DBNull.Value);
                            comm.Parameters.AddWithValue("@FechaPospuesto", DBNull.Value);
                            comm.Parameters.AddWithValue("@Descartar", DBNull.Value);
                            comm.Parameters.AddWithValue("@IDTipoTarea", DBNull.Value);

                            dr = comm.ExecuteReader();
                            while (dr.Read())
                            {
                                SeguimientoTareas agenda = new SeguimientoTareas();

                                if (!Convert.IsDBNull(dr["Id"])) agenda.Id = Convert.ToInt32(dr["Id"]);
                                if (!Convert.IsDBNull(dr["IdSeguimiento"])) agenda.IdSeguimiento = Convert.ToInt32(dr["IdSeguimiento"]);
                                if (!Convert.IsDBNull(dr["IdSeguimientoTareas"])) agenda.IdSeguimientoTareas = Convert.ToInt32(dr["IdSeguimientoTareas"]);
                                if (!Convert.IsDBNull(dr["IdEstado"])) agenda.IdEstado = Convert.ToInt32(dr["IdEstado"]);
                                if (!Convert.IsDBNull(dr["Nombre"])) agenda.Nombre = dr["Nombre"].ToString();
                                if (!Convert.IsDBNull(dr["Descripcion"])) agenda.Descripcion = dr["Descripcion"].ToString();
                                if (!Convert.IsDBNull(dr["FechaCreacion"])) agenda.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
                                if (!Convert.IsDBNull(dr["FechaInicio"])) agenda.FechaInicio = Convert.ToDateTime(dr["FechaInicio"]);
                                if (!Convert.IsDBNull(dr["FechaFin"])) agenda.FechaFin = Convert.ToDateTime(dr["FechaFin"]);
                                if (!Convert.IsDBNull(dr["Finalizado"])) agenda.Finalizado = Convert.ToInt32(dr["Finalizado"]);
                                if (!Convert.IsDBNull(dr["Pospuesto"])) agenda.Pospuesto = Convert.ToInt32(dr["Pospuesto"]);
                                if (!Convert.IsDBNull(dr["FechaPospuesto"])) agenda.FechaPospuesto = Convert.ToDateTime(dr["FechaPospuesto"]);
                                if (!Convert.IsDBNull(dr["Descartar"])) agenda.Descartar = Convert.ToInt32(dr["Descartar"]);
                                if (!Convert.IsDBNull(dr["IDTipoTarea"])) agenda.IDTipoTarea = Convert.ToInt32(dr["IDTipoTarea"]);
                                // Carpeta is read last here; the reads are independent, so their
                                // order does not affect the result.
                                if (!Convert.IsDBNull(dr["Carpeta"])) agenda.Carpeta = dr["Carpeta"].ToString();
                                
                                lst.Add(agenda);

                            }

                            return lst;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "AgendaDA->SelectByAgenda");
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
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads tasks by state alone through proc_AgendaLoadDynamically, with every other filter
        /// sent as DBNull. Returns null on failure, using the same nested error handling as
        /// SelectVencidas.
        /// </summary>
        public static List<SeguimientoTareas> SelectByIdEstado(int idestado)
        {
            SqlDataReader dr = null;
            try
            {
                try
                {
                    using (SqlConnection conn = Configuracion.Connection)
                    {
                        using (SqlCommand comm = new SqlCommand())
                        {
                            conn.Open();

                            List<SeguimientoTareas> lst = new List<SeguimientoTareas>();

                            comm.Connection = conn;
                            comm.CommandType = CommandType.StoredProcedure;
                            comm.CommandText = "proc_AgendaLoadDynamically";
                            comm.CommandTimeout = 90;

                            comm.Parameters.AddWithValue("@Id", DBNull.Value);
                            comm.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value);
                            comm.Parameters.AddWithValue("@IdSeguimientoTareas", DBNull.Value);
                            // The only non-null filter. The value is sent as given, so 0 or -1 are
                            // real filter values here.
                            comm.Parameters.AddWithValue("@IdEstado", idestado);
                            comm.Parameters.AddWithValue("@Nombre", DBNull.Value);
                            comm.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                            comm.Parameters.AddWithValue("@NombreCampo", DBNull.Value);
                            comm.Parameters.AddWithValue("@Valor", DBNull.Value);
                            comm.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                            comm.Parameters.AddWithValue("@FechaInicio", DBNull.Value);
                            comm.Parameters.AddWithValue("@FechaFin", DBNull.Value);
                            comm.Parameters.AddWithValue("@Finalizado", DBNull.Value);
                            comm.Parameters.AddWithValue("@Pospuesto", DBNull.Value);
                            comm.Parameters.AddWithValue("@FechaPospuesto", DBNull.Value);
                            comm.Parameters.AddWithValue("@Descartar", DBNull.Value);
                            comm.Parameters.AddWithValue("@IDTipoTarea", DBNull.Value);

                            dr = comm.ExecuteReader();
                            while (dr.Read())
                            {
                                SeguimientoTareas agenda = new SeguimientoTareas();

                                // Carpeta is not read by this method, so it stays at its default
                                // on the returned objects.
                                if (!Convert.IsDBNull(dr["Id"])) agenda.Id = Convert.ToInt32(dr["Id"]);
                                if (!Convert.IsDBNull(dr["IdSeguimiento"])) agenda.IdSeguimiento = Convert.ToInt32(dr["IdSeguimiento"]);
                                if (!Convert.IsDBNull(dr["IdSeguimientoTareas"])) agenda.IdSeguimientoTareas = Convert.ToInt32(dr["IdSeguimientoTareas"]);
                                if (!Convert.IsDBNull(dr["IdEstado"])) agenda.IdEstado = Convert.ToInt32(dr["IdEstado"]);
                                if (!Convert.IsDBNull(dr["Nombre"])) agenda.Nombre = dr["Nombre"].ToString();
                                if (!Convert.IsDBNull(dr["Descripcion"])) agenda.Descripcion = dr["Descripcion"].ToString();
                                if (!Convert.IsDBNull(dr["FechaCreacion"])) agenda.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
                                if (!Convert.IsDBNull(dr["FechaInicio"])) agenda.FechaInicio = Convert.ToDateTime(dr["FechaInicio"]);
                                if (!Convert.IsDBNull(dr["FechaFin"])) agenda.FechaFin = Convert.ToDateTime(dr["FechaFin"]);
                                if (!Convert.IsDBNull(dr["Finalizado"])) agenda.Finalizado = Convert.ToInt32(dr["Finalizado"]);
                                if (!Convert.IsDBNull(dr["Pospuesto"])) agenda.Pospuesto = Convert.ToInt32(dr["Pospuesto"]);
                                if (!Convert.IsDBNull(dr["FechaPospuesto"])) agenda.FechaPospuesto = Convert.ToDateTime(dr["FechaPospuesto"]);
                                if (!Convert.IsDBNull(dr["Descartar"])) agenda.Descartar = Convert.ToInt32(dr["Descartar"]);
                                if (!Convert.IsDBNull(dr["IDTipoTarea"])) agenda.IDTipoTarea = Convert.ToInt32(dr["IDTipoTarea"]);

                                lst.Add(agenda);

                            }

                            return lst;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "AgendaDA->SelectByAgenda");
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
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Sends both ids to proc_AgendaLoadDynamically, with every other filter as DBNull, and
        /// maps the rows in the same way as SelectBy(int, int). The parameter values and the field
        /// mapping are identical to that overload, so the two return the same rows for the same
        /// arguments.
        /// </summary>
        public static List<SeguimientoTareas> SelectByToday(int idseguimiento, int idestado)
        {
            SqlDataReader dr = null;

            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();

                        List<SeguimientoTareas> lst = new List<SeguimientoTareas>();

                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "proc_AgendaLoadDynamically";
                        comm.CommandTimeout = 90;

                        comm.Parameters.AddWithValue("@Id", DBNull.Value);
                        // Both ids are passed through unchanged, with no -1-to-DBNull mapping, so
                        // every argument becomes a real filter.
                        comm.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
                        comm.Parameters.AddWithValue("@IdSeguimientoTareas", DBNull.Value);
                        comm.Parameters.AddWithValue("@IdEstado", idestado);
                        comm.Parameters.AddWithValue("@Nombre", DBNull.Value);
                        comm.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                        comm.Parameters.AddWithValue("@NombreCampo", DBNull.Value);
                        comm.Parameters.AddWithValue("@Valor", DBNull.Value);
                        comm.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                        comm.Parameters.AddWithValue("@FechaInicio", DBNull.Value);
                        comm.Parameters.AddWithValue("@FechaFin", DBNull.Value);
                        comm.Parameters.AddWithValue("@Finalizado", DBNull.Value);
                        comm.Parameters.AddWithValue("@Pospuesto", DBNull.Value);
                        comm.Parameters.AddWithValue("@FechaPospuesto", DBNull.Value);
                        comm.Parameters.AddWithValue("@Descartar", DBNull.Value);
                        comm.Parameters.AddWithValue("@IDTipoTarea", DBNull.Value);

                        dr = comm.ExecuteReader();
                        while (dr.Read())
                        {
                            SeguimientoTareas agenda = new SeguimientoTareas();

                            if (!Convert.IsDBNull(dr["Id"])) agenda.Id = Convert.ToInt32(dr["Id"]);
                            if (!Convert.IsDBNull(dr["IdSeguimiento"])) agenda.IdSeguimiento = Convert.ToInt32(dr["IdSeguimiento"]);
                            if (!Convert.IsDBNull(dr["IdSeguimientoTareas"])) agenda.IdSeguimientoTareas = Convert.ToInt32(dr["IdSeguimientoTareas"]);
                            if (!Convert.IsDBNull(dr["IdEstado"])) agenda.IdEstado = Convert.ToInt32(dr["IdEstado"]);
                            if (!Convert.IsDBNull(dr["Nombre"])) agenda.Nombre = dr["Nombre"].ToString();
                            if (!Convert.IsDBNull(dr["Descripcion"])) agenda.Descripcion = dr["Descripcion"].ToString();
                            if (!Convert.IsDBNull(dr["FechaCreacion"])) agenda.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
                            if (!Convert.IsDBNull(dr["FechaInicio"])) agenda.FechaInicio = Convert.ToDateTime(dr["FechaInicio"]);
                            if (!Convert.IsDBNull(dr["FechaFin"])) agenda.FechaFin = Convert.ToDateTime(dr["FechaFin"]);
                            if (!Convert.IsDBNull(dr["Finalizado"])) agenda.Finalizado = Convert.ToInt32(dr["Finalizado"]);
                            if (!Convert.IsDBNull(dr["Pospuesto"])) agenda.Pospuesto = Convert.ToInt32(dr["Pospuesto"]);
                            if (!Convert.IsDBNull(dr["FechaPospuesto"])) agenda.FechaPospuesto = Convert.ToDateTime(dr["FechaPospuesto"]);
                            if (!Convert.IsDBNull(dr["Descartar"])) agenda.Descartar = Convert.ToInt32(dr["Descartar"]);
                            if (!Convert.IsDBNull(dr["IDTipoTarea"])) agenda.IDTipoTarea = Convert.ToInt32(dr["IDTipoTarea"]);

                            lst.Add(agenda);

                        }

                        return lst;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AgendaDA->SelectBy");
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
        /// Loads tasks matching both an IdSeguimiento and a state through
        /// proc_AgendaLoadDynamically. Both values are always sent as real filters, and the other
        /// fourteen parameters are DBNull. Returns an empty list for no matches and null on
        /// failure, after showing a dialog.
        /// </summary>
        public static List<SeguimientoTareas> SelectBy(int idseguimiento, int idestado)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();

                        List<SeguimientoTareas> lst = new List<SeguimientoTareas>();

                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "proc_AgendaLoadDynamically";
                        comm.CommandTimeout = 90;

                        comm.Parameters.AddWithValue("@Id", DBNull.Value);
                        // For example, SelectBy(7, 2) sends @IdSeguimiento=7 and @IdEstado=2.
                        // There is no way to skip either filter through this overload.
                        comm.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
                        comm.Parameters.AddWithValue("@IdSeguimientoTareas", DBNull.Value);
                        comm.Parameters.AddWithValue("@IdEstado", idestado);
                        comm.Parameters.AddWithValue("@Nombre", DBNull.Value);
                        comm.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                        comm.Parameters.AddWithValue("@NombreCampo", DBNull.Value);
                        comm.Parameters.AddWithValue("@Valor", DBNull.Value);
                        comm.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                        comm.Parameters.AddWithValue("@FechaInicio", DBNull.Value);
                        comm.Parameters.AddWithValue("@FechaFin", DBNull.Value);
                        comm.Parameters.AddWithValue("@Finalizado", DBNull.Value);
                        comm.Parameters.AddWithValue("@Pospuesto", DBNull.Value);
                        comm.Parameters.AddWithValue("@FechaPospuesto", DBNull.Value);
                        comm.Parameters.AddWithValue("@Descartar", DBNull.Value);
                        comm.Parameters.AddWithValue("@IDTipoTarea", DBNull.Value);

                        dr = comm.ExecuteReader();
                        while (dr.Read())
                        {
                            SeguimientoTareas agenda = new SeguimientoTareas();

                            // Carpeta is not read in this overload; the postponement and discard
                            // fields are.
                            if (!Convert.IsDBNull(dr["Id"])) agenda.Id = Convert.ToInt32(dr["Id"]);
                            if (!Convert.IsDBNull(dr["IdSeguimiento"])) agenda.IdSeguimiento = Convert.ToInt32(dr["IdSeguimiento"]);
                            if (!Convert.IsDBNull(dr["IdSeguimientoTareas"])) agenda.IdSeguimientoTareas = Convert.ToInt32(dr["IdSeguimientoTareas"]);
                            if (!Convert.IsDBNull(dr["IdEstado"])) agenda.IdEstado = Convert.ToInt32(dr["IdEstado"]);
                            if (!Convert.IsDBNull(dr["Nombre"])) agenda.Nombre = dr["Nombre"].ToString();
                            if (!Convert.IsDBNull(dr["Descripcion"])) agenda.Descripcion = dr["Descripcion"].ToString();
                            if (!Convert.IsDBNull(dr["FechaCreacion"])) agenda.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
                            if (!Convert.IsDBNull(dr["FechaInicio"])) agenda.FechaInicio = Convert.ToDateTime(dr["FechaInicio"]);
                            if (!Convert.IsDBNull(dr["FechaFin"])) agenda.FechaFin = Convert.ToDateTime(dr["FechaFin"]);
                            if (!Convert.IsDBNull(dr["Finalizado"])) agenda.Finalizado = Convert.ToInt32(dr["Finalizado"]);
                            if (!Convert.IsDBNull(dr["Pospuesto"])) agenda.Pospuesto = Convert.ToInt32(dr["Pospuesto"]);
                            if (!Convert.IsDBNull(dr["FechaPospuesto"])) agenda.FechaPospuesto = Convert.ToDateTime(dr["FechaPospuesto"]);
                            if (!Convert.IsDBNull(dr["Descartar"])) agenda.Descartar = Convert.ToInt32(dr["Descartar"]);
                            if (!Convert.IsDBNull(dr["IDTipoTarea"])) agenda.IDTipoTarea = Convert.ToInt32(dr["IDTipoTarea"]);

                            lst.Add(agenda);

                        }

                        return lst;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AgendaDA->SelectBy");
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
        /// Full-filter query against proc_AgendaLoadDynamically in which every parameter comes from
        /// the caller and none is turned into DBNull. Callers must supply a value for each filter,
        /// because there is no sentinel for "any". Returns an empty list for no matches and null on
        /// failure.
        /// </summary>
        public static List<SeguimientoTareas> SelectBy(int id, int idseguimiento, int idseguimientotareas, int idestado,
                                        string nombre, string descripcion, string nombrecampo, string valor, DateTime fechacreacion,
                                        DateTime fechainicio, DateTime fechafin, int finalizado, int pospuesto, int descartar, int fechaPospuesto, int idtipotarea)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();

                        List<SeguimientoTareas> lst = new List<SeguimientoTareas>();

                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "proc_AgendaLoadDynamically";
                        comm.CommandTimeout = 90;

                        // Integers are sent even when 0 or -1. A null string produces a parameter
                        // with a null Value, which ADO.NET leaves out of the call, so the
                        // procedure's declared default applies to it.
                        comm.Parameters.AddWithValue("@Id", id);
                        comm.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
                        comm.Parameters.AddWithValue("@IdSeguimientoTareas", idseguimientotareas);
                        comm.Parameters.AddWithValue("@IdEstado", idestado);
                        comm.Parameters.AddWithValue("@Nombre", nombre);
                        comm.Parameters.AddWithValue("@Descripcion", descripcion);
                        comm.Parameters.AddWithValue("@NombreCampo", nombrecampo);
                        comm.Parameters.AddWithValue("@Valor", valor);
                        // These three dates are inferred as SqlDbType.DateTime. Values before
                        // 1753, including DateTime.MinValue, make execution throw, so the method
                        // returns null.
                        comm.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
                        comm.Parameters.AddWithValue("@FechaInicio", fechainicio);
                        comm.Parameters.AddWithValue("@FechaFin", fechafin);
                        comm.Parameters.AddWithValue("@Finalizado", finalizado);
                        comm.Parameters.AddWithValue("@Pospuesto", pospuesto);
                        // With CommandType.StoredProcedure, SqlClient binds parameters by name.
                        // The order of these Add calls therefore does not need to match the method
                        // signature, where descartar comes before fechaPospuesto.
                        comm.Parameters.AddWithValue("@FechaPospuesto", fechaPospuesto);
                        comm.Parameters.AddWithValue("@Descartar", descartar);
                        // All sixteen parameters are set before execution, matching the full list
                        // the other callers of this procedure send.
                        comm.Parameters.AddWithValue("@IDTipoTarea", idtipotarea);

                        dr = comm.ExecuteReader();
                        while (dr.Read())
                        {
                            SeguimientoTareas agenda = new SeguimientoTareas();

                            if (!Convert.IsDBNull(dr["Id"])) agenda.Id = Convert.ToInt32(dr["Id"]);
                            if (!Convert.IsDBNull(dr["IdSeguimiento"])) agenda.IdSeguimiento = Convert.ToInt32(dr["IdSeguimiento"]);
                            if (!Convert.IsDBNull(dr["IdSeguimientoTareas"])) agenda.IdSeguimientoTareas = Convert.ToInt32(dr["IdSeguimientoTareas"]);
                            if (!Convert.IsDBNull(dr["IdEstado"])) agenda.IdEstado = Convert.ToInt32(dr["IdEstado"]);
                            if (!Convert.IsDBNull(dr["Nombre"])) agenda.Nombre = dr["Nombre"].ToString();
                            if (!Convert.IsDBNull(dr["Descripcion"])) agenda.Descripcion = dr["Descripcion"].ToString();
                            if (!Convert.IsDBNull(dr["FechaCreacion"])) agenda.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
                            if (!Convert.IsDBNull(dr["FechaInicio"])) agenda.FechaInicio = Convert.ToDateTime(dr["FechaInicio"]);
                            if (!Convert.IsDBNull(dr["FechaFin"])) agenda.FechaFin = Convert.ToDateTime(dr["FechaFin"]);
                            if (!Convert.IsDBNull(dr["Finalizado"])) agenda.Finalizado = Convert.ToInt32(dr["Finalizado"]);
                            if (!Convert.IsDBNull(dr["Pospuesto"])) agenda.Pospuesto = Convert.ToInt32(dr["Pospuesto"]);
                            if (!Convert.IsDBNull(dr["FechaPospuesto"])) agenda.FechaPospuesto = Convert.ToDateTime(dr["FechaPospuesto"]);
                            if (!Convert.IsDBNull(dr["Descartar"])) agenda.Descartar = Convert.ToInt32(dr["Descartar"]);
                            if (!Convert.IsDBNull(dr["IDTipoTarea"])) agenda.IDTipoTarea = Convert.ToInt32(dr["IDTipoTarea"]);

                            lst.Add(agenda);

                        }

                        return lst;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AgendaDA->SelectBy");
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
        /// Loads every agenda row through BO_AgendaLoadAll (the same procedure getDataTableAgenda
        /// uses) as typed objects. Returns null on failure after logging and showing a dialog. This
        /// is the path SelectBy(ICRUD) takes when given a null form.
        /// </summary>
        public static List<SeguimientoTareas> SelectAll()
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();

                        List<SeguimientoTareas> lst = new List<SeguimientoTareas>();

                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        // No parameters are added, so the whole set returned by the procedure is
                        // materialised in memory.
                        comm.CommandText = "BO_AgendaLoadAll";                        

                        comm.CommandTimeout = 90;

                        dr = comm.ExecuteReader();
                        while (dr.Read())
                        {
                            SeguimientoTareas agenda = new SeguimientoTareas();

                            // Carpeta and the postponement and discard fields are all read, so
                            // objects from this method carry the most complete set of fields of
                            // any query here.
                            if (!Convert.IsDBNull(dr["Id"])) agenda.Id = Convert.ToInt32(dr["Id"]);
                            if (!Convert.IsDBNull(dr["Carpeta"])) agenda.Carpeta = dr["Carpeta"].ToString();
                            if (!Convert.IsDBNull(dr["IdSeguimiento"])) agenda.IdSeguimiento = Convert.ToInt32(dr["IdSeguimiento"]);
                            if (!Convert.IsDBNull(dr["IdSeguimientoTareas"])) agenda.IdSeguimientoTareas = Convert.ToInt32(dr["IdSeguimientoTareas"]);
                            if (!Convert.IsDBNull(dr["IdEstado"])) agenda.IdEstado = Convert.ToInt32(dr["IdEstado"]);
                            if (!Convert.IsDBNull(dr["Nombre"])) agenda.Nombre = dr["Nombre"].ToString();
                            if (!Convert.IsDBNull(dr["Descripcion"])) agenda.Descripcion = dr["Descripcion"].ToString();
                            if (!Convert.IsDBNull(dr["FechaCreacion"])) agenda.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
                            if (!Convert.IsDBNull(dr["FechaInicio"])) agenda.FechaInicio = Convert.ToDateTime(dr["FechaInicio"]);
                            if (!Convert.IsDBNull(dr["FechaFin"])) agenda.FechaFin = Convert.ToDateTime(dr["FechaFin"]);
                            if (!Convert.IsDBNull(dr["Finalizado"])) agenda.Finalizado = Convert.ToInt32(dr["Finalizado"]);
                            if (!Convert.IsDBNull(dr["Pospuesto"])) agenda.Pospuesto = Convert.ToInt32(dr["Pospuesto"]);
                            if (!Convert.IsDBNull(dr["FechaPospuesto"])) agenda.FechaPospuesto = Convert.ToDateTime(dr["FechaPospuesto"]);
                            if (!Convert.IsDBNull(dr["Pospuesto"])) agenda.Pospuesto = Convert.ToInt32(dr["Pospuesto"]);
                            if (!Convert.IsDBNull(dr["FechaPospuesto"])) agenda.FechaPospuesto = Convert.ToDateTime(dr["FechaPospuesto"]);
                            if (!Convert.IsDBNull(dr["Descartar"])) agenda.Descartar = Convert.ToInt32(dr["Descartar"]);
                            if (!Convert.IsDBNull(dr["IDTipoTarea"])) agenda.IDTipoTarea = Convert.ToInt32(dr["IDTipoTarea"]);

                            lst.Add(agenda);

                        }

                        return lst;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AgendaDA->SelectAll");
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
        /// Looks up one task by id and task type through BO_AgendaLoadByPrimaryKey. Returns the
        /// first row mapped to a SeguimientoTareas, or null. Null means either "no row" or
        /// "failure"; only a failure also logs and shows a dialog.
        /// </summary>
        public static SeguimientoTareas AgendaSelectById(int id, int idtipotarea)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();

                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "BO_AgendaLoadByPrimaryKey";

                        comm.CommandTimeout = 90;

                        // Both parts of the key are required to select the row; each is sent as
                        // given.
                        comm.Parameters.AddWithValue("@Id", id);
                        comm.Parameters.AddWithValue("@IDTipoTarea", idtipotarea);

                        dr = comm.ExecuteReader();
                        // Only the first row is used. If the procedure returns more than one, the
                        // rest are discarded unread when the reader is closed in the finally.
                        if (dr.Read())
                        {
                            SeguimientoTareas AGENDA = new SeguimientoTareas();

                            // Carpeta is not read in this method, so the returned object has it at
                            // its default.
                            if (!Convert.IsDBNull(dr["Id"])) AGENDA.Id = Convert.ToInt32(dr["Id"]);
                            if (!Convert.IsDBNull(dr["IdSeguimiento"])) AGENDA.IdSeguimiento = Convert.ToInt32(dr["IdSeguimiento"]);
                            if (!Convert.IsDBNull(dr["IdSeguimientoTareas"])) AGENDA.IdSeguimientoTareas = Convert.ToInt32(dr["IdSeguimientoTareas"]);
                            if (!Convert.IsDBNull(dr["IdEstado"])) AGENDA.IdEstado = Convert.ToInt32(dr["IdEstado"]);
                            if (!Convert.IsDBNull(dr["Nombre"])) AGENDA.Nombre = dr["Nombre"].ToString();
                            if (!Convert.IsDBNull(dr["Descripcion"])) AGENDA.Descripcion = dr["Descripcion"].ToString();
                            if (!Convert.IsDBNull(dr["FechaCreacion"])) AGENDA.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
                            if (!Convert.IsDBNull(dr["FechaInicio"])) AGENDA.FechaInicio = Convert.ToDateTime(dr["FechaInicio"]);
                            if (!Convert.IsDBNull(dr["FechaFin"])) AGENDA.FechaFin = Convert.ToDateTime(dr["FechaFin"]);
                            if (!Convert.IsDBNull(dr["Finalizado"])) AGENDA.Finalizado = Convert.ToInt32(dr["Finalizado"]);
                            if (!Convert.IsDBNull(dr["Pospuesto"])) AGENDA.Pospuesto = Convert.ToInt32(dr["Pospuesto"]);
                            if (!Convert.IsDBNull(dr["FechaPospuesto"])) AGENDA.FechaPospuesto = Convert.ToDateTime(dr["FechaPospuesto"]);
                            if (!Convert.IsDBNull(dr["Descartar"])) AGENDA.Descartar = Convert.ToInt32(dr["Descartar"]);
                            if (!Convert.IsDBNull(dr["IDTipoTarea"])) AGENDA.IDTipoTarea = Convert.ToInt32(dr["IDTipoTarea"]);

                            // Returning from inside the using blocks still disposes the command
                            // and connection, and the finally still closes the reader.
                            return AGENDA;
                        }
                        else
                            return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the message, shows a dialog, and returns null, the same value as the "not
                // found" branch above.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AgendaDA->Agenda");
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
