/*
 * Runs a full SQL Server backup of the configured database to a .bak file named from the current
 * time and the database name. Failures are logged and shown in a message box, and the method
 * returns false instead of throwing.
 */
using System;
using System.Windows.Forms;

using Privenex.AgentesRoles.Helper;
using System.Data.SqlClient;

using System.Data;
using Privenex.Util.Log;

namespace Privenex.AgentesRoles.DTO
{
        public static class BkupGenericaDA
        {
            #region  Methods

            #region public static bool doBackup()

            public static bool doBackup()
            {
                try
                {
                    using (SqlConnection conn = Configuracion.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            conn.Open();

                            cmd.Connection = conn;
                            cmd.CommandType = System.Data.CommandType.Text;

                            // The file name joins year, month, day, hour, minute, second and
                            // millisecond without zero padding, so month 3 gives "3", not "03".
                            // The BACKUP runs on the server, so a name without a folder is
                            // resolved by the server, not on this machine.
                            string strCadena = ("declare @DBFileName varchar(255) set @DBFileName  = CAST(DATEPART(yyyy, getdate()) AS VARCHAR(4)) +   CAST(DATEPART(mm, getdate()) AS VARCHAR(2)) +  CAST(DATEPART(dd, getdate()) AS VARCHAR(2)) +  CAST(DATEPART(hh, getdate()) AS VARCHAR(2)) +  CAST(DATEPART(mi, getdate()) AS VARCHAR(2)) +  CAST(DATEPART(ss, getdate()) AS VARCHAR(2)) +  CAST(DATEPART(ms , getdate()) AS VARCHAR(3)) +  + '_' + replace(replace('"+Configuracion.Connection.Database+"',':','_'),'','_') + '.bak'  BACKUP DATABASE [" + Configuracion.Connection.Database + 
                                "] TO DISK = @DBFileName ");

                            cmd.CommandText = strCadena;

                            // No time limit is set, so a large database can finish its backup.
                            cmd.CommandTimeout = 0;

                            // Returns true only once the BACKUP statement has completed without an
                            // exception.
                            cmd.ExecuteNonQuery();

                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    // Any failure, including failing to open the connection, ends here and yields
                    // false.
                    MessageBox.Show(ex.Message, "BkupGenericaDA->doBkup");
                    return false;
                }
            }

            #endregion

            #endregion


        }


}
