/*
 * Reads and writes AgendaColor records through SQL Server stored procedures. Each database call
 * opens its own connection from Configuracion.Connection and runs one procedure with a 90-second
 * timeout. It maps result rows field by field into AgendaColor objects carrying DiasINI, DiasFin,
 * Red, Green, Blue and Finalizado, and the by-key procedures receive the DiasINI/DiasFin pair. The
 * class holds no shared state, so the methods can be called in any order. A database failure is
 * logged, shown in a message box and turned into -1 or null rather than thrown.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Privenex.Util.Log;
using System.Collections.Generic;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento
{
    public static class AgendaColorDA
    {
        /// <summary>
        /// Runs proc_AgendaColorInsert and reads the procedure's RETURN status instead of a row
        /// count. A positive status is logged and reported as -1, while zero or a negative status
        /// is returned unchanged. For example, status 0 comes back as 0 and status 3 comes back as
        /// -1, the same value an exception produces.
        /// </summary>
        public static int AgendaColorInsert(AgendaColor agendacolor)
        {
            try
            {
                // The using block disposes the connection, which also closes it, whether the
                // method returns or throws. The connection is opened explicitly below before the
                // command uses it.
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_AgendaColorInsert";
                        // The timeout is in seconds: 90 here instead of the SqlCommand default of
                        // 30.
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@DiasINI", agendacolor.DiasINI);
                        cmd.Parameters.AddWithValue("@DiasFin", agendacolor.DiasFin);
                        cmd.Parameters.AddWithValue("@Red", agendacolor.Red);
                        cmd.Parameters.AddWithValue("@Green", agendacolor.Green);
                        cmd.Parameters.AddWithValue("@Blue", agendacolor.Blue);
                        cmd.Parameters.AddWithValue("@Finalizado", agendacolor.Finalizado);

                        // The ReturnValue direction binds this parameter to the procedure's RETURN
                        // statement whatever its name is, and its Value is only filled once
                        // ExecuteNonQuery has completed.
                        SqlParameter p = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        p.Direction = ParameterDirection.ReturnValue;

                        cmd.ExecuteNonQuery();

                        if (Convert.ToInt32(p.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        else
                        {
                            return Convert.ToInt32(p.Value);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // MessageBox.Show blocks until the user closes the dialog, so this data call waits
                // on the UI. The -1 returned here cannot be told apart from the positive-status
                // case above.
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "AgendaColorDA->AgendaColorInsert");
                return -1;
            }
        }

        /// <summary>
        /// Sends all six AgendaColor values to proc_AgendaColorUpdate and returns the count
        /// reported by ExecuteNonQuery, or -1 after a logged and displayed exception. Unlike the
        /// insert, it reads no RETURN status, so the procedure's status is not checked here.
        /// </summary>
        public static int AgendaColorUpDate(AgendaColor agendacolor)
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
                        cmd.CommandText = "proc_AgendaColorUpdate";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@DiasINI", agendacolor.DiasINI);
                        cmd.Parameters.AddWithValue("@DiasFin", agendacolor.DiasFin);
                        cmd.Parameters.AddWithValue("@Red", agendacolor.Red);
                        cmd.Parameters.AddWithValue("@Green", agendacolor.Green);
                        cmd.Parameters.AddWithValue("@Blue", agendacolor.Blue);
                        cmd.Parameters.AddWithValue("@Finalizado", agendacolor.Finalizado);
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "AgendaColorDA->AgendaColorUpDate");
                return -1;
            }
        }

        /// <summary>
        /// A null form falls back to SelectAll. Otherwise the form's two ids are forwarded to the
        /// two-integer overload.
        /// </summary>
        public static List<AgendaColor> SelectBy(ICRUD form)
        {
            if (form == null)
            {
                return SelectAll();
            }
            else
            {
                return SelectBy(form.getID(), form.getID2());
            }
        }

        public static List<AgendaColor> SelectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Passes all six values to proc_AgendaColorLoadDynamically and maps every returned row;
        /// the procedure decides which of the values act as filters. An empty result gives an empty
        /// list while an exception gives null, so callers must check for both.
        /// </summary>
        public static List<AgendaColor> SelectBy(int diasini, int diasfin, int red, int green, int blue, int finalizado)
        {
            // Declared outside the try so the finally block can close the reader whether the loop
            // finished, the command threw, or the reader was never created.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

                        List<AgendaColor> list = new List<AgendaColor>();

                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_AgendaColorLoadDynamically";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@DiasINI", diasini);
                        cmd.Parameters.AddWithValue("@DiasFin", diasfin);
                        cmd.Parameters.AddWithValue("@Red", red);
                        cmd.Parameters.AddWithValue("@Green", green);
                        cmd.Parameters.AddWithValue("@Blue", blue);
                        cmd.Parameters.AddWithValue("@Finalizado", finalizado);

                        dr = cmd.ExecuteReader();

                        while (dr.Read())
                        {
                            AgendaColor temp = new AgendaColor();

                            // Convert.ToInt32 throws on DBNull.Value, so each column is tested
                            // first. A NULL column leaves that property at its value after
                            // construction. For example, a row whose Blue is NULL still adds an
                            // object with the other five fields set.
                            if (!Convert.IsDBNull(dr["DiasINI"]))
                            {
                                temp.DiasINI = Convert.ToInt32(dr["DiasINI"]);
                            }
                            if (!Convert.IsDBNull(dr["DiasFin"]))
                            {
                                temp.DiasFin = Convert.ToInt32(dr["DiasFin"]);
                            }
                            if (!Convert.IsDBNull(dr["Red"]))
                            {
                                temp.Red = Convert.ToInt32(dr["Red"]);
                            }
                            if (!Convert.IsDBNull(dr["Green"]))
                            {
                                temp.Green = Convert.ToInt32(dr["Green"]);
                            }
                            if (!Convert.IsDBNull(dr["Blue"]))
                            {
                                temp.Blue = Convert.ToInt32(dr["Blue"]);
                            }
                            if (!Convert.IsDBNull(dr["Finalizado"]))
                            {
                                temp.Finalizado = Convert.ToInt32(dr["Finalizado"]);
                            }
                            list.Add(temp);
                        }

                        // Returning from inside the using blocks disposes the command and the
                        // connection first, and the finally block below then closes the reader.
                        return list;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "AgendaColorDA->SelectBy");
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
        /// Uses the same mapping as the six-value SelectBy, but proc_AgendaColorLoadAll takes no
        /// parameters. The result is an empty list when there are no rows and null on error.
        /// </summary>
        public static List<AgendaColor> SelectAll()
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

                        List<AgendaColor> list = new List<AgendaColor>();

                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_AgendaColorLoadAll";
                        cmd.CommandTimeout = 90;

                        dr = cmd.ExecuteReader();

                        while (dr.Read())
                        {
                            AgendaColor temp = new AgendaColor();

                            if (!Convert.IsDBNull(dr["DiasINI"]))
                            {
                                temp.DiasINI = Convert.ToInt32(dr["DiasINI"]);
                            }
                            if (!Convert.IsDBNull(dr["DiasFin"]))
                            {
                                temp.DiasFin = Convert.ToInt32(dr["DiasFin"]);
                            }
                            if (!Convert.IsDBNull(dr["Red"]))
                            {
                                temp.Red = Convert.ToInt32(dr["Red"]);
                            }
                            if (!Convert.IsDBNull(dr["Green"]))
                            {
                                temp.Green = Convert.ToInt32(dr["Green"]);
                            }
                            if (!Convert.IsDBNull(dr["Blue"]))
                            {
                                temp.Blue = Convert.ToInt32(dr["Blue"]);
                            }
                            if (!Convert.IsDBNull(dr["Finalizado"]))
                            {
                                temp.Finalizado = Convert.ToInt32(dr["Finalizado"]);
                            }
                            list.Add(temp);
                        }

                        return list;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "AgendaColorDA->SelectAll");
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
        /// Deletes by the DiasINI/DiasFin pair and returns the count from ExecuteNonQuery, or -1
        /// after a logged and displayed exception.
        /// </summary>
        public static int AgendaColorDeleteById(int diasini, int diasfin)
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
                        cmd.CommandText = "proc_AgendaColorDelete";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@DiasINI", diasini);
                        cmd.Parameters.AddWithValue("@DiasFin", diasfin);
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "AgendaColorDA->AgendaColorDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Looks up one record by the DiasINI/DiasFin pair. It reads and maps only the first row
        /// and ignores any further rows. It returns null both when no row matches and when an
        /// exception occurs.
        /// </summary>
        public static AgendaColor AgendaColorSelectById(int diasini, int diasfin)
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
                        cmd.CommandText = "proc_AgendaColorLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@DiasINI", diasini);
                        cmd.Parameters.AddWithValue("@DiasFin", diasfin);

                        dr = cmd.ExecuteReader();

                        if (dr.Read())
                        {
                            AgendaColor temp = new AgendaColor();

                            if (!Convert.IsDBNull(dr["DiasINI"]))
                            {
                                temp.DiasINI = Convert.ToInt32(dr["DiasINI"]);
                            }
                            if (!Convert.IsDBNull(dr["DiasFin"]))
                            {
                                temp.DiasFin = Convert.ToInt32(dr["DiasFin"]);
                            }
                            if (!Convert.IsDBNull(dr["Red"]))
                            {
                                temp.Red = Convert.ToInt32(dr["Red"]);
                            }
                            if (!Convert.IsDBNull(dr["Green"]))
                            {
                                temp.Green = Convert.ToInt32(dr["Green"]);
                            }
                            if (!Convert.IsDBNull(dr["Blue"]))
                            {
                                temp.Blue = Convert.ToInt32(dr["Blue"]);
                            }
                            if (!Convert.IsDBNull(dr["Finalizado"]))
                            {
                                temp.Finalizado = Convert.ToInt32(dr["Finalizado"]);
                            }
                            return temp;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "AgendaColorDA->AgendaColor");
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
    }
}
