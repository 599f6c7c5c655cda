using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Privenex.Util;
using Privenex.Util.Log;

namespace Privenex.Persistence.Connection
{
    /// <summary>
    /// Where the connections of a data-access factory come from.
    /// </summary>
    public interface IDataSource
    {
        void setConnectionString(string connectionString);
        string getConnectionString();
        string NombreEntidad { get; set; }
        string RutaDac { get; set; }
        /// <summary>An opened connection, or null when it cannot be opened.</summary>
        SqlConnection getConnection();
        int getTimeOut();
    }

    /// <summary>
    /// Data source over a connection string: the one set, else the "connectionString" key of the
    /// program's appSettings; the timeout comes from the "TimeOutConn" key.
    /// </summary>
    public class DataSource : IDataSource
    {
        private string _connectionString;

        public string NombreEntidad { get; set; }
        public string RutaDac { get; set; }

        public void setConnectionString(string connectionString)
        {
            _connectionString = connectionString;
        }

        public string getConnectionString()
        {
            return _connectionString ?? ConfigurationManager.AppSettings["connectionString"];
        }

        public SqlConnection getConnection()
        {
            SqlConnection conn = null;
            try
            {
                conn = new SqlConnection(getConnectionString());
                conn.Open();
                return conn;
            }
            catch (Exception ex)
            {
                Logger.Error("DataSource.getConnection() " + ex.Message);
                if (conn != null) conn.Dispose();
                return null;
            }
        }

        public int getTimeOut()
        {
            return ConfiguracionBase.getConfigInt32("TimeOutConn", 100);
        }
    }

    /// <summary>
    /// The connection a DA class works on: new commands on an opened connection of its data source.
    /// </summary>
    public interface IDaoSqlConnection
    {
        void setDataSource(IDataSource dataSource);
        IDataSource getDataSource();
        SqlCommand createCommand(string text, CommandType type);
    }

    public class DaoSqlConnection : IDaoSqlConnection
    {
        private IDataSource _dataSource;

        public void setDataSource(IDataSource dataSource)
        {
            _dataSource = dataSource;
        }

        public IDataSource getDataSource()
        {
            return _dataSource;
        }

        /// <summary>
        /// A command on a newly opened connection, with the data source's timeout.
        /// </summary>
        public SqlCommand createCommand(string text, CommandType type)
        {
            SqlConnection conn = _dataSource.getConnection();
            if (conn == null)
                throw new InvalidOperationException("No se pudo abrir la conexion: " + _dataSource.getConnectionString());
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = text;
            cmd.CommandType = type;
            cmd.CommandTimeout = _dataSource.getTimeOut();
            return cmd;
        }
    }

    /// <summary>
    /// Base of the DA classes. Each method gets a command with getSqlCommandSP/getSqlCommandText,
    /// records a failure with setError, and in its finally block calls closeConnection, closeCmd,
    /// closeDataReader and checkOK. One DA object serves every thread, so the command's connection
    /// is kept per thread.
    /// </summary>
    public class DaoBase
    {
        protected string _message = "";
        private IDaoSqlConnection _connection;
        [ThreadStatic] private static SqlConnection _current;

        public void setConnection(IDaoSqlConnection conn)
        {
            _connection = conn;
        }

        protected SqlCommand getSqlCommandSP(string procName)
        {
            return getCommand(procName, CommandType.StoredProcedure);
        }

        protected SqlCommand getSqlCommandText(string sql)
        {
            return getCommand(sql, CommandType.Text);
        }

        private SqlCommand getCommand(string text, CommandType type)
        {
            SqlCommand cmd = _connection.createCommand(text, type);
            _current = cmd.Connection;
            return cmd;
        }

        /// <summary>
        /// Logs the failure; the caller then returns its failure value.
        /// </summary>
        protected void setError(Exception e, string message)
        {
            MyLog.getLog().Error(GetType().Name + " " + message + " " + e);
        }

        protected void closeConnection()
        {
            if (_current != null)
            {
                _current.Close();
                _current = null;
            }
        }

        protected void closeCmd(SqlCommand cmd)
        {
            if (cmd != null) cmd.Dispose();
        }

        protected void closeDataReader(SqlDataReader dr)
        {
            if (dr != null && !dr.IsClosed) dr.Close();
        }

        /// <summary>
        /// Ends the call. Errors were logged by setError and the connection is closed by now, so
        /// there is nothing left to release.
        /// </summary>
        protected void checkOK()
        {
        }
    }
}
