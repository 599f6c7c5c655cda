namespace Privenex.DAO.Seguimiento.DA
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Collections.Generic;
	
	using Privenex.Persistence.Connection;
	using Privenex.DAO.Seguimiento.Entities;
    
	using Privenex.Util.Crud;
	using Privenex.Util.Log;
     
	/// <summary>
	/// 
	/// <para>DA (Data Acess) class for table <em>Mercaderias</em>.</para>
	/// <para>This class encapsulates all data access methods for database table Mercaderias.  
	/// It extends from the DaoBase class that 
	/// contains methods for connecting and disconnection to database, executing native queries or stored 
	/// procedures, and transactions management with underlying database.</para>
	/// </summary>
	
	public class MercaderiasDA : DaoBase
	{
		/// <summary>
		/// <para>Inserts a new record into database.</para>
		/// </summary>
		/// 
		/// <param name="mercaderias">the Mercaderias object</param>
		/// 
		/// <returns>value for IDENTITY column or SEQUENCE, -1 on error</returns>
		
		public int insert(Mercaderias mercaderias)
		{
			SqlCommand cmd = null;
			
			try
			{
				// Same insert flow as TipoGarantiaDA: output @ID, return code, and -1 on error.
				cmd = getSqlCommandSP("sp_MercaderiasInsert");
				
				// create the output parameter for the new ID
				SqlParameter paramId = cmd.Parameters.Add("@ID",SqlDbType.Int);
				paramId.Direction = ParameterDirection.Output;

				cmd.Parameters.AddWithValue("@Mercaderia",mercaderias.Mercaderia);
				
				SqlParameter paramReturn = cmd.Parameters.Add("@Return",SqlDbType.Int);
				paramReturn.Direction = ParameterDirection.ReturnValue;
				
				cmd.ExecuteNonQuery();

				// A positive return code means failure; the ID is then not written back to the
				// object.
				if (Convert.ToInt32(paramReturn.Value) > 0)
				{
					Logger.Error("Error");
					return -1; 
				}
				
				mercaderias.ID = Convert.ToInt32(paramId.Value);
				return mercaderias.ID;
			}
			catch(Exception ex)
			{
				// The exception is swallowed after setError, and execution goes on to the final
				// return -1.
				setError(ex,_message);
			}
			finally
			{
				base.closeConnection();				
				base.closeCmd(cmd);				
				base.checkOK();
			}
			return -1;
		}
		
		/// <summary>
		/// <para>Updates a record in database.</para>
		/// </summary>
		/// 
		/// <param name="mercaderias">the Mercaderias object</param>
		/// 
		/// <returns>update count</returns>
		/// 
		/// <remarks>
		/// This method updates values that supplies the object for all fields in database. So, the developer is responsible to load
		/// before incoming update.
		/// </remarks>
		
		public int update(Mercaderias mercaderias)
		{
			SqlCommand cmd = null;
		
			try
			{
				cmd = getSqlCommandSP("sp_MercaderiasUpdate");
				
				cmd.Parameters.AddWithValue("@ID",mercaderias.ID);
				cmd.Parameters.AddWithValue("@Mercaderia",mercaderias.Mercaderia);
				
				// Returns the affected row count; -1 is returned only after an exception.
				return cmd.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				setError(ex,_message);
			}
			finally
			{
				base.closeConnection();				
				base.closeCmd(cmd);				
				base.checkOK();
			}
			return -1;
		}
		
		/// <summary>
		/// <para>Select all data for Mercaderias.</para>
		/// </summary>
		/// 
		/// <param name="form">the MercaderiasForm object</param>
		/// 
		/// <returns>collection with all data from database</returns>
		
		public List<Mercaderias> selectBy(ICRUD form)
		{
			// Every branch falls through to selectAll; the form's IDs are never used as a filter.
			if (form == null)
				return selectAll();
			
			if (form.getID() == -1 && form.getID2() == -1)
				return selectAll();
			
			return selectAll();
		}
		
		
		/// <summary>
		/// Select by foreign keys; not supported for this table, always returns null.
		/// </summary>
		public static List<Mercaderias> selectBy(int id1,int id2)
		{
			// Returns null rather than an empty list.
			return null;
		}

        /// <summary>
        /// <para>Inserts a new Mercaderias and loads it back from database.</para>
        /// </summary>
        /// 
        /// <param name="mercaderia">the goods description</param>
        /// 
        /// <returns>new Mercaderias object if exist, null otherwise</returns>
        public Mercaderias create(int id, string mercaderia)
        {
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_MercaderiasInsert");

                // create the output parameter for the new ID
                SqlParameter paramId = cmd.Parameters.Add("@ID", SqlDbType.Int);
                paramId.Direction = ParameterDirection.Output;
                cmd.Parameters.AddWithValue("@Mercaderia", mercaderia);

                SqlParameter paramReturn = cmd.Parameters.Add("@Return", SqlDbType.Int);
                paramReturn.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();

                if (Convert.ToInt32(paramReturn.Value) > 0)
                {
                    Logger.Error("Error");
                    return null;
                }

                // Reloads by the new key through selectById, which uses its own command and closes
                // it itself.
                return selectById(Convert.ToInt32(paramId.Value));
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return null;
            }
            finally
            {
                base.closeConnection();
                base.closeCmd(cmd);
                base.checkOK();
            }
        }
        
		/// <summary>
		/// <para>Select dynamically data from table Mercaderias.</para>
		/// <para>Parameters with null or empty are not included in select.</para>
		/// </summary>
		public List<Mercaderias> selectBy(int id, string mercaderia)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			List<Mercaderias> lista = new List<Mercaderias>();
			
			try
			{
				cmd = getSqlCommandSP("sp_MercaderiasLoadDynamically");

				// Both values are always sent; skipping null or empty ones is left to the stored
				// procedure.
				cmd.Parameters.AddWithValue("@ID",id);
				cmd.Parameters.AddWithValue("@Mercaderia",mercaderia);

				dr = cmd.ExecuteReader();

				while(dr.Read())
				{
					var mercaderias = loadMercaderias(dr);
					lista.Add(mercaderias);
				}
				// Empty when nothing matches; after an exception, holds the rows read before it.
				return lista;
			}
			catch(Exception ex)
			{
				setError(ex,_message);
				return lista;
			}
			finally
			{
				base.closeConnection();		
				base.closeCmd(cmd);
				base.closeDataReader(dr);				
				base.checkOK();
			}
		}
		
		
		/// <summary>
		/// <para>Select all data from table Mercaderias.</para>
		/// </summary>
		public List<Mercaderias> selectAll()
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			List<Mercaderias> lista = new List<Mercaderias>();
			
			try
			{
				cmd = getSqlCommandSP("sp_MercaderiasLoadAll");

				dr = cmd.ExecuteReader();

				while(dr.Read())
				{
					var mercaderias = loadMercaderias(dr);
					lista.Add(mercaderias);
				}
				return lista;
			}
			catch(Exception ex)
			{
				setError(ex,_message);
				return lista;
			}
			finally
			{
				base.closeConnection();		
				base.closeCmd(cmd);
				base.closeDataReader(dr);				
				base.checkOK();
			}
		}
		
		/// <summary>
		/// <para>Deletes a record from database.</para>
		/// </summary>
		/// 
		/// <param name="id">the id for ID</param>
		/// 
		/// <remarks> This method deletes a record with supplied keys.</remarks>
		/// 
		public int deleteById(int id)
		{
			SqlCommand cmd = null;
			
			try
			{
				cmd = getSqlCommandSP("sp_MercaderiasDelete");
				cmd.Parameters.AddWithValue("@ID",id);
				
				// 0 when no row has this ID; -1 only when an exception was caught.
				return cmd.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				setError(ex,_message);
				return -1;
			}
			finally
			{				
				base.closeConnection();				
				base.closeCmd(cmd);				
				base.checkOK();
			}
		}
		
		/// <summary>
		/// <para>Deletes a record from database.</para>
		/// </summary>
		/// 
		/// <param name="mercaderias">the Mercaderias object</param>
		/// 
		/// <remarks> This method deletes a record with this object properties.</remarks>
		/// 
		public int delete(Mercaderias mercaderias)
		{
			SqlCommand cmd = null;
			
			try
			{
				cmd = getSqlCommandSP("sp_MercaderiasDelete");
				// Deletes by ID only; the object's other fields are not checked.
				cmd.Parameters.AddWithValue("@ID",mercaderias.ID);
				
				return cmd.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				setError(ex,_message);
				return -1;
			}
			finally
			{				
				base.closeConnection();				
				base.closeCmd(cmd);				
				base.checkOK();
			}
		}
		
		/// <summary>
		/// <para>Creates and loads a new Mercaderias based in row from database.</para>
		/// </summary>
		/// 
		/// <param name="id">the id for ID</param>
		/// 
		/// <returns>new Mercaderias object if exist, null otherwise</returns>
		/// 
		/// <see cref="System.Data.SqlClient.SqlDataReader"/>		
		public Mercaderias selectById(int id)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			
			try
			{
				cmd = getSqlCommandSP("sp_MercaderiasLoadByPrimaryKey");
				// create the parameter for select
				cmd.Parameters.AddWithValue("@ID",id);
				
				dr = cmd.ExecuteReader();
				
				// Reads just the first row; null when none is returned.
				if(dr.Read())
				{
					return loadMercaderias(dr);
				}
				return null;
			}
			catch(Exception ex)
			{
				setError(ex,_message);
				return null;
			}
			finally
			{
				base.closeConnection();		
				base.closeCmd(cmd);
				base.closeDataReader(dr);				
				base.checkOK();
			}
		}
		
		/// <summary>
		/// <para>Returns true if Mercaderias exists in database.</para>
		/// </summary>
		/// 
		/// <param name="id">the id for ID</param>
		/// 
		/// <returns>true if Mercaderias exists, false otherwise</returns>
		/// 
		/// <see cref="System.Data.SqlClient.SqlDataReader"/>		
		public bool existById(int id)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			
			try
			{
				// Any exception also returns false, so false does not prove the row is absent.
				cmd = getSqlCommandSP("sp_MercaderiasLoadByPrimaryKey");
				// create the parameter for select
				cmd.Parameters.AddWithValue("@ID",id);
				
				dr = cmd.ExecuteReader();
				
				if(dr.Read())
				{
					return true;
				}
				return false;
			}
			catch(Exception ex)
			{
				setError(ex,_message);
				return false;
			}
			finally
			{
				base.closeConnection();		
				base.closeCmd(cmd);
				base.closeDataReader(dr);				
				base.checkOK();
			}
		}
		
		/// <summary>
		/// <para>Method that create a new Mercaderias object based in row from database.</para>
		/// </summary>
		/// 
		/// <param name="dr">SqlDataReader object for access to data</param>
		/// 
		/// <see cref="System.Data.SqlClient.SqlDataReader"/>
		public Mercaderias loadMercaderias(SqlDataReader dr)
		{
			var mercaderias = new Mercaderias();
			
			// DBNull columns are skipped and the object keeps its defaults.
			if(!Convert.IsDBNull(dr["ID"])) 
			{
				mercaderias.ID = Convert.ToInt32(dr["ID"]);
			}
			if(!Convert.IsDBNull(dr["Mercaderia"])) 
			{
				mercaderias.Mercaderia = dr["Mercaderia"].ToString();
			}
			
			return mercaderias;
		}
	}
}
