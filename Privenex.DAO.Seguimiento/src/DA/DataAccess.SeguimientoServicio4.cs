/*
 * Moves SeguimientoServicio4 rows, keyed by an int Id, to and from stored procedures, with one
 * procedure call per public method. Each method gets a command from the inherited getSqlCommandSP,
 * binds entity fields or arguments as named parameters, and executes it. In finally it calls
 * closeConnection, closeCmd, closeDataReader when a reader was opened, and checkOK, so these calls
 * follow success, early return and failure. Exceptions raised inside the try blocks go to setError
 * with _message and are replaced by -1, null, false or a possibly partial list. The list and
 * single-row readers convert rows through loadSeguimientoServicio4, and the form-based selectBy
 * hands its work to selectAll.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Privenex.Util.Log;
using Privenex.Persistence.Connection;
using System.Collections.Generic;
using Privenex.DAO.Seguimiento.Entities;

namespace Privenex.DAO.Seguimiento.DA
{
    /// <summary>
    /// Data-access class for SeguimientoServicio4 built on DaoBase. It follows the same command,
    /// cleanup and error pattern as SeguimientoReintegroDatosDA, with an int Id key and eleven
    /// columns.
    /// </summary>
    public class SeguimientoServicio4DA : DaoBase
    {
        #region Methods

        /// <summary>
        /// Create a seguimientoservicio4 in DataBase.
        /// </summary> 
        /// <param name="seguimientoservicio4">publi</param>
        public int insert(SeguimientoServicio4 seguimientoservicio4)
        {
            SqlCommand cmd = null;
            try
            {
                 cmd = getSqlCommandSP("sp_SeguimientoServicio4Insert");
                 
                 cmd.Parameters.AddWithValue("@Id", seguimientoservicio4 .Id );
                 

                 cmd.Parameters.AddWithValue("@Carpeta", seguimientoservicio4 .Carpeta );
                 

                 cmd.Parameters.AddWithValue("@NumeroOficializacion", seguimientoservicio4 .NumeroOficializacion );
                 

                 cmd.Parameters.AddWithValue("@FechaOficializacion", seguimientoservicio4 .FechaOficializacion );
                 

                 cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoservicio4 .FechaCreacion );
                 

                 cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoservicio4 .UsuarioIdCreacion );
                 

                 cmd.Parameters.AddWithValue("@FechaModificacion", seguimientoservicio4 .FechaModificacion );
                 

                 cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoservicio4 .UsuarioIdModificacion );
                 

                 cmd.Parameters.AddWithValue("@GrupoId", seguimientoservicio4 .GrupoId );
                 

                 cmd.Parameters.AddWithValue("@Block", seguimientoservicio4 .Block );
                 

                 cmd.Parameters.AddWithValue("@UserBlock", seguimientoservicio4 .UserBlock );
                 
            // The status is available only after execution, so it is read once ExecuteNonQuery has
            // returned.
            SqlParameter parReturn = cmd.Parameters.Add("@Return", SqlDbType.Int);
            parReturn.Direction = ParameterDirection.ReturnValue;

            cmd.ExecuteNonQuery();

            if (Convert.ToInt32(parReturn.Value) > 0)
            {
                Logger.Error("Error");
                return -1;
            }
            else
            {
                return Convert.ToInt32(parReturn.Value);
            }
            }
            catch (Exception ex)
            {
                // Nothing is returned from the catch, so control passes through finally to the
                // trailing return -1.
                setError(ex, _message);
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            return -1;
        }

        /// <summary>
        /// Update a seguimientoservicio4 in DataBase.
        /// </summary>
        /// <param name="seguimientoservicio4">publi</param>
        public int update(SeguimientoServicio4 seguimientoservicio4)
        {
            SqlCommand cmd = null;
            try
            {
                 cmd = getSqlCommandSP("sp_SeguimientoServicio4Update");
                 
                 cmd.Parameters.AddWithValue("@Id", seguimientoservicio4 .Id );
                 

                 cmd.Parameters.AddWithValue("@Carpeta", seguimientoservicio4 .Carpeta );
                 

                 cmd.Parameters.AddWithValue("@NumeroOficializacion", seguimientoservicio4 .NumeroOficializacion );
                 

                 cmd.Parameters.AddWithValue("@FechaOficializacion", seguimientoservicio4 .FechaOficializacion );
                 

                 cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoservicio4 .FechaCreacion );
                 

                 cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoservicio4 .UsuarioIdCreacion );
                 

                 cmd.Parameters.AddWithValue("@FechaModificacion", seguimientoservicio4 .FechaModificacion );
                 

                 cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoservicio4 .UsuarioIdModificacion );
                 

                 cmd.Parameters.AddWithValue("@GrupoId", seguimientoservicio4 .GrupoId );
                 

                 cmd.Parameters.AddWithValue("@Block", seguimientoservicio4 .Block );
                 

                 cmd.Parameters.AddWithValue("@UserBlock", seguimientoservicio4 .UserBlock );
                 

                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                setError(ex, _message);
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            return -1;
        }
 
        /// <param name="form">Crud</param>
        public virtual List<SeguimientoServicio4> selectBy(Privenex.Util.Crud.ICRUD form)
        {
            if(form != null){
                if(form.getID() == -1 &&  form.getID2() == -1){
                    return this.selectAll();
                }else{
                return this.selectAll();
                }
            }else{
                return this.selectAll();
            }
           
        }

      public static  List<SeguimientoServicio4> selectBy(int id1,int id2){
      return null;
      }
        /// <summary>
        /// Create a seguimientoservicio4 object in DataBase.
        /// </summary>
        public  SeguimientoServicio4 create(		 int id,		 string carpeta,		 string numerooficializacion,		 DateTime fechaoficializacion,		 DateTime fechacreacion,		 decimal usuarioidcreacion,		 DateTime fechamodificacion,		 decimal usuarioidmodificacion,		 decimal grupoid,		 int block,		 decimal userblock)
        {
            SqlCommand cmd = null;
            try
            {
                // Uses the same insert procedure as insert and checks its return value the same way.
                cmd = getSqlCommandSP("sp_SeguimientoServicio4Insert");
            
        	 cmd.Parameters.AddWithValue("@Id", id );    

			
             

        	 cmd.Parameters.AddWithValue("@Carpeta",carpeta);    

			
             

        	 cmd.Parameters.AddWithValue("@NumeroOficializacion",numerooficializacion);    

			
             

        	 cmd.Parameters.AddWithValue("@FechaOficializacion",fechaoficializacion);    

			
             

        	 cmd.Parameters.AddWithValue("@FechaCreacion",fechacreacion);    

			
             

        	 cmd.Parameters.AddWithValue("@UsuarioIdCreacion",usuarioidcreacion);    

			
             

        	 cmd.Parameters.AddWithValue("@FechaModificacion",fechamodificacion);    

			
             

        	 cmd.Parameters.AddWithValue("@UsuarioIdModificacion",usuarioidmodificacion);    

			
             

        	 cmd.Parameters.AddWithValue("@GrupoId",grupoid);    

			
             

        	 cmd.Parameters.AddWithValue("@Block",block);    

			
             

        	 cmd.Parameters.AddWithValue("@UserBlock",userblock);    

			
             
            SqlParameter parReturn = cmd.Parameters.Add("@Return", SqlDbType.Int);
            parReturn.Direction = ParameterDirection.ReturnValue;

            cmd.ExecuteNonQuery();

            // Here a positive status yields null, where insert maps the same status to -1.
            if (Convert.ToInt32(parReturn.Value) > 0)
            {
                Logger.Error("Error");
                return null;
            }

            // The entity mirrors the arguments exactly: block 1 and grupoid 7 become Block 1 and
            // GrupoId 7, whatever the procedure stored.
            SeguimientoServicio4 obj =  new SeguimientoServicio4();
            
			obj.Id = id;
            
			obj.Carpeta = carpeta;
            
			obj.NumeroOficializacion = numerooficializacion;
            
			obj.FechaOficializacion = fechaoficializacion;
            
			obj.FechaCreacion = fechacreacion;
            
			obj.UsuarioIdCreacion = usuarioidcreacion;
            
			obj.FechaModificacion = fechamodificacion;
            
			obj.UsuarioIdModificacion = usuarioidmodificacion;
            
			obj.GrupoId = grupoid;
            
			obj.Block = block;
            
			obj.UserBlock = userblock;
            
            return obj;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            // Reached only when the insert threw; the error was passed to setError first.
            return null;
        }

        /// <summary>
        /// Select seguimientoservicio4 object dynamically from DataBase.
        /// </summary>
        public List<SeguimientoServicio4> selectBy(		 int id,		 string carpeta,		 string numerooficializacion,		 DateTime fechaoficializacion,		 DateTime fechacreacion,		 decimal usuarioidcreacion,		 DateTime fechamodificacion,		 decimal usuarioidmodificacion,		 decimal grupoid,		 int block,		 decimal userblock)
        {
            
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoServicio4> lista = new List<SeguimientoServicio4>();
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoServicio4LoadDynamically");
            
        	 cmd.Parameters.AddWithValue("@Id", id );
              

             	 cmd.Parameters.AddWithValue("@Carpeta", carpeta );
              

             	 cmd.Parameters.AddWithValue("@NumeroOficializacion", numerooficializacion );
              

             	 cmd.Parameters.AddWithValue("@FechaOficializacion", fechaoficializacion );
              

             	 cmd.Parameters.AddWithValue("@FechaCreacion", fechacreacion );
              

             	 cmd.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioidcreacion );
              

             	 cmd.Parameters.AddWithValue("@FechaModificacion", fechamodificacion );
              

             	 cmd.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion );
              

             	 cmd.Parameters.AddWithValue("@GrupoId", grupoid );
              

             	 cmd.Parameters.AddWithValue("@Block", block );
              

             	 cmd.Parameters.AddWithValue("@UserBlock", userblock );
              

            
            dr = cmd.ExecuteReader();
            while (dr.Read()){
                    SeguimientoServicio4 seguimientoservicio4 = loadSeguimientoServicio4(dr);
                    lista.Add(seguimientoservicio4);
            }
            return lista;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return lista;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }


        /// <summary>
        /// publi
        /// </summary>
        public List<SeguimientoServicio4> selectAll()
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoServicio4> lista = new List<SeguimientoServicio4>();
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoServicio4LoadAll");
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoServicio4 seguimientoservicio4 = loadSeguimientoServicio4(dr);
                    lista.Add(seguimientoservicio4);
                }
                return lista;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return lista;
            }
            finally { closeConnection();
            closeCmd(cmd);
            closeDataReader(dr);
            checkOK();}
        }

    /// <summary>
    /// publi
    /// </summary>
    public int deleteById( int id) 
    {
        SqlCommand cmd = null;
        try
        {
            cmd = getSqlCommandSP("sp_SeguimientoServicio4Delete");
            
        	 cmd.Parameters.AddWithValue("@Id", id );
              
            return cmd.ExecuteNonQuery();

        }
        catch (Exception ex)
        {
            setError(ex, _message);
            return -1;
        }
        finally
        {
            closeConnection();
            closeCmd(cmd);
            checkOK();
        }
    }

    /// <summary>
    /// publi
    /// </summary>
    public int delete(SeguimientoServicio4 seguimientoservicio4)
    {
        SqlCommand cmd = null;
        try
        {
            cmd = getSqlCommandSP("sp_SeguimientoServicio4Delete");
            
        	 cmd.Parameters.AddWithValue("@Id", seguimientoservicio4 .Id );
              
            return cmd.ExecuteNonQuery();

        }
        catch (Exception ex)
        {
            setError(ex, _message);
            return -1;
        }
        finally
        {
            closeConnection();
            closeCmd(cmd);
            checkOK();
        }
    }

    /// <summary>
    /// publi
    /// </summary>
    public SeguimientoServicio4 selectById( int id) 
    {
        SqlDataReader dr = null;
        SqlCommand cmd = null;
        try
        {
        cmd = getSqlCommandSP("sp_SeguimientoServicio4LoadByPrimaryKey");
            
        	 cmd.Parameters.AddWithValue("@Id", id );
              
             dr = cmd.ExecuteReader();
             if (dr.Read())
             {
                 return loadSeguimientoServicio4(dr);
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
             closeCmd(cmd);
             closeDataReader(dr);
             checkOK();
         }
     }

    /// <summary>
    /// Same key lookup as selectById, but it only tests for a first row and maps nothing, so
    /// conversion errors cannot arise. False stands for both no row and a failed call.
    /// </summary>
    public bool existById( int id) 
    {
        SqlDataReader dr = null;
        SqlCommand cmd = null;
        try
        {
        cmd = getSqlCommandSP("sp_SeguimientoServicio4LoadByPrimaryKey");
            
        	 cmd.Parameters.AddWithValue("@Id", id );
              
             dr = cmd.ExecuteReader();
             if (dr.Read())
             {
                 return true;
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
             closeCmd(cmd);
             closeDataReader(dr);
             checkOK();
         }
     }
        /// <summary>
        /// Load a SeguimientoServicio4Entity entity from database.
        /// </summary>
        /// <param name="dr">DataReader</param>
        public SeguimientoServicio4 loadSeguimientoServicio4(SqlDataReader dr)
        {
            SeguimientoServicio4 seguimientoservicio4 = new SeguimientoServicio4();
                      
			if(!Convert.IsDBNull(dr["Id"])){
				seguimientoservicio4.Id= Convert.ToInt32(dr["Id"]);
			}
			                      
			if(!Convert.IsDBNull(dr["Carpeta"])){
				seguimientoservicio4.Carpeta= dr["Carpeta"].ToString();
			}
			                      
			if(!Convert.IsDBNull(dr["NumeroOficializacion"])){
				seguimientoservicio4.NumeroOficializacion= dr["NumeroOficializacion"].ToString();
			}
			                      
			if(!Convert.IsDBNull(dr["FechaOficializacion"])){
				seguimientoservicio4.FechaOficializacion= Convert.ToDateTime(dr["FechaOficializacion"]);
			}
			                      
			if(!Convert.IsDBNull(dr["FechaCreacion"])){
				seguimientoservicio4.FechaCreacion= Convert.ToDateTime(dr["FechaCreacion"]);
			}
			                      
			if(!Convert.IsDBNull(dr["UsuarioIdCreacion"])){
				seguimientoservicio4.UsuarioIdCreacion= Convert.ToDecimal(dr["UsuarioIdCreacion"]);
			}
			                      
			if(!Convert.IsDBNull(dr["FechaModificacion"])){
				seguimientoservicio4.FechaModificacion= Convert.ToDateTime(dr["FechaModificacion"]);
			}
			                      
			if(!Convert.IsDBNull(dr["UsuarioIdModificacion"])){
				seguimientoservicio4.UsuarioIdModificacion= Convert.ToDecimal(dr["UsuarioIdModificacion"]);
			}
			                      
			if(!Convert.IsDBNull(dr["GrupoId"])){
				seguimientoservicio4.GrupoId= Convert.ToDecimal(dr["GrupoId"]);
			}
			                      
			if(!Convert.IsDBNull(dr["Block"])){
				seguimientoservicio4.Block= Convert.ToInt32(dr["Block"]);
			}
			                      
			if(!Convert.IsDBNull(dr["UserBlock"])){
				seguimientoservicio4.UserBlock= Convert.ToDecimal(dr["UserBlock"]);
			}
			            return seguimientoservicio4;
        }



        #endregion Methods
    }
}
