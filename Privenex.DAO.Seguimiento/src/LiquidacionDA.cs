/*
 * Reads and writes Liquidacion records through SQL Server stored procedures, using one short-lived
 * connection per database call. Each of those calls takes a connection from
 * Configuracion.Connection and builds a stored-procedure command with a 90-second timeout. For
 * reads, it copies the Id, Codigo, Descripcion and TipoLiquidacion columns into new Liquidacion
 * objects. Lookups by code, by description or by both go through proc_LiquidacionLoadDynamically,
 * with the filters they do not set sent as DBNull; lookups by key use
 * proc_LiquidacionLoadByPrimaryKey. The class keeps no state between calls, and errors are logged
 * through MyLog and returned as -1, null or true rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Privenex.Util.Log;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.Util;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Static and without fields, so the methods can be called in any order; each result depends
    /// only on the arguments and on what the database returns.
    /// </summary>
    public static class LiquidacionDA
    {
        /// <summary>
        /// Inserts a row and returns its new Id, writing the same value into liquidacion.Id.
        /// Returns -1 when the procedure's return code is positive or when any exception is caught;
        /// in both cases liquidacion.Id is left as it was.
        /// </summary>
        public static int LiquidacionInsert(Liquidacion liquidacion)
        {
            try
            {
                // The using block disposes whatever Configuracion.Connection returns, so that
                // property must hand out a new, closed connection on each call; calling Open on a
                // connection that is already open throws.
                using (SqlConnection conn = Configuracion.Connection)
                {

                    using (SqlCommand cmd = new SqlCommand())
                    {

                        conn.Open();

                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_LiquidacionInsert";
                        // Ninety seconds per command, in place of the thirty-second ADO.NET
                        // default.
                        cmd.CommandTimeout = 90;

                        // @Id is an output parameter, and its Value is filled only after the
                        // command has run, which is why it is read after ExecuteNonQuery.
                        SqlParameter paramId = cmd.Parameters.Add("@Id", SqlDbType.Int);
                        paramId.Direction = ParameterDirection.Output;
                        cmd.Parameters.AddWithValue("@Codigo", liquidacion.Codigo);
                        cmd.Parameters.AddWithValue("@Descripcion", liquidacion.Descripcion);
                        cmd.Parameters.AddWithValue("@TipoLiquidacion", liquidacion.TipoLiquidacion);

                        // Captures the procedure's RETURN value. Zero or a negative value counts
                        // as success. Any positive value counts as failure: for example, a return
                        // of 1 logs a fixed message and yields -1 without touching liquidacion.Id.
                        SqlParameter param = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        param.Direction = ParameterDirection.ReturnValue;

                        cmd.ExecuteNonQuery();

                        if (Convert.ToInt32(param.Value) > 0)
                        {
                            // Only a fixed text is logged on this path; the return code itself is
                            // not recorded and no dialog is shown.
                            MyLog.getLog().Error("Error");
                            return -1;
                        }

                        // If the procedure leaves @Id as NULL, Convert.ToInt32 throws
                        // InvalidCastException on DBNull, and the catch below turns that into -1.
                        liquidacion.Id = Convert.ToInt32(paramId.Value);
                        return liquidacion.Id;
                    }
                }
            }
            catch (Exception ex)
            {
                // The same -1 comes back from a positive return code and from an exception, so a
                // caller sees one failure value for both.
                MyLog.getLog().Error("Error:" + ex.Message);
                // MessageBox.Show blocks until the user closes the dialog, so the caller receives
                // -1 only after that.
                MessageBox.Show(ex.Message, "LiquidacionDA->LiquidacionInsert");
                return -1;
            }
        }

        /// <summary>
        /// Updates the row keyed by liquidacion.Id with the other three fields and returns the
        /// count reported by ExecuteNonQuery, or -1 after a caught exception.
        /// </summary>
        public static int LiquidacionUpDate(Liquidacion liquidacion)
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
                        cmd.CommandText = "proc_LiquidacionUpdate";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@Id", liquidacion.Id);
                        cmd.Parameters.AddWithValue("@Codigo", liquidacion.Codigo);
                        cmd.Parameters.AddWithValue("@Descripcion", liquidacion.Descripcion);
                        cmd.Parameters.AddWithValue("@TipoLiquidacion", liquidacion.TipoLiquidacion);

                        // ExecuteNonQuery also returns -1 when the procedure runs with SET NOCOUNT
                        // ON, so -1 here does not by itself mean an exception occurred; 0 means
                        // the statements affected no rows.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "LiquidacionDA->LiquidacionUpDate");
                return -1;
            }
        }

        /// <summary>
        /// Returns the full list from SelectAll whatever form holds. form is only compared with
        /// null, and both branches make the same call, so nothing from it reaches the query.
        /// </summary>
        public static List<Liquidacion> SelectBy(ICRUD form)
        {

            if (form == null)
            {
                return SelectAll();
            }

            else
            {
                return SelectAll();
            }
        }

        /// <summary>
        /// Returns the first row proc_LiquidacionLoadDynamically yields for codigo. Returns null
        /// when there is no row and also when an exception is caught, so a null result does not
        /// distinguish the two.
        /// </summary>
        public static Liquidacion SelectFirstByCodigo(String codigo)
        {
            try
            {
                // Declared outside the inner try so that the finally block can close the reader
                // whether the body returned normally or threw.
                SqlDataReader dr = null;

                // With two try levels, the inner catch logs the error and shows it, while the
                // outer catch only logs. The outer catch handles anything thrown from the inner
                // catch or from the finally block, such as a failure in MessageBox.Show or
                // dr.Close, and still returns null.
                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    {

                        using (SqlCommand cmd = new SqlCommand())
                        {

                            conn.Open();

                            cmd.Connection = conn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "proc_LiquidacionLoadDynamically";
                            cmd.CommandTimeout = 90;
                            // All four parameters are always supplied; here only @Codigo has a
                            // value and the other three are DBNull.
                            cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Codigo", codigo);
                            cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@TipoLiquidacion", DBNull.Value);

                            dr = cmd.ExecuteReader();
                            Liquidacion _Liquidacion = null;
                            // Only the first row is read and any others are never fetched, so with
                            // duplicate codes the result follows the row order the procedure
                            // returns.
                            if (dr.Read())
                            {
                                _Liquidacion = new Liquidacion();
                                // Each column is copied only when it is not NULL, so a NULL column
                                // leaves that property at whatever a new Liquidacion holds. A
                                // column missing from the result set makes the indexer throw,
                                // which ends in the catch and a null result.
                                if (!Convert.IsDBNull(dr["Id"]))
                                    _Liquidacion.Id = Convert.ToInt32(dr["Id"]);
                                if (!Convert.IsDBNull(dr["Codigo"]))
                                    _Liquidacion.Codigo = dr["Codigo"].ToString();
                                if (!Convert.IsDBNull(dr["Descripcion"]))
                                    _Liquidacion.Descripcion = dr["Descripcion"].ToString();
                                if (!Convert.IsDBNull(dr["TipoLiquidacion"]))
                                    _Liquidacion.TipoLiquidacion = dr["TipoLiquidacion"].ToString();

                            }

                            // Returning here first disposes the command and then the connection
                            // through the using blocks; after that, the finally block closes the
                            // reader.
                            return _Liquidacion;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A null returned here looks the same to the caller as a lookup that found
                    // nothing.
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "LiquidacionDA->SelectFirstByLiquidacion");
                    return null;
                }
                finally
                {
                    // dr is still null when the failure happened before ExecuteReader, for example
                    // in Open, which is why it is checked before Close.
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
        /// Lists every row returned for codigo. An empty list means the query ran and found
        /// nothing, while null means an exception was caught.
        /// </summary>
        public static List<Liquidacion> SelectByCodigo(String codigo)
        {
            try
            {
                SqlDataReader dr = null;

                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    {

                        using (SqlCommand cmd = new SqlCommand())
                        {

                            conn.Open();
                            List<Liquidacion> liquidacions = new List<Liquidacion>();
                            cmd.Connection = conn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "proc_LiquidacionLoadDynamically";
                            cmd.CommandTimeout = 90;
                            cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Codigo", codigo);
                            cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@TipoLiquidacion", DBNull.Value);

                            dr = cmd.ExecuteReader();
                            Liquidacion _Liquidacion;
                            // Each pass creates a fresh Liquidacion, so the list holds separate
                            // objects even when rows repeat.
                            while (dr.Read())
                            {
                                _Liquidacion = new Liquidacion();
                                // Uses the same NULL-tolerant mapping as the single-row readers,
                                // so a row whose Id is NULL still enters the list with the default
                                // Id.
                                if (!Convert.IsDBNull(dr["Id"]))
                                    _Liquidacion.Id = Convert.ToInt32(dr["Id"]);
                                if (!Convert.IsDBNull(dr["Codigo"]))
                                    _Liquidacion.Codigo = dr["Codigo"].ToString();
                                if (!Convert.IsDBNull(dr["Descripcion"]))
                                    _Liquidacion.Descripcion = dr["Descripcion"].ToString();
                                if (!Convert.IsDBNull(dr["TipoLiquidacion"]))
                                    _Liquidacion.TipoLiquidacion = dr["TipoLiquidacion"].ToString();

                                liquidacions.Add(_Liquidacion);
                            }

                            return liquidacions;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "LiquidacionDA->SelectByLiquidacion");
                    // Returns null rather than an empty list, so a caller must check for null
                    // before iterating.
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
                // Reached only when the inner catch or the finally block itself throws; it logs
                // without a dialog and still returns null.
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Reports whether the lookup by codigo yields at least one row. Both catch blocks return
        /// true, so on any error the code counts as existing, and false comes back only from a
        /// query that succeeded with no rows.
        /// </summary>
        public static bool ExistByCodigo(String codigo)
        {
            try
            {
                SqlDataReader dr = null;

                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    {

                        using (SqlCommand cmd = new SqlCommand())
                        {

                            conn.Open();
                            List<Liquidacion> liquidacions = new List<Liquidacion>();
                            cmd.Connection = conn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "proc_LiquidacionLoadDynamically";
                            cmd.CommandTimeout = 90;
                            cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Codigo", codigo);
                            cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                            cmd.Parameters.AddWithValue("@TipoLiquidacion", DBNull.Value);

                            dr = cmd.ExecuteReader();

                            // One row is enough to answer, so the rest of the result is never
                            // read.
                            if (dr.Read())
                            {
                                return true;
                            }

                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "LiquidacionDA->ExistByLiquidacion");
                    // Returns true on error, the same answer as when a row is found.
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
                // Outer-level failures, from the inner catch or the finally block, also return
                // true, so no error path yields false.
                return true;
            }
        }

        public static Liquidacion SelectFirstByDescripcion(String descripcion)
        {
            try
            {
                SqlDataReader dr = null;

                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    {

                        using (SqlCommand cmd = new SqlCommand())
                        {

                            conn.Open();

                            cmd.Connection = conn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "proc_LiquidacionLoadDynamically";
                            cmd.CommandTimeout = 90;
                            cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Codigo", DBNull.Value);
                            // descripcion is passed through as given; DBNull is used only for the
                            // filters this method does not set.
                            cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                            cmd.Parameters.AddWithValue("@TipoLiquidacion", DBNull.Value);

                            dr = cmd.ExecuteReader();
                            Liquidacion _Liquidacion = null;
                            // Only the first matching row is mapped, so with repeated descriptions
                            // the result depends on the procedure's row order.
                            if (dr.Read())
                            {
                                _Liquidacion = new Liquidacion();
                                if (!Convert.IsDBNull(dr["Id"]))
                                    _Liquidacion.Id = Convert.ToInt32(dr["Id"]);
                                if (!Convert.IsDBNull(dr["Codigo"]))
                                    _Liquidacion.Codigo = dr["Codigo"].ToString();
                                if (!Convert.IsDBNull(dr["Descripcion"]))
                                    _Liquidacion.Descripcion = dr["Descripcion"].ToString();
                                if (!Convert.IsDBNull(dr["TipoLiquidacion"]))
                                    _Liquidacion.TipoLiquidacion = dr["TipoLiquidacion"].ToString();

                            }

                            return _Liquidacion;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "LiquidacionDA->SelectFirstByLiquidacion");
                    // Null here again stands for both no match and a caught exception.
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
        /// List counterpart of SelectFirstByDescripcion: it returns every row for descripcion, an
        /// empty list when nothing matches, and null after a caught exception.
        /// </summary>
        public static List<Liquidacion> SelectByDescripcion(String descripcion)
        {
            try
            {
                SqlDataReader dr = null;

                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    {

                        using (SqlCommand cmd = new SqlCommand())
                        {

                            conn.Open();
                            List<Liquidacion> liquidacions = new List<Liquidacion>();
                            cmd.Connection = conn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "proc_LiquidacionLoadDynamically";
                            cmd.CommandTimeout = 90;
                            cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Codigo", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                            cmd.Parameters.AddWithValue("@TipoLiquidacion", DBNull.Value);

                            dr = cmd.ExecuteReader();
                            Liquidacion _Liquidacion;
                            while (dr.Read())
                            {
                                _Liquidacion = new Liquidacion();
                                if (!Convert.IsDBNull(dr["Id"]))
                                    _Liquidacion.Id = Convert.ToInt32(dr["Id"]);
                                if (!Convert.IsDBNull(dr["Codigo"]))
                                    _Liquidacion.Codigo = dr["Codigo"].ToString();
                                if (!Convert.IsDBNull(dr["Descripcion"]))
                                    _Liquidacion.Descripcion = dr["Descripcion"].ToString();
                                if (!Convert.IsDBNull(dr["TipoLiquidacion"]))
                                    _Liquidacion.TipoLiquidacion = dr["TipoLiquidacion"].ToString();

                                // The order of the list is the order in which the reader delivered
                                // the rows.
                                liquidacions.Add(_Liquidacion);
                            }

                            return liquidacions;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "LiquidacionDA->SelectByLiquidacion");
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
        /// Existence check on descripcion; like ExistByCodigo, it returns true both when a row is
        /// found and when any exception is caught at either try level.
        /// </summary>
        public static bool ExistByDescripcion(String descripcion)
        {
            try
            {
                SqlDataReader dr = null;

                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    {

                        using (SqlCommand cmd = new SqlCommand())
                        {

                            conn.Open();
                            List<Liquidacion> liquidacions = new List<Liquidacion>();
                            cmd.Connection = conn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "proc_LiquidacionLoadDynamically";
                            cmd.CommandTimeout = 90;
                            cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Codigo", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                            cmd.Parameters.AddWithValue("@TipoLiquidacion", DBNull.Value);

                            dr = cmd.ExecuteReader();

                            // Stops at the first row, so the answer does not depend on how many
                            // rows match.
                            if (dr.Read())
                            {
                                return true;
                            }

                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "LiquidacionDA->ExistByLiquidacion");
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
        /// Sends codigo and descripcion together and returns the first resulting row, or null when
        /// there is none or an exception is caught. There is only one try level here, so an
        /// exception thrown by MessageBox.Show in the catch, or by dr.Close in the finally,
        /// propagates to the caller.
        /// </summary>
        public static Liquidacion SelectFirstBy(String codigo, String descripcion)
        {
            SqlDataReader dr = null;

            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                {

                    using (SqlCommand cmd = new SqlCommand())
                    {

                        conn.Open();

                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_LiquidacionLoadDynamically";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                        // Both strings go to AddWithValue as given; neither is converted to DBNull
                        // in this method.
                        cmd.Parameters.AddWithValue("@Codigo", codigo);
                        cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                        cmd.Parameters.AddWithValue("@TipoLiquidacion", DBNull.Value);

                        dr = cmd.ExecuteReader();
                        Liquidacion _Liquidacion = null;
                        // A single Read, so only the first row of a multi-row result is turned
                        // into an object.
                        if (dr.Read())
                        {
                            _Liquidacion = new Liquidacion();
                            if (!Convert.IsDBNull(dr["Id"]))
                                _Liquidacion.Id = Convert.ToInt32(dr["Id"]);
                            if (!Convert.IsDBNull(dr["Codigo"]))
                                _Liquidacion.Codigo = dr["Codigo"].ToString();
                            if (!Convert.IsDBNull(dr["Descripcion"]))
                                _Liquidacion.Descripcion = dr["Descripcion"].ToString();
                            if (!Convert.IsDBNull(dr["TipoLiquidacion"]))
                                _Liquidacion.TipoLiquidacion = dr["TipoLiquidacion"].ToString();

                        }

                        return _Liquidacion;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "LiquidacionDA->SelectFirstBy");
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
        /// Returns every row for the pair codigo and descripcion: an empty list when nothing
        /// matches and null after a caught exception. As in SelectFirstBy, with one try level,
        /// exceptions raised inside the catch or the finally block propagate.
        /// </summary>
        public static List<Liquidacion> SelectBy(String codigo, String descripcion)
        {
            SqlDataReader dr = null;

            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                {

                    using (SqlCommand cmd = new SqlCommand())
                    {

                        conn.Open();
                        List<Liquidacion> liquidacions = new List<Liquidacion>();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_LiquidacionLoadDynamically";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Codigo", codigo);
                        cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                        cmd.Parameters.AddWithValue("@TipoLiquidacion", DBNull.Value);

                        dr = cmd.ExecuteReader();
                        Liquidacion _Liquidacion;
                        while (dr.Read())
                        {
                            _Liquidacion = new Liquidacion();
                            if (!Convert.IsDBNull(dr["Id"]))
                                _Liquidacion.Id = Convert.ToInt32(dr["Id"]);
                            if (!Convert.IsDBNull(dr["Codigo"]))
                                _Liquidacion.Codigo = dr["Codigo"].ToString();
                            if (!Convert.IsDBNull(dr["Descripcion"]))
                                _Liquidacion.Descripcion = dr["Descripcion"].ToString();
                            if (!Convert.IsDBNull(dr["TipoLiquidacion"]))
                                _Liquidacion.TipoLiquidacion = dr["TipoLiquidacion"].ToString();

                            // Each mapped object is added after all four columns have been
                            // checked, so a row is added even when every column is NULL.
                            liquidacions.Add(_Liquidacion);
                        }

                        return liquidacions;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "LiquidacionDA->SelectBy");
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
        /// Existence check on both values together. Returns true when a row comes back and for any
        /// caught exception, and false only when the query succeeds with no rows.
        /// </summary>
        public static bool ExistBy(String codigo, String descripcion)
        {
            try
            {
                SqlDataReader dr = null;

                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    {

                        using (SqlCommand cmd = new SqlCommand())
                        {

                            conn.Open();
                            List<Liquidacion> liquidacions = new List<Liquidacion>();
                            cmd.Connection = conn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "proc_LiquidacionLoadDynamically";
                            cmd.CommandTimeout = 90;
                            cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Codigo", codigo);
                            cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                            cmd.Parameters.AddWithValue("@TipoLiquidacion", DBNull.Value);

                            dr = cmd.ExecuteReader();

                            // The first row decides the answer, and no columns are read.
                            if (dr.Read())
                            {
                                return true;
                            }

                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "LiquidacionDA->ExistByLiquidacion");
                    // True on error, as in the other existence checks.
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

        public static List<Liquidacion> SelectBy(int id, String codigo, String descripcion, String tipoliquidacion)
        {
            SqlDataReader dr = null;

            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                {

                    using (SqlCommand cmd = new SqlCommand())
                    {

                        conn.Open();
                        List<Liquidacion> liquidacions = new List<Liquidacion>();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_LiquidacionLoadDynamically";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", id);
                        cmd.Parameters.AddWithValue("@Codigo", codigo);
                        cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                        // tipoliquidacion is sent as given, alongside the other three values.
                        cmd.Parameters.AddWithValue("@TipoLiquidacion", tipoliquidacion);

                        dr = cmd.ExecuteReader();
                        Liquidacion _Liquidacion;
                        // Rows are mapped one by one into new objects, in the order the reader
                        // delivers them.
                        while (dr.Read())
                        {
                            _Liquidacion = new Liquidacion();
                            if (!Convert.IsDBNull(dr["Id"]))
                                _Liquidacion.Id = Convert.ToInt32(dr["Id"]);
                            if (!Convert.IsDBNull(dr["Codigo"]))
                                _Liquidacion.Codigo = dr["Codigo"].ToString();
                            if (!Convert.IsDBNull(dr["Descripcion"]))
                                _Liquidacion.Descripcion = dr["Descripcion"].ToString();
                            if (!Convert.IsDBNull(dr["TipoLiquidacion"]))
                                _Liquidacion.TipoLiquidacion = dr["TipoLiquidacion"].ToString();

                            liquidacions.Add(_Liquidacion);
                        }

                        return liquidacions;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "LiquidacionDA->SelectBy");
                // Returns null, not an empty list, when an exception is caught; an exception from
                // the dialog or from dr.Close escapes, since there is only one try level.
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
        /// Loads every row through proc_LiquidacionLoadAll, which is given no parameters. Returns
        /// an empty list when nothing comes back and null after a caught exception. SelectBy(ICRUD)
        /// always ends up here.
        /// </summary>
        public static List<Liquidacion> SelectAll()
        {
            SqlDataReader dr = null;

            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                {

                    using (SqlCommand cmd = new SqlCommand())
                    {

                        conn.Open();
                        List<Liquidacion> liquidacions = new List<Liquidacion>();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_LiquidacionLoadAll";
                        cmd.CommandTimeout = 90;

                        dr = cmd.ExecuteReader();
                        Liquidacion _Liquidacion;
                        // The list grows by one Liquidacion per row read, and each is mapped with
                        // the same NULL checks as the other readers.
                        while (dr.Read())
                        {
                            _Liquidacion = new Liquidacion();
                            if (!Convert.IsDBNull(dr["Id"]))
                                _Liquidacion.Id = Convert.ToInt32(dr["Id"]);
                            if (!Convert.IsDBNull(dr["Codigo"]))
                                _Liquidacion.Codigo = dr["Codigo"].ToString();
                            if (!Convert.IsDBNull(dr["Descripcion"]))
                                _Liquidacion.Descripcion = dr["Descripcion"].ToString();
                            if (!Convert.IsDBNull(dr["TipoLiquidacion"]))
                                _Liquidacion.TipoLiquidacion = dr["TipoLiquidacion"].ToString();

                            liquidacions.Add(_Liquidacion);
                        }

                        return liquidacions;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "LiquidacionDA->SelectAll");
                // The dialog caption names this method, and the log entry holds only the exception
                // message.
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
        /// Deletes by key and returns the count reported by ExecuteNonQuery, for example 0 when the
        /// statements affected no rows. Returns -1 after a caught exception, though a procedure
        /// running with SET NOCOUNT ON also gives -1.
        /// </summary>
        public static int LiquidacionDeleteById(int id)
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
                        cmd.CommandText = "proc_LiquidacionDelete";
                        cmd.CommandTimeout = 90;

                        // The id is sent exactly as given, with no check before the call, so an id
                        // that matches no row still runs the procedure.
                        cmd.Parameters.AddWithValue("@Id", id);

                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "LiquidacionDA->LiquidacionDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Loads one record by key through proc_LiquidacionLoadByPrimaryKey. Returns null when no
        /// row comes back or when an exception is caught.
        /// </summary>
        public static Liquidacion LiquidacionSelectById(int id)
        {
            SqlDataReader dr = null;

            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {

                    using (SqlCommand cmd = new SqlCommand())
                    {

                        conn.Open();

                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_LiquidacionLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", id);
                        dr = cmd.ExecuteReader();
                        // Only the first row is mapped, so if the procedure returns more than one
                        // row for a key, the rest are ignored.
                        if (dr.Read())
                        {
                            Liquidacion _Liquidacion = new Liquidacion();
                            if (!Convert.IsDBNull(dr["Id"]))
                                _Liquidacion.Id = Convert.ToInt32(dr["Id"]);
                            if (!Convert.IsDBNull(dr["Codigo"]))
                                _Liquidacion.Codigo = dr["Codigo"].ToString();
                            if (!Convert.IsDBNull(dr["Descripcion"]))
                                _Liquidacion.Descripcion = dr["Descripcion"].ToString();
                            if (!Convert.IsDBNull(dr["TipoLiquidacion"]))
                                _Liquidacion.TipoLiquidacion = dr["TipoLiquidacion"].ToString();

                            // The object is returned from inside the using blocks, so the command
                            // and connection are disposed first and then the finally block closes
                            // the reader.
                            return _Liquidacion;
                        }
                        else
                            return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "LiquidacionDA->Liquidacion");
                // The dialog caption here does not carry the method name; the log entry holds only
                // the exception message.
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
        /// Key-based existence check that runs the same procedure as LiquidacionSelectById but maps
        /// no columns. Like the other existence checks, it returns true on a caught exception; it
        /// has a single try level, so exceptions from the dialog or from dr.Close propagate.
        /// </summary>
        public static bool ExistById(int id)
        {
            SqlDataReader dr = null;

            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {

                    using (SqlCommand cmd = new SqlCommand())
                    {

                        conn.Open();

                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_LiquidacionLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", id);
                        dr = cmd.ExecuteReader();
                        // true as soon as one row comes back, false when the query succeeds with
                        // no rows.
                        if (dr.Read())
                        {
                            return true;
                        }
                        else
                            return false;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "LiquidacionDA->Liquidacion");
                // Returns true on error, the same answer as when the key exists.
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


    }
}
