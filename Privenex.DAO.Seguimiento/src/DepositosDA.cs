/*
 * Looks up the Descripcion of one deposit in the Depositos table by IDAduana and IDDeposito,
 * limited to rows whose FechaVencimiento equals the fixed literal written into the query. The ids
 * go in as SQL parameters and the first row read decides the result. Any failure is logged and
 * shown in a message box.
 */
using System;
using System.Data;
using Privenex.Util.Log;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Privenex.DAO.Seguimiento
{
    public static class DepositosDA
    {
        /// <summary>
        /// Returns the Descripcion text when a row matches and has one, and null when no row
        /// matches or the column is DB null. It returns an empty string after an exception, so
        /// callers must tell these three cases apart.
        /// </summary>
        public static string getDespositoDescripcion(string idAduana, string idDeposito)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        command.Connection = connection;
                        command.CommandType = CommandType.Text;
                        command.CommandText = "SELECT IDAduana, IDDeposito, FechaInicio, FechaVencimiento, Descripcion " +
                        "FROM Depositos WHERE (IDAduana = @IdAduana) AND       (IDDeposito = @IdDeposito) AND       (FechaVencimiento = '31/12/3000 00:00:00') ";
                        // Null arguments are sent as empty strings, so they are matched against
                        // empty ids instead of raising an error here.
                        command.Parameters.AddWithValue("@IdAduana", idAduana ?? "");
                        command.Parameters.AddWithValue("@IdDeposito", idDeposito ?? "");
                        command.CommandTimeout = 90;
                        dr = command.ExecuteReader();
                        if (dr.Read())
                        {
                            CodigosExternos codExterno = new CodigosExternos();
                            if (!Convert.IsDBNull(dr["Descripcion"]))
                            {
                                return dr["Descripcion"].ToString();
                            }
                        }
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CarpetaDA->getNroCarpeta");
                return "";
            }



        }

    }
}
