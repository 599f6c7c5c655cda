/*
 * Wraps the EstadosLna stored procedures in insert, update, delete, lookup and listing calls that
 * all follow one pattern. getSqlCommandSP builds the command, parameters are added by name, the
 * command runs once, and a finally block calls closeConnection, closeCmd, closeDataReader where a
 * reader exists, and then checkOK. Every read path hands each row to loadEstadosLna, which maps
 * columns by name and skips DBNull values. No exception leaves a method. Each one goes to
 * setError, and the caller gets -1, null, false or a list that may be partial. Every path of the
 * ICRUD selectBy ends in selectAll, and the static two-int selectBy returns null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Privenex.Util.Crud;
using Privenex.Persistence.Connection;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Log;
using Privenex.Util;

namespace Privenex.DAO.Seguimiento.DA
{
    /// <summary>
    /// Reads and writes EstadosLna rows, which carry a name, a description and an integer
    /// PermiteNuevaLna flag, through stored procedures. Exceptions are recorded with setError
    /// rather than thrown.
    /// </summary>
    public class EstadosLnaDA : DaoBase
    {
        #region métodos

        /// <summary>
        /// Inserta un objeto EstadosLna
        /// </summary>
        public int insert(EstadosLna estadoslna)
        {
            // Declared outside try so finally can pass it to closeCmd. It stays null if
            // getSqlCommandSP throws.
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_EstadosLnaInsert");
                // A null estadoslna throws here, inside try, so it ends in the catch with a result
                // of -1. AddWithValue infers each SQL type from the .NET value, so a null Nombre
                // or Descripcion is sent as a C# null rather than DBNull.Value, which SqlClient
                // treats as a parameter that was not supplied.
                cmd.Parameters.AddWithValue("@Id", estadoslna.Id);
                cmd.Parameters.AddWithValue("@Nombre", estadoslna.Nombre);
                cmd.Parameters.AddWithValue("@Descripcion", estadoslna.Descripcion);
                cmd.Parameters.AddWithValue("@PermiteNuevaLna", estadoslna.PermiteNuevaLna);


                // A positive RETURN from the procedure is logged and mapped to -1. Zero or a
                // negative value is returned as is.
                SqlParameter ReturnParameter = cmd.Parameters.Add("@Return", SqlDbType.Int);
                ReturnParameter.Direction = ParameterDirection.ReturnValue;
                // The ReturnValue parameter is filled only once the command has run, so it has to
                // be read after this call.
                cmd.ExecuteNonQuery();

                // Worked cases: RETURN 1 gives -1, RETURN 0 gives 0, and RETURN -5 gives -5. A
                // procedure returning -1 therefore looks the same as a failure.
                if (Convert.ToInt32((ReturnParameter.Value)) > 0)
                {
                    // Logs only a fixed text. The RETURN code is not written, and setError is not
                    // called on this path.
                    Logger.Error("Error");
                    return -1;
                }
                else
                    return Convert.ToInt32((ReturnParameter.Value));
            }
            catch (Exception exc)
            {
                // Records the exception instead of rethrowing. Control then runs finally and
                // reaches the -1 after it.
                setError(exc, _message);
            }
            finally
            {
                // The close calls and checkOK run on every exit, including the returns inside try.
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            // Reached only after a caught exception.
            return -1;
        }

        /// <summary>
        /// Actualiza un objeto EstadosLna
        /// </summary>
        public int update(EstadosLna estadoslna)
        {
            SqlCommand cmd = null;
            try
            {
                // Sends the same four parameters as insert, but no RETURN parameter is added, so
                // the procedure's status code is never read.
                cmd = getSqlCommandSP("sp_EstadosLnaUpdate");

                cmd.Parameters.AddWithValue("@Id", estadoslna.Id);
                cmd.Parameters.AddWithValue("@Nombre", estadoslna.Nombre);
                cmd.Parameters.AddWithValue("@Descripcion", estadoslna.Descripcion);
                cmd.Parameters.AddWithValue("@PermiteNuevaLna", estadoslna.PermiteNuevaLna);

                // Affected row count from the update procedure. -1 means an error was recorded.
                return cmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                setError(exc, _message);
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            // ExecuteNonQuery itself gives -1 when the procedure reports no row count, so a -1
            // here does not by itself show that setError ran.
            return -1;
        }


        /// <summary>
        /// Every branch returns selectAll(): a null form, a form whose getID() and getID2() are
        /// both -1, and any other form alike. The ID checks sit outside any try, so an exception
        /// from getID or getID2 reaches the caller instead of setError.
        /// </summary>
        public List<EstadosLna> selectBy(ICRUD form)
        {
            bool isOK;
            isOK = (form != (null));
            if (!isOK)
            {
                return selectAll();
            }

            isOK = (form.getID() != -1) || (form.getID2() != -1);
            if (!isOK)
            {
                return selectAll();
            }

            return selectAll();
        }


        /// <summary>
        /// Static and never touches the database. It returns null for every pair of arguments.
        /// </summary>
        public static List<EstadosLna> selectBy(int id1, int id2)
        {
            return null;
        }


        /// <summary>
        /// Inserts through sp_EstadosLnaInsert and returns an object echoing the arguments.
        /// Returns null if the RETURN value is positive or the call throws.
        /// </summary>
        public EstadosLna create(int id, String nombre, String descripcion, int permitenuevalna)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_EstadosLnaInsert");
                // Same procedure and parameter list as insert, but taken from loose arguments
                // instead of an entity.
                cmd.Parameters.AddWithValue("@Id", id);
                cmd.Parameters.AddWithValue("@Nombre", nombre);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                cmd.Parameters.AddWithValue("@PermiteNuevaLna", permitenuevalna);

                SqlParameter ReturnParameter = cmd.Parameters.Add("@Return", SqlDbType.Int);
                ReturnParameter.Direction = ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery();
                // Only RETURN values above zero count as failure. Zero and negative values both
                // lead to a built object.
                if (Convert.ToInt32(ReturnParameter.Value) > 0)
                {
                    Logger.Error("Error");
                    return null;
                }
                EstadosLna estadosLna = new EstadosLna();
                estadosLna.Id = id;
                estadosLna.Nombre = nombre;
                estadosLna.Descripcion = descripcion;
                estadosLna.PermiteNuevaLna = permitenuevalna;

                return estadosLna;
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                // Unlike insert and update, this catch returns directly, so the failure result is
                // null rather than a number.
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
        /// The matching rules for each argument live in the dynamic-load procedure.
        /// </summary>
        public List<EstadosLna> selectBy(int id, String nombre, String descripcion, int permitenuevalna)
        {
            // Both start as null so finally can pass them to the close calls even when the failure
            // comes before they are assigned.
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            // Created before try so the catch can return it.
            List<EstadosLna> lista = new List<EstadosLna>();
            try
            {
                cmd = getSqlCommandSP("sp_EstadosLnaLoadDynamically");
                // All four arguments are sent on every call, including 0 or null ones.
                cmd.Parameters.AddWithValue("@Id", id);
                cmd.Parameters.AddWithValue("@Nombre", nombre);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                cmd.Parameters.AddWithValue("@PermiteNuevaLna", permitenuevalna);

                dr = cmd.ExecuteReader();
                // Each row is mapped while the reader is on it. An exception in loadEstadosLna
                // goes to the catch, and the rows already added stay in lista.
                while (dr.Read())
                {
                    EstadosLna estadosLna = loadEstadosLna(dr);
                    lista.Add(estadosLna);
                }
                return lista;
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                // May hold the rows read before the failure. It is never null.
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
        /// Obtiene una colección de objetos EstadosLna
        /// </summary>
        public List<EstadosLna> selectAll()
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<EstadosLna> lista = new List<EstadosLna>();
            try
            {
                // The load-all procedure takes no parameters. An empty table gives an empty list,
                // not null.
                cmd = getSqlCommandSP("sp_EstadosLnaLoadAll");
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    EstadosLna estadosLna = loadEstadosLna(dr);
                    lista.Add(estadosLna);
                }
                return lista;
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                // Returns the rows collected before the exception, so an empty list can mean
                // either no rows or an early failure.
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
        /// Elimina un objeto EstadosLna de acuerdo a su identidad
        /// </summary>
        public int deleteById(int id)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_EstadosLnaDelete");
                cmd.Parameters.AddWithValue("@Id", id);
                // Returns the count reported by ExecuteNonQuery for the delete procedure, or -1
                // from the catch.
                return cmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                setError(exc, _message);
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
        /// Eliminar objeto EstadosLna
        /// </summary>
        public int delete(EstadosLna estadoslna)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_EstadosLnaDelete");
                // Only Id is sent, and the other fields of estadoslna play no part. A null
                // estadoslna throws here, inside try, so the result is -1.
                cmd.Parameters.AddWithValue("@Id", estadoslna.Id);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                setError(exc, _message);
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
        /// Obtiene un objeto EstadosLna de acuerdo a su identidad
        /// </summary>
        public EstadosLna selectById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_EstadosLnaLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Id", id);
                dr = cmd.ExecuteReader();
                // Only the first row is read, and any further rows are ignored. No row gives null,
                // which is also the result after an exception.
                if (dr.Read())
                {
                    // The entity is fully built from dr before finally closes the reader, because
                    // a return value is computed before finally runs.
                    return loadEstadosLna(dr);
                }
                else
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
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }
        /// <summary>
        /// Verifica la existencia un objeto EstadosLna de acuerdo a su identidad
        /// </summary>
        public bool existById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                // Same primary-key procedure as selectById, but this only checks whether a row
                // came back. No columns are read.
                cmd = getSqlCommandSP("sp_EstadosLnaLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Id", id);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return true;
                }
                else
                    return false;
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                // An exception gives false, the same answer as a missing row.
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr); ;
                checkOK();
            }
        }


        /// <summary>
        /// Carga los valores de un data reader al objeto EstadosLna
        /// </summary>
        public EstadosLna loadEstadosLna(SqlDataReader dr)
        {
            // Expects dr to be on a row already, after Read() returned true. Columns are looked up
            // by name, so a result set without one of these four columns throws
            // IndexOutOfRangeException, which the calling method's catch records.
            EstadosLna estadosLna = new EstadosLna();
            // A DBNull column is skipped, so that property keeps the value a new EstadosLna starts
            // with.
            if (!Convert.IsDBNull(dr["Id"]))
                estadosLna.Id = Convert.ToInt32(dr["Id"]);
            if (!Convert.IsDBNull(dr["Nombre"]))
                estadosLna.Nombre = (dr["Nombre"]).ToString();
            if (!Convert.IsDBNull(dr["Descripcion"]))
                estadosLna.Descripcion = (dr["Descripcion"]).ToString();
            if (!Convert.IsDBNull(dr["PermiteNuevaLna"]))
                estadosLna.PermiteNuevaLna = Convert.ToInt32(dr["PermiteNuevaLna"]);
            return estadosLna;
        }


        #endregion
    }
}
