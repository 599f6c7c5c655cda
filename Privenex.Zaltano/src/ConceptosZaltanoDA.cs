/*
 * Runs the stored procedure ObtenerGastosZaltano for one interno and maps each row into a
 * ConceptosZaltano, copying interno, concepto, valorpeso and valordolar only when the column is
 * not DBNull. The connection from ConfiguracionZaltano.Connection is opened here and disposed by
 * the using block. The reader is closed in the inner finally. A list is returned, which is empty
 * when no rows match. On failure the result is null, after the error is logged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Forms;
using Privenex.Util;
using Privenex.Util.Log;

namespace Privenex.Zaltano
{
    /// <summary>
    /// Reads the expense items of one declaration through ObtenerGastosZaltano.
    /// </summary>
    public class ConceptosZaltanoDA
    {
        /// <summary>
        ///     Datos del DS Zaltano para la presentacion de la caratula. 
        /// </summary>
        /// <param name="interno"></param>
        /// <returns></returns>
        public static List<ConceptosZaltano> SelectByInterno(String interno)
        {
            // This outer handler catches anything escaping the inner catch or finally, such as an
            // exception from logging, MessageBox.Show or dr.Close. It logs that error and returns
            // null without showing a box.
            try
            {
                // Declared outside the using blocks so the finally can still close it after the
                // return inside them.
                SqlDataReader dr = null;
                try
                {
                    using (SqlConnection conn = ConfiguracionZaltano.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            conn.Open();
                            List<ConceptosZaltano> a = new List<ConceptosZaltano>();

                            cmd.Connection = conn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "ObtenerGastosZaltano";
                            cmd.CommandTimeout = 90;
                            // interno is passed unchanged, unlike ZaltanoCampos.getCampos, which
                            // replaces null with an empty string.
                            cmd.Parameters.AddWithValue("@Interno", interno);
                            dr = cmd.ExecuteReader();
                            while (dr.Read())
                            {
                                ConceptosZaltano i = new ConceptosZaltano();
                                // A DBNull column leaves the matching property unassigned rather
                                // than setting it to null or 0.
                                if (!Convert.IsDBNull(dr["interno"]))
                                {
                                    i.Interno = dr["interno"].ToString();
                                }
                                if (!Convert.IsDBNull(dr["concepto"]))
                                {
                                    i.Concepto = dr["concepto"].ToString();
                                }
                                if (!Convert.IsDBNull(dr["valorpeso"]))
                                {
                                    // valorpeso goes through ToString before Convert.ToDecimal, so
                                    // it is parsed as text under the current culture. valordolar
                                    // below is converted from the value directly.
                                    i.Valorpeso = Convert.ToDecimal(dr["valorpeso"].ToString());
                                }
                                if (!Convert.IsDBNull(dr["valordolar"]))
                                {
                                    i.Valordolar = Convert.ToDecimal(dr["valordolar"]);
                                }
                                

                                a.Add(i);
                            }
                            // An empty list means no rows, while null from the catch means an
                            // error, so callers must tell the two apart.
                            return a;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    // The message box title is the same as the one in ReferenciasZaltanoDA, so an
                    // error title alone does not show which of the two failed.
                    MessageBox.Show(ex.Message, "ReferenciasDA->SelectByReferencias");
                    return null;
                }
                finally
                {
                    // dr is still null when the failure happens before ExecuteReader, for example
                    // in conn.Open.
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }

        }
    }
}
