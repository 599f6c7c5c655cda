/*
 * Caches Zaltano settings in static fields for the life of the process. The connection string
 * comes once from ParametrosDA.Parametro, the Zaltano flag once from the app settings, and the
 * application path once from the current directory. Connection builds a new, unopened
 * SqlConnection on every read, so the caller opens and disposes it.
 */
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Privenex.Util.Log;
using Privenex.DAO.Seguimiento;

namespace Privenex.Zaltano
{
    /// <summary>
    /// Static holder for configuration and the Zaltano connection string; values are cached after
    /// first read, for the life of the process.
    /// </summary>
    public class ConfiguracionZaltano
    {
        static AppSettingsReader _confReader        = null;
        static string _connectionString             = null;
        static string _AppPath                      = null;
        /// <summary>
        /// -1 means the setting has not been read yet; any other value is the cached setting, and
        /// only 1 makes Zaltano true.
        /// </summary>
        static int    _zaltano                       = -1;
        private static SqlConnection _connection    = null;

        private static void confReader()
        {
            if (_confReader == null)
                _confReader = new AppSettingsReader();    
        }
        public static string ConnectionString
        {
            get
            {
                confReader();
                if (_connectionString == null)
                {
                    _connectionString = ParametrosDA.Parametro.ConnectionStringZaltano;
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
                    // Each read replaces _connection with a new object; the previous one is not
                    // closed here.
                    _connection = new SqlConnection(ConnectionString);
                    return _connection;
                }
                catch (Exception e)
                {
                    // On failure the error is logged, any object held in _connection is closed if
                    // open and then disposed, and null is returned, so callers must check for
                    // null.
                    MyLog.getLog().Error("Configuracion.Connection() " + e.Message);
                    if (_connection != null)
                    {
                        if (_connection.State == ConnectionState.Open)
                            _connection.Close();
                        _connection.Dispose();
                    }
                    _connection = null;
                    return null;
                }
            }
        }
        public static string getAppPath()
        {
            if (_AppPath == null)
            {
                // Captured on the first call, so a later change of the working directory does not
                // change the result.
                _AppPath = System.Environment.CurrentDirectory;
            }
            return _AppPath;
        }

        public static bool Zaltano
        {
            get
            {
                confReader();
                if (_zaltano == -1)
                {
                    // AppSettingsReader.GetValue throws if the key is missing or cannot be
                    // converted to int. Once read, the value is cached: 1 gives true, while 0 or 2
                    // give false.
                    _zaltano = (int)_confReader.GetValue("Zaltano", typeof(int));
                }
                return (_zaltano==1);
            }
        }
    }
}
