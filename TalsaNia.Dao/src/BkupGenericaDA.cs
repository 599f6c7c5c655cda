/*
 * Takes a full SQL Server backup of the database named in the configured connection string. It
 * runs one T-SQL batch that builds a timestamped file name and then issues BACKUP DATABASE. The
 * connection comes from Configuracion.Connection, is opened here and is disposed by the using
 * blocks. Success returns true; a failure is logged, shown in a message box and returned as false.
 */
using System;
using System.Windows.Forms;
using Privenex.Util.Log ;

using System.Data;
using System.Data.SqlClient;

using TalsaNia.Dao.Helper;

namespace TalsaNia.Dao
{
    public static class BkupGenericaDA
    {
        public static bool doBackup()
        {
            try
            {
                using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        // The file name joins year, month, day, hour, minute, second and
                        // millisecond with no zero padding, so month 3 gives "3", not "03". It
                        // then adds an underscore, the database name with colons replaced by
                        // underscores, and ".bak". The name has no directory, so SQL Server writes
                        // the file to its default backup folder on the server, not on this
                        // machine.
                        string SQL = "declare @DBFileName varchar(255) " +
                                    "set @DBFileName  = CAST(DATEPART(yyyy, getdate()) AS VARCHAR(4)) +   " +
                                    "CAST(DATEPART(mm, getdate()) AS VARCHAR(2)) +  "+
                                    "CAST(DATEPART(dd, getdate()) AS VARCHAR(2)) +  "+
                                    "CAST(DATEPART(hh, getdate()) AS VARCHAR(2)) +  "+
                                    "CAST(DATEPART(mi, getdate()) AS VARCHAR(2)) +  "+
                                    "CAST(DATEPART(ss, getdate()) AS VARCHAR(2)) +  "+
                                    "CAST(DATEPART(ms , getdate()) AS VARCHAR(3)) +  "+
                                    "+ '_' + replace(replace(@DbName,':','_'),'','_') + '.bak' "+
                                    " BACKUP DATABASE @DbName TO DISK = @DBFileName ";
                        cmd.CommandText = SQL;
                        // The name is read from a fresh, unopened connection built from the same
                        // connection string, whose Database property reports the initial catalog.
                        // That one value is both part of the file name and the BACKUP target.
                        cmd.Parameters.AddWithValue("@DbName", Configuracion.Connection.Database);
                        // No time limit is set, so a large database can finish its backup.
                        cmd.CommandTimeout = 0;
                        cmd.ExecuteNonQuery();
                        return true;
                    }

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "BkupGenericaDA->doBkup");
                return false;
            }
        }
    }
}
