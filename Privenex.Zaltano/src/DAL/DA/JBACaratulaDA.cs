/*
 * Reads and writes JBACaratula records through SQL Server stored procedures: insert, update,
 * delete, lookups by key or by Interno, filtered searches and full listings. Each method builds a
 * command with the inherited getSqlCommandSP, binds named parameters, executes it, and in finally
 * calls closeConnection, closeCmd, closeDataReader where a reader exists, then checkOK. Exceptions
 * do not propagate: they go to setError with the inherited _message, and the method returns -1,
 * null, false or the list built so far. Every read path turns rows into entities through
 * loadJBACaratula, and create chains an insert with selectById to return the stored row.
 */
using System;
using Privenex.Persistence.Connection;
using System.Data;
using System.Data.SqlClient;
using Privenex.Zaltano.DAL.Entities;
using Privenex.Util.Log;
using Privenex.Util.Crud;
using System.Collections.Generic;

namespace Privenex.Zaltano.DAL.DA
{
    /// <summary>
    /// Declares no fields of its own, so any state the methods share lives in the DaoBase members
    /// they call.
    /// </summary>
    public class JBACaratulaDA : DaoBase
    {
        public int insert(JBACaratula jbacaratula) {
	        SqlCommand sqlCmd = null;
         try{
                                    
            sqlCmd = getSqlCommandSP("sp_JBACaratulaInsert");

            // @ID is an output parameter, so its value is only available after ExecuteNonQuery has
            // run, which is why it is read at the end.
            SqlParameter paramID = (SqlParameter)sqlCmd.Parameters.Add("@ID", SqlDbType.Int);

            paramID.Direction = ParameterDirection.Output;

            // AddWithValue infers each parameter's SQL type from the CLR value of the property.
            sqlCmd.Parameters.AddWithValue("@Interno",  jbacaratula.Interno); 

            sqlCmd.Parameters.AddWithValue("@GuiaMadre",  jbacaratula.GuiaMadre); 

            sqlCmd.Parameters.AddWithValue("@CuitImpoExpo",  jbacaratula.CuitImpoExpo); 

            sqlCmd.Parameters.AddWithValue("@NombreImpoExpo",  jbacaratula.NombreImpoExpo); 

            sqlCmd.Parameters.AddWithValue("@ETA",  jbacaratula.ETA); 

            sqlCmd.Parameters.AddWithValue("@PaisOrigen",  jbacaratula.PaisOrigen); 

            sqlCmd.Parameters.AddWithValue("@PaisDestino",  jbacaratula.PaisDestino); 

            sqlCmd.Parameters.AddWithValue("@MedioTransporte",  jbacaratula.MedioTransporte); 

            sqlCmd.Parameters.AddWithValue("@GuiaHija",  jbacaratula.GuiaHija); 

            sqlCmd.Parameters.AddWithValue("@TipoOperacion",  jbacaratula.TipoOperacion); 


			// Only a null date is turned into DBNull here; unlike update, DateTime.MinValue is
			// sent as is.
			if(jbacaratula.FechaCreacion == null)
			{
				sqlCmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
			}
			else
			{
				sqlCmd.Parameters.AddWithValue("@FechaCreacion",  jbacaratula.FechaCreacion); 

			}
            sqlCmd.Parameters.AddWithValue("@Transferido",  jbacaratula.Transferido); 


			if(jbacaratula.FechaTransferencia == null)
			{
				sqlCmd.Parameters.AddWithValue("@FechaTransferencia", DBNull.Value);
			}
			else
			{
				sqlCmd.Parameters.AddWithValue("@FechaTransferencia",  jbacaratula.FechaTransferencia); 

			}
            sqlCmd.Parameters.AddWithValue("@CodigoSubProducto",  jbacaratula.CodigoSubProducto); 

        
	        // The ReturnValue parameter receives the procedure's RETURN code, which is tested
	        // below to decide between success and -1.
	        SqlParameter paramRet = (SqlParameter)sqlCmd.Parameters.Add("@Return", SqlDbType.Int);
	        
            paramRet.Direction = ParameterDirection.ReturnValue;

	        // Must run before either paramRet or paramID is read, because ADO.NET fills output and
	        // return parameters only after execution.
	        sqlCmd.ExecuteNonQuery();


	        if(Convert.ToInt32(paramRet.Value) > 0)
	        {
                Logger.Error("Error");
		        return -1;
	        }
	        // The key is written back into the caller's object, so the passed entity carries its
	        // ID after a successful insert.
	        jbacaratula.ID = Convert.ToInt32(paramID.Value );

	        return jbacaratula.ID;
         }
         catch(Exception ex)
         {
			// The exception is recorded and swallowed; control then falls through to the final
			// return -1.
			setError(ex, _message);
         }
         finally
         {
              // Runs on every path, including the early returns inside try.
              closeConnection();
	          closeCmd(sqlCmd);
	          checkOK();
         }
         return -1;
        }
        /// <summary>
        /// Returns the affected-row count that ExecuteNonQuery reports, or -1 after an exception;
        /// unlike insert, no return code is checked.
        /// </summary>
        public int update(JBACaratula jbacaratula) {
	        SqlCommand sqlCmd = null;
         try{
                       
            sqlCmd = getSqlCommandSP("sp_JBACaratulaUpdate");
            // Here @ID is an input that selects which row the procedure updates.
            sqlCmd.Parameters.AddWithValue("@ID",  jbacaratula.ID); 

            sqlCmd.Parameters.AddWithValue("@Interno",  jbacaratula.Interno); 

            sqlCmd.Parameters.AddWithValue("@GuiaMadre",  jbacaratula.GuiaMadre); 

            sqlCmd.Parameters.AddWithValue("@CuitImpoExpo",  jbacaratula.CuitImpoExpo); 

            sqlCmd.Parameters.AddWithValue("@NombreImpoExpo",  jbacaratula.NombreImpoExpo); 

            sqlCmd.Parameters.AddWithValue("@ETA",  jbacaratula.ETA); 

            sqlCmd.Parameters.AddWithValue("@PaisOrigen",  jbacaratula.PaisOrigen); 

            sqlCmd.Parameters.AddWithValue("@PaisDestino",  jbacaratula.PaisDestino); 

            sqlCmd.Parameters.AddWithValue("@MedioTransporte",  jbacaratula.MedioTransporte); 

            sqlCmd.Parameters.AddWithValue("@GuiaHija",  jbacaratula.GuiaHija); 

            sqlCmd.Parameters.AddWithValue("@TipoOperacion",  jbacaratula.TipoOperacion); 

            // An unset date (null or the minimum value) is passed as DBNull.
            sqlCmd.Parameters.AddWithValue("@FechaCreacion",  jbacaratula.FechaCreacion == null || jbacaratula.FechaCreacion == DateTime.MinValue ? (object)DBNull.Value : jbacaratula.FechaCreacion); 

            sqlCmd.Parameters.AddWithValue("@Transferido",  jbacaratula.Transferido); 

            sqlCmd.Parameters.AddWithValue("@FechaTransferencia",  jbacaratula.FechaTransferencia == null || jbacaratula.FechaTransferencia == DateTime.MinValue ? (object)DBNull.Value : jbacaratula.FechaTransferencia); 

            sqlCmd.Parameters.AddWithValue("@CodigoSubProducto",  jbacaratula.CodigoSubProducto); 

        
            return sqlCmd.ExecuteNonQuery();
         }
         catch(Exception ex)
         {
			setError(ex, _message);
         }
         finally
         {
              closeConnection();
	          closeCmd(sqlCmd);
	          checkOK();
         }
         return -1;
        }		
	/// <summary>
	/// Every branch ends in selectAll(), so the result is the full listing whatever form holds,
	/// including null or both IDs at -1.
	/// </summary>
	public  List<JBACaratula> selectBy(ICRUD form) {
		
		if(form == null)
			return selectAll();
		
		if(form.getID() == -1 && form.getID2() == -1)
		{
			return selectAll();			
		}

		else
			return selectAll();		
	}
	
	public  static List<JBACaratula> selectBy(int id1, int id2) {
		return null;
	}

		public JBACaratula create(int id, string interno, string guiamadre, string cuitimpoexpo, string nombreimpoexpo, string eta, string paisorigen, string paisdestino, string mediotransporte, string guiahija, string tipooperacion, System.DateTime fechacreacion, int transferido, System.DateTime fechatransferencia)
		{
            SqlCommand sqlCmd = null;
		    try{
			    sqlCmd = getSqlCommandSP("sp_JBACaratulaInsert");

                				// Se agregan los parametros que utiliza el sp
                SqlParameter paramID = (SqlParameter )sqlCmd.Parameters.Add("@ID", SqlDbType.Int);
                paramID.Direction = ParameterDirection.Output;
                sqlCmd.Parameters.AddWithValue("@Interno", interno); 
                sqlCmd.Parameters.AddWithValue("@GuiaMadre", guiamadre); 
                sqlCmd.Parameters.AddWithValue("@CuitImpoExpo", cuitimpoexpo); 
                sqlCmd.Parameters.AddWithValue("@NombreImpoExpo", nombreimpoexpo); 
                sqlCmd.Parameters.AddWithValue("@ETA", eta); 
                sqlCmd.Parameters.AddWithValue("@PaisOrigen", paisorigen); 
                sqlCmd.Parameters.AddWithValue("@PaisDestino", paisdestino); 
                sqlCmd.Parameters.AddWithValue("@MedioTransporte", mediotransporte); 
                sqlCmd.Parameters.AddWithValue("@GuiaHija", guiahija); 
                sqlCmd.Parameters.AddWithValue("@TipoOperacion", tipooperacion); 
                sqlCmd.Parameters.AddWithValue("@FechaCreacion", fechacreacion); 
                sqlCmd.Parameters.AddWithValue("@Transferido", transferido); 
                sqlCmd.Parameters.AddWithValue("@FechaTransferencia", fechatransferencia); 
 
		        SqlParameter paramRet = (SqlParameter)sqlCmd.Parameters.Add("@Return", SqlDbType.Int);
                                                paramRet.Direction = ParameterDirection.ReturnValue;
		        sqlCmd.ExecuteNonQuery();

		        if(Convert.ToInt32(paramRet.Value) > 0)
		        {
                    Logger.Error("Error");
			        return null;
		        }
		        // The key from @ID drives a second round trip: selectById builds and closes its
		        // own command and reader before this method's finally block runs.
		        return selectById(Convert.ToInt32(paramID.Value));
			}
			catch(Exception ex)
			{
				setError(ex, _message);
				return null;
			}
			finally
			{
				closeConnection();
				closeCmd(sqlCmd);
				checkOK();			
			}
		}
	
		public List<JBACaratula> selectBy(int id, string interno, string guiamadre, string cuitimpoexpo, string nombreimpoexpo, string eta, string paisorigen, string paisdestino, string mediotransporte, string guiahija, string tipooperacion, System.DateTime fechacreacion, int transferido, System.DateTime fechatransferencia)
		{
			SqlDataReader sqlDr = null;
			SqlCommand sqlCmd = null;
			List<JBACaratula> all = new List<JBACaratula>();
			try
			{
	            sqlCmd = getSqlCommandSP("sp_JBACaratulaLoadDynamically");

				// The id argument is an input here, unlike create, where @ID is an output.
				sqlCmd.Parameters.AddWithValue("@ID", id); 
				sqlCmd.Parameters.AddWithValue("@Interno", interno); 
				sqlCmd.Parameters.AddWithValue("@GuiaMadre", guiamadre); 
				sqlCmd.Parameters.AddWithValue("@CuitImpoExpo", cuitimpoexpo); 
				sqlCmd.Parameters.AddWithValue("@NombreImpoExpo", nombreimpoexpo); 
				sqlCmd.Parameters.AddWithValue("@ETA", eta); 
				sqlCmd.Parameters.AddWithValue("@PaisOrigen", paisorigen); 
				sqlCmd.Parameters.AddWithValue("@PaisDestino", paisdestino); 
				sqlCmd.Parameters.AddWithValue("@MedioTransporte", mediotransporte); 
				sqlCmd.Parameters.AddWithValue("@GuiaHija", guiahija); 
				sqlCmd.Parameters.AddWithValue("@TipoOperacion", tipooperacion); 
				sqlCmd.Parameters.AddWithValue("@FechaCreacion", fechacreacion); 
				sqlCmd.Parameters.AddWithValue("@Transferido", transferido); 
				sqlCmd.Parameters.AddWithValue("@FechaTransferencia", fechatransferencia); 
 
				sqlDr = sqlCmd.ExecuteReader();

				// If an exception occurs mid-read, the catch returns the entities added so far, so
				// a partial list is possible.
				while(sqlDr.Read())
				{
					JBACaratula atemp = loadJBACaratula(sqlDr);
				 
					all.Add(atemp);
				}
				return all;
			}
			catch(Exception ex)
			{
				setError(ex, _message);
				return all;
			}
			finally
			{
				closeConnection();
				closeCmd(sqlCmd);
				closeDataReader(sqlDr);
				checkOK();
			}		
		}
		
		/// <summary>
		/// Looks up by Interno alone, with every other filter sent as DBNull. Only the first row is
		/// mapped, so further matches are ignored; no match or an exception gives null.
		/// </summary>
		public JBACaratula selectByInterno(string interno)
		{
            SqlDataReader sqlDr = null;
            SqlCommand sqlCmd = null;

            List<JBACaratula> all = new List<JBACaratula>();
            try
            {
                sqlCmd = getSqlCommandSP("sp_JBACaratulaLoadDynamically");
                sqlCmd.Parameters.AddWithValue("@ID", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Interno", interno);
                sqlCmd.Parameters.AddWithValue("@GuiaMadre", DBNull.Value );
                sqlCmd.Parameters.AddWithValue("@CuitImpoExpo", DBNull.Value );
                sqlCmd.Parameters.AddWithValue("@NombreImpoExpo", DBNull.Value );
                sqlCmd.Parameters.AddWithValue("@ETA", DBNull.Value );
                sqlCmd.Parameters.AddWithValue("@PaisOrigen", DBNull.Value );
                sqlCmd.Parameters.AddWithValue("@PaisDestino", DBNull.Value );
                sqlCmd.Parameters.AddWithValue("@MedioTransporte", DBNull.Value );
                sqlCmd.Parameters.AddWithValue("@GuiaHija", DBNull.Value );
                sqlCmd.Parameters.AddWithValue("@TipoOperacion", DBNull.Value );
                sqlCmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value );
                sqlCmd.Parameters.AddWithValue("@Transferido", DBNull.Value );
                sqlCmd.Parameters.AddWithValue("@FechaTransferencia", DBNull.Value );
                sqlCmd.Parameters.AddWithValue("@CodigoSubProducto", DBNull.Value );
 
                sqlDr = sqlCmd.ExecuteReader();

                if(sqlDr.Read())
		        {
			        return loadJBACaratula(sqlDr);
		        }
                return null;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return null;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCmd);
                closeDataReader(sqlDr);
                checkOK();
            }
		}

        /// <summary>
        /// Runs the same query as selectByInterno but only tests whether a first row exists; an
        /// exception also yields false, so false does not prove absence.
        /// </summary>
        public bool existByInterno(string interno)
        {
            SqlDataReader sqlDr = null;
            SqlCommand sqlCmd = null;

            List<JBACaratula> all = new List<JBACaratula>();
            try
            {
                sqlCmd = getSqlCommandSP("sp_JBACaratulaLoadDynamically");
                sqlCmd.Parameters.AddWithValue("@ID", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Interno", interno);
                sqlCmd.Parameters.AddWithValue("@GuiaMadre", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@CuitImpoExpo", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@NombreImpoExpo", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@ETA", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@PaisOrigen", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@PaisDestino", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@GuiaHija", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@TipoOperacion", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@Transferido", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@FechaTransferencia", DBNull.Value);
                sqlCmd.Parameters.AddWithValue("@CodigoSubProducto", DBNull.Value);

                sqlDr = sqlCmd.ExecuteReader();

                if (sqlDr.Read())
                {
                    return true ;
                }
                return false ;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCmd);
                closeDataReader(sqlDr);
                checkOK();
            }
        }

        /// <summary>
        /// Returns every row from sp_JBACaratulaLoadAll; after an exception it returns what was
        /// read before it, possibly an empty list.
        /// </summary>
        public List<JBACaratula> selectAll()
		{
			SqlDataReader sqlDr = null;
			SqlCommand sqlCmd = null;
			List<JBACaratula> all = new List<JBACaratula>();
			try{
                sqlCmd = getSqlCommandSP("sp_JBACaratulaLoadAll");

				sqlDr = sqlCmd.ExecuteReader();

				while(sqlDr.Read())
				{
					JBACaratula atemp = loadJBACaratula(sqlDr);
				 
					all.Add(atemp);
				}
				return all;
			}
			catch(Exception ex)
			{
				setError(ex, _message);
				return all;
			}
			finally
			{
				closeConnection();
				closeCmd(sqlCmd);
				closeDataReader(sqlDr);
				checkOK();
			}		
		}
        /// <summary>
        /// Returns the affected-row count from ExecuteNonQuery, or -1 after an exception.
        /// </summary>
        public int deleteById(int id)
		{
			SqlCommand sqlCmd = null;
			try
			{
                sqlCmd = getSqlCommandSP("sp_JBACaratulaDelete");
				sqlCmd.Parameters.AddWithValue("@ID", id); 
				return sqlCmd.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				setError(ex, _message);
				return -1;
			}
			finally
			{
				closeConnection();
				closeCmd(sqlCmd);
				checkOK();
			}						
		}

        /// <summary>
        /// Same procedure as deleteById but takes the key from jbacaratula.ID; a null argument
        /// throws inside try and so also returns -1.
        /// </summary>
        public int delete(JBACaratula jbacaratula)
		{
			SqlCommand sqlCmd = null;
			try
			{
                sqlCmd = getSqlCommandSP("sp_JBACaratulaDelete");
				sqlCmd.Parameters.AddWithValue("@ID",  jbacaratula.ID  );
				return sqlCmd.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				setError(ex, _message);
				return -1;
			}
			finally
			{
				closeConnection();
				closeCmd(sqlCmd);
				checkOK();
			}						
		}


		/// <summary>
		/// Returns the first row for the key, or null when no row matches or an exception occurs.
		/// </summary>
		public JBACaratula selectById(int id)
		{
			SqlDataReader sqlDr = null;
			SqlCommand sqlCmd = null;
			try
			{
                sqlCmd = getSqlCommandSP("sp_JBACaratulaLoadByPrimaryKey");
			    sqlCmd.Parameters.AddWithValue("@ID", id);
				sqlDr = sqlCmd.ExecuteReader();

				if(sqlDr.Read())
				{
					return loadJBACaratula(sqlDr);
				}
			
                return null;
			}
			catch(Exception ex)
			{
				setError(ex, _message);
				return null;
			}
			finally
			{
				closeConnection();
				closeCmd(sqlCmd);
				closeDataReader(sqlDr);
				checkOK();
			}			
		}

        /// <summary>
        /// Uses the primary-key procedure only to test for a first row; false covers both no row
        /// and an exception.
        /// </summary>
        public bool existById(int id)
        {
            SqlDataReader sqlDr = null;
            SqlCommand sqlCmd = null;
            try
            {
                sqlCmd = getSqlCommandSP("sp_JBACaratulaLoadByPrimaryKey");
                sqlCmd.Parameters.AddWithValue("@ID", id);
                sqlDr = sqlCmd.ExecuteReader();

                if (sqlDr.Read())
                {
                    return true ;
                }

                return false;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCmd);
                closeDataReader(sqlDr);
                checkOK();
            }
        }

		/// <summary>
		/// Builds an entity from the reader's current row, so the caller must already have called
		/// Read() and got true. Each column is looked up by name, so a missing column makes the
		/// indexer throw; a DBNull column leaves that property at the value a new JBACaratula
		/// starts with. CodigoSubProducto is not read, although insert and update send it.
		/// </summary>
		public  JBACaratula loadJBACaratula(SqlDataReader dr)
		{
			JBACaratula jbacaratula = new JBACaratula();

			if(!Convert.IsDBNull(dr["ID"]))
			{
				jbacaratula.ID = Convert.ToInt32(dr["ID"]);
			}

			if(!Convert.IsDBNull(dr["Interno"]))
			{
				jbacaratula.Interno = dr["Interno"].ToString();
			}

			if(!Convert.IsDBNull(dr["GuiaMadre"]))
			{
				jbacaratula.GuiaMadre = dr["GuiaMadre"].ToString();
			}

			if(!Convert.IsDBNull(dr["CuitImpoExpo"]))
			{
				jbacaratula.CuitImpoExpo = dr["CuitImpoExpo"].ToString();
			}

			if(!Convert.IsDBNull(dr["NombreImpoExpo"]))
			{
				jbacaratula.NombreImpoExpo = dr["NombreImpoExpo"].ToString();
			}

			if(!Convert.IsDBNull(dr["ETA"]))
			{
				jbacaratula.ETA = dr["ETA"].ToString();
			}

			if(!Convert.IsDBNull(dr["PaisOrigen"]))
			{
				jbacaratula.PaisOrigen = dr["PaisOrigen"].ToString();
			}

			if(!Convert.IsDBNull(dr["PaisDestino"]))
			{
				jbacaratula.PaisDestino = dr["PaisDestino"].ToString();
			}

			if(!Convert.IsDBNull(dr["MedioTransporte"]))
			{
				jbacaratula.MedioTransporte = dr["MedioTransporte"].ToString();
			}

			if(!Convert.IsDBNull(dr["GuiaHija"]))
			{
				jbacaratula.GuiaHija = dr["GuiaHija"].ToString();
			}

			if(!Convert.IsDBNull(dr["TipoOperacion"]))
			{
				jbacaratula.TipoOperacion = dr["TipoOperacion"].ToString();
			}

			if(!Convert.IsDBNull(dr["FechaCreacion"]))
			{
				jbacaratula.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
			}

			// Convert.ToInt32 accepts integer, boolean or other numeric column values; for
			// example, true becomes 1.
			if(!Convert.IsDBNull(dr["Transferido"]))
			{
				jbacaratula.Transferido = Convert.ToInt32(dr["Transferido"]);
			}

			if(!Convert.IsDBNull(dr["FechaTransferencia"]))
			{
				jbacaratula.FechaTransferencia = Convert.ToDateTime(dr["FechaTransferencia"]);
			}

			return jbacaratula;
		}
    }
}
