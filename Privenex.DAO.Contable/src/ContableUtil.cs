/*
 * Checks whether a stored procedure with the given name exists, by querying sys.objects for a row
 * of type 'P' over a connection from Configuracion.Connection. Any returned row counts as found.
 * Errors are logged, shown in a message box, and reported as true.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.DAO;
using Privenex.Util;
using Privenex.Util.Log;

namespace Privenex.DAO.Contable
{
    public static class ContableUtil
    {
        /// <summary>
        /// Controla si el SP en cuestión existe o no
        /// </summary>
        /// <returns>Devuelve true en caso de existir o de error y false en caso contrario</returns>
        public static bool existSP(string spname)
        {
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection _connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {

                        _connection.Open();
                        command.Connection = _connection;
                        command.CommandType = CommandType.Text;
                        // Only objects of type 'P' match, and the name is compared without a
                        // schema, so a procedure with that name in any schema counts as existing.
                        command.CommandText = "SELECT * FROM sys.objects WHERE type = 'P' AND name = @spname";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@spname", spname);

                        // Only the first Read matters; one matching row or several give the same
                        // true.
                        reader = command.ExecuteReader();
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
                MessageBox.Show(ex.Message, "Factura_CarpetaDA->Factura_Carpeta");
                // On failure the caller gets true, the same value as a found procedure, so the
                // result alone can't tell the two cases apart.
                return true;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
    }
}
