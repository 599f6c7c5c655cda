/*
 * Backs up the current database to a timestamped .bak file by sending one dynamic T-SQL batch
 * through HelperSQL. It reports the outcome as a Boolean: true after the batch runs, or false
 * after the error is logged and shown to the user in a message box.
 */
using System;
using Privenex.Util.Log;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace Privenex.DAO.Seguimiento
{
    public static class BackupDA
    {
        public static Boolean doBackup()
        {
            try
            {

                // The file name is built from the date parts of getdate() cast without zero
                // padding, so single-digit months, hours and the like add one character. The
                // database name from Configuracion.Connection follows with ':' replaced by '_',
                // and the relative path leaves placement to the SQL Server default backup
                // directory.
                String sQuery = "declare @DBFileName varchar(255) " +
                "set @DBFileName  = " +
                "CAST(DATEPART(yyyy, getdate()) AS VARCHAR(4)) +   " +
                "CAST(DATEPART(mm, getdate()) AS VARCHAR(2)) +  " +
                "CAST(DATEPART(dd, getdate()) AS VARCHAR(2)) +  " +
                "CAST(DATEPART(hh, getdate()) AS VARCHAR(2)) +  " +
                "CAST(DATEPART(mi, getdate()) AS VARCHAR(2)) +  " +
                "CAST(DATEPART(ss, getdate()) AS VARCHAR(2)) +  " +
                "CAST(DATEPART(ms , getdate()) AS VARCHAR(3)) +  " +
                "+ '_' + replace(replace('" + Configuracion.Connection.Database + "',':','_'),'','_') + '.bak' " +
                " BACKUP DATABASE [" + Configuracion.Connection.Database + "] TO DISK = @DBFileName ";


                // The batch runs outside a transaction because SQL Server does not allow BACKUP
                // DATABASE inside a user transaction.
                HelperSQL.ExecuteNonQueryWhitoutTrans(sQuery);
                return true;         

            }
            catch (Exception e)
            {

                 // Any failure is logged and shown in a dialog, and the caller only sees the false
                 // return value.
                 MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "BackupDA->doBackup");
                return false;
            }

        }

    }
}
