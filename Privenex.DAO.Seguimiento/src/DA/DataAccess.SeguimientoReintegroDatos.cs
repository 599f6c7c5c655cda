/*
 * Moves SeguimientoReintegroDatos rows, keyed by Despacho, to and from stored procedures, with one
 * procedure call per public method. Each method gets a command from the inherited getSqlCommandSP,
 * binds entity fields or arguments as named parameters, and runs it. In a finally block it then
 * calls closeConnection, closeCmd, closeDataReader where a reader was opened, and checkOK, so
 * these calls follow success, an early return and failure alike. Exceptions raised inside the try
 * blocks go to setError with the inherited _message and are not rethrown; the caller gets -1,
 * null, false or a possibly partial list instead. The list and single-row readers build entities
 * through loadSeguimientoReintegroDatos, the only code here that reads columns by name.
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
    /// Data-access class for SeguimientoReintegroDatos built on DaoBase. It relies on the inherited
    /// getSqlCommandSP, setError, the close helpers, checkOK and the _message field in every
    /// method.
    /// </summary>
    public class SeguimientoReintegroDatosDA : DaoBase
    {
        #region Methods

        /// <summary>
        /// Create a seguimientoreintegrodatos in DataBase.
        /// </summary> 
        /// <param name="seguimientoreintegrodatos">publi</param>
        public int insert(SeguimientoReintegroDatos seguimientoreintegrodatos)
        {
            SqlCommand cmd = null;
            try
            {
                 cmd = getSqlCommandSP("sp_SeguimientoReintegroDatosInsert");
                 
                 cmd.Parameters.AddWithValue("@Despacho", seguimientoreintegrodatos .Despacho );
                 

                 cmd.Parameters.AddWithValue("@ObservacionReintegro", seguimientoreintegrodatos .ObservacionReintegro );
                 

                 cmd.Parameters.AddWithValue("@IdEstadoReintegro", seguimientoreintegrodatos .IdEstadoReintegro );
                 

                 cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoreintegrodatos .FechaCreacion );
                 

                 cmd.Parameters.AddWithValue("@FechaActualizado", seguimientoreintegrodatos .FechaActualizado );
                 

                 cmd.Parameters.AddWithValue("@FechaModificado", seguimientoreintegrodatos .FechaModificado );
                 
            // The status is filled in only when the command has run, so it is read after
            // ExecuteNonQuery and not before.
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
                // Runs on every exit, including the returns inside try, so these calls are made
                // before the caller receives any result.
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            return -1;
        }

        /// <summary>
        /// Update a seguimientoreintegrodatos in DataBase.
        /// </summary>
        /// <param name="seguimientoreintegrodatos">publi</param>
        public int update(SeguimientoReintegroDatos seguimientoreintegrodatos)
        {
            SqlCommand cmd = null;
            try
            {
                 cmd = getSqlCommandSP("sp_SeguimientoReintegroDatosUpdate");
                 
                 cmd.Parameters.AddWithValue("@Despacho", seguimientoreintegrodatos .Despacho );
                 

                 cmd.Parameters.AddWithValue("@ObservacionReintegro", seguimientoreintegrodatos .ObservacionReintegro );
                 

                 cmd.Parameters.AddWithValue("@IdEstadoReintegro", seguimientoreintegrodatos .IdEstadoReintegro );
                 

                 cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoreintegrodatos .FechaCreacion );
                 

                 cmd.Parameters.AddWithValue("@FechaActualizado", seguimientoreintegrodatos .FechaActualizado );
                 

                 cmd.Parameters.AddWithValue("@FechaModificado", seguimientoreintegrodatos .FechaModificado );
                 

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

        /// <summary>
        /// Create a seguimientoreintegrodatos object in DataBase.
        /// </summary>
        public  SeguimientoReintegroDatos create(		 string despacho,		 string observacionreintegro,		 int idestadoreintegro,		 DateTime fechacreacion,		 DateTime fechaactualizado,		 DateTime fechamodificado)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoReintegroDatosInsert");
            
        	 cmd.Parameters.AddWithValue("@Despacho",despacho);    

			
             

        	 cmd.Parameters.AddWithValue("@ObservacionReintegro",observacionreintegro);    

			
             

        	 cmd.Parameters.AddWithValue("@IdEstadoReintegro",idestadoreintegro);    

			
             

        	 cmd.Parameters.AddWithValue("@FechaCreacion",fechacreacion);    

			
             

        	 cmd.Parameters.AddWithValue("@FechaActualizado",fechaactualizado);    

			
             

        	 cmd.Parameters.AddWithValue("@FechaModificado",fechamodificado);    

			
             
            SqlParameter parReturn = cmd.Parameters.Add("@Return", SqlDbType.Int);
            parReturn.Direction = ParameterDirection.ReturnValue;

            cmd.ExecuteNonQuery();

            // The entity mirrors the arguments, so a value the procedure stores differently is not
            // reflected here.
            SeguimientoReintegroDatos obj =  new SeguimientoReintegroDatos();
            
			obj.Despacho = despacho;
            
			obj.ObservacionReintegro = observacionreintegro;
            
			obj.IdEstadoReintegro = idestadoreintegro;
            
			obj.FechaCreacion = fechacreacion;
            
			obj.FechaActualizado = fechaactualizado;
            
			obj.FechaModificado = fechamodificado;
            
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
            return null;
        }

        /// <summary>
        /// Select seguimientoreintegrodatos object dynamically from DataBase.
        /// </summary>
        public List<SeguimientoReintegroDatos> selectBy(		 string despacho,		 string observacionreintegro,		 int idestadoreintegro,		 DateTime fechacreacion,		 DateTime fechaactualizado,		 DateTime fechamodificado)
        {
            
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoReintegroDatos> lista = new List<SeguimientoReintegroDatos>();
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoReintegroDatosLoadDynamically");
            
        	 cmd.Parameters.AddWithValue("@Despacho", despacho );
              

             	 cmd.Parameters.AddWithValue("@ObservacionReintegro", observacionreintegro );
              

             	 cmd.Parameters.AddWithValue("@IdEstadoReintegro", idestadoreintegro );
              

             	 cmd.Parameters.AddWithValue("@FechaCreacion", fechacreacion );
              

             	 cmd.Parameters.AddWithValue("@FechaActualizado", fechaactualizado );
              

             	 cmd.Parameters.AddWithValue("@FechaModificado", fechamodificado );
              

            
            dr = cmd.ExecuteReader();
            while (dr.Read()){
                    SeguimientoReintegroDatos seguimientoreintegrodatos = loadSeguimientoReintegroDatos(dr);
                    lista.Add(seguimientoreintegrodatos);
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
        public List<SeguimientoReintegroDatos> selectAll()
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoReintegroDatos> lista = new List<SeguimientoReintegroDatos>();
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoReintegroDatosLoadAll");
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoReintegroDatos seguimientoreintegrodatos = loadSeguimientoReintegroDatos(dr);
                    lista.Add(seguimientoreintegrodatos);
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
    public int deleteById( string despacho) 
    {
        SqlCommand cmd = null;
        try
        {
            cmd = getSqlCommandSP("sp_SeguimientoReintegroDatosDelete");
            
        	 cmd.Parameters.AddWithValue("@Despacho", despacho );
              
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
    public int delete(SeguimientoReintegroDatos seguimientoreintegrodatos)
    {
        SqlCommand cmd = null;
        try
        {
            cmd = getSqlCommandSP("sp_SeguimientoReintegroDatosDelete");
            
        	 cmd.Parameters.AddWithValue("@Despacho", seguimientoreintegrodatos .Despacho );
              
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
    public SeguimientoReintegroDatos selectById( string despacho) 
    {
        SqlDataReader dr = null;
        SqlCommand cmd = null;
        try
        {
        cmd = getSqlCommandSP("sp_SeguimientoReintegroDatosLoadByPrimaryKey");
            
        	 cmd.Parameters.AddWithValue("@Despacho", despacho );
              
             dr = cmd.ExecuteReader();
             if (dr.Read())
             {
                 return loadSeguimientoReintegroDatos(dr);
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
    /// Runs the same key lookup as selectById but only tests whether a first row exists, without
    /// mapping it, so column conversion cannot fail here. False covers both no row and a failed
    /// call.
    /// </summary>
    public bool existById( string despacho) 
    {
        SqlDataReader dr = null;
        SqlCommand cmd = null;
        try
        {
        cmd = getSqlCommandSP("sp_SeguimientoReintegroDatosLoadByPrimaryKey");
            
        	 cmd.Parameters.AddWithValue("@Despacho", despacho );
              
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
        /// Load a SeguimientoReintegroDatosEntity entity from database.
        /// </summary>
        /// <param name="dr">DataReader</param>
        public SeguimientoReintegroDatos loadSeguimientoReintegroDatos(SqlDataReader dr)
        {
            SeguimientoReintegroDatos seguimientoreintegrodatos = new SeguimientoReintegroDatos();
                      
			if(!Convert.IsDBNull(dr["Despacho"])){
				seguimientoreintegrodatos.Despacho= dr["Despacho"].ToString();
			}
			                      
			if(!Convert.IsDBNull(dr["ObservacionReintegro"])){
				seguimientoreintegrodatos.ObservacionReintegro= dr["ObservacionReintegro"].ToString();
			}
			                      
			if(!Convert.IsDBNull(dr["IdEstadoReintegro"])){
				seguimientoreintegrodatos.IdEstadoReintegro= Convert.ToInt32(dr["IdEstadoReintegro"]);
			}
			                      
			if(!Convert.IsDBNull(dr["FechaCreacion"])){
				seguimientoreintegrodatos.FechaCreacion= Convert.ToDateTime(dr["FechaCreacion"]);
			}
			                      
			if(!Convert.IsDBNull(dr["FechaActualizado"])){
				seguimientoreintegrodatos.FechaActualizado= Convert.ToDateTime(dr["FechaActualizado"]);
			}
			                      
			if(!Convert.IsDBNull(dr["FechaModificado"])){
				seguimientoreintegrodatos.FechaModificado= Convert.ToDateTime(dr["FechaModificado"]);
			}
			            return seguimientoreintegrodatos;
        }



        #endregion Methods


}
}
