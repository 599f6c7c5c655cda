/*
 * Runs the sp_ProcesarDatosReportesPersonalizados_Vista stored procedure once on
 * Configuracion.Connection with no timeout, disposing the command and connection through using;
 * any failure is logged and shown in a message box.
 */
using Privenex.Util.Log;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Privenex.DAO.Seguimiento
{
    public static class EjecutarSP
    {
        public static void doExecute() 
        {
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "[dbo].[sp_ProcesarDatosReportesPersonalizados_Vista]";
                        // Zero makes SqlClient wait indefinitely, so a long run blocks the calling
                        // thread.
                        cmd.CommandTimeout = 0;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show(exc.Message, "EjecutarSP->doExecute");
            }
        }
    }
}
