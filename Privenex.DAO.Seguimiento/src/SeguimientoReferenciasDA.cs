/*
 * Reads and writes reference entries attached to tracking records, always through SQL Server
 * stored procedures, with one connection and one command per call. Inserts, updates and deletes
 * each use a procedure of their own. Six lookups share proc_SeguimientoReferenciasLoadDynamically:
 * they put a value in one, two or all ten filter parameters and send DBNull for the rest.
 * SelectAll, the single-object primary-key load and Find each call a different procedure. Every
 * list or single-object lookup maps the same ten columns onto a new SeguimientoReferencias per
 * row; the two existence checks only test for a first row. The only call between methods is the
 * ICRUD overload of SelectBy, which hands off to SelectAll or to the two-key SelectBy.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Stateless data access for reference entries. Every method opens its own connection per call,
    /// runs a stored procedure with a 90-second timeout, and reports errors by logging, showing a
    /// message box and returning a sentinel (-1, null, or true for the existence checks) instead of
    /// throwing.
    /// </summary>
    public static class SeguimientoReferenciasDA
    {
        #region SeguimientoReferenciasInsert

        /// <summary>
        /// Inserts one reference entry and returns its new key, or -1 on failure. Failures are
        /// logged and shown in a message box rather than thrown, so callers must test for -1.
        /// </summary>
        public static int SeguimientoReferenciasInsert(SeguimientoReferencias seguimientoreferencias)
        {
            // Everything from opening the connection to reading the output parameter sits inside
            // this try. A failed open, a missing procedure, a timeout or a bad conversion
            // therefore all end in the same catch and return -1.
            try
            {
                // The using block disposes whatever Configuracion.Connection returns when the
                // method leaves, including through the returns inside it. That property must
                // therefore hand out a connection this caller may own and close.
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        // The connection is opened before the command is wired to it.
                        // ExecuteNonQuery needs an open connection, and opening it first means a
                        // connection failure is reported before any parameter is built.
                        connection.Open();
                        command.Connection = connection;
                        // CommandType.StoredProcedure makes CommandText a procedure name, and the
                        // parameters below are bound by name. Their order here does not matter,
                        // but every name must match one the procedure declares.
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoReferenciasInsert";
                        // 90 seconds replaces the SqlCommand default of 30; every method here uses
                        // the same value.
                        command.CommandTimeout = 90;


                        // @Id is an output parameter; the database assigns the key and it is
                        // copied back onto the passed object, so the caller's instance carries the
                        // new key after a successful insert.
                        SqlParameter parameterId = command.Parameters.Add("@Id", SqlDbType.Int);
                        parameterId.Direction = ParameterDirection.Output;

                        // Each value goes through AddWithValue, so its SQL type comes from the
                        // property's .NET type. A string property that is null becomes a parameter
                        // whose Value is null, and ADO.NET leaves such a parameter out of the call
                        // rather than sending DBNull.Value. The call then fails into the catch
                        // unless the procedure has a default for that parameter.
                        command.Parameters.AddWithValue("@IdSeguimiento", seguimientoreferencias.IdSeguimiento);
                        command.Parameters.AddWithValue("@Referencia", seguimientoreferencias.Referencia);
                        command.Parameters.AddWithValue("@Descripcion", seguimientoreferencias.Descripcion);
                        command.Parameters.AddWithValue("@FechaCreacion", seguimientoreferencias.FechaCreacion);
                        command.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoreferencias.UsuarioIdCreacion);
                        command.Parameters.AddWithValue("@FechaModificacion", seguimientoreferencias.FechaModificacion);
                        command.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoreferencias.UsuarioIdModificacion);
                        command.Parameters.AddWithValue("@GrupoId", seguimientoreferencias.GrupoId);
                        command.Parameters.AddWithValue("@Observacion", seguimientoreferencias.Observacion);

                        // The return-value parameter is filled only after ExecuteNonQuery
                        // completes, so it must be added before the call and read after it.
                        SqlParameter returnvalue = command.Parameters.Add("@Return", SqlDbType.Int);
                        returnvalue.Direction = ParameterDirection.ReturnValue;
                        // The row count that ExecuteNonQuery returns is discarded; success is
                        // judged only by the return value below. Example: the procedure returns 0
                        // and sets @Id to 57, so the object's Id becomes 57 and the method returns
                        // 57.
                        command.ExecuteNonQuery();
                        // The procedure's return value is its status: anything above zero counts
                        // as failure and the output @Id is never read, so callers see -1 just as
                        // when an exception is thrown.
                        if (Convert.ToInt32(returnvalue.Value) > 0)
                        {
                            // Only the fixed text "Error" is logged here. There is no message box
                            // and the status value is not recorded, so status 1 and status 3 leave
                            // the same trace and both give -1.
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        // Id is set only on success; on either failure path the object keeps
                        // whatever Id it had before the call.
                        seguimientoreferencias.Id = Convert.ToInt32(parameterId.Value);

                        // Reaching this return means the status was zero or negative and @Id held
                        // a convertible value. An @Id left as DBNull would have made the
                        // conversion above throw, sending control to the catch instead.
                        return seguimientoreferencias.Id;
                    }
                }
            }
            catch (Exception ex)
            {
                // The log entry is written before the message box, so the error is recorded while
                // the modal box waits for the user. The method returns -1 only after the box is
                // dismissed.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoReferenciasDA->SeguimientoReferenciasInsert");
                return -1;
            }
        }

        #endregion

        #region SeguimientoReferenciasUpDate

        /// <summary>
        /// Writes every column of the entry, keyed by Id, including the creation fields, so the
        /// caller must send the stored creation values back unchanged or they are overwritten.
        /// </summary>
        public static int SeguimientoReferenciasUpDate(SeguimientoReferencias seguimientoreferencias)
        {
            // Same shape as the insert, with two differences: @Id is an input value here rather
            // than read back, and there is no return-value parameter.
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoReferenciasUpdate";
                        command.CommandTimeout = 90;
                        // The parameter set mirrors the insert's one for one, plus @Id as input. A
                        // column added to the entry has to be added to both methods, and both
                        // procedures must accept it.
                        command.Parameters.AddWithValue("@Id", seguimientoreferencias.Id);
                        command.Parameters.AddWithValue("@IdSeguimiento", seguimientoreferencias.IdSeguimiento);
                        command.Parameters.AddWithValue("@Referencia", seguimientoreferencias.Referencia);
                        command.Parameters.AddWithValue("@Descripcion", seguimientoreferencias.Descripcion);
                        command.Parameters.AddWithValue("@FechaCreacion", seguimientoreferencias.FechaCreacion);
                        command.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoreferencias.UsuarioIdCreacion);
                        // The modification date and user are taken from the object as given.
                        // Nothing here stamps the current time or user, so the caller must set
                        // them before calling.
                        command.Parameters.AddWithValue("@FechaModificacion", seguimientoreferencias.FechaModificacion);
                        command.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoreferencias.UsuarioIdModificacion);
                        command.Parameters.AddWithValue("@GrupoId", seguimientoreferencias.GrupoId);
                        command.Parameters.AddWithValue("@Observacion", seguimientoreferencias.Observacion);
                        // The result is ExecuteNonQuery's affected-row count, so 0 means no entry
                        // matched @Id; -1 is returned only after an exception. Unlike insert, no
                        // procedure return value is checked.
                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception here, for example the 90-second timeout expiring, returns -1 after
                // the message box. If the procedure runs with row counting switched off,
                // ExecuteNonQuery itself also returns -1, and the two outcomes then look the same
                // to a caller.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoReferenciasDA->SeguimientoReferenciasUpDate");
                return -1;
            }
        }
        #endregion

        #region SeguimientoReferenciasSelectBy
        /// <summary>
        /// With no form, falls back to the full list; otherwise filters on both keys the form
        /// exposes, so a form's key pair must match the (id, idseguimiento) order of SelectBy.
        /// </summary>
        public static List<SeguimientoReferencias> SelectBy(ICRUD form)
        {
            // A null form is the only way this overload returns the whole table. With any form,
            // the two-key overload runs, and its null-on-failure result is passed straight
            // through.
            if (form == null)
            {
                return SelectAll();
            }

            // getID feeds @Id and getID2 feeds @IdSeguimiento; swapping them would filter on the
            // wrong columns without any error.
            return SelectBy(form.getID(), form.getID2());
        }

        #endregion

        #region SelectById
        /// <summary>
        /// Returns a list from the dynamic-load procedure, filtered on the entry key alone with
        /// every other filter DBNull. No match gives an empty list and a failure gives null.
        /// SeguimientoReferenciasSelectById answers the same question with a single object, through
        /// a different procedure.
        /// </summary>
        public static List<SeguimientoReferencias> SelectById(int id)
        {
            try
            {
                SqlDataReader reader = null;
                try
                {

                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            connection.Open();
                            // The list is returned only from inside the using blocks, after the
                            // last row has been read. Any exception during reading discards it, so
                            // the caller gets null and never a partial list.
                            List<SeguimientoReferencias> lista = new List<SeguimientoReferencias>();
                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_SeguimientoReferenciasLoadDynamically";
                            command.CommandTimeout = 90;

                            // The id always goes out as an int value, never as DBNull, so this
                            // method cannot be called without filtering on @Id; 0 is sent as 0.
                            command.Parameters.AddWithValue("@Id", id);
                            // Every procedure parameter is sent, with DBNull for the ones not used
                            // as filters, so that all callers of
                            // proc_SeguimientoReferenciasLoadDynamically pass the same parameter
                            // set.
                            command.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value);
                            command.Parameters.AddWithValue("@Referencia", DBNull.Value);
                            command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                            command.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                            command.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                            command.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
                            command.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                            command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                            command.Parameters.AddWithValue("@Observacion", DBNull.Value);
                            // The reader is held outside the using blocks so the finally clause
                            // can close it on every path, including an early return or an
                            // exception during row mapping.
                            reader = command.ExecuteReader();

                            // Reading a column by name throws IndexOutOfRangeException when the
                            // result set lacks that column. The procedure's result must therefore
                            // carry all ten names used below; if one is missing, the whole call
                            // returns null after the message box.
                            while (reader.Read())
                            {
                                SeguimientoReferencias item = new SeguimientoReferencias();
                                // Each column is mapped only when not DBNull, so a NULL column
                                // leaves the property at whatever default the constructor gives it
                                // instead of throwing in Convert.
                                if (!Convert.IsDBNull(reader["Id"])) { item.Id = Convert.ToInt32(reader["Id"]); }
                                if (!Convert.IsDBNull(reader["IdSeguimiento"])) { item.IdSeguimiento = Convert.ToInt32(reader["IdSeguimiento"]); }
                                // Text columns are read with ToString, which works for any column
                                // type. A column that is not text would not fail here; it would be
                                // stored as its string form.
                                if (!Convert.IsDBNull(reader["Referencia"])) { item.Referencia = reader["Referencia"].ToString(); }
                                if (!Convert.IsDBNull(reader["Descripcion"])) { item.Descripcion = reader["Descripcion"].ToString(); }
                                // Convert.ToDateTime passes a boxed DateTime from the reader
                                // straight through; a text column would instead be parsed with the
                                // current culture.
                                if (!Convert.IsDBNull(reader["FechaCreacion"])) { item.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]); }
                                // User and group ids are read as decimal, unlike Id and
                                // IdSeguimiento which are int; changing the property types means
                                // changing these conversions to match.
                                if (!Convert.IsDBNull(reader["UsuarioIdCreacion"])) { item.UsuarioIdCreacion = Convert.ToDecimal(reader["UsuarioIdCreacion"]); }
                                if (!Convert.IsDBNull(reader["FechaModificacion"])) { item.FechaModificacion = Convert.ToDateTime(reader["FechaModificacion"]); }
                                if (!Convert.IsDBNull(reader["UsuarioIdModificacion"])) { item.UsuarioIdModificacion = Convert.ToDecimal(reader["UsuarioIdModificacion"]); }
                                if (!Convert.IsDBNull(reader["GrupoId"])) { item.GrupoId = Convert.ToDecimal(reader["GrupoId"]); }
                                if (!Convert.IsDBNull(reader["Observacion"])) { item.Observacion = reader["Observacion"].ToString(); }

                                // Every row gets a fresh object, so the items in the list share no
                                // state with each other.
                                lista.Add(item);
                            }
                            // Returning here first runs the using disposals and then the finally,
                            // in that order, so the reader is closed after its command and
                            // connection have been disposed.
                            return lista;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The caption names SelectBySeguimientoReferencias, the same caption
                    // SelectByIdSeguimiento and Find use, so the box alone does not say which
                    // lookup failed. The log line carries only the exception message.
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "SeguimientoReferenciasDA->SelectBySeguimientoReferencias");
                    // The inner handler shows the error and returns null; the outer one only
                    // catches what escapes from the finally block, and logs it without a message
                    // box.
                    return null;
                }
                finally
                {
                    // The reader is still null if Open or ExecuteReader threw, and this check then
                    // skips Close.
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }
        #endregion

        #region ExistById

        /// <summary>
        /// Answers whether the dynamic-load procedure returns any row for this entry key. It sends
        /// the same filters as SelectById but maps no columns. False is returned only when the
        /// query succeeds and returns no rows.
        /// </summary>
        public static bool ExistById(int id)
        {
            try
            {
                SqlDataReader reader = null;
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            connection.Open();
                            List<SeguimientoReferencias> lista = new List<SeguimientoReferencias>();
                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_SeguimientoReferenciasLoadDynamically";
                            command.CommandTimeout = 90;

                            // Same parameter set as SelectById: only @Id carries a value, and the
                            // other nine are DBNull.
                            command.Parameters.AddWithValue("@Id", id);
                            command.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value);
                            command.Parameters.AddWithValue("@Referencia", DBNull.Value);
                            command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                            command.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                            command.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                            command.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
                            command.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                            command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                            command.Parameters.AddWithValue("@Observacion", DBNull.Value);
                            reader = command.ExecuteReader();

                            // The first row is enough to answer; the loop body always returns, so
                            // it runs at most once.
                            while (reader.Read())
                            {
                                // Returning inside the loop still reaches the finally, so the
                                // reader is closed even though any later rows are never read.
                                return true;
                            }
                            // Reached only when the query ran and returned no rows; this is the
                            // single path that yields false.
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "SeguimientoReferenciasDA->ExistBySeguimientoReferencias");
                    // A failed lookup reports true, meaning "exists". Code that blocks a duplicate
                    // insert on an existence check will therefore also block it when the database
                    // cannot be reached.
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
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // The outer handler also answers true, so any failure reads as a match.
                return true;
            }
        }

        #endregion

        #region SelectByIdSeguimiento
        /// <summary>
        /// Lists every entry attached to one tracking record; an empty list means the record has
        /// none, null means the query failed.
        /// </summary>
        public static List<SeguimientoReferencias> SelectByIdSeguimiento(int idseguimiento)
        {
            try
            {
                SqlDataReader reader = null;
                try
                {

                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            connection.Open();
                            List<SeguimientoReferencias> lista = new List<SeguimientoReferencias>();
                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_SeguimientoReferenciasLoadDynamically";
                            command.CommandTimeout = 90;

                            // The filters swap roles compared with SelectById: @Id is DBNull and
                            // @IdSeguimiento carries the value, so one tracking record can yield
                            // several items.
                            command.Parameters.AddWithValue("@Id", DBNull.Value);
                            command.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
                            command.Parameters.AddWithValue("@Referencia", DBNull.Value);
                            command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                            command.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                            command.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                            command.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
                            command.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                            command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                            command.Parameters.AddWithValue("@Observacion", DBNull.Value);
                            reader = command.ExecuteReader();

                            while (reader.Read())
                            {
                                // This mapping block is repeated, unchanged, in all seven lookups
                                // that build objects, with no shared helper. A column change has
                                // to be made in each copy, or some lookups will leave the new
                                // property at its default.
                                SeguimientoReferencias item = new SeguimientoReferencias();
                                if (!Convert.IsDBNull(reader["Id"])) { item.Id = Convert.ToInt32(reader["Id"]); }
                                if (!Convert.IsDBNull(reader["IdSeguimiento"])) { item.IdSeguimiento = Convert.ToInt32(reader["IdSeguimiento"]); }
                                if (!Convert.IsDBNull(reader["Referencia"])) { item.Referencia = reader["Referencia"].ToString(); }
                                if (!Convert.IsDBNull(reader["Descripcion"])) { item.Descripcion = reader["Descripcion"].ToString(); }
                                if (!Convert.IsDBNull(reader["FechaCreacion"])) { item.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]); }
                                if (!Convert.IsDBNull(reader["UsuarioIdCreacion"])) { item.UsuarioIdCreacion = Convert.ToDecimal(reader["UsuarioIdCreacion"]); }
                                if (!Convert.IsDBNull(reader["FechaModificacion"])) { item.FechaModificacion = Convert.ToDateTime(reader["FechaModificacion"]); }
                                if (!Convert.IsDBNull(reader["UsuarioIdModificacion"])) { item.UsuarioIdModificacion = Convert.ToDecimal(reader["UsuarioIdModificacion"]); }
                                if (!Convert.IsDBNull(reader["GrupoId"])) { item.GrupoId = Convert.ToDecimal(reader["GrupoId"]); }
                                if (!Convert.IsDBNull(reader["Observacion"])) { item.Observacion = reader["Observacion"].ToString(); }

                                lista.Add(item);
                            }
                            return lista;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "SeguimientoReferenciasDA->SelectBySeguimientoReferencias");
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
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }
        #endregion

        #region ExistByIdSeguimiento

        /// <summary>
        /// Same contract as ExistById but filtered on the tracking record: true if at least one
        /// entry belongs to it, and also true on any error.
        /// </summary>
        public static bool ExistByIdSeguimiento(int idseguimiento)
        {
            try
            {
                SqlDataReader reader = null;
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            connection.Open();
                            List<SeguimientoReferencias> lista = new List<SeguimientoReferencias>();
                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_SeguimientoReferenciasLoadDynamically";
                            command.CommandTimeout = 90;

                            command.Parameters.AddWithValue("@Id", DBNull.Value);
                            // Only @IdSeguimiento carries a value, matching SelectByIdSeguimiento.
                            // This method therefore returns true whenever that one would return a
                            // non-empty list. The exception is an error, where this method returns
                            // true and that one returns null.
                            command.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
                            command.Parameters.AddWithValue("@Referencia", DBNull.Value);
                            command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                            command.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                            command.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                            command.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
                            command.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                            command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                            command.Parameters.AddWithValue("@Observacion", DBNull.Value);
                            reader = command.ExecuteReader();

                            while (reader.Read())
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
                    MessageBox.Show(ex.Message, "SeguimientoReferenciasDA->ExistBySeguimientoReferencias");
                    // As in ExistById, a failure is reported as existing.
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
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return true;
            }
        }

        #endregion

        #region SelectBy
        /// <summary>
        /// Filters on both the entry key and the tracking record key, with every other filter left
        /// as DBNull. Unlike the single-key lookups there is only one error handler here, so a
        /// failure while closing the reader is not caught.
        /// </summary>
        public static List<SeguimientoReferencias> SelectBy(int id, int idseguimiento)
        {
            SqlDataReader reader = null;
            try
            {

                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        List<SeguimientoReferencias> lista = new List<SeguimientoReferencias>();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoReferenciasLoadDynamically";
                        command.CommandTimeout = 90;
                        // Both keys are always sent as values. A caller who wants to filter on
                        // only one of them should use SelectById or SelectByIdSeguimiento, which
                        // send DBNull for the other.
                        command.Parameters.AddWithValue("@Id", id);
                        command.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
                        command.Parameters.AddWithValue("@Referencia", DBNull.Value);
                        command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                        command.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
                        command.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                        command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                        command.Parameters.AddWithValue("@Observacion", DBNull.Value);
                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            SeguimientoReferencias item = new SeguimientoReferencias();
                            if (!Convert.IsDBNull(reader["Id"])) { item.Id = Convert.ToInt32(reader["Id"]); }
                            if (!Convert.IsDBNull(reader["IdSeguimiento"])) { item.IdSeguimiento = Convert.ToInt32(reader["IdSeguimiento"]); }
                            if (!Convert.IsDBNull(reader["Referencia"])) { item.Referencia = reader["Referencia"].ToString(); }
                            if (!Convert.IsDBNull(reader["Descripcion"])) { item.Descripcion = reader["Descripcion"].ToString(); }
                            if (!Convert.IsDBNull(reader["FechaCreacion"])) { item.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]); }
                            if (!Convert.IsDBNull(reader["UsuarioIdCreacion"])) { item.UsuarioIdCreacion = Convert.ToDecimal(reader["UsuarioIdCreacion"]); }
                            if (!Convert.IsDBNull(reader["FechaModificacion"])) { item.FechaModificacion = Convert.ToDateTime(reader["FechaModificacion"]); }
                            if (!Convert.IsDBNull(reader["UsuarioIdModificacion"])) { item.UsuarioIdModificacion = Convert.ToDecimal(reader["UsuarioIdModificacion"]); }
                            if (!Convert.IsDBNull(reader["GrupoId"])) { item.GrupoId = Convert.ToDecimal(reader["GrupoId"]); }
                            if (!Convert.IsDBNull(reader["Observacion"])) { item.Observacion = reader["Observacion"].ToString(); }

                            lista.Add(item);
                        }
                        return lista;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoReferenciasDA->SelectBy");
                // This null, like the empty list on no match, passes straight through the ICRUD
                // overload to its caller.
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
        #endregion

        #region SelectBy
        /// <summary>
        /// Passes every column as a filter value. Non-nullable DateTime and decimal arguments
        /// cannot express "no filter"; whatever value is given is sent as-is, and a null string is
        /// handed to AddWithValue unchanged.
        /// </summary>
        public static List<SeguimientoReferencias> SelectBy(int id, int idseguimiento, string referencia, string descripcion, DateTime fechacreacion, decimal usuarioidcreacion, DateTime fechamodificacion, decimal usuarioidmodificacion,decimal grupoid, string observacion)
        {
            SqlDataReader reader = null;

            try
            {

                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        List<SeguimientoReferencias> lista = new List<SeguimientoReferencias>();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoReferenciasLoadDynamically";
                        command.CommandTimeout = 90;
                        // Every filter here takes its value from an argument, so, unlike the other
                        // callers of this procedure, this method sends none of the ten parameters
                        // as DBNull.Value.
                        command.Parameters.AddWithValue("@Id", id);
                        command.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
                        // AddWithValue infers the SQL type from the .NET value, so a string here
                        // goes as nvarchar sized to its current length.
                        command.Parameters.AddWithValue("@Referencia", referencia);
                        command.Parameters.AddWithValue("@Descripcion", descripcion);
                        // Both dates are DateTime parameters, which AddWithValue maps to
                        // SqlDbType.DateTime. That type cannot hold DateTime.MinValue, so passing
                        // default(DateTime) makes execution fail, and the method returns null
                        // after the message box.
                        command.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
                        command.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioidcreacion);
                        command.Parameters.AddWithValue("@FechaModificacion", fechamodificacion);
                        command.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
                        command.Parameters.AddWithValue("@GrupoId", grupoid);
                        // As with the insert, a null string argument becomes a parameter with a
                        // null Value, which ADO.NET leaves out of the call instead of sending SQL
                        // NULL.
                        command.Parameters.AddWithValue("@Observacion", observacion);

                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            SeguimientoReferencias item = new SeguimientoReferencias();
                            if (!Convert.IsDBNull(reader["Id"])) { item.Id = Convert.ToInt32(reader["Id"]); }
                            if (!Convert.IsDBNull(reader["IdSeguimiento"])) { item.IdSeguimiento = Convert.ToInt32(reader["IdSeguimiento"]); }
                            if (!Convert.IsDBNull(reader["Referencia"])) { item.Referencia = reader["Referencia"].ToString(); }
                            if (!Convert.IsDBNull(reader["Descripcion"])) { item.Descripcion = reader["Descripcion"].ToString(); }
                            if (!Convert.IsDBNull(reader["FechaCreacion"])) { item.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]); }
                            if (!Convert.IsDBNull(reader["UsuarioIdCreacion"])) { item.UsuarioIdCreacion = Convert.ToDecimal(reader["UsuarioIdCreacion"]); }
                            if (!Convert.IsDBNull(reader["FechaModificacion"])) { item.FechaModificacion = Convert.ToDateTime(reader["FechaModificacion"]); }
                            if (!Convert.IsDBNull(reader["UsuarioIdModificacion"])) { item.UsuarioIdModificacion = Convert.ToDecimal(reader["UsuarioIdModificacion"]); }
                            if (!Convert.IsDBNull(reader["GrupoId"])) { item.GrupoId = Convert.ToDecimal(reader["GrupoId"]); }
                            if (!Convert.IsDBNull(reader["Observacion"])) { item.Observacion = reader["Observacion"].ToString(); }

                            lista.Add(item);
                        }
                        return lista;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoReferenciasDA->SelectBy");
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
        #endregion

        #region SelectAll
        /// <summary>
        /// Loads every entry with no parameters. Null means the query failed, an empty list means
        /// the table returned no rows.
        /// </summary>
        public static List<SeguimientoReferencias> SelectAll()
        {
            SqlDataReader reader = null;
            try
            {

                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        List<SeguimientoReferencias> lista = new List<SeguimientoReferencias>();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        // LoadAll is called without parameters, so nothing filters the result
                        // here; every row the procedure returns becomes an item.
                        command.CommandText = "proc_SeguimientoReferenciasLoadAll";
                        command.CommandTimeout = 90;
                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            SeguimientoReferencias item = new SeguimientoReferencias();
                            if (!Convert.IsDBNull(reader["Id"])) { item.Id = Convert.ToInt32(reader["Id"]); }
                            if (!Convert.IsDBNull(reader["IdSeguimiento"])) { item.IdSeguimiento = Convert.ToInt32(reader["IdSeguimiento"]); }
                            if (!Convert.IsDBNull(reader["Referencia"])) { item.Referencia = reader["Referencia"].ToString(); }
                            if (!Convert.IsDBNull(reader["Descripcion"])) { item.Descripcion = reader["Descripcion"].ToString(); }
                            if (!Convert.IsDBNull(reader["FechaCreacion"])) { item.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]); }
                            if (!Convert.IsDBNull(reader["UsuarioIdCreacion"])) { item.UsuarioIdCreacion = Convert.ToDecimal(reader["UsuarioIdCreacion"]); }
                            if (!Convert.IsDBNull(reader["FechaModificacion"])) { item.FechaModificacion = Convert.ToDateTime(reader["FechaModificacion"]); }
                            if (!Convert.IsDBNull(reader["UsuarioIdModificacion"])) { item.UsuarioIdModificacion = Convert.ToDecimal(reader["UsuarioIdModificacion"]); }
                            if (!Convert.IsDBNull(reader["GrupoId"])) { item.GrupoId = Convert.ToDecimal(reader["GrupoId"]); }
                            if (!Convert.IsDBNull(reader["Observacion"])) { item.Observacion = reader["Observacion"].ToString(); }

                            lista.Add(item);
                        }
                        // This list, or the null from the catch, is also what callers of
                        // SelectBy(ICRUD) receive when they pass no form.
                        return lista;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoReferenciasDA->SelectAll");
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
        #endregion

        #region SeguimientoReferenciasDeleteById

        /// <summary>
        /// Deletes one entry by key and returns the affected row count as ExecuteNonQuery reports
        /// it, or -1 after a logged and displayed error. A count of 0 is not treated as an error.
        /// </summary>
        public static int SeguimientoReferenciasDeleteById(int id)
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
                        command.CommandText = "proc_SeguimientoReferenciasDelete";
                        command.CommandTimeout = 90;
                        // Only the key is sent. If the database refuses the delete, for instance
                        // because of a constraint inside the procedure, the refusal arrives as a
                        // SqlException and is handled by the catch below just like a connection
                        // failure.
                        command.Parameters.AddWithValue("@Id", id);
                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoReferenciasDA->SeguimientoReferenciasDeleteById");
                return -1;
            }
        }

        #endregion

        #region SeguimientoReferenciasSelectById

        /// <summary>
        /// Loads one entry by primary key. Returns null both when no row matches and when the query
        /// fails, so a caller cannot tell the two apart from the result.
        /// </summary>
        public static SeguimientoReferencias SeguimientoReferenciasSelectById(int id)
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
                        // Unlike SelectById, which uses the dynamic load, this procedure takes @Id
                        // alone, and the result is read as one object rather than a list.
                        command.CommandText = "proc_SeguimientoReferenciasLoadByPrimaryKey";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Id", id);
                        reader = command.ExecuteReader();
                        // Only the first row is read; any further rows from the procedure are
                        // ignored.
                        if (reader.Read())
                        {
                            // The mapping matches the list lookups column for column, so this
                            // procedure's result must carry the same ten names.
                            SeguimientoReferencias item = new SeguimientoReferencias();

                            if (!Convert.IsDBNull(reader["Id"])) { item.Id = Convert.ToInt32(reader["Id"]); }
                            if (!Convert.IsDBNull(reader["IdSeguimiento"])) { item.IdSeguimiento = Convert.ToInt32(reader["IdSeguimiento"]); }
                            if (!Convert.IsDBNull(reader["Referencia"])) { item.Referencia = reader["Referencia"].ToString(); }
                            if (!Convert.IsDBNull(reader["Descripcion"])) { item.Descripcion = reader["Descripcion"].ToString(); }
                            if (!Convert.IsDBNull(reader["FechaCreacion"])) { item.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]); }
                            if (!Convert.IsDBNull(reader["UsuarioIdCreacion"])) { item.UsuarioIdCreacion = Convert.ToDecimal(reader["UsuarioIdCreacion"]); }
                            if (!Convert.IsDBNull(reader["FechaModificacion"])) { item.FechaModificacion = Convert.ToDateTime(reader["FechaModificacion"]); }
                            if (!Convert.IsDBNull(reader["UsuarioIdModificacion"])) { item.UsuarioIdModificacion = Convert.ToDecimal(reader["UsuarioIdModificacion"]); }
                            if (!Convert.IsDBNull(reader["GrupoId"])) { item.GrupoId = Convert.ToDecimal(reader["GrupoId"]); }
                            if (!Convert.IsDBNull(reader["Observacion"])) { item.Observacion = reader["Observacion"].ToString(); }

                            return item;
                        }
                        // No matching row gives null with no message, while a failure gives null
                        // after the message box; the box is the only sign of which case occurred.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoReferenciasDA->SeguimientoReferencias");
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
        #endregion

        /// <summary>
        /// Searches by reference text, description and service. An empty list means nothing
        /// matched; null means the search failed and the error has already been shown.
        /// </summary>
        public static List<SeguimientoReferencias> Find(string referencia, string descripcion,int idservicio)
        {
            try
            {
                SqlDataReader reader = null;
                try
                {

                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            connection.Open();
                            List<SeguimientoReferencias> lista = new List<SeguimientoReferencias>();
                            command.Connection = connection;
                            command.CommandType = CommandType.StoredProcedure;
                            // The brackets are part of the quoted procedure name and are accepted
                            // by SQL Server as an identifier delimiter.
                            command.CommandText = "[proc_SeguimientoReferenciaFind]";
                            command.CommandTimeout = 90;
                            // Both text arguments are passed exactly as received; this method adds
                            // no trimming and no wildcard characters.
                            command.Parameters.AddWithValue("@Referencia", referencia);
                            command.Parameters.AddWithValue("@Descripcion", descripcion);
                            // The service id is sent as given; the procedure decides how a
                            // particular value such as 0 is treated.
                            command.Parameters.AddWithValue("@IdServicio", idservicio);
                            // Find's procedure takes a different parameter set from the dynamic
                            // load, but its result must carry the same ten column names for the
                            // mapping below to succeed.
                            reader = command.ExecuteReader();
                            while (reader.Read())
                            {
                                SeguimientoReferencias item = new SeguimientoReferencias();
                                if (!Convert.IsDBNull(reader["Id"])) { item.Id = Convert.ToInt32(reader["Id"]); }
                                if (!Convert.IsDBNull(reader["IdSeguimiento"])) { item.IdSeguimiento = Convert.ToInt32(reader["IdSeguimiento"]); }
                                if (!Convert.IsDBNull(reader["Referencia"])) { item.Referencia = reader["Referencia"].ToString(); }
                                if (!Convert.IsDBNull(reader["Descripcion"])) { item.Descripcion = reader["Descripcion"].ToString(); }
                                if (!Convert.IsDBNull(reader["FechaCreacion"])) { item.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]); }
                                if (!Convert.IsDBNull(reader["UsuarioIdCreacion"])) { item.UsuarioIdCreacion = Convert.ToDecimal(reader["UsuarioIdCreacion"]); }
                                if (!Convert.IsDBNull(reader["FechaModificacion"])) { item.FechaModificacion = Convert.ToDateTime(reader["FechaModificacion"]); }
                                if (!Convert.IsDBNull(reader["UsuarioIdModificacion"])) { item.UsuarioIdModificacion = Convert.ToDecimal(reader["UsuarioIdModificacion"]); }
                                if (!Convert.IsDBNull(reader["GrupoId"])) { item.GrupoId = Convert.ToDecimal(reader["GrupoId"]); }
                                if (!Convert.IsDBNull(reader["Observacion"])) { item.Observacion = reader["Observacion"].ToString(); }
                                lista.Add(item);
                            }
                            return lista;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "SeguimientoReferenciasDA->SelectBySeguimientoReferencias");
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
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }
    }
}
