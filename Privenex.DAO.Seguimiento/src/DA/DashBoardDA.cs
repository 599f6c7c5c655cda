using System;
using System.Data.SqlClient;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Crud;
using System.Data;
using System.Windows.Forms;
using Privenex.Persistence.Connection;

//<summary>
//Class that represent the DashBoardDA.
//</summary>
namespace Privenex.DAO.Seguimiento.DA
{
	/// <summary>
	/// Runs ad hoc text commands for dashboard tables and returns DataTables, not entities.
	/// </summary>
	public class DashBoardDA : DaoBase
	{
		///<summary>
		///This method runs the given query and returns its rows as a DataTable.
		///</summary>
		public DataTable selectBy(string s)
		{
			DataTable dt = new DataTable();
			SqlDataAdapter da = new SqlDataAdapter();
			SqlCommand cmd=null;
			try
			{
				string query = s;
		
				// The string is run as command text exactly as given, so callers decide the full
				// SQL statement.
				cmd = getSqlCommandText(query);
				da = new SqlDataAdapter(cmd);
				da.Fill(dt);
				return dt;
			}
			catch(Exception e)
			{
				setError(e, _message);
				// Null, not an empty table, marks a failure, so callers must check for null before
				// using the result.
				return null;
			}
			
			finally
			{
				closeConnection();
				closeCmd(cmd);				
				checkOK();				
			}


		}
		///<summary>
		///This method gets all the rows of SeguimientoEstado1 and returns them as a DataTable.
		///</summary>
		public DataTable selectBy()
		{
			DataTable dt = new DataTable();
			SqlDataAdapter da = new SqlDataAdapter();
			SqlCommand cmd=null;
			try
			{
				// Selects every column of SeguimientoEstado1, so the table's shape follows the
				// database schema.
				string query = "Select * from SeguimientoEstado1";
		
				cmd = getSqlCommandText(query);
				da = new SqlDataAdapter(cmd);
				da.Fill(dt);
				return dt;
			}
			catch(Exception e)
			{
				setError(e, _message);
				return null;
			}
			
			finally
			{
				closeConnection();
				closeCmd(cmd);				
				checkOK();				
			}


		}
	}
}
