/*
 * Reads and writes CompaniaAseguradora records, each an Id and a Compania name, through SQL Server
 * stored procedures. Each method that talks to the database opens its own connection from
 * Configuracion.Connection and builds a stored-procedure command with a 90-second timeout. Using
 * blocks dispose both, so calls share no state. The reading methods map each row into a new
 * CompaniaAseguradora and skip DBNull columns. Those methods catch every exception, log it and
 * show it in a modal message box, then return a fallback value instead of throwing.
 * SelectBy(ICRUD) sits in front of the readers and picks between loading all rows or a filtered
 * overload.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using Privenex.Util.Log;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento
{

    /// <summary>
    /// Acceso a datos de la aplicacion.
    /// </summary>

    public static class CompaniaAseguradoraDA
    {

        /// <summary>
        /// Inserts one record with proc_CompaniaAseguradoraInsert, passing Id as an ordinary input,
        /// and reports the procedure's return code. A code above zero is logged and turned into -1;
        /// otherwise the code itself is returned, so a procedure returning 0 yields 0. Any
        /// exception also yields -1, once the message box is closed.
        /// </summary>
        public static int CompaniaAseguradoraInsert(CompaniaAseguradora companiaaseguradora)
        {
            try
            {
                // The using block disposes the connection, which closes it, on every exit,
                // including the returns inside.
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                        connection.Open();
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CompaniaAseguradoraInsert";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", companiaaseguradora.Id);
                        cmd.Parameters.AddWithValue("@Compania", companiaaseguradora.Compania);
                        // A ReturnValue parameter captures the integer the procedure RETURNs; its
                        // Value is filled only after ExecuteNonQuery completes.
                        SqlParameter Return = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        Return.Direction = ParameterDirection.ReturnValue;
                        cmd.ExecuteNonQuery();
                        // Example: return code 2 is greater than zero, so it is logged as an error
                        // and -1 goes back to the caller.
                        if (Convert.ToInt32(Return.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        return Convert.ToInt32(Return.Value);

                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // MessageBox.Show is modal, so the -1 below reaches the caller only after the user
                // dismisses the dialog; the caption names the class and method to locate the
                // failure.
                MessageBox.Show(ex.Message, "CompaniaAseguradoraDA->CompaniaAseguradoraInsert");
                return -1;
            }
        }


        /// <summary>
        /// Updates the Compania of the record whose Id matches. It returns ExecuteNonQuery's count
        /// of affected rows as the server reports it, or -1 after a logged and displayed exception.
        /// </summary>
        public static int CompaniaAseguradoraUpDate(CompaniaAseguradora companiaaseguradora)
        {
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                        connection.Open();
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CompaniaAseguradoraUpdate";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", companiaaseguradora.Id);
                        cmd.Parameters.AddWithValue("@Compania", companiaaseguradora.Compania);
                        return cmd.ExecuteNonQuery();

                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CompaniaAseguradoraDA->CompaniaAseguradoraUpDate");
                return -1;
            }
        }

        /// <summary>
        /// Chooses the load path from the form's two IDs: a null form, or both IDs equal to -1,
        /// loads every record via SelectAll. Example: getID() 5 and getID2() -1 are not both -1, so
        /// the call falls through to the two-int overload.
        /// </summary>
        public static List<CompaniaAseguradora> SelectBy(ICRUD form)
        {
            if (form == null)
            { return SelectAll(); }
            if (form.getID() == -1 && form.getID2() == -1)
            { return SelectAll(); }

            return SelectBy(form.getID(), form.getID2());

        }

        public static List<CompaniaAseguradora> SelectBy(int id1, int id2)
        {
            return null;
        }


        /// <summary>
        /// Obtiene un Objeto de la clase CompaniaAseguradora,
        /// con todos sus valores.
        /// </summary>
        public static List<CompaniaAseguradora> SelectBy(int id, string compania)
        {
            // Filters through proc_CompaniaAseguradoraLoadDynamically with both id and compania;
            // the procedure decides how each value narrows the result. The reader is declared
            // outside try so finally can close it even when ExecuteReader or a row read throws. It
            // stays null if the failure came earlier.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        connection.Open();
                        // The list is created only after the connection opens. Rows are appended
                        // in reader order, and an empty result gives an empty list, while an
                        // exception gives null instead.
                        List<CompaniaAseguradora> CompaniaAseguradoraLs = new List<CompaniaAseguradora>();
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CompaniaAseguradoraLoadDynamically";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", id);
                        cmd.Parameters.AddWithValue("@Compania", compania);
                        dr = cmd.ExecuteReader();

                        while (dr.Read())
                        {
                            CompaniaAseguradora companiaaseguradora = new CompaniaAseguradora();
                            // DBNull columns are skipped, leaving Id at 0 and Compania at null as
                            // set by the CompaniaAseguradora field initializers.
                            if (!Convert.IsDBNull(dr["Id"]))
                                companiaaseguradora.Id = Convert.ToInt32(dr["Id"]);
                            if (!Convert.IsDBNull(dr["Compania"]))
                                companiaaseguradora.Compania = dr["Compania"].ToString();
                            CompaniaAseguradoraLs.Add(companiaaseguradora);
                        }
                        return CompaniaAseguradoraLs;

                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CompaniaAseguradoraDA->SelectBy");
                return null;
            }
            finally
            {
                // Runs after the using blocks have already disposed the command and connection, so
                // the reader is closed last.
                if (!ReferenceEquals(dr, null))
                {
                    dr.Close();
                }
            }
        }


        /// <summary>
        /// Obtiene un Objeto de la clase CompaniaAseguradora,
        /// con todos sus valores.
        /// </summary>
        public static List<CompaniaAseguradora> SelectAll()
        {
            // Loads every record through proc_CompaniaAseguradoraLoadAll with no parameters,
            // mapping rows exactly as the filtered SelectBy does. It returns null on exception and
            // an empty list when the procedure returns no rows.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        connection.Open();
                        List<CompaniaAseguradora> CompaniaAseguradoraLs = new List<CompaniaAseguradora>();
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CompaniaAseguradoraLoadAll";
                        cmd.CommandTimeout = 90;
                        dr = cmd.ExecuteReader();

                        while (dr.Read())
                        {
                            CompaniaAseguradora companiaaseguradora = new CompaniaAseguradora();
                            if (!Convert.IsDBNull(dr["Id"]))
                                companiaaseguradora.Id = Convert.ToInt32(dr["Id"]);
                            if (!Convert.IsDBNull(dr["Compania"]))
                                companiaaseguradora.Compania = dr["Compania"].ToString();
                            CompaniaAseguradoraLs.Add(companiaaseguradora);
                        }
                        return CompaniaAseguradoraLs;

                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CompaniaAseguradoraDA->SelectAll");
                return null;
            }
            finally
            {
                if (!ReferenceEquals(dr, null))
                {
                    dr.Close();
                }
            }
        }

        /// <summary>
        /// Deletes by Id through proc_CompaniaAseguradoraDelete and returns ExecuteNonQuery's
        /// affected-row count, or -1 after a logged and displayed exception.
        /// </summary>
        public static int CompaniaAseguradoraDeleteById(int id)
        {
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                        connection.Open();
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CompaniaAseguradoraDelete";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", id);
                        return cmd.ExecuteNonQuery();

                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CompaniaAseguradoraDA->CompaniaAseguradoraDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Loads one record by primary key and maps only the first row. It returns null both when
        /// no row comes back and when an exception occurs, so null alone does not say which.
        /// </summary>
        public static CompaniaAseguradora CompaniaAseguradoraSelectById(int id)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        connection.Open();
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CompaniaAseguradoraLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", id);
                        dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            CompaniaAseguradora companiaaseguradora = new CompaniaAseguradora();
                            if (!Convert.IsDBNull(dr["Id"]))
                                companiaaseguradora.Id = Convert.ToInt32(dr["Id"]);
                            if (!Convert.IsDBNull(dr["Compania"]))
                                companiaaseguradora.Compania = dr["Compania"].ToString();
                            return companiaaseguradora;
                        }
                        return null;

                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CompaniaAseguradoraDA->CompaniaAseguradora");
                return null;
            }
            finally
            {
                if (!ReferenceEquals(dr, null))
                {
                    dr.Close();
                }
            }
        }


        /// <summary>
        /// Reuses the primary-key load procedure and reports whether it returned at least one row;
        /// the columns themselves are never read.
        /// </summary>
        public static bool ExistById(int id)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        connection.Open();
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_CompaniaAseguradoraLoadByPrimaryKey";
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
                MessageBox.Show(ex.Message, "CompaniaAseguradoraDA->CompaniaAseguradora");
                return true;
            }
            finally
            {
                if (!ReferenceEquals(dr, null))
                {
                    dr.Close();
                }
            }
        }

    }
    /// <summary>
    /// Bean de la clase CompaniaAseguradora.
    /// </summary>
    public class CompaniaAseguradora
    {
        public CompaniaAseguradora()
        {
        }
        private int _Id = 0;
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }
        private string _Compania = null;
        public string Compania
        {
            get
            {
                return _Compania;
            }
            set
            {
                _Compania = value;
            }
        }
        /// <summary>
        /// Returns the company name, so an instance shows as its Compania text wherever ToString is
        /// used; it is null when Compania was never set.
        /// </summary>
        public override string ToString()
        {
            return _Compania;
        }
    }//Fin clase
}
