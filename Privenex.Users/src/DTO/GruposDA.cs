/*
 * Reads and writes group records through SQL Server stored procedures, turning each result row
 * into a Grupos object. Every database method opens its own connection from
 * Helper.Configuracion.Connection and runs one procedure with a 10-second timeout; using blocks
 * dispose the connection and command. Failures inside those methods are caught: each catch logs
 * through MyLog, shows a MessageBox captioned with the method and returns a sentinel (-1, null, or
 * true for ExistById). The reader methods share one mapping rule: a column is copied only when it
 * is not DBNull, so absent values keep the Grupos defaults.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Privenex.Users.Helper;
using System.Windows.Forms;

namespace Privenex.Users.DTO
{
    public static class GruposDA
    {
        /// <summary>
        /// Writes GrupoId into the user object from Factory.getUsuarios() only when that user's
        /// NivelId is 1; for any other level the call does nothing. The factory is called once for
        /// the check and again for the assignment.
        /// </summary>
        public static void setGrupoToAdmin(decimal GrupoId){

            if(Factory.getUsuarios().NivelId == 1)
            {
                Factory.getUsuarios().Grupoid = GrupoId;
            }
        }


        /// <summary>
        /// Inserts a group via sp_GruposInsert, sending the audit fields, name and authorizer but
        /// not Grupoid or GeneradorID. The result comes from the procedure's RETURN status. A
        /// positive status is logged and turned into -1, while zero or a negative status is passed
        /// back unchanged, so a status of 0 returns 0 and a status of 3 returns -1. Any exception,
        /// including a failed Open, also yields -1 after logging and a MessageBox.
        /// </summary>
        public static int GruposInsert(Grupos grupos)
        {
            try
            {
                // Each call takes a connection from Helper.Configuracion.Connection, and the using
                // block disposes it when the method leaves, whether by return or by exception.
                using (SqlConnection conn = Helper.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "sp_GruposInsert";
                        // A 10-second timeout applies to each procedure in this class; a longer
                        // run raises a SqlException that the catch turns into -1.
                        command.CommandTimeout = 10;
                        command.Parameters.AddWithValue("@Creadopor", grupos.Creadopor);
                        command.Parameters.AddWithValue("@Creadoel", grupos.Creadoel);
                        command.Parameters.AddWithValue("@Modificadopor", grupos.Modificadopor);
                        command.Parameters.AddWithValue("@Modificadoel", grupos.Modificadoel);

                        command.Parameters.AddWithValue("@GrupoNombre", grupos.GrupoNombre);
                        command.Parameters.AddWithValue("@Autorizante", grupos.Autorizante);

                        // A ReturnValue parameter receives the integer the procedure RETURNs. Its
                        // Value is filled only after ExecuteNonQuery completes, which is why it is
                        // read afterwards.
                        SqlParameter parameterReturn = command.Parameters.Add("@Return", SqlDbType.Int);
                        parameterReturn.Direction = ParameterDirection.ReturnValue;

                        command.ExecuteNonQuery();

                        if (Convert.ToInt32(parameterReturn.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        else
                            return Convert.ToInt32(parameterReturn.Value);
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "GruposDA->GruposInsert");
                return -1;
            }
        }

        /// <summary>
        /// Updates a group via proc_GruposUpdate, sending every property including Grupoid and
        /// GeneradorID. The result is the affected-row count that ExecuteNonQuery reports. If the
        /// procedure suppresses row counts, that value is -1, the same value returned after a
        /// caught exception.
        /// </summary>
        public static int GruposUpDate(Grupos grupos)
        {
            try
            {
                using (SqlConnection conn = Helper.Configuracion.Connection) 
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_GruposUpdate";
                        command.CommandTimeout = 10;
                        command.Parameters.AddWithValue("@GeneradorID", grupos.GeneradorID);
                        command.Parameters.AddWithValue("@Grupoid", grupos.Grupoid);
                        command.Parameters.AddWithValue("@Creadopor", grupos.Creadopor);
                        command.Parameters.AddWithValue("@Creadoel", grupos.Creadoel);
                        command.Parameters.AddWithValue("@Modificadopor", grupos.Modificadopor);
                        command.Parameters.AddWithValue("@Modificadoel", grupos.Modificadoel);

                        command.Parameters.AddWithValue("@GrupoNombre", grupos.GrupoNombre);
                        command.Parameters.AddWithValue("@Autorizante", grupos.Autorizante);

                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "GruposDA->GruposUpDate");
                return -1;
            }
        }

        /// <summary>
        /// Chooses a query from the form's two ids. A null form, or both getID() and getID2() equal
        /// to -1, loads every group through SelectAll. Any other pair, for example -1 and 5, is
        /// passed to the two-int overload instead.
        /// </summary>
        public static List<Grupos> SelectBy(ICRUD form) 
        {
            if(form == null)
                return SelectAll();
            if(form.getID()==-1 && form.getID2() == -1)
                return SelectAll();
            else
                return SelectBy(form.getID(),form.getID2());
        }

        public static List<Grupos> SelectBy(int id1, int id2) 
        {


            return null;

        }

        /// <summary>
        /// Runs proc_GruposLoadDynamically with all eight values as parameters and maps every
        /// returned row to a Grupos; the procedure decides which rows come back. No rows gives an
        /// empty list, and an exception gives null after logging and a MessageBox, so callers must
        /// handle both.
        /// </summary>
        public static List<Grupos> SelectBy(string generadorid,  decimal grupoid,  decimal creadopor,  DateTime creadoel,  decimal modificadopor,  DateTime modificadoel,  string gruponombre,  string autorizante) 
        {
            // Declared outside try so that finally can close the reader on both the normal return
            // and the exception path.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Helper.Configuracion.Connection) 
                {
                    using (SqlCommand command = new SqlCommand()) 
                    {
                        conn.Open();
                        List<Grupos> list;
                        list = new List<Grupos>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_GruposLoadDynamically";
                        command.CommandTimeout = 10;
                        command.Parameters.AddWithValue("@GeneradorID", generadorid);
                        command.Parameters.AddWithValue("@Grupoid", grupoid);
                        command.Parameters.AddWithValue("@Creadopor", creadopor);
                        command.Parameters.AddWithValue("@Creadoel", creadoel);
                        command.Parameters.AddWithValue("@Modificadopor", modificadopor);
                        command.Parameters.AddWithValue("@Modificadoel", modificadoel);

                        command.Parameters.AddWithValue("@GrupoNombre", gruponombre);
                        command.Parameters.AddWithValue("@Autorizante", autorizante);

                        // The reader is consumed row by row while the connection is still open;
                        // the list is returned only after every row has been read.
                        dr = command.ExecuteReader();
                        while (dr.Read())
                        {
                            // A fresh Grupos is created for each row. A null Creadoel or
                            // Modificadoel column leaves that timestamp at the moment this object
                            // was created, not a database value.
                            Grupos grupos = new Grupos();
                            // Indexing by name throws if the procedure does not return that
                            // column. The exception lands in the catch and makes the whole call
                            // return null.
                            if (!Convert.IsDBNull(dr["GeneradorID"]))
                            {
                                grupos.GeneradorID = dr["GeneradorID"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Grupoid"]))
                            {
                                grupos.Grupoid = Convert.ToDecimal(dr["Grupoid"]);
                            }
                            if (!Convert.IsDBNull(dr["Creadopor"]))
                            {
                                grupos.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
                            }
                            if (!Convert.IsDBNull(dr["Creadoel"]))
                            {
                                grupos.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
                            }
                            if (!Convert.IsDBNull(dr["Modificadopor"]))
                            {
                                grupos.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
                            }
                            if (!Convert.IsDBNull(dr["Modificadoel"]))
                            {
                                grupos.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
                            }

                            if (!Convert.IsDBNull(dr["GrupoNombre"]))
                            {
                                grupos.GrupoNombre = dr["GrupoNombre"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Autorizante"]))
                            {
                                grupos.Autorizante = dr["Autorizante"].ToString();
                            }

                            list.Add(grupos);
                        }

                        return list;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "GruposDA->SelectBy");
                return null;
            }
            finally 
            {
                // This close also runs after the return inside try has chosen its result, once the
                // using blocks have disposed the command and connection.
                if(dr!=null)
                    dr.Close();
            }
        }

        /// <summary>
        /// Loads every row from proc_GruposLoadAll, which takes no parameters, using the same
        /// DBNull-aware mapping as the eight-argument SelectBy. It returns an empty list for no
        /// rows and null on any exception.
        /// </summary>
        public static List<Grupos> SelectAll() 
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Helper.Configuracion.Connection) 
                {
                    using (SqlCommand command = new SqlCommand()) 
                    {
                        conn.Open();
                        List<Grupos> list;
                        list = new List<Grupos>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_GruposLoadAll";
                        command.CommandTimeout = 10;
                        dr = command.ExecuteReader();

                        // Each pass creates and fills one Grupos. Column order in the result does
                        // not matter because every value is fetched by name.
                        while (dr.Read())
                        {
                            Grupos grupos = new Grupos();
                            if (!Convert.IsDBNull(dr["GeneradorID"]))
                            {
                                grupos.GeneradorID = dr["GeneradorID"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Grupoid"]))
                            {
                                grupos.Grupoid = Convert.ToDecimal(dr["Grupoid"]);
                            }
                            if (!Convert.IsDBNull(dr["Creadopor"]))
                            {
                                grupos.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
                            }
                            if (!Convert.IsDBNull(dr["Creadoel"]))
                            {
                                grupos.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
                            }
                            if (!Convert.IsDBNull(dr["Modificadopor"]))
                            {
                                grupos.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
                            }
                            if (!Convert.IsDBNull(dr["Modificadoel"]))
                            {
                                grupos.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
                            }

                            if (!Convert.IsDBNull(dr["GrupoNombre"]))
                            {
                                grupos.GrupoNombre = dr["GrupoNombre"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Autorizante"]))
                            {
                                grupos.Autorizante = dr["Autorizante"].ToString();
                            }

                            list.Add(grupos);
                        }

                        return list;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "GruposDA->SelectAll");
                return null;
            }
            finally 
            {
                if(dr!=null)
                    dr.Close();
            }
        }

        /// <summary>
        /// Deletes the group with the given Grupoid through proc_GruposDelete and returns the
        /// affected-row count that ExecuteNonQuery reports. That count is -1 if the procedure
        /// suppresses counts, and -1 is also returned after a caught exception.
        /// </summary>
        public static int GruposDeleteById(decimal grupoid)
        {
            try
            {
                using (SqlConnection conn = Helper.Configuracion.Connection) 
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_GruposDelete";
                        command.CommandTimeout = 10;
                        command.Parameters.AddWithValue("@Grupoid", grupoid);
                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "GruposDA->GruposDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Loads one group by primary key through proc_GruposLoadByPrimaryKey, reading only the
        /// first row so any further rows are ignored. No row returns null, and an exception also
        /// returns null after logging and a MessageBox, so null alone does not show which happened.
        /// </summary>
        public static Grupos GruposSelectById(decimal grupoid) 
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Helper.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_GruposLoadByPrimaryKey";
                        command.CommandTimeout = 10;
                        command.Parameters.AddWithValue("@Grupoid", grupoid);

                        dr = command.ExecuteReader();
                        // An if rather than a while, so the method stops after mapping a single
                        // row.
                        if (dr.Read()) 
                        {
                            Grupos grupos1 = new Grupos();
                            if (!Convert.IsDBNull(dr["GeneradorID"]))
                            {
                                grupos1.GeneradorID = dr["GeneradorID"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Grupoid"]))
                            {
                                grupos1.Grupoid = Convert.ToDecimal(dr["Grupoid"]);
                            }
                            if (!Convert.IsDBNull(dr["Creadopor"]))
                            {
                                grupos1.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
                            }
                            if (!Convert.IsDBNull(dr["Creadoel"]))
                            {
                                grupos1.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
                            }
                            if (!Convert.IsDBNull(dr["Modificadopor"]))
                            {
                                grupos1.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
                            }
                            if (!Convert.IsDBNull(dr["Modificadoel"]))
                            {
                                grupos1.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
                            }

                            if (!Convert.IsDBNull(dr["GrupoNombre"]))
                            {
                                grupos1.GrupoNombre = dr["GrupoNombre"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Autorizante"]))
                            {
                                grupos1.Autorizante = dr["Autorizante"].ToString();
                            }
                            return grupos1;
                        }
                        else
                            return null;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "GruposDA->Grupos");
                return null;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
        
        }

        /// <summary>
        /// Checks for a group by running the same primary-key procedure as GruposSelectById. It
        /// returns true as soon as one row can be read, without mapping any columns.
        /// </summary>
        public static bool ExistById(decimal grupoid) 
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Helper.Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_GruposLoadByPrimaryKey";
                        command.CommandTimeout = 10;
                        command.Parameters.AddWithValue("@Grupoid", grupoid);
                        dr = command.ExecuteReader();
                        if (dr.Read()) return true;
                        else return false;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "GruposDA->Grupos");
                // On any exception the method reports true, so a failed lookup is treated as if
                // the group exists and callers that branch on this result take the existing-group
                // path.
                return true;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
        }

    }
}
