/*
 * Reads and writes the rows that record files attached to a tracking record, and writes a dispatch
 * number into one of two status tables. Most instance methods get their command from the DaoBase
 * helpers getSqlCommandSP or getSqlCommandText and run it. They report exceptions through setError
 * and, in finally, call closeConnection, closeCmd, closeDataReader when a reader was opened, and
 * checkOK. Every reader row becomes an entity through loadSeguimientoUploadFile, so the procedures
 * and the inline SELECT must return the columns it reads. UpdateDespachoSeguimiento uses isSIMI to
 * pick the target table, and the static UpdateSeguimientoEstado4 manages its own SqlConnection.
 */
namespace Privenex.DAO.Seguimiento.DAL.DA
{
    using Privenex.DAO.Seguimiento.Entities;
    using Privenex.Persistence.Connection;
    using Privenex.Util.Log;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Acceso a datos de los archivos subidos a un seguimiento.
    /// </summary>
    public class SeguimientoUploadFileDA : DaoBase
    {

        /// <summary>
        /// Determines whether the specified idsubregimen is simi.
        /// </summary>
        /// <param name="idsubregimen">The idsubregimen.</param>
        /// <returns>
        ///   <c>true</c> if the specified idsubregimen is simi; otherwise, <c>false</c>.
        /// </returns>
        public bool isSIMI(string idsubregimen)
        {
            // The match is exact and case-sensitive: 'SIRA' returns true, while 'sira', 'SIMI '
            // with a trailing space, and null all return false without throwing.
            if (idsubregimen == "SIMI" || idsubregimen == "SIRA" || idsubregimen == "DJAI" || idsubregimen == "SEDI")
                return true;
            else
                return false;
        }


        /// <summary>
        /// Inserts the specified seguimientouploadfile.
        /// </summary>
        /// <param name="seguimientouploadfile">The seguimientouploadfile.</param>
        /// <returns></returns>
        public Int32 insert(SeguimientoUploadFile seguimientouploadfile)
        {
            // Returns the new ID set by the procedure, or -1 when the procedure's return value is
            // positive or any exception occurs; the entity's ID is overwritten only on success.
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoUploadFileInsert");

                // @ID is an output parameter the procedure fills with the key of the inserted row,
                // so it can be read only after ExecuteNonQuery completes.
                SqlParameter idParam = cmd.Parameters.Add("@ID", SqlDbType.Int);
                idParam.Direction = ParameterDirection.Output;
                cmd.Parameters.AddWithValue("@FileName", seguimientouploadfile.FileName);
                cmd.Parameters.AddWithValue("@Fecha", seguimientouploadfile.Fecha);
                cmd.Parameters.AddWithValue("@UsuarioId", seguimientouploadfile.UsuarioId);
                cmd.Parameters.AddWithValue("@GrupoId", seguimientouploadfile.GrupoId);
                cmd.Parameters.AddWithValue("@Observacion", seguimientouploadfile.Observacion);
                cmd.Parameters.AddWithValue("@IdSeguimiento", seguimientouploadfile.IdSeguimiento);

                // The procedure's RETURN value is captured separately from @ID and serves as an
                // error code.
                SqlParameter returnParam = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                returnParam.Direction = ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery();
                
                // Any positive return code counts as failure, while zero or a negative code goes
                // on to read @ID. If @ID comes back as DBNull, Convert.ToInt32 throws and the
                // catch path yields -1.
                if (Convert.ToInt32(returnParam.Value) > 0)
                {
                    Logger.Error("Error");
                    return -1;
                }
                // The new key is written back into the passed entity before being returned, so the
                // caller's object carries it too.
                seguimientouploadfile.ID = Convert.ToInt32(idParam.Value);
                return seguimientouploadfile.ID;
            }

            catch (Exception ex)
            {
                // After setError the method falls through to the -1 at the end; the finally block
                // still runs first, as it does after the successful returns.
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
        /// Updates the specified seguimientouploadfile.
        /// </summary>
        /// <param name="seguimientouploadfile">The seguimientouploadfile.</param>
        /// <returns></returns>
        public Int32 update(SeguimientoUploadFile seguimientouploadfile)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoUploadFileUpdate");

                // Returns the row count that ExecuteNonQuery reports for the update procedure, or
                // -1 after an exception. The entity's ID selects the row, and every other field is
                // sent with it.
                cmd.Parameters.AddWithValue("@ID", seguimientouploadfile.ID);
                cmd.Parameters.AddWithValue("@FileName", seguimientouploadfile.FileName);
                cmd.Parameters.AddWithValue("@Fecha", seguimientouploadfile.Fecha);
                cmd.Parameters.AddWithValue("@UsuarioId", seguimientouploadfile.UsuarioId);
                cmd.Parameters.AddWithValue("@GrupoId", seguimientouploadfile.GrupoId);
                cmd.Parameters.AddWithValue("@Observacion", seguimientouploadfile.Observacion);
                cmd.Parameters.AddWithValue("@IdSeguimiento", seguimientouploadfile.IdSeguimiento);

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
        /// Selects all.
        /// </summary>
        /// <returns></returns>
        public List<SeguimientoUploadFile> selectAll()
        {
            SqlDataReader result = null;
            SqlCommand cmd = null;
            List<SeguimientoUploadFile> seguimientouploadfileList = new List<SeguimientoUploadFile>();

            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoUploadFileLoadAll");

                // Each row is mapped by loadSeguimientoUploadFile. If mapping throws partway, the
                // catch returns the items read so far, so a failure can yield a partial or empty
                // list rather than null.
                result = cmd.ExecuteReader();
                while (result.Read())
                {
                    SeguimientoUploadFile seguimientouploadfile = loadSeguimientoUploadFile(result);
                    seguimientouploadfileList.Add(seguimientouploadfile);
                }
                return seguimientouploadfileList;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return seguimientouploadfileList;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(result);
                checkOK();
            }
        }

        /// <summary>
        /// Deletes the by id.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        public Int32 deleteById(Int32 id)
        {
            SqlCommand cmd = null;
            try
            {
                // deleteById and delete call the same procedure with only the key, and delete
                // takes it from the entity. Both return the affected-row count, or -1 after an
                // exception.
                cmd = getSqlCommandSP("sp_SeguimientoUploadFileDelete");
                cmd.Parameters.AddWithValue("@ID", id);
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
        /// Deletes the specified seguimientouploadfile.
        /// </summary>
        /// <param name="seguimientouploadfile">The seguimientouploadfile.</param>
        /// <returns></returns>
        public int delete(SeguimientoUploadFile seguimientouploadfile)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoUploadFileDelete");
                cmd.Parameters.AddWithValue("@ID", seguimientouploadfile.ID);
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
        /// Selects the by id.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        public SeguimientoUploadFile selectById(Int32 id)
        {
            SqlDataReader result = null;
            SqlCommand cmd = null;

            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoUploadFileLoadByPrimaryKey");

                cmd.Parameters.AddWithValue("@ID", id);
                result = cmd.ExecuteReader();
                // Only the first row is used. No row and an exception both return null, so the
                // result alone cannot tell a missing record from a failed query.
                if (result.Read())
                {
                    return loadSeguimientoUploadFile(result);
                }
                else
                {
                    return null;
                }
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
                closeDataReader(result);
                checkOK();
            }
        }

        /// <summary>
        /// Selects the by identifier seguimiento.
        /// </summary>
        /// <param name="idSeguieminto">The identifier seguieminto.</param>
        /// <returns></returns>
        public List<SeguimientoUploadFile> selectByIdSeguimiento(Int32 idSeguieminto)
        {
            SqlDataReader result = null;
            SqlCommand cmd = null;
            List<SeguimientoUploadFile> seguimientouploadfileList = new List<SeguimientoUploadFile>();

            try
            {

                // Unlike the other reads, this is inline SQL with SELECT *, so the table must keep
                // every column loadSeguimientoUploadFile reads by name. A missing one throws
                // IndexOutOfRangeException, which the catch turns into a partial list.
                cmd = getSqlCommandText("SELECT * FROM SeguimientoUploadFile WHERE IdSeguimiento = @IdSeguimiento");

                cmd.Parameters.AddWithValue("@IdSeguimiento", idSeguieminto);
                result = cmd.ExecuteReader();
                while (result.Read())
                {
                    SeguimientoUploadFile seguimientouploadfile = loadSeguimientoUploadFile(result);
                    seguimientouploadfileList.Add(seguimientouploadfile);
                }
                return seguimientouploadfileList;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return seguimientouploadfileList;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(result);
                checkOK();
            }
        }

        /// <summary>
        /// Exists the by id.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        public Boolean existById(Int32 id)
        {
            SqlDataReader result = null;
            SqlCommand cmd = null;

            try
            {
                // Runs the full load-by-key procedure and only checks whether a row comes back;
                // the row is never mapped. A query error also yields false.
                cmd = getSqlCommandSP("sp_SeguimientoUploadFileLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@ID", id);
                result = cmd.ExecuteReader();
                if (result.Read())
                {
                    return true;
                }
                else
                {
                    return false;
                }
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
                closeDataReader(result);
                checkOK();
            }
        }

        /// <summary>
        /// Updates the despacho seguimiento.
        /// </summary>
        /// <param name="IdSeguimiento">The identifier seguimiento.</param>
        /// <param name="subRegimen">The sub regimen.</param>
        /// <param name="Despacho">The despacho.</param>
        public void UpdateDespachoSeguimiento(int IdSeguimiento, string subRegimen, string Despacho)
        {
            // The result of either update is discarded, so this method gives no sign of how many
            // rows changed or whether the update failed. For example, subRegimen 'DJAI' writes to
            // SeguimientoEstadoDjai.DJAI, while any other value, null included, writes to
            // SeguimientoEstado4.NumeroOficializacion.
            if (isSIMI(subRegimen))
            {
                UpdateEstadoSeguimientoDjai(IdSeguimiento, Despacho);
            }
            else
            {
                UpdateEstadoSeguimientoDespacho(IdSeguimiento, Despacho);
            }
        }
        /// <summary>
        /// Updates the state seguimiento djai.
        /// </summary>
        /// <param name="idSeguimiento">The identifier seguimiento.</param>
        /// <param name="Despacho">The despacho.</param>
        /// <returns></returns>
        public Int32 UpdateEstadoSeguimientoDjai(int idSeguimiento, string Despacho)
        {
            SqlCommand cmd = null;
            try
            {
                // Matches on Id, so the tracking id must equal the Id of the SeguimientoEstadoDjai
                // row. The result is the affected-row count: 0 when no row has that Id and -1
                // after an exception.
                string query = "UPDATE SeguimientoEstadoDjai " +
                    " SET   [SeguimientoEstadoDjai].DJAI = @Despacho " +
                    " WHERE Id = @IdSeguimiento ";

                cmd = getSqlCommandText(query);

                cmd.Parameters.AddWithValue("@Despacho", Despacho);
                cmd.Parameters.AddWithValue("@IdSeguimiento", idSeguimiento);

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
        /// Updates the state seguimiento despacho.
        /// </summary>
        /// <param name="IdSeguimiento">The identifier seguimiento.</param>
        /// <param name="Despacho">The despacho.</param>
        /// <returns></returns>
        public Int32 UpdateEstadoSeguimientoDespacho(int IdSeguimiento, string Despacho)
        {
            SqlCommand cmd = null;
            try
            {
                // Same steps as UpdateEstadoSeguimientoDjai, but it targets SeguimientoEstado4,
                // where the dispatch number goes into NumeroOficializacion.
                string query = " UPDATE SeguimientoEstado4 " +
                                        "SET   SeguimientoEstado4.NumeroOficializacion =  @Despacho " +
                                       
                                       "WHERE Id = @IdSeguimiento ";

                cmd = getSqlCommandText(query);

                cmd.Parameters.AddWithValue("@Despacho", Despacho);
                cmd.Parameters.AddWithValue("@IdSeguimiento", IdSeguimiento);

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
        /// Updates the seguimiento estado4.
        /// </summary>
        /// <param name="NumeroOficializacion">The numero oficializacion.</param>
        /// <param name="FechaOficializacion">The fecha oficializacion.</param>
        /// <param name="EstadoOficializacion">The estado oficializacion.</param>
        /// <param name="Canal">The canal.</param>
        /// <returns></returns>
        public static Int32 UpdateSeguimientoEstado4(string NumeroOficializacion, DateTime? FechaOficializacion, int EstadoOficializacion, string Canal)
        {
            // Being static, this method cannot use the instance helpers. It opens its own
            // connection from Configuracion.ConnectionString and relies on the using blocks to
            // dispose the command and connection.
            try
            {
                using (SqlConnection Connection = new SqlConnection(Configuracion.ConnectionString))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        Connection.Open();
                        cmd.Connection = Connection;
                        cmd.CommandType = CommandType.Text;
                        // Rows are found through the join rather than by key. Every
                        // SeguimientoEstado4 row whose SeguimientoOperaciones row has Despacho
                        // equal to NumeroOficializacion is updated, so the returned count can
                        // exceed one and is 0 when no operation matches.
                        var query = "UPDATE SeguimientoEstado4 "
                                                      + "SET   SeguimientoEstado4.FechaOficializacion =  @FechaOficializacion ,   " +
                                                        "SeguimientoEstado4.EstadoOficializacion =  @EstadoOficializacion " +
                                                        ",   " +
                                                        "SeguimientoEstado4.Canal =  @Canal " +
                                                       "FROM    " +
                                                           "SeguimientoEstado4 " +
                                                           " inner join " +
                                                               "[dbo].[SeguimientoOperaciones] " +
                                                               "ON SeguimientoEstado4.id = [dbo].[SeguimientoOperaciones].id" +
                                                               "" +
                                                       " WHERE [SeguimientoOperaciones].Despacho = @NumeroOficializacion ";
                        cmd.CommandText = query;
                        // Ten-second timeout; a timeout or any other exception is logged in full
                        // with ex.ToString(), and -1 is returned.
                        cmd.CommandTimeout = 10;
                        // A null date or channel is sent as DBNull.Value, which stores SQL NULL in
                        // the column; a parameter whose value is plain null would not be sent at
                        // all.
                        if (FechaOficializacion.HasValue) cmd.Parameters.AddWithValue("@FechaOficializacion", FechaOficializacion);
                        else cmd.Parameters.AddWithValue("@FechaOficializacion", DBNull.Value);

                        cmd.Parameters.AddWithValue("@EstadoOficializacion", EstadoOficializacion);
                        if (Canal != null) cmd.Parameters.AddWithValue("@Canal", Canal);
                        else cmd.Parameters.AddWithValue("@Canal", DBNull.Value);
                        cmd.Parameters.AddWithValue("@NumeroOficializacion", NumeroOficializacion);
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Error(ex.ToString());
                return -1;
            }
        }

        /// <summary>
        /// Loads the seguimiento upload file.
        /// </summary>
        /// <param name="dr">The dr.</param>
        /// <returns></returns>
        public SeguimientoUploadFile loadSeguimientoUploadFile(SqlDataReader dr)
        {
            // Expects a reader already positioned on a row by Read(). Each column is copied only
            // when it is not DBNull, so a NULL column leaves the property at the value a new
            // entity starts with.
            SeguimientoUploadFile seguimientouploadfile = new SeguimientoUploadFile();

            if (!Convert.IsDBNull(dr["ID"]))
            {
                seguimientouploadfile.ID = Convert.ToInt32(dr["ID"]);
            }
            if (!Convert.IsDBNull(dr["FileName"]))
            {
                seguimientouploadfile.FileName = dr["FileName"].ToString();
            }
            if (!Convert.IsDBNull(dr["Fecha"]))
            {
                seguimientouploadfile.Fecha = Convert.ToDateTime(dr["Fecha"]);
            }
            if (!Convert.IsDBNull(dr["UsuarioId"]))
            {
                // UsuarioId and GrupoId are converted to decimal, whatever numeric type the column
                // holds.
                seguimientouploadfile.UsuarioId = Convert.ToDecimal(dr["UsuarioId"]);
            }
            if (!Convert.IsDBNull(dr["GrupoId"]))
            {
                seguimientouploadfile.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
            }
            if (!Convert.IsDBNull(dr["Observacion"]))
            {
                seguimientouploadfile.Observacion = dr["Observacion"].ToString();
            }
            if (!Convert.IsDBNull(dr["IdSeguimiento"]))
            {
                // IdSeguimiento is parsed from its text form through ToString. Text that is not a
                // whole number makes Convert.ToInt32 throw FormatException, which reaches the
                // calling method's catch.
                seguimientouploadfile.IdSeguimiento = Convert.ToInt32(dr["IdSeguimiento"].ToString());
            }
            return seguimientouploadfile;

        }
    }
}
