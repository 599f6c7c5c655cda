/*
 * Supplies process-wide settings that are read lazily from appSettings through one shared
 * AppSettingsReader. The connection string and the contable flag are read on first use and cached
 * in static fields. Connection, by contrast, builds a new, unopened SqlConnection on each call,
 * which the caller opens and disposes. If building it fails, the error is logged and null is
 * returned.
 */
using System;
using Privenex.Users.Helper;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace Privenex.Users.Helper
{
    public class Configuracion
    {
        private static AppSettingsReader _confReader = null;
        private static string _connectionString = null;
        private static string _AppPath = null;
        private static int _contable = -1;
        private static SqlConnection _connection = null;


        private static void confReader()
        {
            if (_confReader == null)
            {
                _confReader = new AppSettingsReader();
            }
        }

        public static string ConnectionString
        {
            get
            {
                confReader();
                if (_connectionString == null)
                {
                    _connectionString = (string)_confReader.GetValue("connectionStringGenerica", typeof(string));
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
                    // _connection only remembers the last connection handed out; ownership passes
                    // to the caller, whose using block disposes it.
                    _connection = new SqlConnection(ConnectionString);
                    return _connection;
                }
                catch (Exception ex)
                {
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

        public static string getAppPath()
        {

            // Captured on the first call; later changes to the current directory are not seen.
            if (_AppPath == null)
            {
                _AppPath = System.Environment.CurrentDirectory;
            }
            return _AppPath;
        }

        public static bool Contable
        {
            get
            {
                confReader();
                // -1 means "not read yet". Only a configured 1 gives true; any other value, such
                // as 0 or 2, gives false.
                if (_contable == -1)
                {
                    _contable = (int)_confReader.GetValue("contable", typeof(int));

                }
                return ((_contable == 1) ? true : false);
            }

        }
    }
}
