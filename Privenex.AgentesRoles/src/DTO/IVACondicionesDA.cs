/*
 * Reads and writes IVACondiciones rows through stored procedures, one static method per operation.
 * Each database method follows the same sequence: open the connection from
 * Configuracion.Connection, build a stored-procedure command with a 10-second timeout, bind
 * parameters from the DTO or the arguments, execute, and map any result rows back into
 * IVACondiciones objects. Mapping copies a column only when it is not DBNull, so NULL columns keep
 * the DTO defaults. Each method with a try block catches any exception, logs it through MyLog and
 * shows it in a MessageBox titled with the class and method name before returning a fallback
 * value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Privenex.AgentesRoles.DTO;
using Privenex.Util.Log;
using Privenex.Util.QueryStrings;
using Privenex.Util.DataBase.QueryBuilder;
using Privenex.Util.DataBase;
using Privenex.AgentesRoles.Helper;
using System.Windows.Forms;
using Privenex.Util.Crud;

namespace Privenex.AgentesRoles.DTO
{
    /// <summary>
    /// Stateless: every method creates and disposes its own command and connection scope, so calls
    /// do not share state and may be made in any order.
    /// </summary>
    public static class IVACondicionesDA
    {
        /// <summary>
        /// Sends all eleven DTO properties to proc_IVACondicionesInsert and returns the procedure's
        /// integer return value, or -1 when that value is positive or when an exception is caught.
        /// </summary>
        public static int IVACondicionesInsert(IVACondiciones ivacondiciones)
        {
            try
            {
                // The using block disposes the connection when the method leaves, including on the
                // early returns below.
                using (SqlConnection SqlConn = Configuracion.Connection)
                {
                    using (SqlCommand SqlComm = new SqlCommand())
                    {
                        
                        SqlConn.Open();

                        SqlComm.Connection = SqlConn;
                        SqlComm.CommandType = CommandType.StoredProcedure;
                        SqlComm.CommandText = "proc_IVACondicionesInsert";
                        // The timeout is in seconds; a procedure running longer than 10 seconds
                        // raises an exception, which the catch block turns into -1.
                        SqlComm.CommandTimeout = 10;

                        SqlComm.Parameters.AddWithValue("@Generadorid", ivacondiciones.Generadorid);
                        SqlComm.Parameters.AddWithValue("@Creadopor", ivacondiciones.Creadopor);
                        SqlComm.Parameters.AddWithValue("@Creadoel", ivacondiciones.Creadoel);
                        SqlComm.Parameters.AddWithValue("@Modificadopor", ivacondiciones.Modificadopor);
                        SqlComm.Parameters.AddWithValue("@Modificadoel", ivacondiciones.Modificadoel);
                        SqlComm.Parameters.AddWithValue("@CodigoId", ivacondiciones.CodigoId);
                        // A null string, the DTO default, is passed as null rather than
                        // DBNull.Value; ADO.NET then omits the parameter, so the call relies on
                        // the procedure's own default for it.
                        SqlComm.Parameters.AddWithValue("@Condicion", ivacondiciones.Condicion);
                        SqlComm.Parameters.AddWithValue("@Comprobante_Prov", ivacondiciones.Comprobante_Prov);
                        SqlComm.Parameters.AddWithValue("@Comprobante_Cli", ivacondiciones.Comprobante_Cli);
                        SqlComm.Parameters.AddWithValue("@CodigoAfip", ivacondiciones.CodigoAfip);
                        SqlComm.Parameters.AddWithValue("@Condicion_Print", ivacondiciones.Condicion_Print);

                        // Registered as ReturnValue, so after execution it holds the integer from
                        // the procedure's RETURN statement, not a row count or result set.
                        var outparam = SqlComm.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                        outparam.Direction = System.Data.ParameterDirection.ReturnValue;
                        
                        SqlComm.ExecuteNonQuery();

                        // Example: a return value of 5 is logged and mapped to -1; a return value
                        // of 0 passes through and is returned as 0.
                        if (Convert.ToInt32(outparam.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }

                        return Convert.ToInt32(outparam.Value);
                        
                    }

                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // The MessageBox blocks the calling thread until dismissed, so this method needs a
                // UI context whenever an exception occurs.
                MessageBox.Show(ex.Message, "IVACondicionesDA->IVACondicionesInsert");
                return -1;
            }
        }

        /// <summary>
        /// Sends the same eleven parameters to proc_IVACondicionesUpdate; which row is changed and
        /// which columns are written are decided by that procedure from these values.
        /// </summary>
        public static int IVACondicionesUpDate(IVACondiciones ivacondiciones)
        {
            try
            {
                using (SqlConnection SqlConn = Configuracion.Connection)
                {
                    using (SqlCommand SqlComm = new SqlCommand())
                    {
                        
                        SqlConn.Open();

                        SqlComm.Connection = SqlConn;
                        SqlComm.CommandType = CommandType.StoredProcedure;
                        SqlComm.CommandText = "proc_IVACondicionesUpdate";
                        SqlComm.CommandTimeout = 10;

                        SqlComm.Parameters.AddWithValue("@Generadorid", ivacondiciones.Generadorid);
                        SqlComm.Parameters.AddWithValue("@Creadopor", ivacondiciones.Creadopor);
                        SqlComm.Parameters.AddWithValue("@Creadoel", ivacondiciones.Creadoel);
                        SqlComm.Parameters.AddWithValue("@Modificadopor", ivacondiciones.Modificadopor);
                        SqlComm.Parameters.AddWithValue("@Modificadoel", ivacondiciones.Modificadoel);
                        SqlComm.Parameters.AddWithValue("@CodigoId", ivacondiciones.CodigoId);
                        SqlComm.Parameters.AddWithValue("@Condicion", ivacondiciones.Condicion);
                        SqlComm.Parameters.AddWithValue("@Comprobante_Prov", ivacondiciones.Comprobante_Prov);
                        SqlComm.Parameters.AddWithValue("@Comprobante_Cli", ivacondiciones.Comprobante_Cli);
                        SqlComm.Parameters.AddWithValue("@CodigoAfip", ivacondiciones.CodigoAfip);
                        SqlComm.Parameters.AddWithValue("@Condicion_Print", ivacondiciones.Condicion_Print);

                        // Returns the affected-row count reported by ExecuteNonQuery, which is -1
                        // when the procedure runs with SET NOCOUNT ON, the same value the catch
                        // block returns.
                        return SqlComm.ExecuteNonQuery();
                        
                    }

                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "IVACondicionesDA->IVACondicionesUpDate");
                return -1;
            }
        }

        public static List<IVACondiciones> SelectBy(ICRUD form)
        {
            // A null form means no filter, so every row is loaded through SelectAll; otherwise the
            // form's two ids are passed to the integer overload.
            if (form == null)
                return SelectAll();

            return SelectBy(form.getID(), form.getID2());
        }

        public static List<IVACondiciones> SelectBy(int id1, int id2)
        {
            return null;
        }
        
        /// <summary>
        /// Passes all eleven values to proc_IVACondicionesLoadDynamically and maps every returned
        /// row; how each value narrows the result is up to that procedure.
        /// </summary>
        public static List<IVACondiciones> SelectBy(decimal generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, decimal codigoid, string condicion, string comprobante_prov, string comprobante_cli, decimal codigoafip, string condicion_print)
        {
            // Declared outside the try so the finally block can close it whether the read
            // finishes, returns early or throws.
            SqlDataReader SqlRead = null;
            try
            {
                using (SqlConnection SqlConn = Configuracion.Connection)
                {
                    using (SqlCommand SqlComm = new SqlCommand())
                    {
                        
                        SqlConn.Open();

                        // Created before execution, so a query that returns no rows yields an
                        // empty list, while a failure yields null; callers can tell the two apart.
                        List<IVACondiciones> lst = new List<IVACondiciones>();

                        SqlComm.Connection = SqlConn;
                        SqlComm.CommandType = CommandType.StoredProcedure;
                        SqlComm.CommandText = "proc_IVACondicionesLoadDynamically";
                        SqlComm.CommandTimeout = 10;

                        SqlComm.Parameters.AddWithValue("@Generadorid", generadorid);
                        SqlComm.Parameters.AddWithValue("@Creadopor", creadopor);
                        SqlComm.Parameters.AddWithValue("@Creadoel", creadoel);
                        SqlComm.Parameters.AddWithValue("@Modificadopor", modificadopor);
                        SqlComm.Parameters.AddWithValue("@Modificadoel", modificadoel);
                        SqlComm.Parameters.AddWithValue("@CodigoId", codigoid);
                        SqlComm.Parameters.AddWithValue("@Condicion", condicion);
                        SqlComm.Parameters.AddWithValue("@Comprobante_Prov", comprobante_prov);
                        SqlComm.Parameters.AddWithValue("@Comprobante_Cli", comprobante_cli);
                        SqlComm.Parameters.AddWithValue("@CodigoAfip", codigoafip);
                        SqlComm.Parameters.AddWithValue("@Condicion_Print", condicion_print);

                        SqlRead = SqlComm.ExecuteReader();

                        // Columns are read by name, so a result set missing any of these eleven
                        // columns throws inside the loop and the whole call returns null.
                        while (SqlRead.Read())
                        {
                            IVACondiciones ivacondiciones = new IVACondiciones();

                            // Each column is copied only when it is not DBNull; for example a NULL
                            // Creadoel leaves the construction-time DateTime.Now in place and a
                            // NULL CodigoId leaves 0.
                            if (!Convert.IsDBNull(SqlRead["Generadorid"]))
                                ivacondiciones.Generadorid = Convert.ToDecimal(SqlRead["Generadorid"]);

                            if (!Convert.IsDBNull(SqlRead["Creadopor"]))
                                ivacondiciones.Creadopor = Convert.ToDecimal(SqlRead["Creadopor"]);

                            if (!Convert.IsDBNull(SqlRead["Creadoel"]))
                                ivacondiciones.Creadoel = Convert.ToDateTime(SqlRead["Creadoel"]);

                            if (!Convert.IsDBNull(SqlRead["Modificadopor"]))
                                ivacondiciones.Modificadopor = Convert.ToDecimal(SqlRead["Modificadopor"]);

                            if (!Convert.IsDBNull(SqlRead["Modificadoel"]))
                                ivacondiciones.Modificadoel = Convert.ToDateTime(SqlRead["Modificadoel"]);

                            if (!Convert.IsDBNull(SqlRead["CodigoId"]))
                                ivacondiciones.CodigoId = Convert.ToDecimal(SqlRead["CodigoId"]);

                            // String columns are taken with ToString, so any non-NULL value
                            // becomes text, and a NULL leaves the property null.
                            if (!Convert.IsDBNull(SqlRead["Condicion"]))
                                ivacondiciones.Condicion = SqlRead["Condicion"].ToString();

                            if (!Convert.IsDBNull(SqlRead["Comprobante_Prov"]))
                                ivacondiciones.Comprobante_Prov = SqlRead["Comprobante_Prov"].ToString();

                            if (!Convert.IsDBNull(SqlRead["Comprobante_Cli"]))
                                ivacondiciones.Comprobante_Cli = SqlRead["Comprobante_Cli"].ToString();

                            if (!Convert.IsDBNull(SqlRead["CodigoAfip"]))
                                ivacondiciones.CodigoAfip = Convert.ToDecimal(SqlRead["CodigoAfip"]);

                            if (!Convert.IsDBNull(SqlRead["Condicion_Print"]))
                                ivacondiciones.Condicion_Print = SqlRead["Condicion_Print"].ToString();

                            lst.Add(ivacondiciones);
                        }

                        return lst;

                    }

                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "IVACondicionesDA->SelectBy");
                // Null here means the query failed; any rows already mapped before the exception
                // are discarded.
                return null;
            }
            finally
			{
				// Runs after the using blocks have disposed the command and connection, and closes
				// the reader on success and failure alike.
				if (SqlRead != null)
				{
					SqlRead.Close();
				}
			}
        }

        /// <summary>
        /// Same mapping as the dynamic SelectBy, but proc_IVACondicionesLoadAll is called without
        /// parameters; returns an empty list for no rows and null on failure.
        /// </summary>
        public static List<IVACondiciones> SelectAll()
        {
            SqlDataReader SqlRead = null;
            try
            {
                using (SqlConnection SqlConn = Configuracion.Connection)
                {
                    using (SqlCommand SqlComm = new SqlCommand())
                    {
                        
                        SqlConn.Open();

                        List<IVACondiciones> lst = new List<IVACondiciones>();

                        SqlComm.Connection = SqlConn;
                        SqlComm.CommandType = CommandType.StoredProcedure;
                        // No parameters are added, so every row the procedure returns is mapped in
                        // the order it returns them.
                        SqlComm.CommandText = "proc_IVACondicionesLoadAll";
                        SqlComm.CommandTimeout = 10;

                        SqlRead = SqlComm.ExecuteReader();

                        while (SqlRead.Read())
                        {
                            IVACondiciones ivacondiciones = new IVACondiciones();

                            if (!Convert.IsDBNull(SqlRead["Generadorid"]))
                                ivacondiciones.Generadorid = Convert.ToDecimal(SqlRead["Generadorid"]);

                            if (!Convert.IsDBNull(SqlRead["Creadopor"]))
                                ivacondiciones.Creadopor = Convert.ToDecimal(SqlRead["Creadopor"]);

                            if (!Convert.IsDBNull(SqlRead["Creadoel"]))
                                ivacondiciones.Creadoel = Convert.ToDateTime(SqlRead["Creadoel"]);

                            if (!Convert.IsDBNull(SqlRead["Modificadopor"]))
                                ivacondiciones.Modificadopor = Convert.ToDecimal(SqlRead["Modificadopor"]);

                            if (!Convert.IsDBNull(SqlRead["Modificadoel"]))
                                ivacondiciones.Modificadoel = Convert.ToDateTime(SqlRead["Modificadoel"]);

                            if (!Convert.IsDBNull(SqlRead["CodigoId"]))
                                ivacondiciones.CodigoId = Convert.ToDecimal(SqlRead["CodigoId"]);

                            if (!Convert.IsDBNull(SqlRead["Condicion"]))
                                ivacondiciones.Condicion = SqlRead["Condicion"].ToString();

                            if (!Convert.IsDBNull(SqlRead["Comprobante_Prov"]))
                                ivacondiciones.Comprobante_Prov = SqlRead["Comprobante_Prov"].ToString();

                            if (!Convert.IsDBNull(SqlRead["Comprobante_Cli"]))
                                ivacondiciones.Comprobante_Cli = SqlRead["Comprobante_Cli"].ToString();

                            if (!Convert.IsDBNull(SqlRead["CodigoAfip"]))
                                ivacondiciones.CodigoAfip = Convert.ToDecimal(SqlRead["CodigoAfip"]);

                            if (!Convert.IsDBNull(SqlRead["Condicion_Print"]))
                                ivacondiciones.Condicion_Print = SqlRead["Condicion_Print"].ToString();

                            lst.Add(ivacondiciones);
                        }

                        return lst;

                    }

                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "IVACondicionesDA->SelectAll");
                return null;
            }
            finally
			{
				if (SqlRead != null)
				{
					SqlRead.Close();
				}
			}
        }

        /// <summary>
        /// Only Generadorid is sent, so it alone identifies the row passed to
        /// proc_IVACondicionesDelete.
        /// </summary>
        public static int IVACondicionesDeleteById(decimal generadorid)
        {
            try
            {
                using (SqlConnection SqlConn = Configuracion.Connection)
                {
                    using (SqlCommand SqlComm = new SqlCommand())
                    {
                        
                        SqlConn.Open();

                        SqlComm.Connection = SqlConn;
                        SqlComm.CommandType = CommandType.StoredProcedure;
                        SqlComm.CommandText = "proc_IVACondicionesDelete";
                        SqlComm.CommandTimeout = 10;

                        SqlComm.Parameters.AddWithValue("@Generadorid", generadorid);

                        // Returns ExecuteNonQuery's count, e.g. 1 when one row is deleted and 0
                        // when no row has that Generadorid; -1 can also come from the catch block.
                        return SqlComm.ExecuteNonQuery();
                        
                    }

                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "IVACondicionesDA->IVACondicionesDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Loads by Generadorid and maps only the first row returned; returns null both when no row
        /// matches and when an exception is caught.
        /// </summary>
        public static IVACondiciones IVACondicionesSelectById(decimal generadorid)
        {
            SqlDataReader SqlRead = null;
            try
            {
                using (SqlConnection SqlConn = Configuracion.Connection)
                {
                    using (SqlCommand SqlComm = new SqlCommand())
                    {
                        
                        SqlConn.Open();

                        SqlComm.Connection = SqlConn;
                        SqlComm.CommandType = CommandType.StoredProcedure;
                        SqlComm.CommandText = "proc_IVACondicionesLoadByPrimaryKey";
                        SqlComm.CommandTimeout = 10;

                        SqlComm.Parameters.AddWithValue("@Generadorid", generadorid);

                        SqlRead = SqlComm.ExecuteReader();

                        // An if rather than a while, so any extra rows the procedure returns are
                        // ignored.
                        if (SqlRead.Read())
                        {
                            IVACondiciones ivacondiciones = new IVACondiciones();

                            if (!Convert.IsDBNull(SqlRead["Generadorid"]))
                                ivacondiciones.Generadorid = Convert.ToDecimal(SqlRead["Generadorid"]);

                            if (!Convert.IsDBNull(SqlRead["Creadopor"]))
                                ivacondiciones.Creadopor = Convert.ToDecimal(SqlRead["Creadopor"]);

                            if (!Convert.IsDBNull(SqlRead["Creadoel"]))
                                ivacondiciones.Creadoel = Convert.ToDateTime(SqlRead["Creadoel"]);

                            if (!Convert.IsDBNull(SqlRead["Modificadopor"]))
                                ivacondiciones.Modificadopor = Convert.ToDecimal(SqlRead["Modificadopor"]);

                            if (!Convert.IsDBNull(SqlRead["Modificadoel"]))
                                ivacondiciones.Modificadoel = Convert.ToDateTime(SqlRead["Modificadoel"]);

                            if (!Convert.IsDBNull(SqlRead["CodigoId"]))
                                ivacondiciones.CodigoId = Convert.ToDecimal(SqlRead["CodigoId"]);

                            if (!Convert.IsDBNull(SqlRead["Condicion"]))
                                ivacondiciones.Condicion = SqlRead["Condicion"].ToString();

                            if (!Convert.IsDBNull(SqlRead["Comprobante_Prov"]))
                                ivacondiciones.Comprobante_Prov = SqlRead["Comprobante_Prov"].ToString();

                            if (!Convert.IsDBNull(SqlRead["Comprobante_Cli"]))
                                ivacondiciones.Comprobante_Cli = SqlRead["Comprobante_Cli"].ToString();

                            if (!Convert.IsDBNull(SqlRead["CodigoAfip"]))
                                ivacondiciones.CodigoAfip = Convert.ToDecimal(SqlRead["CodigoAfip"]);

                            if (!Convert.IsDBNull(SqlRead["Condicion_Print"]))
                                ivacondiciones.Condicion_Print = SqlRead["Condicion_Print"].ToString();

                            return ivacondiciones;
                        }

                        return null;

                    }

                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "IVACondicionesDA->IVACondiciones");
                return null;
            }
            finally
			{
				if (SqlRead != null)
				{
					SqlRead.Close();
				}
			}
        }

        /// <summary>
        /// Reuses proc_IVACondicionesLoadByPrimaryKey and only checks whether a first row exists,
        /// without reading any column.
        /// </summary>
        public static bool ExistById(decimal generadorid)
        {
            SqlDataReader SqlRead = null;
            try
            {
                using (SqlConnection SqlConn = Configuracion.Connection)
                {
                    using (SqlCommand SqlComm = new SqlCommand())
                    {
                        
                        SqlConn.Open();

                        SqlComm.Connection = SqlConn;
                        SqlComm.CommandType = CommandType.StoredProcedure;
                        SqlComm.CommandText = "proc_IVACondicionesLoadByPrimaryKey";
                        SqlComm.CommandTimeout = 10;

                        SqlComm.Parameters.AddWithValue("@Generadorid", generadorid);

                        SqlRead = SqlComm.ExecuteReader();

                        // True as soon as one row is read; the reader is closed in the finally
                        // block.
                        if (SqlRead.Read())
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
                MessageBox.Show(ex.Message, "IVACondicionesDA->IVACondiciones");
                return true;
            }
            finally
            {
                if (SqlRead != null)
                {
                    SqlRead.Close();
                }
            }
        }

    }
}
