/*
 * Reads and writes a table of colors keyed by an integer id through stored procedures, opening a
 * fresh connection from Configuracion.Connection for each call with a 90-second timeout. Insert,
 * update and delete return an id or a row count and fall back to -1. The readers build
 * ReporteColoresExcel entities by column name, skip DBNull values, and return null on error.
 * Errors are never rethrown: each catch logs the message and shows it in a MessageBox. ExistById
 * reuses the primary-key procedure and only checks whether any row comes back.
 */
using System;
using Privenex.Util.Log;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento
{
    public static class ReporteColoresExcelDA
    {
        public static int ReporteColoresExcelInsert(ReporteColoresExcel reportecoloresexcel)
        {
            try
            {
                using (SqlConnection Conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        Conn.Open();
                        cmd.Connection = Conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ReporteColoresExcelInsert";
                        cmd.CommandTimeout = 90;
                        // Output values are available only after ExecuteNonQuery, which is why the
                        // id is read after the call.
                        SqlParameter paramid = cmd.Parameters.Add("@Id", SqlDbType.Int);
                        paramid.Direction = ParameterDirection.Output;
                        cmd.Parameters.AddWithValue("@Color", reportecoloresexcel.Color);
                        // Receives the procedure's RETURN status. A positive status counts as
                        // failure and is logged as a bare Error line without a message box, while
                        // 0 or a negative status goes on to read the id.
                        SqlParameter param_rt = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        param_rt.Direction = ParameterDirection.ReturnValue;
                        cmd.ExecuteNonQuery();
                        if (Convert.ToInt32(param_rt.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        // Convert.ToInt32 throws on a NULL @Id, so a procedure that returns no id
                        // ends in the catch with -1 rather than assigning 0.
                        reportecoloresexcel.Id = Convert.ToInt32(paramid.Value);
                        return reportecoloresexcel.Id;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReporteColoresExcelDA->ReporteColoresExcelInsert");
                return -1;
            }
        }

        /// <summary>
        /// Returns ExecuteNonQuery's affected-row count: 1 for a matched id, 0 for none.
        /// ExecuteNonQuery itself returns -1 when the procedure suppresses row counts, the same
        /// value the catch returns.
        /// </summary>
        public static int ReporteColoresExcelUpDate(ReporteColoresExcel reportecoloresexcel)
        {
            try
            {
                using (SqlConnection Conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        Conn.Open();
                        cmd.Connection = Conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ReporteColoresExcelUpdate";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", reportecoloresexcel.Id);
                        cmd.Parameters.AddWithValue("@Color", reportecoloresexcel.Color);
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReporteColoresExcelDA->ReporteColoresExcelUpDate");
                return -1;
            }
        }

        /// <summary>
        /// Chooses between loading all rows and forwarding to the (int, int) overload. A null form,
        /// or a form whose getID and getID2 are both -1, gets SelectAll. A form with getID -1 and
        /// getID2 3 is forwarded, because only the pair (-1, -1) means all.
        /// </summary>
        public static List<ReporteColoresExcel> SelectBy(ICRUD form)
        {
            if (form == null)
            {
                return ReporteColoresExcelDA.SelectAll();
            }

            if (form.getID() == -1 && form.getID2() == -1)
            {
                return ReporteColoresExcelDA.SelectAll();
            }

            return ReporteColoresExcelDA.SelectBy(form.getID(), form.getID2());
        }

        public static List<ReporteColoresExcel> SelectBy(int id1, int id2)
        {
            return default(List<ReporteColoresExcel>);
        }

        /// <summary>
        /// Sends id and color to proc_ReporteColoresExcelLoadDynamically, which decides how they
        /// filter. No matching rows give an empty list, and only an exception gives null.
        /// </summary>
        public static List<ReporteColoresExcel> SelectBy(int id, string color)
        {
            // Declared outside the try so the finally can close the reader whether the loop
            // finishes, returns or throws.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection Conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        Conn.Open();
                        List<ReporteColoresExcel> salida = new List<ReporteColoresExcel>();
                        cmd.Connection = Conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ReporteColoresExcelLoadDynamically";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", id);
                        cmd.Parameters.AddWithValue("@Color", color);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            ReporteColoresExcel entity = new ReporteColoresExcel();
                            // Checking for NULL first keeps Convert from throwing on a NULL
                            // column; the property then keeps the new entity's starting value.
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                entity.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["Color"]))
                            {
                                entity.Color = dr["Color"].ToString();
                            }
                            salida.Add(entity);
                        }
                        return salida;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReporteColoresExcelDA->SelectBy");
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
        /// Loads every row with the same column mapping. An empty table gives an empty list, and an
        /// error gives null.
        /// </summary>
        public static List<ReporteColoresExcel> SelectAll()
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection Conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        Conn.Open();
                        List<ReporteColoresExcel> salida = new List<ReporteColoresExcel>();
                        cmd.Connection = Conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ReporteColoresExcelLoadAll";
                        cmd.CommandTimeout = 90;
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            ReporteColoresExcel entity = new ReporteColoresExcel();
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                entity.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["Color"]))
                            {
                                entity.Color = dr["Color"].ToString();
                            }
                            salida.Add(entity);
                        }
                        return salida;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReporteColoresExcelDA->SelectAll");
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
        /// Deletes by id and returns the affected rows, which is 0 when the id is absent and -1 on
        /// exception.
        /// </summary>
        public static int ReporteColoresExcelDeleteById(int id)
        {
            try
            {
                using (SqlConnection Conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        Conn.Open();
                        cmd.Connection = Conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ReporteColoresExcelDelete";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", id);
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReporteColoresExcelDA->ReporteColoresExcelDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Reads only the first row from proc_ReporteColoresExcelLoadByPrimaryKey. It returns null
        /// when no row comes back and also on an exception.
        /// </summary>
        public static ReporteColoresExcel ReporteColoresExcelSelectById(int id)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection Conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        Conn.Open();
                        cmd.Connection = Conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ReporteColoresExcelLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", id);
                        dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            ReporteColoresExcel entity = new ReporteColoresExcel();
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                entity.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["Color"]))
                            {
                                entity.Color = dr["Color"].ToString();
                            }
                            return entity;
                        }
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReporteColoresExcelDA->ReporteColoresExcel");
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
        /// Runs the same primary-key procedure as ReporteColoresExcelSelectById but only tests
        /// whether a first row exists, without reading any columns.
        /// </summary>
        public static bool ExistById(int id)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection Conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        Conn.Open();
                        cmd.Connection = Conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ReporteColoresExcelLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", id);
                        dr = cmd.ExecuteReader();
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
                MessageBox.Show(ex.Message, "ReporteColoresExcelDA->ReporteColoresExcel");
                // An exception returns true, the same answer as for an existing row, so after a
                // database error callers see the id as existing.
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
