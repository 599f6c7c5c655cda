/*
 * Provides data access for DemorasObservaciones rows through stored procedures named
 * sp_DemorasObservaciones*. Every method follows the same pattern: it gets a command from the
 * DaoBase helper getSqlCommandSP, binds parameters, and runs it. Exceptions go to setError, and
 * the finally block calls closeConnection, closeCmd, closeDataReader where there is a reader, and
 * then checkOK. Failure shows up as a sentinel value (-1, null, false or a possibly partial list),
 * never as a thrown exception, and loadDemorasObservaciones maps each reader row to an entity.
 */
using System;
using System.Collections.Generic;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Log;
using System.Data.SqlClient;
using System.Data;


using System.Windows.Forms;

using Privenex.Persistence.Connection;
namespace Privenex.DAO.Seguimiento.DA
{
    /// <summary>
    /// Keeps no state of its own; the connection, command helpers, Logger and _message all come
    /// from DaoBase.
    /// </summary>
    public class DemorasObservacionesDA:DaoBase
    {

        /// <summary>
        /// Inserta un registro en la BD 
        /// </summary>
        /// <param name="demorasobservaciones"></param>
        /// <returns></returns>
        public int insert(DemorasObservaciones demorasobservaciones)
        {
            SqlCommand cmd = null;

            try
            {
                // The caller supplies the Id; the insert procedure does not generate it here.
                cmd = getSqlCommandSP("sp_DemorasObservacionesInsert");
                cmd.Parameters.AddWithValue("@Id", demorasobservaciones.Id);
                cmd.Parameters.AddWithValue("@IdDemora", demorasobservaciones.IdDemora);
                cmd.Parameters.AddWithValue("@Observaciones", demorasobservaciones.Observaciones);
                // The procedure's RETURN value is captured as a ReturnValue parameter and is read
                // only after ExecuteNonQuery completes.
                SqlParameter spReturn = cmd.Parameters.Add("@Return", SqlDbType.Int);
                spReturn.Direction = ParameterDirection.ReturnValue; 

                cmd.ExecuteNonQuery();

                // A positive return code from the procedure means failure here, so a return of 1
                // becomes -1.
                if (Convert.ToInt32(spReturn.Value) > 0)
                {
                    Logger.Error("Error");
                    return -1;
                }
                // A return of 0 or less is passed straight through, so success is normally 0 and
                // not a new key or a row count.
                return Convert.ToInt32(spReturn.Value);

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
            // Reached only when the catch ran, because the try block always returns.
            return -1;
        }
        /// <summary>
        /// Actualiza un registro en la BD
        /// </summary>
        /// <param name="demorasobservaciones"></param>
        /// <returns></returns>
        public int update(DemorasObservaciones demorasobservaciones)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_DemorasObservacionesUpdate");
                cmd.Parameters.AddWithValue("@Id", demorasobservaciones.Id);
                cmd.Parameters.AddWithValue("@IdDemora", demorasobservaciones.IdDemora);
                cmd.Parameters.AddWithValue("@Observaciones", demorasobservaciones.Observaciones);

                // Returns the number of rows affected, so 0 means no row matched the Id, and -1 is
                // returned after an exception.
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
        /// Inserta  un registro en la BD
        /// </summary>
        /// <param name="id"></param>
        /// <param name="IdDemora"></param>
        /// <param name="observaciones"></param>
        /// <returns></returns>
        public DemorasObservaciones create(int id, int IdDemora, string observaciones)
        {
            SqlCommand cmd = null;

            try
            {
                // Runs the same insert procedure as insert, but returns an entity built from the
                // arguments instead of the return code.
                cmd = getSqlCommandSP("sp_DemorasObservacionesInsert");
                cmd.Parameters.AddWithValue("@Id", id);
                cmd.Parameters.AddWithValue("@IdDemora", IdDemora);
                cmd.Parameters.AddWithValue("@Observaciones", observaciones);
                SqlParameter spReturn = cmd.Parameters.Add("@Return", SqlDbType.Int);
                spReturn.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                // As in insert, a positive return code counts as failure and gives null.
                if (Convert.ToInt32(spReturn.Value) > 0)
                {
                    Logger.Error("Error");
                    return null;
                }
                // The entity is filled from the arguments, not read back from the database, so it
                // holds exactly the values that were sent.
                DemorasObservaciones demorasobservaciones = new DemorasObservaciones();
                demorasobservaciones.Id = id;
                demorasobservaciones.IdDemora = IdDemora;
                demorasobservaciones.Observaciones = observaciones;
                return demorasobservaciones ;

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
                checkOK();
            }
        }


        /// <summary>
        /// Obtiene un registro de la BD
        /// </summary>
        /// <param name="id"></param>
        /// <param name="IdDemora"></param>
        /// <param name="observaciones"></param>
        /// <returns></returns>
         public List<DemorasObservaciones> selectBy(int? id, int? IdDemora, string observaciones)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            // The list is created before the try so that the catch can return the rows read before
            // a failure. The result can therefore be partial and not empty.
            List<DemorasObservaciones> lst = new List<DemorasObservaciones>();

            try
            {
                cmd = getSqlCommandSP("sp_DemorasObservacionesLoadDynamically");
                // A null filter is sent as DBNull so that the procedure always receives all three
                // parameters, with NULL for the ones the caller left out.
                if (id != null)
                {
                    cmd.Parameters.AddWithValue("@Id", id.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                }
                if (IdDemora != null)
                {
                    cmd.Parameters.AddWithValue("@IdDemora", IdDemora.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@IdDemora", DBNull.Value);
                }
                if (observaciones != null)
                {
                    cmd.Parameters.AddWithValue("@Observaciones", observaciones);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Observaciones", DBNull.Value);
                }
                // Each row is mapped through loadDemorasObservaciones in reader order, and no
                // matching rows gives an empty list.
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    DemorasObservaciones demorasobservaciones=loadDemorasObservaciones(dr);
                    lst.Add(demorasobservaciones);
                }
                return lst;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                // The caller cannot tell a failed read from a short result, because both return a
                // list.
                return lst;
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
        /// Obtiene todos los registros de la BD
        /// </summary>
        /// <returns></returns>
         public List<DemorasObservaciones> selectAll()
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<DemorasObservaciones> lst = new List<DemorasObservaciones>();
            try
            {                
                cmd = getSqlCommandSP("sp_DemorasObservacionesLoadAll");
                // Takes no parameters; the procedure decides which rows come back and in what
                // order.
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                   DemorasObservaciones demorasobservaciones=loadDemorasObservaciones(dr);
                    lst.Add(demorasobservaciones);
                }
                return lst;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return lst;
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
        /// Elimina un registro de la BD
        /// </summary>
        ///  <param name="id"></param>
        /// <returns></returns>
        public int deleteById(int id)
        {
            SqlCommand cmd = null;
            
            try
            {
                // Returns the rows affected by the delete procedure, so 0 means the Id was not
                // found, and -1 is returned after an exception.
                cmd = getSqlCommandSP("sp_DemorasObservacionesDelete");
                cmd.Parameters.AddWithValue("@Id", id);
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
        /// Elimina un registro de la BD
        /// </summary>
        /// <param name="demorasobservaciones"></param>
        /// <returns></returns>
          public int delete(DemorasObservaciones demorasobservaciones)
        {
            SqlCommand cmd = null;
            
            try
            {
                // Only the entity's Id is used, so this behaves like
                // deleteById(demorasobservaciones.Id), and a null entity goes to the catch and
                // returns -1.
                cmd = getSqlCommandSP("sp_DemorasObservacionesDelete");
                cmd.Parameters.AddWithValue("@Id", demorasobservaciones.Id);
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
        /// Obtener un registro de la BD 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DemorasObservaciones selectById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {               
                
                cmd = getSqlCommandSP("sp_DemorasObservacionesLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Id", id);
                dr = cmd.ExecuteReader();
                // Only the first row is mapped; any further rows returned by the procedure are
                // ignored.
                if (dr.Read())
                {                    
                    return loadDemorasObservaciones(dr);
                }
                // Null here means no row was found, and the catch also returns null, so the two
                // cases look the same to the caller.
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
        /// Verifica si un registro está en la BD 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool existById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_DemorasObservacionesLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Id", id);
                dr = cmd.ExecuteReader();
                // Uses the load-by-key procedure and checks only whether a first row exists,
                // without mapping it.
                if (dr.Read())
                {
                    return true;  
                }
                return false;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                // An error gives false, the same as a missing row.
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
        /// Carga los datos en demorasobservaciones entity
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public  DemorasObservaciones loadDemorasObservaciones(SqlDataReader dr)
        {
            DemorasObservaciones demorasobservaciones=new DemorasObservaciones();
            // Columns are read by name, so the reader must contain Id, IdDemora and Observaciones
            // or the indexer throws. A NULL column leaves the entity's default value unchanged.
            if (!Convert.IsDBNull(dr["Id"])) 
	         {demorasobservaciones.Id = Convert.ToInt32(dr["Id"]);}
            
	    
		    if (!Convert.IsDBNull(dr["IdDemora"])) 
	         {demorasobservaciones.IdDemora = Convert.ToInt32(dr["IdDemora"]);}
	    
		    // Converted with ToString, so any non-null column type becomes text.
		    if (!Convert.IsDBNull(dr["Observaciones"])) 
	         {demorasobservaciones.Observaciones = dr["Observaciones"].ToString();}
	        

           // Public, so other code holding an open reader positioned on a row can reuse the same
           // mapping.
           return demorasobservaciones;
        }

        
    }

}
