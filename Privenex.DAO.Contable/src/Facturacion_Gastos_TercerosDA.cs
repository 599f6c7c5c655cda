/*
 * Moves Facturacion_Gastos_Terceros records between the application and SQL Server stored
 * procedures: one insert, one update, one delete keyed on Carpeta, and several lookups that copy
 * result columns onto new record objects. Each public method builds its own SqlCommand of type
 * StoredProcedure with a 90-second timeout, binds either the record's nine fields or a Carpeta
 * value with optional filters, runs it, and returns a code, a count, a flag, one record or a list.
 * The methods share no state and need no call order. Caught failures are logged and reach callers
 * as -1, null or true.
 */
using Privenex.DAO.Contable;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Privenex.DAO.Contable
{
    /// <summary>
    /// All members are static; each method opens its own connection from Configuracion.Connection
    /// and disposes it before returning, so no connection or reader outlives a single call.
    /// </summary>
    public static class Facturacion_Gastos_TercerosDA
    {
        /// <summary>
        /// Return contract: a failure is reported as -1, whether it comes from an exception or from
        /// a positive return code; otherwise the procedure's own return value is passed back, which
        /// leaves zero or negative values for success.
        /// </summary>
        public static int Facturacion_Gastos_TercerosInsert(Facturacion_Gastos_Terceros facturacion_gastos_terceros)
        {
            // result is assigned only in the catch block; each successful path returns from inside
            // the using blocks, so the final return statement is reached only after an exception
            // has been caught.
            int result;
            try
            {
                // Both using blocks dispose their object when control leaves them, including
                // through the return statements inside, so the connection is closed before the
                // result reaches the caller on every path.
                using (var conexion = Configuracion.Connection)
                using (var comando = new System.Data.SqlClient.SqlCommand())
                {
                    // The connection must be opened before ExecuteNonQuery, because SqlCommand
                    // throws on a closed connection.
                    conexion.Open();

                    comando.Connection = conexion;
                    // With CommandType.StoredProcedure, CommandText is taken as a procedure name
                    // and parameters are bound by name, so each @ name below must match a
                    // parameter the procedure declares, while the order in which they are added
                    // does not matter.
                    comando.CommandType = System.Data.CommandType.StoredProcedure;
                    comando.CommandText = "proc_Facturacion_Gastos_TercerosInsert";
                    // CommandTimeout is counted in seconds; 90 replaces the 30-second default, and
                    // a procedure that runs longer makes ExecuteNonQuery throw a SqlException that
                    // ends in the catch below as -1.
                    comando.CommandTimeout = 90;
                    // AddWithValue takes each SQL type from the runtime value of the property, so
                    // changing a property's CLR type on the record also changes the type sent to
                    // the procedure. A property holding a C# null, not DBNull.Value, gives a
                    // parameter that SqlClient leaves out of the call, so the procedure falls back
                    // to its declared default or fails if it has none.
                    comando.Parameters.AddWithValue("@Carpeta", facturacion_gastos_terceros.Carpeta);
                    comando.Parameters.AddWithValue("@F_Comprobante", facturacion_gastos_terceros.F_Comprobante);
                    comando.Parameters.AddWithValue("@ComprobanteNombre", facturacion_gastos_terceros.ComprobanteNombre);
                    comando.Parameters.AddWithValue("@N_Comprobante", facturacion_gastos_terceros.N_Comprobante);
                    comando.Parameters.AddWithValue("@Tipo_Concepto", facturacion_gastos_terceros.Tipo_Concepto);
                    comando.Parameters.AddWithValue("@Concepto", facturacion_gastos_terceros.Concepto);
                    comando.Parameters.AddWithValue("@SubTotal", facturacion_gastos_terceros.SubTotal);
                    comando.Parameters.AddWithValue("@IVA_Gral_orig", facturacion_gastos_terceros.IVA_Gral_orig);
                    comando.Parameters.AddWithValue("@Detalle", facturacion_gastos_terceros.Detalle);
                    // The name given to a ReturnValue parameter is not sent to the procedure;
                    // ADO.NET fills it with the integer from the procedure's RETURN statement once
                    // execution ends.
                    System.Data.SqlClient.SqlParameter returnParameter = comando.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                    // The return value can only be read once execution has finished;
                    // ExecuteNonQuery reads through to the end of the results, so the value is in
                    // place when the check below runs.
                    returnParameter.Direction = System.Data.ParameterDirection.ReturnValue;

                    // The row count that ExecuteNonQuery returns is discarded here; the result of
                    // this method comes only from the procedure's return code.
                    comando.ExecuteNonQuery();

                    // A positive return code is treated as a failure: it is logged and mapped to
                    // -1, so callers never see the actual code. For example, a return of 2 and a
                    // thrown exception both reach the caller as -1.
                    if (Convert.ToInt32(returnParameter.Value) > 0)
                    {
                                            Privenex.Util.Log.MyLog.getLog().Error ("Error");
                        return -1;
                    }
                    // Reached for codes of zero or below, which pass through unchanged: a return
                    // of 0 gives 0 and a return of -3 gives -3. A procedure that ends without an
                    // explicit RETURN value reports 0, so such a procedure yields 0 here.
                    return Convert.ToInt32(returnParameter.Value);

                }
            }
            catch (Exception ex)
            {
                                // Exceptions are not rethrown. The message is logged and also
                                // shown in a modal box, so this method has to run on a thread that
                                // can show UI, and callers only learn of the failure through the
                                // -1.
                                Privenex.Util.Log.MyLog.getLog().Error ("Error:" + ex.Message);
                // The caption names the class and method, which is the only indication of the
                // failing call that the user sees.
                MessageBox.Show(ex.Message, "Facturacion_Gastos_TercerosDA->Facturacion_Gastos_TercerosInsert");
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Sends the same nine fields as the insert and returns the count from ExecuteNonQuery,
        /// which is the number of affected rows, or -1 when the procedure turns off row counting.
        /// Exceptions also return -1, so that value alone does not tell a caller that the call
        /// failed.
        /// </summary>
        public static int Facturacion_Gastos_TercerosUpDate(Facturacion_Gastos_Terceros facturacion_gastos_terceros)
        {
            // No ReturnValue parameter is attached here, unlike the insert, so a RETURN code from
            // the update procedure never reaches this method; only the affected-row count does.
            try
            {
                using (var conexion = Configuracion.Connection)
                using (var comando = new System.Data.SqlClient.SqlCommand())
                {
                    conexion.Open();

                    comando.Connection = conexion;
                    comando.CommandType = System.Data.CommandType.StoredProcedure;
                    // No separate key parameter is sent; the procedure receives only the nine
                    // record fields and selects the row to change from them on the database side.
                    comando.CommandText = "proc_Facturacion_Gastos_TercerosUpdate";
                    comando.CommandTimeout = 90;
                    comando.Parameters.AddWithValue("@Carpeta", facturacion_gastos_terceros.Carpeta);
                    comando.Parameters.AddWithValue("@F_Comprobante", facturacion_gastos_terceros.F_Comprobante);
                    comando.Parameters.AddWithValue("@ComprobanteNombre", facturacion_gastos_terceros.ComprobanteNombre);
                    comando.Parameters.AddWithValue("@N_Comprobante", facturacion_gastos_terceros.N_Comprobante);
                    comando.Parameters.AddWithValue("@Tipo_Concepto", facturacion_gastos_terceros.Tipo_Concepto);
                    comando.Parameters.AddWithValue("@Concepto", facturacion_gastos_terceros.Concepto);
                    comando.Parameters.AddWithValue("@SubTotal", facturacion_gastos_terceros.SubTotal);
                    comando.Parameters.AddWithValue("@IVA_Gral_orig", facturacion_gastos_terceros.IVA_Gral_orig);
                    comando.Parameters.AddWithValue("@Detalle", facturacion_gastos_terceros.Detalle);
                    // Leaving the using blocks through this return disposes the command and the
                    // connection before the count reaches the caller. With row counting on, an
                    // update that changes one row returns 1 and one that matches nothing returns
                    // 0.
                    return comando.ExecuteNonQuery();

                }

            }
            catch (Exception ex)
            {
                                Privenex.Util.Log.MyLog.getLog().Error ("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gastos_TercerosDA->Facturacion_Gastos_TercerosUpDate");
                return -1;
            }
        }

        /// <summary>
        /// Loads the rows for one Carpeta value through sp_Facturacion_Gastos_Terceros_Consulta_SG.
        /// It returns an empty list when nothing matches and null when the inner catch has handled
        /// an exception, so callers must check for null before iterating.
        /// </summary>
        public static List<Facturacion_Gastos_Terceros> SelectByCarpeta(string carpeta)
        {
            try
            {
                // The reader is declared outside the using blocks so that the finally clause can
                // close it on every path, including an exception thrown partway through reading.
                System.Data.SqlClient.SqlDataReader dr = null;
                try
                {
                    using (var conexion = Configuracion.Connection)
                    using (var comando = new System.Data.SqlClient.SqlCommand())
                    {
                        conexion.Open();
                        // The list is created before the query runs, so a Carpeta with no rows
                        // yields an empty list, which the caller can tell apart from the null of
                        // the error path.
                        List<Facturacion_Gastos_Terceros> li = new List<Facturacion_Gastos_Terceros>();

                        comando.Connection = conexion;
                        comando.CommandType = System.Data.CommandType.StoredProcedure;
                        comando.CommandText = "sp_Facturacion_Gastos_Terceros_Consulta_SG";
                        comando.CommandTimeout = 90;
                        // This procedure names its key @Carpeta_Numero, unlike the other
                        // procedures here, which take @Carpeta; the name must match this
                        // procedure's declaration or the call fails and the method returns null.
                        comando.Parameters.AddWithValue("@Carpeta_Numero", carpeta);
                        // ExecuteReader runs the procedure and leaves the reader before the first
                        // row; each Read call moves one row forward and returns false once the
                        // rows are used up, which ends the loop.
                        dr = comando.ExecuteReader();
                        while (dr.Read())
                        {
                            // A fresh object is created for every row, so no value from an earlier
                            // row carries over into a column that is NULL in the current one.
                            Facturacion_Gastos_Terceros myFacturacion_Gastos_Terceros = new Facturacion_Gastos_Terceros();

                            // Each column is checked for DBNull before it is converted. When a
                            // column is NULL the property keeps whatever default the record type
                            // gives it, rather than causing Convert to throw.
                            if (!System.Convert.IsDBNull(dr["Carpeta"]))
                            {
                                myFacturacion_Gastos_Terceros.Carpeta = dr["Carpeta"].ToString();
                            }
                            if (!System.Convert.IsDBNull(dr["F_Comprobante"]))
                            {
                                // Convert.ToDateTime passes a DateTime column through unchanged
                                // but parses a string column with the current culture, so a text
                                // value it cannot parse throws and the whole call returns null.
                                myFacturacion_Gastos_Terceros.F_Comprobante = Convert.ToDateTime(dr["F_Comprobante"]);
                            }
                            if (!System.Convert.IsDBNull(dr["ComprobanteNombre"]))
                            {
                                myFacturacion_Gastos_Terceros.ComprobanteNombre = dr["ComprobanteNombre"].ToString();
                            }
                            if (!System.Convert.IsDBNull(dr["N_Comprobante"]))
                            {
                                // Both N_Comprobante and Tipo_Concepto are read as decimal, so the
                                // columns must hold values that Convert.ToDecimal accepts.
                                myFacturacion_Gastos_Terceros.N_Comprobante = System.Convert.ToDecimal(dr["N_Comprobante"]);
                            }
                            if (!System.Convert.IsDBNull(dr["Tipo_Concepto"]))
                            {
                                myFacturacion_Gastos_Terceros.Tipo_Concepto = System.Convert.ToDecimal(dr["Tipo_Concepto"]);
                            }
                            if (!System.Convert.IsDBNull(dr["Concepto"]))
                            {
                                myFacturacion_Gastos_Terceros.Concepto = dr["Concepto"].ToString();
                            }
                            if (!System.Convert.IsDBNull(dr["SubTotal"]))
                            {
                                // Amounts are converted to decimal, which keeps SQL decimal and
                                // money values exact instead of rounding them through binary
                                // floating point.
                                myFacturacion_Gastos_Terceros.SubTotal = System.Convert.ToDecimal(dr["SubTotal"]);
                            }
                            if (!System.Convert.IsDBNull(dr["IVA_Gral_orig"]))
                            {
                                myFacturacion_Gastos_Terceros.IVA_Gral_orig = System.Convert.ToDecimal(dr["IVA_Gral_orig"]);
                            }
                            if (!System.Convert.IsDBNull(dr["Detalle"]))
                            {
                                myFacturacion_Gastos_Terceros.Detalle = dr["Detalle"].ToString();
                            }
                            // The object is added only after all nine columns have been mapped; a
                            // failing conversion on any column abandons the rows gathered so far,
                            // and the method returns null instead of a partial list.
                            li.Add(myFacturacion_Gastos_Terceros);
                        }
                        // Leaving the using blocks disposes the command and the connection first;
                        // the finally clause then closes the reader, and the completed list is
                        // still returned.
                        return li;

                    }

                }
                catch (Exception ex)
                {
                                    Privenex.Util.Log.MyLog.getLog().Error ("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "Facturacion_Gastos_TercerosDA->SelectByFacturacion_Gastos_Terceros");
                    // The inner catch logs the error, shows it to the user and returns null. The
                    // outer catch only picks up exceptions thrown from the finally clause, and it
                    // logs them without showing anything.
                    return null;
                }
                finally
                {
                    // dr is still null when the failure happens before ExecuteReader returns, for
                    // example when Open throws, so this check keeps Close from being called on a
                    // reader that was never created.
                    if (null != dr)
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error ("Error:" + ex.Message);
                return null;
            }
        }

        public static bool ExistByCarpeta(string carpeta)
        {
            try
            {
                System.Data.SqlClient.SqlDataReader dr = null;
                try
                {
                    using (var conexion = Configuracion.Connection)
                    using (var comando = new System.Data.SqlClient.SqlCommand())
                    {
                        conexion.Open();
                        List<Facturacion_Gastos_Terceros> li = new List<Facturacion_Gastos_Terceros>();

                        comando.Connection = conexion;
                        comando.CommandType = System.Data.CommandType.StoredProcedure;
                        comando.CommandText = "proc_Facturacion_Gastos_TercerosLoadDynamically";
                        comando.CommandTimeout = 90;
                        comando.Parameters.AddWithValue("@Carpeta", carpeta);
                        // Passing DBNull for a filter leaves it out of the parameter values; how
                        // the procedure reads a NULL filter is decided on the database side.
                        comando.Parameters.AddWithValue("@F_Comprobante", DBNull.Value);
                        comando.Parameters.AddWithValue("@ComprobanteNombre", DBNull.Value);
                        comando.Parameters.AddWithValue("@N_Comprobante", DBNull.Value);
                        comando.Parameters.AddWithValue("@Tipo_Concepto", DBNull.Value);
                        comando.Parameters.AddWithValue("@Concepto", DBNull.Value);
                        comando.Parameters.AddWithValue("@SubTotal", DBNull.Value);
                        comando.Parameters.AddWithValue("@IVA_Gral_orig", DBNull.Value);
                        comando.Parameters.AddWithValue("@Detalle", DBNull.Value);
                        dr = comando.ExecuteReader();
                        // The result depends only on whether a first row exists; no column is
                        // read.
                        if (dr.Read())
                        {
                            // Returning from here still runs the finally below, which closes the
                            // reader after the using blocks have disposed the command and
                            // connection.
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    }

                }
                catch (Exception ex)
                {
                                    Privenex.Util.Log.MyLog.getLog().Error ("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "Facturacion_Gastos_TercerosDA->ExistByFacturacion_Gastos_Terceros");
                    // On failure this returns true, so a caller that treats true as "already
                    // exists" will, after an error, skip whatever it does when no rows exist.
                    return true;
                }
                finally
                {
                    if (null != dr)
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error ("Error:" + ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Performs the same lookup as ExistByCarpeta but returns the mapped rows. Returns an empty
        /// list when nothing matches and null on an exception.
        /// </summary>
        public static List<Facturacion_Gastos_Terceros> SelectBy(string carpeta)
        {
            // Unlike SelectByCarpeta, there is a single try here, so an exception thrown by
            // dr.Close in the finally clause is not caught by this method and propagates to the
            // caller.
            System.Data.SqlClient.SqlDataReader dr = null;
            try
            {

                using (var conexion = Configuracion.Connection)
                using (var comando = new System.Data.SqlClient.SqlCommand())
                {
                    conexion.Open();
                    // Created before the read loop, so a Carpeta with no matching rows comes back
                    // as an empty list rather than null.
                    List<Facturacion_Gastos_Terceros> li = new List<Facturacion_Gastos_Terceros>();

                    comando.Connection = conexion;
                    comando.CommandType = System.Data.CommandType.StoredProcedure;
                    comando.CommandText = "proc_Facturacion_Gastos_TercerosLoadDynamically";
                    comando.CommandTimeout = 90;
                    // Only @Carpeta carries a value; the other eight parameters below go as
                    // DBNull, matching ExistByCarpeta, so a true from that method corresponds to a
                    // non-empty list here when the data has not changed in between.
                    comando.Parameters.AddWithValue("@Carpeta", carpeta);
                    comando.Parameters.AddWithValue("@F_Comprobante", DBNull.Value);
                    comando.Parameters.AddWithValue("@ComprobanteNombre", DBNull.Value);
                    comando.Parameters.AddWithValue("@N_Comprobante", DBNull.Value);
                    comando.Parameters.AddWithValue("@Tipo_Concepto", DBNull.Value);
                    comando.Parameters.AddWithValue("@Concepto", DBNull.Value);
                    comando.Parameters.AddWithValue("@SubTotal", DBNull.Value);
                    comando.Parameters.AddWithValue("@IVA_Gral_orig", DBNull.Value);
                    comando.Parameters.AddWithValue("@Detalle", DBNull.Value);
                    dr = comando.ExecuteReader();
                    while (dr.Read())
                    {
                        Facturacion_Gastos_Terceros myFacturacion_Gastos_Terceros = new Facturacion_Gastos_Terceros();

                        // This mapping matches the one in SelectByCarpeta column for column. If
                        // the procedure's result lacks one of these column names, the reader's
                        // name indexer throws IndexOutOfRangeException, which ends in the catch
                        // and returns null.
                        if (!System.Convert.IsDBNull(dr["Carpeta"]))
                        {
                            myFacturacion_Gastos_Terceros.Carpeta = dr["Carpeta"].ToString();
                        }
                        if (!System.Convert.IsDBNull(dr["F_Comprobante"]))
                        {
                            myFacturacion_Gastos_Terceros.F_Comprobante = Convert.ToDateTime(dr["F_Comprobante"]);
                        }
                        if (!System.Convert.IsDBNull(dr["ComprobanteNombre"]))
                        {
                            myFacturacion_Gastos_Terceros.ComprobanteNombre = dr["ComprobanteNombre"].ToString();
                        }
                        if (!System.Convert.IsDBNull(dr["N_Comprobante"]))
                        {
                            myFacturacion_Gastos_Terceros.N_Comprobante = System.Convert.ToDecimal(dr["N_Comprobante"]);
                        }
                        if (!System.Convert.IsDBNull(dr["Tipo_Concepto"]))
                        {
                            myFacturacion_Gastos_Terceros.Tipo_Concepto = System.Convert.ToDecimal(dr["Tipo_Concepto"]);
                        }
                        if (!System.Convert.IsDBNull(dr["Concepto"]))
                        {
                            myFacturacion_Gastos_Terceros.Concepto = dr["Concepto"].ToString();
                        }
                        if (!System.Convert.IsDBNull(dr["SubTotal"]))
                        {
                            myFacturacion_Gastos_Terceros.SubTotal = System.Convert.ToDecimal(dr["SubTotal"]);
                        }
                        if (!System.Convert.IsDBNull(dr["IVA_Gral_orig"]))
                        {
                            myFacturacion_Gastos_Terceros.IVA_Gral_orig = System.Convert.ToDecimal(dr["IVA_Gral_orig"]);
                        }
                        if (!System.Convert.IsDBNull(dr["Detalle"]))
                        {
                            myFacturacion_Gastos_Terceros.Detalle = dr["Detalle"].ToString();
                        }
                        li.Add(myFacturacion_Gastos_Terceros);
                    }

                    return li;
                }

            }
            catch (Exception ex)
            {
                                Privenex.Util.Log.MyLog.getLog().Error ("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gastos_TercerosDA->SelectBy");
                return null;
            }
            finally
            {
                if (null != dr)
                {
                    dr.Close();
                }


            }
        }

        /// <summary>
        /// Every argument is sent as a value and none as DBNull, so each one reaches the procedure
        /// as a concrete filter value. Because the value types cannot be null, zero and DateTime
        /// values are also sent as they are.
        /// </summary>
        public static List<Facturacion_Gastos_Terceros> SelectBy(string carpeta, System.DateTime f_comprobante, string comprobantenombre, decimal n_comprobante, decimal tipo_concepto, string concepto, decimal subtotal, decimal iva_gral_orig, string detalle)
        {
            System.Data.SqlClient.SqlDataReader dr = null;
            try
            {

                using (var conexion = Configuracion.Connection)
                using (var comando = new System.Data.SqlClient.SqlCommand())
                {
                    conexion.Open();
                    List<Facturacion_Gastos_Terceros> li = new List<Facturacion_Gastos_Terceros>();

                    comando.Connection = conexion;
                    comando.CommandType = System.Data.CommandType.StoredProcedure;
                    comando.CommandText = "proc_Facturacion_Gastos_TercerosLoadDynamically";
                    comando.CommandTimeout = 90;
                    // Each string argument is sent as nvarchar; a null string gives a parameter
                    // with a null Value, which SqlClient leaves out of the call, so the procedure
                    // uses its declared default for it or fails if it has none.
                    comando.Parameters.AddWithValue("@Carpeta", carpeta);
                    // AddWithValue infers the SQL type from the CLR type, so this DateTime is sent
                    // as datetime, and the decimals are sent with a precision and scale taken from
                    // their values.
                    comando.Parameters.AddWithValue("@F_Comprobante", f_comprobante);
                    comando.Parameters.AddWithValue("@ComprobanteNombre", comprobantenombre);
                    comando.Parameters.AddWithValue("@N_Comprobante", n_comprobante);
                    comando.Parameters.AddWithValue("@Tipo_Concepto", tipo_concepto);
                    comando.Parameters.AddWithValue("@Concepto", concepto);
                    comando.Parameters.AddWithValue("@SubTotal", subtotal);
                    comando.Parameters.AddWithValue("@IVA_Gral_orig", iva_gral_orig);
                    comando.Parameters.AddWithValue("@Detalle", detalle);
                    // All nine values are sent together; which of them narrow the result is
                    // decided inside proc_Facturacion_Gastos_TercerosLoadDynamically, not in this
                    // method.
                    dr = comando.ExecuteReader();
                    while (dr.Read())
                    {
                        Facturacion_Gastos_Terceros myFacturacion_Gastos_Terceros = new Facturacion_Gastos_Terceros();

                        if (!System.Convert.IsDBNull(dr["Carpeta"]))
                        {
                            myFacturacion_Gastos_Terceros.Carpeta = dr["Carpeta"].ToString();
                        }
                        if (!System.Convert.IsDBNull(dr["F_Comprobante"]))
                        {
                            myFacturacion_Gastos_Terceros.F_Comprobante = Convert.ToDateTime(dr["F_Comprobante"]);
                        }
                        if (!System.Convert.IsDBNull(dr["ComprobanteNombre"]))
                        {
                            myFacturacion_Gastos_Terceros.ComprobanteNombre = dr["ComprobanteNombre"].ToString();
                        }
                        if (!System.Convert.IsDBNull(dr["N_Comprobante"]))
                        {
                            myFacturacion_Gastos_Terceros.N_Comprobante = System.Convert.ToDecimal(dr["N_Comprobante"]);
                        }
                        if (!System.Convert.IsDBNull(dr["Tipo_Concepto"]))
                        {
                            myFacturacion_Gastos_Terceros.Tipo_Concepto = System.Convert.ToDecimal(dr["Tipo_Concepto"]);
                        }
                        if (!System.Convert.IsDBNull(dr["Concepto"]))
                        {
                            myFacturacion_Gastos_Terceros.Concepto = dr["Concepto"].ToString();
                        }
                        if (!System.Convert.IsDBNull(dr["SubTotal"]))
                        {
                            myFacturacion_Gastos_Terceros.SubTotal = System.Convert.ToDecimal(dr["SubTotal"]);
                        }
                        if (!System.Convert.IsDBNull(dr["IVA_Gral_orig"]))
                        {
                            myFacturacion_Gastos_Terceros.IVA_Gral_orig = System.Convert.ToDecimal(dr["IVA_Gral_orig"]);
                        }
                        if (!System.Convert.IsDBNull(dr["Detalle"]))
                        {
                            myFacturacion_Gastos_Terceros.Detalle = dr["Detalle"].ToString();
                        }
                        li.Add(myFacturacion_Gastos_Terceros);
                    }

                    return li;
                }

            }
            catch (Exception ex)
            {
                                Privenex.Util.Log.MyLog.getLog().Error ("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gastos_TercerosDA->SelectBy");
                return null;
            }
            finally
            {
                if (null != dr)
                {
                    dr.Close();
                }


            }
        }

        /// <summary>
        /// Loads every row through the load-all procedure. The whole result set is held in memory
        /// as a single list, and null is returned on an exception.
        /// </summary>
        public static List<Facturacion_Gastos_Terceros> SelectAll()
        {
            System.Data.SqlClient.SqlDataReader dr = null;
            try
            {

                using (var conexion = Configuracion.Connection)
                using (var comando = new System.Data.SqlClient.SqlCommand())
                {
                    conexion.Open();
                    List<Facturacion_Gastos_Terceros> li = new List<Facturacion_Gastos_Terceros>();

                    comando.Connection = conexion;
                    comando.CommandType = System.Data.CommandType.StoredProcedure;
                    // No parameters are added; proc_Facturacion_Gastos_TercerosLoadAll is called
                    // as it stands.
                    comando.CommandText = "proc_Facturacion_Gastos_TercerosLoadAll";
                    comando.CommandTimeout = 90;
                    // The reader streams rows from the server while the loop runs, so the
                    // connection stays open and rows are pulled one by one until the list is
                    // complete and returned.
                    dr = comando.ExecuteReader();
                    while (dr.Read())
                    {
                        Facturacion_Gastos_Terceros myFacturacion_Gastos_Terceros = new Facturacion_Gastos_Terceros();

                        if (!System.Convert.IsDBNull(dr["Carpeta"]))
                        {
                            myFacturacion_Gastos_Terceros.Carpeta = dr["Carpeta"].ToString();
                        }
                        if (!System.Convert.IsDBNull(dr["F_Comprobante"]))
                        {
                            myFacturacion_Gastos_Terceros.F_Comprobante = Convert.ToDateTime(dr["F_Comprobante"]);
                        }
                        if (!System.Convert.IsDBNull(dr["ComprobanteNombre"]))
                        {
                            myFacturacion_Gastos_Terceros.ComprobanteNombre = dr["ComprobanteNombre"].ToString();
                        }
                        if (!System.Convert.IsDBNull(dr["N_Comprobante"]))
                        {
                            myFacturacion_Gastos_Terceros.N_Comprobante = System.Convert.ToDecimal(dr["N_Comprobante"]);
                        }
                        if (!System.Convert.IsDBNull(dr["Tipo_Concepto"]))
                        {
                            myFacturacion_Gastos_Terceros.Tipo_Concepto = System.Convert.ToDecimal(dr["Tipo_Concepto"]);
                        }
                        if (!System.Convert.IsDBNull(dr["Concepto"]))
                        {
                            myFacturacion_Gastos_Terceros.Concepto = dr["Concepto"].ToString();
                        }
                        if (!System.Convert.IsDBNull(dr["SubTotal"]))
                        {
                            myFacturacion_Gastos_Terceros.SubTotal = System.Convert.ToDecimal(dr["SubTotal"]);
                        }
                        if (!System.Convert.IsDBNull(dr["IVA_Gral_orig"]))
                        {
                            myFacturacion_Gastos_Terceros.IVA_Gral_orig = System.Convert.ToDecimal(dr["IVA_Gral_orig"]);
                        }
                        if (!System.Convert.IsDBNull(dr["Detalle"]))
                        {
                            myFacturacion_Gastos_Terceros.Detalle = dr["Detalle"].ToString();
                        }
                        li.Add(myFacturacion_Gastos_Terceros);
                    }

                    return li;

                }
            }
            catch (Exception ex)
            {
                                Privenex.Util.Log.MyLog.getLog().Error ("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gastos_TercerosDA->SelectAll");
                return null;
            }
            finally
            {
                if (null != dr)
                {
                    dr.Close();
                }


            }
        }

        /// <summary>
        /// Deletes the rows of the folder through proc_Facturacion_Gastos_TercerosDelete. Returns
        /// the affected row count, or -1 on error.
        /// </summary>
        public static int Facturacion_Gastos_TercerosDeleteById(string carpeta)
        {
            try
            {
                using (var conexion = Configuracion.Connection)
                using (var comando = new System.Data.SqlClient.SqlCommand())
                {
                    conexion.Open();

                    comando.Connection = conexion;
                    comando.CommandType = System.Data.CommandType.StoredProcedure;
                    comando.CommandText = "proc_Facturacion_Gastos_TercerosDelete";
                    // The parameter is added before CommandTimeout here, unlike the other methods;
                    // both settings only take effect at ExecuteNonQuery, so their order changes
                    // nothing.
                    comando.Parameters.AddWithValue("@Carpeta", carpeta);
                    comando.CommandTimeout = 90;
                    // The count is the number of rows SQL Server reports as affected: for example,
                    // deleting three rows for one Carpeta returns 3 and an unknown Carpeta returns
                    // 0. If the procedure turns row counting off, the count is -1, the same value
                    // the catch returns.
                    return comando.ExecuteNonQuery();

                }
            }
            catch (Exception ex)
            {
                                Privenex.Util.Log.MyLog.getLog().Error ("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gastos_TercerosDA->Facturacion_Gastos_TercerosDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Returns the first row of the folder from
        /// proc_Facturacion_Gastos_TercerosLoadByPrimaryKey, or null when there is no row or an
        /// error occurs; the two cases can't be told apart by the result.
        /// </summary>
        public static Facturacion_Gastos_Terceros Facturacion_Gastos_TercerosSelectById(string carpeta)
        {
            System.Data.SqlClient.SqlDataReader dr = null;
            try
            {

                using (var conexion = Configuracion.Connection)
                using (var comando = new System.Data.SqlClient.SqlCommand())
                {
                    conexion.Open();

                    comando.Connection = conexion;
                    comando.CommandType = System.Data.CommandType.StoredProcedure;
                    // This procedure takes only @Carpeta, unlike
                    // proc_Facturacion_Gastos_TercerosLoadDynamically, which the other key lookups
                    // call with nine parameters.
                    comando.CommandText = "proc_Facturacion_Gastos_TercerosLoadByPrimaryKey";
                    comando.Parameters.AddWithValue("@Carpeta", carpeta);
                    comando.CommandTimeout = 90;
                    dr = comando.ExecuteReader();
                    // Any rows after the first are never read; closing the reader in the finally
                    // clause discards them.
                    if (dr.Read())
                    {
                        // The record is built only when a row exists, so the caller never receives
                        // an object whose fields are all defaults for a Carpeta that has no row.
                        Facturacion_Gastos_Terceros myFacturacion_Gastos_Terceros = new Facturacion_Gastos_Terceros();

                        if (!System.Convert.IsDBNull(dr["Carpeta"]))
                        {
                            myFacturacion_Gastos_Terceros.Carpeta = dr["Carpeta"].ToString();
                        }
                        if (!System.Convert.IsDBNull(dr["F_Comprobante"]))
                        {
                            myFacturacion_Gastos_Terceros.F_Comprobante = Convert.ToDateTime(dr["F_Comprobante"]);
                        }
                        if (!System.Convert.IsDBNull(dr["ComprobanteNombre"]))
                        {
                            myFacturacion_Gastos_Terceros.ComprobanteNombre = dr["ComprobanteNombre"].ToString();
                        }
                        if (!System.Convert.IsDBNull(dr["N_Comprobante"]))
                        {
                            myFacturacion_Gastos_Terceros.N_Comprobante = System.Convert.ToDecimal(dr["N_Comprobante"]);
                        }
                        if (!System.Convert.IsDBNull(dr["Tipo_Concepto"]))
                        {
                            myFacturacion_Gastos_Terceros.Tipo_Concepto = System.Convert.ToDecimal(dr["Tipo_Concepto"]);
                        }
                        if (!System.Convert.IsDBNull(dr["Concepto"]))
                        {
                            myFacturacion_Gastos_Terceros.Concepto = dr["Concepto"].ToString();
                        }
                        if (!System.Convert.IsDBNull(dr["SubTotal"]))
                        {
                            myFacturacion_Gastos_Terceros.SubTotal = System.Convert.ToDecimal(dr["SubTotal"]);
                        }
                        if (!System.Convert.IsDBNull(dr["IVA_Gral_orig"]))
                        {
                            myFacturacion_Gastos_Terceros.IVA_Gral_orig = System.Convert.ToDecimal(dr["IVA_Gral_orig"]);
                        }
                        if (!System.Convert.IsDBNull(dr["Detalle"]))
                        {
                            myFacturacion_Gastos_Terceros.Detalle = dr["Detalle"].ToString();
                        }
                        // Returning from inside the if still runs the finally, which closes the
                        // reader before the caller receives the record.
                        return myFacturacion_Gastos_Terceros;
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                                Privenex.Util.Log.MyLog.getLog().Error ("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gastos_TercerosDA->Facturacion_Gastos_Terceros");
                return null;
            }
            finally
            {
                if (null != dr)
                {
                    dr.Close();
                }

            }
        }

        /// <summary>
        /// True when proc_Facturacion_Gastos_TercerosLoadByPrimaryKey returns at least one row for
        /// the folder; also true on error, as with ExistByCarpeta.
        /// </summary>
        public static bool ExistById(string carpeta)
        {
            System.Data.SqlClient.SqlDataReader dr = null;
            try
            {

                using (var conexion = Configuracion.Connection)
                using (var comando = new System.Data.SqlClient.SqlCommand())
                {
                    conexion.Open();

                    comando.Connection = conexion;
                    comando.CommandType = System.Data.CommandType.StoredProcedure;
                    // Same procedure and parameter as Facturacion_Gastos_TercerosSelectById, so
                    // apart from error paths this returns true exactly when that method would
                    // return a record for the same data.
                    comando.CommandText = "proc_Facturacion_Gastos_TercerosLoadByPrimaryKey";
                    comando.Parameters.AddWithValue("@Carpeta", carpeta);
                    comando.CommandTimeout = 90;
                    dr = comando.ExecuteReader();
                    if (dr.Read())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                                Privenex.Util.Log.MyLog.getLog().Error ("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gastos_TercerosDA->Facturacion_Gastos_Terceros");
                return true;
            }
            finally
            {
                if (null != dr)
                {
                    dr.Close();
                }

            }
        }

    }

}
