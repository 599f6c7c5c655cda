/*
 * Runs the stored procedure sp_ReporteStatusCache with a dispatch type, a date-type selector, a
 * date range and two optional filters, and loads its result set into a DataTable. Optional filters
 * passed as null are sent as SQL NULL. The connection comes from
 * ConfiguracionProcesoRet.Connection and is opened and disposed within the call. Errors are logged
 * with their full text and result in a null return.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Privenex.Util.Log;


namespace SeguimientoProcesoRet
{
    public static class ReporteStatus
    {
        /// <summary>
        /// tipoFecha and both dates are passed through unchanged, so their meaning and the range
        /// bounds are defined by the procedure.
        /// </summary>
        public static DataTable select(string tipoDespacho, int tipoFecha, DateTime fechaInicio, DateTime fechaFin, int? oficializada, string cliente)
        {
            DataTable table = new DataTable();
            SqlDataAdapter adapter = null;
            try
            {

                using (SqlConnection connection = ConfiguracionProcesoRet.Connection)
                {                    
                    using (SqlCommand command = new SqlCommand())
                    {

                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "sp_ReporteStatusCache";
                        command.CommandTimeout = 90;
                        // AddWithValue infers each SQL type from the .NET value, and unlike the
                        // two optional filters, tipoDespacho gets no DBNull substitution.
                        command.Parameters.AddWithValue("@TipoDespacho", tipoDespacho);
                        command.Parameters.AddWithValue("@TipoFecha", tipoFecha);
                        command.Parameters.AddWithValue("@FechaInicio", fechaInicio);
                        command.Parameters.AddWithValue("@FechaFin", fechaFin);

                        if (oficializada != null)
                        {
                            // Unwraps the nullable value; for example, 1 sends @Oficializada = 1,
                            // and null takes the branch below and sends NULL.
                            command.Parameters.AddWithValue("@Oficializada", (int)oficializada);
                        }
                        else
                        {
                            command.Parameters.AddWithValue("@Oficializada", DBNull.Value);
                        }

                        if (cliente != null)
                        {
                            command.Parameters.AddWithValue("@Cliente", cliente);
                        }
                        else
                        {
                            command.Parameters.AddWithValue("@Cliente", DBNull.Value);
                        }

                        adapter = new SqlDataAdapter(command);
                        // Fill leaves an already opened connection open, so the using block is
                        // what closes it.
                        adapter.Fill(table);

                        return table;
                    }
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error(ex.ToString());
                // A null return, not an empty table, signals failure, including failures to open
                // the connection.
                return null;
            }
            finally
            {
                if (table != null)
                {
                    table.Dispose();
                }
            }
            
        }
    }
}
