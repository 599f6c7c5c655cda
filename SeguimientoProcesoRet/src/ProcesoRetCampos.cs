/*
 * Fetches one column value from the first row of a chosen table for one dispatch and returns it as
 * a string. The table and column names become part of the SQL text, and the dispatch is passed as
 * a parameter. The filter column depends on which table is named. Each call uses its own
 * connection from ConfiguracionProcesoRet.Connection, and on error it logs, shows a message box
 * and returns null.
 */
using System;
using System.Data.SqlClient;
using static Privenex.DAO.Seguimiento.ParametrosDA;
using Privenex.Util.Log;
using System.Windows.Forms;

namespace SeguimientoProcesoRet
{
    public static class ProcesoRetCampos
    {

        /// <summary>
        /// Returns null when no row matches, when the value is NULL, or on any error, so the return
        /// value alone cannot tell these cases apart.
        /// </summary>
        public static string getCampos(string tabla, string campo, string despacho)
        {
            string campoValor = null;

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

                            string sqlText = "Select " + campo + " From " + tabla; 
                            // The comparison ignores case, so "caratula_caratula" also filters on
                            // DESPACHO, while every other table filters on IDN_DESPACHO. A null
                            // tabla throws here, and the catch below handles it.
                            bool esCaratula = tabla.ToLower().Equals("CARATULA_CARATULA".ToLower());                       
                            if (esCaratula)
                            {
                                sqlText = sqlText + " Where DESPACHO = @despacho";
                            }
                            else
                            {
                                sqlText = sqlText + " WHERE IDN_DESPACHO = @despacho";
                            }

                            command.CommandText = sqlText;
                            command.Parameters.AddWithValue("@despacho", despacho ?? string.Empty);
                            command.CommandTimeout = 90;
                            reader = command.ExecuteReader();

                            // Only the first row is read; with no ORDER BY, the database decides
                            // which row comes first when several match.
                            if (reader.Read())
                            {
                                // The value is looked up by the same string passed as campo, so
                                // campo must be a column name the result set exposes under exactly
                                // that name; otherwise the lookup throws and null is returned.
                                if (!Convert.IsDBNull(reader[campo]))
                                    campoValor = reader[campo].ToString();
                            }

                            return campoValor;
                        }
                    }
                    
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("ProcesoRetCampos->getCampos " + ex.Message);
                    MessageBox.Show(ex.Message, "ProcesoRetCampos->getCampos");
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
                MyLog.getLog().Error("ProcesoRetCampos->getCampos: " + ex.Message);
                return null;
            }
        }        
    }
}
