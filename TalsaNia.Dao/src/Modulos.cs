/*
 * Defines the module record and a static data-access class that maps it to SQL Server stored
 * procedures. Each ModulosDA method opens the connection it gets from Configuracion.Connection
 * inside a using block and runs one procedure with a 90-second timeout. Each result row becomes a
 * Modulos by copying every column that is not DBNull. Errors never propagate: each method catches
 * all exceptions, writes the message to MyLog and returns -1 from the write methods, null from the
 * readers and true from ExistById. SelectBy(ICRUD) chooses between SelectAll and the two-int
 * overload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using TalsaNia.Dao.Helper;
using Privenex.Persistence;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace TalsaNia.Dao
{
    /// <summary>
    /// This object represents the properties and methods of a Modulos.
    /// </summary>
    public class Modulos
    {
        /// <summary>
        /// Generadorid and Id_Modulo are both decimal keys: insert sends neither, update sends
        /// both, and delete and the by-id lookups use only Id_Modulo.
        /// </summary>
        private decimal _Generadorid = new decimal();
        public decimal Generadorid
        {
            get { return _Generadorid; }
            set { _Generadorid = value; }
        }

        private decimal _Creadopor = new decimal();
        public decimal Creadopor
        {
            get { return _Creadopor; }
            set { _Creadopor = value; }
        }

        /// <summary>
        /// Creadoel and Modificadoel default to DateTime.Now at construction, and the readers
        /// overwrite them only when the column is not DBNull. A null date in the database therefore
        /// comes back as the time the object was built.
        /// </summary>
        private DateTime _Creadoel = DateTime.Now;
        public DateTime Creadoel
        {
            get { return _Creadoel; }
            set { _Creadoel = value; }
        }

        private decimal _Modificadopor = new decimal();
        public decimal Modificadopor
        {
            get { return _Modificadopor; }
            set { _Modificadopor = value; }
        }

        private DateTime _Modificadoel = DateTime.Now;
        public DateTime Modificadoel
        {
            get { return _Modificadoel; }
            set { _Modificadoel = value; }
        }

        private decimal _Id_Modulo = new decimal();
        public decimal Id_Modulo
        {
            get { return _Id_Modulo; }
            set { _Id_Modulo = value; }
        }

        private string _Modulo = null;
        public string Modulo
        {
            get { return _Modulo; }
            set { _Modulo = value; }
        }

        private string _SolapaSeguimiento = null;
        public string SolapaSeguimiento
        {
            get { return _SolapaSeguimiento; }
            set { _SolapaSeguimiento = value; }
        }

        /// <summary>
        /// Returns the module name, which is null until Modulo is set.
        /// </summary>
        public override string ToString()
        {
            return _Modulo;
        }

    }

    /// <summary>
    /// Static stored-procedure wrappers for Modulos that keep no state between calls; each call
    /// opens its own connection from Configuracion.Connection.
    /// </summary>
    public static class ModulosDA
    {
        /// <summary>
        /// Inserts a module and reads the procedure's return code through a ReturnValue parameter.
        /// Generadorid and Id_Modulo are not sent, so any values set on them are ignored here.
        /// </summary>
        public static int ModulosInsert(Modulos modulos)
        {
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // The connection is opened before the command is bound to it, and it is
                        // disposed by the using block on every path out of the method.
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ModulosInsert";
                        // CommandTimeout is in seconds; a procedure running longer raises a
                        // SqlException, which the catch below turns into -1.
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@Creadopor", modulos.Creadopor);
                        cmd.Parameters.AddWithValue("@Creadoel", modulos.Creadoel);
                        cmd.Parameters.AddWithValue("@Modificadopor", modulos.Modificadopor);
                        cmd.Parameters.AddWithValue("@Modificadoel", modulos.Modificadoel);
                        cmd.Parameters.AddWithValue("@Modulo", modulos.Modulo);
                        cmd.Parameters.AddWithValue("@SolapaSeguimiento", modulos.SolapaSeguimiento);

                        // The name given to a ReturnValue parameter is only a label; ADO.NET fills
                        // it with the integer the procedure RETURNs once ExecuteNonQuery
                        // completes.
                        SqlParameter paramRetorno = cmd.Parameters.Add("@Return", SqlDbType.Int);

                        paramRetorno.Direction = ParameterDirection.ReturnValue;

                        cmd.ExecuteNonQuery();

                        // A positive return code is treated as failure and mapped to -1, while 0
                        // or a negative code is passed back unchanged. For example, a RETURN of 2
                        // gives -1 and a RETURN of 0 gives 0. Callers therefore get -1 both for
                        // this case and for any exception.
                        if (Convert.ToInt32(paramRetorno.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        else
                            return Convert.ToInt32(paramRetorno.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // Connection, parameter and procedure errors all end here; only the message is
                // logged, not the stack trace.
                MyLog.getLog().Error("Error:" + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Updates a module by sending every property, including both keys, and returns
        /// ExecuteNonQuery's result, or -1 after a logged exception.
        /// </summary>
        public static int ModulosUpDate(Modulos modulos)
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
                        cmd.CommandText = "proc_ModulosUpdate";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@Generadorid", modulos.Generadorid);
                        cmd.Parameters.AddWithValue("@Creadopor", modulos.Creadopor);
                        cmd.Parameters.AddWithValue("@Creadoel", modulos.Creadoel);
                        cmd.Parameters.AddWithValue("@Modificadopor", modulos.Modificadopor);
                        cmd.Parameters.AddWithValue("@Modificadoel", modulos.Modificadoel);
                        cmd.Parameters.AddWithValue("@Id_Modulo", modulos.Id_Modulo);
                        cmd.Parameters.AddWithValue("@Modulo", modulos.Modulo);
                        cmd.Parameters.AddWithValue("@SolapaSeguimiento", modulos.SolapaSeguimiento);

                        // No return-code parameter is registered, so the procedure's RETURN value
                        // is not inspected; only the count ADO.NET reports comes back.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Chooses the query from an ICRUD filter. A null form, or one whose getID and getID2 both
        /// return -1, loads every module through SelectAll. Any other pair, such as (5, -1), goes
        /// to the two-int overload.
        /// </summary>
        public static List<Modulos> SelectBy(ICRUD form)
        {
            if (form == null)
            {
                return SelectAll();
            }
            else if (form.getID() == -1 && form.getID2() == -1)
            {
                return SelectAll();
            }
            else
            {
                return SelectBy(form.getID(), form.getID2());
            }
        }

        public static List<Modulos> SelectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Passes all eight values to proc_ModulosLoadDynamically and maps each returned row into a
        /// new Modulos; how each parameter narrows the result is decided by the procedure.
        /// </summary>
        public static List<Modulos> SelectBy(decimal generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, decimal id_modulo, string modulo, string solapaseguimiento)
        {
            // Declared outside the try so the finally block can close it on every exit path,
            // including the catch.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        // A fresh list for each call. An empty result yields an empty list, while
                        // null is kept for failures, so callers can tell no rows from an error.
                        List<Modulos> lst = new List<Modulos>();

                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ModulosLoadDynamically";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                        cmd.Parameters.AddWithValue("@Creadopor", creadopor);
                        cmd.Parameters.AddWithValue("@Creadoel", creadoel);
                        cmd.Parameters.AddWithValue("@Modificadopor", modificadopor);
                        cmd.Parameters.AddWithValue("@Modificadoel", modificadoel);
                        cmd.Parameters.AddWithValue("@Id_Modulo", id_modulo);
                        cmd.Parameters.AddWithValue("@Modulo", modulo);
                        cmd.Parameters.AddWithValue("@SolapaSeguimiento", solapaseguimiento);

                        // The reader keeps the connection busy until it is closed; all rows are
                        // consumed inside the using blocks before the list is returned.
                        reader = cmd.ExecuteReader();

                        // Each column is copied only when it is not DBNull; a missing value keeps
                        // the Modulos default, which is 0 for the decimals, the construction time
                        // for the dates and null for the strings.
                        while (reader.Read())
                        {
                            Modulos obj = new Modulos();
                            if (!Convert.IsDBNull(reader["Generadorid"]))
                            {
                                obj.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
                            }

                            if (!Convert.IsDBNull(reader["Creadopor"]))
                            {
                                obj.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
                            }

                            if (!Convert.IsDBNull(reader["Creadoel"]))
                            {
                                obj.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
                            }

                            if (!Convert.IsDBNull(reader["Modificadopor"]))
                            {
                                obj.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
                            }

                            if (!Convert.IsDBNull(reader["Modificadoel"]))
                            {
                                obj.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
                            }

                            if (!Convert.IsDBNull(reader["Id_Modulo"]))
                            {
                                obj.Id_Modulo = Convert.ToDecimal(reader["Id_Modulo"]);
                            }

                            if (!Convert.IsDBNull(reader["Modulo"]))
                            {
                                obj.Modulo = reader["Modulo"].ToString();
                            }

                            if (!Convert.IsDBNull(reader["SolapaSeguimiento"]))
                            {
                                obj.SolapaSeguimiento = reader["SolapaSeguimiento"].ToString();
                            }

                            lst.Add(obj);
                        }

                        return lst;
                    }
                }
            }
            catch (Exception ex)
            {
                // Returns null, not an empty list, so callers must null-check before iterating.
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
            finally
            {
                // Runs on success and on failure; reader is still null when the exception happened
                // before ExecuteReader.
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Loads every module through proc_ModulosLoadAll with no parameters, and keeps the same
        /// empty-list versus null contract as the filtered overload.
        /// </summary>
        public static List<Modulos> SelectAll()
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        List<Modulos> lst = new List<Modulos>();

                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ModulosLoadAll";
                        cmd.CommandTimeout = 90;

                        reader = cmd.ExecuteReader();

                        // Same column mapping as the filtered overload and SelectById, so a change
                        // to the column set has to be made in all three readers.
                        while (reader.Read())
                        {
                            Modulos obj = new Modulos();
                            if (!Convert.IsDBNull(reader["Generadorid"]))
                            {
                                obj.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
                            }

                            if (!Convert.IsDBNull(reader["Creadopor"]))
                            {
                                obj.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
                            }

                            if (!Convert.IsDBNull(reader["Creadoel"]))
                            {
                                obj.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
                            }

                            if (!Convert.IsDBNull(reader["Modificadopor"]))
                            {
                                obj.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
                            }

                            if (!Convert.IsDBNull(reader["Modificadoel"]))
                            {
                                obj.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
                            }

                            if (!Convert.IsDBNull(reader["Id_Modulo"]))
                            {
                                obj.Id_Modulo = Convert.ToDecimal(reader["Id_Modulo"]);
                            }

                            if (!Convert.IsDBNull(reader["Modulo"]))
                            {
                                obj.Modulo = reader["Modulo"].ToString();
                            }

                            if (!Convert.IsDBNull(reader["SolapaSeguimiento"]))
                            {
                                obj.SolapaSeguimiento = reader["SolapaSeguimiento"].ToString();
                            }

                            lst.Add(obj);
                        }

                        return lst;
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
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Deletes by Id_Modulo only and returns ExecuteNonQuery's result, or -1 after a logged
        /// exception; an id that matches nothing is not treated as an error here.
        /// </summary>
        public static int ModulosDeleteById(decimal id_modulo)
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
                        cmd.CommandText = "proc_ModulosDelete";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@Id_Modulo", id_modulo);

                        // Unlike insert, no ReturnValue parameter is read, so a RETURN code from
                        // proc_ModulosDelete is not checked.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Reads at most one row from proc_ModulosLoadByPrimaryKey: the first row becomes the
        /// result and any further rows are ignored. It returns null both when no row matches and
        /// when an exception was logged, so the two cases look the same to the caller.
        /// </summary>
        public static Modulos ModulosSelectById(decimal id_modulo)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ModulosLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@Id_Modulo", id_modulo);

                        reader = cmd.ExecuteReader();

                        if (reader.Read())
                        {
                            Modulos obj = new Modulos();
                            if (!Convert.IsDBNull(reader["Generadorid"]))
                            {
                                obj.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
                            }

                            if (!Convert.IsDBNull(reader["Creadopor"]))
                            {
                                obj.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
                            }

                            if (!Convert.IsDBNull(reader["Creadoel"]))
                            {
                                obj.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
                            }

                            if (!Convert.IsDBNull(reader["Modificadopor"]))
                            {
                                obj.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
                            }

                            if (!Convert.IsDBNull(reader["Modificadoel"]))
                            {
                                obj.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
                            }

                            if (!Convert.IsDBNull(reader["Id_Modulo"]))
                            {
                                obj.Id_Modulo = Convert.ToDecimal(reader["Id_Modulo"]);
                            }

                            if (!Convert.IsDBNull(reader["Modulo"]))
                            {
                                obj.Modulo = reader["Modulo"].ToString();
                            }

                            if (!Convert.IsDBNull(reader["SolapaSeguimiento"]))
                            {
                                obj.SolapaSeguimiento = reader["SolapaSeguimiento"].ToString();
                            }

                            return obj;
                        }

                        return null;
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
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Reuses the primary-key procedure and only checks whether a first row exists, without
        /// mapping it.
        /// </summary>
        public static bool ExistById(decimal id_modulo)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ModulosLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@Id_Modulo", id_modulo);

                        reader = cmd.ExecuteReader();

                        // A row whose columns are all DBNull still counts as existing, since only
                        // the result of Read is checked.
                        if (reader.Read())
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
                // On any exception this logs and returns true, so a failed query reports the
                // module as existing.
                return true;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }
    }
}
