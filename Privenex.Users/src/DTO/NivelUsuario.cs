/*
 * Maps user-level rows with ID, Nivel and Descripcion to NivelUsuario objects and back through
 * stored procedures. Every NivelUsuarioDA method follows one pattern: take a new connection from
 * Configuracion.Connection, run a single procedure with a 10-second timeout, map or count the
 * result and dispose the connection. DBNull columns leave the property at its default, 0 or null.
 * Every exception is logged, shown in a modal message box and turned into -1, null or, for
 * ExistById, true.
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
    /// One level row; each property is a plain wrapper over a private field with no checks.
    /// </summary>
    public class NivelUsuario
    {
        public NivelUsuario()
        {
        }

        #region Data Members 

        #region ID

        private decimal _ID = 0;

        public decimal ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        #endregion ID

        #region Nivel

        private string _Nivel = null;

        public string Nivel
        {
            get { return _Nivel; }
            set { _Nivel = value; }
        }
        #endregion Nivel

        #region Descripcion

        private string _Descripcion = null;

        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }
        #endregion Descripcion

        #endregion Data Members

        /// <summary>
        /// Displays the description, not Nivel or ID; the result is null when Descripcion was never
        /// set or the column was DBNull.
        /// </summary>
        public override string ToString()
        {
            return _Descripcion;
        }
    }

    public static class NivelUsuarioDA
    {

        #region Methods
        #region Insert Methods

        public static int NivelUsuarioInsert(NivelUsuario nivelusuario)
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
                        cmd.CommandText = "proc_NivelUsuarioInsert";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@ID", nivelusuario.ID);
                        cmd.Parameters.AddWithValue("@Nivel", nivelusuario.Nivel);
                        cmd.Parameters.AddWithValue("@Descripcion", nivelusuario.Descripcion);
                        SqlParameter _result = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        _result.Direction = ParameterDirection.ReturnValue;
                        cmd.ExecuteNonQuery();
                        // A positive code is logged and becomes -1, while zero or a negative code
                        // is returned as it is: a return of 2 gives -1, and 0 gives 0.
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
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"NivelUsuarioDA->NivelUsuarioInsert");
                return -1;
            }
        }

        #endregion Insert Methods

        #region Update Methods

        /// <summary>
        /// Sends ID, Nivel and Descripcion to proc_NivelUsuarioUpdate, which decides which row
        /// changes. The result is ExecuteNonQuery's value, or -1 after an exception.
        /// </summary>
        public static int NivelUsuarioUpDate(NivelUsuario nivelusuario)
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
                        cmd.CommandText = "proc_NivelUsuarioUpdate";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@ID", nivelusuario.ID);
                        cmd.Parameters.AddWithValue("@Nivel", nivelusuario.Nivel);
                        cmd.Parameters.AddWithValue("@Descripcion", nivelusuario.Descripcion);
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"NivelUsuarioDA->NivelUsuarioUpDate");
                return -1;
            }
        }
        #endregion Update Methods

        #region Select Methods

        /// <summary>
        /// A null form, or both ids at -1, loads every level; any other pair, such as (-1, 0), goes
        /// to SelectBy(int, int).
        /// </summary>
        public static List<NivelUsuario> SelectBy(ICRUD form)
        {
            if (form == null)
                return SelectAll();
            if ((form.getID() == -1 && form.getID2() == -1))
                return SelectAll();
            return SelectBy(form.getID(), form.getID2());
        }

        public static List<NivelUsuario> SelectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Hands id, nivel and descripcion unchanged to proc_NivelUsuarioLoadDynamically, and how
        /// each one filters is up to the procedure. An empty list means no match, and null means a
        /// failure was caught.
        /// </summary>
        public static List<NivelUsuario> SelectBy(decimal id, string nivel, string descripcion)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conection.Open();
                        List<NivelUsuario> _list_NivelUsuario = new List<NivelUsuario>();
                        cmd.Connection = conection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_NivelUsuarioLoadDynamically";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@ID", id);
                        cmd.Parameters.AddWithValue("@Nivel", nivel);
                        cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                        reader = cmd.ExecuteReader();
                        while (reader.Read()) {
                            NivelUsuario _Temp_NivelUsuario = new NivelUsuario();
                            // Each column is copied only when it is not DBNull. Nivel and
                            // Descripcion go through ToString, while a non-numeric ID makes
                            // Convert.ToDecimal throw and ends the read in the catch.
                            if (!Convert.IsDBNull(reader["ID"]))
                                _Temp_NivelUsuario.ID = Convert.ToDecimal(reader["ID"]);
                            if (!Convert.IsDBNull(reader["Nivel"]))
                                _Temp_NivelUsuario.Nivel = reader["Nivel"].ToString();
                            if (!Convert.IsDBNull(reader["Descripcion"]))
                                _Temp_NivelUsuario.Descripcion = reader["Descripcion"].ToString();
                            _list_NivelUsuario.Add(_Temp_NivelUsuario);
                        }
                        return _list_NivelUsuario;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"NivelUsuarioDA->SelectBy");
                return null;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Loads every level through proc_NivelUsuarioLoadAll with the same row mapping as the
        /// filtered SelectBy; the reader is closed in finally on every path.
        /// </summary>
        public static List<NivelUsuario> SelectAll()
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conection.Open();
                        List<NivelUsuario> _list_NivelUsuario = new List<NivelUsuario>();
                        cmd.Connection = conection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_NivelUsuarioLoadAll";
                        cmd.CommandTimeout = 10;
                        reader = cmd.ExecuteReader();
                        while (reader.Read()) {
                            NivelUsuario _Temp_NivelUsuario = new NivelUsuario();
                            if (!Convert.IsDBNull(reader["ID"]))
                                _Temp_NivelUsuario.ID = Convert.ToDecimal(reader["ID"]);
                            if (!Convert.IsDBNull(reader["Nivel"]))
                                _Temp_NivelUsuario.Nivel = reader["Nivel"].ToString();
                            if (!Convert.IsDBNull(reader["Descripcion"]))
                                _Temp_NivelUsuario.Descripcion = reader["Descripcion"].ToString();
                            _list_NivelUsuario.Add(_Temp_NivelUsuario);
                        }
                        return _list_NivelUsuario;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"NivelUsuarioDA->SelectAll");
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
        /// Deletes by ID and returns ExecuteNonQuery's result; the catch also returns -1, so that
        /// value alone does not show whether an exception occurred.
        /// </summary>
        public static int NivelUsuarioDeleteById(decimal id)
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
                        cmd.CommandText = "proc_NivelUsuarioDelete";
                        cmd.CommandTimeout = 10;

                        cmd.Parameters.AddWithValue("@ID", id);

                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"NivelUsuarioDA->NivelUsuarioDeleteById");
                return -1;
            }
        }
        #endregion Delete Methods
        #region LoadByPrimaryKey Methods

        /// <summary>
        /// Builds a NivelUsuario from the first row returned for the id and ignores any later rows.
        /// Null means either that no row came back or that an exception was caught.
        /// </summary>
        public static NivelUsuario NivelUsuarioSelectById(decimal id)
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
                        cmd.CommandText = "proc_NivelUsuarioLoadByPrimaryKey";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@ID", id);
                        reader = cmd.ExecuteReader();
                        if (reader.Read()) {
                        	NivelUsuario _Temp_NivelUsuario = new NivelUsuario();
                            if (!Convert.IsDBNull(reader["ID"]))
                                _Temp_NivelUsuario.ID = Convert.ToDecimal(reader["ID"]);
                            if (!Convert.IsDBNull(reader["Nivel"]))
                                _Temp_NivelUsuario.Nivel = reader["Nivel"].ToString();
                            if (!Convert.IsDBNull(reader["Descripcion"]))
                                _Temp_NivelUsuario.Descripcion = reader["Descripcion"].ToString();
                            return _Temp_NivelUsuario;
                        }
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message,"NivelUsuarioDA->NivelUsuario");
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
        /// Runs the same primary-key procedure as NivelUsuarioSelectById but only tests whether a
        /// first row exists.
        /// </summary>
        public static bool ExistById(decimal id)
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
                        cmd.CommandText = "proc_NivelUsuarioLoadByPrimaryKey";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@ID", id);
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
                MessageBox.Show(ex.Message,"NivelUsuarioDA->NivelUsuario");
                // A failed check answers true, so callers treat the id as already present.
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
