/*
 * Hands out data-access objects for the Zaltano database. A single DataSource, built from
 * Parametro.ConnectionStringZaltano, and a single DaoSqlConnection are created lazily in static
 * fields. getConnection builds them in that order. The AvisosHistoricos, EstadosAvisosHistoricos
 * and JBACaratula accessors keep one instance each after their first call. caratulaDA, conpresuDA,
 * TAXDA and VersionDA are returned as a new instance on every call.
 */
using System.Data.SqlClient;
using Privenex.Persistence.Connection;
using Privenex.Zaltano;
using static Privenex.DAO.Seguimiento.ParametrosDA;

namespace Privenex.Zaltano.DAL.DA
{
    public static class SqlFactoryDA
    {
        /// <summary>
        /// This shared connection object is set once by getConnection. It is then handed to every
        /// cached accessor that calls setConnection.
        /// </summary>
        private static IDaoSqlConnection _conn = null;
        private static IDataSource _dataSource = null;
        private static AvisosHistoricosDA _AvisosHistoricosDA = null;
        private static EstadosAvisosHistoricosDA _EstadosAvisosHistoricosDA = null;
        private static JBACaratulaDA _JBACaratulaDA = null;

        /// <summary>
        /// The data source is built once from Parametro.ConnectionStringZaltano. Later changes to
        /// that setting do not take effect.
        /// </summary>
        public static void loadDataSource()
        {
            if (_dataSource == null)
            {
                _dataSource = new DataSource();
                _dataSource.setConnectionString(Parametro.ConnectionStringZaltano);
            }
        }

        /// <summary>
        /// loadDataSource runs first because the new DaoSqlConnection is given _dataSource, which
        /// must already exist. Later calls return the same connection object.
        /// </summary>
        public static IDaoSqlConnection getConnection()
        {
            loadDataSource();
            if (_conn == null)
            {
                _conn = new DaoSqlConnection();
                _conn.setDataSource(_dataSource);
            }
            return _conn;
        }

        /// <summary>
        /// Returns a new instance on each call. No connection is attached here.
        /// </summary>
        public static caratulaDA getcaratulaDA()
        {
            return new caratulaDA();
        }

        public static conpresuDA getconpresuDA()
        {
            return new conpresuDA();
        }
        public static TAXDA getTAXDA()
        {
            return new TAXDA();
        }


        public static VersionDA getVersionDA()
        {
            return new VersionDA();
        }

        /// <summary>
        /// Created on the first call and given the shared connection. Later calls return that same
        /// instance.
        /// </summary>
        public static AvisosHistoricosDA getAvisosHistoricosDA()
        {
            loadDataSource();
            if (_AvisosHistoricosDA == null)
            {
                _AvisosHistoricosDA = new AvisosHistoricosDA();
                _AvisosHistoricosDA.setConnection(getConnection());
            }
            return _AvisosHistoricosDA;
        }

        
        /// <summary>
        /// Built on the first call; every later call returns the same instance.
        /// </summary>
        public static EstadosAvisosHistoricosDA getEstadosAvisosHistoricosDA()
        {
            loadDataSource();
            if (_EstadosAvisosHistoricosDA == null)
            {
                _EstadosAvisosHistoricosDA = new EstadosAvisosHistoricosDA();
            }
            return _EstadosAvisosHistoricosDA;
        }

        public static JBACaratulaDA getJBACaratulaDA()
        {
            loadDataSource();
            if (_JBACaratulaDA == null)
            {
                _JBACaratulaDA = new JBACaratulaDA();
                _JBACaratulaDA.setConnection(getConnection());
            }
            return _JBACaratulaDA;
        }






    }
}
