/*
 * Maps the SeguimientoServicio5 table through sp_SeguimientoServicio5 stored procedures, using
 * DaoBase helpers. Each method gets a command from getSqlCommandSP, binds its parameters and
 * executes it. A finally block then calls closeConnection, closeCmd, closeDataReader where a
 * reader exists, and checkOK, in that order. Exceptions go to setError with _message and become a
 * sentinel result: -1, null, false, or the list gathered so far. Methods that return records map
 * rows with loadSeguimientoServicio5, and insert and create run the same insert procedure and
 * status check.
 */
namespace Privenex.DAO.Seguimiento.DA
{
    using Privenex.DAO.Seguimiento.Entities;
    using Privenex.Persistence.Connection;
    using Privenex.Util.Crud;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using Privenex.Util.Log;

    public class SeguimientoServicio5DA : DaoBase
    {
        #region Insert
 
        /// <summary>
        /// Metodo insert que inserta en la tabla SeguimientoServicio5
        /// </summary>
        /// <param name="seguimientoservicio5">SeguimientoServicio5</param>	
		/// <returns></returns>
        public  int insert(SeguimientoServicio5 seguimientoservicio5)
        {
            // Declared before the try so the finally block can pass it to closeCmd; if
            // getSqlCommandSP throws, closeCmd receives null.
            SqlCommand cmd = null;

            try
            {
                //ejecuta procedimiento almacenado
                 cmd = getSqlCommandSP("sp_SeguimientoServicio5Insert");

                 // Nothing in this method opens a connection, so the command returned by
                 // getSqlCommandSP must already be able to execute. All eleven entity fields are
                 // sent, including Id, the value the by-key procedures use.
                 cmd.Parameters.AddWithValue("@Id", seguimientoservicio5.Id);
                 cmd.Parameters.AddWithValue("@Carpeta", seguimientoservicio5.Carpeta);
                 cmd.Parameters.AddWithValue("@NumeroOficializacion", seguimientoservicio5.NumeroOficializacion);
                 cmd.Parameters.AddWithValue("@FechaOficializacion", seguimientoservicio5.FechaOficializacion);
                 cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoservicio5.FechaCreacion);
                 cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoservicio5.UsuarioIdCreacion);
                 cmd.Parameters.AddWithValue("@FechaModificacion", seguimientoservicio5.FechaModificacion);
                 cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoservicio5.UsuarioIdModificacion);
                cmd.Parameters.AddWithValue("@GrupoId", seguimientoservicio5.GrupoId);
                cmd.Parameters.AddWithValue("@Block", seguimientoservicio5.Block);
                cmd.Parameters.AddWithValue("@UserBlock", seguimientoservicio5.UserBlock);

                // The ReturnValue direction captures the procedure's RETURN status, and Value is
                // only set once ExecuteNonQuery has finished.
                SqlParameter p = cmd.Parameters.Add("@Return", SqlDbType.Int);
                p.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();

                // A positive status is logged and becomes -1, while zero or a negative status is
                // returned as is. For example, status 0 returns 0 and status 2 returns -1, the
                // same value an exception produces.
                if (Convert.ToInt32(p.Value) > 0)
                {
                    Logger.Error("Error");
                    return -1;
                }
                else
                {
                    return Convert.ToInt32(p.Value);
                }
            }
            catch (Exception e)
            {
                // setError receives the exception and _message. Nothing is returned here, so after
                // the finally block the method falls through to the -1 below.
                setError(e, _message);
            }
            finally
            {
                // Runs on every path, including the early returns above, so cleanup happens after
                // the return value has been computed. The connection is closed before the command
                // is released, and checkOK runs last.
                closeConnection();
                closeCmd(cmd);
                checkOK();                
            }

            return -1;
        }

        #endregion
 
        #region Select
        /// <summary>
        /// Metodo update que actualiza en la tabla SeguimientoServicio5
        /// </summary>
        /// <param name="seguimientoservicio5">SeguimientoServicio5</param>	
		/// <returns></returns>
        public int update(SeguimientoServicio5 seguimientoservicio5)
        {
            // Sends all eleven fields to the update procedure and returns the count from
            // ExecuteNonQuery. Unlike insert, it reads no RETURN status, and an exception ends in
            // -1 after the shared cleanup.
            SqlCommand cmd = null;

            try
            {
                //ejecuta procedimiento almacenado
                cmd = getSqlCommandSP("sp_SeguimientoServicio5Update");

                  cmd.Parameters.AddWithValue("@Id", seguimientoservicio5.Id);
                 cmd.Parameters.AddWithValue("@Carpeta", seguimientoservicio5.Carpeta);
                 cmd.Parameters.AddWithValue("@NumeroOficializacion", seguimientoservicio5.NumeroOficializacion);
                 cmd.Parameters.AddWithValue("@FechaOficializacion", seguimientoservicio5.FechaOficializacion);
                 cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoservicio5.FechaCreacion);
                 cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoservicio5.UsuarioIdCreacion);
                 cmd.Parameters.AddWithValue("@FechaModificacion", seguimientoservicio5.FechaModificacion);
                 cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoservicio5.UsuarioIdModificacion);
                cmd.Parameters.AddWithValue("@GrupoId", seguimientoservicio5.GrupoId);
                cmd.Parameters.AddWithValue("@Block", seguimientoservicio5.Block);
                cmd.Parameters.AddWithValue("@UserBlock", seguimientoservicio5.UserBlock);

                // The count comes straight from ExecuteNonQuery, and the finally block still runs
                // before the value reaches the caller.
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
        /// Obtiene una lista de SeguimientoServicio5 en la tabla SeguimientoServicio5
        /// </summary>
        /// <param name="form">Formulario con los ids</param>
		/// <returns>Lista de SeguimientoServicio5 obtenidos</returns>
        public List<SeguimientoServicio5> selectBy(ICRUD form)
        {
            if (form == null)
            {
                return selectAll();
            }
            else if (form.getID() == -1 && form.getID2() == -1)
            {
                return selectAll();
            }
            else
            {
                return selectAll();
            }
        }
         /// <summary>
        /// Obtiene una lista de SeguimientoServicio5 a traves de llaves primarias en la tabla SeguimientoServicio5
        /// </summary>
        /// <param name="id1">Primer id</param>
        /// <param name="id2">Segundo id</param>	
		/// <returns>Lista de SeguimientoServicio5 obtenidos</returns>
        public static List<SeguimientoServicio5> selectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Metodo create que inserta y retorna un objeto SeguimientoServicio5
        /// </summary>
        /// <param name="id">System.Int32</param>
        /// <param name="carpeta">System.String</param>
        /// <param name="numerooficializacion">System.String</param>
        /// <param name="fechaoficializacion">System.DateTime</param>
        /// <param name="fechacreacion">System.DateTime</param>
        /// <param name="usuarioidcreacion">System.Decimal</param>
        /// <param name="fechamodificacion">System.DateTime</param>
        /// <param name="usuarioidmodificacion">System.Decimal</param>
        /// <param name="grupoid">System.Decimal</param>
        /// <param name="block">System.Int32</param>
        /// <param name="userblock">System.Decimal</param>		
        /// <returns>Objeto SeguimientoServicio5 llenado con el registro</returns>		
        public SeguimientoServicio5 create(int id, string carpeta, string numerooficializacion, DateTime fechaoficializacion, DateTime fechacreacion, decimal usuarioidcreacion, DateTime fechamodificacion, decimal usuarioidmodificacion, decimal grupoid, int block, decimal userblock)
        {
            // Same procedure as insert, and the same check of the status in @Return.
            SqlCommand cmd = null;


            // On success the returned object is built from the arguments themselves, not read back
            // from the table, so it carries exactly what the caller passed in. A positive status
            // or an exception yields null instead.
            try
            {
                //ejecuta procedimiento almacenado
                 cmd = getSqlCommandSP("sp_SeguimientoServicio5Insert");

                cmd.Parameters.AddWithValue("@Id", id);
                cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                cmd.Parameters.AddWithValue("@NumeroOficializacion", numerooficializacion);
                cmd.Parameters.AddWithValue("@FechaOficializacion", fechaoficializacion);
                cmd.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioidcreacion);
                cmd.Parameters.AddWithValue("@FechaModificacion", fechamodificacion);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
                cmd.Parameters.AddWithValue("@GrupoId", grupoid);
                cmd.Parameters.AddWithValue("@Block", block);
                cmd.Parameters.AddWithValue("@UserBlock", userblock);

                SqlParameter p = cmd.Parameters.Add("@Return", SqlDbType.Int);
                p.Direction = ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();

                if (Convert.ToInt32(p.Value) > 0)
                {
                    Logger.Error("Error");
                    return null;
                }

                // Reached only when the status is zero or negative, and each field is copied from
                // the matching argument.
                SeguimientoServicio5 temp = new SeguimientoServicio5();
                temp.Id = id;
                temp.Carpeta = carpeta;
                temp.NumeroOficializacion = numerooficializacion;
                temp.FechaOficializacion = fechaoficializacion;
                temp.FechaCreacion = fechacreacion;
                temp.UsuarioIdCreacion = usuarioidcreacion;
                temp.FechaModificacion = fechamodificacion;
                temp.UsuarioIdModificacion = usuarioidmodificacion;
                temp.GrupoId = grupoid;
                temp.Block = block;
                temp.UserBlock = userblock;
                return temp;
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

            return null;
        }

        /// <summary>
        /// Obtiene una lista de SeguimientoServicio5 a traves del indice restrictivo en la tabla SeguimientoServicio5
        /// </summary>
        /// <param name="id">System.Int32</param>
        /// <param name="carpeta">System.String</param>
        /// <param name="numerooficializacion">System.String</param>
        /// <param name="fechaoficializacion">System.DateTime</param>
        /// <param name="fechacreacion">System.DateTime</param>
        /// <param name="usuarioidcreacion">System.Decimal</param>
        /// <param name="fechamodificacion">System.DateTime</param>
        /// <param name="usuarioidmodificacion">System.Decimal</param>
        /// <param name="grupoid">System.Decimal</param>
        /// <param name="block">System.Int32</param>
        /// <param name="userblock">System.Decimal</param>		
        /// <returns>Lista de SeguimientoServicio5 obtenidos</returns>
		 public List<SeguimientoServicio5> selectBy(int id, string carpeta, string numerooficializacion, DateTime fechaoficializacion, DateTime fechacreacion, decimal usuarioidcreacion, DateTime fechamodificacion, decimal usuarioidmodificacion, decimal grupoid, int block, decimal userblock)
        {
            // Sends all eleven values to the dynamic load procedure, which decides how they select
            // rows, and maps each returned row with loadSeguimientoServicio5.
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            // Created before the try so the catch can return it. An exception mid-read gives the
            // caller the rows already mapped, and a failure of the command itself gives an empty
            // list, the same as a query with no matches.
            List<SeguimientoServicio5> list = new List<SeguimientoServicio5>();
            try
            {
                //ejecuta procedimiento almacenado
                cmd = getSqlCommandSP("sp_SeguimientoServicio5LoadDynamically");

                cmd.Parameters.AddWithValue("@Id", id);
                cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                cmd.Parameters.AddWithValue("@NumeroOficializacion", numerooficializacion);
                cmd.Parameters.AddWithValue("@FechaOficializacion", fechaoficializacion);
                cmd.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioidcreacion);
                cmd.Parameters.AddWithValue("@FechaModificacion", fechamodificacion);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
                cmd.Parameters.AddWithValue("@GrupoId", grupoid);
                cmd.Parameters.AddWithValue("@Block", block);
                cmd.Parameters.AddWithValue("@UserBlock", userblock);

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    // Each row becomes a new object, and the list keeps the order in which the
                    // procedure returned the rows.
                    SeguimientoServicio5 temp = loadSeguimientoServicio5(dr);
                    list.Add(temp);
                }

                return list;
            }
            catch (Exception e)
            {
                setError(e, _message);
                return list;
            }
            finally
            {
                // closeDataReader runs after closeConnection and closeCmd, so the reader is closed
                // last. It is given null when ExecuteReader never returned.
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }

        /// <summary>
        /// Obtiene una lista de SeguimientoServicio5 en la tabla SeguimientoServicio5
        /// </summary>
        /// <returns>Lista de SeguimientoServicio5 obtenidos</returns>	
		public List<SeguimientoServicio5> selectAll()
        {
            // Reads every row from the load-all procedure. Like the filtered selectBy, it returns
            // an empty or partial list on error rather than null.
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoServicio5> list = new List<SeguimientoServicio5>();
            try
            {                
                cmd = getSqlCommandSP("sp_SeguimientoServicio5LoadAll");

                // The procedure is run by name alone; no parameters are added before
                // ExecuteReader.
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    SeguimientoServicio5 temp = loadSeguimientoServicio5(dr);
                    list.Add(temp);
                }

                return list;
            }
            catch (Exception e)
            {
                setError(e, _message);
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

        #endregion

       
        #region Delete
        /// <summary>
        /// Elimina un SeguimientoServicio5 por medio de la llave primaria en la tabla SeguimientoServicio5
        /// </summary>
        /// <param name="id">System.Int32</param> 
        /// <returns>Numero de registros eliminados</returns>		
        public int deleteById(int id)
        {
            // Deletes by Id and returns the count from ExecuteNonQuery, or -1 after setError when
            // the command fails.
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoServicio5Delete");

                 cmd.Parameters.AddWithValue("@Id", id);

                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                setError(e, _message);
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
        /// Elimina un SeguimientoServicio5 por medio de la llave primaria en la tabla SeguimientoServicio5
        /// </summary>
        /// <param name="seguimientoservicio5">SeguimientoServicio5</param>	
		/// <returns>Numero de registros eliminados</returns>
        public int delete(SeguimientoServicio5 seguimientoservicio5)
        {
            // Uses the same procedure as deleteById, with the entity's Id. The property is read
            // inside the try, so a null argument raises an exception that goes to setError and
            // yields -1.
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoServicio5Delete");

                 cmd.Parameters.AddWithValue("@Id", seguimientoservicio5.Id);

                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                setError(e, _message);
                return -1;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
        }
        #endregion


        #region Exists

        /// <summary>
        /// Obtiene un SeguimientoServicio5 a traves de llave primaria en la tabla SeguimientoServicio5
        /// </summary>
        /// <param name="id">System.Int32</param> 	
		/// <returns>SeguimientoServicio5 obtenido o null</returns>
		public  SeguimientoServicio5 selectById(int id)
        {
            // Loads by Id and maps only the first row, ignoring any further rows. A null result
            // means either no match or a handled exception.
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoServicio5LoadByPrimaryKey");

                 cmd.Parameters.AddWithValue("@Id", id);

                dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    return loadSeguimientoServicio5(dr);
                }
                else
                {
                    return null;
                }               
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
                closeDataReader(dr);
                checkOK();
            }
        }
        /// <summary>
        /// Indica si existe un SeguimientoServicio5 con la llave primaria en la tabla SeguimientoServicio5
        /// </summary>
        /// <param name="id">System.Int32</param> 	
		/// <returns>true si existe el registro</returns>
		public bool existById(int id)
        {
            // Runs the same by-key procedure as selectById but only checks whether a first row
            // exists, without mapping it. false covers both a missing row and an exception, so a
            // database failure reads as absent.
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoServicio5LoadByPrimaryKey");

                 cmd.Parameters.AddWithValue("@Id", id);

                dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    return true;
                }
                else
                {
                    return false;
                }                 
            }
            catch (Exception e)
            {
                setError(e, _message);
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
        #endregion

        #region Load
        /// <summary> 
        /// Carga un objeto SeguimientoServicio5
        /// </summary>
        /// <param name="dr">SqlDataReader</param> 
        /// <returns>Objeto SeguimientoServicio5 cargado</returns>
       public  SeguimientoServicio5 loadSeguimientoServicio5(SqlDataReader dr)
        {
            // Maps the reader's current row, so the caller must already have called Read and got
            // true. Each column is checked for DBNull first, because Convert.ToInt32, ToDecimal
            // and ToDateTime throw on it. A NULL column leaves the property at its value after
            // construction; for example, a row whose GrupoId is NULL still yields an object with
            // the other ten fields set.
            SeguimientoServicio5 seguimientoservicio5 = new SeguimientoServicio5();

            if (!Convert.IsDBNull(dr["Id"]))
            {
                seguimientoservicio5.Id = Convert.ToInt32(dr["Id"]);
            }
            if (!Convert.IsDBNull(dr["Carpeta"]))
            {
                // Text columns go through ToString, so any non-null value becomes its string form.
                seguimientoservicio5.Carpeta = dr["Carpeta"].ToString();
            }
            if (!Convert.IsDBNull(dr["NumeroOficializacion"]))
            {
                seguimientoservicio5.NumeroOficializacion = dr["NumeroOficializacion"].ToString();
            }
            if (!Convert.IsDBNull(dr["FechaOficializacion"]))
            {
                // A non-null value that Convert cannot turn into a DateTime throws out of this
                // method, and the calling select's catch then handles it.
                seguimientoservicio5.FechaOficializacion = Convert.ToDateTime(dr["FechaOficializacion"]);
            }
            if (!Convert.IsDBNull(dr["FechaCreacion"]))
            {
                seguimientoservicio5.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
            }
            if (!Convert.IsDBNull(dr["UsuarioIdCreacion"]))
            {
                // The user and group ids are read as decimal, matching the decimal parameters that
                // create and the filtered selectBy accept.
                seguimientoservicio5.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
            }
            if (!Convert.IsDBNull(dr["FechaModificacion"]))
            {
                seguimientoservicio5.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
            }
            if (!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
            {
                seguimientoservicio5.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
            }
            if (!Convert.IsDBNull(dr["GrupoId"]))
            {
                seguimientoservicio5.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
            }
            if (!Convert.IsDBNull(dr["Block"]))
            {
                seguimientoservicio5.Block = Convert.ToInt32(dr["Block"]);
            }
            if (!Convert.IsDBNull(dr["UserBlock"]))
            {
                seguimientoservicio5.UserBlock = Convert.ToDecimal(dr["UserBlock"]);
            }
            return seguimientoservicio5;
        }
		#endregion
    }
}
