/*
 * Reads and writes EstadosDjai records through stored procedures. Each method that touches the
 * database follows the same steps: it gets a command from getSqlCommandSP, adds parameters named
 * after the entity's six properties, and runs the command. In finally it calls closeConnection,
 * closeCmd, closeDataReader (for reads only) and checkOK. Exceptions raised inside try go to
 * setError with _message and become a fallback result of -1, null, false, or the rows read so far.
 * Read methods turn each row into an entity through loadEstadosDjai.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Privenex.Persistence.Connection;
using Privenex.Util.Crud;
using Privenex.DAO.Seguimiento.Entities;

namespace Privenex.DAO.Seguimiento.DA
{
    /// <summary>
    /// Clase de acceso a datos para la entidad Seguimiento_Estados
    /// </summary>
	public class EstadosDjaiDA : DaoBase
    {

        #region METODOS PUBLICOS

        /// <summary>
        /// Inserta una instancia de Seguimiento_Estados
        /// </summary>
        /// <param name="estadosdjai">Instancia de Seguimiento_Estados</param>
        /// <returns>Seguimiento_Estados insertada</returns>
        public int insert(EstadosDjai estadosdjai)
        {
            // Declared outside try so the finally block can pass it to closeCmd; it is still null
            // there if getSqlCommandSP threw.
            SqlCommand scmd = null;
            try
            {
                
                // The parameter names added below must match the named procedure's parameters one
                // for one.
                scmd = getSqlCommandSP("sp_EstadosDjaiInsert");
 
 		// A null estadosdjai throws here, and the catch turns that into a -1 result.
 		scmd.Parameters.AddWithValue("@Id", estadosdjai.Id);
		scmd.Parameters.AddWithValue("@Nombre", estadosdjai.Nombre);
		scmd.Parameters.AddWithValue("@Descripcion", estadosdjai.Descripcion);
		scmd.Parameters.AddWithValue("@PermiteNuevaDjai", estadosdjai.PermiteNuevaDjai);
 		scmd.Parameters.AddWithValue("@IdEstadoProcesoRet", estadosdjai.IdEstadoProcesoRet);
		scmd.Parameters.AddWithValue("@Equivalencia", estadosdjai.Equivalencia);
				    
                // Added after the inputs with ReturnValue direction, so ExecuteNonQuery fills it
                // with the procedure's RETURN code; the row count ExecuteNonQuery returns is not
                // used.
                SqlParameter param = scmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                param.Direction = System.Data.ParameterDirection.ReturnValue;
                scmd.ExecuteNonQuery();
                int idRetorno = Convert.ToInt32(param.Value);
                // A positive RETURN code counts as failure: it is logged and -1 is returned. Zero
                // or a negative code is passed back unchanged, so RETURN 0 gives 0 and RETURN 5
                // gives -1.
                if (idRetorno > 0)
                {
                    Privenex.Util.Log.Logger.Error("Error");
                    return -1;
                }
    		    return Convert.ToInt32(param.Value); 
            }
            catch (Exception ex)
            {
                // The exception is handed to setError, then control runs through finally to the -1
                // below.
                setError(ex, _message);
            }
            finally
            {
                /* Cerramos la conexion */
                closeConnection();
                closeCmd(scmd);
                checkOK();
            }
			
            // Only the catch path reaches this line, because every path inside try returns first.
            return -1;

        }

        /// <summary>
        /// Actualiza una instancia de Seguimiento_Estados
        /// </summary>
        /// <param name="estadosdjai">Instancia de Seguimiento_Estados</param>
        /// <returns>Seguimiento_Estados actualizada</returns>
        public int update(EstadosDjai estadosdjai)
        {
            SqlCommand scmd = null;
            try
            {
                
                // Sends the same six values as insert but adds no RETURN parameter, so the result
                // is only the row count.
                scmd = getSqlCommandSP("sp_EstadosDjaiUpdate");
 
 		scmd.Parameters.AddWithValue("@Id", estadosdjai.Id);
		scmd.Parameters.AddWithValue("@Nombre", estadosdjai.Nombre);
		scmd.Parameters.AddWithValue("@Descripcion", estadosdjai.Descripcion);
		scmd.Parameters.AddWithValue("@PermiteNuevaDjai", estadosdjai.PermiteNuevaDjai);
 		scmd.Parameters.AddWithValue("@IdEstadoProcesoRet", estadosdjai.IdEstadoProcesoRet);
		scmd.Parameters.AddWithValue("@Equivalencia", estadosdjai.Equivalencia);
		
                // The caller receives the affected-row count from ExecuteNonQuery. ADO.NET also
                // reports -1 when the procedure suppresses row counts, which is the same value the
                // catch path gives.
                return scmd.ExecuteNonQuery(); 
            }
            catch (Exception ex)
            {
                setError(ex, _message);
            }
            finally
            {
                /* Cerramos la conexion */
                closeConnection();
                closeCmd(scmd);
                checkOK();
            }
			
            return -1;

        }

        /// <summary>
        /// Carga un Seguimiento_Estados
        /// </summary>
	    /// <param name="form"></param>        
		/// <returns>Lista con objetos Seguimiento_Estados</returns>
        public List<EstadosDjai> selectBy(ICRUD form)
        {
            
			// Every branch ends in selectAll, so the form's IDs never narrow the result; the null
			// test comes first so getID is not called on a null form.
			if (form == null)
			{
				return  selectAll();
			}
			else if (form.getID() == -1 && form.getID2() == -1)
			{
				return selectAll();
			}
			else
				return selectAll();
        }


        /// <summary>
        /// Carga un Seguimiento_Estados
        /// </summary>
	    /// <param name="id1">id1 del Expediente_Identificador</param>
        /// <param name="id2">id2 del Expediente_Identificador</param>
		/// <returns>Lista con objetos Seguimiento_Estados</returns>
        public static List<EstadosDjai> selectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Crea una instancia de Seguimiento_Estados
        /// </summary>
        /// <returns>Seguimiento_Estados </returns>
        public EstadosDjai create(int id, string nombre, string descripcion, int permitenuevadjai, decimal idestadoprocesoret, string equivalencia)
        {
            SqlCommand scmd = null;
            try
            {				

				// Uses the same procedure and RETURN-code test as insert, but takes loose values
				// and gives back an entity instead of a code.
				scmd = getSqlCommandSP("sp_EstadosDjaiInsert");
 
 		scmd.Parameters.AddWithValue("@Id", id);
		scmd.Parameters.AddWithValue("@Nombre", nombre);
		scmd.Parameters.AddWithValue("@Descripcion", descripcion);
		scmd.Parameters.AddWithValue("@PermiteNuevaDjai", permitenuevadjai);
 		scmd.Parameters.AddWithValue("@IdEstadoProcesoRet", idestadoprocesoret);
		scmd.Parameters.AddWithValue("@Equivalencia", equivalencia);
				    
                SqlParameter param = scmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                param.Direction = System.Data.ParameterDirection.ReturnValue;
                scmd.ExecuteNonQuery();
                if (Convert.ToInt32(param.Value) > 0)
                {
                    Privenex.Util.Log.Logger.Error("Error");
                    return null;
                }
                
                // The returned entity is filled from the arguments, not read back from the
                // database, so it holds exactly what was sent.
                EstadosDjai objestadosdjai = new EstadosDjai();
                objestadosdjai.Id = id;
		        objestadosdjai.Nombre = nombre;
		        objestadosdjai.Descripcion = descripcion;
		        objestadosdjai.PermiteNuevaDjai = permitenuevadjai;
		        objestadosdjai.IdEstadoProcesoRet = idestadoprocesoret;
		        objestadosdjai.Equivalencia = equivalencia;

                return objestadosdjai;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
            }
            finally
            {
                /* Cerramos la conexion */
                closeConnection();
                closeCmd(scmd);
                checkOK();
            }
			
            // Reached only when the insert threw.
            return null;

        }

		/// <summary>
        /// Carga una Lista de Seguimiento_Estados dinamicamente
        /// </summary>
		/// <returns>Lista con objetos Seguimiento_Estados</returns>
        public List<EstadosDjai> selectBy(int id, string nombre, string descripcion, int permitenuevadjai, decimal idestadoprocesoret, string equivalencia)
        {
			
            SqlDataReader reader = null;
            SqlCommand command = null;
		    // Created before try so the catch can return it. An exception during reading gives the
		    // rows gathered so far, and one before ExecuteReader gives an empty list.
		    List<EstadosDjai> list = new List<EstadosDjai>();
		    try
            {
				
                // All six values are always sent; which of them act as filters is decided by the
                // procedure.
                command = getSqlCommandSP("sp_EstadosDjaiLoadDynamically");
				
				command.Parameters.AddWithValue("@Id", id);
		command.Parameters.AddWithValue("@Nombre", nombre);
		command.Parameters.AddWithValue("@Descripcion", descripcion);
		command.Parameters.AddWithValue("@PermiteNuevaDjai", permitenuevadjai);
		command.Parameters.AddWithValue("@IdEstadoProcesoRet", idestadoprocesoret);
		command.Parameters.AddWithValue("@Equivalencia", equivalencia);

                reader = command.ExecuteReader();
                while (reader.Read())
                {

					EstadosDjai objestadosdjai = loadEstadosDjai(reader);
                    list.Add(objestadosdjai);
                }
				return list;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
			    return list;
            }
            finally
            {
                /* Cerramos la conexion */
                closeConnection();
                closeCmd(command);
                closeDataReader(reader);
                checkOK();
            }
			
			
        }

        /// <summary>
        /// Carga una Lista de Seguimiento_Estados
        /// </summary>
		/// <returns>Lista con objetos Seguimiento_Estados</returns>
        public List<EstadosDjai> selectAll()
        {
			
            SqlDataReader reader = null;
            SqlCommand command = null;
		    List<EstadosDjai> list = new List<EstadosDjai>();
		    try
            {
				
                // Takes no parameters. When the table is empty, or the query fails before any row
                // is read, the result is an empty list rather than null.
                command = getSqlCommandSP("sp_EstadosDjaiLoadAll");
				

                reader = command.ExecuteReader();
                while (reader.Read())
                {

					EstadosDjai objestadosdjai = loadEstadosDjai(reader);
                    list.Add(objestadosdjai);
                }
				return list;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
			    return list;
            }
            finally
            {
                /* Cerramos la conexion */
                closeConnection();
                closeCmd(command);
                closeDataReader(reader);
                checkOK();
            }
			
			
        }

        /// <summary>
        /// Borra una instancia de Seguimiento_Estados
        /// </summary>
        /// <param name="id">Id de Seguimiento_Estados</param>
        /// <returns>Cantidad de registros eliminados</returns>
        public int deleteById(int id)
        {
            SqlCommand command = null;
            try
            {
                command = getSqlCommandSP("sp_EstadosDjaiDelete");

				// The result is the count ExecuteNonQuery reports for this Id, or -1 after an
				// exception.
				command.Parameters.AddWithValue("@Id", id);
                return command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                setError(ex, _message);
            }
            finally
            {
                /* Cerramos la conexion */
                closeConnection();
                closeCmd(command);
                checkOK();
            }

            return -1;
        }
        
        /// <summary>
        /// Borra una instancia de Seguimiento_Estados
        /// </summary>
        /// <param name="estadosdjai">Instancia de Seguimiento_Estados</param>
        /// <returns>Cantidad de registros eliminados</returns>
        public int delete(EstadosDjai estadosdjai)
        {
            SqlCommand command = null;
            try
            {
                command = getSqlCommandSP("sp_EstadosDjaiDelete");

				// Only the entity's Id is used; a null entity throws here and the call returns -1.
				command.Parameters.AddWithValue("@Id", estadosdjai.Id);
                return command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                setError(ex, _message);
            }
            finally
            {
                /* Cerramos la conexion */
                closeConnection();
                closeCmd(command);
                checkOK();
            }

            return -1;
        }

		/// <summary>
        /// Carga una instancia de Seguimiento_Estados por su Id
        /// </summary>
        /// <param name="id">Id de Seguimiento_Estados</param>
        /// <returns>Seguimiento_Estados encontrada</returns>
        public EstadosDjai selectById(int id)
        {
			SqlDataReader reader = null;
            SqlCommand command = null;
			try
            {
                // Reads at most the first row; any further rows the procedure returns are ignored.
                command = getSqlCommandSP("sp_EstadosDjaiLoadByPrimaryKey");

				command.Parameters.AddWithValue("@Id", id);
				reader = command.ExecuteReader();
                if(reader.Read())
	            {
					// The entity is mapped while the reader is still open; finally closes the
					// reader afterwards.
					return loadEstadosDjai(reader);
                }
                // A missing row gives null, and so does the catch path below, so null alone does
                // not tell a missing Id from a failed query.
                return null;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
            }
            finally
            {
                /* Cerramos la conexion */
                closeConnection();
                closeCmd(command);
				closeDataReader(reader);
                checkOK();
            }
			
            return null;
        }

        /// <summary>
        /// Valida si el objeto existe
        /// </summary>
        /// <param name="id">Id de Seguimiento_Estados</param>
        /// <returns>Boolean existe o no el registro Seguimiento_Estados</returns>
        public bool existById(int id)
        {
			SqlDataReader reader = null;
            SqlCommand command = null;
			try
            {
                // Runs the same primary-key procedure as selectById but only checks whether a
                // first row exists, without mapping it.
                command = getSqlCommandSP("sp_EstadosDjaiLoadByPrimaryKey");

				command.Parameters.AddWithValue("@Id", id);
				reader = command.ExecuteReader();
                if(reader.Read())
	            {
					return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
            }
            finally
            {
                /* Cerramos la conexion */
                closeConnection();
                closeCmd(command);
				closeDataReader(reader);
                checkOK();
            }
			
            // An exception also yields false, after setError has recorded it.
            return false;
        }


		/// <summary>
        /// Carga un objeto de tipo EstadosDjai
        /// </summary>
	    /// <param name="dr">Lector posicionado en un registro de Seguimiento_Estados</param>        
		/// <returns>Seguimiento_Estados</returns>
        public EstadosDjai loadEstadosDjai(SqlDataReader dr)
        {
            // Columns are read by name, so the result set must contain all six. A missing name
            // makes the indexer throw, and inside selectAll, selectBy or selectById that lands in
            // their catch.
            EstadosDjai objestadosdjai = new EstadosDjai();

			// Each column is copied only when it is not DBNull; a NULL column leaves the property
			// as the new object had it.
			if(!Convert.IsDBNull(dr["Id"]))
            {
                objestadosdjai.Id = Convert.ToInt32(dr["Id"]);
            }
		if(!Convert.IsDBNull(dr["Nombre"]))
            {
                objestadosdjai.Nombre = dr["Nombre"].ToString();
            }
		if(!Convert.IsDBNull(dr["Descripcion"]))
            {
                objestadosdjai.Descripcion = dr["Descripcion"].ToString();
            }
		if(!Convert.IsDBNull(dr["PermiteNuevaDjai"]))
            {
                objestadosdjai.PermiteNuevaDjai = Convert.ToInt32(dr["PermiteNuevaDjai"]);
            }
		if(!Convert.IsDBNull(dr["IdEstadoProcesoRet"]))
            {
                // IdEstadoProcesoRet goes through Convert.ToDecimal, while Id and PermiteNuevaDjai
                // go through Convert.ToInt32, the same types create takes for them.
                objestadosdjai.IdEstadoProcesoRet = Convert.ToDecimal(dr["IdEstadoProcesoRet"]);
            }
		if(!Convert.IsDBNull(dr["Equivalencia"]))
            {
                objestadosdjai.Equivalencia = dr["Equivalencia"].ToString();
            }

			// The reader stays on the current row; moving to the next row is up to the caller, as
			// the loops in selectAll and selectBy do.
			return objestadosdjai; 
          
        }
        #endregion
    }

}
