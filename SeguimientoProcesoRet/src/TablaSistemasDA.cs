/*
 * Looks up the SALIDA_PDF entry in TablaSistema and returns its Valor as a string. The property
 * name is a constant written into the SQL text, so the command needs no parameters. It follows the
 * same pattern as the other data-access classes: a new connection opened and disposed per call,
 * the reader closed in finally, and errors logged with null returned. Unlike some of them, it
 * shows no message box.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Privenex.Util.Log;

namespace SeguimientoProcesoRet
{
    public class TablaSistemasDA
    {
        /// <summary>
        /// Returns null when there is no row, when Valor is NULL, or on error.
        /// </summary>
        public static string getSalidaPdf()
        {
            string campoValor = null;
            const String PROPIEDAD_SALIDA_PDF = "SALIDA_PDF";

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

                            string sqlText = "SELECT Valor FROM TablaSistema WHERE (Propiedad = " + "'" + PROPIEDAD_SALIDA_PDF + "'" + ") ";
                            
                            command.CommandText = sqlText;
                            command.CommandTimeout = 90;
                            reader = command.ExecuteReader();

                            // Only the first matching row is used; any further rows with the same
                            // property are ignored, in an order the database decides.
                            if (reader.Read())
                            {
                                if (!Convert.IsDBNull(reader["Valor"]))
                                    campoValor = reader["Valor"].ToString();
                            }

                            return campoValor;
                        }
                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("ProcesoRetCampos->getCampos " + ex.Message);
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
            catch (Exception ex)
            {
                // Reached only when the inner catch or finally throws.
                MyLog.getLog().Error("ProcesoRetCampos->getCampos: " + ex.Message);
                return null;
            }
        }

      

    }
}
