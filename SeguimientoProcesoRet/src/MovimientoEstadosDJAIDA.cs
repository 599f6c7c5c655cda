/*
 * Runs SQL Server commands for dispatch state movements, each on its own connection from
 * ConfiguracionProcesoRet.Connection. disponiblidad reads one availability value from a view.
 * Insert stores a raw state row and then runs a stored procedure that processes the stored rows.
 * Every method catches its own exceptions, logs them and shows a message box, so callers only see
 * an empty string or a return code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace SeguimientoProcesoRet
{
    public static class MovimientoEstadosDJAIDA
    {
        /// <summary>
        /// The result is "" in three cases: no matching row, a database null in DISPONIBLE, or an
        /// exception, so callers cannot tell them apart.
        /// </summary>
        public static string disponiblidad(string nroOficializacion)
        {
            SqlDataReader rd = null;
            try
            {
                // Open is called on the returned connection, and the using block disposes it, so
                // the property must supply a connection that is not already open on every call.
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = "SELECT     DESPACHO, DISPONIBLE FROM v_Despachos_DJAI_General_Stock WHERE (DESPACHO = @DESPACHO )";
                        // The timeout is in seconds, so a query running past 100 seconds throws
                        // and ends in the catch block.
                        cmd.CommandTimeout = 100;
                        cmd.Parameters.AddWithValue("@DESPACHO", nroOficializacion);
                        
                        rd = cmd.ExecuteReader();
                        // Only the first row is read; if several rows share the same DESPACHO, the
                        // rest are ignored.
                        if (rd.Read())
                        {
                            if (!(Convert.IsDBNull(rd["DISPONIBLE"]))) { return rd["DISPONIBLE"].ToString(); }
                        }
                        else
                        {
                            return "";
                        }
                    }
                }
                // Reached when a row matched but its DISPONIBLE column was null.
                return "";
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "MovimientoEstadosDJAIDA->Inserts");
                return "";
            }
        }        

        /// <summary>
        /// Returns 0 once the insert and the processing call have run, and -1 only when the insert
        /// throws.
        /// </summary>
        public static Int32 Insert(string NroOficializacion, string EstadoDjai_Raw, string IdArchivoOrigen, string DatoActualizado)
        {
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = "INSERT INTO [MovimientoEstadosDJAI] (   [NroOficializacion],    [EstadoDjai_Raw],   [IdArchivoOrigen],    [DatoActualizado]) VALUES    (@NroOficializacion,    @EstadoDjai_Raw,    @IdArchivoOrigen,    @DatoActualizado)";
                        cmd.CommandTimeout = 100;
                        cmd.Parameters.AddWithValue("@NroOficializacion", NroOficializacion);
                        cmd.Parameters.AddWithValue("@EstadoDjai_Raw", EstadoDjai_Raw);
                        cmd.Parameters.AddWithValue("@IdArchivoOrigen", IdArchivoOrigen);
                        cmd.Parameters.AddWithValue("@DatoActualizado", DatoActualizado);
                        
                        // The insert's own connection is disposed before processing starts, so the
                        // procedure runs on a separate connection.
                        cmd.ExecuteNonQuery();
                    }
                }

                // Runs only after the insert succeeds. A failure inside the procedure is caught
                // there, so Insert still returns 0.
                ExecProcesarDatosMovimientosEstados();
                return 0;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "MovimientoEstadosDJAIDA->Inserts");
                return -1;
            }
        }

        /// <summary>
        /// Takes no parameters and works on whatever the procedure reads, with a shorter timeout of
        /// 90 seconds. Errors are logged and shown but never rethrown to the caller.
        /// </summary>
        private static void ExecProcesarDatosMovimientosEstados()
        {
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_ProcesarDatosMovimientosEstados";
                        cmd.CommandTimeout = 90;

                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);                
                MessageBox.Show(ex.Message, "MovimientoEstadosDJAIDA->ExecProcesarDatosMovimientosEstados");
            }
        }
    }
}
