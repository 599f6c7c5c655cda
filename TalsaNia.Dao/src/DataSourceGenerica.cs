/*
 * Supplies database connections through IDataSource. A connection string set explicitly on the
 * instance takes precedence; otherwise the shared one from Configuracion is used, and the timeout
 * always comes from Configuracion. NombreEntidad and RutaDac are only stored and returned here.
 */
using System;
using System.Data.SqlClient;

using Privenex.Persistence.Connection;
using Privenex.Util.Log;
using TalsaNia.Dao.Helper;

namespace TalsaNia.Dao
{
   public class DataSourceGenerica : IDataSource
   {
       string _nombreEntidad = "";

       public void setConnectionString(string connectionString)
       { 
           _connectionString = connectionString;
       }

       string _connectionString =null;
       string _rutaDac = null;

       /// <summary>
       /// Null means no override was set, so the application-wide string from Configuracion is
       /// returned instead.
       /// </summary>
       public string getConnectionString() 
       {
           if(_connectionString == null)
           {
                return Configuracion.ConnectionString;
           }
           return _connectionString;
       }

       public string NombreEntidad
       {
           get
           {
               return _nombreEntidad;
           }
           set
           {
               _nombreEntidad = value;
           }
       }

       public string RutaDac
       {
           get { return _rutaDac;}
           set { _rutaDac = value; }
       }

       /// <summary>
       /// Returns a connection that is already open and that the caller must dispose. If building
       /// or opening it fails, the partly made connection is disposed, the error is logged and null
       /// is returned, so callers must check for null.
       /// </summary>
       public SqlConnection getConnection()
       {  
           SqlConnection conn = null;
           try
           {
               if(_connectionString !=null)
               {
                    conn = new SqlConnection(_connectionString);
               }
               else
               {
                   conn = new SqlConnection(Configuracion.ConnectionString);
               }
                
                conn.Open();
                return conn;
          }
          catch (Exception ex)
          {
              Logger.Error("DataSource.getConnection() " + ex.Message);
              if (conn != null)
              {
                  conn.Dispose();
              }
              conn = null;
              return null;
          }
       }



       /// <summary>
       /// Returns the shared TimeOutConn value; a connection string set on this instance does not
       /// change it.
       /// </summary>
       public int getTimeOut()
       {
           return Configuracion.TimeOutConn;
       }
   }
}
