/*
 * Static helpers that block, unblock and test a block on a record identified by id and estado.
 * They call the stored procedures bo_block, bo_unblock and bo_isblock, each on its own connection
 * from Configuracion.Connection. Every method first checks
 * ParametrosDA.Parametro.UsarBloqueosEnable. When that setting is not 1, Block and unBlock return
 * 1 and isBlock returns false without touching the database. Exceptions are logged and also shown
 * in a MessageBox, which holds the calling thread until the user dismisses it. Callers should
 * treat -1 from Block or unBlock as failure. isBlock reports true on error, so a failed check
 * looks like a held block.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Util.Log;
using Privenex.Persistence.Connection;

namespace Privenex.DAO.Seguimiento
{
public static class GestorOperaciones
    {
    /// <summary>
    /// Returns -1 when the procedure's status is above zero or an exception occurs. Otherwise it
    /// returns the status itself. For example, status 0 gives 0, status 3 gives -1, and a negative
    /// status such as -2 passes through as -2. When blocking is disabled the result is 1.
    /// </summary>
    public static int Block(int id,decimal user, int estado)
     {
         //intenta bloquear la carpeta
         bool un_boolean=ParametrosDA.Parametro.UsarBloqueosEnable==1;
         if(un_boolean)
         {
          try
          {
            // The using blocks dispose the connection and command when the block exits, including
            // on the early returns inside it.
            using (SqlConnection conn = Configuracion.Connection)
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "bo_block";
                    // Allows up to 90 seconds for the procedure.
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@ID", id);
                    cmd.Parameters.AddWithValue("@UsuarioId", user);
                    cmd.Parameters.AddWithValue("@Estado", estado);
                    SqlParameter ErrorCode = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                    ErrorCode.Direction = System.Data.ParameterDirection.ReturnValue;
                    cmd.ExecuteNonQuery();
                    // The flag variable is reused here to hold whether the procedure reported an
                    // error status.
                    un_boolean=Convert.ToInt32(ErrorCode.Value) > 0;
                    if (un_boolean)
                    {
                        MyLog.getLog().Error("Error");
                        return -1;
                    }
                    else
                    {
                        return Convert.ToInt32(ErrorCode.Value);
                    }
                    
                }
            }
          }
             catch (Exception e)
            {
              MyLog.getLog().Error("GestorOperaciones->block:" + e.Message);
              // The error is both logged and shown to the user before -1 is returned.
              MessageBox.Show(e.Message, "GestorOperaciones->block");
              return -1;
            }
         }
         return 1;
        }

        /// <summary>
        /// Mirrors Block but calls bo_unblock, with the same result rules. The status is -1 when
        /// above zero and is passed through otherwise. The result is 1 when blocking is disabled
        /// and -1 on an exception.
        /// </summary>
        public static int unBlock(int id, decimal user, int estado)
        {
         //intenta desbloquear la carpeta
         bool un_boolean=ParametrosDA.Parametro.UsarBloqueosEnable==1;
         if(un_boolean)
         {
          try
          {
            using (SqlConnection conn = Configuracion.Connection)
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "bo_unblock";
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@ID", id);
                    cmd.Parameters.AddWithValue("@UsuarioId", user);
                    cmd.Parameters.AddWithValue("@estado", estado);
                    SqlParameter ErrorCode = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                    ErrorCode.Direction = System.Data.ParameterDirection.ReturnValue;
                    cmd.ExecuteNonQuery();
                    un_boolean=Convert.ToInt32(ErrorCode.Value) > 0;
                    if (un_boolean)
                    {
                    MyLog.getLog().Error("Error");
                        return -1;
                    }
                    else
                    {
                        return Convert.ToInt32(ErrorCode.Value);
                    }

                }
            }
          }
             catch (Exception e)
            {
              MyLog.getLog().Error("GestorOperaciones->unBlock:" + e.Message);
              MessageBox.Show(e.Message, "GestorOperaciones->unBlock");
              return -1;
            }
          }
         return 1;
        }

        /// <summary>
        /// Treats any row returned by bo_isblock as meaning the record is blocked. No column values
        /// are read.
        /// </summary>
        public static bool isBlock(int id,int estado)
        {
            bool un_boolean=ParametrosDA.Parametro.UsarBloqueosEnable==1;
            if(un_boolean)
            {
             SqlDataReader dr = null;
             try
             {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        List<TalsaNia.Dao.Grupos> lst = new List<TalsaNia.Dao.Grupos>();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "bo_isblock";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@ID", id);
                        cmd.Parameters.AddWithValue("@estado", estado);
                        dr = cmd.ExecuteReader();
                        // Read returning true means at least one row came back.
                        un_boolean=dr.Read();
                        if(un_boolean)
                        {
                          return true;
                        }
                        return false;
                    }
                }
             }
             catch(Exception e)
             {
                  MyLog.getLog().Error("GestorOperaciones->isBlock:" + e.Message);
                  MessageBox.Show(e.Message, "GestorOperaciones->isBlock");
                  // On error the method reports the record as blocked.
                  return true;
             }
             finally
             {
                 // This finally sits outside both using blocks, so it runs after the command and
                 // connection have been disposed. It closes the reader only if ExecuteReader got
                 // far enough to assign it.
                 un_boolean=dr!=null;
                 if(un_boolean)
                 {
                     dr.Close();
                 }
             }
            }
            return false;
        }
     }
}
