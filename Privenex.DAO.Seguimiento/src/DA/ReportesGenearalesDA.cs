/*
 * Builds report tables for a date range as DataTables. GetReporteContendores runs inline SQL that
 * joins SeguimientoContenedores to SeguimientoEstado1 and collapses each row's container numbers
 * into one comma-separated column. GetFacturas runs the same stored procedure as
 * CarpetasFacturadasContableDA.GetFacturas. Both open the connection from Configuracion.Connection
 * inside using blocks, log the exception message through MyLog on failure and return null rather
 * than throwing.
 */
namespace Privenex.DAO.Seguimiento.DA
{
    using Privenex.DAO.Seguimiento.DAL.DA;
    using Privenex.DAO.Seguimiento.Entities;
    using Privenex.Persistence.Connection;
    using Privenex.Util.Log;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Clase que contiene todas las consultas que se van a utilizar
    /// en Reportes Generales en la base de datos
    /// </summary>
    /// <seealso cref="Privenex.Persistence.Connection.DaoBase" />
    public class ReportesGenearalesDA : DaoBase
    {
     

      
        /// <summary>
        /// Gets the reporte contendores.
        /// </summary>
        /// <param name="FechaIni">The fecha ini.</param>
        /// <param name="fechaFin">The fecha fin.</param>
        /// <param name="cuitEmpresa">The cuit empresa.</param>
        /// <returns></returns>
        public DataTable GetReporteContendores(DateTime? FechaIni, DateTime? fechaFin, string cuitEmpresa)
        {
            // A null return means the query failed and was logged; an empty table means no rows
            // matched.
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
                            cmd.CommandType = CommandType.Text;

                            // STUFF with FOR XML PATH('') joins the matching NroContenedor values
                            // into one string: rows A1 and B2 give ', A1, B2', and
                            // STUFF(...,1,2,'') cuts the leading two characters to leave 'A1, B2'.
                            // The inner join drops SeguimientoEstado1 rows with no
                            // SeguimientoContenedores row. The date filter includes the start and
                            // excludes the end, so an end at midnight after the last wanted day
                            // covers that whole day.
                            var query=
                                    @" SELECT SE1.Carpeta,SE1.FechaCreacion, SE1.Cliente,SE1.Cuit, sc.NroBooking , SE1.NombreTransporte,
                                    STUFF(
                                    (SELECT ', '  + DetalleSeguimientoContenedores.NroContenedor
                                    FROM DetalleSeguimientoContenedores

                                    WHERE  DetalleSeguimientoContenedores.id = sc.Id
                                    FOR XML PATH('')),
                                    1, 2, '') As Contenedores
                                    FROM  [dbo].[SeguimientoContenedores] as sc 
                                    INNER JOIN SeguimientoEstado1 AS SE1 on SE1.Id = SC.Id
                                        WHERE SE1.IdOperacion IN (179,172 ) AND SE1.FechaCreacion >= @FechaInicio AND SE1.FechaCreacion < @FechaFin ";
                            cmd.CommandText = query;
                            // The timeout is in seconds; on expiry the exception is caught and
                            // null is returned.
                            cmd.CommandTimeout = 90;
                            if(FechaIni.HasValue) cmd.Parameters.AddWithValue("@FechaInicio", FechaIni);
                            if (fechaFin.HasValue) cmd.Parameters.AddWithValue("@FechaFin", fechaFin);
                            if (cuitEmpresa != null) cmd.Parameters.AddWithValue("@CuitEmpresa", cuitEmpresa);
                            da = new SqlDataAdapter(cmd);
                            // Columns of the returned table follow the SELECT list in order:
                            // Carpeta, FechaCreacion, Cliente, Cuit, NroBooking, NombreTransporte
                            // and Contenedores.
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
                // The outer catch repeats the inner one's logging and null result for anything
                // thrown outside the inner try, such as creating the DataTable.
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Gets the facturas.
        /// </summary>
        /// <param name="FechaIni">The fecha ini.</param>
        /// <param name="fechaFin">The fecha fin.</param>
        /// <param name="cuitEmpresa">The cuit empresa.</param>
        /// <returns></returns>
        public DataTable GetFacturas(DateTime? FechaIni, DateTime? fechaFin, string cuitEmpresa)
        {
            // Identical to CarpetasFacturadasContableDA.GetFacturas: same procedure, same optional
            // parameters and the same 90-second timeout, so both return tables of the same shape.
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
