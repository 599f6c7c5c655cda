/*
 * Runs the stored procedure ObtenerReferenciasZaltano for one interno and maps the referencia and
 * valor columns of each row into a ReferenciasZaltano, skipping DBNull columns. It follows the
 * same shape as ConceptosZaltanoDA.SelectByInterno. An inner try logs any error, shows it in a
 * message box and returns null. An inner finally closes the reader, and an outer catch logs
 * anything that escapes and also returns null. A successful call with no matching rows returns an
 * empty list.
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
    public static class ReferenciasZaltanoDA
    {
        /// <summary>
        /// Datos de las referencias del DS Zaltano para la presentacion de la caratula.
        ///  
        /// </summary>
        /// <param name="interno"></param>
        /// <returns></returns>
        public static List<ReferenciasZaltano> SelectByInterno(String interno)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {
                    using (SqlConnection conn = ConfiguracionZaltano.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            conn.Open();
                            List<ReferenciasZaltano> a = new List<ReferenciasZaltano>();

                            cmd.Connection = conn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "ObtenerReferenciasZaltano";
                            cmd.CommandTimeout = 90;

                            // interno is passed unchanged, so a null value is not replaced with an
                            // empty string here.
                            cmd.Parameters.AddWithValue("@Interno", interno);
                            dr = cmd.ExecuteReader();
                            while (dr.Read())
                            {
                                ReferenciasZaltano i = new ReferenciasZaltano();
                                if (!Convert.IsDBNull(dr["referencia"]))
                                {
                                    i.Referencia = dr["referencia"].ToString();
                                }
                                if (!Convert.IsDBNull(dr["valor"]))
                                {
                                    // valor is read through ToString whatever the column type,
                                    // which is why Valor is a string.
                                    i.Valor = dr["valor"].ToString();
                                }


                                a.Add(i);
                            }
                            return a;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    // MessageBox.Show is modal, so this call blocks the calling thread until the
                    // user closes the box.
                    MessageBox.Show(ex.Message, "ReferenciasDA->SelectByReferencias");
                    return null;
                }
                finally
                {
                    // dr is null when the failure happens before ExecuteReader, so only a reader
                    // that was opened is closed.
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
