/*
 * Reads two lookup tables from SQL Server into lists of id/description objects for a Windows Forms
 * client. Each method opens its own connection from ConfiguracionZaltano.ConnectionString, runs a
 * fixed query sorted by descripcion and copies every row into a new list. Failures are logged,
 * shown in a modal message box and turned into a null return, so callers get null on error and a
 * list, possibly empty, on success.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Zaltano.DAL.Entities;
using Privenex.Util.Log;

namespace Privenex.Zaltano
{
    /// <summary>
    /// Static with no fields, so calls share no state and each one opens and disposes its own
    /// connection.
    /// </summary>
    public static class EmbDA
    {
        /// <summary>
        /// Obtenemos todos los codemb
        /// </summary>
        /// <returns></returns>
        public static List<codemb> selectAllCodEmb()
        {
            try
            {
                // The nested using blocks dispose the reader, the command and then the connection,
                // even when the method returns from inside them; with pooling, disposing hands the
                // connection back to the pool.
                using (var conn = new SqlConnection(ConfiguracionZaltano.ConnectionString))
                {
                    conn.Open();
                    using (
                        var command = new SqlCommand(
                            "SELECT id,descripcion FROM codemb ORDER BY descripcion",
                            conn))
                    {
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            var lista = new List<codemb>();
                            while (reader.Read())
                            {
                                // Convert.ToString turns a DBNull column into an empty string
                                // rather than null, so a row whose descripcion is NULL yields "".
                                lista.Add(new codemb
                                {
                                    id = Convert.ToString(reader["id"]),
                                    descripcion = Convert.ToString(reader["descripcion"])
                                });
                            }

                            return lista;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // MessageBox.Show blocks until the user dismisses it, so the method does not
                // return null until then.
                MessageBox.Show(ex.Message, "EmbDA->selectAllCodEmb");
                return null;
            }
        }

        /// <summary>
        /// Obtenemos todos los tipoemb
        /// </summary>
        /// <returns></returns>
        public static List<tipoemb> selectAllTipoEmb()
        {
            try
            {
                using (var conn = new SqlConnection(ConfiguracionZaltano.ConnectionString))
                {
                    conn.Open();
                    using (
                        var command = new SqlCommand(
                            "SELECT id,descripcion FROM tipoemb ORDER BY descripcion",
                            conn))
                    {
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            var lista = new List<tipoemb>();
                            while (reader.Read())
                            {
                                lista.Add(new tipoemb
                                {
                                    id = Convert.ToString(reader["id"]),
                                    descripcion = Convert.ToString(reader["descripcion"])
                                });
                            }

                            return lista;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "EmbDA->selectAllTipoEmb");
                return null;
            }
        }
    }
}
