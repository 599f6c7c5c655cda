/*
 * Lazily creates and caches shared static instances: one DataSourceGenerica, one DaoSqlConnection
 * bound to it, and one AgentesDocumentosDA wired to that connection. Each getter first makes sure
 * the data source exists, then builds its object on first use and returns that same instance on
 * later calls.
 */
using Privenex.Persistence.Connection;
using TalsaNia.Dao.Helper;
using TalsaNia.Dao.DTO;
namespace TalsaNia.Dao
{
    public static class SqlGenericaFactoryDA
    {
		#region Variables 

		private static DaoSqlConnection _conn=null;
		private static IDataSource _dataSource = null; 

        private static AgentesDocumentosDA _AgentesDocumentosDA = null;


		#endregion Variables

       	/// <summary>
		/// Creacion preliminar del dataSource
		/// </summary>
		public static void loadDataSource()
		{
			if (_dataSource == null)
			{
				  _dataSource = new DataSourceGenerica();
			}
		}

		public static IDaoSqlConnection getConnection()
		{
			SqlGenericaFactoryDA.loadDataSource();
			if (_conn == null)
			{
				_conn = new DaoSqlConnection();
                _conn.setDataSource(_dataSource);

			}

			return _conn;
		}

      public static AgentesDocumentosDA getAgentesDocumentosDA()
      {
          SqlGenericaFactoryDA.loadDataSource();
          if (_AgentesDocumentosDA == null)
          {
              _AgentesDocumentosDA = new AgentesDocumentosDA();
              // Reuses the shared connection, so every caller of this getter works over the same
              // DaoSqlConnection instance.
              _AgentesDocumentosDA.setConnection(SqlGenericaFactoryDA.getConnection());
          }



          return _AgentesDocumentosDA;
      }

    }//class
}
