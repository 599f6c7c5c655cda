/*
 * Maps SeguimientoServicio1 entities onto their stored procedures. insert and create send all
 * eleven fields to the insert procedure, update sends them to the update procedure, the two delete
 * calls send only Id, and every read path returns rows through loadSeguimientoServicio1. Each
 * method gets its command from getSqlCommandSP and runs it once. Closing and checkOK are left to
 * finally, so they run the same way on success and failure. Return values double as status: -1 for
 * counts, null for single objects, false for existence, and an empty or partial list for queries.
 * Every path of the ICRUD selectBy ends in selectAll, and the static two-int selectBy returns
 * null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Privenex.Util.Crud;
using Privenex.Persistence.Connection;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento.DA
{
    /// <summary>
    /// Reads and writes SeguimientoServicio1 rows through stored procedures. Every method records
    /// exceptions with setError instead of throwing, then runs the same cleanup and checkOK in
    /// finally.
    /// </summary>
    public class SeguimientoServicio1DA : DaoBase
    {
        #region métodos

        /// <summary>
        /// Inserta un objeto SeguimientoServicio1
        /// </summary>
        public int insert(SeguimientoServicio1 seguimientoservicio1)
        {
            // Declared outside try so finally can hand it to closeCmd. It stays null if
            // getSqlCommandSP throws.
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoServicio1Insert");
                // A null seguimientoservicio1 throws here, after the command has been created, and
                // ends as -1 through the catch.
                cmd.Parameters.AddWithValue("@Id", seguimientoservicio1.Id);
                cmd.Parameters.AddWithValue("@Carpeta", seguimientoservicio1.Carpeta);
                cmd.Parameters.AddWithValue("@NumeroOficializacion", seguimientoservicio1.NumeroOficializacion);
                // AddWithValue maps a DateTime to SQL datetime, whose range starts in the year
                // 1753. A date earlier than that, such as DateTime.MinValue, makes execution throw
                // and the method return -1.
                cmd.Parameters.AddWithValue("@FechaOficializacion", seguimientoservicio1.FechaOficializacion);
                cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoservicio1.FechaCreacion);
                // The Decimal fields are sent as SQL decimal by type inference, and int fields as
                // int.
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoservicio1.UsuarioIdCreacion);
                cmd.Parameters.AddWithValue("@FechaModificacion", seguimientoservicio1.FechaModificacion);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoservicio1.UsuarioIdModificacion);
                cmd.Parameters.AddWithValue("@GrupoId", seguimientoservicio1.GrupoId);
                cmd.Parameters.AddWithValue("@Block", seguimientoservicio1.Block);
                cmd.Parameters.AddWithValue("@UserBlock", seguimientoservicio1.UserBlock);


                // The procedure's RETURN value is read after execution. A positive value is logged
                // and turned into -1. Zero or a negative value is passed back to the caller
                // unchanged.
                SqlParameter ReturnParameter = cmd.Parameters.Add("@Return", SqlDbType.Int);
                ReturnParameter.Direction = ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery();

                // Worked cases: RETURN 2 is logged and gives -1, RETURN 0 gives 0, and RETURN -3
                // gives -3.
                if (Convert.ToInt32((ReturnParameter.Value)) > 0)
                {
                    // Only a fixed text is logged. The RETURN code is not kept, and setError is
                    // not called on this path.
                    Logger.Error("Error");
                    return -1;
                }
                else
                    return Convert.ToInt32((ReturnParameter.Value));
            }
            catch (Exception exc)
            {
                // No return here. Execution leaves the catch, runs finally, and then reaches the
                // -1 below.
                setError(exc, _message);
            }
            finally
            {
                // The three calls in finally run on every exit, including the returns inside try
                // and the path through the catch.
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            // Reached only when an exception was caught, so -1 means the insert failed.
            return -1;
        }


        /// <summary>
        /// Actualiza un objeto SeguimientoServicio1
        /// </summary>
        public int update(SeguimientoServicio1 seguimientoservicio1)
        {
            SqlCommand cmd = null;
            try
            {
                // The same eleven parameters as insert, but no RETURN parameter is added, so the
                // procedure's status code is never read.
                cmd = getSqlCommandSP("sp_SeguimientoServicio1Update");

                cmd.Parameters.AddWithValue("@Id", seguimientoservicio1.Id);
                cmd.Parameters.AddWithValue("@Carpeta", seguimientoservicio1.Carpeta);
                cmd.Parameters.AddWithValue("@NumeroOficializacion", seguimientoservicio1.NumeroOficializacion);
                cmd.Parameters.AddWithValue("@FechaOficializacion", seguimientoservicio1.FechaOficializacion);
                cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoservicio1.FechaCreacion);
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoservicio1.UsuarioIdCreacion);
                cmd.Parameters.AddWithValue("@FechaModificacion", seguimientoservicio1.FechaModificacion);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoservicio1.UsuarioIdModificacion);
                cmd.Parameters.AddWithValue("@GrupoId", seguimientoservicio1.GrupoId);
                cmd.Parameters.AddWithValue("@Block", seguimientoservicio1.Block);
                cmd.Parameters.AddWithValue("@UserBlock", seguimientoservicio1.UserBlock);

                // Returns the affected row count from the update procedure. -1 means an exception
                // was recorded.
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
            // Reached only after setError has run. ExecuteNonQuery can also give -1 on its own
            // when the procedure reports no row count, so -1 alone does not prove an exception.
            return -1;
        }


        /// <summary>
        /// Every branch returns selectAll(): a null form, a form whose getID() and getID2() are
        /// both -1, and any other form alike. getID and getID2 are called outside any try, so their
        /// exceptions reach the caller.
        /// </summary>
        public List<SeguimientoServicio1> selectBy(ICRUD form)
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
        /// Static, independent of any instance state, and never queries the database. It returns
        /// null for every argument pair.
        /// </summary>
        public static List<SeguimientoServicio1> selectBy(int id1, int id2)
        {
            return null;
        }


        /// <summary>
        /// Inserts through the same procedure as insert. The returned object is built from the
        /// arguments, not read back, so any value the procedure assigns or alters is not reflected.
        /// Returns null if the call throws or the procedure returns a positive code.
        /// </summary>
        public SeguimientoServicio1 create(int id, String carpeta, String numerooficializacion, DateTime fechaoficializacion, DateTime fechacreacion, Decimal usuarioidcreacion, DateTime fechamodificacion, Decimal usuarioidmodificacion, Decimal grupoid, int block, Decimal userblock)
        {
            SqlCommand cmd = null;
            try
            {
                // Same procedure and parameter order as insert. Null carpeta or
                // numerooficializacion strings are still sent as C# nulls rather than
                // DBNull.Value.
                cmd = getSqlCommandSP("sp_SeguimientoServicio1Insert");
                cmd.Parameters.AddWithValue("@Id", id);
                cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                cmd.Parameters.AddWithValue("@NumeroOficializacion", numerooficializacion);
                // The datetime range limit described in insert applies to all three date arguments
                // here as well.
                cmd.Parameters.AddWithValue("@FechaOficializacion", fechaoficializacion);
                cmd.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioidcreacion);
                cmd.Parameters.AddWithValue("@FechaModificacion", fechamodificacion);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
                cmd.Parameters.AddWithValue("@GrupoId", grupoid);
                cmd.Parameters.AddWithValue("@Block", block);
                cmd.Parameters.AddWithValue("@UserBlock", userblock);


                // The procedure's RETURN value is read after execution. A positive value is logged
                // and null is returned.
                SqlParameter ReturnParameter = cmd.Parameters.Add("@Return", SqlDbType.Int);
                ReturnParameter.Direction = ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery();
                // Zero and negative RETURN values both count as success and go on to build the
                // object.
                if (Convert.ToInt32((ReturnParameter.Value)) > 0)
                {
                    Logger.Error("Error");
                    return null;
                }
                // Built only after the RETURN check has passed, using the arguments as given.
                SeguimientoServicio1 seguimientoServicio1 = new SeguimientoServicio1();
                seguimientoServicio1.Id = id;
                seguimientoServicio1.Carpeta = carpeta;
                seguimientoServicio1.NumeroOficializacion = numerooficializacion;
                seguimientoServicio1.FechaOficializacion = fechaoficializacion;
                seguimientoServicio1.FechaCreacion = fechacreacion;
                seguimientoServicio1.UsuarioIdCreacion = usuarioidcreacion;
                seguimientoServicio1.FechaModificacion = fechamodificacion;
                seguimientoServicio1.UsuarioIdModificacion = usuarioidmodificacion;
                seguimientoServicio1.GrupoId = grupoid;
                seguimientoServicio1.Block = block;
                seguimientoServicio1.UserBlock = userblock;


                return seguimientoServicio1;
            }
            catch (Exception exc)
            {
                // This catch returns directly, so a failure shows up as null rather than as a
                // number.
                setError(exc, _message);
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
        /// Filters through the dynamic-load procedure with every field passed. How each value
        /// narrows the search is decided inside the procedure.
        /// </summary>
        public List<SeguimientoServicio1> selectBy(int id, String carpeta, String numerooficializacion, DateTime fechaoficializacion, DateTime fechacreacion, Decimal usuarioidcreacion, DateTime fechamodificacion, Decimal usuarioidmodificacion, Decimal grupoid, int block, Decimal userblock)
        {
            // Both start as null so the close calls in finally receive null when the failure comes
            // before assignment.
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            // Created before try so the catch can return whatever was collected.
            List<SeguimientoServicio1> lista = new List<SeguimientoServicio1>();
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoServicio1LoadDynamically");
                // Every one of the eleven values is sent on each call. The DateTime, Decimal and
                // int arguments are value types and cannot be passed as null.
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
                // Each row is mapped while the reader is positioned on it. A conversion error in
                // loadSeguimientoServicio1 stops the loop and goes to the catch.
                while (dr.Read())
                {
                    SeguimientoServicio1 seguimientoServicio1 = loadSeguimientoServicio1(dr);
                    lista.Add(seguimientoServicio1);
                }
                return lista;
            }
            catch (Exception exc)
            {
                setError(exc, _message);
                // On failure the list holds whatever rows were read before the error, possibly
                // none. It is never null.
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
        /// Obtiene una colección de objetos SeguimientoServicio1
        /// </summary>
        public List<SeguimientoServicio1> selectAll()
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoServicio1> lista = new List<SeguimientoServicio1>();
            try
            {
                // The load-all procedure takes no parameters. An empty table gives an empty list,
                // not null.
                cmd = getSqlCommandSP("sp_SeguimientoServicio1LoadAll");
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoServicio1 seguimientoServicio1 = loadSeguimientoServicio1(dr);
                    lista.Add(seguimientoServicio1);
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
        /// Elimina un objeto SeguimientoServicio1 de acuerdo a su identidad
        /// </summary>
        public int deleteById(int id)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoServicio1Delete");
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
        /// Eliminar objeto SeguimientoServicio1
        /// </summary>
        public int delete(SeguimientoServicio1 seguimientoservicio1)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoServicio1Delete");
                // Only Id is sent, and the other fields of the entity play no part. A null entity
                // throws here inside try and yields -1.
                cmd.Parameters.AddWithValue("@Id", seguimientoservicio1.Id);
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
        /// Obtiene un objeto SeguimientoServicio1 de acuerdo a su identidad
        /// </summary>
        public SeguimientoServicio1 selectById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoServicio1LoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Id", id);
                dr = cmd.ExecuteReader();
                // Only the first row is read, and further rows are ignored. No row gives null, the
                // same result as an exception.
                if (dr.Read())
                {
                    // The entity is built from dr before finally closes the reader, because a
                    // return value is computed before finally runs.
                    return loadSeguimientoServicio1(dr);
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
        /// Verifica la existencia un objeto SeguimientoServicio1 de acuerdo a su identidad
        /// </summary>
        public bool existById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                // Same primary-key procedure as selectById, but this only checks whether a row
                // came back. No columns are mapped.
                cmd = getSqlCommandSP("sp_SeguimientoServicio1LoadByPrimaryKey");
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
        /// Carga los valores de un data reader al objeto SeguimientoServicio1
        /// </summary>
        public SeguimientoServicio1 loadSeguimientoServicio1(SqlDataReader dr)
        {
            // Expects dr to be on a row already, after Read() returned true. Columns are looked up
            // by name, so a result set without one of these eleven columns throws
            // IndexOutOfRangeException, which the calling method's catch records.
            SeguimientoServicio1 seguimientoServicio1 = new SeguimientoServicio1();
            // A DBNull column is skipped, so that property keeps the value a new
            // SeguimientoServicio1 starts with.
            if (!Convert.IsDBNull(dr["Id"]))
                seguimientoServicio1.Id = Convert.ToInt32(dr["Id"]);
            if (!Convert.IsDBNull(dr["Carpeta"]))
                seguimientoServicio1.Carpeta = (dr["Carpeta"]).ToString();
            if (!Convert.IsDBNull(dr["NumeroOficializacion"]))
                seguimientoServicio1.NumeroOficializacion = (dr["NumeroOficializacion"]).ToString();
            // Convert.ToDateTime returns a DateTime read from the column as it is, with no time
            // zone conversion.
            if (!Convert.IsDBNull(dr["FechaOficializacion"]))
                seguimientoServicio1.FechaOficializacion = Convert.ToDateTime(dr["FechaOficializacion"]);
            if (!Convert.IsDBNull(dr["FechaCreacion"]))
                seguimientoServicio1.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
            // Convert.ToDecimal also accepts integer and floating columns. For example, an int
            // value 42 becomes 42m.
            if (!Convert.IsDBNull(dr["UsuarioIdCreacion"]))
                seguimientoServicio1.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
            if (!Convert.IsDBNull(dr["FechaModificacion"]))
                seguimientoServicio1.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
            if (!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
                seguimientoServicio1.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
            if (!Convert.IsDBNull(dr["GrupoId"]))
                seguimientoServicio1.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
            // Convert.ToInt32 also accepts a boolean value, giving 1 for true and 0 for false. A
            // value outside the int range throws OverflowException.
            if (!Convert.IsDBNull(dr["Block"]))
                seguimientoServicio1.Block = Convert.ToInt32(dr["Block"]);
            if (!Convert.IsDBNull(dr["UserBlock"]))
                seguimientoServicio1.UserBlock = Convert.ToDecimal(dr["UserBlock"]);

            return seguimientoServicio1;
        }

        #endregion
    }
}
