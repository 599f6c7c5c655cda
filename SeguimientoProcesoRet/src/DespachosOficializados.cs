/*
 * Reads counts of officialized dispatches from two stored procedures, using the connection that
 * ConfiguracionProcesoRet.Connection supplies. getListaEstados runs the summary procedure and
 * turns each reader row into a DespachosOficializados through loadObjetos. getDetalle fills a
 * DataTable from the detail procedure. Both methods add a filter parameter only when its argument
 * is not null, so a null argument leaves that parameter out of the call. Both log the exception
 * message and return null on failure, so callers must tell a null result apart from an empty list
 * or table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Privenex.Util.Log;

namespace SeguimientoProcesoRet
{
    /// <summary>
    /// One summary row. The int totals default to 0, so a NULL column and a real zero look the same
    /// once loaded.
    /// </summary>
    public class DespachosOficializados
    {
        private string _CuitDespachante;
        private string _Despachante;
        private string _CuitCliente;
        private string _Cliente;
        private int _TotalSimi;
        private int _TotalImpo;
        private int _TotalExpo;
        private int _Total;

        public string CuitDespachante
        {
            get { return _CuitDespachante; }
            set { _CuitDespachante = value; }
        }

        public string Despachante
        {
            get { return _Despachante; }
            set { _Despachante = value; }
        }

        public string CuitCliente
        {
            get { return _CuitCliente; }
            set { _CuitCliente = value; }
        }

        public string Cliente
        {
            get { return _Cliente; }
            set { _Cliente = value; }
        }

        public int TotalSimi
        {
            get { return _TotalSimi; }
            set { _TotalSimi = value; }
        }

        public int TotalImpo
        {
            get { return _TotalImpo; }
            set { _TotalImpo = value; }
        }

        public int TotalExpo
        {
            get { return _TotalExpo; }
            set { _TotalExpo = value; }
        }

        public int Total
        {
            get { return _Total; }
            set { _Total = value; }
        }
    }

    public class CantidadCarpetasOficializadasDA
    {
        /// <summary>
        /// Returns the filled table, or null after logging if opening, executing or filling throws.
        /// A procedure that returns no rows gives an empty table, not null.
        /// </summary>
        public static DataTable getDetalle(string cuitDespachante, string cuitImpoExpo, DateTime? fechaCreacionDesde, DateTime? fechaCreacionHasta
            , string columnaDetalle)
        {
            DataTable dt = new DataTable();
            SqlDataAdapter da = null;

            try
            {
                using (SqlConnection dbCon = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // The connection is opened explicitly. The using block closes it when the
                        // method leaves, including through the return inside the block.
                        dbCon.Open();

                        cmd.Connection = dbCon;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "Bo_CantidadCarpetasAbiertasOficializadasProcesoRetDetalle";
                        // Timeout in seconds, 200 here against 900 for the summary call.
                        cmd.CommandTimeout = 200;

                        // Only null skips a parameter; an empty string is still sent as a value.
                        if (cuitDespachante != null) cmd.Parameters.AddWithValue("@CuitDespachante", cuitDespachante);
                        if (cuitImpoExpo != null) cmd.Parameters.AddWithValue("@CuitImpoExpo", cuitImpoExpo);

                        // AddWithValue infers the SQL type from the boxed DateTime of a nullable
                        // that has a value.
                        if (fechaCreacionDesde != null) cmd.Parameters.AddWithValue("@FechaCreacionDesde", fechaCreacionDesde);
                        if (fechaCreacionHasta != null) cmd.Parameters.AddWithValue("@FechaCreacionHasta", fechaCreacionHasta);
                        if (columnaDetalle != null) cmd.Parameters.AddWithValue("@ColumnaDetalle", columnaDetalle);

                        da = new SqlDataAdapter(cmd);
                        da.Fill(dt);

                        return dt;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                return null;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Builds the list in the order the reader returns rows, one object per row.
        /// </summary>
        public static List<DespachosOficializados> getListaEstados(string cuit, DateTime? fechaCreacionDesde, DateTime? fechaCreacionHasta)
        {
            SqlDataReader dr = null;

            try
            {
                using (SqlConnection dbCon = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        dbCon.Open();

                        List<DespachosOficializados> lst = new List<DespachosOficializados>();

                        cmd.Connection = dbCon;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "Bo_CantidadCarpetasAbiertasOficializadasProcesoRet";
                        // A 900-second timeout allows for a long-running summary query.
                        cmd.CommandTimeout = 900;

                        if (cuit != null) cmd.Parameters.AddWithValue("@Cuit", cuit);
                        if (fechaCreacionDesde != null) cmd.Parameters.AddWithValue("@FechaCreacionDesde", fechaCreacionDesde);
                        if (fechaCreacionHasta != null) cmd.Parameters.AddWithValue("@FechaCreacionHasta", fechaCreacionHasta);

                        // The reader is declared outside the using blocks so the finally clause
                        // can close it even if loadObjetos throws partway through. In that case
                        // the partial list is dropped and null is returned.
                        dr = cmd.ExecuteReader();

                        while (dr.Read())
                        {
                            var objeto = loadObjetos(dr);
                            lst.Add(objeto);
                        }

                        return lst;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                return null;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        /// <summary>
        /// Copies columns by name from the reader's current row. A missing column makes the indexer
        /// throw, while a DBNull value just leaves the property at its default. For example,
        /// TotalSimi = NULL and Total = 5 yield TotalSimi 0 and Total 5.
        /// </summary>
        public static DespachosOficializados loadObjetos(SqlDataReader dr)
        {
            DespachosOficializados objeto = new DespachosOficializados();
            {
                if (!Convert.IsDBNull(dr["CuitDespachante"]))
                {
                    objeto.CuitDespachante = dr["CuitDespachante"].ToString();
                }
                if (!Convert.IsDBNull(dr["Despachante"]))
                {
                    objeto.Despachante = dr["Despachante"].ToString();
                }
                if (!Convert.IsDBNull(dr["CuitCliente"]))
                {
                    objeto.CuitCliente = dr["CuitCliente"].ToString();
                }
                if (!Convert.IsDBNull(dr["Cliente"]))
                {
                    objeto.Cliente = dr["Cliente"].ToString();
                }
                if (!Convert.IsDBNull(dr["TotalSimi"]))
                {
                    // Convert.ToInt32 throws if the value does not fit in an int. That ends the
                    // whole read through the caller's catch, which returns null.
                    objeto.TotalSimi = Convert.ToInt32(dr["TotalSimi"]);
                }
                if (!Convert.IsDBNull(dr["TotalImpo"]))
                {
                    objeto.TotalImpo = Convert.ToInt32(dr["TotalImpo"]);
                }
                if (!Convert.IsDBNull(dr["TotalExpo"]))
                {
                    objeto.TotalExpo = Convert.ToInt32(dr["TotalExpo"]);
                }
                if (!Convert.IsDBNull(dr["Total"]))
                {
                    objeto.Total = Convert.ToInt32(dr["Total"]);
                }
            }

            return objeto;
        }
    }
}
