/*
 * Runs raw SQL text over one connection and one transaction kept in static fields, so every caller
 * in the process shares them. The connection comes from Configuracion and is opened on first use.
 * ExecuteNonQuery also starts a transaction if none is held. ExecuteNonQueryWhitoutTrans only
 * joins the transaction that is already held, or none. Nothing here commits, rolls back or clears
 * either field, so that is left to code using the SqlTran and SqlConn properties.
 */
using System;

using System.Data.SqlClient;
using System.Data;

using Privenex.Persistence;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento
{
    public static class HelperSQL
    {
        private static SqlTransaction sqlTran = null;
        private static SqlConnection sqlConn = null;

        public static SqlTransaction SqlTran
        {
            get { return HelperSQL.sqlTran; }
            set { HelperSQL.sqlTran = value; }
        }
        public static SqlConnection SqlConn
        {
            get { return HelperSQL.sqlConn; }
            set { HelperSQL.sqlConn = value; }
        }

        public static int ExecuteNonQueryWhitoutTrans(string sql)
        {
            try
            {
                // Open runs only when the field was null. A connection assigned through SqlConn is
                // used in whatever state it was given.
                if (sqlConn == null)
                { 
                     sqlConn = Configuracion.Connection; 
              
                     if (sqlConn.State == ConnectionState.Closed)
                     {
                         sqlConn.Open();
                     }
                }

                SqlCommand cmd = new SqlCommand(sql, sqlConn, sqlTran);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception e )
            {
                throw e;
            }
        }

        public static int  ExecuteNonQuery(string sql)
        {
            try
            {
                if (sqlConn == null)
                {
                    sqlConn = Configuracion.Connection;

                    if (sqlConn.State == ConnectionState.Closed)
                    {
                        sqlConn.Open();
                    }
                }

                // Every later call reuses this transaction until other code sets SqlTran back to
                // null.
                if (sqlTran == null)
                {
                    sqlTran = sqlConn.BeginTransaction();
                }

                SqlCommand cmd = new SqlCommand(sql, sqlConn, sqlTran);                
                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MyLog.getLog().Error(e.Message);
                MyLog.getLog().Error(sql);
                throw e;               
            }

        }

    }
}
