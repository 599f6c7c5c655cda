/*
 * Runs one stored procedure for a folder value and turns each returned row into a
 * Facturacion_Recibos_Cancelatorios object, collecting them in a list. Any exception is logged and
 * shown in a message box, and the caller gets null instead of a list. A folder with no rows gives
 * an empty list, so null and empty mean different things to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace Privenex.DAO.Contable
{
    public static class Recibos_CancelatoriosDA
    {
        
        /// <summary>
        /// Each call opens its own connection from Configuracion.Connection and disposes it on the
        /// way out, so nothing is kept between calls.
        /// </summary>
        public static List<Facturacion_Recibos_Cancelatorios> getPorCarpeta(string carpeta)
        {
            try
            {
                // Declared outside the inner try so the finally can close it; it stays null if
                // opening the connection or executing fails, which is why the finally checks it
                // first.
                SqlDataReader dataReader = null;

                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {

                        using (SqlCommand command = new SqlCommand())
                        {
                            connection.Open();
                            List<Facturacion_Recibos_Cancelatorios> facturacion_recibos_cancelatoriosList = new List<Facturacion_Recibos_Cancelatorios>();	

                            command.Connection = connection;
                            command.CommandType = System.Data.CommandType.StoredProcedure;
                            command.CommandText = "sp_Rep_Recibos_Cancelatorios_Facturas_Carpetas";
                            command.CommandTimeout = 90;

                            command.Parameters.AddWithValue("@Carpeta", carpeta );


                            dataReader = command.ExecuteReader();

                            while (dataReader.Read())
                            {
                                Facturacion_Recibos_Cancelatorios facturacion_recibos_cancelatorios = new Facturacion_Recibos_Cancelatorios();
							
								// A column is copied only when it is not DBNull, so a NULL leaves
								// that property at the object's default; a missing column name or
								// a TotalRecibo that cannot convert to decimal throws, and the
								// rows already read are discarded.
								if (!Convert.IsDBNull(dataReader["Carpeta"]))
									facturacion_recibos_cancelatorios.Carpeta = dataReader["Carpeta"].ToString();
								if (!Convert.IsDBNull(dataReader["TipoComprobante"]))
									facturacion_recibos_cancelatorios.TipoComprobante = dataReader["TipoComprobante"].ToString();
								if (!Convert.IsDBNull(dataReader["ComprobanteNumero"]))
									facturacion_recibos_cancelatorios.ComprobanteNumero = dataReader["ComprobanteNumero"].ToString();
								if (!Convert.IsDBNull(dataReader["ReciboNumero"]))
									facturacion_recibos_cancelatorios.ReciboNumero = dataReader["ReciboNumero"].ToString();
								if (!Convert.IsDBNull(dataReader["TotalRecibo"]))
									facturacion_recibos_cancelatorios.TotalRecibo = Convert.ToDecimal(dataReader["TotalRecibo"]);
								if (!Convert.IsDBNull(dataReader["ImporteCancelado"]))
									facturacion_recibos_cancelatorios.ImporteCancelado = Convert.ToDecimal(dataReader["ImporteCancelado"]);
                            
                                facturacion_recibos_cancelatoriosList.Add(facturacion_recibos_cancelatorios);
                            }

                            return facturacion_recibos_cancelatoriosList;
                        }

                    }

                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error:" + e.Message);
                    MessageBox.Show(e.Message, "Factura_CarpetaDA->getRecibosCancelatorios");
                    return null;
                }
                finally
                {
                    // This finally runs after the using blocks have already disposed the command
                    // and the connection, including on the normal return path.
                    if (dataReader != null)
                    {
                        dataReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only by exceptions that escape the inner try/finally, such as one thrown
                // while closing the reader; this path logs but shows no message box.
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }         
    }
}
