/*
 * Reads and writes AccesosPerfiles records by calling SQL Server stored procedures. Each read maps
 * result rows onto AccesosPerfiles objects. Every method opens its own connection from
 * Configuracion.Connection, runs one procedure with a 10-second timeout, and disposes the command
 * and connection before returning. The class has no fields, so calls share no state and can be
 * made in any order. Most searches go through proc_AccesosPerfilesLoadDynamically, sending
 * DBNull.Value for every filter except the one or two being searched. Failures are caught, logged
 * through MyLog, usually shown in a MessageBox, and turned into a sentinel return value: -1, null,
 * or true for the Exist checks.
 */
using Privenex.Users.Helper;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace Privenex.Users.DTO
{
    /// <summary>
    /// The class is static and declares no fields, so every method stands alone and gets its
    /// connection from Configuracion.Connection on each call.
    /// </summary>
    public static class AccesosPerfilesDA
    {   
        /// <summary>
        ///<pre>
        ///Contiene los métodos para acceder a la información de la tabla 
        ///gen_AccesosPerfiles de la base de datos
        ///<b>Fecha: </b>26/Jul/2012<br></br>
        ///</pre>
        /// </summary>
        #region InsertFunction

        public static int AccesosPerfilesInsert(AccesosPerfiles accesosperfiles)
        {
            // The try covers everything from opening the connection to reading the return code. A
            // connection failure, a timeout or a conversion error therefore all end in the catch
            // below and produce -1.
            try
            {
                // The using block disposes the connection when the block exits, including on the
                // early returns and when an exception leaves the block.
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // The connection is opened before it is attached to the command because
                        // ExecuteNonQuery needs an open connection.
                        connection.Open();
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        // This procedure name uses a BO_ prefix, while the update, delete and load
                        // procedures in this class use proc_. Renaming either one on the database
                        // side means changing the string here.
                        cmd.CommandText = "BO_AccesosPerfilesInsert";
                        // CommandTimeout is in seconds. If the procedure runs longer than 10
                        // seconds, a SqlException is raised, the catch handles it, and the method
                        // returns -1.
                        cmd.CommandTimeout = 10;
                        // Generadorid is not sent on insert, so the record key is left to the
                        // procedure or the database. AddWithValue infers each parameter's SQL type
                        // from the runtime type of the property value.
                        cmd.Parameters.AddWithValue("@Creadopor", accesosperfiles.Creadopor);
                        cmd.Parameters.AddWithValue("@Creadoel", accesosperfiles.Creadoel);
                        cmd.Parameters.AddWithValue("@Modificadopor", accesosperfiles.Modificadopor);
                        cmd.Parameters.AddWithValue("@Modificadoel", accesosperfiles.Modificadoel);
                        cmd.Parameters.AddWithValue("@ModuloID", accesosperfiles.ModuloID);
                        cmd.Parameters.AddWithValue("@ModuloAcceso", accesosperfiles.ModuloAcceso);
                        cmd.Parameters.AddWithValue("@Alta", accesosperfiles.Alta);
                        cmd.Parameters.AddWithValue("@Modificacion", accesosperfiles.Modificacion);
                        cmd.Parameters.AddWithValue("@Baja", accesosperfiles.Baja);
                        cmd.Parameters.AddWithValue("@Consulta", accesosperfiles.Consulta);
                        cmd.Parameters.AddWithValue("@Autorizacion", accesosperfiles.Autorizacion);
                        cmd.Parameters.AddWithValue("@Usuarioid", accesosperfiles.Usuarioid);
                        // A ReturnValue parameter holds the integer that the procedure returns
                        // with RETURN, not a column or an output parameter.
                        SqlParameter Param = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        Param.Direction = ParameterDirection.ReturnValue;
                        // ExecuteNonQuery completes the call, so the return value in Param.Value
                        // can be read right after this line.
                        cmd.ExecuteNonQuery();
                        
                        // A positive return code is treated as a failure. For example, a return of
                        // 0 makes the method return 0, a return of 3 is logged and becomes -1, and
                        // a return of -5 passes through as -5.
                        if (Convert.ToInt32(Param.Value) > 0)
                        {
                            // The log entry carries only the word "Error", so the actual return
                            // code is not recorded for positive results.
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        // Only zero or negative codes reach this line, so the method's successful
                        // results are never positive.
                        return Convert.ToInt32(Param.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not its type or stack trace.
                MyLog.getLog().Error("Error:" + ex.Message);
                // MessageBox.Show opens a modal dialog on the calling thread and blocks until the
                // user dismisses it. The caption names the class and method to show where the
                // error came from.
                MessageBox.Show(ex.Message, "AccesosPerfilesDA->AccesosPerfilesInsert");
                // This is the same -1 as the positive-return-code path, so a caller cannot tell a
                // caught exception from a rejected insert by the return value.
                return -1;
            }
        }
        #endregion

        #region UpDateFunction

        /// <summary>
        /// Sends every field of the object, including Generadorid, to proc_AccesosPerfilesUpdate.
        /// It returns the row count from ExecuteNonQuery, or -1 when an exception is caught.
        /// </summary>
        public static int AccesosPerfilesUpDate(AccesosPerfiles accesosperfiles)
        {
            // Any failure inside, from opening the connection to executing, is caught below and
            // reported as -1.
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        connection.Open();
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_AccesosPerfilesUpdate";
                        cmd.CommandTimeout = 10;
                        // Generadorid is sent along with all other fields, including the creation
                        // audit fields Creadopor and Creadoel. Whatever values the object holds
                        // are passed as they are, so a caller normally starts from a record loaded
                        // with AccesosPerfilesSelectById.
                        cmd.Parameters.AddWithValue("@Generadorid", accesosperfiles.Generadorid);
                        cmd.Parameters.AddWithValue("@Creadopor", accesosperfiles.Creadopor);
                        cmd.Parameters.AddWithValue("@Creadoel", accesosperfiles.Creadoel);
                        cmd.Parameters.AddWithValue("@Modificadopor", accesosperfiles.Modificadopor);
                        cmd.Parameters.AddWithValue("@Modificadoel", accesosperfiles.Modificadoel);
                        cmd.Parameters.AddWithValue("@ModuloID", accesosperfiles.ModuloID);
                        cmd.Parameters.AddWithValue("@ModuloAcceso", accesosperfiles.ModuloAcceso);
                        cmd.Parameters.AddWithValue("@Alta", accesosperfiles.Alta);
                        cmd.Parameters.AddWithValue("@Modificacion", accesosperfiles.Modificacion);
                        cmd.Parameters.AddWithValue("@Baja", accesosperfiles.Baja);
                        cmd.Parameters.AddWithValue("@Consulta", accesosperfiles.Consulta);
                        cmd.Parameters.AddWithValue("@Autorizacion", accesosperfiles.Autorizacion);
                        cmd.Parameters.AddWithValue("@Usuarioid", accesosperfiles.Usuarioid);
                        // ExecuteNonQuery returns the affected-row count as reported by the server
                        // for the statements the procedure runs. That count is passed straight
                        // back to the caller.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error path mirrors the insert: the message is logged and a dialog is shown
                // before -1 is returned.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AccesosPerfilesDA->AccesosPerfilesUpDate");
                return -1;
            }
        }
        #endregion

        #region SelectByFunction

        /// <summary>
        /// Busca los registros especificos
        /// <b>Fecha: </b>26/Jul/2012<br></br>
        /// </summary>
        /// <param name="form">Form con informacion para la busqueda</param>
        /// <returns>Retorna una lista con el tipo de elementos de busqueda</returns>
        public static List<AccesosPerfiles> SelectBy(ICRUD form)
        {
            // A null form skips filtering entirely and returns every row through SelectAll.
            if (form == null)
                return AccesosPerfilesDA.SelectAll();

            // -1 in both IDs means no filter. For example, getID() = -1 and getID2() = -1 returns
            // SelectAll(). If only one of them is -1, the code goes on to the filtered overload.
            if (form.getID() == -1 && form.getID2() == -1)
                return AccesosPerfilesDA.SelectAll();

            // getID() is used as the module ID and getID2() as the user ID. For example, getID() =
            // 3 and getID2() = -1 calls SelectBy(3, -1), so -1 is sent as the @Usuarioid filter
            // rather than being dropped.
            return AccesosPerfilesDA.SelectBy(form.getID(), form.getID2());
        }

        /// <summary>
        /// Busca los registros especificos
        /// <b>Fecha: </b>26/Jul/2012<br></br>
        /// </summary>
        /// <param name="moduloid">Identificador del módulo.</param>
        /// <returns>Retorna una lista con el tipo de elementos de busqueda</returns>
        public static List<AccesosPerfiles> SelectByModuloID(decimal moduloid)
        {
            // The reader is declared outside the try blocks so the finally clause can close it
            // whether reading ended normally or by an exception.
            SqlDataReader dr = null; List<AccesosPerfiles> accesosperfiless; AccesosPerfiles accesosperfiles;
            // The outer try only catches exceptions thrown from the inner catch or finally, such
            // as MessageBox.Show or dr.Close failing. In that case it logs without a dialog and
            // returns null.
            try
            {
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            connection.Open();
                            // The list is created before the query runs, so a search with no
                            // matching rows returns an empty list, while a failure returns null.
                            accesosperfiless = new List<AccesosPerfiles>();
                            cmd.Connection = connection;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "proc_AccesosPerfilesLoadDynamically";
                            cmd.CommandTimeout = 10;
                            // Every parameter except @ModuloID is sent as DBNull.Value, so only
                            // the module ID carries a value. How null parameters affect the result
                            // depends on the stored procedure.
                            cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
                            // The decimal module ID is the only search value sent by this method.
                            cmd.Parameters.AddWithValue("@ModuloID", moduloid);
                            cmd.Parameters.AddWithValue("@ModuloAcceso", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Alta", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Modificacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Baja", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Consulta", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Autorizacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Usuarioid", DBNull.Value);
                            // The reader depends on the open connection, so all rows are read into
                            // objects before the using blocks close it.
                            dr = cmd.ExecuteReader();
                            // Every row returned by the procedure becomes one element of the list,
                            // in the order the procedure returns them.
                            while (dr.Read())
                            {
                                // A new object is created for each row so list entries never share
                                // state.
                                accesosperfiles = new AccesosPerfiles();
                                // Each column is checked with IsDBNull first, so a NULL column
                                // leaves the property at the value AccesosPerfiles gives it by
                                // default. If a conversion fails, the exception discards every row
                                // read so far and the method returns null.
                                if (!Convert.IsDBNull(dr["Generadorid"])) accesosperfiles.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
                                if (!Convert.IsDBNull(dr["Creadopor"])) accesosperfiles.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
                                if (!Convert.IsDBNull(dr["Creadoel"])) accesosperfiles.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
                                if (!Convert.IsDBNull(dr["Modificadopor"])) accesosperfiles.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
                                if (!Convert.IsDBNull(dr["Modificadoel"])) accesosperfiles.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
                                if (!Convert.IsDBNull(dr["ModuloID"])) accesosperfiles.ModuloID = Convert.ToDecimal(dr["ModuloID"]);
                                // The permission columns are read as strings with ToString, so
                                // their stored format passes through unchanged.
                                if (!Convert.IsDBNull(dr["ModuloAcceso"])) accesosperfiles.ModuloAcceso = dr["ModuloAcceso"].ToString();
                                if (!Convert.IsDBNull(dr["Alta"])) accesosperfiles.Alta = dr["Alta"].ToString();
                                if (!Convert.IsDBNull(dr["Modificacion"])) accesosperfiles.Modificacion = dr["Modificacion"].ToString();
                                if (!Convert.IsDBNull(dr["Baja"])) accesosperfiles.Baja = dr["Baja"].ToString();
                                if (!Convert.IsDBNull(dr["Consulta"])) accesosperfiles.Consulta = dr["Consulta"].ToString();
                                if (!Convert.IsDBNull(dr["Autorizacion"])) accesosperfiles.Autorizacion = dr["Autorizacion"].ToString();
                                if (!Convert.IsDBNull(dr["Usuarioid"])) accesosperfiles.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]);
                                accesosperfiless.Add(accesosperfiles);
                            }
                            // Returning from inside the using blocks disposes the command and
                            // connection first, and then the finally clause closes the reader.
                            return accesosperfiless;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged and shown in a dialog, and then null is returned.
                    MyLog.getLog().Error("Error:" + ex.Message);
                    // The dialog caption reads SelectByAccesosPerfiles, which is also used by
                    // SelectByUsuarioid, so the caption alone does not say which search failed.
                    MessageBox.Show(ex.Message, "AccesosPerfilesDA->SelectByAccesosPerfiles");
                    return null;
                }
                finally
                {
                    // dr stays null when the failure happens before ExecuteReader, for example
                    // when the connection cannot be opened, so the null check prevents a second
                    // exception here.
                    if (dr != null)
                        dr.Close();
                }
            }
            catch (Exception ex)
            {
                // This is reached only when the inner catch or finally throws. It logs and returns
                // null without showing a dialog.
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Runs the same filtered query as SelectByModuloID but only checks whether at least one
        /// row comes back. No row objects are built.
        /// </summary>
        public static bool ExistByModuloID(decimal moduloid)
        {
            SqlDataReader dr = null; List<AccesosPerfiles> accesosperfiless;
            try
            {
                // The inner try handles query failures. The outer one handles failures thrown from
                // that handler or from closing the reader.
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            connection.Open();
                            accesosperfiless = new List<AccesosPerfiles>();
                            cmd.Connection = connection;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "proc_AccesosPerfilesLoadDynamically";
                            cmd.CommandTimeout = 10;
                            cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
                            // As in SelectByModuloID, only @ModuloID carries a value and every
                            // other filter is DBNull.Value.
                            cmd.Parameters.AddWithValue("@ModuloID", moduloid);
                            cmd.Parameters.AddWithValue("@ModuloAcceso", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Alta", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Modificacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Baja", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Consulta", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Autorizacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Usuarioid", DBNull.Value);
                            dr = cmd.ExecuteReader();
                            // Read returns true when the result has at least one row, so one match
                            // is enough. The remaining rows are never read.
                            if (dr.Read())
                            {
                                return true;
                            }
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // On a query failure the method logs the error and shows a dialog.
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "AccesosPerfilesDA->ExistByAccesosPerfiles");
                    // A failure is reported as true, the same as "a matching row exists". A caller
                    // that acts only when nothing exists will therefore not proceed after an
                    // error.
                    return true;
                }
                finally
                {
                    // The reader is closed only if ExecuteReader was reached.
                    if (dr != null)
                        dr.Close();
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // The outer handler also answers true, so every caught failure path of this method
                // returns true.
                return true;
            }
        }

        /// <summary>
        /// Busca los registros especificos
        /// <b>Fecha: </b>26/Jul/2012<br></br>
        /// </summary>
        /// <param name="usuarioid">Identificador del usuario.</param>
        /// <returns>Retorna una lista con el tipo de elementos de busqueda</returns>
        public static List<AccesosPerfiles> SelectByUsuarioid(decimal usuarioid)
        {
            // Same structure as SelectByModuloID, but it filters on the user ID instead of the
            // module ID.
            SqlDataReader dr = null; List<AccesosPerfiles> accesosperfiless; AccesosPerfiles accesosperfiles;
            try
            {
                // The inner try returns null on query failure. The outer try only catches what the
                // inner catch or finally throws.
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            connection.Open();
                            accesosperfiless = new List<AccesosPerfiles>();
                            cmd.Connection = connection;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "proc_AccesosPerfilesLoadDynamically";
                            cmd.CommandTimeout = 10;
                            cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
                            // @ModuloID is sent as DBNull.Value here, so only @Usuarioid carries a
                            // value.
                            cmd.Parameters.AddWithValue("@ModuloID", DBNull.Value);
                            cmd.Parameters.AddWithValue("@ModuloAcceso", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Alta", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Modificacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Baja", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Consulta", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Autorizacion", DBNull.Value);
                            // The decimal user ID is the only search value sent by this method.
                            cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
                            dr = cmd.ExecuteReader();
                            // All matching rows are read. Each row is mapped with the same
                            // IsDBNull-guarded conversions as in the other readers.
                            while (dr.Read())
                            {
                                accesosperfiles = new AccesosPerfiles();
                                // A NULL column leaves the corresponding property untouched, and a
                                // value that cannot be converted to decimal or DateTime throws and
                                // ends the read.
                                if (!Convert.IsDBNull(dr["Generadorid"])) accesosperfiles.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
                                if (!Convert.IsDBNull(dr["Creadopor"])) accesosperfiles.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
                                if (!Convert.IsDBNull(dr["Creadoel"])) accesosperfiles.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
                                if (!Convert.IsDBNull(dr["Modificadopor"])) accesosperfiles.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
                                if (!Convert.IsDBNull(dr["Modificadoel"])) accesosperfiles.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
                                if (!Convert.IsDBNull(dr["ModuloID"])) accesosperfiles.ModuloID = Convert.ToDecimal(dr["ModuloID"]);
                                if (!Convert.IsDBNull(dr["ModuloAcceso"])) accesosperfiles.ModuloAcceso = dr["ModuloAcceso"].ToString();
                                if (!Convert.IsDBNull(dr["Alta"])) accesosperfiles.Alta = dr["Alta"].ToString();
                                if (!Convert.IsDBNull(dr["Modificacion"])) accesosperfiles.Modificacion = dr["Modificacion"].ToString();
                                if (!Convert.IsDBNull(dr["Baja"])) accesosperfiles.Baja = dr["Baja"].ToString();
                                if (!Convert.IsDBNull(dr["Consulta"])) accesosperfiles.Consulta = dr["Consulta"].ToString();
                                if (!Convert.IsDBNull(dr["Autorizacion"])) accesosperfiles.Autorizacion = dr["Autorizacion"].ToString();
                                if (!Convert.IsDBNull(dr["Usuarioid"])) accesosperfiles.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]);
                                accesosperfiless.Add(accesosperfiles);
                            }
                            // An empty list means no rows matched, while null means an exception
                            // was caught.
                            return accesosperfiless;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    // The dialog caption is the same one SelectByModuloID uses.
                    MessageBox.Show(ex.Message, "AccesosPerfilesDA->SelectByAccesosPerfiles");
                    return null;
                }
                finally
                {
                    // The reader is closed after the using blocks have already disposed the
                    // connection, and is skipped if ExecuteReader was never reached.
                    if (dr != null)
                        dr.Close();
                }
            }
            catch (Exception ex)
            {
                // This is reached only when the inner catch or finally throws. It logs and returns
                // null without a dialog.
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Checks whether any row exists for the user ID, using the same procedure and parameters
        /// as SelectByUsuarioid.
        /// </summary>
        public static bool ExistByUsuarioid(decimal usuarioid)
        {
            SqlDataReader dr = null; List<AccesosPerfiles> accesosperfiless;
            try
            {
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            connection.Open();
                            accesosperfiless = new List<AccesosPerfiles>();
                            cmd.Connection = connection;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "proc_AccesosPerfilesLoadDynamically";
                            cmd.CommandTimeout = 10;
                            cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
                            cmd.Parameters.AddWithValue("@ModuloID", DBNull.Value);
                            cmd.Parameters.AddWithValue("@ModuloAcceso", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Alta", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Modificacion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Baja", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Consulta", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Autorizacion", DBNull.Value);
                            // Only @Usuarioid carries a value. Every other filter is DBNull.Value.
                            cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
                            dr = cmd.ExecuteReader();
                            // The first successful Read is enough to answer true. An empty result
                            // gives false.
                            if (dr.Read())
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
                    MessageBox.Show(ex.Message, "AccesosPerfilesDA->ExistByAccesosPerfiles");
                    // A caught failure is reported as true, indistinguishable from an existing
                    // row.
                    return true;
                }
                finally
                {
                    // dr is null if the failure came before ExecuteReader, so closing is skipped
                    // in that case.
                    if (dr != null)
                        dr.Close();
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // The outer handler likewise returns true without showing a dialog.
                return true;
            }
        }

        /// <summary>
        /// Busca los registros especificos
        /// <b>Fecha: </b>26/Jul/2012<br></br>
        /// </summary>
        /// <param name="moduloid">Identificador del módulo.</param>
        /// <param name="usuarioid">Identificador del usuario.</param>
        /// <returns>Retorna una lista con el tipo de elementos de busqueda</returns>
        public static List<AccesosPerfiles> SelectBy(decimal moduloid, decimal usuarioid)
        {
            // Unlike the single-filter searches, this method has a single try. An exception thrown
            // by MessageBox.Show in the catch, or by dr.Close in the finally, is not caught here
            // and reaches the caller.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // Opening can fail, for example with a connection or login error, and that
                        // lands in the catch, which returns null.
                        connection.Open();
                        List<AccesosPerfiles> accesosperfiless = new List<AccesosPerfiles>();
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_AccesosPerfilesLoadDynamically";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
                        // Both @ModuloID and @Usuarioid carry values, so the procedure receives
                        // two filters. A -1 passed in by SelectBy(ICRUD) is sent as an ordinary
                        // value.
                        cmd.Parameters.AddWithValue("@ModuloID", moduloid);
                        cmd.Parameters.AddWithValue("@ModuloAcceso", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Alta", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Modificacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Baja", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Consulta", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Autorizacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
                        // ExecuteReader runs the procedure. Rows are then pulled one at a time
                        // while the connection stays open.
                        dr = cmd.ExecuteReader();
                        // Each row is mapped with the same IsDBNull-guarded conversions used by
                        // every reader in this class.
                        while (dr.Read())
                        {
                            AccesosPerfiles accesosperfiles = new AccesosPerfiles();
                            if (!Convert.IsDBNull(dr["Generadorid"])) accesosperfiles.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
                            if (!Convert.IsDBNull(dr["Creadopor"])) accesosperfiles.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
                            if (!Convert.IsDBNull(dr["Creadoel"])) accesosperfiles.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
                            if (!Convert.IsDBNull(dr["Modificadopor"])) accesosperfiles.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
                            if (!Convert.IsDBNull(dr["Modificadoel"])) accesosperfiles.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
                            if (!Convert.IsDBNull(dr["ModuloID"])) accesosperfiles.ModuloID = Convert.ToDecimal(dr["ModuloID"]);
                            if (!Convert.IsDBNull(dr["ModuloAcceso"])) accesosperfiles.ModuloAcceso = dr["ModuloAcceso"].ToString();
                            if (!Convert.IsDBNull(dr["Alta"])) accesosperfiles.Alta = dr["Alta"].ToString();
                            if (!Convert.IsDBNull(dr["Modificacion"])) accesosperfiles.Modificacion = dr["Modificacion"].ToString();
                            if (!Convert.IsDBNull(dr["Baja"])) accesosperfiles.Baja = dr["Baja"].ToString();
                            if (!Convert.IsDBNull(dr["Consulta"])) accesosperfiles.Consulta = dr["Consulta"].ToString();
                            if (!Convert.IsDBNull(dr["Autorizacion"])) accesosperfiles.Autorizacion = dr["Autorizacion"].ToString();
                            if (!Convert.IsDBNull(dr["Usuarioid"])) accesosperfiles.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]);
                            accesosperfiless.Add(accesosperfiles);
                        }
                        // When nothing matches, the list is returned empty rather than as null.
                        return accesosperfiless;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and shown with the caption SelectBy, which the
                // thirteen-argument overload and SelectByModulo also use.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AccesosPerfilesDA->SelectBy");
                // null here means the search failed, not that nothing matched.
                return null;
            }
            finally
            {
                // The finally clause runs after the using blocks have disposed the connection. It
                // closes the reader only if one was created.
                if (dr != null)
                    dr.Close();
            }
        }

        /// <summary>
        /// Busca los registros especificos
        /// <b>Fecha: </b>26/Jul/2012<br></br>
        /// </summary>
        /// <param name="generadorid">Identificador del registro.</param>
        /// <param name="creadopor">Usuario que creó el registro.</param>
        /// <param name="creadoel">Fecha de creación.</param>
        /// <param name="modificadopor">Usuario que modificó el registro.</param>
        /// <param name="modificadoel">Fecha de modificación.</param>
        /// <param name="moduloid">Identificador del módulo.</param>
        /// <param name="moduloacceso">Acceso al módulo.</param>
        /// <param name="alta">Permiso de alta.</param>
        /// <param name="modificacion">Permiso de modificación.</param>
        /// <param name="baja">Permiso de baja.</param>
        /// <param name="consulta">Permiso de consulta.</param>
        /// <param name="autorizacion">Permiso de autorización.</param>
        /// <param name="usuarioid">Identificador del usuario.</param>
        /// <returns>Retorna una lista con el tipo de elementos de busqueda</returns>
        public static List<AccesosPerfiles> SelectBy(String generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel,
        decimal moduloid, String moduloacceso, String alta, String modificacion, String baja, String consulta, String autorizacion, decimal usuarioid)
        {
            // Every argument is sent as a value and none is replaced with DBNull.Value. That
            // includes the decimal and DateTime arguments, which cannot be null, so all thirteen
            // filters are always supplied.
            SqlDataReader dr = null;
            try
            {
                // The connection and command follow the same open-execute-dispose pattern as the
                // other searches.
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        connection.Open();
                        List<AccesosPerfiles> accesosperfiless = new List<AccesosPerfiles>();
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_AccesosPerfilesLoadDynamically";
                        cmd.CommandTimeout = 10;
                        // generadorid arrives as a String even though the Generadorid column is
                        // read back as a decimal. AddWithValue therefore sends it with a string
                        // type and the procedure converts it.
                        cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                        cmd.Parameters.AddWithValue("@Creadopor", creadopor);
                        // AddWithValue maps a DateTime to the SQL datetime type, whose range
                        // starts in the year 1753. A default DateTime value fails when the command
                        // executes, the catch handles it, and the method returns null.
                        cmd.Parameters.AddWithValue("@Creadoel", creadoel);
                        cmd.Parameters.AddWithValue("@Modificadopor", modificadopor);
                        cmd.Parameters.AddWithValue("@Modificadoel", modificadoel);
                        cmd.Parameters.AddWithValue("@ModuloID", moduloid);
                        // The permission arguments are strings passed as they are, and their
                        // meaning as filters is decided by the procedure.
                        cmd.Parameters.AddWithValue("@ModuloAcceso", moduloacceso);
                        cmd.Parameters.AddWithValue("@Alta", alta);
                        cmd.Parameters.AddWithValue("@Modificacion", modificacion);
                        cmd.Parameters.AddWithValue("@Baja", baja);
                        cmd.Parameters.AddWithValue("@Consulta", consulta);
                        cmd.Parameters.AddWithValue("@Autorizacion", autorizacion);
                        cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
                        // The query is sent with all thirteen parameters filled in.
                        dr = cmd.ExecuteReader();
                        // Rows are mapped exactly as in the other searches, so a column missing
                        // from the procedure's result raises an exception and ends in null.
                        while (dr.Read())
                        {
                            AccesosPerfiles accesosperfiles = new AccesosPerfiles();
                            if (!Convert.IsDBNull(dr["Generadorid"])) accesosperfiles.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
                            if (!Convert.IsDBNull(dr["Creadopor"])) accesosperfiles.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
                            if (!Convert.IsDBNull(dr["Creadoel"])) accesosperfiles.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
                            if (!Convert.IsDBNull(dr["Modificadopor"])) accesosperfiles.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
                            if (!Convert.IsDBNull(dr["Modificadoel"])) accesosperfiles.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
                            if (!Convert.IsDBNull(dr["ModuloID"])) accesosperfiles.ModuloID = Convert.ToDecimal(dr["ModuloID"]);
                            if (!Convert.IsDBNull(dr["ModuloAcceso"])) accesosperfiles.ModuloAcceso = dr["ModuloAcceso"].ToString();
                            if (!Convert.IsDBNull(dr["Alta"])) accesosperfiles.Alta = dr["Alta"].ToString();
                            if (!Convert.IsDBNull(dr["Modificacion"])) accesosperfiles.Modificacion = dr["Modificacion"].ToString();
                            if (!Convert.IsDBNull(dr["Baja"])) accesosperfiles.Baja = dr["Baja"].ToString();
                            if (!Convert.IsDBNull(dr["Consulta"])) accesosperfiles.Consulta = dr["Consulta"].ToString();
                            if (!Convert.IsDBNull(dr["Autorizacion"])) accesosperfiles.Autorizacion = dr["Autorizacion"].ToString();
                            if (!Convert.IsDBNull(dr["Usuarioid"])) accesosperfiles.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]);
                            accesosperfiless.Add(accesosperfiles);
                        }
                        // The result may be an empty list when no row meets every supplied value.
                        return accesosperfiless;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logging and the dialog follow the pattern of the other single-try methods.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AccesosPerfilesDA->SelectBy");
                // null marks a failure, as opposed to an empty result.
                return null;
            }
            finally
            {
                // The reader is closed only when ExecuteReader was reached.
                if (dr != null)
                    dr.Close();
            }
        }

        #endregion

        #region SelectAllFunction

        /// <summary>
        /// Busca todos los registros
        /// <b>Fecha: </b>26/Jul/2012<br></br>
        /// </summary>
        /// <returns>Retorna todos los registros de la tabla</returns>
        public static List<AccesosPerfiles> SelectAll()
        {
            // Loads every row through proc_AccesosPerfilesLoadAll. SelectBy(ICRUD) falls back to
            // this when it has no form or no IDs.
            SqlDataReader dr = null;
            try
            {
                // The connection lives only for this call and is disposed when the block exits.
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        connection.Open();
                        List<AccesosPerfiles> accesosperfiless = new List<AccesosPerfiles>();
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        // This procedure takes no parameters, so the command is sent without
                        // adding any.
                        cmd.CommandText = "proc_AccesosPerfilesLoadAll";
                        cmd.CommandTimeout = 10;
                        // All rows are streamed from the reader while the connection is open.
                        dr = cmd.ExecuteReader();
                        // The mapping is identical to the filtered searches. A NULL column leaves
                        // its property at the default, and a failed conversion aborts the whole
                        // load.
                        while (dr.Read())
                        {
                            AccesosPerfiles accesosperfiles = new AccesosPerfiles();
                            if (!Convert.IsDBNull(dr["Generadorid"])) accesosperfiles.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
                            if (!Convert.IsDBNull(dr["Creadopor"])) accesosperfiles.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
                            if (!Convert.IsDBNull(dr["Creadoel"])) accesosperfiles.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
                            if (!Convert.IsDBNull(dr["Modificadopor"])) accesosperfiles.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
                            if (!Convert.IsDBNull(dr["Modificadoel"])) accesosperfiles.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
                            if (!Convert.IsDBNull(dr["ModuloID"])) accesosperfiles.ModuloID = Convert.ToDecimal(dr["ModuloID"]);
                            if (!Convert.IsDBNull(dr["ModuloAcceso"])) accesosperfiles.ModuloAcceso = dr["ModuloAcceso"].ToString();
                            if (!Convert.IsDBNull(dr["Alta"])) accesosperfiles.Alta = dr["Alta"].ToString();
                            if (!Convert.IsDBNull(dr["Modificacion"])) accesosperfiles.Modificacion = dr["Modificacion"].ToString();
                            if (!Convert.IsDBNull(dr["Baja"])) accesosperfiles.Baja = dr["Baja"].ToString();
                            if (!Convert.IsDBNull(dr["Consulta"])) accesosperfiles.Consulta = dr["Consulta"].ToString();
                            if (!Convert.IsDBNull(dr["Autorizacion"])) accesosperfiles.Autorizacion = dr["Autorizacion"].ToString();
                            if (!Convert.IsDBNull(dr["Usuarioid"])) accesosperfiles.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]);
                            accesosperfiless.Add(accesosperfiles);
                        }
                        // An empty table gives an empty list. Only a caught exception gives null.
                        return accesosperfiless;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and shown in a dialog captioned SelectAll.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AccesosPerfilesDA->SelectAll");
                // Callers that loop over the result must check for null, since this is what any
                // caught failure returns.
                return null;
            }
            finally
            {
                // The reader is closed if it was opened, after the connection has been disposed.
                if (dr != null)
                    dr.Close();
            }
        }
        #endregion

        #region DeleteFunction

        /// <summary>
        /// Elimina el registro solicitado
        /// <b>Fecha: </b>26/Jul/2012<br></br>
        /// </summary>
        /// <param name="generadorid">Identificador del registro.</param>
        /// <returns>El número de registros eliminados</returns>
        public static int AccesosPerfilesDeleteById(decimal generadorid)
        {
            // Deletes by Generadorid through proc_AccesosPerfilesDelete and returns the count from
            // ExecuteNonQuery, or -1 on a caught exception.
            try
            {
                // The connection is disposed when the block exits.
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        connection.Open();
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_AccesosPerfilesDelete";
                        cmd.CommandTimeout = 10;
                        // Only the key is sent. The rows removed are whatever the procedure
                        // deletes for that key.
                        cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                        // The returned value is the affected-row count reported by the server. For
                        // example, it would be 0 when the procedure deletes nothing for an unknown
                        // key.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and shown in a dialog before -1 is returned.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AccesosPerfilesDA->AccesosPerfilesDeleteById");
                return -1;
            }
        }
        #endregion

        #region SelectByIdFunction
        /// <summary>
        /// Busca el registro por su identificador
        /// <b>Fecha: </b>26/Jul/2012<br></br>
        /// </summary>
        /// <returns>Retorna el registro encontrado o null</returns>
        public static AccesosPerfiles AccesosPerfilesSelectById(decimal generadorid)
        {
            // Fetches one record by Generadorid through proc_AccesosPerfilesLoadByPrimaryKey, or
            // returns null.
            SqlDataReader dr = null;
            try
            {
                // The connection and command are scoped to this call and disposed on return or on
                // an exception.
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        connection.Open();
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_AccesosPerfilesLoadByPrimaryKey";
                        cmd.CommandTimeout = 10;
                        // The key is the only parameter, sent as a decimal.
                        cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                        dr = cmd.ExecuteReader();
                        // Only the first row is read. If the procedure returned several rows, the
                        // rest would be ignored.
                        if (dr.Read())
                        {
                            AccesosPerfiles accesosperfiles = new AccesosPerfiles();
                            // Columns are mapped with the same IsDBNull guards as the list
                            // readers.
                            if (!Convert.IsDBNull(dr["Generadorid"])) accesosperfiles.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
                            if (!Convert.IsDBNull(dr["Creadopor"])) accesosperfiles.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
                            if (!Convert.IsDBNull(dr["Creadoel"])) accesosperfiles.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
                            if (!Convert.IsDBNull(dr["Modificadopor"])) accesosperfiles.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
                            if (!Convert.IsDBNull(dr["Modificadoel"])) accesosperfiles.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
                            if (!Convert.IsDBNull(dr["ModuloID"])) accesosperfiles.ModuloID = Convert.ToDecimal(dr["ModuloID"]);
                            if (!Convert.IsDBNull(dr["ModuloAcceso"])) accesosperfiles.ModuloAcceso = dr["ModuloAcceso"].ToString();
                            if (!Convert.IsDBNull(dr["Alta"])) accesosperfiles.Alta = dr["Alta"].ToString();
                            if (!Convert.IsDBNull(dr["Modificacion"])) accesosperfiles.Modificacion = dr["Modificacion"].ToString();
                            if (!Convert.IsDBNull(dr["Baja"])) accesosperfiles.Baja = dr["Baja"].ToString();
                            if (!Convert.IsDBNull(dr["Consulta"])) accesosperfiles.Consulta = dr["Consulta"].ToString();
                            if (!Convert.IsDBNull(dr["Autorizacion"])) accesosperfiles.Autorizacion = dr["Autorizacion"].ToString();
                            if (!Convert.IsDBNull(dr["Usuarioid"])) accesosperfiles.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]);
                            // Returning from inside the using blocks disposes them, and then the
                            // finally clause closes the reader.
                            return accesosperfiles;
                        }
                        // No row gives null. A caught exception also gives null, so a null result
                        // alone does not show which case happened.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // The dialog caption AccesosPerfilesDA->AccesosPerfiles is shared with ExistById.
                MessageBox.Show(ex.Message, "AccesosPerfilesDA->AccesosPerfiles");
                return null;
            }
            finally
            {
                // dr is null when the failure came before ExecuteReader, so closing is skipped.
                if (dr != null)
                    dr.Close();
            }
        }

        /// <summary>
        /// Indica si existe el registro con el identificador dado
        /// <b>Fecha: </b>26/Jul/2012<br></br>
        /// </summary>
        /// <returns>Retorna true si el registro existe</returns>
        public static bool ExistById(decimal generadorid)
        {
            // Checks for a record by key using the same procedure as AccesosPerfilesSelectById,
            // without mapping the row.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // Opening the connection can fail, and that case goes to the catch, which
                        // answers true.
                        connection.Open();
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_AccesosPerfilesLoadByPrimaryKey";
                        cmd.CommandTimeout = 10;
                        // The key is the only parameter sent.
                        cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                        dr = cmd.ExecuteReader();
                        // One row is enough to answer true, and no row answers false.
                        if (dr.Read())
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and shown in the same dialog caption used by
                // AccesosPerfilesSelectById.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AccesosPerfilesDA->AccesosPerfiles");
                // A caught failure is reported as true, the same answer as for an existing record.
                return true;
            }
            finally
            {
                // The reader is closed only if ExecuteReader returned one.
                if (dr != null)
                    dr.Close();
            }
        }
        #endregion

        #region ClassSelect

        /// <summary>
        /// Busca el registro del módulo para el usuario
        /// <b>Fecha: </b>26/Jul/2012<br></br>
        /// </summary>
        /// <param name="moduloid">Identificador del módulo.</param>
        /// <param name="usuarioid">Identificador del usuario.</param>
        /// <returns>Retorna el primer registro encontrado o null</returns>
        public static AccesosPerfiles SelectByModulo(decimal moduloid, decimal usuarioid)
        {
            // Returns a single record for a module and user pair, or null. It uses the same
            // two-filter query as SelectBy(moduloid, usuarioid) but keeps only the first row.
            SqlDataReader dr = null;
            try
            {
                // The connection is disposed when the block exits, including through the early
                // return of the mapped record.
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        connection.Open();
                        List<AccesosPerfiles> accesosperfiless = new List<AccesosPerfiles>();
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_AccesosPerfilesLoadDynamically";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
                        // The module ID is sent as a value together with @Usuarioid further down.
                        // Every other parameter is DBNull.Value.
                        cmd.Parameters.AddWithValue("@ModuloID", moduloid);
                        cmd.Parameters.AddWithValue("@ModuloAcceso", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Alta", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Modificacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Baja", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Consulta", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Autorizacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
                        // The reader is assigned to dr so the finally clause can close it.
                        dr = cmd.ExecuteReader();
                        // Only the first row is mapped. For example, if two rows match the same
                        // module and user, the one the procedure returns first is used and the
                        // second is never read.
                        if (dr.Read())
                        {
                            AccesosPerfiles accesosperfiles = new AccesosPerfiles();
                            // The columns are mapped with the same IsDBNull-guarded conversions
                            // used throughout this class.
                            if (!Convert.IsDBNull(dr["Generadorid"])) accesosperfiles.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
                            if (!Convert.IsDBNull(dr["Creadopor"])) accesosperfiles.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
                            if (!Convert.IsDBNull(dr["Creadoel"])) accesosperfiles.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
                            if (!Convert.IsDBNull(dr["Modificadopor"])) accesosperfiles.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
                            if (!Convert.IsDBNull(dr["Modificadoel"])) accesosperfiles.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
                            if (!Convert.IsDBNull(dr["ModuloID"])) accesosperfiles.ModuloID = Convert.ToDecimal(dr["ModuloID"]);
                            if (!Convert.IsDBNull(dr["ModuloAcceso"])) accesosperfiles.ModuloAcceso = dr["ModuloAcceso"].ToString();
                            if (!Convert.IsDBNull(dr["Alta"])) accesosperfiles.Alta = dr["Alta"].ToString();
                            if (!Convert.IsDBNull(dr["Modificacion"])) accesosperfiles.Modificacion = dr["Modificacion"].ToString();
                            if (!Convert.IsDBNull(dr["Baja"])) accesosperfiles.Baja = dr["Baja"].ToString();
                            if (!Convert.IsDBNull(dr["Consulta"])) accesosperfiles.Consulta = dr["Consulta"].ToString();
                            if (!Convert.IsDBNull(dr["Autorizacion"])) accesosperfiles.Autorizacion = dr["Autorizacion"].ToString();
                            if (!Convert.IsDBNull(dr["Usuarioid"])) accesosperfiles.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]);
                            // The record is returned as soon as it is built, without reading
                            // further rows.
                            return accesosperfiles;
                        }
                        // null means no row matched. The catch below also returns null, so callers
                        // see no difference between the two cases.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and shown with the caption SelectBy, the same caption as the
                // two SelectBy overloads.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AccesosPerfilesDA->SelectBy");
                return null;
            }
            finally
            {
                // The reader is closed after the using blocks finish, and only when ExecuteReader
                // was reached.
                if (dr != null)
                    dr.Close();
            }
        }
        #endregion
    }
}
