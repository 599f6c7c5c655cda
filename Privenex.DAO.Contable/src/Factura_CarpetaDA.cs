/*
 * Reads and writes Factura_Carpeta rows through stored procedures keyed by a folder string
 * (carpeta), and tells whether a folder has any accounting movement by querying nine related
 * sources. Each data method opens its own connection from Configuracion.Connection and runs one
 * stored procedure with a 90-second timeout. It disposes the command and connection through using
 * blocks. No state is shared between calls, so the methods can be called in any order. Readers map
 * each result row column by column into a new Factura_Carpeta and skip DBNull columns. Failures
 * are logged through MyLog, usually shown in a MessageBox, and turned into a sentinel: -1 for
 * writes, null for lists and single rows, true for the two Exist checks.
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
    /// Static class with no fields, so every method depends only on its arguments and the database.
    /// </summary>
    public static class Factura_CarpetaDA
    {
        /// <summary>
        /// Inserts one row from the given object via proc_Factura_CarpetaInsert and returns the
        /// procedure's RETURN value, except that any positive return becomes -1. Trace: RETURN 0
        /// gives 0, RETURN 5 gives -1 after logging, and RETURN -2 passes through as -2. An
        /// exception also gives -1, so the result can't tell a positive return from a failure.
        /// </summary>
        public static int Factura_CarpetaInsert(Factura_Carpeta factura_carpeta)
        {
            try
            {
                // The using block disposes the connection from Configuracion.Connection when the
                // method leaves, whether by a normal return or by an exception.
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // Opened before the command is run; a failure here, such as an unreachable
                        // server, goes straight to the catch below and yields -1.
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Factura_CarpetaInsert";
                        // CommandTimeout is in seconds; a procedure running longer than 90 s
                        // raises a SqlException, which the catch turns into -1.
                        cmd.CommandTimeout = 90;
						
						// AddWithValue infers each SQL type from the runtime value, so strings go
						// as nvarchar and decimals as decimal. The names must match the
						// procedure's parameters. A property holding null gives a parameter whose
						// Value is null rather than DBNull.Value, and SqlClient leaves such a
						// parameter out of the call.
						cmd.Parameters.AddWithValue("@Carpeta", factura_carpeta.Carpeta);
						cmd.Parameters.AddWithValue("@IdComprobante", factura_carpeta.IdComprobante);
						cmd.Parameters.AddWithValue("@ComprobanteId", factura_carpeta.ComprobanteId);
						cmd.Parameters.AddWithValue("@ComprobanteNombre", factura_carpeta.ComprobanteNombre);
						cmd.Parameters.AddWithValue("@N_Comprobante_Letra", factura_carpeta.N_Comprobante_Letra);
						cmd.Parameters.AddWithValue("@N_Comprobante_Sucursal", factura_carpeta.N_Comprobante_Sucursal);
						cmd.Parameters.AddWithValue("@N_Comprobante", factura_carpeta.N_Comprobante);
						cmd.Parameters.AddWithValue("@Id_Ventas_Header", factura_carpeta.Id_Ventas_Header);
						cmd.Parameters.AddWithValue("@idMonedaOp", factura_carpeta.idMonedaOp);
						cmd.Parameters.AddWithValue("@Moneda", factura_carpeta.Moneda);
						cmd.Parameters.AddWithValue("@TipodeCambio", factura_carpeta.TipodeCambio);
						cmd.Parameters.AddWithValue("@Total", factura_carpeta.Total);

                        // A ReturnValue parameter receives the integer from the procedure's RETURN
                        // statement; it is read only after ExecuteNonQuery, because the value is
                        // filled in when execution ends.
                        SqlParameter returnParameter = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        returnParameter.Direction = ParameterDirection.ReturnValue;

                        // The affected-row count is discarded here; only the RETURN value decides
                        // the result.
                        cmd.ExecuteNonQuery();

                        // A positive RETURN is treated as a failure reported by the procedure
                        // itself: it is logged with a fixed message and mapped to -1.
                        if (Convert.ToInt32(returnParameter.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }

                        // Zero or negative RETURN values reach the caller unchanged.
                        return Convert.ToInt32(returnParameter.Value);
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception, from opening the connection to executing, is logged with its
                // message and then shown in a modal MessageBox, which holds this call until the
                // user closes it.
                MyLog.getLog().Error("Error:" + exception.Message);
                MessageBox.Show(exception.Message, "Factura_CarpetaDA->Factura_CarpetaInsert");
                return -1;
            }
        }
        /// <summary>
        /// Sends the same twelve values as the insert to proc_Factura_CarpetaUpdate and returns
        /// ExecuteNonQuery's affected-row count. Unlike the insert, it reads no RETURN value. The
        /// procedure decides which row is updated and which fields act as its key.
        /// </summary>
        public static int Factura_CarpetaUpDate(Factura_Carpeta factura_carpeta)
        {
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Factura_CarpetaUpdate";
                        cmd.CommandTimeout = 90;
						
						cmd.Parameters.AddWithValue("@Carpeta", factura_carpeta.Carpeta);
						cmd.Parameters.AddWithValue("@IdComprobante", factura_carpeta.IdComprobante);
						cmd.Parameters.AddWithValue("@ComprobanteId", factura_carpeta.ComprobanteId);
						cmd.Parameters.AddWithValue("@ComprobanteNombre", factura_carpeta.ComprobanteNombre);
						cmd.Parameters.AddWithValue("@N_Comprobante_Letra", factura_carpeta.N_Comprobante_Letra);
						cmd.Parameters.AddWithValue("@N_Comprobante_Sucursal", factura_carpeta.N_Comprobante_Sucursal);
						cmd.Parameters.AddWithValue("@N_Comprobante", factura_carpeta.N_Comprobante);
						cmd.Parameters.AddWithValue("@Id_Ventas_Header", factura_carpeta.Id_Ventas_Header);
						cmd.Parameters.AddWithValue("@idMonedaOp", factura_carpeta.idMonedaOp);
						cmd.Parameters.AddWithValue("@Moneda", factura_carpeta.Moneda);
						cmd.Parameters.AddWithValue("@TipodeCambio", factura_carpeta.TipodeCambio);
						cmd.Parameters.AddWithValue("@Total", factura_carpeta.Total);

                        // The count is whatever SQL Server reports. If the procedure runs with SET
                        // NOCOUNT ON, the count is -1, the same value the catch returns, and 0
                        // means no row matched.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions are logged, shown to the user and turned into -1; nothing is
                // rethrown.
                MyLog.getLog().Error("Error:" + exception.Message);
                MessageBox.Show(exception.Message, "Factura_CarpetaDA->Factura_CarpetaUpDate");
                return -1;
            }
        }
		
        /// <summary>
        /// Returns true as soon as any of nine per-folder lookups yields at least one row, and
        /// false only when every lookup returns an empty list. The checks short-circuit, so their
        /// order changes only how many queries run, not the answer. For example, a folder whose
        /// only record is an anticipo runs four lookups: two rendicion lookups, this class's
        /// SelectByCarpeta, then Anticipos_CarpetaDA. It returns true on the fourth.
        /// </summary>
        public static bool tieneMovimientoContables(string carpeta)
        {
            // The nine list locals start as null and are each assigned once below; none is read
            // again after its own Count check.
            List<Factura_Carpeta> facturaCarpeta = null;
            List<Anticipos_Carpeta> anticipos = null;
            List<Facturacion_Gastos_Gravados> facturacionGastosGravados = null;
            List<Facturacion_Gastos_Terceros> facturacionGastosTerceros = null;
            List<Facturacion_Gravamenes_Aduaneros> facturacionGravamenesAduaneros = null;
            List<Facturacion_Otros_Gastos> facturacionOtrosGastos = null;
            List<Rendicion_Gastos_Terceros> rendicionGastosTerceros = null;
            List<Rendicion_Gravamenes_Aduaneros> rendicionGravamenesAduaneros = null;
            List<Rendicion_Otros_Gastos> rendicionOtrosGastos = null;

            //tiene rendicion_Gravamen_Aduaneros
            rendicionGravamenesAduaneros = Rendicion_Gravamenes_AduanerosDA.SelectByCarpeta_Numero(carpeta);
            // Count > 0 is the only test, so any row at all, whatever its amounts, counts as a
            // movement.
            if (rendicionGravamenesAduaneros.Count > 0)
                return true;
         
            //tiene Otros Gastos
            rendicionOtrosGastos = Rendicion_Otros_GastosDA.SelectByCarpeta_Numero(carpeta);
            if (rendicionOtrosGastos.Count > 0)
                return true;

            //existe en la facturacion
            facturaCarpeta = Factura_CarpetaDA.SelectByCarpeta(carpeta);
            // This lookup is this class's own SelectByCarpeta, which runs
            // sp_Factura_Carpeta_Consulta_SG rather than the LoadDynamically procedure used by
            // SelectBy.
            if (facturaCarpeta.Count > 0)
                return true;

            //tiene anticipos
            anticipos = Anticipos_CarpetaDA.SelectByCarpeta(carpeta);
            if (anticipos.Count > 0)
                return true;

            //tiene Gastos Gravados
            facturacionGastosGravados = Facturacion_Gastos_GravadosDA.SelectByCarpeta(carpeta);
            if (facturacionGastosGravados.Count > 0)
                return true;

          
            //tiene Gastos Terceros
            facturacionGastosTerceros = Facturacion_Gastos_TercerosDA.SelectByCarpeta(carpeta);
            if (facturacionGastosTerceros.Count > 0)
                return true;

            //tiene Gravamen_Aduaneros
            facturacionGravamenesAduaneros = Facturacion_Gravamenes_AduanerosDA.SelectByCarpeta(carpeta);
            if (facturacionGravamenesAduaneros.Count > 0)
                return true;

            //tiene Otros Gastos
            facturacionOtrosGastos = Facturacion_Otros_GastosDA.SelectByCarpeta(carpeta);
            if (facturacionOtrosGastos.Count > 0)
                return true;

            //tiene Gastos Terceros
            rendicionGastosTerceros = Rendicion_Gastos_TercerosDA.SelectByCarpeta_Numero(carpeta);
            // The Rendicion_* sources are queried through SelectByCarpeta_Numero and the
            // Facturacion_* ones through SelectByCarpeta; each receives the folder string
            // unchanged.
            if (rendicionGastosTerceros.Count > 0)
                return true;

            
            // Reached only after all nine lists came back empty.
            return false;
        }
        /// <summary>
        /// Lists every row for the folder via sp_Factura_Carpeta_Consulta_SG. An empty list means
        /// no rows, and null means an exception was caught. The inner try/catch/finally handles
        /// database errors and closes the reader. The outer catch only logs and returns null; it
        /// covers an exception thrown inside the inner catch or finally, such as from
        /// MessageBox.Show or Close.
        /// </summary>
        public static List<Factura_Carpeta> SelectByCarpeta(string carpeta)
        {
            try
            {
                // Declared outside the using blocks so the finally below can reach it; it stays
                // null if the failure comes before ExecuteReader.
                SqlDataReader sqlDataReader = null;
                try
                {
                    using (SqlConnection cn = Configuracion.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            cn.Open();
                            List<Factura_Carpeta> list = new List<Factura_Carpeta>();
                            cmd.Connection = cn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "sp_Factura_Carpeta_Consulta_SG";
                            cmd.CommandTimeout = 90;
                            // This procedure takes the folder as @Carpeta_Numero, unlike the
                            // @Carpeta used by every other procedure in this class, so the name
                            // has to follow its own signature.
                            cmd.Parameters.AddWithValue("@Carpeta_Numero", carpeta);
                            sqlDataReader = cmd.ExecuteReader();
                            // Read advances one row per pass and returns false after the last, so
                            // a folder with no rows skips the loop and the method returns an empty
                            // list.
                            while (sqlDataReader.Read())
                            {
								// A fresh object per row; a DBNull column is skipped and leaves
								// its property at whatever Factura_Carpeta sets on construction.
								Factura_Carpeta factura_carpeta = new Factura_Carpeta();
								// Columns are looked up by name, so a result set lacking any of
								// these twelve columns throws IndexOutOfRangeException, and the
								// method returns null instead of a partial list.
								if (!Convert.IsDBNull(sqlDataReader["Carpeta"]))
								{
									factura_carpeta.Carpeta = sqlDataReader["Carpeta"].ToString();
								}
							
								if (!Convert.IsDBNull(sqlDataReader["IdComprobante"]))
								{
									// Convert.ToDecimal accepts numeric column types and text
									// parsed with the current culture; a value it can't convert
									// throws, and the whole call returns null.
									factura_carpeta.IdComprobante = Convert.ToDecimal(sqlDataReader["IdComprobante"]);
								}
							
								if (!Convert.IsDBNull(sqlDataReader["ComprobanteId"]))
								{
									factura_carpeta.ComprobanteId = Convert.ToDecimal(sqlDataReader["ComprobanteId"]);
								}
							
								if (!Convert.IsDBNull(sqlDataReader["ComprobanteNombre"]))
								{
									factura_carpeta.ComprobanteNombre = sqlDataReader["ComprobanteNombre"].ToString();
								}
							
								if (!Convert.IsDBNull(sqlDataReader["N_Comprobante_Letra"]))
								{
									factura_carpeta.N_Comprobante_Letra = sqlDataReader["N_Comprobante_Letra"].ToString();
								}
							
								if (!Convert.IsDBNull(sqlDataReader["N_Comprobante_Sucursal"]))
								{
									factura_carpeta.N_Comprobante_Sucursal = sqlDataReader["N_Comprobante_Sucursal"].ToString();
								}
							
								if (!Convert.IsDBNull(sqlDataReader["N_Comprobante"]))
								{
									factura_carpeta.N_Comprobante = Convert.ToDecimal(sqlDataReader["N_Comprobante"]);
								}
							
								if (!Convert.IsDBNull(sqlDataReader["Id_Ventas_Header"]))
								{
									factura_carpeta.Id_Ventas_Header = Convert.ToDecimal(sqlDataReader["Id_Ventas_Header"]);
								}
							
								if (!Convert.IsDBNull(sqlDataReader["idMonedaOp"]))
								{
									factura_carpeta.idMonedaOp = Convert.ToDecimal(sqlDataReader["idMonedaOp"]);
								}
							
								if (!Convert.IsDBNull(sqlDataReader["Moneda"]))
								{
									factura_carpeta.Moneda = sqlDataReader["Moneda"].ToString();
								}
							
								if (!Convert.IsDBNull(sqlDataReader["TipodeCambio"]))
								{
									factura_carpeta.TipodeCambio = Convert.ToDecimal(sqlDataReader["TipodeCambio"]);
								}
							
								if (!Convert.IsDBNull(sqlDataReader["Total"]))
								{
									factura_carpeta.Total = Convert.ToDecimal(sqlDataReader["Total"]);
								}
							
                                list.Add(factura_carpeta);
                            }
                            // The list is returned from inside the using blocks. The command and
                            // connection are disposed on the way out, and the finally then closes
                            // the reader.
                            return list;
                        }
                    }
                }
                catch (Exception exception)
                {
                    MyLog.getLog().Error("Error:" + exception.Message);
                    MessageBox.Show(exception.Message, "Factura_CarpetaDA->SelectByFactura_Carpeta");
                    return null;
                }
                finally
                {
                    // Checked for null because an exception before ExecuteReader leaves no reader
                    // to close.
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                    }
                }
            }
            catch (Exception exception)
            {
                // Reached only when the inner catch or finally itself throws; this path logs but
                // shows no message box.
                MyLog.getLog().Error("Error:" + exception.Message);
                return null;
            }
        }
        /// <summary>
        /// Reports whether proc_Factura_CarpetaLoadDynamically returns any row when only the folder
        /// is given and the other eleven filters are sent as DBNull.Value. It stops at the first
        /// row rather than reading them all. Both catches return true, so a failed check gives the
        /// same answer as an existing folder.
        /// </summary>
        public static bool ExistByCarpeta(string carpeta)
        {
            try
            {
                SqlDataReader sqlDataReader = null;
                try
                {
                    using (SqlConnection cn = Configuracion.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            cn.Open();
                            List<Factura_Carpeta> list = new List<Factura_Carpeta>();
                            cmd.Connection = cn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "proc_Factura_CarpetaLoadDynamically";
                            cmd.CommandTimeout = 90;
        
        					cmd.Parameters.AddWithValue("@Carpeta", carpeta);
        					// DBNull.Value, unlike a C# null, is sent to the procedure as SQL
        					// NULL, so every parameter is supplied; how a NULL filter is matched
        					// is decided inside the procedure.
        					cmd.Parameters.AddWithValue("@IdComprobante", DBNull.Value);
        					cmd.Parameters.AddWithValue("@ComprobanteId", DBNull.Value);
        					cmd.Parameters.AddWithValue("@ComprobanteNombre", DBNull.Value);
        					cmd.Parameters.AddWithValue("@N_Comprobante_Letra", DBNull.Value);
        					cmd.Parameters.AddWithValue("@N_Comprobante_Sucursal", DBNull.Value);
        					cmd.Parameters.AddWithValue("@N_Comprobante", DBNull.Value);
        					cmd.Parameters.AddWithValue("@Id_Ventas_Header", DBNull.Value);
        					cmd.Parameters.AddWithValue("@idMonedaOp", DBNull.Value);
        					cmd.Parameters.AddWithValue("@Moneda", DBNull.Value);
        					cmd.Parameters.AddWithValue("@TipodeCambio", DBNull.Value);
        					cmd.Parameters.AddWithValue("@Total", DBNull.Value);

                            sqlDataReader = cmd.ExecuteReader();
                            // One row is enough to return true; the reader is closed in the
                            // finally without draining any remaining rows.
                            if (sqlDataReader.Read())
                            {
                                return true;
                            }
                            return false;
                        }
                    }
                }
                catch (Exception exception)
                {
                    MyLog.getLog().Error("Error:" + exception.Message);
                    MessageBox.Show(exception.Message, "Factura_CarpetaDA->ExistByFactura_Carpeta");
                    // After an error, the method returns true, the same answer as a found row.
                    return true;
                }
                finally
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                    }
                }
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("Error:" + exception.Message);
                return true;
            }
        }
        /// <summary>
        /// Returns every row that proc_Factura_CarpetaLoadDynamically yields for the folder with
        /// all other filters NULL. It calls a different procedure from SelectByCarpeta, so the two
        /// can return different sets. It returns an empty list for no rows and null on error. It
        /// has a single try level, so an exception thrown by the catch's MessageBox or by the
        /// finally's Close reaches the caller.
        /// </summary>
        public static List<Factura_Carpeta> SelectBy(string carpeta)
        {
            SqlDataReader sqlDataReader = null;
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        List<Factura_Carpeta> list = new List<Factura_Carpeta>();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Factura_CarpetaLoadDynamically";
                        cmd.CommandTimeout = 90;
						// The same twelve parameter names as in ExistByCarpeta, with only @Carpeta
						// carrying a value.
						cmd.Parameters.AddWithValue("@Carpeta", carpeta);
						cmd.Parameters.AddWithValue("@IdComprobante", DBNull.Value);
						cmd.Parameters.AddWithValue("@ComprobanteId", DBNull.Value);
						cmd.Parameters.AddWithValue("@ComprobanteNombre", DBNull.Value);
						cmd.Parameters.AddWithValue("@N_Comprobante_Letra", DBNull.Value);
						cmd.Parameters.AddWithValue("@N_Comprobante_Sucursal", DBNull.Value);
						cmd.Parameters.AddWithValue("@N_Comprobante", DBNull.Value);
						cmd.Parameters.AddWithValue("@Id_Ventas_Header", DBNull.Value);
						cmd.Parameters.AddWithValue("@idMonedaOp", DBNull.Value);
						cmd.Parameters.AddWithValue("@Moneda", DBNull.Value);
						cmd.Parameters.AddWithValue("@TipodeCambio", DBNull.Value);
						cmd.Parameters.AddWithValue("@Total", DBNull.Value);

                        sqlDataReader = cmd.ExecuteReader();

                        // Each row becomes one new Factura_Carpeta mapped as in SelectByCarpeta.
                        // When the table's columns change, the twelve column blocks must be kept
                        // in step across all the readers in this class.
                        while (sqlDataReader.Read())
                        {
                            Factura_Carpeta factura_carpeta = new Factura_Carpeta();
							if (!Convert.IsDBNull(sqlDataReader["Carpeta"]))
							{
								factura_carpeta.Carpeta = sqlDataReader["Carpeta"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["IdComprobante"]))
							{
								factura_carpeta.IdComprobante = Convert.ToDecimal(sqlDataReader["IdComprobante"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["ComprobanteId"]))
							{
								factura_carpeta.ComprobanteId = Convert.ToDecimal(sqlDataReader["ComprobanteId"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["ComprobanteNombre"]))
							{
								factura_carpeta.ComprobanteNombre = sqlDataReader["ComprobanteNombre"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["N_Comprobante_Letra"]))
							{
								factura_carpeta.N_Comprobante_Letra = sqlDataReader["N_Comprobante_Letra"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["N_Comprobante_Sucursal"]))
							{
								factura_carpeta.N_Comprobante_Sucursal = sqlDataReader["N_Comprobante_Sucursal"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["N_Comprobante"]))
							{
								factura_carpeta.N_Comprobante = Convert.ToDecimal(sqlDataReader["N_Comprobante"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["Id_Ventas_Header"]))
							{
								factura_carpeta.Id_Ventas_Header = Convert.ToDecimal(sqlDataReader["Id_Ventas_Header"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["idMonedaOp"]))
							{
								factura_carpeta.idMonedaOp = Convert.ToDecimal(sqlDataReader["idMonedaOp"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["Moneda"]))
							{
								factura_carpeta.Moneda = sqlDataReader["Moneda"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["TipodeCambio"]))
							{
								factura_carpeta.TipodeCambio = Convert.ToDecimal(sqlDataReader["TipodeCambio"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["Total"]))
							{
								factura_carpeta.Total = Convert.ToDecimal(sqlDataReader["Total"]);
							}
						

                            list.Add(factura_carpeta);
                        }
                        // An empty list, not null, when the folder has no rows.
                        return list;
                    }
                }
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("Error:" + exception.Message);
                MessageBox.Show(exception.Message, "Factura_CarpetaDA->SelectBy");
                // Null here signals an error only, so callers must check for it before reading
                // Count.
                return null;
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }
        }
		/// <summary>
		/// Filters by all twelve fields at once through the same dynamic procedure. The decimal
		/// arguments can't be null, so each is always sent as a number and never as DBNull.Value;
		/// how a given number such as 0 is matched is up to the procedure. A null string argument
		/// gives a parameter with a null Value, which SqlClient leaves out of the call. The method
		/// returns an empty list for no match and null on error.
		/// </summary>
		public static List<Factura_Carpeta> SelectBy(string carpeta, decimal idcomprobante, decimal comprobanteid, string comprobantenombre, string n_comprobante_letra, string n_comprobante_sucursal, decimal n_comprobante, decimal id_ventas_header, decimal idmonedaop, string moneda, decimal tipodecambio, decimal total)
        {
            SqlDataReader sqlDataReader = null;
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        List<Factura_Carpeta> list = new List<Factura_Carpeta>();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Factura_CarpetaLoadDynamically";
                        cmd.CommandTimeout = 90;
						// Each argument goes straight into its parameter without checks;
						// AddWithValue types strings as nvarchar sized to the value's length.
						cmd.Parameters.AddWithValue("@Carpeta", carpeta);
						cmd.Parameters.AddWithValue("@IdComprobante", idcomprobante);
						cmd.Parameters.AddWithValue("@ComprobanteId", comprobanteid);
						cmd.Parameters.AddWithValue("@ComprobanteNombre", comprobantenombre);
						cmd.Parameters.AddWithValue("@N_Comprobante_Letra", n_comprobante_letra);
						cmd.Parameters.AddWithValue("@N_Comprobante_Sucursal", n_comprobante_sucursal);
						cmd.Parameters.AddWithValue("@N_Comprobante", n_comprobante);
						cmd.Parameters.AddWithValue("@Id_Ventas_Header", id_ventas_header);
						cmd.Parameters.AddWithValue("@idMonedaOp", idmonedaop);
						cmd.Parameters.AddWithValue("@Moneda", moneda);
						cmd.Parameters.AddWithValue("@TipodeCambio", tipodecambio);
						cmd.Parameters.AddWithValue("@Total", total);

                        sqlDataReader = cmd.ExecuteReader();

                        // Same per-row mapping as the other readers; DBNull columns leave their
                        // property untouched.
                        while (sqlDataReader.Read())
                        {
                            Factura_Carpeta factura_carpeta = new Factura_Carpeta();
							if (!Convert.IsDBNull(sqlDataReader["Carpeta"]))
							{
								factura_carpeta.Carpeta = sqlDataReader["Carpeta"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["IdComprobante"]))
							{
								factura_carpeta.IdComprobante = Convert.ToDecimal(sqlDataReader["IdComprobante"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["ComprobanteId"]))
							{
								factura_carpeta.ComprobanteId = Convert.ToDecimal(sqlDataReader["ComprobanteId"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["ComprobanteNombre"]))
							{
								factura_carpeta.ComprobanteNombre = sqlDataReader["ComprobanteNombre"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["N_Comprobante_Letra"]))
							{
								factura_carpeta.N_Comprobante_Letra = sqlDataReader["N_Comprobante_Letra"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["N_Comprobante_Sucursal"]))
							{
								factura_carpeta.N_Comprobante_Sucursal = sqlDataReader["N_Comprobante_Sucursal"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["N_Comprobante"]))
							{
								factura_carpeta.N_Comprobante = Convert.ToDecimal(sqlDataReader["N_Comprobante"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["Id_Ventas_Header"]))
							{
								factura_carpeta.Id_Ventas_Header = Convert.ToDecimal(sqlDataReader["Id_Ventas_Header"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["idMonedaOp"]))
							{
								factura_carpeta.idMonedaOp = Convert.ToDecimal(sqlDataReader["idMonedaOp"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["Moneda"]))
							{
								factura_carpeta.Moneda = sqlDataReader["Moneda"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["TipodeCambio"]))
							{
								factura_carpeta.TipodeCambio = Convert.ToDecimal(sqlDataReader["TipodeCambio"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["Total"]))
							{
								factura_carpeta.Total = Convert.ToDecimal(sqlDataReader["Total"]);
							}
						

                            list.Add(factura_carpeta);
                        }
                        return list;
                    }
                }
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("Error:" + exception.Message);
                MessageBox.Show(exception.Message, "Factura_CarpetaDA->SelectBy");
                // Null on error; the message box title is shared with the other SelectBy overload,
                // so it doesn't tell the user which one failed.
                return null;
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }
        }

        /// <summary>
        /// Loads every row returned by proc_Factura_CarpetaLoadAll into one in-memory list, with no
        /// parameters and no paging, so the list grows with the table. It returns an empty list for
        /// an empty table and null on error.
        /// </summary>
        public static List<Factura_Carpeta> SelectAll()
        {
            SqlDataReader sqlDataReader = null;
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        List<Factura_Carpeta> list = new List<Factura_Carpeta>();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Factura_CarpetaLoadAll";
                        cmd.CommandTimeout = 90;

                        // No parameters are added; the procedure's whole result set is read row by
                        // row.
                        sqlDataReader = cmd.ExecuteReader();
                        while (sqlDataReader.Read())
                        {
                            Factura_Carpeta factura_carpeta = new Factura_Carpeta();
							if (!Convert.IsDBNull(sqlDataReader["Carpeta"]))
							{
								factura_carpeta.Carpeta = sqlDataReader["Carpeta"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["IdComprobante"]))
							{
								factura_carpeta.IdComprobante = Convert.ToDecimal(sqlDataReader["IdComprobante"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["ComprobanteId"]))
							{
								factura_carpeta.ComprobanteId = Convert.ToDecimal(sqlDataReader["ComprobanteId"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["ComprobanteNombre"]))
							{
								factura_carpeta.ComprobanteNombre = sqlDataReader["ComprobanteNombre"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["N_Comprobante_Letra"]))
							{
								factura_carpeta.N_Comprobante_Letra = sqlDataReader["N_Comprobante_Letra"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["N_Comprobante_Sucursal"]))
							{
								factura_carpeta.N_Comprobante_Sucursal = sqlDataReader["N_Comprobante_Sucursal"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["N_Comprobante"]))
							{
								factura_carpeta.N_Comprobante = Convert.ToDecimal(sqlDataReader["N_Comprobante"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["Id_Ventas_Header"]))
							{
								factura_carpeta.Id_Ventas_Header = Convert.ToDecimal(sqlDataReader["Id_Ventas_Header"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["idMonedaOp"]))
							{
								factura_carpeta.idMonedaOp = Convert.ToDecimal(sqlDataReader["idMonedaOp"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["Moneda"]))
							{
								factura_carpeta.Moneda = sqlDataReader["Moneda"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["TipodeCambio"]))
							{
								factura_carpeta.TipodeCambio = Convert.ToDecimal(sqlDataReader["TipodeCambio"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["Total"]))
							{
								factura_carpeta.Total = Convert.ToDecimal(sqlDataReader["Total"]);
							}
						
                            // Rows are kept in the order the procedure returns them.
                            list.Add(factura_carpeta);
                        }
                        return list;
                    }
                }
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("Error:" + exception.Message);
                MessageBox.Show(exception.Message, "Factura_CarpetaDA->SelectAll");
                return null;
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }
        }

        /// <summary>
        /// Deletes the rows of the folder through proc_Factura_CarpetaDelete. Returns the affected
        /// row count, or -1 on error.
        /// </summary>
        public static int Factura_CarpetaDeleteById(string carpeta)
        {
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Factura_CarpetaDelete";
                        // Only the folder is sent, so the procedure identifies the rows to delete
                        // by folder alone.
                        cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                        cmd.CommandTimeout = 90;

                        // The count follows the same rule as the update: -1 under SET NOCOUNT ON
                        // matches the error value, and 0 means nothing matched.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("Error:" + exception.Message);
                MessageBox.Show(exception.Message, "Factura_CarpetaDA->Factura_CarpetaDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Returns the first row of the folder from proc_Factura_CarpetaLoadByPrimaryKey, or null
        /// when there is no row or an error occurs; the two cases can't be told apart by the
        /// result.
        /// </summary>
        public static Factura_Carpeta Factura_CarpetaSelectById(string carpeta)
        {
            SqlDataReader sqlDataReader = null;
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_Factura_CarpetaLoadByPrimaryKey";
                        // The primary-key procedure is called with the folder alone, the same key
                        // the delete uses.
                        cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                        cmd.CommandTimeout = 90;

                        sqlDataReader = cmd.ExecuteReader();
                        // The if reads only the first row; any further rows the procedure returns
                        // are ignored.
                        if (sqlDataReader.Read())
                        {
                            Factura_Carpeta factura_carpeta = new Factura_Carpeta();
							// Same twelve-column mapping as the list readers, applied to a single
							// row.
							if (!Convert.IsDBNull(sqlDataReader["Carpeta"]))
							{
								factura_carpeta.Carpeta = sqlDataReader["Carpeta"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["IdComprobante"]))
							{
								factura_carpeta.IdComprobante = Convert.ToDecimal(sqlDataReader["IdComprobante"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["ComprobanteId"]))
							{
								factura_carpeta.ComprobanteId = Convert.ToDecimal(sqlDataReader["ComprobanteId"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["ComprobanteNombre"]))
							{
								factura_carpeta.ComprobanteNombre = sqlDataReader["ComprobanteNombre"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["N_Comprobante_Letra"]))
							{
								factura_carpeta.N_Comprobante_Letra = sqlDataReader["N_Comprobante_Letra"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["N_Comprobante_Sucursal"]))
							{
								factura_carpeta.N_Comprobante_Sucursal = sqlDataReader["N_Comprobante_Sucursal"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["N_Comprobante"]))
							{
								factura_carpeta.N_Comprobante = Convert.ToDecimal(sqlDataReader["N_Comprobante"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["Id_Ventas_Header"]))
							{
								factura_carpeta.Id_Ventas_Header = Convert.ToDecimal(sqlDataReader["Id_Ventas_Header"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["idMonedaOp"]))
							{
								factura_carpeta.idMonedaOp = Convert.ToDecimal(sqlDataReader["idMonedaOp"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["Moneda"]))
							{
								factura_carpeta.Moneda = sqlDataReader["Moneda"].ToString();
							}
						
							if (!Convert.IsDBNull(sqlDataReader["TipodeCambio"]))
							{
								factura_carpeta.TipodeCambio = Convert.ToDecimal(sqlDataReader["TipodeCambio"]);
							}
						
							if (!Convert.IsDBNull(sqlDataReader["Total"]))
							{
								factura_carpeta.Total = Convert.ToDecimal(sqlDataReader["Total"]);
							}
						
                            return factura_carpeta;
                        }
                        // A folder with no row gives null, the same value as the catch below.
                        return null;
                    }
                }
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("Error:" + exception.Message);
                MessageBox.Show(exception.Message, "Factura_CarpetaDA->Factura_Carpeta");
                return null;
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }
        }

        /// <summary>
        /// True when proc_Factura_CarpetaLoadByPrimaryKey returns at least one row for the folder;
        /// also true on error, as with ExistByCarpeta.
        /// </summary>
        public static bool ExistById(string carpeta)
        {
            SqlDataReader sqlDataReader = null;
            try
            {
                using (SqlConnection cn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        // The same primary-key procedure as Factura_CarpetaSelectById, but the row
                        // is never mapped; only whether one exists is used.
                        cmd.CommandText = "proc_Factura_CarpetaLoadByPrimaryKey";
                        cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                        cmd.CommandTimeout = 90;
        
                        sqlDataReader = cmd.ExecuteReader();

                        if (sqlDataReader.Read())
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception exception)
            {
                MyLog.getLog().Error("Error:" + exception.Message);
                MessageBox.Show(exception.Message, "Factura_CarpetaDA->Factura_Carpeta");
                return true;
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    // The finally runs after the return has left both using blocks, so the reader
                    // is closed after the connection has already been disposed.
                    sqlDataReader.Close();
                }
            }
        }
    }
}
