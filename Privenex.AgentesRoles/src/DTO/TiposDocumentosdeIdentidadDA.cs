/*
 * Moves TiposDocumentosdeIdentidad records between the application and SQL Server through stored
 * procedures. Each operation has its own static method: insert, update, filtered and full listing,
 * delete, and lookup and existence check by Generadorid. Each method that touches the database
 * gets a connection from Configuracion.Connection inside a using block, opens it, sets a ten
 * second timeout and passes the entity's fields as named parameters. The three read paths share
 * the same column-to-property mapping and leave a property at its default when its column is NULL.
 * Errors inside each try are caught, logged through MyLog and shown in a MessageBox, and the
 * method returns a sentinel (-1, null or true) to the caller instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Privenex.AgentesRoles.Helper;
using Privenex.Util.Log;
using System.Windows.Forms;
using Privenex.Util.Crud;

namespace Privenex.AgentesRoles.DTO
{
    /// <summary>
    /// Static and stateless, so calls from any form share nothing but the connection source; every
    /// method builds and disposes its own connection and command.
    /// </summary>
    public static class TiposDocumentosdeIdentidadDA
    {
        #region TiposDocumentosdeIdentidad Create

        /// <summary>
        /// Sends all nine entity fields to the insert procedure and maps the procedure's RETURN
        /// value to the result: a positive value is logged and turned into -1, while zero or a
        /// negative value is passed through unchanged. Exceptions also yield -1, so -1 covers both
        /// a failure reported by the procedure and a failure raised in code.
        /// </summary>
        public static Int32 TiposDocumentosdeIdentidadInsert(TiposDocumentosdeIdentidad tiposdocumentosdeidentidad)
        {
            try
            {
                // Both using blocks dispose the command and connection when the method leaves the
                // block, including through the return statements inside it.
                using (SqlConnection cnn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    cnn.Open();
                    cmd.Connection = cnn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "proc_TiposDocumentosdeIdentidadInsert";
                    // CommandTimeout is in seconds, so a procedure running longer than ten seconds
                    // raises a SqlException, which the catch below turns into -1.
                    cmd.CommandTimeout = 10;
                    cmd.Parameters.AddWithValue("@Generadorid", tiposdocumentosdeidentidad.Generadorid);
                    cmd.Parameters.AddWithValue("@Creadopor", tiposdocumentosdeidentidad.Creadopor);
                    cmd.Parameters.AddWithValue("@Creadoel", tiposdocumentosdeidentidad.Creadoel);
                    cmd.Parameters.AddWithValue("@Modificadopor", tiposdocumentosdeidentidad.Modificadopor);
                    cmd.Parameters.AddWithValue("@Modificadoel", tiposdocumentosdeidentidad.Modificadoel);
                    cmd.Parameters.AddWithValue("@Documentoid", tiposdocumentosdeidentidad.Documentoid);
                    cmd.Parameters.AddWithValue("@DocumentoNombre", tiposdocumentosdeidentidad.DocumentoNombre);
                    cmd.Parameters.AddWithValue("@CodigoAfip", tiposdocumentosdeidentidad.CodigoAfip);
                    cmd.Parameters.AddWithValue("@CodigoFE", tiposdocumentosdeidentidad.CodigoFE);
                    // A ReturnValue parameter receives the integer from the procedure's RETURN
                    // statement rather than a row count. Its name is not sent as an input, so it
                    // does not need to match a declared procedure parameter.
                    SqlParameter returnParameter = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                    returnParameter.Direction = System.Data.ParameterDirection.ReturnValue;
                    // The return parameter only holds the procedure's value after execution
                    // completes, so it must be read after this call and not before.
                    cmd.ExecuteNonQuery();
                    // Example: if the procedure returns 2, this branch logs "Error" and the method
                    // yields -1; if it returns 0, the else branch yields 0.
                    if (Convert.ToInt32(returnParameter.Value) > 0)
                    {
                        MyLog.getLog().Error("Error");
                        return -1;
                    }
                    else
                    {
                        return Convert.ToInt32(returnParameter.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // MessageBox.Show is modal, so the calling UI thread waits until the user closes
                // the box before the -1 reaches the caller.
                MessageBox.Show(ex.Message, "TiposDocumentosdeIdentidadDA->TiposDocumentosdeIdentidadInsert");
                return (int)-1;
            }
        }

        #endregion

        #region TiposDocumentosdeIdentidad Update

        /// <summary>
        /// Sends the same nine fields as the insert, including Generadorid, to the update
        /// procedure. It returns what ExecuteNonQuery reports, which is the number of rows the
        /// procedure affected, or -1 when an exception is caught.
        /// </summary>
        public static Int32 TiposDocumentosdeIdentidadUpDate(TiposDocumentosdeIdentidad tiposdocumentosdeidentidad)
        {
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    cnn.Open();
                    cmd.Connection = cnn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "proc_TiposDocumentosdeIdentidadUpdate";
                    cmd.CommandTimeout = 10;
                    cmd.Parameters.AddWithValue("@Generadorid", tiposdocumentosdeidentidad.Generadorid);
                    cmd.Parameters.AddWithValue("@Creadopor", tiposdocumentosdeidentidad.Creadopor);
                    cmd.Parameters.AddWithValue("@Creadoel", tiposdocumentosdeidentidad.Creadoel);
                    cmd.Parameters.AddWithValue("@Modificadopor", tiposdocumentosdeidentidad.Modificadopor);
                    cmd.Parameters.AddWithValue("@Modificadoel", tiposdocumentosdeidentidad.Modificadoel);
                    cmd.Parameters.AddWithValue("@Documentoid", tiposdocumentosdeidentidad.Documentoid);
                    cmd.Parameters.AddWithValue("@DocumentoNombre", tiposdocumentosdeidentidad.DocumentoNombre);
                    cmd.Parameters.AddWithValue("@CodigoAfip", tiposdocumentosdeidentidad.CodigoAfip);
                    cmd.Parameters.AddWithValue("@CodigoFE", tiposdocumentosdeidentidad.CodigoFE);
                    // No return parameter is registered here, so any RETURN value from the update
                    // procedure is ignored and only the affected-row count comes back.
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TiposDocumentosdeIdentidadDA->TiposDocumentosdeIdentidadUpDate");
                return (int)-1;
            }
        }

        #endregion

        #region TiposDocumentosdeIdentidad Select
        /// <summary>
        /// With no form, the result is the full list from SelectAll. Otherwise the form's two ids,
        /// from getID and getID2, are forwarded to the two-int overload and its result is returned
        /// as is.
        /// </summary>
        public static List<TiposDocumentosdeIdentidad> SelectBy(ICRUD form)
        {
            if (form == null)
            {
                return SelectAll();
            }
            else
            {
                return SelectBy(form.getID(), form.getID2());
            }
        }
        public static List<TiposDocumentosdeIdentidad> SelectBy(Int32 id1, Int32 id2)
        {
            return null;
        }

        /// <summary>
        /// Passes every field as a filter to the LoadDynamically procedure and maps each returned
        /// row into a new entity. The result is an empty list when no row matches and null when an
        /// exception is caught, so callers must check for null before iterating.
        /// </summary>
        public static List<TiposDocumentosdeIdentidad> SelectBy(
            decimal generadorid
            ,
            string creadopor
            ,
            DateTime creadoel
            ,
            string modificadopor
            ,
            DateTime modificadoel
            ,
            decimal documentoid
            ,
            string documentonombre
            ,
            decimal codigoafip
            ,
            Int16 codigofe

        )
        {
            // Declared outside the try so the finally block can close it even when mapping throws
            // partway through the rows.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    cnn.Open();
                    List<TiposDocumentosdeIdentidad> _list = new List<TiposDocumentosdeIdentidad>();
                    cmd.Connection = cnn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "proc_TiposDocumentosdeIdentidadLoadDynamically";
                    cmd.CommandTimeout = 10;
                    cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                    cmd.Parameters.AddWithValue("@Creadopor", creadopor);
                    cmd.Parameters.AddWithValue("@Creadoel", creadoel);
                    cmd.Parameters.AddWithValue("@Modificadopor", modificadopor);
                    cmd.Parameters.AddWithValue("@Modificadoel", modificadoel);
                    cmd.Parameters.AddWithValue("@Documentoid", documentoid);
                    cmd.Parameters.AddWithValue("@DocumentoNombre", documentonombre);
                    cmd.Parameters.AddWithValue("@CodigoAfip", codigoafip);
                    cmd.Parameters.AddWithValue("@CodigoFE", codigofe);
                    // The reader stays tied to the open connection, so every row must be consumed
                    // inside the using block before the connection is disposed.
                    reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        TiposDocumentosdeIdentidad tiposdocumentosdeidentidad = new TiposDocumentosdeIdentidad();
                        // Each column is copied only when it is not DBNull. A NULL column leaves
                        // the property at whatever the parameterless constructor set, so the
                        // mapping never fails on nullable columns.
                        if (Convert.IsDBNull(reader["Generadorid"]) == false)
                        {
                            tiposdocumentosdeidentidad.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
                        }
                        if (Convert.IsDBNull(reader["Creadopor"]) == false)
                        {
                            tiposdocumentosdeidentidad.Creadopor = reader["Creadopor"].ToString();
                        }
                        if (Convert.IsDBNull(reader["Creadoel"]) == false)
                        {
                            tiposdocumentosdeidentidad.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
                        }
                        if (Convert.IsDBNull(reader["Modificadopor"]) == false)
                        {
                            tiposdocumentosdeidentidad.Modificadopor = reader["Modificadopor"].ToString();
                        }
                        if (Convert.IsDBNull(reader["Modificadoel"]) == false)
                        {
                            tiposdocumentosdeidentidad.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
                        }
                        if (Convert.IsDBNull(reader["Documentoid"]) == false)
                        {
                            tiposdocumentosdeidentidad.Documentoid = Convert.ToDecimal(reader["Documentoid"]);
                        }
                        if (Convert.IsDBNull(reader["DocumentoNombre"]) == false)
                        {
                            tiposdocumentosdeidentidad.DocumentoNombre = reader["DocumentoNombre"].ToString();
                        }
                        if (Convert.IsDBNull(reader["CodigoAfip"]) == false)
                        {
                            tiposdocumentosdeidentidad.CodigoAfip = Convert.ToDecimal(reader["CodigoAfip"]);
                        }
                        if (Convert.IsDBNull(reader["CodigoFE"]) == false)
                        {
                            // Convert.ToInt16 throws an OverflowException for a value outside
                            // -32768..32767, for example 40000. That exception lands in the catch,
                            // and the whole call returns null instead of a partial list.
                            tiposdocumentosdeidentidad.CodigoFE = Convert.ToInt16(reader["CodigoFE"]);
                        }
                        _list.Add(tiposdocumentosdeidentidad);
                    }
                    // Rows are added in the order the procedure returns them; no sorting happens
                    // in code.
                    return _list;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TiposDocumentosdeIdentidadDA->SelectBy");
                // Returning null on error while an empty match returns an empty list lets callers
                // tell "nothing found" from "query failed".
                return null;
            }
            finally
            {
                // The reader is closed here on the success and error paths alike; by then the
                // using block has already released the command and connection.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        #endregion

        #region TiposDocumentosdeIdentidad SelectAll
        /// <summary>
        /// Runs the LoadAll procedure with no parameters and maps every row with the same
        /// NULL-skipping rules as SelectBy. It returns an empty list for an empty table and null on
        /// any caught error.
        /// </summary>
        public static List<TiposDocumentosdeIdentidad> SelectAll()
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    cnn.Open();
                    List<TiposDocumentosdeIdentidad> _list = new List<TiposDocumentosdeIdentidad>();
                    cmd.Connection = cnn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "proc_TiposDocumentosdeIdentidadLoadAll";
                    cmd.CommandTimeout = 10;
                    reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        TiposDocumentosdeIdentidad tiposdocumentosdeidentidad = new TiposDocumentosdeIdentidad();
                        if (Convert.IsDBNull(reader["Generadorid"]) == false)
                        {
                            tiposdocumentosdeidentidad.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
                        }
                        if (Convert.IsDBNull(reader["Creadopor"]) == false)
                        {
                            tiposdocumentosdeidentidad.Creadopor = reader["Creadopor"].ToString();
                        }
                        if (Convert.IsDBNull(reader["Creadoel"]) == false)
                        {
                            tiposdocumentosdeidentidad.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
                        }
                        if (Convert.IsDBNull(reader["Modificadopor"]) == false)
                        {
                            tiposdocumentosdeidentidad.Modificadopor = reader["Modificadopor"].ToString();
                        }
                        if (Convert.IsDBNull(reader["Modificadoel"]) == false)
                        {
                            tiposdocumentosdeidentidad.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
                        }
                        if (Convert.IsDBNull(reader["Documentoid"]) == false)
                        {
                            tiposdocumentosdeidentidad.Documentoid = Convert.ToDecimal(reader["Documentoid"]);
                        }
                        if (Convert.IsDBNull(reader["DocumentoNombre"]) == false)
                        {
                            tiposdocumentosdeidentidad.DocumentoNombre = reader["DocumentoNombre"].ToString();
                        }
                        if (Convert.IsDBNull(reader["CodigoAfip"]) == false)
                        {
                            tiposdocumentosdeidentidad.CodigoAfip = Convert.ToDecimal(reader["CodigoAfip"]);
                        }
                        if (Convert.IsDBNull(reader["CodigoFE"]) == false)
                        {
                            tiposdocumentosdeidentidad.CodigoFE = Convert.ToInt16(reader["CodigoFE"]);
                        }
                        _list.Add(tiposdocumentosdeidentidad);
                    }
                    return _list;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TiposDocumentosdeIdentidadDA->SelectAll");
                // Null here, unlike the empty list for zero rows, signals that the load failed, so
                // callers treating null as empty will hide database errors.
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

        #region TiposDocumentosdeIdentidad Delete

        /// <summary>
        /// Deletes by Generadorid alone and returns the affected-row count from ExecuteNonQuery.
        /// For example, 0 means no row had that id and 1 means one row was removed, while -1 comes
        /// from the catch.
        /// </summary>
        public static Int32 TiposDocumentosdeIdentidadDeleteById(decimal generadorid)
        {
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    cnn.Open();
                    cmd.Connection = cnn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "proc_TiposDocumentosdeIdentidadDelete";
                    cmd.CommandTimeout = 10;
                    cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                    // The count returned is the one the procedure itself reports, so it reflects
                    // whatever statements the delete procedure runs for that id.
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TiposDocumentosdeIdentidadDA->TiposDocumentosdeIdentidadDeleteById");
                return (int)-1;
            }
        }

        #endregion

        #region TiposDocumentosdeIdentidad FindByPk
        /// <summary>
        /// Loads one entity by Generadorid. Only the first row from the procedure is read and
        /// mapped; any further rows are ignored.
        /// </summary>
        public static TiposDocumentosdeIdentidad TiposDocumentosdeIdentidadSelectById(decimal generadorid)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    cnn.Open();
                    cmd.Connection = cnn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "proc_TiposDocumentosdeIdentidadLoadByPrimaryKey";
                    cmd.CommandTimeout = 10;
                    cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                    reader = cmd.ExecuteReader();
                    // A single Read is enough because Generadorid is passed as the primary-key
                    // lookup; if it advances, the one row is mapped and returned directly from
                    // inside the using block.
                    if (reader.Read())
                    {
                        TiposDocumentosdeIdentidad tiposdocumentosdeidentidad = new TiposDocumentosdeIdentidad();
                        if (Convert.IsDBNull(reader["Generadorid"]) == false)
                        {
                            tiposdocumentosdeidentidad.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
                        }
                        if (Convert.IsDBNull(reader["Creadopor"]) == false)
                        {
                            tiposdocumentosdeidentidad.Creadopor = reader["Creadopor"].ToString();
                        }
                        if (Convert.IsDBNull(reader["Creadoel"]) == false)
                        {
                            tiposdocumentosdeidentidad.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
                        }
                        if (Convert.IsDBNull(reader["Modificadopor"]) == false)
                        {
                            tiposdocumentosdeidentidad.Modificadopor = reader["Modificadopor"].ToString();
                        }
                        if (Convert.IsDBNull(reader["Modificadoel"]) == false)
                        {
                            tiposdocumentosdeidentidad.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
                        }
                        if (Convert.IsDBNull(reader["Documentoid"]) == false)
                        {
                            tiposdocumentosdeidentidad.Documentoid = Convert.ToDecimal(reader["Documentoid"]);
                        }
                        if (Convert.IsDBNull(reader["DocumentoNombre"]) == false)
                        {
                            tiposdocumentosdeidentidad.DocumentoNombre = reader["DocumentoNombre"].ToString();
                        }
                        if (Convert.IsDBNull(reader["CodigoAfip"]) == false)
                        {
                            tiposdocumentosdeidentidad.CodigoAfip = Convert.ToDecimal(reader["CodigoAfip"]);
                        }
                        if (Convert.IsDBNull(reader["CodigoFE"]) == false)
                        {
                            tiposdocumentosdeidentidad.CodigoFE = Convert.ToInt16(reader["CodigoFE"]);
                        }
                        return tiposdocumentosdeidentidad;
                    }
                    // No row for the id gives null, the same value the catch returns, so a null
                    // result alone does not show whether the id is missing or the query failed.
                    return null;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TiposDocumentosdeIdentidadDA->TiposDocumentosdeIdentidad");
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

        #region TiposDocumentosdeIdentidad FindByPk
        /// <summary>
        /// Reuses the primary-key load procedure and checks only whether it yields at least one
        /// row, without reading any column. A found row gives true and an empty result gives false.
        /// </summary>
        public static bool ExistById(decimal generadorid)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    cnn.Open();
                    cmd.Connection = cnn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "proc_TiposDocumentosdeIdentidadLoadByPrimaryKey";
                    cmd.CommandTimeout = 10;
                    cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                    reader = cmd.ExecuteReader();
                    // The row's columns are never touched, so changes to the procedure's column
                    // list do not affect this check as long as it still returns a row for an
                    // existing id.
                    if (reader.Read())
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "TiposDocumentosdeIdentidadDA->TiposDocumentosdeIdentidad");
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
        #endregion
    }
}
