/*
 * Reads and writes rows of the EstadoOperacion table through stored procedures, and turns each
 * result row into an EstadoOperacion entity with loadEstadoOperacion. Each method that talks to
 * the database follows one sequence. It gets a stored-procedure command from getSqlCommandSP, adds
 * parameters, and executes. In finally it calls closeConnection, closeCmd, closeDataReader (where
 * a reader was opened) and checkOK. Catch blocks pass any exception to setError with _message and
 * return a fallback: -1 for counts and keys, null for single entities, false for existence checks,
 * and the list built so far for selections. create chains into selectById to return the stored
 * row, and selectBy(ICRUD) hands off to selectAll.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privenex.Persistence.Connection;
using System.Data.SqlClient;
using Privenex.Util.Log;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento.DA
{
    /// <summary>
    /// Data-access class for EstadoOperacion that inherits getSqlCommandSP, setError, the close
    /// helpers, checkOK and _message through DaoBase, since none of them are declared here.
    /// </summary>
    public class EstadoOperacionDA : DaoBase
    {
        #region Metodos Generados por TemplateSQL

        #region METODOS CUD

        /// <summary>
        /// Add the Privenex.DAO.Seguimiento.Entities.EstadoOperacion to repository (Generated from SQL Server 2005 Table(EstadoOperacion))
        /// </summary>
        /// <param name="estadooperacion">A Privenex.DAO.Seguimiento.Entities.EstadoOperacion</param>
        /// <returns>la clave primaria asignada al ultimo registro insertado</returns>
        public int insert(EstadoOperacion estadooperacion)
        {
            SqlCommand cmd = null;

            try
            {
                // sp_EstadoOperacionInsert is also used by create, so the parameter names and
                // directions added here must match that procedure: @Id goes out and Estado, Nombre
                // and Enable go in.
                cmd = getSqlCommandSP("sp_EstadoOperacionInsert");
                // @Id is output only: the caller's estadooperacion.Id is not sent, and the
                // procedure reports the key it assigned.
                SqlParameter output_Id = cmd.Parameters.Add("@Id", SqlDbType.Int);
                output_Id.Direction = ParameterDirection.Output;
                cmd.Parameters.AddWithValue("@Estado", (Object)estadooperacion.Estado);
                cmd.Parameters.AddWithValue("@Nombre", (Object)estadooperacion.Nombre);
                cmd.Parameters.AddWithValue("@Enable", (Object)estadooperacion.Enable);

                // Reading the procedure's RETURN value lets the method treat a failure the
                // procedure reports as an error even though ExecuteNonQuery did not throw.
                SqlParameter ReturnCode = cmd.Parameters.Add("@Return", SqlDbType.Int);
                ReturnCode.Direction = ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery(); // ejecuta codigo SQL (insert, delete, update)
                // Any positive return code counts as failure. With a code of 0 the key is read.
                // With a code of 1 the method logs and returns -1 and leaves estadooperacion.Id
                // unchanged.
                if (Convert.ToInt32(ReturnCode.Value) > 0)
                {
                    Logger.Error("Error");
                    return -1;
                }

                // The output key is copied back so the caller's object carries it. For example, an
                // output of 7 sets Id to 7 and returns 7. The value is read before finally closes
                // the command.
                estadooperacion.Id = Convert.ToInt32(output_Id.Value);
                return estadooperacion.Id;
            }
                #region catch y finally
            catch (Exception ex)
            {
                // A null estadooperacion also ends here, because its properties are read inside
                // the try. The method then falls through to return -1 below.
                setError(ex, _message);
            }
            finally
            {
                // finally runs after the return value is already computed, so closing here does
                // not change what is returned. It runs on both the success and the error path.
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
               #endregion
            // Reached only after an exception; the return-code failure path has already returned
            // -1 above.
            return -1;
        }

        /// <summary>
        /// Update an Privenex.DAO.Seguimiento.Entities.EstadoOperacion (Generated from SQL Server 2005 Table(EstadoOperacion))
        /// </summary>
        /// <param name="estadooperacion">A Privenex.DAO.Seguimiento.Entities.EstadoOperacion</param>
        /// <returns>The number of affected records. -1 if error</returns>
        public int update(EstadoOperacion estadooperacion)
        {
            SqlCommand cmd = null;

            try
            {
                // All four columns are sent by value, so estadooperacion.Id picks which row the
                // procedure changes and the other three become its new values.
                cmd = getSqlCommandSP("sp_EstadoOperacionUpdate");
                cmd.Parameters.AddWithValue("@Id", (Object)estadooperacion.Id);
                cmd.Parameters.AddWithValue("@Estado", (Object)estadooperacion.Estado);
                cmd.Parameters.AddWithValue("@Nombre", (Object)estadooperacion.Nombre);
                cmd.Parameters.AddWithValue("@Enable", (Object)estadooperacion.Enable);


                // The result is ExecuteNonQuery's count, where 0 means no row matched. -1 can come
                // from the catch path or from ExecuteNonQuery itself when the procedure reports no
                // row count.
                return cmd.ExecuteNonQuery();
            }
                #region catch y finally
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
               #endregion
            return -1;
        }

        /// <summary>
        /// Select an Privenex.DAO.Seguimiento.Entities.EstadoOperacion filtered by pattern
        /// </summary>
        /// <param name="form">A Privenex.DAO.Seguimiento.Entities.EstadoOperacion to act as the pattern</param>
        /// <returns>A list with the selection</returns>
        public List<EstadoOperacion> selectBy(ICRUD form)
        {
            // Every branch here ends in selectAll(). A null form, a form whose getID() and
            // getID2() are both -1, and any other form all return the whole table.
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

        #endregion METODOS CUD

        #region METODOS Select custom para combobox de operaciones

        /// <summary>
        /// Returns only the first row the dynamic-load procedure yields for this estado, with the
        /// other three filters sent as DBNull. Null means either no row or an exception, and the
        /// result alone does not tell which.
        /// </summary>
        public EstadoOperacion selectFirstByEstado(int estado)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            EstadoOperacion x = null;

            try
            {
                cmd = getSqlCommandSP("sp_EstadoOperacionLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", (Object)DBNull.Value);
                cmd.Parameters.AddWithValue("@Estado", (Object)estado);
                cmd.Parameters.AddWithValue("@Nombre", (Object)DBNull.Value);
                cmd.Parameters.AddWithValue("@Enable", (Object)DBNull.Value);


                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    x = loadEstadoOperacion(dr);
                }
                // x is still null when Read() found no row.
                return x;
            }
                #region catch y finally
            catch (Exception ex)
            {
                setError(ex, _message);
                return x;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
            #endregion
        }

        /// <summary>
        /// Same query as selectFirstByEstado, but collects every returned row in the order the
        /// procedure yields them. An empty list means either no match or an error before the first
        /// row.
        /// </summary>
        public List<EstadoOperacion> selectByEstado(int estado)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            // The list is created before the try so the catch can return it.
            List<EstadoOperacion> eol = new List<EstadoOperacion>();
            try
            {
                cmd = getSqlCommandSP("sp_EstadoOperacionLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", (Object)DBNull.Value);
                cmd.Parameters.AddWithValue("@Estado", (Object)estado);
                cmd.Parameters.AddWithValue("@Nombre", (Object)DBNull.Value);
                cmd.Parameters.AddWithValue("@Enable", (Object)DBNull.Value);


                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    EstadoOperacion x = loadEstadoOperacion(dr);
                    eol.Add(x);
                }
                return eol;
            }
                #region catch y finally
            catch (Exception ex)
            {
                // eol is returned as filled so far, so an exception while reading gives a partial
                // list, not an empty one.
                setError(ex, _message);
                return eol;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
            #endregion
        }

        /// <summary>
        /// Existence check on the same query: returns true as soon as one row comes back, without
        /// mapping it. An exception returns false, the same as no match.
        /// </summary>
        public bool existByEstado(int estado)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_EstadoOperacionLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", (Object)DBNull.Value);
                cmd.Parameters.AddWithValue("@Estado", (Object)estado);
                cmd.Parameters.AddWithValue("@Nombre", (Object)DBNull.Value);
                cmd.Parameters.AddWithValue("@Enable", (Object)DBNull.Value);


                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            #region catch y finally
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
            #endregion
        }
        #endregion METODOS Select custom para combobox de operaciones

        #region METODOS Select custom para combobox de TiposConceptos

        public EstadoOperacion selectFirstBy(int? estado)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            EstadoOperacion x = null;

            try
            {
                cmd = getSqlCommandSP("sp_EstadoOperacionLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", (Object)DBNull.Value);

                // AddWithValue needs DBNull.Value, not a C# null, to send SQL NULL, which is why
                // the null case gets its own branch.
                if (!estado.HasValue)
                {
                    cmd.Parameters.AddWithValue("@Estado", (Object)DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Estado", (Object)estado);
                }
                cmd.Parameters.AddWithValue("@Nombre", (Object)DBNull.Value);
                cmd.Parameters.AddWithValue("@Enable", (Object)DBNull.Value);


                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    x = loadEstadoOperacion(dr);
                }
                return x;
            }
            #region catch y finally
            catch (Exception ex)
            {
                setError(ex, _message);
                return x;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
            #endregion
        }

        /// <summary>
        /// List form of selectFirstBy, with the same null handling and the same partial list on
        /// error. A bare null argument matches both this overload and selectBy(ICRUD), so callers
        /// need a typed null such as (int?)null.
        /// </summary>
        public List<EstadoOperacion> selectBy(int? estado)
        {
            SqlCommand cmd = null;
            SqlDataReader dr = null;
            List<EstadoOperacion> eol = new List<EstadoOperacion>();
            try
            {
                cmd = getSqlCommandSP("sp_EstadoOperacionLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", (Object)DBNull.Value);

                if (!estado.HasValue)
                {
                    cmd.Parameters.AddWithValue("@Estado", (Object)DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Estado", (Object)estado);
                }
                cmd.Parameters.AddWithValue("@Nombre", (Object)DBNull.Value);
                cmd.Parameters.AddWithValue("@Enable", (Object)DBNull.Value);


                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    EstadoOperacion x = loadEstadoOperacion(dr);
                    eol.Add(x);
                }
                return eol;
            }
            #region catch y finally
            catch (Exception ex)
            {
                setError(ex, _message);
                return eol;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
            #endregion
        }

        /// <summary>
        /// Existence form of selectFirstBy: true on the first row, false on no row or on an
        /// exception.
        /// </summary>
        public bool existBy(int? estado)
        {
            SqlCommand cmd = null;
            SqlDataReader dr = null;

            try
            {
                cmd = getSqlCommandSP("sp_EstadoOperacionLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", (Object)DBNull.Value);

                if (!estado.HasValue)
                {
                    cmd.Parameters.AddWithValue("@Estado", (Object)DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Estado", (Object)estado);
                }
                cmd.Parameters.AddWithValue("@Nombre", (Object)DBNull.Value);
                cmd.Parameters.AddWithValue("@Enable", (Object)DBNull.Value);


                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            #region catch y finally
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
            #endregion
        }
        #endregion METODOS Select custom para combobox de TiposConceptos


        /// <summary>
        /// Insert an Privenex.DAO.Seguimiento.Entities.EstadoOperacion and select it (Generated from SQL Server 2005 Table(EstadoOperacion))
        /// </summary>
        /// <param name="estadooperacion">A Privenex.DAO.Seguimiento.Entities.EstadoOperacion</param>
        /// <returns>The inserted Privenex.DAO.Seguimiento.Entities.EstadoOperacion if insert successful. null if error</returns>
        public EstadoOperacion create(int id
                                         , int estado
                                         , string nombre
                                         , int enable
                                        )
        {
            SqlCommand cmd = null;
            try
            {
                // Same insert procedure, output @Id and return-code check as insert, but built
                // from separate values instead of an entity.
                cmd = getSqlCommandSP("sp_EstadoOperacionInsert");
                SqlParameter output_Id = cmd.Parameters.Add("@Id", SqlDbType.Int);
                output_Id.Direction = ParameterDirection.Output;
                cmd.Parameters.AddWithValue("@Estado", (Object)estado);
                cmd.Parameters.AddWithValue("@Nombre", (Object)nombre);
                cmd.Parameters.AddWithValue("@Enable", (Object)enable);

                SqlParameter ReturnCode = cmd.Parameters.Add("@Return", SqlDbType.Int);
                ReturnCode.Direction = ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery(); // ejecuta codigo SQL (insert, delete, update)
                // A positive return code logs and yields null, the same value an exception
                // produces.
                if (Convert.ToInt32(ReturnCode.Value) > 0)
                {
                    Logger.Error("Error");
                    return null;
                }
                // A second round trip reloads the new row by its output key, so the caller gets
                // the values as stored. A null from selectById, for a missing row or an error, is
                // passed through unchanged.
                return selectById(Convert.ToInt32(output_Id.Value));
            }
                #region catch y finally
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
            #endregion
        }

        /// <summary>
        /// Return a list of Privenex.DAO.Seguimiento.Entities.EstadoOperacion filtered by some properties in its (Generated from SQL Server 2005 Table(EstadoOperacion))
        /// </summary>
        /// <param name="anEstadoOperacion">A Privenex.DAO.Seguimiento.Entities.EstadoOperacion</param>
        /// <returns>A list of Privenex.DAO.Seguimiento.Entities.EstadoOperacion.selectBy(Privenex.DAO.Seguimiento.Entities.EstadoOperacion anEstadoOperacion)</returns>
        public List<EstadoOperacion> selectBy(int id
                                                 , int estado
                                                 , string nombre
                                                 , int enable
                                                )
        {
            // Sends all four arguments exactly as given and none as DBNull, unlike the nullable
            // overloads. It collects every row the dynamic-load procedure returns.
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<EstadoOperacion> eol = new List<EstadoOperacion>();

            try
            {
                cmd = getSqlCommandSP("sp_EstadoOperacionLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", (Object)id);
                cmd.Parameters.AddWithValue("@Estado", (Object)estado);
                cmd.Parameters.AddWithValue("@Nombre", (Object)nombre);
                cmd.Parameters.AddWithValue("@Enable", (Object)enable);


                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    EstadoOperacion x = loadEstadoOperacion(dr);
                    eol.Add(x);
                }
                return eol;
            }
                #region catch y finally
            catch (Exception ex)
            {
                setError(ex, _message);
                return eol;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
                #endregion
        }

        /// <summary>
        /// Return a list of Privenex.DAO.Seguimiento.Entities.EstadoOperacion the entire collection (Generated from SQL Server 2005 Table(EstadoOperacion))
        /// </summary>
        /// <returns>A list with the EstadoOperacion table</returns>
        public List<EstadoOperacion> selectAll()
        {
            // Loads the whole table through sp_EstadoOperacionLoadAll, which takes no parameters;
            // every branch of selectBy(ICRUD) ends here.
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<EstadoOperacion> eol = new List<EstadoOperacion>();

            try
            {
                cmd = getSqlCommandSP("sp_EstadoOperacionLoadAll");
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    EstadoOperacion x = loadEstadoOperacion(dr);
                    eol.Add(x);
                }
                return eol;
            }
                #region catch y finally
            catch (Exception ex)
            {
                setError(ex, _message);
                // As in the other list methods, rows read before an exception are still returned.
                return eol;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
                #endregion
        }

        /// <summary>
        /// Delete an Privenex.DAO.Seguimiento.Entities.EstadoOperacion filtered by primary key (Generated from SQL Server 2005 Table(EstadoOperacion))
        /// </summary>
        /// <param name="id">A int</param>
        /// <returns>The number of affected records. -1 if error</returns>
        public int deleteById(int id)
        {
            // Deletes by key and returns ExecuteNonQuery's count. On an exception the catch leads
            // to the -1 after finally.
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_EstadoOperacionDelete");
                cmd.Parameters.AddWithValue("@Id", (Object)id);

                return cmd.ExecuteNonQuery();
            }
                #region catch y finally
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
                #endregion
            return -1;
        }

        /// <summary>
        /// Delete an Privenex.DAO.Seguimiento.Entities.EstadoOperacion filtered by primary key (Generated from SQL Server 2005 Table(EstadoOperacion))
        /// </summary>
        /// <param name="estadooperacion">A Privenex.DAO.Seguimiento.Entities.EstadoOperacion</param>
        /// <returns>The number of affected records. -1 if error</returns>
        public int delete(EstadoOperacion estadooperacion)
        {
            // Same procedure as deleteById, keyed by the entity's Id; only Id is read, so the
            // other properties have no effect.
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_EstadoOperacionDelete");
                // A null estadooperacion throws here, inside the try, so the catch turns it into
                // -1.
                cmd.Parameters.AddWithValue("@Id", (Object)estadooperacion.Id);

                return cmd.ExecuteNonQuery();
            }
                #region catch y finally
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
                #endregion
            return -1;
        }

        /// <summary>
        /// Select an Privenex.DAO.Seguimiento.Entities.EstadoOperacion filtered by primary key (Generated from SQL Server 2005 Table(EstadoOperacion))
        /// </summary>
        /// <param name="id">A int</param>
        /// <returns>A Privenex.DAO.Seguimiento.Entities.EstadoOperacion if exists, otherwise null</returns>
        public EstadoOperacion selectById(int id)
        {
            // Loads one row through the primary-key procedure; null covers both a missing key and
            // an exception.
            SqlDataReader dr = null;
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_EstadoOperacionLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Id", (Object)id);

                dr = cmd.ExecuteReader();
                // Only the first row is mapped; any further rows are ignored.
                if (dr.Read())
                {
                    return loadEstadoOperacion(dr);
                }

                return null;
            }
                #region catch y finally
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
                #endregion
        }

        /// <summary>
        /// Select exists an Privenex.DAO.Seguimiento.Entities.EstadoOperacion filtered by primary key (Generated from SQL Server 2005 Table(EstadoOperacion))
        /// </summary>
        /// <param name="id">A int</param>
        public bool existById(int id)
        {
            // Runs the same primary-key query as selectById but only checks whether a row came
            // back, skipping the mapping.
            SqlDataReader dr = null;
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_EstadoOperacionLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Id", (Object)id);

                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
                #region catch y finally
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
                #endregion
        }

        #region loaders

        /// <summary>
        /// Return a Privenex.DAO.Seguimiento.Entities.EstadoOperacion using a current DataReader possition (Generated from SQL Server 2005 Table(EstadoOperacion))
        /// </summary>
        /// <param name="dr">A SqlDataReader</param>
        /// <returns>A Privenex.DAO.Seguimiento.Entities.EstadoOperacion with the row info where DataReader is possitioned</returns>
        public EstadoOperacion loadEstadoOperacion(SqlDataReader dr)
        {
            // Maps the row the reader is on, so callers must call Read() first and get true. The
            // reader is neither advanced nor closed here. The result must contain the columns Id,
            // Estado, Nombre and Enable, because the string indexer throws for an unknown column
            // name.
            EstadoOperacion x = new EstadoOperacion();
            // Each column is checked for DBNull first, because Convert.ToInt32 throws on DBNull. A
            // NULL leaves that property at whatever new EstadoOperacion() set.
            if (!Convert.IsDBNull(dr["Id"]))
            {
                x.Id = Convert.ToInt32(dr["Id"]);
            }

            if (!Convert.IsDBNull(dr["Estado"]))
            {
                x.Estado = Convert.ToInt32(dr["Estado"]);
            }

            if (!Convert.IsDBNull(dr["Nombre"]))
            {
                x.Nombre = dr["Nombre"].ToString();
            }

            if (!Convert.IsDBNull(dr["Enable"]))
            {
                x.Enable = Convert.ToInt32(dr["Enable"]);
            }

            return x;
        }
        #endregion loaders

        #endregion
    }
}
