/*
 * Reads one integer setting: the valor column of the version row whose propiedad is 'version'. It
 * returns 0 when no such row exists, and also when any step fails, after logging the exception
 * message.
 */
using System;
using Privenex.Util.Log;
using System.Data.SqlClient;
using Privenex.Persistence.Connection;

namespace Privenex.Zaltano.DAL.DA
{
	public class VersionDA : DaoBase
	{
        public int getVersion()
        {
			SqlDataReader Reader = null;
			
			System.String SQL;

			try
			{
				using (SqlConnection DBConnection = ConfiguracionZaltano.Connection)
				using (SqlCommand DBComand = new SqlCommand())
				{
					DBConnection.Open();
					DBComand.Connection = DBConnection;
					DBComand.CommandType = System.Data.CommandType.Text;
					SQL = "SELECT valor FROM version WHERE (propiedad = 'version')  ";
					DBComand.CommandText = SQL;
					DBComand.CommandTimeout = 90;
					Reader = DBComand.ExecuteReader();
					if (Reader.Read())
					{
						return System.Convert.ToInt32(Reader["valor"]);
					}
					return 0;
				}
			}
			catch (System.Exception ex)
			{
				// A NULL valor makes Convert.ToInt32 throw InvalidCastException, which also lands
				// here, so callers get 0 for that case too.
				MyLog.getLog().Error( "Error:" + ex.Message);
				return 0;
			}
		}
	}
}
