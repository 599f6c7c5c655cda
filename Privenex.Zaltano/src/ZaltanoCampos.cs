/*
 * Reads a single column value from any table for the row whose interno matches. The SQL text is
 * built from the caller's table and column names, each quoted through QuoteName, and interno is
 * sent as a parameter. It returns an empty string when no row matches or the value is DBNull, and
 * the first row's value as text otherwise. On any exception the error is logged, shown in a
 * message box, and null is returned.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Forms;
using Privenex.Util;
using Privenex.Util.Log;

namespace Privenex.Zaltano
{
    public static class ZaltanoCampos
    {

        public static string getCampos(string tabla, string campo, string interno)
        {
            string valor = "";
            SqlDataReader rdr = null;
            try
            {
                using (SqlConnection conn = ConfiguracionZaltano.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();

                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        // Names cannot be parameters, so they go through QuoteName instead: for
                        // example, "dbo.Tabla" becomes "[dbo].[Tabla]".
                        cmd.CommandText = "Select " + QuoteName(campo) + " From " + QuoteName(tabla) + " Where interno = @interno";
                        // A null interno becomes an empty string, so the parameter always carries
                        // a value.
                        cmd.Parameters.AddWithValue("@interno", interno ?? "");
                        cmd.CommandTimeout = 90;
                        rdr = cmd.ExecuteReader();
                        // Only the first row is read, so if several rows share the interno, the
                        // rest are ignored.
                        if (rdr.Read())
                        {
                            // The reader is indexed by the unquoted campo, which matches the
                            // column name the query returns for a simple name.
                            if (!Convert.IsDBNull(rdr[campo]))
                            {
                                valor = rdr[campo].ToString(); 
                            }
                        }
                        return valor;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("ZaltanoCampos->getCampos():" + ex.Message);
                MessageBox.Show(ex.Message, "ZaltanoCampos->getCampos()");
                return null;
            }
        }

        /// <summary>
        /// Splits the name on '.', trims each part and brackets it with QuoteIdentifier, which also
        /// doubles any ']' inside, so "a]b" becomes "[a]]b]". A null name throws here, inside
        /// getCampos' try, and so ends in its catch.
        /// </summary>
        private static string QuoteName(string name)
        {
            using (SqlCommandBuilder builder = new SqlCommandBuilder())
            {
                string[] parts = name.Split('.');
                for (int i = 0; i < parts.Length; i++)
                {
                    parts[i] = builder.QuoteIdentifier(parts[i].Trim());
                }
                return string.Join(".", parts);
            }
        }
    }
}
