/*
 * Returns the summed adjustment amounts for one dispatch from ITEMS_ARTICULOS as an
 * ITEMS_ARTICULOS object, together with the net adjustment derived from them. A single aggregate
 * query runs on a new connection from ConfiguracionProcesoRet.Connection, which is opened, used
 * and disposed within the call. Errors inside the query block are logged and shown in a message
 * box, and null is returned. The outer handler catches only what escapes the inner catch or
 * finally.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Privenex.Util.Log;

namespace SeguimientoProcesoRet
{
    public static class ITEMS_ARTICULOSDA
    {

        /// <summary>
        /// Returns null on error; otherwise it returns an object even when nothing matches, because
        /// NULL sums are turned into 0.
        /// </summary>
        public static ITEMS_ARTICULOS getITEMS_ARTICULOS(string despacho)
        {
            ITEMS_ARTICULOS item = null;

            try
            {
                SqlDataReader reader = null;

                try
                {
                    using (SqlConnection connection = ConfiguracionProcesoRet.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            connection.Open();
                            command.Connection = connection;
                            command.CommandType = System.Data.CommandType.Text;

                            // Each column is cast to decimal(10,5) before summing, so values are
                            // kept to five decimal places and at most five integer digits; a value
                            // that does not fit makes the cast fail, and execution goes to the
                            // catch.
                            string sqlText = "SELECT SUM(CAST(AJUSTE_A_DEDUCIR AS decimal(10, 5))) AS AJUSTE_A_DEDUCIR,    SUM(CAST(AJUSTE_A_INCLUIR AS decimal(10, 5))) AS AJUSTE_A_INCLUIR FROM         ITEMS_ARTICULOS WHERE     (IDN_DESPACHO = @despacho)";

                            command.CommandText = sqlText;
                            // A null dispatch is sent as an empty string, which gives an object
                            // with both sums at 0 unless rows actually carry an empty dispatch.
                            command.Parameters.AddWithValue("@despacho", despacho ?? string.Empty);
                            command.CommandTimeout = 90;
                            reader = command.ExecuteReader();

                            // An aggregate query with no GROUP BY returns exactly one row, so this
                            // read succeeds whenever the query runs.
                            if (reader.Read())
                            {

                                item = new ITEMS_ARTICULOS();
                                if (reader["AJUSTE_A_DEDUCIR"] != DBNull.Value)
                                {
                                    item.AJUSTE_A_DEDUCIR = Convert.ToDecimal(reader["AJUSTE_A_DEDUCIR"]);
                                }
                                else
                                {
                                    item.AJUSTE_A_DEDUCIR = 0;
                                }

                                if (reader["AJUSTE_A_INCLUIR"] != DBNull.Value)
                                {
                                    item.AJUSTE_A_INCLUIR = Convert.ToDecimal(reader["AJUSTE_A_INCLUIR"]);
                                }
                                else
                                {
                                    item.AJUSTE_A_INCLUIR = 0;
                                }

                                // Net adjustment is included minus deducted; for example, include
                                // 12.5 and deduct 2.25 gives 10.25.
                                item.AJUSTE = item.AJUSTE_A_INCLUIR - item.AJUSTE_A_DEDUCIR; 
                            }

                            return item;
                        }
                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("ProcesoRetCampos->getCampos " + ex.Message);
                    // MessageBox.Show blocks the calling thread until the user closes it, and only
                    // then is null returned.
                    MessageBox.Show(ex.Message, "ProcesoRetCampos->getCampos");
                    return null;
                }
                finally
                {
                    // Runs on success and on error; by this point the using blocks have already
                    // disposed the command and the connection.
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only when the inner catch or finally throws, for example from
                // MessageBox.Show or reader.Close.
                MyLog.getLog().Error("ProcesoRetCampos->getCampos: " + ex.Message);
                return null;
            }
        }
    }
}
