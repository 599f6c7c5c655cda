/*
 * Moves Facturacion_Gastos_Gravados records between the application and SQL Server stored
 * procedures, with one static method per operation. Each method gets a connection from
 * Configuracion.Connection, opens it, runs one stored procedure with a 90-second timeout, and
 * disposes the command and connection through using blocks, so no call depends on an earlier one.
 * The reading methods copy each result row column by column into a new Facturacion_Gastos_Gravados
 * and skip NULL columns. Exceptions raised while a procedure runs are caught, logged through MyLog
 * and usually shown in a modal MessageBox. The caller then gets a sentinel (-1, null or true)
 * instead of an exception.
 */
using Privenex.DAO;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Util.Log;
using System.Data;
using System.Data.SqlClient;

namespace Privenex.DAO.Contable
{
    /// <summary>
    /// Holds no fields; the methods share nothing but Configuracion.Connection and the logger, so
    /// they can be called in any order.
    /// </summary>
    public static class Facturacion_Gastos_GravadosDA
    {

        /// <summary>
        /// Sends the record's nine properties to proc_Facturacion_Gastos_GravadosInsert and returns
        /// the procedure's RETURN value, with any positive code turned into -1. Example: RETURN 0
        /// yields 0, RETURN 3 yields -1 and RETURN -2 yields -2; a caught exception also yields -1.
        /// </summary>
        public static int Facturacion_Gastos_GravadosInsert(Facturacion_Gastos_Gravados facturacion_gastos_gravados)
        {
            try
            {

                // Disposal at the end of the using block also happens on the return statements
                // inside it, so every exit path releases the connection.
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // Opened before the command is configured; if Open fails, for example
                        // because the server can't be reached, control goes straight to the catch
                        // and the method returns -1.
                        cnn.Open();

                        cmd.Connection = cnn;
                        // With StoredProcedure, CommandText is a procedure name and SqlClient
                        // binds the parameters by name, so their order here doesn't have to match
                        // the procedure's declaration.
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Facturacion_Gastos_GravadosInsert";
                        // The timeout is in seconds; a call that runs longer raises a
                        // SqlException, which the catch turns into -1.
                        cmd.CommandTimeout = 90;

               // AddWithValue infers each SQL type from the runtime value. A null property gives a
               // parameter whose Value is null, and SqlClient leaves such a parameter out of the
               // call (an explicit SQL NULL needs DBNull.Value, as ExistByCarpeta uses), so the
               // procedure then uses its default or rejects the call.
               cmd.Parameters.AddWithValue("@Carpeta", facturacion_gastos_gravados.Carpeta);
			   cmd.Parameters.AddWithValue("@F_Comprobante", facturacion_gastos_gravados.F_Comprobante);
			   cmd.Parameters.AddWithValue("@ComprobanteNombre", facturacion_gastos_gravados.ComprobanteNombre);
			   cmd.Parameters.AddWithValue("@N_Comprobante", facturacion_gastos_gravados.N_Comprobante);
			   cmd.Parameters.AddWithValue("@Tipo_Concepto", facturacion_gastos_gravados.Tipo_Concepto);
			   cmd.Parameters.AddWithValue("@Concepto", facturacion_gastos_gravados.Concepto);
			   cmd.Parameters.AddWithValue("@SubTotal", facturacion_gastos_gravados.SubTotal);
			   cmd.Parameters.AddWithValue("@IVA_Gral_orig", facturacion_gastos_gravados.IVA_Gral_orig);
			   cmd.Parameters.AddWithValue("@Detalle", facturacion_gastos_gravados.Detalle);

                        // Direction ReturnValue makes this receive the integer from the
                        // procedure's RETURN statement; SQL Server reports 0 when a procedure ends
                        // without one.
                        SqlParameter parameter = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        parameter.Direction = ParameterDirection.ReturnValue;
                        // The return value is only filled in once execution has finished, so the
                        // checks below must come after this call.
                        cmd.ExecuteNonQuery();

                        // Mensaje de errores.
                        if (Convert.ToInt32(parameter.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }

                        // Reached only for codes of 0 or below, which go back to the caller
                        // unchanged.
                        return Convert.ToInt32(parameter.Value);

                    }
                }
            }
            catch (Exception ex)
            {
                // Shown to the user as well as logged. MessageBox.Show is modal and blocks this
                // thread until it is dismissed, so the caller only gets -1 after that.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gastos_GravadosDA->Facturacion_Gastos_GravadosInsert");
                return -1;
            }
        }
        /// <summary>
        /// Sends the same nine values as the insert to proc_Facturacion_Gastos_GravadosUpdate.
        /// Unlike the insert, the result is the row count from ExecuteNonQuery rather than a RETURN
        /// code, or -1 when an exception is caught.
        /// </summary>
        public static int Facturacion_Gastos_GravadosUpDate(Facturacion_Gastos_Gravados facturacion_gastos_gravados)
        {
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Facturacion_Gastos_GravadosUpdate";
                        cmd.CommandTimeout = 90;

                        // Same parameter list and null handling as the insert, so a change to the
                        // record's fields has to be made in both methods.
                        cmd.Parameters.AddWithValue("@Carpeta", facturacion_gastos_gravados.Carpeta);
			   cmd.Parameters.AddWithValue("@F_Comprobante", facturacion_gastos_gravados.F_Comprobante);
			   cmd.Parameters.AddWithValue("@ComprobanteNombre", facturacion_gastos_gravados.ComprobanteNombre);
			   cmd.Parameters.AddWithValue("@N_Comprobante", facturacion_gastos_gravados.N_Comprobante);
			   cmd.Parameters.AddWithValue("@Tipo_Concepto", facturacion_gastos_gravados.Tipo_Concepto);
			   cmd.Parameters.AddWithValue("@Concepto", facturacion_gastos_gravados.Concepto);
			   cmd.Parameters.AddWithValue("@SubTotal", facturacion_gastos_gravados.SubTotal);
			   cmd.Parameters.AddWithValue("@IVA_Gral_orig", facturacion_gastos_gravados.IVA_Gral_orig);
			   cmd.Parameters.AddWithValue("@Detalle", facturacion_gastos_gravados.Detalle);

                        // ExecuteNonQuery returns -1 when the procedure suppresses row counts with
                        // SET NOCOUNT ON, which can't be told apart from the error result below; 0
                        // means the statements affected no rows.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and shown with this method's name as the caption, then -1 is returned.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gastos_GravadosDA->Facturacion_Gastos_GravadosUpDate");
                return -1;
            }
        }

        /// <summary>
        /// Lists every row for a folder through sp_Facturacion_Gastos_Gravados_Consulta_SG, a
        /// different procedure from the one the SelectBy overloads use. Returns an empty list when
        /// nothing matches and null on error.
        /// </summary>
        public static List<Facturacion_Gastos_Gravados> SelectByCarpeta(string carpeta)
        {
            // Declared outside the try blocks so the finally can close the reader on every exit
            // path, including when mapping a row throws.
            SqlDataReader dataReader = null;
            try
            {
                // Two nested try blocks. The inner one handles failures in the query and the
                // mapping and shows a message box. The outer one catches anything that escapes the
                // inner catch or finally, such as a failing Close or message display, logs it and
                // still returns null.
                try
                {
                    using (SqlConnection cnn = Configuracion.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            cnn.Open();

                            List<Facturacion_Gastos_Gravados> ca_lista = new List<Facturacion_Gastos_Gravados>();

                            cmd.Connection = cnn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "sp_Facturacion_Gastos_Gravados_Consulta_SG";
                            cmd.CommandTimeout = 90;

                            // This procedure takes the folder as @Carpeta_Numero, while every
                            // other method here sends @Carpeta; a parameter with the wrong name
                            // makes the call fail.
                            cmd.Parameters.AddWithValue("@Carpeta_Numero", carpeta);

                            dataReader = cmd.ExecuteReader();

                            // Each row gets a new object, so the list entries are independent;
                            // when there are no rows the loop ends at once and the method returns
                            // an empty list, not null.
                            while (dataReader.Read())
                            {
                                Facturacion_Gastos_Gravados facturacion_gastos_gravados = new Facturacion_Gastos_Gravados();
                                // A column is copied only when it isn't NULL; a NULL leaves the
                                // property at the value a new Facturacion_Gastos_Gravados starts
                                // with. A column name missing from the result set makes the
                                // indexer throw IndexOutOfRangeException, which ends in the catch
                                // and throws away the rows read so far.
                                if (!Convert.IsDBNull(dataReader["Carpeta"]))
                                {
                                    facturacion_gastos_gravados.Carpeta = dataReader["Carpeta"].ToString();
                                }
                                if (!Convert.IsDBNull(dataReader["F_Comprobante"]))
                                {
                                    // Convert.ToDateTime and Convert.ToDecimal throw when the
                                    // column holds a value of an incompatible type, which also
                                    // ends the whole read with null.
                                    facturacion_gastos_gravados.F_Comprobante = Convert.ToDateTime(dataReader["F_Comprobante"]);
                                }
                                if (!Convert.IsDBNull(dataReader["ComprobanteNombre"]))
                                {
                                    facturacion_gastos_gravados.ComprobanteNombre = dataReader["ComprobanteNombre"].ToString();
                                }
                                if (!Convert.IsDBNull(dataReader["N_Comprobante"]))
                                {
                                    // N_Comprobante and Tipo_Concepto are read as decimal, so both
                                    // integer and decimal columns convert.
                                    facturacion_gastos_gravados.N_Comprobante = Convert.ToDecimal(dataReader["N_Comprobante"]);
                                }
                                if (!Convert.IsDBNull(dataReader["Tipo_Concepto"]))
                                {
                                    facturacion_gastos_gravados.Tipo_Concepto = Convert.ToDecimal(dataReader["Tipo_Concepto"]);
                                }
                                if (!Convert.IsDBNull(dataReader["Concepto"]))
                                {
                                    facturacion_gastos_gravados.Concepto = dataReader["Concepto"].ToString();
                                }
                                if (!Convert.IsDBNull(dataReader["SubTotal"]))
                                {
                                    facturacion_gastos_gravados.SubTotal = Convert.ToDecimal(dataReader["SubTotal"]);
                                }
                                if (!Convert.IsDBNull(dataReader["IVA_Gral_orig"]))
                                {
                                    facturacion_gastos_gravados.IVA_Gral_orig = Convert.ToDecimal(dataReader["IVA_Gral_orig"]);
                                }
                                if (!Convert.IsDBNull(dataReader["Detalle"]))
                                {
                                    facturacion_gastos_gravados.Detalle = dataReader["Detalle"].ToString();
                                }
                                ca_lista.Add(facturacion_gastos_gravados);
                            }

                            // Returning from inside the using blocks disposes the command and
                            // connection first; the finally below then closes the reader.
                            return ca_lista;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Null on failure lets callers tell an error apart from an empty folder, which
                    // comes back as an empty list.
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "Facturacion_Gastos_GravadosDA->SelectByFacturacion_Gastos_Gravados");
                    return null;
                }
                finally
                {
                    // The reader is still null when the failure happened before ExecuteReader,
                    // which is why it is checked here.
                    if (dataReader != null)
                    {
                        dataReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only logged, not shown, because this path is reached only when the inner catch
                // or finally failed.
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Reports whether proc_Facturacion_Gastos_GravadosLoadDynamically returns at least one row
        /// when given the folder, with the other eight parameters sent as SQL NULL. Both error
        /// paths return true, so a failed check looks to the caller like an existing row.
        /// </summary>
        public static Boolean ExistByCarpeta(string carpeta)
        {
            SqlDataReader dataReader = null;
            try
            {
                try
                {
                    using (SqlConnection cnn = Configuracion.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            cnn.Open();

                            List<Facturacion_Gastos_Gravados> ca_lista = new List<Facturacion_Gastos_Gravados>();

                            cmd.Connection = cnn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "proc_Facturacion_Gastos_GravadosLoadDynamically";
                            cmd.CommandTimeout = 90;

                            cmd.Parameters.AddWithValue("@Carpeta",carpeta);
                            // DBNull.Value sends an explicit SQL NULL, while a C# null would leave
                            // the parameter out. The one-argument SelectBy sends the same eight
                            // NULLs, so both methods query the same rows.
                            cmd.Parameters.AddWithValue("@F_Comprobante", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@ComprobanteNombre", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@N_Comprobante", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@Tipo_Concepto", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@Concepto", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@SubTotal", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@IVA_Gral_orig", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@Detalle", System.DBNull.Value);

                            dataReader = cmd.ExecuteReader();

                            // Only the first Read matters; the remaining rows are never fetched
                            // before the reader is closed.
                            if (dataReader.Read())
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "Facturacion_Gastos_GravadosDA->ExistByFacturacion_Gastos_Gravados");
                    // True on error, so a caller that inserts only when this returns false won't
                    // insert after a failed check.
                    return true;
                }
                finally
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures raised inside the inner catch or finally; they are only logged
                // and still reported as true.
                MyLog.getLog().Error("Error:" + ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Lists every row for the folder through proc_Facturacion_Gastos_GravadosLoadDynamically,
        /// with the same parameters as ExistByCarpeta, so on the same data its list is non-empty
        /// when that method returns true without an error.
        /// </summary>
        public static List<Facturacion_Gastos_Gravados> SelectBy(string carpeta)
        {
            // This method has a single try with catch and finally, unlike SelectByCarpeta, so an
            // exception thrown by Close in the finally isn't caught and reaches the caller.
            SqlDataReader dataReader = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();

                        List<Facturacion_Gastos_Gravados> ca_lista = new List<Facturacion_Gastos_Gravados>();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Facturacion_Gastos_GravadosLoadDynamically";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@Carpeta", carpeta); 
                        cmd.Parameters.AddWithValue("@F_Comprobante", System.DBNull.Value);
                        cmd.Parameters.AddWithValue("@ComprobanteNombre", System.DBNull.Value);
                        cmd.Parameters.AddWithValue("@N_Comprobante", System.DBNull.Value);
                        cmd.Parameters.AddWithValue("@Tipo_Concepto", System.DBNull.Value);
                        cmd.Parameters.AddWithValue("@Concepto", System.DBNull.Value);
                        cmd.Parameters.AddWithValue("@SubTotal", System.DBNull.Value);
                        cmd.Parameters.AddWithValue("@IVA_Gral_orig", System.DBNull.Value);
                        cmd.Parameters.AddWithValue("@Detalle", System.DBNull.Value);

                        dataReader = cmd.ExecuteReader();

                        // Rows are mapped field by field with the same NULL checks as
                        // SelectByCarpeta.
                        while (dataReader.Read())
                        {
                            Facturacion_Gastos_Gravados facturacion_gastos_gravados = new Facturacion_Gastos_Gravados();
                            if (!Convert.IsDBNull(dataReader["Carpeta"]))
                            {
                                facturacion_gastos_gravados.Carpeta = dataReader["Carpeta"].ToString();
                            }	
                             if (!Convert.IsDBNull(dataReader["F_Comprobante"]))
                            {
                                facturacion_gastos_gravados.F_Comprobante = Convert.ToDateTime(dataReader["F_Comprobante"]);
                            }	
                             if (!Convert.IsDBNull(dataReader["ComprobanteNombre"]))
                            {
                                facturacion_gastos_gravados.ComprobanteNombre = dataReader["ComprobanteNombre"].ToString();
                            }	
                             if (!Convert.IsDBNull(dataReader["N_Comprobante"]))
                            {
                                facturacion_gastos_gravados.N_Comprobante = Convert.ToDecimal(dataReader["N_Comprobante"]);
                            }	
                             if (!Convert.IsDBNull(dataReader["Tipo_Concepto"]))
                            {
                                facturacion_gastos_gravados.Tipo_Concepto = Convert.ToDecimal(dataReader["Tipo_Concepto"]);
                            }	
                             if (!Convert.IsDBNull(dataReader["Concepto"]))
                            {
                                facturacion_gastos_gravados.Concepto = dataReader["Concepto"].ToString();
                            }	
                             if (!Convert.IsDBNull(dataReader["SubTotal"]))
                            {
                                facturacion_gastos_gravados.SubTotal = Convert.ToDecimal(dataReader["SubTotal"]);
                            }	
                             if (!Convert.IsDBNull(dataReader["IVA_Gral_orig"]))
                            {
                                facturacion_gastos_gravados.IVA_Gral_orig = Convert.ToDecimal(dataReader["IVA_Gral_orig"]);
                            }	
                             if (!Convert.IsDBNull(dataReader["Detalle"]))
                            {
                                facturacion_gastos_gravados.Detalle = dataReader["Detalle"].ToString();
                            }							
                            ca_lista.Add(facturacion_gastos_gravados);
                        }

                        // An empty list means the procedure returned no rows; null comes only from
                        // the catch below.
                        return ca_lista;
                    }
                }
            }
            catch (Exception ex)
            {
                // The nine-argument overload uses the same caption, so the message box doesn't
                // show which overload failed.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gastos_GravadosDA->SelectBy");
                return null;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }
        /// <summary>
        /// Calls the same procedure with a value from the caller for all nine parameters.
        /// f_comprobante and the decimals are value types, so they always go as real values and
        /// never as SQL NULL; only a string argument can be left out, by passing null, which drops
        /// that parameter from the call.
        /// </summary>
        public static List<Facturacion_Gastos_Gravados> SelectBy(
            string carpeta, 
            DateTime f_comprobante, 
            string comprobantenombre, 
            decimal n_comprobante, 
            decimal tipo_concepto, 
            string concepto, 
            decimal subtotal, 
            decimal iva_gral_orig, 
            string detalle)
        {
            SqlDataReader dataReader = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();

                        List<Facturacion_Gastos_Gravados> ca_lista = new List<Facturacion_Gastos_Gravados>();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Facturacion_Gastos_GravadosLoadDynamically";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                        // AddWithValue maps a DateTime to SQL datetime, whose range starts well
                        // after DateTime.MinValue, so passing default(DateTime) throws at
                        // execution and the method returns null.
                        cmd.Parameters.AddWithValue("@F_Comprobante", f_comprobante);
                        cmd.Parameters.AddWithValue("@ComprobanteNombre", comprobantenombre);
                        // A decimal 0 is sent as the number 0, so passing 0 doesn't mean "no
                        // value" to the procedure.
                        cmd.Parameters.AddWithValue("@N_Comprobante", n_comprobante);
                        cmd.Parameters.AddWithValue("@Tipo_Concepto", tipo_concepto);
                        cmd.Parameters.AddWithValue("@Concepto", concepto);
                        cmd.Parameters.AddWithValue("@SubTotal", subtotal);
                        cmd.Parameters.AddWithValue("@IVA_Gral_orig", iva_gral_orig);
                        cmd.Parameters.AddWithValue("@Detalle", detalle);
                        dataReader = cmd.ExecuteReader();

                        // Same mapping as the one-argument overload; a column added to the result
                        // set has to be added to every reader loop in this class.
                        while (dataReader.Read())
                        {
                            Facturacion_Gastos_Gravados facturacion_gastos_gravados = new Facturacion_Gastos_Gravados();
                            if (!Convert.IsDBNull(dataReader["Carpeta"]))
                            {
                                facturacion_gastos_gravados.Carpeta = dataReader["Carpeta"].ToString();
                            }
                            if (!Convert.IsDBNull(dataReader["F_Comprobante"]))
                            {
                                facturacion_gastos_gravados.F_Comprobante = Convert.ToDateTime(dataReader["F_Comprobante"]);
                            }
                            if (!Convert.IsDBNull(dataReader["ComprobanteNombre"]))
                            {
                                facturacion_gastos_gravados.ComprobanteNombre = dataReader["ComprobanteNombre"].ToString();
                            }
                            if (!Convert.IsDBNull(dataReader["N_Comprobante"]))
                            {
                                facturacion_gastos_gravados.N_Comprobante = Convert.ToDecimal(dataReader["N_Comprobante"]);
                            }
                            if (!Convert.IsDBNull(dataReader["Tipo_Concepto"]))
                            {
                                facturacion_gastos_gravados.Tipo_Concepto = Convert.ToDecimal(dataReader["Tipo_Concepto"]);
                            }
                            if (!Convert.IsDBNull(dataReader["Concepto"]))
                            {
                                facturacion_gastos_gravados.Concepto = dataReader["Concepto"].ToString();
                            }
                            if (!Convert.IsDBNull(dataReader["SubTotal"]))
                            {
                                facturacion_gastos_gravados.SubTotal = Convert.ToDecimal(dataReader["SubTotal"]);
                            }
                            if (!Convert.IsDBNull(dataReader["IVA_Gral_orig"]))
                            {
                                facturacion_gastos_gravados.IVA_Gral_orig = Convert.ToDecimal(dataReader["IVA_Gral_orig"]);
                            }
                            if (!Convert.IsDBNull(dataReader["Detalle"]))
                            {
                                facturacion_gastos_gravados.Detalle = dataReader["Detalle"].ToString();
                            }							
                            ca_lista.Add(facturacion_gastos_gravados);
                        }
                        // An empty list when nothing matches; null only from the catch.
                        return ca_lista;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gastos_GravadosDA->SelectBy");
                return null;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }
        /// <summary>
        /// Loads every row through proc_Facturacion_Gastos_GravadosLoadAll, which takes no
        /// parameters, and maps each one like the other readers. The whole result is held in memory
        /// as a single list, or null on error.
        /// </summary>
        public static List<Facturacion_Gastos_Gravados> SelectAll()
        {
            SqlDataReader dataReader = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();

                        List<Facturacion_Gastos_Gravados> ca_lista = new List<Facturacion_Gastos_Gravados>();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Facturacion_Gastos_GravadosLoadAll";
                        // The 90-second timeout covers the whole run of the procedure; a run that
                        // takes longer ends in the catch with null instead of a partial list.
                        cmd.CommandTimeout = 90;

                        dataReader = cmd.ExecuteReader();

                        // Rows are read one at a time while the connection stays open, and nothing
                        // is returned until the last row has been read.
                        while (dataReader.Read())
                        {
                            Facturacion_Gastos_Gravados facturacion_gastos_gravados = new Facturacion_Gastos_Gravados();
                            if (!Convert.IsDBNull(dataReader["Carpeta"]))
                            {
                                facturacion_gastos_gravados.Carpeta = dataReader["Carpeta"].ToString();
                            }	
                             if (!Convert.IsDBNull(dataReader["F_Comprobante"]))
                            {
                                facturacion_gastos_gravados.F_Comprobante = Convert.ToDateTime(dataReader["F_Comprobante"]);
                            }	
                             if (!Convert.IsDBNull(dataReader["ComprobanteNombre"]))
                            {
                                facturacion_gastos_gravados.ComprobanteNombre = dataReader["ComprobanteNombre"].ToString();
                            }	
                             if (!Convert.IsDBNull(dataReader["N_Comprobante"]))
                            {
                                facturacion_gastos_gravados.N_Comprobante = Convert.ToDecimal(dataReader["N_Comprobante"]);
                            }	
                             if (!Convert.IsDBNull(dataReader["Tipo_Concepto"]))
                            {
                                facturacion_gastos_gravados.Tipo_Concepto = Convert.ToDecimal(dataReader["Tipo_Concepto"]);
                            }	
                             if (!Convert.IsDBNull(dataReader["Concepto"]))
                            {
                                facturacion_gastos_gravados.Concepto = dataReader["Concepto"].ToString();
                            }	
                             if (!Convert.IsDBNull(dataReader["SubTotal"]))
                            {
                                facturacion_gastos_gravados.SubTotal = Convert.ToDecimal(dataReader["SubTotal"]);
                            }	
                             if (!Convert.IsDBNull(dataReader["IVA_Gral_orig"]))
                            {
                                facturacion_gastos_gravados.IVA_Gral_orig = Convert.ToDecimal(dataReader["IVA_Gral_orig"]);
                            }	
                             if (!Convert.IsDBNull(dataReader["Detalle"]))
                            {
                                facturacion_gastos_gravados.Detalle = dataReader["Detalle"].ToString();
                            }							
                            ca_lista.Add(facturacion_gastos_gravados);
                        }

                        return ca_lista;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gastos_GravadosDA->SelectAll");
                return null;
            }
            finally
            {
                // Runs after the using blocks have disposed the connection, both after a normal
                // return and on the error path.
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }

        /// <summary>
        /// Deletes the rows of the folder through proc_Facturacion_Gastos_GravadosDelete. Returns
        /// the affected row count, or -1 on error.
        /// </summary>
        public static int Facturacion_Gastos_GravadosDeleteById(string carpeta)
        {
            // There is no finally here because there is no reader to close; the using blocks
            // release the command and connection.
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Facturacion_Gastos_GravadosDelete";
                        // The parameter and the timeout can be set in either order, since both
                        // only take effect when the command executes.
                        cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                        cmd.CommandTimeout = 90;

                // 0 when the folder has no rows; if the procedure used SET NOCOUNT ON this would
                // be -1, the same value as the error result.
                return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and shown to the user before -1 is returned.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gastos_GravadosDA->Facturacion_Gastos_GravadosDeleteById");
                return -1;
            }
        }
        /// <summary>
        /// Returns the first row of the folder from
        /// proc_Facturacion_Gastos_GravadosLoadByPrimaryKey, or null when there is no row or an
        /// error occurs; the two cases can't be told apart by the result.
        /// </summary>
        public static Facturacion_Gastos_Gravados Facturacion_Gastos_GravadosSelectById(string carpeta)
        {
            SqlDataReader dataReader = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Facturacion_Gastos_GravadosLoadByPrimaryKey";
                        cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                        cmd.CommandTimeout = 90;

                        dataReader = cmd.ExecuteReader();

                        if (dataReader.Read())
                        {
                            // Mapped with the same NULL checks as the list readers, so a NULL
                            // column leaves that property at its initial value.
                            Facturacion_Gastos_Gravados facturacion_gastos_gravados = new Facturacion_Gastos_Gravados();

       						
						         if (!Convert.IsDBNull(dataReader["Carpeta"]))
                            {
                                facturacion_gastos_gravados.Carpeta = dataReader["Carpeta"].ToString();
                            }	
						             if (!Convert.IsDBNull(dataReader["F_Comprobante"]))
                            {
                                facturacion_gastos_gravados.F_Comprobante = Convert.ToDateTime(dataReader["F_Comprobante"]);
                            }	
						             if (!Convert.IsDBNull(dataReader["ComprobanteNombre"]))
                            {
                                facturacion_gastos_gravados.ComprobanteNombre = dataReader["ComprobanteNombre"].ToString();
                            }	
						             if (!Convert.IsDBNull(dataReader["N_Comprobante"]))
                            {
                                facturacion_gastos_gravados.N_Comprobante = Convert.ToDecimal(dataReader["N_Comprobante"]);
                            }	
						             if (!Convert.IsDBNull(dataReader["Tipo_Concepto"]))
                            {
                                facturacion_gastos_gravados.Tipo_Concepto = Convert.ToDecimal(dataReader["Tipo_Concepto"]);
                            }	
						             if (!Convert.IsDBNull(dataReader["Concepto"]))
                            {
                                facturacion_gastos_gravados.Concepto = dataReader["Concepto"].ToString();
                            }	
						             if (!Convert.IsDBNull(dataReader["SubTotal"]))
                            {
                                facturacion_gastos_gravados.SubTotal = Convert.ToDecimal(dataReader["SubTotal"]);
                            }	
						             if (!Convert.IsDBNull(dataReader["IVA_Gral_orig"]))
                            {
                                facturacion_gastos_gravados.IVA_Gral_orig = Convert.ToDecimal(dataReader["IVA_Gral_orig"]);
                            }	
						             if (!Convert.IsDBNull(dataReader["Detalle"]))
                            {
                                facturacion_gastos_gravados.Detalle = dataReader["Detalle"].ToString();
                            }	
                            
                           
                            return facturacion_gastos_gravados;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The caption shows only the type name, the same one ExistById uses; the log line
                // carries the exception text.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gastos_GravadosDA->Facturacion_Gastos_Gravados");
                return null;
            }
            finally
            {
                // The reader is null here when Open or ExecuteReader failed.
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }

        /// <summary>
        /// True when proc_Facturacion_Gastos_GravadosLoadByPrimaryKey returns at least one row for
        /// the folder; also true on error, as with ExistByCarpeta.
        /// </summary>
        public static Boolean ExistById(string carpeta)
        {
            SqlDataReader dataReader = null;
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Same procedure and parameter as Facturacion_Gastos_GravadosSelectById,
                        // so apart from errors this returns true in the cases where that method
                        // returns an object.
                        cmd.CommandText = "proc_Facturacion_Gastos_GravadosLoadByPrimaryKey";
                        cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                        cmd.CommandTimeout = 90;

                        dataReader = cmd.ExecuteReader();

                        // Only whether a first row exists matters; no column is read.
                        if (dataReader.Read())
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and shown with the same caption as Facturacion_Gastos_GravadosSelectById,
                // then reported as true.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Facturacion_Gastos_GravadosDA->Facturacion_Gastos_Gravados");
                return true;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }
    }
}
