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
	/// <para>DA (Data Acess) class for table <em>TipoGarantia</em>.</para>
	/// <para>This class encapsulates all data access methods for database table TipoGarantia.  
	/// It extends from the DaoBase class that 
	/// contains methods for connecting and disconnection to database, executing native queries or stored 
	/// procedures, and transactions management with underlying database.</para>
	/// </summary>
	
	public class TipoGarantiaDA : DaoBase
	{
		/// <summary>
		/// <para>Inserts a new record into database.</para>
		/// </summary>
		/// 
		/// <param name="tipogarantia">the TipoGarantia object</param>
		/// 
		/// <returns>value for IDENTITY column or SEQUENCE, -1 on error</returns>
		
		public int insert(TipoGarantia tipogarantia)
		{
			SqlCommand cmd = null;
			
			try
			{
				// Each call opens its own command and connection; the finally block closes both on
				// every path, so the object can be reused for the next call.
				cmd = getSqlCommandSP("sp_TipoGarantiaInsert");
				
				// create the output parameter for the new ID
				SqlParameter paramId = cmd.Parameters.Add("@ID",SqlDbType.Int);
				paramId.Direction = ParameterDirection.Output;

				cmd.Parameters.AddWithValue("@Nombre",tipogarantia.Nombre);
				cmd.Parameters.AddWithValue("@Descripcion",tipogarantia.Descripcion);
				
				// A positive return code from the procedure marks a failed insert; zero or
				// negative is taken as success.
				SqlParameter paramReturn = cmd.Parameters.Add("@Return",SqlDbType.Int);
				paramReturn.Direction = ParameterDirection.ReturnValue;
				
				cmd.ExecuteNonQuery();

				// On failure the object's ID is left unchanged and -1 is returned, so callers must
				// test for -1 before using the ID.
				if (Convert.ToInt32(paramReturn.Value) > 0)
				{
					Logger.Error("Error");
					return -1; 
				}
				
				// Writes the new key back into the passed object, so the caller's instance matches
				// the stored row.
				tipogarantia.ID = Convert.ToInt32(paramId.Value);
				return tipogarantia.ID;
			}
			catch(Exception ex)
			{
				// Exceptions are not rethrown; the error is recorded through setError and the
				// method falls through to return -1.
				setError(ex,_message);
			}
			finally
			{
				// Runs on success, error and early return alike; checkOK is left for last, after
				// the connection and command are closed.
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
		/// <param name="tipogarantia">the TipoGarantia object</param>
		/// 
		/// <returns>update count</returns>
		/// 
		/// <remarks>
		/// This method updates values that supplies the object for all fields in database. So, the developer is responsible to load
		/// before incoming update.
		/// </remarks>
		
		public int update(TipoGarantia tipogarantia)
		{
			SqlCommand cmd = null;
		
			try
			{
				cmd = getSqlCommandSP("sp_TipoGarantiaUpdate");
				
				cmd.Parameters.AddWithValue("@ID",tipogarantia.ID);
				cmd.Parameters.AddWithValue("@Nombre",tipogarantia.Nombre);
				cmd.Parameters.AddWithValue("@Descripcion",tipogarantia.Descripcion);
				
				// Returns the affected row count; 0 means no row had this ID, while -1 is returned
				// only after an exception.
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
		/// <para>Select all data for TipoGarantia.</para>
		/// </summary>
		/// 
		/// <param name="form">the TipoGarantiaForm object</param>
		/// 
		/// <returns>collection with all data from database</returns>
		
		public List<TipoGarantia> selectBy(ICRUD form)
		{
			// Every branch ends in selectAll, so the form's IDs never narrow the result.
			if (form == null)
				return selectAll();
			
			if (form.getID() == -1 && form.getID2() == -1)
				return selectAll();
			
			return selectAll();
		}
		
		
		/// <summary>
		/// Select by foreign keys; not supported for this table, always returns null.
		/// </summary>
		public static List<TipoGarantia> selectBy(int id1,int id2)
		{
			// Callers must handle null here, not an empty list.
			return null;
		}

        /// <summary>
        /// <para>Inserts a new TipoGarantia and loads it back from database.</para>
        /// </summary>
        /// 
        /// <param name="nombre">the name</param>
        /// <param name="descripcion">the description</param>
        /// 
        /// <returns>new TipoGarantia object if exist, null otherwise</returns>
        public TipoGarantia create(int id, string nombre, string descripcion)
        {
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_TipoGarantiaInsert");

                // create the output parameter for the new ID
                SqlParameter paramId = cmd.Parameters.Add("@ID", SqlDbType.Int);
                paramId.Direction = ParameterDirection.Output;
                cmd.Parameters.AddWithValue("@Nombre", nombre);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);

                SqlParameter paramReturn = cmd.Parameters.Add("@Return", SqlDbType.Int);
                paramReturn.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();

                if (Convert.ToInt32(paramReturn.Value) > 0)
                {
                    Logger.Error("Error");
                    return null;
                }

                // Reloads the row by the new key, so the result holds the values as stored.
                // selectById opens its own command before this method's finally block runs.
                return selectById(Convert.ToInt32(paramId.Value));
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                // Returns null both when the procedure reports an error and when an exception is
                // caught.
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
		/// <para>Select dynamically data from table TipoGarantia.</para>
		/// <para>Parameters with null or empty are not included in select.</para>
		/// </summary>
		public List<TipoGarantia> selectBy(int id, string nombre, string descripcion)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			List<TipoGarantia> lista = new List<TipoGarantia>();
			
			try
			{
				cmd = getSqlCommandSP("sp_TipoGarantiaLoadDynamically");

				// All three values are always passed; filtering out null or empty ones is left to
				// the stored procedure.
				cmd.Parameters.AddWithValue("@ID",id);
				cmd.Parameters.AddWithValue("@Nombre",nombre);
				cmd.Parameters.AddWithValue("@Descripcion",descripcion);

				dr = cmd.ExecuteReader();

				while(dr.Read())
				{
					var tipogarantia = loadTipoGarantia(dr);
					lista.Add(tipogarantia);
				}
				// Returns an empty list when nothing matches, and also the rows read so far if an
				// exception stops the loop.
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
				// The reader is closed after the connection it reads from.
				base.closeDataReader(dr);				
				base.checkOK();
			}
		}
		
		
		/// <summary>
		/// <para>Select all data from table TipoGarantia.</para>
		/// </summary>
		public List<TipoGarantia> selectAll()
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			List<TipoGarantia> lista = new List<TipoGarantia>();
			
			try
			{
				cmd = getSqlCommandSP("sp_TipoGarantiaLoadAll");

				dr = cmd.ExecuteReader();

				while(dr.Read())
				{
					var tipogarantia = loadTipoGarantia(dr);
					lista.Add(tipogarantia);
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
				cmd = getSqlCommandSP("sp_TipoGarantiaDelete");
				cmd.Parameters.AddWithValue("@ID",id);
				
				// Affected row count: 0 when no row has this ID, -1 only after an exception.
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
		/// <param name="tipogarantia">the TipoGarantia object</param>
		/// 
		/// <remarks> This method deletes a record with this object properties.</remarks>
		/// 
		public int delete(TipoGarantia tipogarantia)
		{
			SqlCommand cmd = null;
			
			try
			{
				cmd = getSqlCommandSP("sp_TipoGarantiaDelete");
				// Only the ID is used; the other properties of the object play no part in the
				// delete.
				cmd.Parameters.AddWithValue("@ID",tipogarantia.ID);
				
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
		/// <para>Creates and loads a new TipoGarantia based in row from database.</para>
		/// </summary>
		/// 
		/// <param name="id">the id for ID</param>
		/// 
		/// <returns>new TipoGarantia object if exist, null otherwise</returns>
		/// 
		/// <see cref="System.Data.SqlClient.SqlDataReader"/>		
		public TipoGarantia selectById(int id)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			
			try
			{
				cmd = getSqlCommandSP("sp_TipoGarantiaLoadByPrimaryKey");
				// create the parameter for select
				cmd.Parameters.AddWithValue("@ID",id);
				
				dr = cmd.ExecuteReader();
				
				// Only the first row is read; any further rows returned by the procedure are
				// ignored.
				if(dr.Read())
				{
					return loadTipoGarantia(dr);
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
		/// <para>Returns true if TipoGarantia exists in database.</para>
		/// </summary>
		/// 
		/// <param name="id">the id for ID</param>
		/// 
		/// <returns>true if TipoGarantia exists, false otherwise</returns>
		/// 
		/// <see cref="System.Data.SqlClient.SqlDataReader"/>		
		public bool existById(int id)
		{
			SqlDataReader dr = null;
			SqlCommand cmd = null;
			
			try
			{
				// Uses the same procedure as selectById but maps no columns. A caught exception
				// also yields false, so false does not prove the row is absent.
				cmd = getSqlCommandSP("sp_TipoGarantiaLoadByPrimaryKey");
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
		/// <para>Method that create a new TipoGarantia object based in row from database.</para>
		/// </summary>
		/// 
		/// <param name="dr">SqlDataReader object for access to data</param>
		/// 
		/// <see cref="System.Data.SqlClient.SqlDataReader"/>
		public TipoGarantia loadTipoGarantia(SqlDataReader dr)
		{
			// Columns holding DBNull leave the object's defaults in place instead of throwing on
			// conversion.
			var tipogarantia = new TipoGarantia();
			
			if(!Convert.IsDBNull(dr["ID"])) 
			{
				tipogarantia.ID = Convert.ToInt32(dr["ID"]);
			}
			if(!Convert.IsDBNull(dr["Nombre"])) 
			{
				tipogarantia.Nombre = dr["Nombre"].ToString();
			}
			if(!Convert.IsDBNull(dr["Descripcion"])) 
			{
				tipogarantia.Descripcion = dr["Descripcion"].ToString();
			}
			
			return tipogarantia;
		}
	}
}
