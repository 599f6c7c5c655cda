/*
 * Reads one column value, as text, from a table named at run time, for the row whose Id equals a
 * given integer. getCampo builds the SELECT with both names passed through QuoteIdentifier and the
 * id sent as a parameter. Errors are logged, shown in a message box and turned into null.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Privenex.Util.Log;
using System.Windows.Forms;

namespace Privenex.DAO.Seguimiento
{
    public static class SeguimientoCampos
    {
        /// <summary>
        /// Obtiene el valor de un campo de la tabla indicada para el Id dado
        /// </summary>
        /// <param name="tabla"></param>
        /// <param name="campo"></param>
        /// <param name="IdSeguimiento"></param>
        /// <returns></returns>
        public static string getCampo(string tabla, string campo, int IdSeguimiento)
        {
            string Descrip = null;
            SqlDataReader dr = null;
            try
            {
                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            connection.Open();

                            List<Conceptos> listaConceptos = new List<Conceptos>();
                        
                            command.Connection = connection;
                            command.CommandType = System.Data.CommandType.Text;
                            command.CommandText = "Select " + QuoteIdentifier(campo) + " From " + QuoteIdentifier(tabla) + " Where Id = @IdSeguimiento";
                            command.Parameters.AddWithValue("@IdSeguimiento", IdSeguimiento);
                            command.CommandTimeout = 90;
                            dr = command.ExecuteReader();

                            if (dr.Read())
                            {
                                if (!Convert.IsDBNull(dr[campo]))
                                { Descrip = dr[campo].ToString(); }
                            }
                            return Descrip;
                        }
                    }
                }
                catch (Exception ex)
                {

                    MyLog.getLog().Error("SeguimientoCampos->getCampos:" + ex.Message);
                    MessageBox.Show(ex.Message, "SeguimientoCampos->getCampos");
                    return null;

                }
                finally
                {
                    // Closes the reader on both the success and error paths of the inner try.
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Brackets each dot-separated part. It trims the part, strips one existing pair of
        /// brackets and undoes doubled closing brackets, then wraps the part in brackets with every
        /// closing bracket doubled. For example "dbo.[My]]Tab]" becomes "[dbo].[My]]Tab]".
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
                {
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                }
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }

    }
}
