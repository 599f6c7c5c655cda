/*
 * Reads and writes Anticipos_Carpeta rows, keyed by a Carpeta string, through SQL Server stored
 * procedures, with one static method per operation. Each method takes a connection from
 * Configuracion.Connection, opens it, and runs a single procedure with a 90-second timeout. The
 * command and connection are disposed by using blocks, so the methods keep no fields and can be
 * called in any order. Query methods copy each reader row into a new Anticipos_Carpeta and skip
 * DBNull columns. Failures are caught inside each method, logged through MyLog, mostly shown in a
 * MessageBox, and turned into a sentinel: -1 for writes, null for queries, true for existence
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace Privenex.DAO.Contable
{
    /// <summary>
    /// Has no fields. Every member builds its own command and opens its own connection, so no call
    /// depends on another having run first.
    /// </summary>
    public static class Anticipos_CarpetaDA
    {
        /// <summary>
        /// Sends all seven properties to proc_Anticipos_CarpetaInsert and reads the procedure's
        /// return status instead of an affected-row count. A positive status is logged and mapped
        /// to -1. Zero or a negative status is returned unchanged. For example, a status of 0
        /// returns 0, and a status of 2 logs "Error" and returns -1. Any exception, including a
        /// failed open or a timeout after 90 seconds, is shown to the user and also yields -1.
        /// </summary>
        public static int Anticipos_CarpetaInsert(Anticipos_Carpeta anticipos_carpeta)
        {
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Anticipos_CarpetaInsert";
                        cmd.CommandTimeout = 90;
                        // AddWithValue infers each parameter's SQL type from the runtime type of
                        // the property, so changing a property's C# type changes the type sent to
                        // the server. A null string property is passed as is and is not converted
                        // to DBNull here.
                        cmd.Parameters.AddWithValue("@Carpeta", anticipos_carpeta.Carpeta);
                        cmd.Parameters.AddWithValue("@F_Comprobante", anticipos_carpeta.F_Comprobante);
                        cmd.Parameters.AddWithValue("@N_Comprobante", anticipos_carpeta.N_Comprobante);
                        cmd.Parameters.AddWithValue("@Total", anticipos_carpeta.Total);
                        cmd.Parameters.AddWithValue("@IdMonedaOp", anticipos_carpeta.IdMonedaOp);
                        cmd.Parameters.AddWithValue("@Moneda", anticipos_carpeta.Moneda);
                        cmd.Parameters.AddWithValue("@TipodeCambio", anticipos_carpeta.TipodeCambio);
                            
                        // A ReturnValue-direction parameter receives the integer from the
                        // procedure's RETURN statement. Its name is not matched against the
                        // procedure's declared parameters.
                        SqlParameter paramReturn = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        paramReturn.Direction = ParameterDirection.ReturnValue;

                        // The return status is only filled in once the command has run, so
                        // paramReturn.Value must be read after ExecuteNonQuery, not before.
                        cmd.ExecuteNonQuery();                            
                        if (Convert.ToInt32(paramReturn.Value) > 0)
                        {
                            // Only fixed text is logged here. The status value itself is not kept
                            // once -1 is returned.
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                            // Reached for a status of zero or below, which the caller receives as
                            // is.
                            return Convert.ToInt32(paramReturn.Value);
                    }
                }
            }
            catch (Exception e)
            {
                // The message is logged first and then shown in a modal MessageBox, which blocks
                // the calling thread until the user closes it. Only after that is -1 returned.
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "Anticipos_CarpetaDA->Anticipos_CarpetaInsert");
                return -1;
            }
        }

        /// <summary>
        /// Runs proc_Anticipos_CarpetaUpdate with the same seven parameters as the insert. Which
        /// row is changed is decided inside the procedure, not by this code. The result is
        /// ExecuteNonQuery's affected-row count as reported by the server, or -1 when an exception
        /// is caught. Unlike the insert, no return status is read.
        /// </summary>
        public static int Anticipos_CarpetaUpDate(Anticipos_Carpeta anticipos_carpeta)
        {
            try 
	        {	        
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Anticipos_CarpetaUpdate";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Carpeta", anticipos_carpeta.Carpeta);
                        cmd.Parameters.AddWithValue("@F_Comprobante", anticipos_carpeta.F_Comprobante);
                        cmd.Parameters.AddWithValue("@N_Comprobante", anticipos_carpeta.N_Comprobante);
                        cmd.Parameters.AddWithValue("@Total", anticipos_carpeta.Total);
                        cmd.Parameters.AddWithValue("@IdMonedaOp", anticipos_carpeta.IdMonedaOp);
                        cmd.Parameters.AddWithValue("@Moneda", anticipos_carpeta.Moneda);
                        cmd.Parameters.AddWithValue("@TipodeCambio", anticipos_carpeta.TipodeCambio);
                            
                            // Returning from inside the using blocks still disposes the command
                            // and then the connection before the count reaches the caller.
                            return cmd.ExecuteNonQuery();
                    }
                }
	        }
	        catch (Exception e)
	        {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "Anticipos_CarpetaDA->Anticipos_CarpetaUpDate");
                return -1;
	        }
        }

        public static List<Anticipos_Carpeta> SelectByCarpeta(string carpeta)
        {
            try
            {
                // Declared before the inner try so the finally block can reach it. It stays null
                // if the failure happens before ExecuteReader, and then the finally skips the
                // Close call.
                SqlDataReader rdr = null;
                try
                {
                    using (SqlConnection conn = Configuracion.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            conn.Open();
                            // A new list is created on each call. Rows are appended in the order
                            // the reader yields them, so the procedure's ordering is kept.
                            List<Anticipos_Carpeta> Anticipos_CarpetaList = new List<Anticipos_Carpeta>();
                            cmd.Connection = conn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "sp_Anticipos_Carpeta_Consulta_SG";
                            cmd.CommandTimeout = 90;
                            cmd.Parameters.AddWithValue("@Carpeta_Numero", carpeta);
                            rdr = cmd.ExecuteReader();
                            while (rdr.Read())
                            {
                                // A fresh object is made for each row. A column holding DBNull is
                                // skipped, so that property keeps whatever value a new
                                // Anticipos_Carpeta starts with.
                                Anticipos_Carpeta anticipos_carpeta = new Anticipos_Carpeta();
                                
                                        // Columns are looked up by name. A column missing from the
                                        // result set makes the reader's indexer throw, which lands
                                        // in the catch and turns the whole call into null, not a
                                        // partial list.
                                        if (!Convert.IsDBNull(rdr["Carpeta"]))   
                                        {
                                anticipos_carpeta.Carpeta = rdr["Carpeta"].ToString();
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["F_Comprobante"]))   
                                        {
                                // Convert.ToDateTime accepts a SQL date value directly. A value it
                                // cannot convert throws, and the whole call returns null.
                                anticipos_carpeta.F_Comprobante = Convert.ToDateTime(rdr["F_Comprobante"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["N_Comprobante"]))   
                                        {
                                // N_Comprobante is read through Convert.ToDecimal, so any numeric
                                // column type that converts to decimal is accepted. A value that
                                // does not convert throws and fails the whole call.
                                anticipos_carpeta.N_Comprobante = Convert.ToDecimal(rdr["N_Comprobante"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["Total"]))   
                                        {
                                anticipos_carpeta.Total = Convert.ToDecimal(rdr["Total"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["IdMonedaOp"]))   
                                        {
                                anticipos_carpeta.IdMonedaOp = Convert.ToDecimal(rdr["IdMonedaOp"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["Moneda"]))   
                                        {
                                anticipos_carpeta.Moneda = rdr["Moneda"].ToString();
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["TipodeCambio"]))   
                                        {
                                anticipos_carpeta.TipodeCambio = Convert.ToDecimal(rdr["TipodeCambio"]);
                                        }
                                // The object is added even if every column was DBNull, so the list
                                // length always equals the number of rows read.
                                Anticipos_CarpetaList.Add(anticipos_carpeta);
                            }
                            return Anticipos_CarpetaList;
                        }
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error:" + e.Message);
                    MessageBox.Show(e.Message, "Anticipos_CarpetaDA->SelectByAnticipos_Carpeta");
                    return null;
                }
                finally
                {
                    //Cierro la conexion
                    if (rdr != null)
                    {
                        // Runs after the using blocks have already disposed the command and
                        // connection, both on a normal return and after the catch. The reader is
                        // closed only if ExecuteReader got far enough to assign it.
                        rdr.Close();
                    }

                }
            }
            catch (Exception e)
            {
                // Reached only when something thrown inside the inner catch or finally escapes,
                // such as an exception from MessageBox.Show or rdr.Close. It logs the message
                // without a dialog and still returns null.
                MyLog.getLog().Error("Error:" + e.Message);
                return null;
            }
        }
        /// <summary>
        /// Asks proc_Anticipos_CarpetaLoadDynamically for the folder, with every other filter sent
        /// as DBNull, and reports whether at least one row comes back. One Read is enough, so the
        /// rest of the result is never read. Any exception yields true, the same answer as an
        /// existing folder. A caller that inserts only when this returns false will therefore not
        /// insert after an error.
        /// </summary>
        public static bool ExistByCarpeta(string carpeta)
        {
            try
            {
                SqlDataReader rdr = null;
                try
                {
                    using (SqlConnection conn = Configuracion.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            conn.Open();
                            cmd.Connection = conn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "proc_Anticipos_CarpetaLoadDynamically";
                            cmd.CommandTimeout = 90;
                            cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                            // DBNull.Value is added explicitly for each filter, so every parameter
                            // reaches the procedure as a SQL NULL instead of being left off the
                            // call.
                            cmd.Parameters.AddWithValue("@F_Comprobante", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@N_Comprobante", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@Total", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdMonedaOp", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@Moneda", System.DBNull.Value);
                            cmd.Parameters.AddWithValue("@TipodeCambio", System.DBNull.Value);
                                
                            rdr = cmd.ExecuteReader();
                            // Read returns false on an empty result, so false means the procedure
                            // ran and found nothing for this folder.
                            if (rdr.Read())
                            {
                                return true;
                            }
                            return false;
                        }
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error:" + e.Message);
                    MessageBox.Show(e.Message, "Anticipos_CarpetaDA->ExistByAnticipos_Carpeta");
                    return true;
                }
                finally
                {
                    //Cierro la conexion
                    if (rdr != null)
                    {
                        rdr.Close();
                    }

                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                // Gives the same error answer as the inner catch, but without a dialog. It runs
                // only if the inner catch or finally itself throws.
                return true;
            }
        }
        /// <summary>
        /// Calls the same procedure with the same parameters as ExistByCarpeta, but reads every row
        /// into a list instead of stopping at the first. It returns an empty list when nothing
        /// matches and null on a caught error. It has only one try level, so an exception raised
        /// inside its catch or finally propagates to the caller.
        /// </summary>
        public static List<Anticipos_Carpeta> SelectBy(string carpeta)
        {
            SqlDataReader rdr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        List<Anticipos_Carpeta> Anticipos_CarpetaList = new List<Anticipos_Carpeta>();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Anticipos_CarpetaLoadDynamically";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                        cmd.Parameters.AddWithValue("@F_Comprobante", System.DBNull.Value);
                        cmd.Parameters.AddWithValue("@N_Comprobante", System.DBNull.Value);
                        cmd.Parameters.AddWithValue("@Total", System.DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdMonedaOp", System.DBNull.Value);
                        cmd.Parameters.AddWithValue("@Moneda", System.DBNull.Value);
                        cmd.Parameters.AddWithValue("@TipodeCambio", System.DBNull.Value);
                        rdr = cmd.ExecuteReader();
                        // Loops until Read returns false. The column mapping below is repeated
                        // field for field in each query method, so a renamed or retyped column
                        // must be changed in every copy.
                        while (rdr.Read())
                        {
                            Anticipos_Carpeta anticipos_carpeta = new Anticipos_Carpeta();
                                
                                        if (!Convert.IsDBNull(rdr["Carpeta"]))   
                                        {
                                anticipos_carpeta.Carpeta = rdr["Carpeta"].ToString();
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["F_Comprobante"]))   
                                        {
                                anticipos_carpeta.F_Comprobante = Convert.ToDateTime(rdr["F_Comprobante"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["N_Comprobante"]))   
                                        {
                                anticipos_carpeta.N_Comprobante = Convert.ToDecimal(rdr["N_Comprobante"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["Total"]))   
                                        {
                                anticipos_carpeta.Total = Convert.ToDecimal(rdr["Total"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["IdMonedaOp"]))   
                                        {
                                anticipos_carpeta.IdMonedaOp = Convert.ToDecimal(rdr["IdMonedaOp"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["Moneda"]))   
                                        {
                                anticipos_carpeta.Moneda = rdr["Moneda"].ToString();
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["TipodeCambio"]))   
                                        {
                                anticipos_carpeta.TipodeCambio = Convert.ToDecimal(rdr["TipodeCambio"]);
                                        }
                            Anticipos_CarpetaList.Add(anticipos_carpeta);
                        }
                        return Anticipos_CarpetaList;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "Anticipos_CarpetaDA->SelectBy");
                return null;
            }
            finally
            {
                //Cierro la conexion
                if (rdr != null)
                {
                    rdr.Close();
                }

            }
        }
        /// <summary>
        /// Filters proc_Anticipos_CarpetaLoadDynamically by all seven values. f_comprobante and the
        /// four decimals are value types, so they are always sent as real values, never DBNull.
        /// Passing 0 sends 0 as a filter rather than leaving that filter out. Only carpeta and
        /// moneda, being strings, can be null.
        /// </summary>
        public static List<Anticipos_Carpeta> SelectBy(string carpeta, DateTime f_comprobante, decimal n_comprobante, decimal total, decimal idmonedaop, string moneda, decimal tipodecambio)
        {
            SqlDataReader rdr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        List<Anticipos_Carpeta> Anticipos_CarpetaList = new List<Anticipos_Carpeta>();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Anticipos_CarpetaLoadDynamically";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                        // AddWithValue infers SQL datetime for a DateTime. default(DateTime), the
                        // year 1, is outside that type's range, so the call fails at execution and
                        // the method returns null after showing the dialog.
                        cmd.Parameters.AddWithValue("@F_Comprobante", f_comprobante);
                        cmd.Parameters.AddWithValue("@N_Comprobante", n_comprobante);
                        cmd.Parameters.AddWithValue("@Total", total);
                        cmd.Parameters.AddWithValue("@IdMonedaOp", idmonedaop);
                        cmd.Parameters.AddWithValue("@Moneda", moneda);
                        cmd.Parameters.AddWithValue("@TipodeCambio", tipodecambio);
                        rdr = cmd.ExecuteReader();
                        while (rdr.Read())
                        {
                            Anticipos_Carpeta anticipos_carpeta = new Anticipos_Carpeta();
                                
                                        // Same per-column DBNull check as the other queries. A
                                        // column missing from the procedure's result makes the
                                        // indexer throw and the method return null.
                                        if (!Convert.IsDBNull(rdr["Carpeta"]))   
                                        {
                                anticipos_carpeta.Carpeta = rdr["Carpeta"].ToString();
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["F_Comprobante"]))   
                                        {
                                anticipos_carpeta.F_Comprobante = Convert.ToDateTime(rdr["F_Comprobante"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["N_Comprobante"]))   
                                        {
                                anticipos_carpeta.N_Comprobante = Convert.ToDecimal(rdr["N_Comprobante"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["Total"]))   
                                        {
                                anticipos_carpeta.Total = Convert.ToDecimal(rdr["Total"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["IdMonedaOp"]))   
                                        {
                                anticipos_carpeta.IdMonedaOp = Convert.ToDecimal(rdr["IdMonedaOp"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["Moneda"]))   
                                        {
                                anticipos_carpeta.Moneda = rdr["Moneda"].ToString();
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["TipodeCambio"]))   
                                        {
                                anticipos_carpeta.TipodeCambio = Convert.ToDecimal(rdr["TipodeCambio"]);
                                        }
                            Anticipos_CarpetaList.Add(anticipos_carpeta);
                        }
                        // The list is complete before returning, because the whole result has been
                        // read into memory while the connection was still open.
                        return Anticipos_CarpetaList;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "Anticipos_CarpetaDA->SelectBy");
                return null;
            }
            finally
            {
                //Cierro la conexion
                if (rdr != null)
                {
                    rdr.Close();
                }

            }
        }
        
        /// <summary>
        /// Loads every row from proc_Anticipos_CarpetaLoadAll, which takes no parameters, and maps
        /// the rows with the same DBNull-skipping copy as the other queries. The whole table is
        /// held in memory before the method returns. An empty table gives an empty list, and any
        /// error gives null.
        /// </summary>
        public static List<Anticipos_Carpeta> SelectAll()
        {
            SqlDataReader rdr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        List<Anticipos_Carpeta> Anticipos_CarpetaList = new List<Anticipos_Carpeta>();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Anticipos_CarpetaLoadAll";
                        cmd.CommandTimeout = 90;
                            
                        // With no parameters added, the command runs exactly as the procedure
                        // defines it. Any filtering or ordering comes from the procedure alone.
                        rdr = cmd.ExecuteReader();
                        while (rdr.Read())
                        {
                            Anticipos_Carpeta anticipos_carpeta = new Anticipos_Carpeta();
                                
                                        if (!Convert.IsDBNull(rdr["Carpeta"]))   
                                        {
                                anticipos_carpeta.Carpeta = rdr["Carpeta"].ToString();
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["F_Comprobante"]))   
                                        {
                                anticipos_carpeta.F_Comprobante = Convert.ToDateTime(rdr["F_Comprobante"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["N_Comprobante"]))   
                                        {
                                anticipos_carpeta.N_Comprobante = Convert.ToDecimal(rdr["N_Comprobante"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["Total"]))   
                                        {
                                anticipos_carpeta.Total = Convert.ToDecimal(rdr["Total"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["IdMonedaOp"]))   
                                        {
                                anticipos_carpeta.IdMonedaOp = Convert.ToDecimal(rdr["IdMonedaOp"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["Moneda"]))   
                                        {
                                anticipos_carpeta.Moneda = rdr["Moneda"].ToString();
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["TipodeCambio"]))   
                                        {
                                anticipos_carpeta.TipodeCambio = Convert.ToDecimal(rdr["TipodeCambio"]);
                                        }
                            Anticipos_CarpetaList.Add(anticipos_carpeta);
                        }
                        return Anticipos_CarpetaList;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "Anticipos_CarpetaDA->SelectAll");
                return null;
            }
            finally
            {
                //Cierro la conexion
                if (rdr != null)
                {
                    // Closes the reader whether the loop finished or an exception cut it short. On
                    // the error path the list built so far is discarded and null is returned
                    // instead.
                    rdr.Close();
                }

            }
        }
        
        /// <summary>
        /// Deletes the rows of the folder through proc_Anticipos_CarpetaDelete. Returns the
        /// affected row count, or -1 on error.
        /// </summary>
        public static int Anticipos_CarpetaDeleteById(string carpeta)
        {
            try 
	        {	               
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Anticipos_CarpetaDelete";
                        // @Carpeta is added before CommandTimeout is set. The order of these
                        // settings has no effect, because nothing is sent to the server until
                        // ExecuteNonQuery runs.
                        cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                        cmd.CommandTimeout = 90;
                            
                        // A count of 0 means the call succeeded but nothing was removed for this
                        // folder. Only a caught exception produces -1 in this method's own code.
                        return cmd.ExecuteNonQuery();
                        
                    }
                }
	        }
	        catch (Exception e)
	        {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "Anticipos_CarpetaDA->Anticipos_CarpetaDeleteById");
                return -1;
	        }
        }
        /// <summary>
        /// Returns the first row of the folder from proc_Anticipos_CarpetaLoadByPrimaryKey, or null
        /// when there is no row or an error occurs; the two cases can't be told apart by the
        /// result.
        /// </summary>
        public static Anticipos_Carpeta Anticipos_CarpetaSelectById(string carpeta)
        {
            SqlDataReader rdr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Anticipos_CarpetaLoadByPrimaryKey";
                        cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                        cmd.CommandTimeout = 90;
                        rdr = cmd.ExecuteReader();
                        // Only the first row is read. If the procedure returns more than one, the
                        // rest are skipped and discarded when the finally closes the reader.
                        if (rdr.Read())
                        {
                            Anticipos_Carpeta anticipos_carpeta = new Anticipos_Carpeta();
                                
                                        // Same per-column DBNull check as the list queries, so a
                                        // null column leaves its property at the value a new
                                        // Anticipos_Carpeta starts with.
                                        if (!Convert.IsDBNull(rdr["Carpeta"]))   
                                        {
                                anticipos_carpeta.Carpeta = rdr["Carpeta"].ToString();
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["F_Comprobante"]))   
                                        {
                                anticipos_carpeta.F_Comprobante = Convert.ToDateTime(rdr["F_Comprobante"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["N_Comprobante"]))   
                                        {
                                anticipos_carpeta.N_Comprobante = Convert.ToDecimal(rdr["N_Comprobante"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["Total"]))   
                                        {
                                anticipos_carpeta.Total = Convert.ToDecimal(rdr["Total"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["IdMonedaOp"]))   
                                        {
                                anticipos_carpeta.IdMonedaOp = Convert.ToDecimal(rdr["IdMonedaOp"]);
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["Moneda"]))   
                                        {
                                anticipos_carpeta.Moneda = rdr["Moneda"].ToString();
                                        }
                                
                                        if (!Convert.IsDBNull(rdr["TipodeCambio"]))   
                                        {
                                anticipos_carpeta.TipodeCambio = Convert.ToDecimal(rdr["TipodeCambio"]);
                                        }
                            // Returning from inside the if leaves the reader open until the
                            // finally closes it, after the command and connection have been
                            // disposed.
                            return anticipos_carpeta;
                        }
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "Anticipos_CarpetaDA->Anticipos_Carpeta");
                return null;
            }
            finally
            {
                //Cierro la conexion
                if (rdr != null)
                {
                    rdr.Close();
                }

            }
        }
                
                
        /// <summary>
        /// Reports whether proc_Anticipos_CarpetaLoadByPrimaryKey returns any row for the folder.
        /// It uses the same procedure as Anticipos_CarpetaSelectById but builds no object. An
        /// exception yields true after logging and a dialog, so an error reads the same as an
        /// existing key. Unlike ExistByCarpeta, it has a single try level, so an exception raised
        /// in its catch or finally reaches the caller.
        /// </summary>
        public static bool ExistById(string carpeta)
        {
            SqlDataReader rdr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Anticipos_CarpetaLoadByPrimaryKey";
                        cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                        cmd.CommandTimeout = 90;
                        rdr = cmd.ExecuteReader();
                        // The first Read alone decides the answer. No column is touched, so the
                        // shape of the procedure's result does not matter here.
                        if (rdr.Read())
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "Anticipos_CarpetaDA->Anticipos_Carpeta");
                return true;
            }
            finally
            {
                //Cierro la conexion
                if (rdr != null)
                {
                    // Closes the reader on every path after the connection's using block has
                    // ended, including the early return of true or false.
                    rdr.Close();
                }
            }
        }
    }
}
