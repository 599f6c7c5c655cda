/*
 * Reads application settings through one lazily created AppSettingsReader and caches each value in
 * a static field on first access, so later reads skip the configuration file. String settings use
 * null and integer flags use -1 to mean "not yet read". A flag is true only when its stored value
 * is 1. Connection builds a new SqlConnection from the cached connection string on every call, and
 * logs and returns null if that fails.
 */
using System;
using System.Configuration;
using Privenex.Util.Log;
using System.Data.SqlClient;
using System.Data;
using System.Data.Sql;

namespace Privenex.AgentesRoles.Helper
{
    public class Configuracion
    {
        /// <summary>
        /// Created once by confReader, which the settings getters call before reading any key.
        /// </summary>
        private static AppSettingsReader _confReader = null;
        private static String _connectionString = null;
        private static String _AppPath = null;
        /// <summary>
        /// -1 marks an unread flag, so a setting whose stored value is -1 is read again from
        /// configuration on every access.
        /// </summary>
        private static int _contable = -1;
        private static int _procesoRet = -1;
        private static int _AutoArchivo = -1;
        private static int _Zaltano = -1;
        private static String _PathDocumentosh = null;
        private static int _Documentos = -1;
        private static SqlConnection _connection = null;

        private static void confReader()
        {
            if (_confReader == null)
            {
                _confReader = new System.Configuration.AppSettingsReader();
            }
        }

        public static String ConnectionString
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
                    // Each call makes a new, unopened connection and overwrites the field with it,
                    // so the caller owns the returned object.
                    _connection = new System.Data.SqlClient.SqlConnection(ConnectionString); 
                    return _connection;
                }
                catch (Exception ex)
                {
                    // If the constructor throws, for example on a malformed connection string, the
                    // field still holds the previous call's connection. That connection is closed
                    // if open and disposed before null is returned.
                    MyLog.getLog().Error("Configuracion.Connection() " + ex.Message);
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

        public static String getAppPath()
        {
            if (_AppPath == null)
            {
                // The working directory at the first call is cached, so later directory changes
                // are not reflected.
                _AppPath = System.Environment.CurrentDirectory;
            }
            return _AppPath;
        }

        public static Boolean Contable
        {
            get
            {
                confReader();
                if (_contable == -1)
                {
                    // GetValue throws when the key is missing or cannot convert to int. Nothing is
                    // cached then, so the next access tries again.
                    _contable = (int)_confReader.GetValue("contable", typeof(int));
                }
                // Any value other than 1, such as 0 or 2, yields false.
                return (_contable == 1) ? true : false;
            }
        }

        public static Boolean ProcesoRet
        {
            get
            {
                confReader();
                if (_procesoRet == -1)
                {
                    _procesoRet = (int)_confReader.GetValue("procesoRet", typeof(int));
                }
                return (_procesoRet == 1) ? true : false;
            }
        }
        
        public static Boolean AutoArchivo
        {
            get
            {
                confReader();
                if (_AutoArchivo == -1)
                {
                    _AutoArchivo = (int)_confReader.GetValue("AutoArchivo", typeof(int));
                }
                return (_AutoArchivo == 1) ? true : false;
            }
        }

        public static Boolean Zaltano
        {
            get
            {
                confReader();
                if (_Zaltano == -1)
                {
                    _Zaltano = (int)_confReader.GetValue("Zaltano", typeof(int));
                }
                return (_Zaltano == 1) ? true : false;
            }
        }

        public static String PathDocumentos
        {
            get
            {
                confReader();
                if (_PathDocumentosh == null)
                {
                    // A null result from configuration leaves the field null, so the key is read
                    // again on the next access.
                    _PathDocumentosh = (string)_confReader.GetValue("PathDocumentos", typeof(string));
                }
                return _PathDocumentosh;
            }
        }

        public static Boolean Documentos
        {
            get
            {
                confReader();
                if (_Documentos == -1)
                {
                    _Documentos = (int)_confReader.GetValue("Documentos", typeof(int));
                }
                return (_Documentos == 1) ? true : false;
            }
        }
    }
}
