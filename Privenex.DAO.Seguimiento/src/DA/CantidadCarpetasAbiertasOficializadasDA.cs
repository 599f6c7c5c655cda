/*
 * Runs four SQL Server stored procedures that take the same optional filters: establishment code,
 * CUIT and a creation-date range. Two methods also pass a detail column name and return a
 * DataTable; they log the error message and return null on failure. The other two return lists,
 * building one entity per row through loadObjetos; on failure they call setError and return
 * whatever list was built so far. Every method gets its command from the DaoBase helper
 * getSqlCommandSP, adds only the parameters whose argument is non-null, and releases the
 * connection, command and adapter or reader in finally.
 */
using System;
using System.Collections.Generic;
using Privenex.DAO.Seguimiento.Entities;
using System.Data.SqlClient;
using Privenex.Util.Log;
using System.Windows.Forms;
using Privenex.Persistence.Connection;
namespace Privenex.DAO.Seguimiento.DA
{
    public class CantidadCarpetasAbiertasOficializadasDA : DaoBase
    {
        /// <summary>
        /// Calls Bo_ReporteCantidadOficializadasDetalle. A null argument omits its parameter
        /// entirely rather than sending DBNull, so the procedure must declare a default for each
        /// one, or SQL Server rejects the call.
        /// </summary>
        public System.Data.DataTable getReporteCantidadetalles(int? codigoEstablecimiento, string cuit, DateTime? fechaCreacionDesde, DateTime? fechaCreacionHasta, string columnaDetalle)
        {
            // The table is created before the try block and returned only on success, so callers
            // must tell null (failure) apart from an empty table (no matching rows).
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.SqlClient.SqlDataAdapter da = null;
            System.Data.SqlClient.SqlCommand cmd = null;
            try
            {
                // Connection handling here is left to getSqlCommandSP and DaoBase; like the list
                // methods below, the finally block calls the close helpers.
                cmd = getSqlCommandSP("Bo_ReporteCantidadOficializadasDetalle");
                if (codigoEstablecimiento != null)
                    cmd.Parameters.AddWithValue("@CodigoEstablecimiento", codigoEstablecimiento);
                if (cuit != null)
                    cmd.Parameters.AddWithValue("@Cuit", cuit);
                if (fechaCreacionDesde != null)
                    cmd.Parameters.AddWithValue("@FechaCreacionDesde", fechaCreacionDesde);
                if (fechaCreacionHasta != null)
                    cmd.Parameters.AddWithValue("@FechaCreacionHasta", fechaCreacionHasta);
                if (columnaDetalle != null)
                    cmd.Parameters.AddWithValue("@ColumnaDetalle", columnaDetalle);
                // Fill works whether or not the command's connection is already open: if it is
                // closed, Fill opens it and closes it again itself.
                da = new SqlDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                // Only the message text is logged and the exception is swallowed, so the stack
                // trace and the exception type are lost.
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
            finally
            {
                // This finally block runs after the return value has been computed, so the filled
                // table still reaches the caller; da is still null if anything threw before the
                // adapter was created, hence the check.
                closeConnection();
                closeCmd(cmd);
                if (da != null)
                    da.Dispose();
            }

        }
        /// <summary>
        /// Same flow and parameter set as getReporteCantidadetalles, but calls
        /// Bo_CantidadCarpetasAbiertasOficializadasDetalle.
        /// </summary>
        public System.Data.DataTable getColumnaDetalles(int? codigoEstablecimiento, string cuit, DateTime? fechaCreacionDesde, DateTime? fechaCreacionHasta, string columnaDetalle)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.SqlClient.SqlDataAdapter da = null;
            System.Data.SqlClient.SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("Bo_CantidadCarpetasAbiertasOficializadasDetalle");
                if (codigoEstablecimiento != null)
                    cmd.Parameters.AddWithValue("@CodigoEstablecimiento", codigoEstablecimiento);
                if (cuit != null)
                    cmd.Parameters.AddWithValue("@Cuit", cuit);
                if (fechaCreacionDesde != null)
                    cmd.Parameters.AddWithValue("@FechaCreacionDesde", fechaCreacionDesde);
                if (fechaCreacionHasta != null)
                    cmd.Parameters.AddWithValue("@FechaCreacionHasta", fechaCreacionHasta);
                if (columnaDetalle != null)
                    cmd.Parameters.AddWithValue("@ColumnaDetalle", columnaDetalle);
                da = new SqlDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                if (da != null)
                    da.Dispose();
            }
        }
        /// <summary>
        /// Calls Bo_ReporteCantidadOficializadas with the four filters and no detail column, and
        /// maps each row through loadObjetos.
        /// </summary>
        public List<CantidadCarpetasAbiertasOficializadas> selectCantidadesOficializadas(int? codigoEstablecimiento, string cuit, DateTime? fechaCreacionDesde, DateTime? fechaCreacionHasta)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<CantidadCarpetasAbiertasOficializadas> lista = new List<CantidadCarpetasAbiertasOficializadas>();
            try
            {
                #region Codigo

                cmd = getSqlCommandSP("Bo_ReporteCantidadOficializadas");
                if (codigoEstablecimiento != null)
                    cmd.Parameters.AddWithValue("@CodigoEstablecimiento", codigoEstablecimiento);
                if (cuit != null)
                    cmd.Parameters.AddWithValue("@Cuit", cuit);
                if (fechaCreacionDesde != null)
                    cmd.Parameters.AddWithValue("@FechaCreacionDesde", fechaCreacionDesde);
                if (fechaCreacionHasta != null)
                    cmd.Parameters.AddWithValue("@FechaCreacionHasta", fechaCreacionHasta);

                // Unlike Fill, ExecuteReader does not open the connection itself; it throws if the
                // command from getSqlCommandSP is not on an open connection, and that exception
                // lands in the catch.
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    CantidadCarpetasAbiertasOficializadas obj = loadObjetos(dr);
                    lista.Add(obj);
                }
                return lista;
                #endregion
            }
            catch (Exception ex)
            {
                // The error is reported only through setError, not through the return value. For
                // example, if the third row fails to convert, the two rows already added are
                // returned as if they were the whole result.
                setError(ex, _message);
                return lista;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                // checkOK runs last, after the connection, command and reader are released, on
                // both the success path and the failure path.
                checkOK();
            }
        }
        /// <summary>
        /// Identical to selectCantidadesOficializadas except that it calls
        /// Bo_CantidadCarpetasAbiertasOficializadas. Both procedures' result sets must contain
        /// every column that loadObjetos reads.
        /// </summary>
        public List<CantidadCarpetasAbiertasOficializadas> select(int? codigoEstablecimiento, string cuit, DateTime? fechaCreacionDesde, DateTime? fechaCreacionHasta)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<CantidadCarpetasAbiertasOficializadas> lista = new List<CantidadCarpetasAbiertasOficializadas>();
            try
            {
                #region Codigo

                cmd = getSqlCommandSP("Bo_CantidadCarpetasAbiertasOficializadas");
                if (codigoEstablecimiento != null)
                    cmd.Parameters.AddWithValue("@CodigoEstablecimiento", codigoEstablecimiento);
                if (cuit != null)
                    cmd.Parameters.AddWithValue("@Cuit", cuit);
                if (fechaCreacionDesde != null)
                    cmd.Parameters.AddWithValue("@FechaCreacionDesde", fechaCreacionDesde);
                if (fechaCreacionHasta != null)
                    cmd.Parameters.AddWithValue("@FechaCreacionHasta", fechaCreacionHasta);

                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    CantidadCarpetasAbiertasOficializadas obj = loadObjetos(dr);
                    lista.Add(obj);
                }
                return lista;
                #endregion
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return lista;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }
        /// <summary>
        /// Reads ten named columns from the reader's current row. If a column is missing from the
        /// result set, the indexer throws IndexOutOfRangeException. A DBNull value leaves that
        /// property at the entity's default.
        /// </summary>
        public CantidadCarpetasAbiertasOficializadas loadObjetos(SqlDataReader dr)
        {
            CantidadCarpetasAbiertasOficializadas obj = new CantidadCarpetasAbiertasOficializadas();
            if (!Convert.IsDBNull(dr["CodigoEstablecimiento"]))
            {
                // Convert.ToInt32 accepts other numeric column types, such as bigint or decimal. A
                // decimal 2.5 becomes 2 because it rounds half to even, and a value outside the
                // int range throws OverflowException.
                obj.CodigoEstablecimiento = Convert.ToInt32(dr["CodigoEstablecimiento"]);
            }
            if (!Convert.IsDBNull(dr["RazonSocial"]))
            {
                obj.RazonSocial = dr["RazonSocial"].ToString();
            }
            if (!Convert.IsDBNull(dr["Cuit"]))
            {
                obj.Cuit = dr["Cuit"].ToString();
            }
            if (!Convert.IsDBNull(dr["Cliente"]))
            {
                obj.Cliente = dr["Cliente"].ToString();
            }
            if (!Convert.IsDBNull(dr["TotalSIMIAbiertas"]))
            {
                obj.TotalSIMIAbiertas = Convert.ToInt32(dr["TotalSIMIAbiertas"]);
            }
            if (!Convert.IsDBNull(dr["TotalPreAlertaAbiertas"]))
            {
                obj.TotalPreAlertaAbiertas = Convert.ToInt32(dr["TotalPreAlertaAbiertas"]);
            }
            if (!Convert.IsDBNull(dr["TotalSIMIOficializadas"]))
            {
                obj.TotalSIMIOficializadas = Convert.ToInt32(dr["TotalSIMIOficializadas"]);
            }
            if (!Convert.IsDBNull(dr["TotalImpoOficializadas"]))
            {
                obj.TotalImpoOficializadas = Convert.ToInt32(dr["TotalImpoOficializadas"]);
            }
            if (!Convert.IsDBNull(dr["TotalExpoOficializadas"]))
            {
                obj.TotalExpoOficializadas = Convert.ToInt32(dr["TotalExpoOficializadas"]);
            }
            if (!Convert.IsDBNull(dr["TotalOficializadas"]))
            {
                obj.TotalOficializadas = Convert.ToInt32(dr["TotalOficializadas"]);
            }


            return obj;
        }
    }
}
