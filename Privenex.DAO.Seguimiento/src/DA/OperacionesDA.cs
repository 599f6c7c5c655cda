using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Privenex.Persistence.Connection;
using Privenex.DAO.Seguimiento.Entities;

using Privenex.Util.Log;
using Privenex.Util.Crud;


namespace Privenex.DAO.Seguimiento.DA
{
    /// <summary>
    /// Data access for the Operaciones table. Every public method gets its command from
    /// getSqlCommandSP and releases resources in its own finally block. None of them throws to the
    /// caller: failures come back as -1, null, false or an empty or partial list.
    /// </summary>
    public class OperacionesDA : DaoBase
    {

        /* Insert */
        /// <summary>
        /// este método inserta un registro y setea el ID en el parámetro Id.
        /// es encapsulado para persistencia
        /// </summary>
        /// <param name="operaciones">un parámetro del tipo Operaciones</param>
        /// <returns>retorna el Id del último registro insertado.</returns>
        public int insert(Operaciones operaciones)
        {
            #region "Insert"
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesInsert");
                // output
                SqlParameter output_id = sqlCommand.Parameters.Add("@Id", SqlDbType.Int);
                // The procedure fills @Id on success. It is read after ExecuteNonQuery and copied
                // back into the entity, so the caller's object carries the new key.
                output_id.Direction = ParameterDirection.Output;
                // parametros
                sqlCommand.Parameters.AddWithValue("@Nombre", (object)operaciones.Nombre ?? DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Descripcion", (object)operaciones.Descripcion ?? DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Baja", operaciones.Baja);
                sqlCommand.Parameters.AddWithValue("@IdServicio", operaciones.IdServicio);
                sqlCommand.Parameters.AddWithValue("@Prefijo", (object)operaciones.Prefijo ?? DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Sufijo", (object)operaciones.Sufijo ?? DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@ImpoExpo", (object)operaciones.ImpoExpo ?? DBNull.Value);
                // return
                SqlParameter retVal = sqlCommand.Parameters.Add("@Return", SqlDbType.Int);
                // The return value can only be read after the command has run. It must be read
                // before the finally block disposes the command.
                retVal.Direction = ParameterDirection.ReturnValue;

                sqlCommand.ExecuteNonQuery();

                // A return code above zero counts as failure, and the method returns -1 without
                // reading @Id. Zero or a negative code goes on to read the new Id.
                if (Convert.ToInt32(retVal.Value) > 0)
                {
                    Logger.Error("Error");
                    return -1;
                }
                // Sets the Id on the caller's object as well as returning it. Callers that keep
                // the entity see the new key without reloading it.
                operaciones.Id = Convert.ToInt32(output_id.Value);
                return operaciones.Id;
            }
            catch (Exception exc)
            {
                // Exceptions are not rethrown. They are handed to setError, and the method then
                // falls through to the final return.
                setError(exc, _message);
            }
            finally
            {
                // The finally block runs on every path, including the early returns inside the
                // try.
                closeConnection();
                closeCmd(sqlCommand);
                checkOK();
            }
            // Reached only after the catch block has run. -1 is the failure value, the same one
            // used for a non-zero return code, so callers cannot tell the two cases apart.
            return -1;
            #endregion "Insert"
        }


        /* Update */
        /// <summary>
        /// este metodo actualiza un regisro, es encapsulado para persistencia
        /// </summary>
        /// <param name="operaciones">un parámetro del tipo Operaciones</param>
        /// <returns>retorna la cantidad de registros afectados</returns>
        public int update(Operaciones operaciones)
        {
            #region "Update"
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesUpdate");
                sqlCommand.Parameters.AddWithValue("@Id", operaciones.Id);
                sqlCommand.Parameters.AddWithValue("@Nombre", (object)operaciones.Nombre ?? DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Descripcion", (object)operaciones.Descripcion ?? DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Baja", operaciones.Baja);
                sqlCommand.Parameters.AddWithValue("@IdServicio", operaciones.IdServicio);
                sqlCommand.Parameters.AddWithValue("@Prefijo", (object)operaciones.Prefijo ?? DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Sufijo", (object)operaciones.Sufijo ?? DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@ImpoExpo", (object)operaciones.ImpoExpo ?? DBNull.Value);
                // ExecuteNonQuery itself returns -1 when the procedure suppresses row counts. That
                // -1 looks the same as the -1 returned from the catch path.
                return sqlCommand.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                setError(exc, _message);
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                checkOK();
            }
            // Reached only after an exception has been passed to setError.
            return -1;
            #endregion "Update"
        }


          /* SelectBy objeto ICRUD */
        public List<Operaciones> selectBy(ICRUD form)
        {
            if (form == null)
            {
                return selectAll();
            }
            if (form.getID() == -1 && form.getID2() == -1)
            {
                return selectAll();
            }
            return selectAll();
        }

        /* SelectFirstBy*/
        /// <summary>
        /// Este método es autogenerado por lo tanto son encapsulados en la DLL de Persistencia,
        /// devuelve el primer elemento con el filtro seleccionado
        /// </summary>
        /// <param name="baja">Este parámetro se toma como filtro de tipo int</param>        
        /// <returns>Retorna un objeto del tipo Operaciones</returns>
        public Operaciones selectFirstByBaja(int baja)
        {

            #region "by FK" 
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            Operaciones operaciones = null;
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesLoadDynamically");
                // Filters that are not used are sent as DBNull.Value, which SqlClient passes as
                // SQL NULL. A parameter whose value is a C# null is treated as not supplied.
                sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Baja", baja);
                sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Prefijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Sufijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@ImpoExpo", DBNull.Value);

                dr = sqlCommand.ExecuteReader();
                if (dr.Read())
                {
                    operaciones = loadOperaciones(dr);
                }
                return operaciones; 
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                // On an exception the result is still null, so null means both "no match" and
                // "error".
                return operaciones;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                // The reader is closed here, after closeConnection and closeCmd in the same
                // finally block.
                closeDataReader(dr);
                checkOK();
            }
            #endregion "by FK" 

        }

        /* SelectBy*/
        /// <summary>
        /// Estos métodos son autogenerados por lo tanto son encapsulados en la DLL de Persistencia
        /// y devuelven una lista del tipo Operaciones con el criterio de selección.
        /// </summary>		
        /// <param name="baja">Este parámetro se toma como filtro de tipo int</param>        
        /// <returns>Retorna una lista de Operaciones</returns>
        public List<Operaciones> selectByBaja(int baja)
        {

            #region "by FK" 
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            List<Operaciones> operaciones = new List<Operaciones>(); 
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesLoadDynamically");
                sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Baja", baja);
                sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Prefijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Sufijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@ImpoExpo", DBNull.Value);

                dr = sqlCommand.ExecuteReader();
                while (dr.Read())
                {
                    Operaciones aux = loadOperaciones(dr);
                    operaciones.Add(aux);
                }
                return operaciones; 
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                // If reading fails partway, the rows loaded before the exception are returned, so
                // a non-empty list does not prove the query finished.
                return operaciones;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
            #endregion "by FK" 

        }

        /* existBy*/
        /// <summary>
        /// Este método es autogenerado por lo tanto es encapsulado en la DLL de Persistencia
        /// y verifica si existe un objeto con la clave foránea dada.
        /// </summary>		
        /// <param name="baja">Este parámetro se toma como filtro de tipo int</param>        
        /// <returns>Retorna true = existe o  false = no existe</returns>
        public bool existByBaja(int baja)
        {

            #region "by FK" 
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesLoadDynamically");

                sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Baja", baja);
                sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Prefijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Sufijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@ImpoExpo", DBNull.Value);

                dr = sqlCommand.ExecuteReader();
                if (dr.Read())
                {
                    return true;
                }

                return false;
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                // False is returned on an exception as well as when no row exists.
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
            #endregion "by FK" 

        }

        /* SelectFirstBy*/
        /// <summary>
        /// Este método es autogenerado por lo tanto son encapsulados en la DLL de Persistencia,
        /// devuelve el primer elemento con el filtro seleccionado
        /// </summary>
        /// <param name="idservicio">Este parámetro se toma como filtro de tipo int</param>        
        /// <returns>Retorna un objeto del tipo Operaciones</returns>
        public Operaciones selectFirstByIdServicio(int idservicio)
        {

            #region "by FK" 
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            Operaciones operaciones = null;
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesLoadDynamically");
                sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Baja", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@IdServicio", idservicio);
                sqlCommand.Parameters.AddWithValue("@Prefijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Sufijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@ImpoExpo", DBNull.Value);

                dr = sqlCommand.ExecuteReader();
                if (dr.Read())
                {
                    operaciones = loadOperaciones(dr);
                }
                return operaciones; 
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                return operaciones;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
            #endregion "by FK" 

        }

        /* SelectBy*/
        /// <summary>
        /// Estos métodos son autogenerados por lo tanto son encapsulados en la DLL de Persistencia
        /// y devuelven una lista del tipo Operaciones con el criterio de selección.
        /// </summary>		
        /// <param name="idservicio">Este parámetro se toma como filtro de tipo int</param>        
        /// <returns>Retorna una lista de Operaciones</returns>
        public List<Operaciones> selectByIdServicio(int idservicio)
        {

            #region "by FK" 
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            List<Operaciones> operaciones = new List<Operaciones>(); 
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesLoadDynamically");
                sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Baja", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@IdServicio", idservicio);
                sqlCommand.Parameters.AddWithValue("@Prefijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Sufijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@ImpoExpo", DBNull.Value);

                dr = sqlCommand.ExecuteReader();
                while (dr.Read())
                {
                    Operaciones aux = loadOperaciones(dr);
                    operaciones.Add(aux);
                }
                return operaciones; 
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                return operaciones;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
            #endregion "by FK" 

        }

        /* existBy*/
        /// <summary>
        /// Este método es autogenerado por lo tanto es encapsulado en la DLL de Persistencia
        /// y verifica si existe un objeto con la clave foránea dada.
        /// </summary>		
        /// <param name="idservicio">Este parámetro se toma como filtro de tipo int</param>        
        /// <returns>Retorna true = existe o  false = no existe</returns>
        public bool existByIdServicio(int idservicio)
        {

            #region "by FK" 
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesLoadDynamically");

                sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Baja", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@IdServicio", idservicio);
                sqlCommand.Parameters.AddWithValue("@Prefijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Sufijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@ImpoExpo", DBNull.Value);

                dr = sqlCommand.ExecuteReader();
                if (dr.Read())
                {
                    return true;
                }

                return false;
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
            #endregion "by FK" 

        }

        /* SelectFirstBy*/
        /// <summary>
        /// Este método es autogenerado por lo tanto son encapsulados en la DLL de Persistencia,
        /// devuelve el primer elemento con el filtro seleccionado
        /// </summary>
        /// <param name="baja">Este parámetro se toma como filtro de tipo Nullable int</param>        
        /// <param name="idservicio">Este parámetro se toma como filtro de tipo Nullable int</param>        
        /// <returns>Retorna un objeto del tipo Operaciones</returns>
        public Operaciones selectFirstBy(int? baja, int? idservicio)
        {

            #region "by FK" 
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            Operaciones operaciones = null;
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesLoadDynamically");
                sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                // The branch is needed because boxing a null int? gives a C# null, which SqlClient
                // would treat as a missing parameter instead of SQL NULL.
                if (baja == null)
                {
                    sqlCommand.Parameters.AddWithValue("@Baja", DBNull.Value);
                }
                else
                {
                    sqlCommand.Parameters.AddWithValue("@Baja", baja);
                }
                if (idservicio == null)
                {
                    sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                }
                else
                {
                    sqlCommand.Parameters.AddWithValue("@IdServicio", idservicio);
                }
                sqlCommand.Parameters.AddWithValue("@Prefijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Sufijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@ImpoExpo", DBNull.Value);

                dr = sqlCommand.ExecuteReader();
                if (dr.Read())
                {
                    operaciones = loadOperaciones(dr);
                }
                return operaciones; 
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                // Returns null both for no match and after an exception.
                return operaciones;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
            #endregion "by FK" 

        }

        /* SelectBy*/
        /// <summary>
        /// Estos métodos son autogenerados por lo tanto son encapsulados en la DLL de Persistencia
        /// y devuelven una lista del tipo Operaciones con el criterio de selección.
        /// </summary>		
        /// <param name="baja">Este parámetro se toma como filtro de tipo Nullable int</param>        
        /// <param name="idservicio">Este parámetro se toma como filtro de tipo Nullable int</param>        
        /// <returns>Retorna una lista de Operaciones</returns>
        public List<Operaciones> selectBy(int? baja, int? idservicio)
        {

            #region "by FK" 
            SqlCommand sqlCommand = null;
            SqlDataReader dr = null;
            List<Operaciones> operaciones = new List<Operaciones>(); 
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesLoadDynamically");
                sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                if (baja == null)
                {
                    sqlCommand.Parameters.AddWithValue("@Baja", DBNull.Value);
                }
                else
                {
                    sqlCommand.Parameters.AddWithValue("@Baja", baja);
                }
                if (idservicio == null)
                {
                    sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                }
                else
                {
                    sqlCommand.Parameters.AddWithValue("@IdServicio", idservicio);
                }
                sqlCommand.Parameters.AddWithValue("@Prefijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Sufijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@ImpoExpo", DBNull.Value);

                dr = sqlCommand.ExecuteReader();
                while (dr.Read())
                {
                    Operaciones aux = loadOperaciones(dr);
                    operaciones.Add(aux);
                }
                return operaciones; 
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                return operaciones;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
            #endregion "by FK" 

        }

        /* existBy*/
        /// <summary>
        /// Este método es autogenerado por lo tanto es encapsulado en la DLL de Persistencia
        /// y verifica si existe un objeto con la clave foránea dada.
        /// </summary>		
        /// <param name="baja">Este parámetro se toma como filtro de tipo Nullable int</param>        
        /// <param name="idservicio">Este parámetro se toma como filtro de tipo Nullable int</param>        
        /// <returns>Retorna true = existe o  false = no existe</returns>
        public bool existBy(int? baja, int? idservicio)
        {

            #region "by FK" 
            SqlCommand sqlCommand = null;
            SqlDataReader dr = null;
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesLoadDynamically");

                sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                if (baja == null)
                {
                    sqlCommand.Parameters.AddWithValue("@Baja", DBNull.Value);
                }
                else
                {
                    sqlCommand.Parameters.AddWithValue("@Baja", baja);
                }
                if (idservicio == null)
                {
                    sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                }
                else
                {
                    sqlCommand.Parameters.AddWithValue("@IdServicio", idservicio);
                }
                sqlCommand.Parameters.AddWithValue("@Prefijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Sufijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@ImpoExpo", DBNull.Value);

                dr = sqlCommand.ExecuteReader();
                if (dr.Read())
                {
                    return true;
                }

                return false;
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
            #endregion "by FK" 

        }

        /* SearchFirstBy*/
        /// <summary>
        /// este metodo es autogenerado por lo tanto son encapsulados en la DLL de Persistencia,
        /// es encapsulado para persistencia ya que utiliza characters para realizar la consulta
        /// devuelve el primer elemento con el filtro seleccionado
        /// </summary>
        /// <param name="idservicio">Este parámetro se toma como filtro de tipo int</param>        
        /// <returns>Retorna un objeto del tipo Operaciones</returns>
        public Operaciones searchFirstByIdServicio(int idservicio)
        {

            #region "Search by FK" 
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            Operaciones operaciones = null;
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesLoadSearch");
                sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Baja", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@IdServicio", idservicio);
                sqlCommand.Parameters.AddWithValue("@Prefijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Sufijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@ImpoExpo", DBNull.Value);

                dr = sqlCommand.ExecuteReader();
                if (dr.Read())
                {
                    operaciones = loadOperaciones(dr);
                }
                return operaciones; 
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                // Null after an exception, the same as for no match.
                return operaciones;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
            #endregion "Search by FK" 

        }

        /* SearchBy*/
        /// <summary>
        /// este metodo es autogenerado por lo tanto son encapsulados en la DLL de Persistencia,
        /// es encapsulado para persistencia ya que utiliza characters para realizar la consulta
        /// y devuelve una lista del tipo Operaciones con el criterio de selección.
        /// </summary>		
        /// <param name="idservicio">Este parámetro se toma como filtro de tipo int</param>        
        /// <returns>Retorna una lista de Operaciones</returns>
        public List<Operaciones> searchByIdServicio(int idservicio)
        {

            #region "Search by FK" 
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            List<Operaciones> operaciones = new List<Operaciones>(); 
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesLoadSearch");
                sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Baja", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@IdServicio", idservicio);
                sqlCommand.Parameters.AddWithValue("@Prefijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Sufijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@ImpoExpo", DBNull.Value);

                dr = sqlCommand.ExecuteReader();
                while (dr.Read())
                {
                    Operaciones aux = loadOperaciones(dr);
                    operaciones.Add(aux);
                }
                return operaciones; 
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                return operaciones;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
            #endregion "Search by FK" 

        }

        /* SearchFirstBy*/
        /// <summary>
        /// Este método es autogenerado por lo tanto son encapsulados en la DLL de Persistencia,
        /// devuelve el primer elemento con los filtros seleccionados
        /// </summary>
        /// <param name="idservicio">Este parámetro se toma como filtro de tipo Nullable int</param>        
        /// <returns>Retorna un objeto del tipo Operaciones</returns>
        public Operaciones searchFirstBy(int? idservicio)
        {

            #region "by FK" 
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            Operaciones operaciones = null;
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesLoadSearch");
                sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Baja", DBNull.Value);
                // Explicit DBNull mapping for the same reason as in selectFirstBy: a boxed null
                // int? would not reach the server as NULL.
                if (idservicio == null)
                {
                    sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                }
                else
                {
                    sqlCommand.Parameters.AddWithValue("@IdServicio", idservicio);
                }
                sqlCommand.Parameters.AddWithValue("@Prefijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Sufijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@ImpoExpo", DBNull.Value);

                dr = sqlCommand.ExecuteReader();
                if (dr.Read())
                {
                    operaciones = loadOperaciones(dr);
                }
                return operaciones; 
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                return operaciones;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
            #endregion "by FK" 

        }

        /* SearchBy*/
        /// <summary>
        /// Estos métodos son autogenerados por lo tanto son encapsulados en la DLL de Persistencia
        /// y devuelven una lista del tipo Operaciones con el criterio de selección.
        /// </summary>		
        /// <param name="idservicio">Este parámetro se toma como filtro de tipo Nullable int</param>        
        /// <returns>Retorna una lista de Operaciones</returns>
        public List<Operaciones> searchBy(int? idservicio)
        {

            #region "by FK" 
            SqlCommand sqlCommand = null;
            SqlDataReader dr = null;
            List<Operaciones> operaciones = new List<Operaciones>(); 
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesLoadSearch");
                sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Nombre", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Baja", DBNull.Value);
                if (idservicio == null)
                {
                    sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                }
                else
                {
                    sqlCommand.Parameters.AddWithValue("@IdServicio", idservicio);
                }
                sqlCommand.Parameters.AddWithValue("@Prefijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Sufijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@ImpoExpo", DBNull.Value);

                dr = sqlCommand.ExecuteReader();
                while (dr.Read())
                {
                    Operaciones aux = loadOperaciones(dr);
                    operaciones.Add(aux);
                }
                return operaciones; 
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                return operaciones;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
            #endregion "by FK" 

        }

        /* Create*/
        /// <summary>
        /// este método es autogenerado por lo tanto son encapsulados en la DLL de persistencia,
        /// inserta y crea el objeto con su ID correspondiente en caso de haberse insertado
        /// </summary>
        /// <param name="id">Este parámetro es de tipo int</param>        
        /// <param name="nombre">Este parámetro es de tipo string</param>        
        /// <param name="descripcion">Este parámetro es de tipo string</param>        
        /// <param name="baja">Este parámetro es de tipo int</param>        
        /// <param name="idservicio">Este parámetro es de tipo int</param>        
        /// <returns>retorna un objeto del tipo Operaciones</returns>
        public Operaciones create(int id, string nombre, string descripcion, int baja, int idservicio)
        {
            #region "Create/Insert"
            SqlCommand sqlCommand = null;

            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesInsert");
                // output
                SqlParameter output_id = sqlCommand.Parameters.Add("@Id", SqlDbType.Int);
                output_id.Direction = ParameterDirection.Output;
                // parámetros
                sqlCommand.Parameters.AddWithValue("@Nombre", (object)nombre ?? DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Descripcion", (object)descripcion ?? DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Baja", baja);
                sqlCommand.Parameters.AddWithValue("@IdServicio", idservicio);
                sqlCommand.Parameters.AddWithValue("@Prefijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Sufijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@ImpoExpo", DBNull.Value);
                // return
                SqlParameter retVal = sqlCommand.Parameters.Add("@Return", SqlDbType.Int);
                retVal.Direction = ParameterDirection.ReturnValue;

                sqlCommand.ExecuteNonQuery();

                // A return code above zero means failure and gives null. The output Id is only
                // used when the code is zero or negative.
                if (Convert.ToInt32(retVal.Value) > 0)
                {
                    Logger.Error("Error");
                    return null;
                }

                // Reloading returns the row as the database stored it, including any values the
                // procedure filled in. selectById opens and closes its own command, and this runs
                // before this method's finally block.
                return selectById(Convert.ToInt32(output_id.Value));
            }
            catch (Exception exc)
            {
                setError(exc, _message);
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                checkOK();
            }

            // Reached only after an exception has gone to setError.
            return null;
            #endregion "Create/Insert"
        }

        /* SelectBy*/
        /// <summary>
        /// este método es autogenerado por lo tanto son encapsulados en la DLL de Persistencia,
        /// Realiza una selección con el criterio de selección indicado por parámetros
        /// en caso de pasar Null/Empty devuelve todos los valores.
        /// </summary>
        /// <param name="id">Este parámetro es de tipo int</param>        
        /// <param name="nombre">Este parámetro es de tipo string</param>        
        /// <param name="descripcion">Este parámetro es de tipo string</param>        
        /// <param name="baja">Este parámetro es de tipo int</param>        
        /// <param name="idservicio">Este parámetro es de tipo int</param>        
        /// <returns>Retorna una lista de Operaciones</returns>
        public List<Operaciones> selectBy(int id, string nombre, string descripcion, int baja, int idservicio)
        {
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            List<Operaciones> operaciones = new List<Operaciones>(); 
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesLoadDynamically");
                sqlCommand.Parameters.AddWithValue("@Id", id);
                sqlCommand.Parameters.AddWithValue("@Nombre", (object)nombre ?? DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Descripcion", (object)descripcion ?? DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Baja", baja);
                sqlCommand.Parameters.AddWithValue("@IdServicio", idservicio);
                sqlCommand.Parameters.AddWithValue("@Prefijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@Sufijo", DBNull.Value);
                sqlCommand.Parameters.AddWithValue("@ImpoExpo", DBNull.Value);

                dr = sqlCommand.ExecuteReader();
                while (dr.Read())
                {
                    Operaciones aux = loadOperaciones(dr);
                    operaciones.Add(aux);
                }
                return operaciones; 
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                return operaciones;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
        }

        /* SelectAll*/
        /// <summary>
        /// este método es autogenerado por lo tanto son encapsulados en la DLL de Persistencia,
        /// y devuelve todos los valores de la tabla
        /// </summary>
        /// <returns>Retorna una lista de Operaciones</returns>
        public List<Operaciones> selectAll()
        {
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            List<Operaciones> operaciones = new List<Operaciones>(); 
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesLoadAll");
                dr = sqlCommand.ExecuteReader();
                while (dr.Read())
                {
                    Operaciones aux = loadOperaciones(dr);
                    operaciones.Add(aux);
                }
                return operaciones; 
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                return operaciones;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
        }

        /* Delete */
        /// <summary>
        /// este método es autogenerado por lo tanto son encapsulados en la DLL de Persistencia,
        /// y realiza la eliminación de un registro con el ID seteado.
        /// </summary>
        /// <param name="id">Este parámetro es de tipo int</param>        
        /// <returns>retorna la cantidad de registros afectados</returns>		
        public int deleteById(int id)
        {
            #region "Delete"
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesDelete");
                sqlCommand.Parameters.AddWithValue("@Id", id);
                return sqlCommand.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                return -1;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                checkOK();
            }
            #endregion "Delete"

        }

        /* Delete */
        /// <summary>
        /// este método es autogenerado por lo tanto son encapsulados en la DLL de Persistencia,
        /// y realiza la eliminación de un registro
        /// </summary>
        /// <param name="operaciones">un parámetro del tipo Operaciones</param>
        /// <returns>retorna la cantidad de registros afectados</returns>		
        public int delete(Operaciones operaciones)
        {
            #region "Delete"
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesDelete");
                sqlCommand.Parameters.AddWithValue("@Id", operaciones.Id);
                return sqlCommand.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                return -1;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                checkOK();
            }
            #endregion "Delete"
        }

        /* selectById Id */
        /// <summary>
        /// este metodo es autogenerado por lo tanto son encapsulados en la DLL de Persistencia,
        /// es encapsulado para persistencia y devuelve u objeto con el id pasado por parámetro 
        /// en caso de no existir el objeto devuelve null.
        /// </summary>
        /// <param name="id">Este parámetro es de tipo int</param>        
        /// <returns>retorna un objeto del tipo Operaciones que coincida con el ID pasado por parametro.</returns>
        public Operaciones selectById(int id)
        {
            #region "by id"
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;

            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesLoadByPrimaryKey");
                sqlCommand.Parameters.AddWithValue("@Id", id);
                dr = sqlCommand.ExecuteReader();
                if (dr.Read())
                {
                    return loadOperaciones(dr);
                }
                return null;
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                return null;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
            #endregion "by id"
        }

        /* exist*/
        /// <summary>
        /// este metodo es autogenerado por lo tanto son encapsulados en la DLL de Persistencia,
        /// es encapsulado para persistencia y devuelve un boolean con el ID pasado por parametro 
        /// en caso de no existir el objeto devuelve false. 
        /// return true  = existe
        /// otherwise false = no existe
        /// </summary>
        /// <param name="id">Este parámetro es de tipo int</param>        
        /// <returns>Retorna true = existe o  false = no existe</returns>
        public bool existById(int id)
        {
            #region "by id"
            SqlDataReader dr = null;
            SqlCommand sqlCommand = null;
            try
            {
                sqlCommand = getSqlCommandSP("sp_OperacionesLoadByPrimaryKey");
                sqlCommand.Parameters.AddWithValue("@Id", id);
                dr = sqlCommand.ExecuteReader();
                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(sqlCommand);
                closeDataReader(dr);
                checkOK();
            }
            #endregion "by id"
        }



        /* load*/
        /// <summary>
        /// este metodo es autogenerado por lo tanto son encapsulados en la DLL de Persistencia,
        /// es encapsulado para persistencia y devuelve un objeto del tipo Operaciones
        /// a partir de un dataReader
        /// </summary>
        /// <param name="dr">Parametro del tipo SqlDataReader</param>        
        /// <returns>retorna un objeto del tipo Operaciones</returns>		
        public Operaciones loadOperaciones(SqlDataReader dr)
        {
            Operaciones informe = new Operaciones();
            if (!Convert.IsDBNull(dr["Id"]))
            {
                // Convert.ToInt32 accepts any numeric column type that fits in an int, such as
                // smallint or bit, so Baja can be stored as a bit and still load as 0 or 1.
                informe.Id = Convert.ToInt32(dr["Id"]);
            }
            if (!Convert.IsDBNull(dr["Nombre"]))
            {
                informe.Nombre = dr["Nombre"].ToString();
            }
            if (!Convert.IsDBNull(dr["Descripcion"]))
            {
                informe.Descripcion = dr["Descripcion"].ToString();
            }
            if (!Convert.IsDBNull(dr["Baja"]))
            {
                informe.Baja = Convert.ToInt32(dr["Baja"]);
            }
            if (!Convert.IsDBNull(dr["IdServicio"]))
            {
                informe.IdServicio = Convert.ToInt32(dr["IdServicio"]);
            }
            if (!Convert.IsDBNull(dr["Prefijo"]))
            {
                informe.Prefijo = dr["Prefijo"].ToString();
            }
            if (!Convert.IsDBNull(dr["Sufijo"]))
            {
                informe.Sufijo = dr["Sufijo"].ToString();
            }
            if (!Convert.IsDBNull(dr["ImpoExpo"]))
            {
                // ImpoExpo is read as text through ToString, whatever its column type.
                informe.ImpoExpo = dr["ImpoExpo"].ToString();
            }
            return informe;
        }

    }
}
