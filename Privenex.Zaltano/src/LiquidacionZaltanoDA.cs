/*
 * Loads LiquidacionZaltano rows for one Interno value by calling the ObtenerLiquidacionZaltano
 * procedure. The connection comes from ConfiguracionZaltano.Connection, which hands out a new
 * unopened connection that this code opens and disposes. Each row becomes an object whose NULL
 * columns stay at their defaults. On error the method logs and returns null, so callers must test
 * for null as well as for an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Privenex.Util;
using System.Data;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace Privenex.Zaltano
{
    public static class LiquidacionZaltanoDA
    {
        /// <summary>
        /// The try blocks are nested. The inner catch handles failures while opening, querying and
        /// mapping, and also shows a message box. The outer catch only logs, covering anything
        /// thrown from the inner finally.
        /// </summary>
        public static List<LiquidacionZaltano> SelectByInterno(string interno)
        {
            SqlDataReader dr = null;

            try
            {
                try
                {
                    // The connection can come back null from ConfiguracionZaltano; then conn.Open
                    // throws and the inner catch returns null.
                    using (SqlConnection conn = ConfiguracionZaltano.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            conn.Open();
                            List<LiquidacionZaltano> liquidacionZaltano = new List<LiquidacionZaltano>();

                            cmd.Connection = conn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "ObtenerLiquidacionZaltano";
                            // Allows the procedure up to 90 seconds instead of the default 30.
                            cmd.CommandTimeout = 90;
                            cmd.Parameters.AddWithValue("@Interno", interno);
                            dr = cmd.ExecuteReader();
                            while (dr.Read())
                            {
                                LiquidacionZaltano liqZaltano = new LiquidacionZaltano();
                                if (!Convert.IsDBNull(dr["idconcepto"]))
                                {
                                    liqZaltano.Idconcepto = dr["idconcepto"].ToString();
                                }
                                if (!Convert.IsDBNull(dr["concepto"]))
                                {
                                    liqZaltano.Concepto = dr["concepto"].ToString();
                                }
                                if (!Convert.IsDBNull(dr["valor"]))
                                {
                                    // valor goes through Convert.ToDecimal, so a value that is not
                                    // numeric throws and the whole call returns null.
                                    liqZaltano.Valor = Convert.ToDecimal(dr["valor"]);
                                }
                                if (!Convert.IsDBNull(dr["interno"]))
                                {
                                    liqZaltano.Interno = dr["interno"].ToString();
                                }
                                if (!Convert.IsDBNull(dr["PGC"]))
                                {
                                    liqZaltano.PGC = dr["PGC"].ToString();
                                }
                                liquidacionZaltano.Add(liqZaltano);
                            }

                            // Returning here disposes the command and the connection first; the
                            // inner finally then closes the reader.
                            return liquidacionZaltano;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    // The message box is modal, so the method does not return null until the user
                    // closes it.
                    MessageBox.Show(ex.Message, "ReferenciasDA->SelectByReferencias");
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
            catch (Exception e)
            {
                // Only logs, with no message box, for anything that escapes the inner block.
                MyLog.getLog().Error("Error:" + e.Message);
                return null;
            }
        }
    }
}
