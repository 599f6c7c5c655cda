using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Crud;
using Privenex.Persistence.Connection;
using System.Data;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento.DA
{
    /// <summary>
    /// Data access for Canal rows through stored procedures. Every method closes the connection and
    /// command in finally and calls checkOK, so a failure is reported through setError and the
    /// method returns a fallback value instead of throwing.
    /// </summary>
    public class CanalDA : DaoBase
    {

        //<summary>
        //
        //Funcion que inserta un Canal
        //<param name="canal">objeto Canal</param>
        //</summary>

        public int insert(Canal canal)
        {
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_CanalInsert");


                cmd.Parameters.AddWithValue("@Codigo", canal.Codigo);
                cmd.Parameters.AddWithValue("@Descripcion", canal.Descripcion);
                SqlParameter o = cmd.Parameters.Add(
                    "@Return"
                    , System.Data.SqlDbType.Int);
                o.Direction = System.Data.ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();

                // The procedure's RETURN value is read here. A positive value is logged and turned
                // into -1; zero or a negative value is passed back as it is.
                if (Convert.ToInt32(o.Value) > 0)
                {
                    Logger.Error("Error");
                    return -1;
                }
                else
                {
                    return Convert.ToInt32(o.Value);
                }
            }
            catch (Exception e)
            {
                // After setError the code falls through to the final return, so a failed insert
                // yields -1, the same value as a positive RETURN.
                setError(e, _message);

            }
            finally
            {
                // The connection is closed before the command is disposed, and checkOK runs last,
                // after both.
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            return -1;
        }

        //<summary>
        //
        //Funcion que actualiza un Canal
        //<param name="canal">objeto Canal</param>
        //</summary>
        public int update(Canal canal)
        {
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_CanalUpdate");


                cmd.Parameters.AddWithValue("@Codigo", canal.Codigo);
                cmd.Parameters.AddWithValue("@Descripcion", canal.Descripcion);
                // The result is the row count from ExecuteNonQuery. If the procedure sets NOCOUNT
                // ON this is -1, which matches the error value returned below.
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

        //<summary>
        //
        //Funcion que retorna todos los Canales del formulario
        //<param name="form">formulario</param>
        //</summary>
        
        public List<Canal> selectBy(ICRUD form)
        {
            // A null form gets the full list here.
            if (form == null)
            {
                return selectAll();
            }
            // Every branch calls selectAll, so the form's ids never narrow the result.
            if (form.getID() != -1 || form.getID2() != -1)
            {
                return selectAll();

            }
            else
            {
                return selectAll();

            }
        }
        //<summary>
        //
        //Funcion para seleccionar By
        //<param name="id1">primer id</param>
        //<param name="id2">segundo id</param>
        //</summary>
        public static List<Canal> selectBy(int id1, int id2)
        {
            // The caller gets null, not an empty list.
            return null;
        }


        //<summary>
        //
        //Funcion que crea un Canal
        //</summary>

        public Canal create(string codigo, string descripcion)
        {

            SqlCommand cmd = null;

            try
            {
                // This runs the same procedure as insert; a positive RETURN value gives null.
                // The returned Canal is built from the arguments, not read back from the database.
                cmd = getSqlCommandSP("sp_CanalInsert");

                cmd.Parameters.AddWithValue("@Codigo", codigo);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                SqlParameter o = cmd.Parameters.Add(
                    "@Return"
                    , System.Data.SqlDbType.Int);
                o.Direction = System.Data.ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();

                if (Convert.ToInt32(o.Value) > 0)
                {
                    Logger.Error("Error");
                    return null;
                }

                Canal entity = new Canal();

                entity.Codigo = codigo;
                entity.Descripcion = descripcion;



                return entity;

            }
            catch (Exception e)
            {
                setError(e, _message);
                // A failure returns null. A caller cannot tell that apart from a successful call
                // only by checking the entity's fields.
                return null;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
        }

        //<summary>
        //
        //Funcion dinamica que retorna una lista 
        //<param name="codigo">tipo string</param>
        //</summary>

        //<summary>
        //
        //Funcion dinamica que retorna una lista 
        //<param name="descripcion">tipo string</param>
        //</summary>

        public List<Canal> selectBy(string codigo, string descripcion)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<Canal> list = new List<Canal>();
            try
            {
                // Both filters go to the procedure as given; how it treats a null or empty value
                // is decided on the server.
                cmd = getSqlCommandSP("sp_CanalLoadDynamically");

                cmd.Parameters.AddWithValue("@Codigo", codigo);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    //llamo a la funcion para recuperar los datos
                    Canal entity = loadCanal(dr);
                    //aqui lo añado a la lista
                    list.Add(entity);
                }

                return list;
            }
            catch (Exception e)
            {
                setError(e, _message);
                // On error the rows read so far are returned. A failed search can look like a
                // short or empty result.
                return list;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                // The reader is closed after the connection, so it is closed on a connection that
                // is already shut.
                closeDataReader(dr);
                checkOK();
            }
        }


        //<summary>
        //
        //Funcion que llama al Stored Procedure que retorna todos los datos.
        //
        //</summary>
        public List<Canal> selectAll()
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<Canal> list = new List<Canal>();
            try
            {
                cmd = getSqlCommandSP("sp_CanalLoadAll");

                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    //llamo a la funcion para recuperar los datos
                    Canal entity = loadCanal(dr);
                    //aqui lo añado a la lista
                    list.Add(entity);
                }
                return list;
            }
            catch (Exception e)
            {
                setError(e, _message);
                // As with the search, an error gives back a partial or empty list, never null.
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


        //<summary>
        //
        //Funcion que utiliza el Stored Procedure que elimina un Canal.
        //
        //</summary>
        // <param name="codigo">Tipo string</param>
        public int deleteById(
    string codigo)
        {
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_CanalDelete");

                cmd.Parameters.AddWithValue("@Codigo", codigo);
                // Returns the affected row count, or -1 on error. The count can also be -1 when
                // the procedure suppresses row counts.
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


        //<summary>
        //
        //Funcion que utiliza el Stored Procedure que elimina un Canal.
        //
        //</summary>
        //<param name="canal">Objeto Canal</param>
        public int delete(Canal canal)
        {
            SqlCommand cmd = null;

            try
            {
                // Only Codigo is sent, so the Descripcion on the object plays no part in which row
                // is deleted.
                cmd = getSqlCommandSP("sp_CanalDelete");

                cmd.Parameters.AddWithValue("@Codigo", canal.Codigo);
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

        //<summary>
        //
        //Funcion que obtiene un Canal a travez dela llave primaria
        //<param name="codigo">código de Canal</param>
        //</summary>

        public Canal selectById(
    string codigo)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_CanalLoadByPrimaryKey");

                cmd.Parameters.AddWithValue("@Codigo", codigo);
                dr = cmd.ExecuteReader();
                // Only the first row is mapped; any further rows the procedure returns are
                // ignored.
                if (dr.Read())
                {
                    return loadCanal(dr);
                }
                else
                {
                    return null;
                }

            }
            catch (Exception e)
            {

                setError(e, _message);
                // Null means either not found or failed, and the caller cannot tell which.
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



        //<summary>
        //
        //Funcion que retorna el valor true o false si existe
        //un Canal con el codigo dado.
        //</summary>
        //<param name="codigo">codigo de Canal</param>
        public bool existById(
    string codigo)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                // Existence is checked by loading by primary key and seeing whether any row comes
                // back.
                cmd = getSqlCommandSP("sp_CanalLoadByPrimaryKey");

                cmd.Parameters.AddWithValue("@Codigo", codigo);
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
                // An error is reported as not existing.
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

        //<summary>
        //
        //Instancia un Canal dado un DataReader
        //<param name="dr">SqlDataReader</param>
        //</summary>

        public Canal loadCanal(SqlDataReader dr)
        {
            // A column holding DBNull leaves that property at its default, so Codigo or
            // Descripcion can stay null.
            Canal entity = new Canal();

            if (!Convert.IsDBNull(dr["Codigo"])) { entity.Codigo = dr["Codigo"].ToString(); }
            if (!Convert.IsDBNull(dr["Descripcion"])) { entity.Descripcion = dr["Descripcion"].ToString(); }
            return entity;
        }
    }
}
