/*
 * Reads and writes AgentesDocumentos records through stored procedures, with one command per call.
 * The data-access methods build a command with getSqlCommandSP, bind parameters by name, execute
 * it, and turn each result row into an object with loadAgentesDocumentos. An exception thrown
 * inside the try block is passed to setError with the inherited _message. The method then returns
 * a fallback result instead: an empty or partly filled list, null, false or -1. The finally block
 * runs closeConnection, closeCmd, closeDataReader when a reader was used, and then checkOK, in
 * that order. create chains into selectById, so one call to it runs two procedures in sequence.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Privenex.Util.Log;
using Privenex.Util.Crud;
using Privenex.Persistence.Connection;
using TalsaNia.Dao.DTO;
using TalsaNia.Dao;

namespace TalsaNia.Dao.DTO
{
    /// <summary>
    /// Holds no fields of its own; every method relies on the command, error and cleanup helpers
    /// and the _message field inherited from DaoBase.
    /// </summary>
    public class AgentesDocumentosDA : DaoBase
    {
        /// <summary>
        /// selectByIdAgente
        /// </summary>
        /// <returns></returns>
        public List<AgentesDocumentos> selectByIdAgente(
            decimal idagente
            )
        {
            // Declared before the try so the finally block can pass them to the cleanup helpers
            // even when getSqlCommandSP or ExecuteReader throws, in which case they are still
            // null.
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            // Created before the try so the catch can return whatever rows were read before a
            // failure; the caller gets an empty list both when the agent has no documents and when
            // the query fails at once.
            List<AgentesDocumentos> list = new List<AgentesDocumentos>();
            try
            {
                cmd = getSqlCommandSP("sp_AgentesDocumentosLoadDynamically");
                cmd.Parameters.AddWithValue("@GeneradorId", DBNull.Value);

                // Only the agent id carries a value; every other argument of the dynamic load
                // procedure is sent as DBNull.Value.
                cmd.Parameters.AddWithValue("@IdAgente", idagente);

                cmd.Parameters.AddWithValue("@IdEmpresa", DBNull.Value);
                cmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                cmd.Parameters.AddWithValue("@Referencia", DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaOriginal", DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaCopia", DBNull.Value);
                cmd.Parameters.AddWithValue("@IdTipoDocumento", DBNull.Value);
                cmd.Parameters.AddWithValue("@RootPath", DBNull.Value);
                cmd.Parameters.AddWithValue("@Path", DBNull.Value);
                cmd.Parameters.AddWithValue("@Md5", DBNull.Value);
                cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Each Read advances to the next row and loadAgentesDocumentos copies that
                    // row's columns, so items are appended in the order the procedure returns
                    // them.
                    AgentesDocumentos item = loadAgentesDocumentos(dr);
                    list.Add(item);
                }
                return list;
            }
            catch (Exception e)
            {
                // If the failure comes after some rows were added, the returned list holds just
                // those rows.
                setError(e, _message);
                return list;
            }
            finally
            {
                // These run after the return value has been computed, so the list handed back is
                // already complete before any cleanup happens.
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }

        /// <summary>
        /// insert
        /// </summary>
        /// <returns></returns>
        public decimal insert(
             AgentesDocumentos agentesdocumentos)
        {
            SqlCommand cmd = null;
            try
            {
                // The procedure's new key comes back in an output parameter and its status in the
                // return value; both are read only after ExecuteNonQuery has finished.
                cmd = getSqlCommandSP("sp_AgentesDocumentosInsert");

                // Out parameters
                SqlParameter p_GeneradorId = cmd.Parameters.Add("@GeneradorId", System.Data.SqlDbType.Int);
                // Typed as Int, so the generated key is read back as a 32-bit integer even though
                // GeneradorId is handled as decimal elsewhere in this class.
                p_GeneradorId.Direction = ParameterDirection.Output;

                cmd.Parameters.AddWithValue("@IdAgente", agentesdocumentos.IdAgente);
                cmd.Parameters.AddWithValue("@IdEmpresa", agentesdocumentos.IdEmpresa);
                cmd.Parameters.AddWithValue("@Nombre", agentesdocumentos.Nombre);
                cmd.Parameters.AddWithValue("@Referencia", agentesdocumentos.Referencia);
                cmd.Parameters.AddWithValue("@FechaOriginal", agentesdocumentos.FechaOriginal);
                cmd.Parameters.AddWithValue("@FechaCopia", agentesdocumentos.FechaCopia);
                cmd.Parameters.AddWithValue("@IdTipoDocumento", agentesdocumentos.IdTipoDocumento);
                cmd.Parameters.AddWithValue("@RootPath", agentesdocumentos.RootPath);
                cmd.Parameters.AddWithValue("@Path", agentesdocumentos.Path);
                cmd.Parameters.AddWithValue("@Md5", agentesdocumentos.Md5);
                cmd.Parameters.AddWithValue("@Descripcion", agentesdocumentos.Descripcion);
                // A ReturnValue parameter receives the procedure's RETURN status; its Value is
                // only meaningful once execution completes.
                SqlParameter _Return = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                _Return.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                // A return value above zero counts as a reported failure: the method logs it and
                // returns -1 without touching the passed object. Zero or a negative value counts
                // as success. Example: a status of 0 with output 57 sets
                // agentesdocumentos.GeneradorId to 57 and returns 57.
                if (Convert.ToInt32(_Return.Value) > 0)
                {
                    Logger.Error("Error");
                    return -1;
                }
                agentesdocumentos.GeneradorId = Convert.ToInt32(p_GeneradorId.Value);
                return agentesdocumentos.GeneradorId;

            }
            catch (Exception e)
            {
                setError(e, _message);
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            // Reached only after an exception, since every path through the try returns; the
            // passed object's GeneradorId is then left as it was.
            return -1;
        }

        /// <summary>
        /// Update AgentesDocumentos
        /// </summary>
        /// <returns>Retorna la cantidad de registros afectado por el SP PROC</returns>
        public int update(AgentesDocumentos agentesdocumentos)
        {
            SqlCommand cmd = null;

            try
            {
                // All twelve fields of the object are sent, GeneradorId first.
                cmd = getSqlCommandSP("sp_AgentesDocumentosUpdate");
                cmd.Parameters.AddWithValue("@GeneradorId", agentesdocumentos.GeneradorId);
                cmd.Parameters.AddWithValue("@IdAgente", agentesdocumentos.IdAgente);
                cmd.Parameters.AddWithValue("@IdEmpresa", agentesdocumentos.IdEmpresa);
                cmd.Parameters.AddWithValue("@Nombre", agentesdocumentos.Nombre);
                cmd.Parameters.AddWithValue("@Referencia", agentesdocumentos.Referencia);
                cmd.Parameters.AddWithValue("@FechaOriginal", agentesdocumentos.FechaOriginal);
                cmd.Parameters.AddWithValue("@FechaCopia", agentesdocumentos.FechaCopia);
                cmd.Parameters.AddWithValue("@IdTipoDocumento", agentesdocumentos.IdTipoDocumento);
                cmd.Parameters.AddWithValue("@RootPath", agentesdocumentos.RootPath);
                cmd.Parameters.AddWithValue("@Path", agentesdocumentos.Path);
                cmd.Parameters.AddWithValue("@Md5", agentesdocumentos.Md5);
                cmd.Parameters.AddWithValue("@Descripcion", agentesdocumentos.Descripcion);
                // The count is whatever ExecuteNonQuery reports; ADO.NET gives -1 when the
                // procedure suppresses row counts, which is the same value this method returns
                // after an exception.
                return cmd.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                setError(e, _message);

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
        /// selectBy
        /// </summary>
        /// <returns></returns>
        public List<AgentesDocumentos> selectBy(ICRUD form)
        {
            if (form == null)
                return selectAll();
            if (form.getID() == -1 && form.getID2() == -1)
                return selectAll();
            return selectAll();
        }
        /// <summary>
        /// selectBy
        /// </summary>
        /// <returns></returns>
        public static List<AgentesDocumentos> selectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary> 
        /// Function create
        /// </summary> 
        /// <returns></returns>
        public AgentesDocumentos create(
                decimal generadorid, 
                decimal idagente, 
                decimal idempresa, 
                string nombre, 
                string referencia, 
                DateTime fechaoriginal, 
                DateTime fechacopia, 
                int idtipodocumento, 
                string rootpath, 
                string path, 
                string md5, 
                string descripcion 
               )
        {
            SqlCommand cmd = null;
            try
            {
                // Runs the same insert procedure as insert, with values passed as arguments
                // instead of read from an object.
                cmd = getSqlCommandSP("sp_AgentesDocumentosInsert");

                // Out parameters
                SqlParameter p_GeneradorId = cmd.Parameters.Add("@GeneradorId", System.Data.SqlDbType.Int);
                p_GeneradorId.Direction = ParameterDirection.Output;

                cmd.Parameters.AddWithValue("@IdAgente", idagente);
                cmd.Parameters.AddWithValue("@IdEmpresa", idempresa);
                cmd.Parameters.AddWithValue("@Nombre", nombre);
                cmd.Parameters.AddWithValue("@Referencia", referencia);
                cmd.Parameters.AddWithValue("@FechaOriginal", fechaoriginal);
                cmd.Parameters.AddWithValue("@FechaCopia", fechacopia);
                cmd.Parameters.AddWithValue("@IdTipoDocumento", idtipodocumento);
                cmd.Parameters.AddWithValue("@RootPath", rootpath);
                cmd.Parameters.AddWithValue("@Path", path);
                cmd.Parameters.AddWithValue("@Md5", md5);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                SqlParameter _Return = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                _Return.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                // Same status rule as insert: a return value above zero is logged and yields null.
                if (Convert.ToInt32(_Return.Value) > 0)
                {
                    Logger.Error("Error");
                    return null;
                }
                // The stored row is read back by its new key rather than built from the arguments,
                // so the result reflects what the database holds; this inner call runs its own
                // cleanup and checkOK before create's finally block runs.
                return selectById(Convert.ToInt32(p_GeneradorId.Value));

            }
            catch (Exception e)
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


        /// <summary> 
        /// Function selectBy Dynamic
        /// </summary> 
        /// <returns></returns>
        public List<AgentesDocumentos> selectBy(
                decimal generadorid, 
                decimal idagente, 
                decimal idempresa, 
                string nombre, 
                string referencia, 
                DateTime fechaoriginal, 
                DateTime fechacopia, 
                int idtipodocumento, 
                string rootpath, 
                string path, 
                string md5, 
                string descripcion 
               )
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<AgentesDocumentos> list = new List<AgentesDocumentos>();
            try
            {
                // Every argument is bound as given; the decimal, DateTime and int arguments are
                // value types, so unlike in selectByIdAgente they always carry a value and are
                // never sent as DBNull.
                cmd = getSqlCommandSP("sp_AgentesDocumentosLoadDynamically");
                cmd.Parameters.AddWithValue("@GeneradorId", generadorid);
                cmd.Parameters.AddWithValue("@IdAgente", idagente);
                cmd.Parameters.AddWithValue("@IdEmpresa", idempresa);
                cmd.Parameters.AddWithValue("@Nombre", nombre);
                cmd.Parameters.AddWithValue("@Referencia", referencia);
                cmd.Parameters.AddWithValue("@FechaOriginal", fechaoriginal);
                cmd.Parameters.AddWithValue("@FechaCopia", fechacopia);
                cmd.Parameters.AddWithValue("@IdTipoDocumento", idtipodocumento);
                cmd.Parameters.AddWithValue("@RootPath", rootpath);
                cmd.Parameters.AddWithValue("@Path", path);
                cmd.Parameters.AddWithValue("@Md5", md5);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    AgentesDocumentos item = loadAgentesDocumentos(dr);
                    list.Add(item);
                }
                return list;
            }
            catch (Exception e)
            {
                setError(e, _message);
                // As in selectByIdAgente, a failure yields only the rows read before it.
                return list;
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
        /// Function selectAll
        /// </summary> 
        /// <returns></returns>
        public List<AgentesDocumentos> selectAll(
                )
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<AgentesDocumentos> list = new List<AgentesDocumentos>();
            try
            {
                // Takes no parameters and returns every row the procedure yields; selectBy(ICRUD)
                // delegates here as well.
                cmd = getSqlCommandSP("sp_AgentesDocumentosLoadAll");
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    AgentesDocumentos item = loadAgentesDocumentos(dr);
                    list.Add(item);
                }
                return list;
            }
            catch (Exception e)
            {
                setError(e, _message);
                // An empty list here can mean either no rows or a failed query.
                return list;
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
        /// Delete By Id.
        /// </summary>
        /// <returns>Retorna la cantidad de registros afectado por el SP PROC</returns>
        public int deleteById(
        decimal generadorid)
        {
            SqlCommand cmd = null;

            try
            {
                // Uses the same delete procedure as delete, keyed only by @GeneradorId; the result
                // is ExecuteNonQuery's count or -1 after an exception, with the same ambiguity as
                // in update.
                cmd = getSqlCommandSP("sp_AgentesDocumentosDelete");
                cmd.Parameters.AddWithValue("@GeneradorId", generadorid);

                return cmd.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                setError(e, _message);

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
        /// Delete a AgentesDocumentos.
        /// </summary>
        /// <returns>Retorna la cantidad de registros afectado por el SP PROC</returns>
        public int delete(AgentesDocumentos agentesdocumentos)
        {
            SqlCommand cmd = null;

            try
            {
                // Only the object's GeneradorId is sent; its other fields play no part.
                cmd = getSqlCommandSP("sp_AgentesDocumentosDelete");
                cmd.Parameters.AddWithValue("@GeneradorId", agentesdocumentos.GeneradorId);
                return cmd.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                setError(e, _message);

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
        /// FindByPrimaryKey
        /// </summary>
        /// <returns>Retorna AgentesDocumentos del SP PROC</returns>
        public AgentesDocumentos selectById(
        decimal generadorid)
        {

            SqlDataReader dr = null;
            SqlCommand cmd = null;

            try
            {
                // Only the first row is read; any further rows from the procedure are ignored.
                cmd = getSqlCommandSP("sp_AgentesDocumentosLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@GeneradorId", generadorid);

                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return loadAgentesDocumentos(dr);
                }

            }
            catch (Exception e)
            {
                setError(e, _message);

            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
            // Reached when the procedure returns no row or when an exception was passed to
            // setError, so a null result doesn't tell these two cases apart.
            return null;
        }


        /// <summary>
        /// Verifica La  AgentesDocumentos.
        /// </summary>
        /// <returns>Retorna la cantidad de registros afectado por el SP PROC</returns>
        public bool existById(
        decimal generadorid)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;

            try
            {
                // Runs the same lookup as selectById but maps nothing, returning true as soon as
                // one row exists.
                cmd = getSqlCommandSP("sp_AgentesDocumentosLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@GeneradorId", generadorid);

                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return true;
                }

                return false;

            }
            catch (Exception e)
            {
                setError(e, _message);
                // A failed query also returns false, so callers cannot tell a missing record from
                // an error by the result alone.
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
        /// LoadAgentesDocumentos.
        /// </summary>		
        /// <returns>Return AgentesDocumentos of DataReader</returns>
        public AgentesDocumentos loadAgentesDocumentos(SqlDataReader dr)
        {
            // Expects a reader already positioned on a row by Read. Columns are looked up by name,
            // so all twelve names must be in the result set; a missing one throws
            // IndexOutOfRangeException, which reaches the calling method's catch.
            AgentesDocumentos agentesdocumentos = new AgentesDocumentos();
            // A DBNull column is skipped, leaving the property at whatever value a new
            // AgentesDocumentos already has.
            if (!Convert.IsDBNull(dr["GeneradorId"]))
            {
                agentesdocumentos.GeneradorId = Convert.ToDecimal(dr["GeneradorId"]);
            }

            if (!Convert.IsDBNull(dr["IdAgente"]))
            {
                agentesdocumentos.IdAgente = Convert.ToDecimal(dr["IdAgente"]);
            }
            if (!Convert.IsDBNull(dr["IdEmpresa"]))
            {
                agentesdocumentos.IdEmpresa = Convert.ToDecimal(dr["IdEmpresa"]);
            }
            if (!Convert.IsDBNull(dr["Nombre"]))
            {
                agentesdocumentos.Nombre = dr["Nombre"].ToString();
            }
            if (!Convert.IsDBNull(dr["Referencia"]))
            {
                agentesdocumentos.Referencia = dr["Referencia"].ToString();
            }
            if (!Convert.IsDBNull(dr["FechaOriginal"]))
            {
                agentesdocumentos.FechaOriginal = Convert.ToDateTime(dr["FechaOriginal"]);
            }
            if (!Convert.IsDBNull(dr["FechaCopia"]))
            {
                agentesdocumentos.FechaCopia = Convert.ToDateTime(dr["FechaCopia"]);
            }
            if (!Convert.IsDBNull(dr["IdTipoDocumento"]))
            {
                // Ids go through Convert.ToDecimal, the document type through Convert.ToInt32,
                // dates through Convert.ToDateTime and text through ToString, so a column whose
                // value can't be converted throws here.
                agentesdocumentos.IdTipoDocumento = Convert.ToInt32(dr["IdTipoDocumento"]);
            }
            if (!Convert.IsDBNull(dr["RootPath"]))
            {
                agentesdocumentos.RootPath = dr["RootPath"].ToString();
            }
            if (!Convert.IsDBNull(dr["Path"]))
            {
                agentesdocumentos.Path = dr["Path"].ToString();
            }
            if (!Convert.IsDBNull(dr["Md5"]))
            {
                agentesdocumentos.Md5 = dr["Md5"].ToString();
            }
            if (!Convert.IsDBNull(dr["Descripcion"]))
            {
                agentesdocumentos.Descripcion = dr["Descripcion"].ToString();
            }
            return agentesdocumentos;
        }
    }
}
