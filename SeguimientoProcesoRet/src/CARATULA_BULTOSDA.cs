/*
 * Moves CARATULA_BULTOS objects between the caller and SQL Server through stored procedures. The
 * write methods copy the ten properties into named parameters, and the three reading methods map
 * each result row back into a new object through the same ten column names. No state lives in the
 * class between calls: each method builds its own command on ConfiguracionProcesoRet.Connection,
 * so the methods can be called in any order. The delete and lookup methods address a row by the
 * pair NRO_LINEA and IDN_DESPACHO, while Insert and Update send the whole object.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using System.Windows.Forms;
using Privenex.Util.Log;

namespace SeguimientoProcesoRet
{
    /// <summary>
    /// Static data access for package lines of a declaration; every method opens its own
    /// connection, runs one stored procedure and reports failures by logging and showing a message
    /// box instead of throwing.
    /// </summary>
    public static class CARATULA_BULTOSDA
    {
        /// <summary>
        /// Returns the stored procedure's return value when it is zero or negative; any positive
        /// return value is logged and turned into -1, the same result as an exception.
        /// </summary>
        public static int CARATULA_BULTOSInsert(CARATULA_BULTOS caratula_bultos)
        {
            // The try also covers Open and the parameter building, so a connection failure ends in
            // the catch with -1, the same value a positive procedure return produces further down.
            try
            {
                // The connection is disposed at the end of the using block, so each call opens and
                // closes its own connection.
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // A null caratula_bultos is first dereferenced at the first AddWithValue,
                        // after Open, so it raises inside the try and also comes back as -1
                        // instead of reaching the caller as an exception.
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CARATULA_BULTOSInsert";
                        // CommandTimeout is in seconds, against a library default of 30. A
                        // procedure running past 90 seconds raises a SqlException, which the catch
                        // turns into -1.
                        cmd.CommandTimeout = 90;
                        // With CommandType.StoredProcedure these parameters are matched to the
                        // procedure by name, not by position. AddWithValue infers each SQL type
                        // from the .NET type of the property value.
                        cmd.Parameters.AddWithValue("@NRO_LINEA", caratula_bultos.NRO_LINEA);
                        cmd.Parameters.AddWithValue("@CODIGO_EMBALAJE", caratula_bultos.CODIGO_EMBALAJE);
                        cmd.Parameters.AddWithValue("@TIPO_EMBALAJE", caratula_bultos.TIPO_EMBALAJE);
                        cmd.Parameters.AddWithValue("@NRO_BULTOS", caratula_bultos.NRO_BULTOS);
                        cmd.Parameters.AddWithValue("@CANTIDAD_BULTOS_DECLARADOS", caratula_bultos.CANTIDAD_BULTOS_DECLARADOS);
                        cmd.Parameters.AddWithValue("@CANTIDAD_UNIDAD_MEDIDA", caratula_bultos.CANTIDAD_UNIDAD_MEDIDA);
                        cmd.Parameters.AddWithValue("@UNIDAD_MEDIDA", caratula_bultos.UNIDAD_MEDIDA);
                        cmd.Parameters.AddWithValue("@CANTIDAD_DECLARADA", caratula_bultos.CANTIDAD_DECLARADA);
                        cmd.Parameters.AddWithValue("@CANTIDAD_DISPONIBLE", caratula_bultos.CANTIDAD_DISPONIBLE);
                        cmd.Parameters.AddWithValue("@IDN_DESPACHO", caratula_bultos.IDN_DESPACHO);
                        // AddWithValue keeps a null property as a null Value, which SqlClient
                        // treats as a parameter not supplied. This loop swaps each null for
                        // DBNull.Value so the procedure receives SQL NULL. It runs before @Return
                        // is added, so it visits only the ten input parameters.
                        foreach (SqlParameter parameter in cmd.Parameters)
                            if (parameter.Value == null) parameter.Value = DBNull.Value;
                        // Without a parameter with direction ReturnValue the procedure's RETURN
                        // value would not be readable after execution.
                        SqlParameter objRet = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        objRet.Direction = ParameterDirection.ReturnValue;

                        // The return parameter is filled only once execution has finished. The
                        // rows-affected count that ExecuteNonQuery returns is not used here.
                        cmd.ExecuteNonQuery();

                        // A positive return value is treated as a failure, so callers only ever
                        // see zero, a negative value or -1.
                        if (Convert.ToInt32(objRet.Value) > 0)
                        {
                            // Worked example: a procedure ending in RETURN 5 reaches this branch,
                            // writes the fixed log text and yields -1. RETURN 0 yields 0 and
                            // RETURN -3 yields -3. No message box is shown on this path, unlike in
                            // the catch.
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        // A procedure that returns -1 passes through unchanged, so the caller sees
                        // the same value as on the failure paths.
                        return Convert.ToInt32(objRet.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, without its type or stack trace.
                MyLog.getLog().Error("Error:" + ex.Message);
                // MessageBox.Show blocks the calling thread until the user closes the box. The
                // caption names the class and method that failed.
                MessageBox.Show(ex.Message, "CARATULA_BULTOSDA->CARATULA_BULTOSInsert");
                return -1;
            }
        }

        /// <summary>
        /// Returns the rows-affected count from ExecuteNonQuery, or -1 on exception; a count of
        /// zero means no row matched, not an error.
        /// </summary>
        public static int CARATULA_BULTOSUpDate(CARATULA_BULTOS caratula_bultos)
        {
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CARATULA_BULTOSUpdate";
                        cmd.CommandTimeout = 90;
                        // Update sends the same ten parameters as Insert, key pair included, so
                        // the procedure finds the row from the object itself. No ReturnValue
                        // parameter is added, so any RETURN value from the procedure is not read.
                        cmd.Parameters.AddWithValue("@NRO_LINEA", caratula_bultos.NRO_LINEA);
                        cmd.Parameters.AddWithValue("@CODIGO_EMBALAJE", caratula_bultos.CODIGO_EMBALAJE);
                        cmd.Parameters.AddWithValue("@TIPO_EMBALAJE", caratula_bultos.TIPO_EMBALAJE);
                        cmd.Parameters.AddWithValue("@NRO_BULTOS", caratula_bultos.NRO_BULTOS);
                        cmd.Parameters.AddWithValue("@CANTIDAD_BULTOS_DECLARADOS", caratula_bultos.CANTIDAD_BULTOS_DECLARADOS);
                        cmd.Parameters.AddWithValue("@CANTIDAD_UNIDAD_MEDIDA", caratula_bultos.CANTIDAD_UNIDAD_MEDIDA);
                        cmd.Parameters.AddWithValue("@UNIDAD_MEDIDA", caratula_bultos.UNIDAD_MEDIDA);
                        cmd.Parameters.AddWithValue("@CANTIDAD_DECLARADA", caratula_bultos.CANTIDAD_DECLARADA);
                        cmd.Parameters.AddWithValue("@CANTIDAD_DISPONIBLE", caratula_bultos.CANTIDAD_DISPONIBLE);
                        cmd.Parameters.AddWithValue("@IDN_DESPACHO", caratula_bultos.IDN_DESPACHO);
                        // This is the same null-to-DBNull swap as in Insert. Without it, a
                        // property left null would count as a missing parameter rather than SQL
                        // NULL.
                        foreach (SqlParameter parameter in cmd.Parameters)
                            if (parameter.Value == null) parameter.Value = DBNull.Value;
                        

                        // If the procedure runs with NOCOUNT on, ExecuteNonQuery returns -1 and
                        // that cannot be told apart from the exception path.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // As in Insert, the failure is logged and shown, and -1 is returned in place of a
                // row count.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CARATULA_BULTOSDA->CARATULA_BULTOSUpDate");
                return -1;
            }
        }

        /// <summary>
        /// Always returns null, whatever the arguments are.
        /// </summary>
        public static List<CARATULA_BULTOS> SelectBy(Int32 id1, Int32 id2)
        {
            return null;
        }

        /// <summary>
        /// Every filter is passed as a string, so the typing and matching of the filters happen in
        /// the procedure.
        /// </summary>
        public static List<CARATULA_BULTOS> SelectBy(string nro_linea, string codigo_embalaje, string tipo_embalaje, string nro_bultos, string cantidad_bultos_declarados, string cantidad_unidad_medida, string unidad_medida, string cantidad_declarada, string cantidad_disponible, string idn_despacho)
        {
            // Declared outside the try so the finally block can close the reader after an
            // exception as well.
            SqlDataReader rd = null;
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        // Callers get an empty list when no row matches and null only after an
                        // exception.
                        List<CARATULA_BULTOS> lst = new List<CARATULA_BULTOS>();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CARATULA_BULTOSLoadDynamically";
                        cmd.CommandTimeout = 90;
                        // Each filter goes out exactly as passed. Unlike Insert and Update, this
                        // method has no loop that swaps nulls for DBNull.Value.
                        cmd.Parameters.AddWithValue("@NRO_LINEA", nro_linea);
                        cmd.Parameters.AddWithValue("@CODIGO_EMBALAJE", codigo_embalaje);
                        cmd.Parameters.AddWithValue("@TIPO_EMBALAJE", tipo_embalaje);
                        cmd.Parameters.AddWithValue("@NRO_BULTOS", nro_bultos);
                        cmd.Parameters.AddWithValue("@CANTIDAD_BULTOS_DECLARADOS", cantidad_bultos_declarados);
                        cmd.Parameters.AddWithValue("@CANTIDAD_UNIDAD_MEDIDA", cantidad_unidad_medida);
                        cmd.Parameters.AddWithValue("@UNIDAD_MEDIDA", unidad_medida);
                        cmd.Parameters.AddWithValue("@CANTIDAD_DECLARADA", cantidad_declarada);
                        cmd.Parameters.AddWithValue("@CANTIDAD_DISPONIBLE", cantidad_disponible);
                        cmd.Parameters.AddWithValue("@IDN_DESPACHO", idn_despacho);

                        
                        // While the reader is open it keeps the connection busy, so the command
                        // cannot run anything else until the reader is closed.
                        rd = cmd.ExecuteReader();
                        // Each Read advances one row, and one object is added per row, so the list
                        // keeps the order the procedure returns. For example, three result rows
                        // give a list of three objects.
                        while (rd.Read())
                        {
                            // A fresh object per row keeps a DBNull column from inheriting the
                            // value the previous row had.
                            CARATULA_BULTOS _caratula_bultos = new CARATULA_BULTOS();
                            // Columns that are DBNull leave the property at its default value;
                            // every other value is copied as its ToString form.
                            if (!(Convert.IsDBNull(rd["NRO_LINEA"]))) { _caratula_bultos.NRO_LINEA = rd["NRO_LINEA"].ToString(); }
                            // The reader indexer looks columns up by name. A result set missing
                            // any of these ten names throws IndexOutOfRangeException, which ends
                            // in the catch and returns null.
                            if (!(Convert.IsDBNull(rd["CODIGO_EMBALAJE"]))) { _caratula_bultos.CODIGO_EMBALAJE = rd["CODIGO_EMBALAJE"].ToString(); }
                            if (!(Convert.IsDBNull(rd["TIPO_EMBALAJE"]))) { _caratula_bultos.TIPO_EMBALAJE = rd["TIPO_EMBALAJE"].ToString(); }
                            if (!(Convert.IsDBNull(rd["NRO_BULTOS"]))) { _caratula_bultos.NRO_BULTOS = rd["NRO_BULTOS"].ToString(); }
                            if (!(Convert.IsDBNull(rd["CANTIDAD_BULTOS_DECLARADOS"]))) { _caratula_bultos.CANTIDAD_BULTOS_DECLARADOS = rd["CANTIDAD_BULTOS_DECLARADOS"].ToString(); }
                            if (!(Convert.IsDBNull(rd["CANTIDAD_UNIDAD_MEDIDA"]))) { _caratula_bultos.CANTIDAD_UNIDAD_MEDIDA = rd["CANTIDAD_UNIDAD_MEDIDA"].ToString(); }
                            if (!(Convert.IsDBNull(rd["UNIDAD_MEDIDA"]))) { _caratula_bultos.UNIDAD_MEDIDA = rd["UNIDAD_MEDIDA"].ToString(); }
                            // ToString formats non-string values with the current culture. A
                            // decimal 12.5, for example, reads back as "12,5" under a culture that
                            // uses a comma as the decimal separator.
                            if (!(Convert.IsDBNull(rd["CANTIDAD_DECLARADA"]))) { _caratula_bultos.CANTIDAD_DECLARADA = rd["CANTIDAD_DECLARADA"].ToString(); }
                            if (!(Convert.IsDBNull(rd["CANTIDAD_DISPONIBLE"]))) { _caratula_bultos.CANTIDAD_DISPONIBLE = rd["CANTIDAD_DISPONIBLE"].ToString(); }
                            if (!(Convert.IsDBNull(rd["IDN_DESPACHO"]))) { _caratula_bultos.IDN_DESPACHO = rd["IDN_DESPACHO"].ToString(); }
                            // The object is added only after all ten columns are mapped, so a
                            // failure in the middle of a row leaves that row out before the catch
                            // discards the list.
                            lst.Add(_caratula_bultos);
                        }
                        // The list is returned before the finally runs, so the reader is closed
                        // after the list is complete.
                        return lst;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any rows read before the exception are dropped along with the list, and the
                // caller gets null.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CARATULA_BULTOSDA->SelectBy");
                // Null here means failure, unlike the empty list that means no match.
                return null;

            }
            finally
            {
                // rd is still null when the failure happens before ExecuteReader, for example in
                // Open or in parameter building, so the check avoids a NullReferenceException
                // inside finally.
                if (rd != null)
                {
                    // The using blocks sit inside the try, so by the time this line runs the
                    // command and connection have already been disposed.
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// Loads every row without any filter; the same null-for-failure and empty-for-none rules
        /// apply as in SelectBy.
        /// </summary>
        public static List<CARATULA_BULTOS> SelectAll()
        {
            SqlDataReader rd = null;
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        List<CARATULA_BULTOS> lst = new List<CARATULA_BULTOS>();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        // No parameters are sent, so the procedure alone decides which rows come
                        // back and in what order.
                        cmd.CommandText = "proc_CARATULA_BULTOSLoadAll";
                        cmd.CommandTimeout = 90;
                        
                        // ExecuteReader runs without a CommandBehavior, so the reader is closed by
                        // the finally below and not by the connection's using block.
                        rd = cmd.ExecuteReader();
                        while (rd.Read())
                        {
                            CARATULA_BULTOS _caratula_bultos = new CARATULA_BULTOS();
                            // This column mapping is repeated in SelectBy and
                            // CARATULA_BULTOSSelectById. A column added to or renamed in the table
                            // has to be changed in all three places.
                            if (!(Convert.IsDBNull(rd["NRO_LINEA"]))) { _caratula_bultos.NRO_LINEA = rd["NRO_LINEA"].ToString(); }
                            if (!(Convert.IsDBNull(rd["CODIGO_EMBALAJE"]))) { _caratula_bultos.CODIGO_EMBALAJE = rd["CODIGO_EMBALAJE"].ToString(); }
                            if (!(Convert.IsDBNull(rd["TIPO_EMBALAJE"]))) { _caratula_bultos.TIPO_EMBALAJE = rd["TIPO_EMBALAJE"].ToString(); }
                            if (!(Convert.IsDBNull(rd["NRO_BULTOS"]))) { _caratula_bultos.NRO_BULTOS = rd["NRO_BULTOS"].ToString(); }
                            if (!(Convert.IsDBNull(rd["CANTIDAD_BULTOS_DECLARADOS"]))) { _caratula_bultos.CANTIDAD_BULTOS_DECLARADOS = rd["CANTIDAD_BULTOS_DECLARADOS"].ToString(); }
                            if (!(Convert.IsDBNull(rd["CANTIDAD_UNIDAD_MEDIDA"]))) { _caratula_bultos.CANTIDAD_UNIDAD_MEDIDA = rd["CANTIDAD_UNIDAD_MEDIDA"].ToString(); }
                            if (!(Convert.IsDBNull(rd["UNIDAD_MEDIDA"]))) { _caratula_bultos.UNIDAD_MEDIDA = rd["UNIDAD_MEDIDA"].ToString(); }
                            if (!(Convert.IsDBNull(rd["CANTIDAD_DECLARADA"]))) { _caratula_bultos.CANTIDAD_DECLARADA = rd["CANTIDAD_DECLARADA"].ToString(); }
                            if (!(Convert.IsDBNull(rd["CANTIDAD_DISPONIBLE"]))) { _caratula_bultos.CANTIDAD_DISPONIBLE = rd["CANTIDAD_DISPONIBLE"].ToString(); }
                            if (!(Convert.IsDBNull(rd["IDN_DESPACHO"]))) { _caratula_bultos.IDN_DESPACHO = rd["IDN_DESPACHO"].ToString(); }
                            lst.Add(_caratula_bultos);
                        }
                        // When no row comes back the loop body never runs, and the empty list is
                        // returned.
                        return lst;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CARATULA_BULTOSDA->SelectAll");
                // Null is the failure signal here as well, so callers must check for it before
                // iterating.
                return null;

            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }

        }

        /// <summary>
        /// The key is the pair of line number and declaration id; returns the affected-row count,
        /// or -1 on exception.
        /// </summary>
        public static int CARATULA_BULTOSDeleteById(string nro_linea, string idn_despacho)
        {
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Only the key pair is sent, so the procedure decides which rows match.
                        // The count returned reflects however many rows it deletes.
                        cmd.CommandText = "proc_CARATULA_BULTOSDelete";
                        cmd.CommandTimeout = 90;
                        // No null-to-DBNull swap is made for these two keys, unlike in Insert and
                        // Update.
                        cmd.Parameters.AddWithValue("@NRO_LINEA", nro_linea);
                        cmd.Parameters.AddWithValue("@IDN_DESPACHO", idn_despacho);
                        // For example, 1 means one row with this pair was removed and 0 means none
                        // matched. A procedure running with NOCOUNT on would report -1, as
                        // described for the update.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures follow the same log, message box and -1 pattern as the other write
                // methods.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CARATULA_BULTOSDA->CARATULA_BULTOSDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Returns null both when no row has this key and when an exception occurs, so callers
        /// cannot tell the two apart.
        /// </summary>
        public static CARATULA_BULTOS CARATULA_BULTOSSelectById(string nro_linea, string idn_despacho)
        {
            SqlDataReader rd = null;
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        // ExistById calls this same procedure with the same two parameters, so
                        // both methods agree on what counts as a match.
                        cmd.CommandText = "proc_CARATULA_BULTOSLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@NRO_LINEA", nro_linea);
                        cmd.Parameters.AddWithValue("@IDN_DESPACHO", idn_despacho);
                        
                        // At most one row is consumed below. The reader is closed in finally
                        // whether a row is found or not.
                        rd = cmd.ExecuteReader();
                        // Only the first row is read; any further rows the procedure returns are
                        // ignored.
                        if (rd.Read())
                        {
                            CARATULA_BULTOS _caratula_bultos = new CARATULA_BULTOS();
                            if (!(Convert.IsDBNull(rd["NRO_LINEA"]))) { _caratula_bultos.NRO_LINEA = rd["NRO_LINEA"].ToString(); }
                            if (!(Convert.IsDBNull(rd["CODIGO_EMBALAJE"]))) { _caratula_bultos.CODIGO_EMBALAJE = rd["CODIGO_EMBALAJE"].ToString(); }
                            if (!(Convert.IsDBNull(rd["TIPO_EMBALAJE"]))) { _caratula_bultos.TIPO_EMBALAJE = rd["TIPO_EMBALAJE"].ToString(); }
                            if (!(Convert.IsDBNull(rd["NRO_BULTOS"]))) { _caratula_bultos.NRO_BULTOS = rd["NRO_BULTOS"].ToString(); }
                            if (!(Convert.IsDBNull(rd["CANTIDAD_BULTOS_DECLARADOS"]))) { _caratula_bultos.CANTIDAD_BULTOS_DECLARADOS = rd["CANTIDAD_BULTOS_DECLARADOS"].ToString(); }
                            if (!(Convert.IsDBNull(rd["CANTIDAD_UNIDAD_MEDIDA"]))) { _caratula_bultos.CANTIDAD_UNIDAD_MEDIDA = rd["CANTIDAD_UNIDAD_MEDIDA"].ToString(); }
                            if (!(Convert.IsDBNull(rd["UNIDAD_MEDIDA"]))) { _caratula_bultos.UNIDAD_MEDIDA = rd["UNIDAD_MEDIDA"].ToString(); }
                            if (!(Convert.IsDBNull(rd["CANTIDAD_DECLARADA"]))) { _caratula_bultos.CANTIDAD_DECLARADA = rd["CANTIDAD_DECLARADA"].ToString(); }
                            if (!(Convert.IsDBNull(rd["CANTIDAD_DISPONIBLE"]))) { _caratula_bultos.CANTIDAD_DISPONIBLE = rd["CANTIDAD_DISPONIBLE"].ToString(); }
                            if (!(Convert.IsDBNull(rd["IDN_DESPACHO"]))) { _caratula_bultos.IDN_DESPACHO = rd["IDN_DESPACHO"].ToString(); }
                            // The object is returned from inside the try, so the finally still
                            // runs and closes the reader before the caller receives it.
                            return _caratula_bultos;
                        }
                        // Reached when the procedure returns no rows for the pair.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // The log entry and message box come before the null, so the user sees a failure
                // that the return value alone does not distinguish.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CARATULA_BULTOSDA->CARATULA_BULTOS");
                return null;
            }
            finally
            {
                // rd stays null if Open or ExecuteReader failed, so nothing is closed in that
                // case.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// Uses the same lookup procedure as CARATULA_BULTOSSelectById and only checks whether a
        /// row comes back.
        /// </summary>
        public static Boolean ExistById(string nro_linea, string idn_despacho)
        {
            SqlDataReader rd = null;
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CARATULA_BULTOSLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@NRO_LINEA", nro_linea);
                        cmd.Parameters.AddWithValue("@IDN_DESPACHO", idn_despacho);
                        
                        rd = cmd.ExecuteReader();
                        // No column is read, so the answer depends only on whether a first row
                        // exists. A row whose columns are all DBNull still counts as existing.
                        if (rd.Read())
                        {
                            return true;
                        }
                        // False comes only from a completed query that returned no rows.
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is logged and shown before the method returns.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CARATULA_BULTOSDA->CARATULA_BULTOS");
                // After an exception this returns true, so callers read a failed lookup as an
                // existing row.
                return true;
            }
            finally
            {
                if (rd != null)
                {
                    // The reader is closed here on both the true and the false return, since both
                    // leave through the finally.
                    rd.Close();
                }
            }
        }
    }
}
