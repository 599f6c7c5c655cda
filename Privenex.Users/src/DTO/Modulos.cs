/*
 * Maps rows of the modules table to Modulos objects and back through stored procedures. Each
 * ModulosDA method takes a new connection from Configuracion.Connection, runs one procedure with a
 * 10-second timeout and disposes the connection and command on exit. Reads copy each non-null
 * column into a new Modulos and leave the constructor default wherever the column is DBNull. Every
 * method catches all exceptions, logs them, shows a modal message box and returns a fixed value:
 * -1 for writes, null for reads and true for ExistById.
 */
using Privenex.Users.Helper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Privenex.Users.DTO
{
    /// <summary>
    /// Plain record for one module row; each property wraps a private field and does no validation.
    /// </summary>
    public class Modulos
    {
        public Modulos()
        {
        }

        #region Data Members 

        #region Generadorid

        private decimal _Generadorid = 0;

        public decimal Generadorid
        {
            get { return _Generadorid; }
            set { _Generadorid = value; }
        }
        #endregion Generadorid

        #region Creadopor

        private decimal _Creadopor = 0;

        public decimal Creadopor
        {
            get { return _Creadopor; }
            set { _Creadopor = value; }
        }
        #endregion Creadopor

        #region Creadoel

        /// <summary>
        /// Set when the instance is built, so a row read with a null Creadoel keeps that
        /// construction time instead of a database value.
        /// </summary>
        private DateTime _Creadoel = DateTime.Now;

        public DateTime Creadoel
        {
            get { return _Creadoel; }
            set { _Creadoel = value; }
        }
        #endregion Creadoel

        #region Modificadopor

        private decimal _Modificadopor = 0;

        public decimal Modificadopor
        {
            get { return _Modificadopor; }
            set { _Modificadopor = value; }
        }
        #endregion Modificadopor

        #region Modificadoel

        /// <summary>
        /// Like Creadoel, this defaults to the construction time and keeps it when the column is
        /// DBNull.
        /// </summary>
        private DateTime _Modificadoel = DateTime.Now;

        public DateTime Modificadoel
        {
            get { return _Modificadoel; }
            set { _Modificadoel = value; }
        }
        #endregion Modificadoel

        #region Id_Modulo

        private decimal _Id_Modulo = 0;

        public decimal Id_Modulo
        {
            get { return _Id_Modulo; }
            set { _Id_Modulo = value; }
        }
        #endregion Id_Modulo

        #region Modulo

        /// <summary>
        /// Null until set; ToString returns this value, null included.
        /// </summary>
        private string _Modulo = null;

        public string Modulo
        {
            get { return _Modulo; }
            set { _Modulo = value; }
        }
        #endregion Modulo

        #endregion Data Members

        /// <summary>
        /// Returns the module name, so anything that displays items through ToString shows Modulo;
        /// for an unnamed instance the result is null.
        /// </summary>
        public override string ToString()
        {
            return _Modulo;
        }
    }

    /// <summary>
    /// Static data-access methods for Modulos; no method keeps state between calls, and each opens
    /// and closes its own connection.
    /// </summary>
    public static class ModulosDA
    {

        #region Methods
        #region Insert Methods

        /// <summary>
        /// Inserts one module through proc_ModulosInsert and reports the procedure's RETURN value
        /// rather than a row count. Generadorid and Id_Modulo are not sent, so the procedure must
        /// supply them.
        /// </summary>
        public static int ModulosInsert(Modulos modulos)
        {
            try
            {
                // Configuracion.Connection returns a new, closed connection, or null if it could
                // not be built; a null makes Open throw, and that exception ends in the catch
                // below.
                using (SqlConnection conection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conection.Open();
                        cmd.Connection = conection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ModulosInsert";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@Creadopor", modulos.Creadopor);
                        cmd.Parameters.AddWithValue("@Creadoel", modulos.Creadoel);
                        cmd.Parameters.AddWithValue("@Modificadopor", modulos.Modificadopor);
                        cmd.Parameters.AddWithValue("@Modificadoel", modulos.Modificadoel);
                        cmd.Parameters.AddWithValue("@Modulo", modulos.Modulo);
                        // The procedure's RETURN value is read through a ReturnValue parameter,
                        // which is filled once ExecuteNonQuery has finished.
                        SqlParameter _result = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        _result.Direction = ParameterDirection.ReturnValue;
                        cmd.ExecuteNonQuery();
                        // A positive return code is logged and turned into -1, while zero or a
                        // negative code passes through unchanged: a return of 3 gives -1, and a
                        // return of 0 gives 0.
                        if (Convert.ToInt32(_result.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        return Convert.ToInt32(_result.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a connection that could not be built, is logged, shown in
                // a modal box that blocks until the user closes it, and reported as -1.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"ModulosDA->ModulosInsert");
                return -1;
            }
        }

        #endregion Insert Methods

        #region Update Methods

        /// <summary>
        /// Sends all seven properties to proc_ModulosUpdate; which row changes is decided by the
        /// procedure from these values.
        /// </summary>
        public static int ModulosUpDate(Modulos modulos)
        {
            try
            {
                using (SqlConnection conection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conection.Open();
                        cmd.Connection = conection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ModulosUpdate";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@Generadorid", modulos.Generadorid);
                        cmd.Parameters.AddWithValue("@Creadopor", modulos.Creadopor);
                        cmd.Parameters.AddWithValue("@Creadoel", modulos.Creadoel);
                        cmd.Parameters.AddWithValue("@Modificadopor", modulos.Modificadopor);
                        cmd.Parameters.AddWithValue("@Modificadoel", modulos.Modificadoel);
                        cmd.Parameters.AddWithValue("@Id_Modulo", modulos.Id_Modulo);
                        cmd.Parameters.AddWithValue("@Modulo", modulos.Modulo);
                        // Returns ExecuteNonQuery's result directly. That call yields -1 when no
                        // rows-affected count is reported, the same value the catch returns.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"ModulosDA->ModulosUpDate");
                return -1;
            }
        }
        #endregion Update Methods

        #region Select Methods

        /// <summary>
        /// Picks between all modules and a filtered lookup from the form's two ids. A null form, or
        /// both ids equal to -1, loads everything; any other pair goes to SelectBy(int, int). For
        /// example, getID() = -1 with getID2() = 5 takes the filtered path.
        /// </summary>
        public static List<Modulos> SelectBy(ICRUD form)
        {
            if (form == null)
                return SelectAll();
            if ((form.getID() == -1 && form.getID2() == -1))
                return SelectAll();
            return SelectBy(form.getID(), form.getID2());
        }

        public static List<Modulos> SelectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Passes every argument to proc_ModulosLoadDynamically, which does the filtering; no
        /// argument is checked or treated as a wildcard here. It returns an empty list when no row
        /// matches and null after an exception, so callers must tell the two apart.
        /// </summary>
        public static List<Modulos> SelectBy(decimal generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, decimal id_modulo, string modulo)
        {
            // Declared outside the try so the finally block can close the reader even when mapping
            // a row throws.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conection.Open();
                        List<Modulos> _list_Modulos = new List<Modulos>();
                        cmd.Connection = conection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ModulosLoadDynamically";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                        cmd.Parameters.AddWithValue("@Creadopor", creadopor);
                        cmd.Parameters.AddWithValue("@Creadoel", creadoel);
                        cmd.Parameters.AddWithValue("@Modificadopor", modificadopor);
                        cmd.Parameters.AddWithValue("@Modificadoel", modificadoel);
                        cmd.Parameters.AddWithValue("@Id_Modulo", id_modulo);
                        cmd.Parameters.AddWithValue("@Modulo", modulo);
                        reader = cmd.ExecuteReader();
                        while (reader.Read()) {
                            Modulos _Temp_Modulos = new Modulos();
                            // A column is copied only when it is not DBNull; otherwise the
                            // property keeps its default of 0, null or the construction time.
                            // Convert.ToDecimal and Convert.ToDateTime throw on values they cannot
                            // convert, and that sends the whole read to the catch.
                            if (!Convert.IsDBNull(reader["Generadorid"]))
                                _Temp_Modulos.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
                            if (!Convert.IsDBNull(reader["Creadopor"]))
                                _Temp_Modulos.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
                            if (!Convert.IsDBNull(reader["Creadoel"]))
                                _Temp_Modulos.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
                            if (!Convert.IsDBNull(reader["Modificadopor"]))
                                _Temp_Modulos.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
                            if (!Convert.IsDBNull(reader["Modificadoel"]))
                                _Temp_Modulos.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
                            if (!Convert.IsDBNull(reader["Id_Modulo"]))
                                _Temp_Modulos.Id_Modulo = Convert.ToDecimal(reader["Id_Modulo"]);
                            if (!Convert.IsDBNull(reader["Modulo"]))
                                _Temp_Modulos.Modulo = reader["Modulo"].ToString();
                            _list_Modulos.Add(_Temp_Modulos);
                        }
                        return _list_Modulos;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"ModulosDA->SelectBy");
                return null;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Loads every module through proc_ModulosLoadAll, with the same row mapping as the
        /// filtered SelectBy: an empty list for no rows, null after a failure.
        /// </summary>
        public static List<Modulos> SelectAll()
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conection.Open();
                        List<Modulos> _list_Modulos = new List<Modulos>();
                        cmd.Connection = conection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ModulosLoadAll";
                        cmd.CommandTimeout = 10;
                        reader = cmd.ExecuteReader();
                        while (reader.Read()) {
                            Modulos _Temp_Modulos = new Modulos();
                            if (!Convert.IsDBNull(reader["Generadorid"]))
                                _Temp_Modulos.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
                            if (!Convert.IsDBNull(reader["Creadopor"]))
                                _Temp_Modulos.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
                            if (!Convert.IsDBNull(reader["Creadoel"]))
                                _Temp_Modulos.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
                            if (!Convert.IsDBNull(reader["Modificadopor"]))
                                _Temp_Modulos.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
                            if (!Convert.IsDBNull(reader["Modificadoel"]))
                                _Temp_Modulos.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
                            if (!Convert.IsDBNull(reader["Id_Modulo"]))
                                _Temp_Modulos.Id_Modulo = Convert.ToDecimal(reader["Id_Modulo"]);
                            if (!Convert.IsDBNull(reader["Modulo"]))
                                _Temp_Modulos.Modulo = reader["Modulo"].ToString();
                            _list_Modulos.Add(_Temp_Modulos);
                        }
                        return _list_Modulos;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"ModulosDA->SelectAll");
                return null;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }
        #endregion Select Methods

        #region Delete Methods

        /// <summary>
        /// Deletes by Id_Modulo and returns ExecuteNonQuery's result; the catch also yields -1, so
        /// that value alone does not show whether an exception occurred.
        /// </summary>
        public static int ModulosDeleteById(decimal id_modulo)
        {
            
            try
            {
                using (SqlConnection conection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conection.Open();
                        cmd.Connection = conection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ModulosDelete";
                        cmd.CommandTimeout = 10;

                        cmd.Parameters.AddWithValue("@Id_Modulo", id_modulo);

                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"ModulosDA->ModulosDeleteById");
                return -1;
            }
        }
        #endregion Delete Methods
        #region LoadByPrimaryKey Methods

        /// <summary>
        /// Returns a Modulos built from the first row of proc_ModulosLoadByPrimaryKey and ignores
        /// any further rows. Null comes back both when no row matches and after an exception.
        /// </summary>
        public static Modulos ModulosSelectById(decimal id_modulo)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conection.Open();
                        cmd.Connection = conection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ModulosLoadByPrimaryKey";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@Id_Modulo", id_modulo);
                        reader = cmd.ExecuteReader();
                        // Only one Read is made; the return inside the if still runs the finally
                        // block, which closes the reader.
                        if (reader.Read()) {
                        	Modulos _Temp_Modulos = new Modulos();
                            if (!Convert.IsDBNull(reader["Generadorid"]))
                                _Temp_Modulos.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
                            if (!Convert.IsDBNull(reader["Creadopor"]))
                                _Temp_Modulos.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
                            if (!Convert.IsDBNull(reader["Creadoel"]))
                                _Temp_Modulos.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
                            if (!Convert.IsDBNull(reader["Modificadopor"]))
                                _Temp_Modulos.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
                            if (!Convert.IsDBNull(reader["Modificadoel"]))
                                _Temp_Modulos.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
                            if (!Convert.IsDBNull(reader["Id_Modulo"]))
                                _Temp_Modulos.Id_Modulo = Convert.ToDecimal(reader["Id_Modulo"]);
                            if (!Convert.IsDBNull(reader["Modulo"]))
                                _Temp_Modulos.Modulo = reader["Modulo"].ToString();
                            return _Temp_Modulos;
                        }
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"ModulosDA->Modulos");
                return null;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }
        #endregion LoadByPrimaryKey Methods

        #region Exist Methods
        /// <summary>
        /// Reuses the primary-key procedure and reports only whether it yields at least one row,
        /// without mapping any column.
        /// </summary>
        public static bool ExistById(decimal id_modulo)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conection.Open();
                        cmd.Connection = conection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_ModulosLoadByPrimaryKey";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@Id_Modulo", id_modulo);
                        reader = cmd.ExecuteReader();
                        if (reader.Read()) {
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"ModulosDA->Modulos");
                // After an exception the method answers true, so a caller treats an id whose check
                // failed as an existing one.
                return true;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }
        #endregion Exist Methods
        #endregion Methods
    }
}
