/*
 * Static data access for Facturacion records keyed by Carpeta. Each method opens its own
 * connection from Configuracion.Connection, runs a stored procedure with a 90-second timeout and
 * maps the result. Calls share no state, so they can be made in any order. On an exception every
 * method logs it, and all but SelectBy(Int32, Int32) also show a MessageBox. They then return a
 * sentinel (-1, null or true) that callers must tell apart from real results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Privenex.Util.Log;
using System.Windows.Forms;

namespace Privenex.DAO.Contable
{
    public static class FacturacionDA
    {
        /// <summary>
        /// Sends Carpeta and Nombre, with nulls turned into DBNull so the procedure receives SQL
        /// NULL, and judges the outcome by the procedure's RETURN value.
        /// </summary>
        public static int FacturacionInsert(Facturacion facturacion)
        {
            try
            {
                using(SqlConnection oConnection = Configuracion.Connection){
                    using (SqlCommand oCommand = new SqlCommand())
                    {
                        oConnection.Open();
                        oCommand.Connection = oConnection;
                        oCommand.CommandType = CommandType.StoredProcedure;
                        oCommand.CommandText = "proc_FacturacionInsert";
                        oCommand.CommandTimeout = 90;
                        oCommand.Parameters.AddWithValue("@Carpeta", (object)facturacion.Carpeta ?? DBNull.Value);
                        oCommand.Parameters.AddWithValue("@Nombre", (object)facturacion.Nombre ?? DBNull.Value);
                        // A ReturnValue parameter is only filled once the command has run, so it
                        // is read after ExecuteNonQuery.
                        SqlParameter returnp = oCommand.Parameters.Add("@Return", SqlDbType.Int);
                        returnp.Direction = ParameterDirection.ReturnValue;
                        oCommand.ExecuteNonQuery();
                        // A positive return code is treated as failure: a code of 1 is logged and
                        // gives -1, 0 gives 0, and a negative code such as -3 passes through. So
                        // -1 can mean a procedure failure, an exception or a code of -1.
                        if (Convert.ToInt32(returnp.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }

                        return Convert.ToInt32(returnp.Value);
                    }
                }

            }
            catch (Exception oException)
            {
                MyLog.getLog().Error("Error:" + oException.Message);
                MessageBox.Show(oException.Message, "FacturacionDA->FacturacionInsert");
                return -1;
            }

        }

        /// <summary>
        /// Returns the affected-row count reported by ExecuteNonQuery. If the procedure suppresses
        /// row counts, that count is -1, the same value the catch block returns.
        /// </summary>
        public static int FacturacionUpDate(Facturacion facturacion)
        {
            try
            {
                using (SqlConnection oConnection = Configuracion.Connection)
                {
                    using (SqlCommand oCommand = new SqlCommand())
                    {
                        oConnection.Open();
                        oCommand.Connection = oConnection;
                        oCommand.CommandType = CommandType.StoredProcedure;
                        oCommand.CommandText = "proc_FacturacionUpdate";
                        oCommand.CommandTimeout = 90;
                        oCommand.Parameters.AddWithValue("@Carpeta", (object)facturacion.Carpeta ?? DBNull.Value);
                        oCommand.Parameters.AddWithValue("@Nombre", (object)facturacion.Nombre ?? DBNull.Value);

                        return oCommand.ExecuteNonQuery();
                    }
                }

            }
            catch (Exception oException)
            {
                MyLog.getLog().Error("Error:" + oException.Message);
                MessageBox.Show(oException.Message, "FacturacionDA->FacturacionUpDate");
                return -1;
            }

        }

        public static List<Facturacion> SelectBy(Int32 id1, Int32 id2)
        {

            return null;
        }

        /// <summary>
        /// Filters through the procedure with both arguments passed as given. Unlike the insert and
        /// update methods, it doesn't turn nulls into DBNull here.
        /// </summary>
        public static List<Facturacion> SelectBy(string carpeta, string nombre)
        {
            SqlDataReader oDataReader = null;
            try
            {
                using(SqlConnection oConnection = Configuracion.Connection){
                    using (SqlCommand oCommand = new SqlCommand())
                    {
                        oConnection.Open();
                        // A fresh list per call: no matching rows give an empty list, while null
                        // is returned only from the catch block.
                        List<Facturacion> lista = new List<Facturacion>();

                        oCommand.Connection = oConnection;
                        oCommand.CommandType = CommandType.StoredProcedure;
                        oCommand.CommandText = "proc_FacturacionLoadDynamically";
                        oCommand.CommandTimeout = 90;
                        oCommand.Parameters.AddWithValue("@Carpeta", carpeta);
                        oCommand.Parameters.AddWithValue("@Nombre", nombre);
                        oDataReader = oCommand.ExecuteReader();
                        // Each row becomes a new Facturacion. A DBNull column leaves that property
                        // at its default instead of setting it.
                        while (oDataReader.Read())
                        {
                            Facturacion c = new Facturacion();
                            if (!Convert.IsDBNull(oDataReader["Carpeta"]))
                            {
                                c.Carpeta = oDataReader["Carpeta"].ToString();
                            }
                            if (!Convert.IsDBNull(oDataReader["Nombre"]))
                            {
                                c.Nombre = oDataReader["Nombre"].ToString();
                            }

                            lista.Add(c);
                        }

                        return lista;
                    }
                }
            }
            catch (Exception oException)
            {
                MyLog.getLog().Error("Error:" + oException.Message);
                MessageBox.Show(oException.Message, "FacturacionDA->SelectBy");
                return null;
            }
            finally
            {
                if (oDataReader != null)
                {
                    oDataReader.Close();
                }
            }
        }

        /// <summary>
        /// Same row mapping as SelectBy, but with no parameters. An empty list means no rows, and
        /// null means an exception.
        /// </summary>
        public static List<Facturacion> SelectAll()
        {
            SqlDataReader oDataReader = null;
            try
            {
                using(SqlConnection oConnection = Configuracion.Connection){
                    using (SqlCommand oCommand = new SqlCommand())
                    {
                        oConnection.Open();
                        List<Facturacion> lista = new List<Facturacion>();
                        oCommand.Connection = oConnection;
                        oCommand.CommandType = CommandType.StoredProcedure;
                        oCommand.CommandText = "proc_FacturacionLoadAll";
                        oCommand.CommandTimeout = 90;
                        oDataReader = oCommand.ExecuteReader();
                        while (oDataReader.Read())
                        {
                            Facturacion c = new Facturacion();
                            if (!Convert.IsDBNull(oDataReader["Carpeta"]))
                            {
                                c.Carpeta = oDataReader["Carpeta"].ToString();
                            }
                            if (!Convert.IsDBNull(oDataReader["Nombre"]))
                            {
                                c.Nombre = oDataReader["Nombre"].ToString();
                            }

                            lista.Add(c);
                        }

                        return lista;
                    }
                }
            }
            catch (Exception oException)
            {
                MyLog.getLog().Error("Error:" + oException.Message);
                MessageBox.Show(oException.Message, "FacturacionDA->SelectAll");
                return null;
            }
            finally
            {
                if (oDataReader != null)
                {
                    oDataReader.Close();
                }
            }
        }

        /// <summary>
        /// Returns the row count from ExecuteNonQuery: 0 means no row matched (when the procedure
        /// reports counts), and -1 comes from an exception or from suppressed counts.
        /// </summary>
        public static int FacturacionDeleteById(string carpeta)
        {
            try
            {
                using (SqlConnection oConnection = Configuracion.Connection)
                {
                    using (SqlCommand oCommand = new SqlCommand())
                    {
                        oConnection.Open();
                        oCommand.Connection = oConnection;
                        oCommand.CommandType = CommandType.StoredProcedure;
                        oCommand.CommandText = "proc_FacturacionDelete";
                        oCommand.CommandTimeout = 90;
                        oCommand.Parameters.AddWithValue("@Carpeta", carpeta);
                        
                        return oCommand.ExecuteNonQuery();
                    }

                }
            }
            catch (Exception oException)
            {
                MyLog.getLog().Error("Error:" + oException.Message);
                MessageBox.Show(oException.Message, "FacturacionDA->FacturacionDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Looks up by Carpeta and maps only the first row, even if more come back. Null is
        /// returned both when nothing matches and when an exception occurs.
        /// </summary>
        public static Facturacion FacturacionSelectById(string carpeta)
        {
            SqlDataReader oDataReader = null;
            try
            {
                using(SqlConnection oConnection = Configuracion.Connection){
                    using (SqlCommand oCommand = new SqlCommand())
                    {
                        oConnection.Open();
                        oCommand.Connection = oConnection;
                        oCommand.CommandType = CommandType.StoredProcedure;
                        oCommand.CommandText = "proc_FacturacionLoadByPrimaryKey";
                        oCommand.CommandTimeout = 90;
                        oCommand.Parameters.AddWithValue("@Carpeta", carpeta);
                        oDataReader = oCommand.ExecuteReader();
                        if (oDataReader.Read())
                        {
                            Facturacion c = new Facturacion();
                            if (!Convert.IsDBNull(oDataReader["Carpeta"]))
                            {
                                c.Carpeta = oDataReader["Carpeta"].ToString();
                            }
                            if (!Convert.IsDBNull(oDataReader["Nombre"]))
                            {
                                c.Nombre = oDataReader["Nombre"].ToString();
                            }

                            return c;
                        }
                        return null;
                    }
                }

            }
            catch (Exception oException)
            {
                MyLog.getLog().Error("Error:" + oException.Message);
                MessageBox.Show(oException.Message, "FacturacionDA->Facturacion");
                return null;
            }
            finally
            {
                if (oDataReader != null)
                {
                    oDataReader.Close();
                }
            }
        }

        /// <summary>
        /// Uses the same load-by-key procedure as FacturacionSelectById but only checks whether a
        /// first row exists, without reading any columns.
        /// </summary>
        public static Boolean ExistById(string carpeta)
        {
            SqlDataReader oDataReader = null;
            try
            {
                using(SqlConnection oConnection = Configuracion.Connection){
                    using (SqlCommand oCommand = new SqlCommand())
                    {
                        oConnection.Open();
                        oCommand.Connection = oConnection;
                        oCommand.CommandType = CommandType.StoredProcedure;
                        oCommand.CommandText = "proc_FacturacionLoadByPrimaryKey";
                        oCommand.CommandTimeout = 90;
                        oCommand.Parameters.AddWithValue("@Carpeta", carpeta);
                        oDataReader = oCommand.ExecuteReader();
                        if (oDataReader.Read())
                        {
                            return true;
                        }
                        return false;
                    }
                }
                
            }
            catch (Exception oException)
            {
                MyLog.getLog().Error("Error:" + oException.Message);
                MessageBox.Show(oException.Message, "FacturacionDA->Facturacion");
                // On an exception this returns true, so a failed lookup reads the same as a record
                // that was found.
                return true;
            }
            finally
            {
                if (oDataReader != null)
                {
                    oDataReader.Close();
                }
            }
        }
      
    }    
}
