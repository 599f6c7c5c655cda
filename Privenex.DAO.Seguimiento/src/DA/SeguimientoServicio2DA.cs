/*
 * Reads and writes SeguimientoServicio2 records through stored procedures, with the same call
 * shape in every method that touches the database. Each gets a command from getSqlCommandSP, adds
 * parameters named after the entity's eleven properties, and runs the command. In finally it calls
 * closeConnection, closeCmd, closeDataReader for reads, and checkOK. The three dates, the decimal
 * user and group ids, and the int Block travel as typed values both ways: AddWithValue infers
 * their SQL types on the way in, and loadSeguimientoServicio2 converts them back on the way out.
 * Exceptions inside try go to setError with _message and become a fallback result of -1, null,
 * false, or the rows read so far.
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
    /// Clase de acceso a datos para la entidad Seguimiento_Servicio2
    /// </summary>
	public class SeguimientoServicio2DA : DaoBase
    {

        #region METODOS PUBLICOS

        /// <summary>
        /// Inserta una instancia de Seguimiento_Servicio2
        /// </summary>
        /// <param name="seguimientoservicio2">Instancia de Seguimiento_Servicio2</param>
        /// <returns>Seguimiento_Servicio2 insertada</returns>
        public int insert(SeguimientoServicio2 seguimientoservicio2)
        {
            // Kept outside try so finally can pass it to closeCmd; it stays null there if
            // getSqlCommandSP threw.
            SqlCommand scmd = null;
            try
            {
                
                
                // The eleven parameter names must match this procedure. Adding or renaming a
                // property means changing this list, update, create, the dynamic selectBy and
                // loadSeguimientoServicio2 together.
                scmd = getSqlCommandSP("sp_SeguimientoServicio2Insert");
 
 		// A null seguimientoservicio2 throws here; the catch records it and the method returns -1.
 		scmd.Parameters.AddWithValue("@Id", seguimientoservicio2.Id);
		scmd.Parameters.AddWithValue("@Carpeta", seguimientoservicio2.Carpeta);
		scmd.Parameters.AddWithValue("@NumeroOficializacion", seguimientoservicio2.NumeroOficializacion);
		scmd.Parameters.AddWithValue("@FechaOficializacion", seguimientoservicio2.FechaOficializacion);
		scmd.Parameters.AddWithValue("@FechaCreacion", seguimientoservicio2.FechaCreacion);
		scmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoservicio2.UsuarioIdCreacion);
		scmd.Parameters.AddWithValue("@FechaModificacion", seguimientoservicio2.FechaModificacion);
		scmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoservicio2.UsuarioIdModificacion);
		scmd.Parameters.AddWithValue("@GrupoId", seguimientoservicio2.GrupoId);
		scmd.Parameters.AddWithValue("@Block", seguimientoservicio2.Block);
		scmd.Parameters.AddWithValue("@UserBlock", seguimientoservicio2.UserBlock);
				    
                // Added last with ReturnValue direction so ExecuteNonQuery fills it with the
                // procedure's RETURN code; the affected-row count is discarded.
                SqlParameter param = scmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                param.Direction = System.Data.ParameterDirection.ReturnValue;
                scmd.ExecuteNonQuery();
                int idRetorno = Convert.ToInt32(param.Value);
                // Positive RETURN codes are failures: they are logged and -1 is returned. Zero or
                // negative codes come back unchanged, e.g. RETURN 0 yields 0 and RETURN 2 yields
                // -1.
                if (idRetorno > 0)
                {
                    Privenex.Util.Log.Logger.Error("Error");
                    return -1;
                }
    		    return Convert.ToInt32(param.Value); 
            }
            catch (Exception ex)
            {
                // The exception is recorded through setError; control then passes through finally
                // to the -1 at the end.
                setError(ex, _message);
            }
            finally
            {
                /* Cerramos la conexion */
                closeConnection();
                closeCmd(scmd);
                checkOK();
            }
			
            // Only the catch path gets here, since each path inside try returns on its own.
            return -1;

        }

        /// <summary>
        /// Actualiza una instancia de Seguimiento_Servicio2
        /// </summary>
        /// <param name="seguimientoservicio2">Instancia de Seguimiento_Servicio2</param>
        /// <returns>Seguimiento_Servicio2 actualizada</returns>
        public int update(SeguimientoServicio2 seguimientoservicio2)
        {
            SqlCommand scmd = null;
            try
            {
                
                
                // Sends the same eleven values as insert. Unlike insert there is no RETURN
                // parameter, so the only result is the row count.
                scmd = getSqlCommandSP("sp_SeguimientoServicio2Update");
 
 		scmd.Parameters.AddWithValue("@Id", seguimientoservicio2.Id);
		scmd.Parameters.AddWithValue("@Carpeta", seguimientoservicio2.Carpeta);
		scmd.Parameters.AddWithValue("@NumeroOficializacion", seguimientoservicio2.NumeroOficializacion);
		scmd.Parameters.AddWithValue("@FechaOficializacion", seguimientoservicio2.FechaOficializacion);
		scmd.Parameters.AddWithValue("@FechaCreacion", seguimientoservicio2.FechaCreacion);
		scmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoservicio2.UsuarioIdCreacion);
		scmd.Parameters.AddWithValue("@FechaModificacion", seguimientoservicio2.FechaModificacion);
		scmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoservicio2.UsuarioIdModificacion);
		scmd.Parameters.AddWithValue("@GrupoId", seguimientoservicio2.GrupoId);
		scmd.Parameters.AddWithValue("@Block", seguimientoservicio2.Block);
		scmd.Parameters.AddWithValue("@UserBlock", seguimientoservicio2.UserBlock);
		
                // The affected-row count from ExecuteNonQuery is the result, e.g. 1 when one
                // record changed and 0 when the procedure changed nothing. A -1 comes from the
                // catch path, or from ADO.NET when the procedure suppresses row counts.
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
        /// Carga un Seguimiento_Servicio2
        /// </summary>
	    /// <param name="form"></param>        
		/// <returns>Lista con objetos Seguimiento_Servicio2</returns>
        public List<SeguimientoServicio2> selectBy(ICRUD form)
        {
            
			// Whatever the form holds, the result is the full list from selectAll. The null check
			// runs first, so getID and getID2 are only called on a real form.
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
        /// Carga un Seguimiento_Servicio2
        /// </summary>
	    /// <param name="id1">id1 del Expediente_Identificador</param>
        /// <param name="id2">id2 del Expediente_Identificador</param>
		/// <returns>Lista con objetos Seguimiento_Servicio2</returns>
        public static List<SeguimientoServicio2> selectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Crea una instancia de Seguimiento_Servicio2
        /// </summary>
        /// <returns>Seguimiento_Servicio2 </returns>
        public SeguimientoServicio2 create(int id, string carpeta, string numerooficializacion, DateTime fechaoficializacion, DateTime fechacreacion, decimal usuarioidcreacion, DateTime fechamodificacion, decimal usuarioidmodificacion, decimal grupoid, int block, decimal userblock)
        {
            SqlCommand scmd = null;
            try
            {				

				// Same procedure and RETURN-code test as insert, but built from separate arguments
				// and returning an entity or null instead of a code.
				scmd = getSqlCommandSP("sp_SeguimientoServicio2Insert");
 
 		scmd.Parameters.AddWithValue("@Id", id);
		scmd.Parameters.AddWithValue("@Carpeta", carpeta);
		scmd.Parameters.AddWithValue("@NumeroOficializacion", numerooficializacion);
		scmd.Parameters.AddWithValue("@FechaOficializacion", fechaoficializacion);
		scmd.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
		scmd.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioidcreacion);
		scmd.Parameters.AddWithValue("@FechaModificacion", fechamodificacion);
		scmd.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
		scmd.Parameters.AddWithValue("@GrupoId", grupoid);
		scmd.Parameters.AddWithValue("@Block", block);
		scmd.Parameters.AddWithValue("@UserBlock", userblock);
				    
                SqlParameter param = scmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                param.Direction = System.Data.ParameterDirection.ReturnValue;
                // Any SQL error jumps to the catch block, and a positive RETURN value gives null,
                // so an object is returned only when the procedure succeeded.
                scmd.ExecuteNonQuery();
                if (Convert.ToInt32(param.Value) > 0)
                {
                    Privenex.Util.Log.Logger.Error("Error");
                    return null;
                }
                
                // Filled from the arguments rather than read back, so the object matches what was
                // sent, not anything the procedure may have changed or generated.
                SeguimientoServicio2 objseguimientoservicio2 = new SeguimientoServicio2();
                objseguimientoservicio2.Id = id;
		        objseguimientoservicio2.Carpeta = carpeta;
		        objseguimientoservicio2.NumeroOficializacion = numerooficializacion;
		        objseguimientoservicio2.FechaOficializacion = fechaoficializacion;
		        objseguimientoservicio2.FechaCreacion = fechacreacion;
		        objseguimientoservicio2.UsuarioIdCreacion = usuarioidcreacion;
		        objseguimientoservicio2.FechaModificacion = fechamodificacion;
		        objseguimientoservicio2.UsuarioIdModificacion = usuarioidmodificacion;
		        objseguimientoservicio2.GrupoId = grupoid;
		        objseguimientoservicio2.Block = block;
		        objseguimientoservicio2.UserBlock = userblock;

                // finally still runs before the caller receives this object.
                return objseguimientoservicio2;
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
        /// Carga una Lista de Seguimiento_Servicio2 dinamicamente
        /// </summary>
		/// <returns>Lista con objetos Seguimiento_Servicio2</returns>
        public List<SeguimientoServicio2> selectBy(int id, string carpeta, string numerooficializacion, DateTime fechaoficializacion, DateTime fechacreacion, decimal usuarioidcreacion, DateTime fechamodificacion, decimal usuarioidmodificacion, decimal grupoid, int block, decimal userblock)
        {
			
            SqlDataReader reader = null;
            SqlCommand command = null;
		    // Created before try so both the normal path and the catch return a list, never null.
		    // A failure halfway through reading returns the rows already added.
		    List<SeguimientoServicio2> list = new List<SeguimientoServicio2>();
		    try
            {
				
                // All eleven arguments are always sent, including the dates and numbers, so the
                // procedure alone decides which values act as filters.
                command = getSqlCommandSP("sp_SeguimientoServicio2LoadDynamically");
				
				command.Parameters.AddWithValue("@Id", id);
		command.Parameters.AddWithValue("@Carpeta", carpeta);
		command.Parameters.AddWithValue("@NumeroOficializacion", numerooficializacion);
		command.Parameters.AddWithValue("@FechaOficializacion", fechaoficializacion);
		command.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
		command.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioidcreacion);
		command.Parameters.AddWithValue("@FechaModificacion", fechamodificacion);
		command.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
		command.Parameters.AddWithValue("@GrupoId", grupoid);
		command.Parameters.AddWithValue("@Block", block);
		command.Parameters.AddWithValue("@UserBlock", userblock);

                reader = command.ExecuteReader();
                while (reader.Read())
                {

					// Each row is mapped by loadSeguimientoServicio2 while the reader is
					// positioned on it.
					SeguimientoServicio2 objseguimientoservicio2 = loadSeguimientoServicio2(reader);
                    list.Add(objseguimientoservicio2);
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
        /// Carga una Lista de Seguimiento_Servicio2
        /// </summary>
		/// <returns>Lista con objetos Seguimiento_Servicio2</returns>
        public List<SeguimientoServicio2> selectAll()
        {
			
            SqlDataReader reader = null;
            SqlCommand command = null;
		    List<SeguimientoServicio2> list = new List<SeguimientoServicio2>();
		    try
            {
				
                // No parameters are sent. An empty table, or a failure before the first row, gives
                // an empty list.
                command = getSqlCommandSP("sp_SeguimientoServicio2LoadAll");
				

                reader = command.ExecuteReader();
                while (reader.Read())
                {

					SeguimientoServicio2 objseguimientoservicio2 = loadSeguimientoServicio2(reader);
                    list.Add(objseguimientoservicio2);
                }
				return list;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
			    // Rows read before the exception are kept in the returned list.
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
        /// Borra una instancia de Seguimiento_Servicio2
        /// </summary>
        /// <param name="id">Id de Seguimiento_Servicio2</param>
        /// <returns>Cantidad de registros eliminados</returns>
        public int deleteById(int id)
        {
            SqlCommand command = null;
            try
            {
                command = getSqlCommandSP("sp_SeguimientoServicio2Delete");

				command.Parameters.AddWithValue("@Id", id);
                // Returns the count ExecuteNonQuery reports for this Id; the catch path gives -1
                // instead.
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
        /// Borra una instancia de Seguimiento_Servicio2
        /// </summary>
        /// <param name="seguimientoservicio2">Instancia de Seguimiento_Servicio2</param>
        /// <returns>Cantidad de registros eliminados</returns>
        public int delete(SeguimientoServicio2 seguimientoservicio2)
        {
            SqlCommand command = null;
            try
            {
                command = getSqlCommandSP("sp_SeguimientoServicio2Delete");

				// Only Id is read from the entity; a null argument throws here and the method
				// returns -1.
				command.Parameters.AddWithValue("@Id", seguimientoservicio2.Id);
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
        /// Carga una instancia de Seguimiento_Servicio2 por su Id
        /// </summary>
        /// <param name="id">Id de Seguimiento_Servicio2</param>
        /// <returns>Seguimiento_Servicio2 encontrada</returns>
        public SeguimientoServicio2 selectById(int id)
        {
			SqlDataReader reader = null;
            SqlCommand command = null;
			try
            {
                // Takes at most one row; if the procedure returns more, only the first is mapped.
                command = getSqlCommandSP("sp_SeguimientoServicio2LoadByPrimaryKey");

				command.Parameters.AddWithValue("@Id", id);
				reader = command.ExecuteReader();
                if(reader.Read())
	            {
					// Mapping happens before finally closes the reader, so the entity is complete
					// when returned.
					return loadSeguimientoServicio2(reader);
                }
                // Null means no row matched, but the catch path also ends in null, so callers
                // cannot tell the two apart from the result.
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
        /// <param name="id">Id de Seguimiento_Servicio2</param>
        /// <returns>Boolean existe o no el registro Seguimiento_Servicio2</returns>
        public bool existById(int id)
        {
			SqlDataReader reader = null;
            SqlCommand command = null;
			try
            {
                // Reuses the primary-key procedure of selectById and only tests whether a first
                // row exists; the row is not mapped.
                command = getSqlCommandSP("sp_SeguimientoServicio2LoadByPrimaryKey");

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
			
            // Reached after an exception, so a failed query also reports that the record does not
            // exist.
            return false;
        }


		/// <summary>
        /// Carga un objeto de tipo SeguimientoServicio2
        /// </summary>
	    /// <param name="dr">Lector posicionado en un registro de Seguimiento_Servicio2</param>        
		/// <returns>Seguimiento_Servicio2</returns>
        public SeguimientoServicio2 loadSeguimientoServicio2(SqlDataReader dr)
        {
            // Columns are looked up by name, so the result set must include all eleven. An unknown
            // name makes the indexer throw, which the calling select method's catch handles.
            SeguimientoServicio2 objseguimientoservicio2 = new SeguimientoServicio2();

			// Each property is set only when its column is not DBNull; a NULL column leaves the
			// value the new object already had.
			if(!Convert.IsDBNull(dr["Id"]))
            {
                objseguimientoservicio2.Id = Convert.ToInt32(dr["Id"]);
            }
		if(!Convert.IsDBNull(dr["Carpeta"]))
            {
                objseguimientoservicio2.Carpeta = dr["Carpeta"].ToString();
            }
		if(!Convert.IsDBNull(dr["NumeroOficializacion"]))
            {
                objseguimientoservicio2.NumeroOficializacion = dr["NumeroOficializacion"].ToString();
            }
		if(!Convert.IsDBNull(dr["FechaOficializacion"]))
            {
                // Dates come back through Convert.ToDateTime, user and group ids through
                // Convert.ToDecimal, and Block through Convert.ToInt32, matching the types create
                // and the dynamic selectBy send.
                objseguimientoservicio2.FechaOficializacion = Convert.ToDateTime(dr["FechaOficializacion"]);
            }
		if(!Convert.IsDBNull(dr["FechaCreacion"]))
            {
                objseguimientoservicio2.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
            }
		if(!Convert.IsDBNull(dr["UsuarioIdCreacion"]))
            {
                objseguimientoservicio2.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
            }
		if(!Convert.IsDBNull(dr["FechaModificacion"]))
            {
                objseguimientoservicio2.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
            }
		if(!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
            {
                objseguimientoservicio2.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
            }
		if(!Convert.IsDBNull(dr["GrupoId"]))
            {
                objseguimientoservicio2.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
            }
		if(!Convert.IsDBNull(dr["Block"]))
            {
                objseguimientoservicio2.Block = Convert.ToInt32(dr["Block"]);
            }
		if(!Convert.IsDBNull(dr["UserBlock"]))
            {
                objseguimientoservicio2.UserBlock = Convert.ToDecimal(dr["UserBlock"]);
            }

			// The reader is left on the same row; advancing it is the caller's job, as the loops
			// in selectAll and selectBy do.
			return objseguimientoservicio2; 
          
        }
        #endregion
    }

}
