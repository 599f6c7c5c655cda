/*
 * Reads and writes ReporteColumnas rows through SQL Server stored procedures, with one static
 * method per operation and no fields shared between calls. Each method gets a connection from
 * Configuracion.Connection, opens it, builds a stored-procedure command with a 90-second timeout,
 * runs it and maps the result. Filtered lookups and the Exist checks go through
 * proc_ReporteColumnasLoadDynamically with different parameters set, while SelectAll and the
 * primary-key methods use their own procedures. Exceptions raised while running a command are
 * logged through MyLog, usually shown in a MessageBox, and turned into a sentinel that callers
 * must check: -1 for writes, null for lookups and true for Exist checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Log;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento
{
    public static class ReporteColumnasDA
    {
        /// <summary>
        /// Inserts the row and, on success, writes the database-generated key back into
        /// reportecolumnas.Id and returns it. A positive procedure status and any exception both
        /// return -1, leaving the entity's Id unchanged.
        /// </summary>
        public static int ReporteColumnasInsert(ReporteColumnas reportecolumnas) 
        {
            try
            {
                // The connection from Configuracion.Connection is disposed when this using block
                // ends, including on the early return paths.
                using (SqlConnection conexion = Configuracion.Connection)
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        conexion.Open();
                        comando.Connection = conexion;
                        // With CommandType.StoredProcedure, CommandText is a procedure name and
                        // the parameters are bound by their names.
                        comando.CommandType = CommandType.StoredProcedure;
                        comando.CommandText = "proc_ReporteColumnasInsert";
                        // CommandTimeout is in seconds; a procedure that runs past 90 s throws,
                        // which the catch turns into -1.
                        comando.CommandTimeout = 90;
                        // @Id is output-only: no value is sent, and the procedure's value is read
                        // only after ExecuteNonQuery.
                        SqlParameter _ID = comando.Parameters.Add("@Id", SqlDbType.Int);
                        _ID.Direction = System.Data.ParameterDirection.Output;
                        comando.Parameters.AddWithValue("@IdReporte", reportecolumnas.IdReporte);
                        comando.Parameters.AddWithValue("@IdColumna", reportecolumnas.IdColumna);
                        comando.Parameters.AddWithValue("@IdTipoColumna", reportecolumnas.IdTipoColumna);
                        comando.Parameters.AddWithValue("@Orden", reportecolumnas.Orden);
                        // @Return receives the procedure's RETURN status.
                        SqlParameter _Return = comando.Parameters.Add("@Return", SqlDbType.Int);
                        _Return.Direction = System.Data.ParameterDirection.ReturnValue;
                        // ExecuteNonQuery must finish before either @Id or @Return holds a result.
                        comando.ExecuteNonQuery();
                        // A positive status counts as failure, and 0 or a negative status counts
                        // as success. Example: status 0 with @Id = 42 sets reportecolumnas.Id to
                        // 42 and returns 42; status 1 logs and returns -1 without touching the
                        // entity.
                        if (Convert.ToInt32(_Return.Value) > 0)
                        {
                            // This path logs fixed text without the status value and shows no
                            // dialog, unlike the catch below.
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        else
                        {
                            // If the procedure left @Id unset, its value is DBNull,
                            // Convert.ToInt32 throws InvalidCastException, and the catch returns
                            // -1.
                            reportecolumnas.Id = Convert.ToInt32(_ID.Value);
                            return reportecolumnas.Id;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                // MessageBox.Show is modal, so on failure this call blocks until the user closes
                // the dialog, and the method needs a thread that can show UI.
                MessageBox.Show(e.Message, "ReporteColumnasDA->ReporteColumnasInsert");
                return -1;
            }
        }

        /// <summary>
        /// Updates the row keyed by reportecolumnas.Id with its other four fields and returns the
        /// ExecuteNonQuery result, the affected-row count. The procedure's return status is not
        /// read here, so unlike the insert a nonzero status does not become -1. ExecuteNonQuery
        /// itself gives -1 when the procedure suppresses row counts, which looks the same as the
        /// exception result.
        /// </summary>
        public static int ReporteColumnasUpDate(ReporteColumnas reportecolumnas)
        {
            try
            {
                using (SqlConnection conexion = Configuracion.Connection)
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        conexion.Open();
                        comando.Connection = conexion;
                        comando.CommandType = CommandType.StoredProcedure;
                        comando.CommandText = "proc_ReporteColumnasUpdate";
                        comando.CommandTimeout = 90;
                        // AddWithValue infers each SQL type from the CLR value, which is int for
                        // all five parameters here.
                        comando.Parameters.AddWithValue("@Id", reportecolumnas.Id);
                        comando.Parameters.AddWithValue("@IdReporte", reportecolumnas.IdReporte);
                        comando.Parameters.AddWithValue("@IdColumna", reportecolumnas.IdColumna);
                        comando.Parameters.AddWithValue("@IdTipoColumna", reportecolumnas.IdTipoColumna);
                        comando.Parameters.AddWithValue("@Orden", reportecolumnas.Orden);
                        return comando.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "ReporteColumnasDA->ReporteColumnasUpDate");
                return -1;
            }
        }
        

        /// <summary>
        /// Picks a lookup from the form's two ids: getID() is passed as the IdReporte filter and
        /// getID2() as IdTipoColumna. A null form loads every row through SelectAll.
        /// </summary>
        public static List<ReporteColumnas> SelectBy(ICRUD form)
        {
           if (form == null)
           {
               return SelectAll();
           }

           // Both ids must be -1 to take the unfiltered path. Example: getID() 7 and getID2() -1
           // calls SelectBy(7, -1), which sends -1 to the procedure as a real @IdTipoColumna
           // value, not DBNull.
           if (form.getID() == -1 && form.getID2() == -1)
               return SelectAll();
           else
               return SelectBy(form.getID(),form.getID2());
        }

        #region SelectByIdReporte

        /// <summary>
        /// Returns the rows matching idreporte as a new list in the order the procedure yields
        /// them. An empty list means no match, and null means the query failed.
        /// </summary>
        public static List<ReporteColumnas> SelectByIdReporte(int idreporte)
        {
            // The outer try only handles exceptions that escape the inner block, such as one
            // thrown by dr.Close in the finally; those are logged without a dialog and also yield
            // null.
            try
            {
                // dr is declared before the inner try so the finally can close it even when
                // ExecuteReader or a row read throws.
                SqlDataReader dr = null;
                try
                {
                    using (SqlConnection conexion = Configuracion.Connection)
                    {
                        using (SqlCommand comando = new SqlCommand())
                        {
                            conexion.Open();
                            // The list is created only after Open succeeds, so a failed Open
                            // returns null rather than an empty list.
                            List<ReporteColumnas> reportecolumnasList = new List<ReporteColumnas>();
                            comando.Connection = conexion;
                            comando.CommandType = CommandType.StoredProcedure;
                            comando.CommandText = "proc_ReporteColumnasLoadDynamically";
                            comando.CommandTimeout = 90;
                            // Only @IdReporte carries a value; the other four are sent explicitly
                            // as DBNull, the same five-parameter shape every call to
                            // proc_ReporteColumnasLoadDynamically in this class uses.
                            comando.Parameters.AddWithValue("@Id", DBNull.Value);
                            comando.Parameters.AddWithValue("@IdReporte", idreporte);
                            comando.Parameters.AddWithValue("@IdColumna", DBNull.Value);
                            comando.Parameters.AddWithValue("@IdTipoColumna", DBNull.Value);
                            comando.Parameters.AddWithValue("@Orden", DBNull.Value);
                            dr = comando.ExecuteReader();
                            // Each row becomes a new entity. A NULL column is skipped, so that
                            // property keeps the value ReporteColumnas starts with. A value that
                            // Convert.ToInt32 cannot convert throws and discards the whole list.
                            while (dr.Read())
                            {
                                ReporteColumnas reportecolumnas = new ReporteColumnas();
                                if (!Convert.IsDBNull(dr["Id"]))
                                {
                                    reportecolumnas.Id = Convert.ToInt32(dr["Id"]);
                                }
                                if (!Convert.IsDBNull(dr["IdReporte"]))
                                {
                                    reportecolumnas.IdReporte = Convert.ToInt32(dr["IdReporte"]);
                                }
                                if (!Convert.IsDBNull(dr["IdColumna"]))
                                {
                                    reportecolumnas.IdColumna = Convert.ToInt32(dr["IdColumna"]);
                                }
                                if (!Convert.IsDBNull(dr["IdTipoColumna"]))
                                {
                                    reportecolumnas.IdTipoColumna = Convert.ToInt32(dr["IdTipoColumna"]);
                                }
                                if (!Convert.IsDBNull(dr["Orden"]))
                                {
                                    reportecolumnas.Orden = Convert.ToInt32(dr["Orden"]);
                                }
                                reportecolumnasList.Add(reportecolumnas);
                            }
                            // The return runs inside both using blocks, so the connection is
                            // disposed before the finally closes the reader.
                            return reportecolumnasList;
                        }
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error:" + e.Message);
                    MessageBox.Show(e.Message, "ReporteColumnasDA->SelectByReporteColumnas");
                    // Returning null here, not an empty list, is how a caller tells a failure from
                    // a report with no rows.
                    return null;
                }
                finally
                {
                    // The null check covers failures before ExecuteReader returned, when there is
                    // no reader to close.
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

        /// <summary>
        /// Reports whether at least one row exists for idreporte, using the same query as
        /// SelectByIdReporte but reading only the first row. Any error, from either the inner or
        /// the outer catch, yields true, so a failed check looks the same as a found row.
        /// </summary>
        public static Boolean ExistByIdReporte(int idreporte)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {
                    using (SqlConnection conexion = Configuracion.Connection)
                    {
                        using (SqlCommand comando = new SqlCommand())
                        {
                            conexion.Open();
                            List<ReporteColumnas> reportecolumnasList = new List<ReporteColumnas>();
                            comando.Connection = conexion;
                            comando.CommandType = CommandType.StoredProcedure;
                            comando.CommandText = "proc_ReporteColumnasLoadDynamically";
                            comando.CommandTimeout = 90;
                            comando.Parameters.AddWithValue("@Id", DBNull.Value);
                            comando.Parameters.AddWithValue("@IdReporte", idreporte);
                            comando.Parameters.AddWithValue("@IdColumna", DBNull.Value);
                            comando.Parameters.AddWithValue("@IdTipoColumna", DBNull.Value);
                            comando.Parameters.AddWithValue("@Orden", DBNull.Value);
                            dr = comando.ExecuteReader();
                            // One successful Read is enough; any remaining rows are never fetched
                            // and are dropped when the reader closes.
                            if (dr.Read())
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error:" + e.Message);
                    // The caption is the same in all three two-level Exist methods, so the dialog
                    // does not say which check failed.
                    MessageBox.Show(e.Message, "ReporteColumnasDA->ExistByReporteColumnas");
                    return true;
                }
                finally
                {
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return true;
            }
        }
        #endregion

        #region SelectByIdTipoColumna

        public static List<ReporteColumnas> SelectByIdTipoColumna(int idtipocolumna)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {
                    using (SqlConnection conexion = Configuracion.Connection)
                    {
                        using (SqlCommand comando = new SqlCommand())
                        {
                            conexion.Open();
                            List<ReporteColumnas> reportecolumnasList = new List<ReporteColumnas>();
                            comando.Connection = conexion;
                            comando.CommandType = CommandType.StoredProcedure;
                            comando.CommandText = "proc_ReporteColumnasLoadDynamically";
                            comando.CommandTimeout = 90;
                            comando.Parameters.AddWithValue("@Id", DBNull.Value);
                            comando.Parameters.AddWithValue("@IdReporte", DBNull.Value);
                            comando.Parameters.AddWithValue("@IdColumna", DBNull.Value);
                            // idtipocolumna is sent as given, so 0 or -1 travels as that number,
                            // not as DBNull.
                            comando.Parameters.AddWithValue("@IdTipoColumna", idtipocolumna);
                            comando.Parameters.AddWithValue("@Orden", DBNull.Value);
                            dr = comando.ExecuteReader();
                            while (dr.Read())
                            {
                                ReporteColumnas reportecolumnas = new ReporteColumnas();
                                if (!Convert.IsDBNull(dr["Id"]))
                                {
                                    reportecolumnas.Id = Convert.ToInt32(dr["Id"]);
                                }
                                if (!Convert.IsDBNull(dr["IdReporte"]))
                                {
                                    reportecolumnas.IdReporte = Convert.ToInt32(dr["IdReporte"]);
                                }
                                if (!Convert.IsDBNull(dr["IdColumna"]))
                                {
                                    reportecolumnas.IdColumna = Convert.ToInt32(dr["IdColumna"]);
                                }
                                if (!Convert.IsDBNull(dr["IdTipoColumna"]))
                                {
                                    reportecolumnas.IdTipoColumna = Convert.ToInt32(dr["IdTipoColumna"]);
                                }
                                if (!Convert.IsDBNull(dr["Orden"]))
                                {
                                    reportecolumnas.Orden = Convert.ToInt32(dr["Orden"]);
                                }
                                reportecolumnasList.Add(reportecolumnas);
                            }
                            return reportecolumnasList;
                        }
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error:" + e.Message);
                    // This caption is also used by SelectByIdReporte, so the dialog does not show
                    // which of the two lookups failed.
                    MessageBox.Show(e.Message, "ReporteColumnasDA->SelectByReporteColumnas");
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
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Checks for any row of the given column type with the same parameters as
        /// SelectByIdTipoColumna, stopping at the first row read. Errors, including ones from
        /// closing the reader, return true.
        /// </summary>
        public static Boolean ExistByIdTipoColumna(int idtipocolumna)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {
                    using (SqlConnection conexion = Configuracion.Connection)
                    {
                        using (SqlCommand comando = new SqlCommand())
                        {
                            conexion.Open();
                            List<ReporteColumnas> reportecolumnasList = new List<ReporteColumnas>();
                            comando.Connection = conexion;
                            comando.CommandType = CommandType.StoredProcedure;
                            comando.CommandText = "proc_ReporteColumnasLoadDynamically";
                            comando.CommandTimeout = 90;
                            comando.Parameters.AddWithValue("@Id", DBNull.Value);
                            comando.Parameters.AddWithValue("@IdReporte", DBNull.Value);
                            comando.Parameters.AddWithValue("@IdColumna", DBNull.Value);
                            comando.Parameters.AddWithValue("@IdTipoColumna", idtipocolumna);
                            comando.Parameters.AddWithValue("@Orden", DBNull.Value);
                            dr = comando.ExecuteReader();
                            if (dr.Read())
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error:" + e.Message);
                    MessageBox.Show(e.Message, "ReporteColumnasDA->ExistByReporteColumnas");
                    return true;
                }
                finally
                {
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return true;
            }
        }
        #endregion

        #region SelectBy

        public static List<ReporteColumnas> SelectBy(int idreporte, int idtipocolumna)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conexion = Configuracion.Connection)
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        conexion.Open();
                        List<ReporteColumnas> reportecolumnasList = new List<ReporteColumnas>();
                        comando.Connection = conexion;
                        comando.CommandType = CommandType.StoredProcedure;
                        comando.CommandText = "proc_ReporteColumnasLoadDynamically";
                        comando.CommandTimeout = 90;
                        comando.Parameters.AddWithValue("@Id", DBNull.Value);
                        // Both ints are sent as given, so a -1 that arrives from SelectBy(ICRUD)
                        // is sent as -1.
                        comando.Parameters.AddWithValue("@IdReporte", idreporte);
                        comando.Parameters.AddWithValue("@IdColumna", DBNull.Value);
                        comando.Parameters.AddWithValue("@IdTipoColumna", idtipocolumna);
                        comando.Parameters.AddWithValue("@Orden", DBNull.Value);
                        dr = comando.ExecuteReader();
                        while (dr.Read())
                        {
                            ReporteColumnas reportecolumnas = new ReporteColumnas();
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                reportecolumnas.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["IdReporte"]))
                            {
                                reportecolumnas.IdReporte = Convert.ToInt32(dr["IdReporte"]);
                            }
                            if (!Convert.IsDBNull(dr["IdColumna"]))
                            {
                                reportecolumnas.IdColumna = Convert.ToInt32(dr["IdColumna"]);
                            }
                            if (!Convert.IsDBNull(dr["IdTipoColumna"]))
                            {
                                reportecolumnas.IdTipoColumna = Convert.ToInt32(dr["IdTipoColumna"]);
                            }
                            if (!Convert.IsDBNull(dr["Orden"]))
                            {
                                reportecolumnas.Orden = Convert.ToInt32(dr["Orden"]);
                            }
                            reportecolumnasList.Add(reportecolumnas);
                        }
                        // Callers that come through SelectBy(ICRUD) receive this list, or the null
                        // from the catch, unchanged.
                        return reportecolumnasList;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "ReporteColumnasDA->SelectBy");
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
        /// Tests for any row that matches both idreporte and idtipocolumna, using the same
        /// parameters as SelectBy(int, int) but reading at most one row. Any error returns true.
        /// </summary>
        public static Boolean ExistBy(int idreporte, int idtipocolumna)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {
                    using (SqlConnection conexion = Configuracion.Connection)
                    {
                        using (SqlCommand comando = new SqlCommand())
                        {
                            conexion.Open();
                            List<ReporteColumnas> reportecolumnasList = new List<ReporteColumnas>();
                            comando.Connection = conexion;
                            comando.CommandType = CommandType.StoredProcedure;
                            comando.CommandText = "proc_ReporteColumnasLoadDynamically";
                            comando.CommandTimeout = 90;
                            comando.Parameters.AddWithValue("@Id", DBNull.Value);
                            comando.Parameters.AddWithValue("@IdReporte", idreporte);
                            comando.Parameters.AddWithValue("@IdColumna", DBNull.Value);
                            comando.Parameters.AddWithValue("@IdTipoColumna", idtipocolumna);
                            comando.Parameters.AddWithValue("@Orden", DBNull.Value);
                            dr = comando.ExecuteReader();
                            if (dr.Read())
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error:" + e.Message);
                    MessageBox.Show(e.Message, "ReporteColumnasDA->ExistByReporteColumnas");
                    // Returning true on failure keeps this method consistent with ExistByIdReporte
                    // and ExistByIdTipoColumna.
                    return true;
                }
                finally
                {
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return true;
            }
        }
        /// <summary>
        /// Sends all five fields as filter values and leaves none of them as DBNull, so each
        /// argument, including 0, reaches the procedure as a concrete number. Row mapping and the
        /// empty-list versus null results match the other lookups.
        /// </summary>
        public static List<ReporteColumnas> SelectBy(int id,int idreporte,int idcolumna,int idtipocolumna,int orden)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conexion = Configuracion.Connection)
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        conexion.Open();
                        List<ReporteColumnas> reportecolumnasList = new List<ReporteColumnas>();
                        comando.Connection = conexion;
                        comando.CommandType = CommandType.StoredProcedure;
                        comando.CommandText = "proc_ReporteColumnasLoadDynamically";
                        comando.CommandTimeout = 90;
                        comando.Parameters.AddWithValue("@Id", id);
                        comando.Parameters.AddWithValue("@IdReporte", idreporte);
                        comando.Parameters.AddWithValue("@IdColumna", idcolumna);
                        comando.Parameters.AddWithValue("@IdTipoColumna", idtipocolumna);
                        comando.Parameters.AddWithValue("@Orden", orden);
                    // ExecuteReader returns while the connection is still open; the reader has to
                    // be consumed inside the using blocks.
                    dr = comando.ExecuteReader();
                        while(dr.Read())
                        {
                            ReporteColumnas reportecolumnas = new ReporteColumnas();
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                reportecolumnas.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["IdReporte"]))
                            {
                                reportecolumnas.IdReporte = Convert.ToInt32(dr["IdReporte"]);
                            }
                            if (!Convert.IsDBNull(dr["IdColumna"]))
                            {
                                reportecolumnas.IdColumna = Convert.ToInt32(dr["IdColumna"]);
                            }
                            if (!Convert.IsDBNull(dr["IdTipoColumna"]))
                            {
                                reportecolumnas.IdTipoColumna = Convert.ToInt32(dr["IdTipoColumna"]);
                            }
                            if (!Convert.IsDBNull(dr["Orden"]))
                            {
                                reportecolumnas.Orden = Convert.ToInt32(dr["Orden"]);
                            }
                            reportecolumnasList.Add(reportecolumnas);
                        }
                        return reportecolumnasList;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "ReporteColumnasDA->SelectBy");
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
        /// Loads every row through proc_ReporteColumnasLoadAll, which takes no parameters.
        /// SelectBy(ICRUD) falls back to it when the form is null or both of its ids are -1. Null
        /// means failure, and an empty list means the procedure returned no rows.
        /// </summary>
        public static  List<ReporteColumnas> SelectAll()
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conexion = Configuracion.Connection)
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        conexion.Open();
                        List<ReporteColumnas> reportecolumnasList = new List<ReporteColumnas>();
                        comando.Connection = conexion;
                        comando.CommandType = CommandType.StoredProcedure;                                           	
                        comando.CommandText = "proc_ReporteColumnasLoadAll";                        
                        comando.CommandTimeout = 90;
                        dr = comando.ExecuteReader();
                        // Columns are mapped the same way as in the filtered lookups, so a NULL
                        // column keeps the entity's starting value.
                        while(dr.Read())
                        {
                            ReporteColumnas reportecolumnas = new ReporteColumnas();
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                reportecolumnas.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["IdReporte"]))
                            {
                                reportecolumnas.IdReporte = Convert.ToInt32(dr["IdReporte"]);
                            }
                            if (!Convert.IsDBNull(dr["IdColumna"]))
                            {
                                reportecolumnas.IdColumna = Convert.ToInt32(dr["IdColumna"]);
                            }
                            if (!Convert.IsDBNull(dr["IdTipoColumna"]))
                            {
                                reportecolumnas.IdTipoColumna = Convert.ToInt32(dr["IdTipoColumna"]);
                            }
                            if (!Convert.IsDBNull(dr["Orden"]))
                            {
                                reportecolumnas.Orden = Convert.ToInt32(dr["Orden"]);
                            }
                            reportecolumnasList.Add(reportecolumnas);
                        }
                        return reportecolumnasList;
                    }
                }
            }
            catch  (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "ReporteColumnasDA->SelectAll");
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
        /// Deletes the row with the given key and returns the ExecuteNonQuery count, which is 0
        /// when no row has that id if the procedure reports counts. An exception returns -1.
        /// </summary>
        public static int ReporteColumnasDeleteById(int id)
        {
            try
            {
                using (SqlConnection conexion = Configuracion.Connection)
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        conexion.Open();
                        comando.Connection = conexion;
                        comando.CommandType = CommandType.StoredProcedure;
                        comando.CommandText = "proc_ReporteColumnasDelete";
                        comando.CommandTimeout = 90;
                        comando.Parameters.AddWithValue("@Id", id);
                        return comando.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "ReporteColumnasDA->ReporteColumnasDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Loads one row by primary key through proc_ReporteColumnasLoadByPrimaryKey. Null covers
        /// both "not found" and any error, so a caller cannot tell the two apart from the result.
        /// </summary>
        public static ReporteColumnas ReporteColumnasSelectById(int id)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conexion = Configuracion.Connection)
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        conexion.Open();
                        comando.Connection = conexion;
                        comando.CommandType = CommandType.StoredProcedure;
                        comando.CommandText = "proc_ReporteColumnasLoadByPrimaryKey";
                        comando.CommandTimeout = 90;
                        comando.Parameters.AddWithValue("@Id", id);
                        dr = comando.ExecuteReader();
                        // Only the first row is mapped; any further rows are dropped when the
                        // reader closes.
                        if (dr.Read())
                        {
                            ReporteColumnas reportecolumnas = new ReporteColumnas();

                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                reportecolumnas.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["IdReporte"]))
                            {
                                reportecolumnas.IdReporte = Convert.ToInt32(dr["IdReporte"]);
                            }
                            if (!Convert.IsDBNull(dr["IdColumna"]))
                            {
                                reportecolumnas.IdColumna = Convert.ToInt32(dr["IdColumna"]);
                            }
                            if (!Convert.IsDBNull(dr["IdTipoColumna"]))
                            {
                                reportecolumnas.IdTipoColumna = Convert.ToInt32(dr["IdTipoColumna"]);
                            }
                            if (!Convert.IsDBNull(dr["Orden"]))
                            {
                                reportecolumnas.Orden = Convert.ToInt32(dr["Orden"]);
                            }
                            return reportecolumnas;
                        }
                        // Reached when the procedure returned no row for id.
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "ReporteColumnasDA->ReporteColumnas");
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
        /// Runs the same primary-key procedure as ReporteColumnasSelectById but only checks whether
        /// a row comes back. Errors return true, as in the other Exist methods, so a query that
        /// could not run reads as "exists".
        /// </summary>
        public static bool ExistById(int id)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conexion = Configuracion.Connection)
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        conexion.Open();
                        comando.Connection = conexion;
                        comando.CommandType = CommandType.StoredProcedure;
                        comando.CommandText = "proc_ReporteColumnasLoadByPrimaryKey";
                        comando.CommandTimeout = 90;
                        comando.Parameters.AddWithValue("@Id", id);
                        dr = comando.ExecuteReader();
                        if (dr.Read())
                        {
                            return true;
                        }
                        
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "ReporteColumnasDA->ReporteColumnas");
                return true;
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
        /// Removes the rows of one report in a single procedure call and returns the affected-row
        /// count, or -1 on exception. The dialog caption reuses the name ReporteColumnasDeleteById,
        /// so it does not tell this delete apart from the single-row one.
        /// </summary>
        public static int ReporteColumnasDeleteByIdReporte(int  IdReporte)
        {
            try
            {
                using (SqlConnection conexion = Configuracion.Connection)
                {
                    using (SqlCommand comando = new SqlCommand())
                    {
                        conexion.Open();
                        comando.Connection = conexion;
                        comando.CommandType = CommandType.StoredProcedure;
                        comando.CommandText = "proc_ReporteColumnasDeleteByIdReporte";
                        comando.CommandTimeout = 90;
                        comando.Parameters.AddWithValue("@IdReporte",IdReporte);
                        // How many rows were removed depends on the procedure; the count returned
                        // is whatever ExecuteNonQuery reports for the whole call.
                        return comando.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "ReporteColumnasDA->ReporteColumnasDeleteById");
                return -1;
            }
        }
        #endregion
    }
}
