/*
 * Reads application settings on demand and caches each in a static field, so later reads skip the
 * config file. Every data-access class gets its connections here: ConnectionString holds the
 * cached string, and Connection wraps it in a new SqlConnection on each call, which the caller
 * opens and disposes. A value of -1 in the integer fields marks a setting not yet loaded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

using Privenex.Util;
using Privenex.Persistence.Connection;
using Privenex.Util.Log;

namespace TalsaNia.Dao.Helper
{
    public class Configuracion : ConfiguracionBase
    {
        /// <summary>
        /// Creates the shared AppSettingsReader lazily; each getter that reads through _confReader
        /// calls this first.
        /// </summary>
        private static void confReader() 
        {
            if (_confReader == null)
            {
                _confReader = new AppSettingsReader();
            }
        }

        static AppSettingsReader _confReader = null;
      
        static string _connectionString = null;
        public static string ConnectionString
        {

            get
            {
               confReader();                 
               if(_connectionString ==null)
               {
                    // GetValue throws when the key is absent, and this getter does not catch it.
                    // The field then stays null, so the read is retried on the next access.
                    _connectionString = (string)_confReader.GetValue("connectionStringGenerica", typeof(string));
               }
               return _connectionString;                                     
            }
        }

        static SqlConnection _connection = null;
        public static SqlConnection Connection
        {
            get
            {
               try
               {
                    confReader();
                    // A new instance is returned on every call; the static field only keeps the
                    // most recent one.
                    _connection = new SqlConnection(ConnectionString);                 
                    return _connection;
               }
               catch(Exception ex)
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

        static string _AppPath = null;
        public static string getAppPath()
        {
            if (_AppPath == null)
            {
                // Captured on first call, so later changes to the working directory are not seen.
                _AppPath = Environment.CurrentDirectory;
            }
            return _AppPath;

        }

        static int _timeOutConn = -1;

        public static int TimeOutConn
        {
            get
            {
                try
                {
                    if (_timeOutConn == -1)
                    {
                        // Setting 100 before the read means a throwing read still leaves the field
                        // off -1. The value then stays 100 for the rest of the run with no further
                        // attempt.
                        _timeOutConn = 100;
                        confReader();

                          _timeOutConn = ConfiguracionBase.getConfigInt32("TimeOutConn", 100);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("No se encontro la variable de configuracion TimeOutComm en el archivo app.config se uso por defecto 100",ex);
                }

                return _timeOutConn;
            }
            set
            {
                _timeOutConn = value;
            }
        }
        static int _contable = -1;
        public static bool Contable
        {
            get
            {

                confReader();
                if (_contable == -1)
                {
                    _contable = (int)_confReader.GetValue("contable", typeof(int));
                }

                // Only a stored value of exactly 1 gives true; 0 or 2 both give false.
                return (_contable == 1 ? true : false);
            }
        }
    }
}
