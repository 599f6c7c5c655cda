/*
 * Provides the database connection for the data-access classes. It reads the connection string
 * from appSettings once and reuses the cached value afterwards. Connection returns a new, unopened
 * SqlConnection on every read, so callers open and dispose it themselves. All caches are static
 * and filled lazily, with no locking.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using Privenex.Util.Log;
 

namespace Privenex.DAO.Seguimiento
{
    public class Configuracion
    {
        /// <summary>
        /// Created on first use by confReader and kept for the life of the process.
        /// </summary>
        private static AppSettingsReader  _confReader       = null;
        private static string             _connectionString = null;
        private static string             _AppPath = null;
        private static SqlConnection      _connection       = null;

        private static void confReader()
        {
            if (_confReader == null)
            {
                _confReader = new AppSettingsReader();
            }
        }
 
        /// <summary>
        /// Propiedad que lee y retorna el archivo de configuracion
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                confReader();
                if (_connectionString == null)
                {
                    // GetValue throws InvalidOperationException when the key is missing. The value
                    // is cached only after a successful read, so a later call tries again.
                    _connectionString = (string)_confReader.GetValue("connectionString", typeof(String));
                }
                return _connectionString;
            }
        }

        public static SqlConnection Connection
        {
            get
            {
                try
                {
                    confReader();
                    // Each read overwrites _connection, so the field holds only the last
                    // connection handed out.
                    _connection = new SqlConnection(ConnectionString);
                    return _connection;
                }
                catch (Exception ex)
                {
                    // Reached when the configuration read or the SqlConnection constructor fails,
                    // for example on a malformed connection string; the caller then receives null.
                    MyLog.getLog().Error("Configuracion.Connection() " + ex.Message);
                    if (_connection != null)
                    {
                        if (_connection.State == ConnectionState.Open)
                        {
                            _connection.Close();
                        }
                        _connection.Dispose();
                    }
                    _connection = null;
                    return null;
                }
            }
        }
      
        /// <summary>
        /// Retorna el directorio Actual de la Aplicacion
        /// </summary>
        /// <returns></returns>
        public static string getAppPath()
        {
            if (_AppPath == null)
            {
                // BaseDirectory of the current AppDomain, cached after the first call.
                _AppPath = System.AppDomain.CurrentDomain.BaseDirectory;
            }
            return _AppPath;
        }


       
    }
}
