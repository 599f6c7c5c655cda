/*
 * Maps SeguimientoServicio3 entities to SQL Server stored procedures, one procedure per operation:
 * insert, update, delete by key, load by key, load all and a filtered load. The database methods
 * get a command from the inherited getSqlCommandSP, bind values as named parameters, execute, and
 * in finally call closeConnection, closeCmd, closeDataReader where a reader is used, and checkOK.
 * Exceptions are not rethrown. They go to setError with the inherited _message, and the method
 * falls back to a sentinel: -1, null, false or the list built so far. Methods that return entities
 * from a reader build each one through loadSeguimientoServicio3.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;

using Privenex.DAO.Seguimiento.Entities;
using Privenex.Persistence.Connection;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento.DA
{
    /// <summary>
    /// Takes command creation, the close helpers, setError, checkOK and _message from DaoBase and
    /// declares no fields of its own, so each call keeps its command and reader in locals.
    /// </summary>
    public class SeguimientoServicio3DA : DaoBase
    {

       /// <summary>
       /// Sends all eleven entity fields, Id included, to the insert procedure and returns that
       /// procedure's RETURN code rather than a row count. A positive code is logged and mapped to
       /// -1, so RETURN 3 yields -1 while RETURN 0 yields 0. A null entity throws at the first
       /// property read, is passed to setError and also ends in -1.
       /// </summary>
       public int insert(SeguimientoServicio3 seguimientoservicio3) { 
        
        SqlCommand sqlCommand = null;
        try
        {
            // Only the procedure name is passed. The command and its connection are closed in the
            // finally block whichever way the try exits.
            sqlCommand = getSqlCommandSP("sp_SeguimientoServicio3Insert");
	                // AddWithValue infers each SQL type from the C# value: int and decimal
	                // properties become numeric parameters, DateTime becomes datetime and strings
	                // become nvarchar.
	                sqlCommand.Parameters.AddWithValue("@Id", seguimientoservicio3.Id);
	                sqlCommand.Parameters.AddWithValue("@Carpeta", seguimientoservicio3.Carpeta);
	                sqlCommand.Parameters.AddWithValue("@NumeroOficializacion", seguimientoservicio3.NumeroOficializacion);
	                sqlCommand.Parameters.AddWithValue("@FechaOficializacion", seguimientoservicio3.FechaOficializacion);
	                sqlCommand.Parameters.AddWithValue("@FechaCreacion", seguimientoservicio3.FechaCreacion);
	                sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoservicio3.UsuarioIdCreacion);
	                sqlCommand.Parameters.AddWithValue("@FechaModificacion", seguimientoservicio3.FechaModificacion);
	                sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoservicio3.UsuarioIdModificacion);
	                sqlCommand.Parameters.AddWithValue("@GrupoId", seguimientoservicio3.GrupoId);
	                sqlCommand.Parameters.AddWithValue("@Block", seguimientoservicio3.Block);
	                sqlCommand.Parameters.AddWithValue("@UserBlock", seguimientoservicio3.UserBlock);

                // A ReturnValue parameter is not sent as an argument. It captures the integer the
                // procedure hands to RETURN, and its Value is filled only after ExecuteNonQuery
                // completes.
                SqlParameter returnParameter = sqlCommand.Parameters.Add("@Return", SqlDbType.Int);
                returnParameter.Direction = ParameterDirection.ReturnValue;
	                          
	                sqlCommand.ExecuteNonQuery();
                    // Only codes above zero count as failure. Zero and negative codes pass
                    // straight through to the caller as the method's result.
                    if (Convert.ToInt32(returnParameter.Value) > 0)
                    {
                        Logger.Error("Error");
                        return -1;
                    }
                    return Convert.ToInt32(returnParameter.Value);
            }
            catch (Exception e)
            {
                // After setError the catch falls through, finally runs, and execution reaches the
                // trailing return -1.
                setError(e, _message);
            }
            finally
            {

                // Finally also runs before the early returns inside try, so the close helpers and
                // checkOK run on success, on a positive return code and after an exception alike.
                closeConnection();
                closeCmd(sqlCommand);
                checkOK();
            }
            return -1;
        }
        
           /// <summary>
           /// Binds the same eleven parameters as insert, creation fields included, so the update
           /// procedure receives the entity's complete state. It returns whatever ExecuteNonQuery
           /// reports, or -1 after an exception. No ReturnValue parameter is added here, so a
           /// RETURN code from the update procedure is not inspected.
           /// </summary>
           public int update(SeguimientoServicio3 seguimientoservicio3){
        
        SqlCommand sqlCommand = null;
        try
        {
                        sqlCommand = getSqlCommandSP("sp_SeguimientoServicio3Update");
                        sqlCommand.Parameters.AddWithValue("@Id", seguimientoservicio3.Id);
                        sqlCommand.Parameters.AddWithValue("@Carpeta", seguimientoservicio3.Carpeta);
                        sqlCommand.Parameters.AddWithValue("@NumeroOficializacion", seguimientoservicio3.NumeroOficializacion);
                        sqlCommand.Parameters.AddWithValue("@FechaOficializacion", seguimientoservicio3.FechaOficializacion);
                        sqlCommand.Parameters.AddWithValue("@FechaCreacion", seguimientoservicio3.FechaCreacion);
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoservicio3.UsuarioIdCreacion);
                        sqlCommand.Parameters.AddWithValue("@FechaModificacion", seguimientoservicio3.FechaModificacion);
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoservicio3.UsuarioIdModificacion);
                        sqlCommand.Parameters.AddWithValue("@GrupoId", seguimientoservicio3.GrupoId);
                        sqlCommand.Parameters.AddWithValue("@Block", seguimientoservicio3.Block);
                        sqlCommand.Parameters.AddWithValue("@UserBlock", seguimientoservicio3.UserBlock);
                return sqlCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                setError(e, _message);
            }
            finally
            {

                closeConnection();
                closeCmd(sqlCommand);
                checkOK();
            }
            return -1;
        }
    	
          public List<SeguimientoServicio3> selectBy(ICRUD form)
        {
            if (form == null)
            {
                return selectAll();
            }
            if(form.getID() != -1 || form.getID2() != -1)
	        {
                return selectAll();
            }

            return selectAll();
        }

        public static List<SeguimientoServicio3> selectBy(int id1, int id2)
        {
            return null;
        }
    	        
	        /// <summary>
	        /// Calls the same insert procedure as insert but takes loose values. On success it
	        /// builds the entity from those arguments, so the returned object holds exactly what
	        /// was passed in, not values read back from the database.
	        /// </summary>
	        public SeguimientoServicio3 create(int id, string carpeta, string numerooficializacion, DateTime fechaoficializacion, DateTime fechacreacion, decimal usuarioidcreacion, DateTime fechamodificacion, decimal usuarioidmodificacion, decimal grupoid, int block, decimal userblock)
                 {

                     SqlCommand sqlCommand = null;
                        try
                        {
                            sqlCommand = getSqlCommandSP("sp_SeguimientoServicio3Insert");
                           	   sqlCommand.Parameters.AddWithValue("@Id", id);
	                sqlCommand.Parameters.AddWithValue("@Carpeta", carpeta);
	                sqlCommand.Parameters.AddWithValue("@NumeroOficializacion", numerooficializacion);
	                sqlCommand.Parameters.AddWithValue("@FechaOficializacion", fechaoficializacion);
	                sqlCommand.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
	                sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioidcreacion);
	                sqlCommand.Parameters.AddWithValue("@FechaModificacion", fechamodificacion);
	                sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
	                sqlCommand.Parameters.AddWithValue("@GrupoId", grupoid);
	                sqlCommand.Parameters.AddWithValue("@Block", block);
	                sqlCommand.Parameters.AddWithValue("@UserBlock", userblock);
                        
                            SqlParameter returnParameter = sqlCommand.Parameters.Add("@Return", SqlDbType.Int);
                            returnParameter.Direction = ParameterDirection.ReturnValue;
	                          
	                        	// A positive return code is logged and yields null, as does an
	                        	// exception. Otherwise the method returns the built entity.
	                        	sqlCommand.ExecuteNonQuery();
                            if (Convert.ToInt32(returnParameter.Value) > 0)
                            {
                                Logger.Error("Error");
                                return null;
                            }
                            // The entity is constructed only after the return-code check passes. A
                            // rejected insert therefore returns null and never a half-filled
                            // object.
                            SeguimientoServicio3 seguimientoservicio3 = new SeguimientoServicio3();
                           			seguimientoservicio3.Id = id;
			seguimientoservicio3.Carpeta = carpeta;
			seguimientoservicio3.NumeroOficializacion = numerooficializacion;
			seguimientoservicio3.FechaOficializacion = fechaoficializacion;
			seguimientoservicio3.FechaCreacion = fechacreacion;
			seguimientoservicio3.UsuarioIdCreacion = usuarioidcreacion;
			seguimientoservicio3.FechaModificacion = fechamodificacion;
			seguimientoservicio3.UsuarioIdModificacion = usuarioidmodificacion;
			seguimientoservicio3.GrupoId = grupoid;
			seguimientoservicio3.Block = block;
			seguimientoservicio3.UserBlock = userblock;
			return seguimientoservicio3;
             }
            catch (Exception e)
            {
                setError(e, _message);
            }
            finally
            {

                closeConnection();
                closeCmd(sqlCommand);
                checkOK();
            }
            return null;
        }

        /// <summary>
        /// Passes all eleven values to the dynamic load procedure, which decides how each one
        /// filters. The method returns one entity per row, in reader order. The list is created
        /// before the try, so no matching rows gives an empty list and never null.
        /// </summary>
        public List<SeguimientoServicio3> selectBy(int id, string carpeta, string numerooficializacion, DateTime fechaoficializacion, DateTime fechacreacion, decimal usuarioidcreacion, DateTime fechamodificacion, decimal usuarioidmodificacion, decimal grupoid, int block, decimal userblock)
        {
            SqlDataReader dr = null;
             SqlCommand sqlCommand = null;
             List<SeguimientoServicio3> listaseguimientoservicio3 = new List<SeguimientoServicio3>();
            try
            {
                sqlCommand = getSqlCommandSP("sp_SeguimientoServicio3LoadDynamically");
                sqlCommand.Parameters.AddWithValue("@Id", id);
	                sqlCommand.Parameters.AddWithValue("@Carpeta", carpeta);
	                sqlCommand.Parameters.AddWithValue("@NumeroOficializacion", numerooficializacion);
	                sqlCommand.Parameters.AddWithValue("@FechaOficializacion", fechaoficializacion);
	                sqlCommand.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
	                sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioidcreacion);
	                sqlCommand.Parameters.AddWithValue("@FechaModificacion", fechamodificacion);
	                sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
	                sqlCommand.Parameters.AddWithValue("@GrupoId", grupoid);
	                sqlCommand.Parameters.AddWithValue("@Block", block);
	                sqlCommand.Parameters.AddWithValue("@UserBlock", userblock);
                      dr = sqlCommand.ExecuteReader();

                      while (dr.Read())
                      {
                          // Each row is mapped while the reader is positioned on it. The mapper
                          // reads columns by name, so the procedure must return every column the
                          // mapper expects.
                          SeguimientoServicio3 seguimientoservicio3 = loadSeguimientoServicio3(dr);
                          listaseguimientoservicio3.Add(seguimientoservicio3);
                      }
                      return listaseguimientoservicio3;
                }
            catch (Exception e)
            {
                 // After an exception the list is returned as built so far. If reading fails after
                 // three rows, for example, the caller receives those three entities and setError
                 // holds the exception.
                 setError(e, _message);
                 return listaseguimientoservicio3;
            }
            finally
            {

                // If getSqlCommandSP or ExecuteReader threw, dr is still null when closeDataReader
                // is called here, and sqlCommand may be null too.
                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
        }

        /// <summary>
        /// Returns every row from the load-all procedure. It has the same empty-list and
        /// partial-list behaviour as the filtered selectBy above.
        /// </summary>
        public List<SeguimientoServicio3> selectAll()
        {
            SqlDataReader dr = null;
             SqlCommand sqlCommand = null;
             List<SeguimientoServicio3> listaseguimientoservicio3 = new List<SeguimientoServicio3>();
            try
            {
               
                sqlCommand = getSqlCommandSP("sp_SeguimientoServicio3LoadAll");
                dr = sqlCommand.ExecuteReader();

                while (dr.Read())             
                {
                    SeguimientoServicio3 seguimientoservicio3 = loadSeguimientoServicio3(dr);
                    listaseguimientoservicio3.Add(seguimientoservicio3);
                }
                return listaseguimientoservicio3;
                 }
            catch (Exception e)
            {
                 setError(e, _message);
                 return listaseguimientoservicio3;
            }
            finally
            {

                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
        }

	          /// <summary>
	          /// Deletes by key alone and returns ExecuteNonQuery's result, or -1 once setError has
	          /// handled an exception.
	          /// </summary>
	          public int deleteById(int id)
             {
                 SqlCommand sqlCommand = null;
                    try
                    {
                        sqlCommand = getSqlCommandSP("sp_SeguimientoServicio3Delete");
                        sqlCommand.Parameters.AddWithValue("@Id", id);
                        return sqlCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                 setError(e, _message);

            }
            finally
            {

                closeConnection();
                closeCmd(sqlCommand);
                checkOK();
            }
            return -1;
        }

        /// <summary>
        /// Only the entity's Id is sent, and its other fields are ignored. A null entity throws
        /// inside the try, is handed to setError, and the method returns -1.
        /// </summary>
        public int delete(SeguimientoServicio3 seguimientoservicio3)
        {
            SqlCommand sqlCommand = null;
            try
            {

                sqlCommand = getSqlCommandSP("sp_SeguimientoServicio3Delete");
                sqlCommand.Parameters.AddWithValue("@Id", seguimientoservicio3.Id);
                return sqlCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                 setError(e, _message);
            }
            finally
            {

                closeConnection();
                closeCmd(sqlCommand);
                checkOK();
            }
            return -1;
        }
	       
    	      /// <summary>
    	      /// Maps at most the first row the load-by-key procedure returns; any further rows are
    	      /// left unread. Null means either that no row came back or that an exception went to
    	      /// setError.
    	      /// </summary>
    	      public SeguimientoServicio3 selectById(int id)
            {
                 SqlDataReader dr = null;
                    SqlCommand sqlCommand = null;

            try
            {
               
                        sqlCommand = getSqlCommandSP("sp_SeguimientoServicio3LoadByPrimaryKey");
                        sqlCommand.Parameters.AddWithValue("@Id", id);
                        dr = sqlCommand.ExecuteReader();

                        // Read returning true is what makes the row available to the mapper.
                        // Calling the mapper before Read would fail.
                        if (dr.Read())
                        {
                            return loadSeguimientoServicio3(dr);
                        }
                        return null;
            }
            catch (Exception e)
            {
                setError(e, _message);
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
            return null;
        }

      /// <summary>
      /// Uses the same load-by-key procedure as selectById but only checks whether a first row
      /// arrives, without mapping any columns. An exception also yields false, the same result as a
      /// missing row.
      /// </summary>
      public bool existById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;

            try
            {

                sqlCommand = getSqlCommandSP("sp_SeguimientoServicio3LoadByPrimaryKey");
                sqlCommand.Parameters.AddWithValue("@Id", id);
                dr = sqlCommand.ExecuteReader();

                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                setError(e, _message);
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
            return false;
        }
     
            /// <summary>
            /// Maps the reader's current row, so the caller must already have called Read and got
            /// true. A name that is not a column throws IndexOutOfRangeException, which the calling
            /// method's catch hands to setError. A DBNull column leaves that property at the value
            /// a new SeguimientoServicio3 starts with.
            /// </summary>
            public SeguimientoServicio3 loadSeguimientoServicio3(SqlDataReader dr)
            {
               	  SeguimientoServicio3 seguimientoservicio3 = new SeguimientoServicio3();
				             if(!Convert.IsDBNull(dr["Id"])){
				                                          // Convert.ToInt32 accepts any numeric column type
				                                          // whose value fits. A bigint above Int32.MaxValue
				                                          // would throw OverflowException instead of being
				                                          // truncated.
				                                          seguimientoservicio3.Id = Convert.ToInt32(dr["Id"]) ;
				             }
				
				             if(!Convert.IsDBNull(dr["Carpeta"])){
				                     // ToString keeps a text column's content as it is. For a
				                     // non-text column it gives that value's default string form.
				                     seguimientoservicio3.Carpeta = dr["Carpeta"].ToString() ;
				             }
				
				             if(!Convert.IsDBNull(dr["NumeroOficializacion"])){
				                     seguimientoservicio3.NumeroOficializacion = dr["NumeroOficializacion"].ToString() ;
				             }
				
				             if(!Convert.IsDBNull(dr["FechaOficializacion"])){
				                                           // Convert.ToDateTime takes the datetime the reader
				                                           // returns. A text column would be parsed with the
				                                           // current culture's date rules.
				                                           seguimientoservicio3.FechaOficializacion = Convert.ToDateTime(dr["FechaOficializacion"]) ;
				             }
				
				             if(!Convert.IsDBNull(dr["FechaCreacion"])){
				                                           seguimientoservicio3.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]) ;
				             }
				
				             if(!Convert.IsDBNull(dr["UsuarioIdCreacion"])){
				                                          // The creator, modifier, group and UserBlock values
				                                          // are read as decimal. This matches the decimal
				                                          // parameters used by create and the filtered
				                                          // selectBy.
				                                          seguimientoservicio3.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]) ;
				             }
				
				             if(!Convert.IsDBNull(dr["FechaModificacion"])){
				                                           seguimientoservicio3.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]) ;
				             }
				
				             if(!Convert.IsDBNull(dr["UsuarioIdModificacion"])){
				                                          seguimientoservicio3.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]) ;
				             }
				
				             if(!Convert.IsDBNull(dr["GrupoId"])){
				                                          seguimientoservicio3.GrupoId = Convert.ToDecimal(dr["GrupoId"]) ;
				             }
				
				             if(!Convert.IsDBNull(dr["Block"])){
				                                          // Block is the only column besides Id read as int,
				                                          // matching its int parameter in create and the
				                                          // filtered selectBy.
				                                          seguimientoservicio3.Block = Convert.ToInt32(dr["Block"]) ;
				             }
				
				             if(!Convert.IsDBNull(dr["UserBlock"])){
				                                          seguimientoservicio3.UserBlock = Convert.ToDecimal(dr["UserBlock"]) ;
				             }
				            return seguimientoservicio3;
                  }

  

       }
    }
