/*
 * Runs one of two stored procedures on the connection from Configuracion.Connection and returns
 * the whole result set as a DataTable. GetnOFacturas and GetFacturas differ only in the procedure
 * name. Both pass the same optional filters and handle failure the same way: they log the
 * exception message and return null instead of throwing. Callers must therefore read null as a
 * failed query and an empty table as a query that matched nothing.
 */
namespace Privenex.DAO.Seguimiento.DA
{

    using Privenex.DAO.Seguimiento.Entities;
    using Privenex.Persistence.Connection;
    using Privenex.Util.Log;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Clase que contiene todas las consultas que se van a utilizar en la entidad
    /// de CarpetasFacturadasContable en la base de datos
    /// </summary>
    /// <seealso cref="Privenex.Persistence.Connection.DaoBase" />
    public class CarpetasFacturadasContableDA : DaoBase
    {

        /// <summary>
        /// Gets the carpetas no facturadas.
        /// </summary>
        /// <param name="FechaIni">The fecha ini.</param>
        /// <param name="fechaFin">The fecha fin.</param>
        /// <param name="cuitEmpresa">The cuit empresa.</param>
        /// <returns></returns>
        public DataTable GetnOFacturas(DateTime? FechaIni, DateTime? fechaFin, string cuitEmpresa)
        {
            // Both the inner and the outer catch log only ex.Message through MyLog and return
            // null, so no exception reaches the caller from this method.
            try
            {

                DataTable dt = new DataTable();
                SqlDataAdapter da = null;
                try
                {
                    // The using blocks dispose the command and then the connection on every exit,
                    // including the return inside them, so the table is already filled when the
                    // connection is released.
                    using (SqlConnection Connection = Configuracion.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            Connection.Open();
                            List<CarpetaFacturada> estadocarpetas = new List<CarpetaFacturada>();
                            cmd.Connection = Connection;
                            cmd.CommandType = CommandType.StoredProcedure;

                            cmd.CommandText = "SP_Contable_List_Carpetas_NO_Facturadas";
                            // The timeout is in seconds; a procedure still running after 90
                            // seconds raises an exception, which the catch turns into a null
                            // result.
                            cmd.CommandTimeout = 90;
                            // Each filter is sent only when it has a value, and an omitted
                            // parameter leaves the procedure to use its own declared default. An
                            // empty-string cuitEmpresa is not null, so it is still sent.
                            if (FechaIni.HasValue) cmd.Parameters.AddWithValue("@FechaInicio", FechaIni);
                            if (fechaFin.HasValue) cmd.Parameters.AddWithValue("@FechaFin", fechaFin);
                            if (cuitEmpresa != null) cmd.Parameters.AddWithValue("@CuitEmpresa", cuitEmpresa);
                            da = new SqlDataAdapter(cmd);
                            // Fill builds the columns from the result set, so a query matching no
                            // rows returns a table with columns and zero rows, not null.
                            da.Fill(dt);
                            return dt;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    return null;
                }
                finally
                {
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Gets the FACTURAS.
        /// </summary>
        /// <param name="FechaIni">The fecha ini.</param>
        /// <param name="fechaFin">The fecha fin.</param>
        /// <param name="cuitEmpresa">The cuit empresa.</param>
        /// <returns></returns>
        public DataTable GetFacturas(DateTime? FechaIni, DateTime? fechaFin, string cuitEmpresa)
        {
            // Follows exactly the steps of GetnOFacturas, differing only in the stored procedure
            // named below; the same optional-parameter and null-on-error rules apply.
            try
            {

                DataTable dt = new DataTable();
                SqlDataAdapter da = null;
                try
                {
                    using (SqlConnection Connection = Configuracion.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            Connection.Open();
                            List<CarpetaFacturada> estadocarpetas = new List<CarpetaFacturada>();
                            cmd.Connection = Connection;
                            cmd.CommandType = CommandType.StoredProcedure;

                            cmd.CommandText = "SP_Contable_List_Carpetas_Facturadas";
                            cmd.CommandTimeout = 90;
                            if (FechaIni.HasValue) cmd.Parameters.AddWithValue("@FechaInicio", FechaIni);
                            if (fechaFin.HasValue) cmd.Parameters.AddWithValue("@FechaFin", fechaFin);
                            if (cuitEmpresa != null) cmd.Parameters.AddWithValue("@CuitEmpresa", cuitEmpresa);
                            da = new SqlDataAdapter(cmd);
                            da.Fill(dt);
                            return dt;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    return null;
                }
                finally
                {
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
