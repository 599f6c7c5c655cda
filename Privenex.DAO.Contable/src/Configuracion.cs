/*
 * Supplies database settings to the data-access classes as static, lazily computed values. The
 * connection string is fetched once and then cached for the life of the process. Every read of
 * Connection builds a new, unopened SqlConnection from that string, and the caller must open and
 * dispose it.
 */
using System;
using System.Configuration;
using Privenex.Util.Log;
namespace Privenex.DAO.Contable
{
    public class Configuracion
    {
        /// <summary>
        /// Creates the shared AppSettingsReader on the first call only; later calls return
        /// immediately.
        /// </summary>
        static void confReader()
        {
            if(_confReader==null)
            {
                _confReader= new AppSettingsReader(); 
            }
        } // confReader

        public static string ConnectionString
        {
            get
            {
                confReader(); 
                // Once the source value is non-null it is cached, so later changes to it are not
                // seen. If the source yields null, the lookup repeats on each access.
                if(_connectionString==null)
                {
                    _connectionString = Privenex.DAO.Seguimiento.ParametrosDA.Parametro.ConnectionStringContable;
                }
                return _connectionString;
            }
        } // ConnectionString
        public static System.Data.SqlClient.SqlConnection Connection
        {
            get
            {
                try
                {
                    confReader();
                    // Each access overwrites _connection with the new instance, so the field
                    // tracks only the latest connection handed out.
                    _connection = new System.Data.SqlClient.SqlConnection(ConnectionString);
                    return _connection;
                }
                catch (Exception ex)
                {
                    // If building fails, for example because the connection string is malformed,
                    // the getter returns null. The caller's Open then throws.
                    MyLog.getLog().Error("Configuracion.Connection() " + ex.Message);
                    if (_connection != null)
                    {
                        if (_connection.State == System.Data.ConnectionState.Open)
                        {
                            _connection.Close(); 
                        }
                        _connection.Dispose();
                    }
                    _connection = null;
                    return null;
                }
            }
        } // Connection 
        static  System.Configuration.AppSettingsReader _confReader = null;
        static string _connectionString = null;
        static string _AppPath = null; // getAppPath
        public static System.String getAppPath()
        {
            if (_AppPath == null)
            {
                // The directory is captured on the first call, so a later change of the working
                // directory does not change the returned value.
                _AppPath = Environment.CurrentDirectory;
            }
            return _AppPath; // getAppPath
        }
        static System.Data.SqlClient.SqlConnection _connection = null;
    }// Configuracion

}
