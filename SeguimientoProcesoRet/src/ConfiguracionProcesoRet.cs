/*
 * Holds process-wide static settings that are filled in lazily and cached for the rest of the
 * process: the connection string from the shared parameters source, the working directory, and a
 * "contable" flag from application settings. Each value is loaded on first access, kept in a
 * static field, and returned from that field afterwards. The Connection property builds a new,
 * unopened SqlConnection on every call, and the data-access classes open it, use it inside using
 * blocks and dispose it themselves.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Windows.Forms;
using static Privenex.DAO.Seguimiento.ParametrosDA;
using System.Data;
using Privenex.Util.Log;


namespace SeguimientoProcesoRet
{
    public class ConfiguracionProcesoRet
    {

        private static AppSettingsReader _confReader = null;


        /// <summary>
        /// Creates the shared AppSettingsReader only once, so ConnectionString, Contable and
        /// Connection can each call this first and still find a reader ready.
        /// </summary>
        private static void confReader()
        {
            if (_confReader == null)
            {
                _confReader = new AppSettingsReader();                
            }
        }


        private static string _connectionString = null;
        public static string ConnectionString
        {
            get
            {
                confReader();

                if (_connectionString == null)
                {

                    // Read once from Parametro and cached; if it yields null the field stays null,
                    // so the next access reads it again.
                    _connectionString = Parametro.ConnectionStringProcesoRet;
                }
                return _connectionString;
            }
        }


        private static string _AppPath = null;
        public static string getAppPath()
        {

            if (_AppPath == null)
            {
                // The working directory at the first call is cached, so later changes to the
                // current directory are not seen.
                _AppPath = System.Environment.CurrentDirectory;
            }

            return _AppPath;
        }

        /// <summary>
        /// -1 means "not read yet"; any other value is the integer read from the "contable"
        /// setting.
        /// </summary>
        private static int _contable = -1;
        public static bool Contable
        {
            get
            {
                confReader();
                // GetValue throws if the key is missing or cannot convert to int; nothing here
                // catches it, and _contable stays -1, so the next access tries again.
                if (_contable == -1)
                    _contable = (int)_confReader.GetValue("contable", typeof(int));

                // Only exactly 1 gives true; for example, 0 or 2 both give false.
                return _contable == 1 ? true : false;
            }
        }



        /// <summary>
        /// Refers only to the most recently built connection; each caller owns and disposes the one
        /// it received.
        /// </summary>
        private static SqlConnection _connection = null;
        public static SqlConnection Connection
        {
            get
            {
                try
                {
                    confReader();
                    // A new object on every call, returned unopened, so callers must call Open
                    // themselves.
                    _connection = new SqlConnection(ConnectionString);
                    return _connection;
                }
                catch (Exception ex)
                {
                    // On failure the error is logged and null is returned instead of an exception,
                    // so callers find out only when they use the result.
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
        }
    }
}
