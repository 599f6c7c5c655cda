/*
 * Reads and writes tracking-state records through stored procedures and turns each result row into
 * a SeguimientoEstadoLna entity. Every method follows one pattern: get a command from
 * getSqlCommandSP, add named parameters, execute it, map rows through loadSeguimientoEstadoLna,
 * then in finally call closeConnection, closeCmd, closeDataReader when a reader was opened, and
 * checkOK last. Exceptions are caught and passed to setError with _message, and the method then
 * returns a fallback: an empty or partly filled list, null, false or -1. Nine lookups share one
 * dynamic-filter procedure; each sends DBNull for every parameter except the one it filters on.
 * create chains the insert procedure with selectById, so one call runs two commands and two
 * cleanup passes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Privenex.Util.Crud;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Persistence.Connection;
using Privenex.Util.Log;
namespace Privenex.DAO.Seguimiento.DA
{
	/// <summary>
	/// Declares no fields of its own. It uses _message, setError, getSqlCommandSP and the close
	/// helpers through its base, so every public method here depends on them.
	/// </summary>
	public class SeguimientoEstadoLnaDA: DaoBase
	{

        #region SeguimientoEstadoLnaLoadByParent
        /// <summary>
        /// Returns a list of SeguimientoEstadoLna by ParentId.
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public List<SeguimientoEstadoLna> selectByParentId(int parentId)
        {
            // The reader and command are declared as null outside try so that finally can always
            // hand them to the close helpers. If getSqlCommandSP throws, both helpers receive
            // null.
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            // The list is created before try so that catch can return it. An empty result
            // therefore comes back as an empty list, never as null.
            List<SeguimientoEstadoLna> seguimientoestadolnaList = new List<SeguimientoEstadoLna>();
            try
            {
                // No connection is opened in this method. ExecuteReader can only succeed if
                // getSqlCommandSP returns a command that is ready to run.
                cmd = getSqlCommandSP("sp_SeguimientoEstadoLnaLoadByParent");
                // parentId is the only argument, and the procedure receives it as @IdParent. The
                // parameter name must match the procedure's own parameter name exactly.
                cmd.Parameters.AddWithValue("@IdParent", parentId);
                dr = cmd.ExecuteReader();
                // Read is called until it returns false, and each row becomes a new entity. Rows
                // keep the order the procedure returns them in. Zero rows leave the list empty.
                while (dr.Read())
                {
                    SeguimientoEstadoLna seguimientoestadolna = loadSeguimientoEstadoLna(dr);
                    seguimientoestadolnaList.Add(seguimientoestadolna);
                }
                // The return value is fixed before finally runs, so the cleanup closes the reader
                // only after every row has been mapped.
                return seguimientoestadolnaList;
            }
            catch (Exception ex)
            {
                // If a row fails during mapping, the rows read before it are still in the list.
                // For example, a conversion error on the third row returns the first two rows, and
                // the error goes to setError.
                this.setError(ex, _message);
                return seguimientoestadolnaList;
            }
            finally
            {
                // finally runs on the normal path and after catch. The connection, command and
                // reader are released in this order, and checkOK always comes last.
                this.closeConnection();
                this.closeCmd(cmd);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }
        #endregion

        #region SeguimientoEstadoLnaLoadDynamically
        /// <summary>
        /// Returns a list of SeguimientoEstadoLna by IdSeguimiento.
        /// </summary>
        /// <param name="idSeguimiento"></param>
        /// <returns></returns>
        public List<SeguimientoEstadoLna> selectEstadoLnaByIdSeguimiento(int idSeguimiento)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoEstadoLna> seguimientoestadolnaList = new List<SeguimientoEstadoLna>();
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoLnaLoadDynamically");
                // All eighteen parameters of the dynamic procedure are sent on every call. Unused
                // filters get DBNull, and only @IdSeguimiento carries a value here. Adding or
                // renaming a parameter of that procedure means editing each of the nine methods
                // that build this list.
                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);

                // idSeguimiento is sent exactly as given. Zero and negative values are not
                // rejected; they simply reach the procedure as the filter.
                cmd.Parameters.AddWithValue("@IdSeguimiento", idSeguimiento);
                cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@LNA", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@EstadoLna", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaEstado", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaModificacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@GrupoId", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Block", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UserBlock", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NroTramite", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NroLicencia", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaPresentacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaAprobacion", System.DBNull.Value);
                // The reader yields the filtered rows. Each one goes through the same mapper as
                // every other lookup in this class, so it needs the same eighteen columns.
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoEstadoLna seguimientoestadolna = loadSeguimientoEstadoLna(dr);
                    seguimientoestadolnaList.Add(seguimientoestadolna);
                }
                return seguimientoestadolnaList;
            }
            catch (Exception ex)
            {
                // As in the other list lookups, a failure part way through returns whatever rows
                // were already added.
                this.setError(ex, _message);
                return seguimientoestadolnaList;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }
        #endregion

        #region SeguimientoEstadoLnaLoadDynamically
        /// <summary>
        /// Returns first SeguimientoEstadoLna by IdSeguimiento.
        /// </summary>
        /// <param name="idSeguimiento"></param>
        /// <returns></returns>
        public SeguimientoEstadoLna selectFirstByEstadoLnaByIdSeguimiento(int idSeguimiento)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            // The result starts as null, so "no matching row" and "exception caught" both return
            // null. Callers can tell them apart only through the error state that setError
            // records.
            SeguimientoEstadoLna seguimientoestadolna = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoLnaLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@IdSeguimiento", idSeguimiento);
                cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@LNA", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@EstadoLna", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaEstado", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaModificacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@GrupoId", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Block", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UserBlock", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NroTramite", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NroLicencia", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaPresentacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaAprobacion", System.DBNull.Value);
                dr = cmd.ExecuteReader();
                // An if is used instead of a loop, so only the first row is mapped. With three
                // matching rows, the second and third are never read and are discarded when
                // finally closes the reader.
                if (dr.Read())
                {
                    seguimientoestadolna = loadSeguimientoEstadoLna(dr);
                }
                // Returns null when the procedure returned no rows.
                return seguimientoestadolna;
            }
            catch (Exception ex)
            {
                this.setError(ex, _message);
                return seguimientoestadolna;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }
        #endregion
        #region SeguimientoEstadoLnaInsert
        /// <summary>
        /// Execute sp to insert a SeguimientoEstadoLna.
        /// </summary>
        /// <param name="seguimientoestadolna"></param>
        /// <returns></returns>
        public int insert(SeguimientoEstadoLna seguimientoestadolna)
        {

            // No reader is used, so the cleanup in finally has no closeDataReader call.
            SqlCommand cmd = null;
            try
            {
                // create uses the same insert procedure; both methods build the same parameter
                // list in the same order.
                cmd = getSqlCommandSP("sp_SeguimientoEstadoLnaInsert");
                // @Id is declared as an Int output and given no input value. The procedure writes
                // the new key into it, and the key is read back only after ExecuteNonQuery.
                SqlParameter _id = cmd.Parameters.Add("@Id", System.Data.SqlDbType.Int);
                _id.Direction = System.Data.ParameterDirection.Output;

                // Each entity property is copied into the parameter of the same name. A null
                // entity throws NullReferenceException here, which catch turns into a return of
                // -1.
                cmd.Parameters.AddWithValue("@IdSeguimiento", seguimientoestadolna.IdSeguimiento);
                // A null string property produces a parameter whose Value is null rather than
                // DBNull. SqlClient treats such a parameter as not supplied, so the procedure's
                // behaviour for a missing parameter applies.
                cmd.Parameters.AddWithValue("@Carpeta", seguimientoestadolna.Carpeta);
                cmd.Parameters.AddWithValue("@LNA", seguimientoestadolna.LNA);
                cmd.Parameters.AddWithValue("@EstadoLna", seguimientoestadolna.EstadoLna);
                // DateTime values are inferred as SQL datetime. A value before the year 1753, such
                // as an unset DateTime.MinValue, is out of that range. ExecuteNonQuery then
                // throws, and the method returns -1.
                cmd.Parameters.AddWithValue("@FechaEstado", seguimientoestadolna.FechaEstado);
                cmd.Parameters.AddWithValue("@Descripcion", seguimientoestadolna.Descripcion);
                cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoestadolna.FechaCreacion);
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestadolna.UsuarioIdCreacion);
                cmd.Parameters.AddWithValue("@FechaModificacion", seguimientoestadolna.FechaModificacion);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestadolna.UsuarioIdModificacion);
                cmd.Parameters.AddWithValue("@GrupoId", seguimientoestadolna.GrupoId);
                cmd.Parameters.AddWithValue("@Block", seguimientoestadolna.Block);
                cmd.Parameters.AddWithValue("@UserBlock", seguimientoestadolna.UserBlock);
                cmd.Parameters.AddWithValue("@NroTramite", seguimientoestadolna.NroTramite);
                cmd.Parameters.AddWithValue("@NroLicencia", seguimientoestadolna.NroLicencia);
                cmd.Parameters.AddWithValue("@FechaPresentacion", seguimientoestadolna.FechaPresentacion);
                cmd.Parameters.AddWithValue("@FechaAprobacion", seguimientoestadolna.FechaAprobacion);

                // @Return uses ParameterDirection.ReturnValue, so after execution it holds the
                // procedure's RETURN status, not a row count.
                SqlParameter result = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                result.Direction = System.Data.ParameterDirection.ReturnValue;

                // The rows-affected count is discarded; success is judged only by the return
                // status and the output key.
                cmd.ExecuteNonQuery();
                // Only a positive status counts as failure. A status of 0 continues to read the
                // key. A status of 3 logs and returns -1. A negative status is treated as success.
                if (Convert.ToInt32(result.Value) > 0)
                {
                    // Logger receives a fixed "Error" text without the status value. The entity's
                    // Id is left unchanged on this path.
                    Logger.Error("Error");
                    return -1;
                }
                // The new key is written back into the caller's entity and also returned. With @Id
                // set to 42, Id becomes 42 and 42 is returned. If the output comes back DBNull,
                // Convert.ToInt32 throws InvalidCastException and the result is -1.
                seguimientoestadolna.Id = Convert.ToInt32(_id.Value);
                return seguimientoestadolna.Id;

            }
            catch (Exception ex)
            {
                // catch does not return, so after setError control leaves finally and reaches the
                // closing return -1.
                this.setError(ex, _message);
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
                this.checkOK();
            }
            // Reached only after an exception, because every path through try returns.
            return -1;
        }
        #endregion
        #region SeguimientoEstadoLnaUpdate
        /// <summary>
        /// Execute sp to update a SeguimientoEstadoLna.
        /// </summary>
        /// <param name="seguimientoestadolna"></param>
        /// <returns></returns>
        public int update(SeguimientoEstadoLna seguimientoestadolna)
        {

            SqlCommand cmd = null;
            try
            {
                // Unlike insert, @Id is an input value taken from the entity and identifies the
                // row to change.
                cmd = getSqlCommandSP("sp_SeguimientoEstadoLnaUpdate");
                cmd.Parameters.AddWithValue("@Id", seguimientoestadolna.Id);
                // Every column value from the entity is sent, not only the changed ones, so the
                // entity should be fully loaded, for example by selectById, before it is passed
                // here. The same null-string and datetime-range rules as insert apply.
                cmd.Parameters.AddWithValue("@IdSeguimiento", seguimientoestadolna.IdSeguimiento);
                cmd.Parameters.AddWithValue("@Carpeta", seguimientoestadolna.Carpeta);
                cmd.Parameters.AddWithValue("@LNA", seguimientoestadolna.LNA);
                cmd.Parameters.AddWithValue("@EstadoLna", seguimientoestadolna.EstadoLna);
                cmd.Parameters.AddWithValue("@FechaEstado", seguimientoestadolna.FechaEstado);
                cmd.Parameters.AddWithValue("@Descripcion", seguimientoestadolna.Descripcion);
                cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoestadolna.FechaCreacion);
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestadolna.UsuarioIdCreacion);
                cmd.Parameters.AddWithValue("@FechaModificacion", seguimientoestadolna.FechaModificacion);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestadolna.UsuarioIdModificacion);
                cmd.Parameters.AddWithValue("@GrupoId", seguimientoestadolna.GrupoId);
                cmd.Parameters.AddWithValue("@Block", seguimientoestadolna.Block);
                cmd.Parameters.AddWithValue("@UserBlock", seguimientoestadolna.UserBlock);
                cmd.Parameters.AddWithValue("@NroTramite", seguimientoestadolna.NroTramite);
                cmd.Parameters.AddWithValue("@NroLicencia", seguimientoestadolna.NroLicencia);
                cmd.Parameters.AddWithValue("@FechaPresentacion", seguimientoestadolna.FechaPresentacion);
                cmd.Parameters.AddWithValue("@FechaAprobacion", seguimientoestadolna.FechaAprobacion);

                // Returns the count that ExecuteNonQuery reports for the procedure. No return
                // status is read here, unlike insert.
                return cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // As in insert, catch falls through to the -1 below the finally block.
                this.setError(ex, _message);
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
                this.checkOK();
            }
            return -1;
        }
        #endregion


        #region SeguimientoEstadoLnaLoadDynamically
        /// <summary>
        /// Returns a list of SeguimientoEstadoLna filter ICRUD.
        /// </summary>
        /// <param name="ICRUD"></param>
        /// <returns></returns>
        public List<SeguimientoEstadoLna> selectBy(ICRUD form)
        {
            // The null check comes first, so getID and getID2 are never called on a null form.
            if (form == null)
            {
                return this.selectAll();
            }
            if ((form.getID() == -1) && (form.getID2() == -1))
            {
                return this.selectAll();
            }
            return this.selectAll();
        }
        #endregion

        #region SeguimientoEstadoLnaLoadDynamically
        /// <summary>
        /// Returns first SeguimientoEstadoLna filter EstadoLna.
        /// </summary>
        /// <param name="estadolna"></param>
        /// <returns></returns>
        public SeguimientoEstadoLna selectFirstByEstadoLna(int estadolna)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            SeguimientoEstadoLna seguimientoestadolna = null;
            try
            {
                // Same parameter list as the IdSeguimiento lookups, but here the filter value sits
                // in @EstadoLna and @IdSeguimiento gets DBNull.
                cmd = getSqlCommandSP("sp_SeguimientoEstadoLnaLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@IdSeguimiento", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@LNA", System.DBNull.Value);

                // The int argument always sends a value. To send DBNull in this slot, use
                // selectFirstBy(int?) instead.
                cmd.Parameters.AddWithValue("@EstadoLna", estadolna);
                cmd.Parameters.AddWithValue("@FechaEstado", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaModificacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@GrupoId", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Block", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UserBlock", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NroTramite", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NroLicencia", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaPresentacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaAprobacion", System.DBNull.Value);
                dr = cmd.ExecuteReader();
                // Only the first row is mapped, and any further matching rows are dropped when the
                // reader is closed. Which row comes first depends on the procedure's ordering.
                if (dr.Read())
                {
                    seguimientoestadolna = loadSeguimientoEstadoLna(dr);
                }
                // A null return covers both no match and a caught exception.
                return seguimientoestadolna;
            }
            catch (Exception ex)
            {
                this.setError(ex, _message);
                return seguimientoestadolna;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }
        #endregion

        #region SeguimientoEstadoLnaLoadDynamically
        /// <summary>
        /// Returns a list of SeguimientoEstadoLna by EstadoLna.
        /// </summary>
        /// <param name="estadolna"></param>
        /// <returns></returns>
        public List<SeguimientoEstadoLna> selectByEstadoLna(int estadolna)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoEstadoLna> seguimientoestadolnaList = new List<SeguimientoEstadoLna>();
            try
            {
                // Same command as selectFirstByEstadoLna; the difference is that every returned
                // row is collected.
                cmd = getSqlCommandSP("sp_SeguimientoEstadoLnaLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@IdSeguimiento", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@LNA", System.DBNull.Value);

                // Any int, including 0, is sent as the filter; nothing here treats a particular
                // value as "no filter".
                cmd.Parameters.AddWithValue("@EstadoLna", estadolna);
                cmd.Parameters.AddWithValue("@FechaEstado", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaModificacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@GrupoId", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Block", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UserBlock", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NroTramite", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NroLicencia", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaPresentacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaAprobacion", System.DBNull.Value);
                dr = cmd.ExecuteReader();
                // One entity per row, added in reader order. With no match the list stays empty.
                while (dr.Read())
                {
                    SeguimientoEstadoLna seguimientoestadolna = loadSeguimientoEstadoLna(dr);
                    seguimientoestadolnaList.Add(seguimientoestadolna);
                }
                return seguimientoestadolnaList;
            }
            catch (Exception ex)
            {
                this.setError(ex, _message);
                return seguimientoestadolnaList;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }
        #endregion
        #region SeguimientoEstadoLnaExistsByEstadoLna
        /// <summary>
        /// Return true if exists SeguimientoEstadoLna filter EstadoLna.
        /// </summary>
        /// <param name="estadolna"></param>
        /// <returns></returns>
        public bool existByEstadoLna(int estadolna)
        {
            // No entity is built. Existence is decided only by whether the first Read succeeds,
            // and the row's columns are never read.
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoLnaLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@IdSeguimiento", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@LNA", System.DBNull.Value);

                cmd.Parameters.AddWithValue("@EstadoLna", estadolna);
                cmd.Parameters.AddWithValue("@FechaEstado", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaModificacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@GrupoId", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Block", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UserBlock", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NroTramite", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NroLicencia", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaPresentacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaAprobacion", System.DBNull.Value);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // Returning from inside try still runs finally, so the reader and command are
                    // closed before the caller gets true.
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                this.setError(ex, _message);
                // A caught exception returns false, the same value as "no matching row".
                return false;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }
        #endregion
        #region SeguimientoEstadoLnaFirstBy
        /// <summary>
        /// Return first SeguimientoEstadoLna filter estadolna.
        /// </summary>
        /// <param name="estadolna"></param>
        /// <returns></returns>
        public SeguimientoEstadoLna selectFirstBy(
		 int? estadolna)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            SeguimientoEstadoLna seguimientoestadolna = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoLnaLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@IdSeguimiento", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@LNA", System.DBNull.Value);
                // A boxed empty int? is null, not DBNull, so sending the nullable directly would
                // leave the parameter unsupplied. The branch avoids this. For example, 5 sends
                // @EstadoLna = 5, and null sends DBNull like the other seventeen parameters.
                if (estadolna.HasValue)
                {
                    cmd.Parameters.AddWithValue("@EstadoLna", estadolna);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@EstadoLna", System.DBNull.Value);
                }
                cmd.Parameters.AddWithValue("@FechaEstado", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaModificacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@GrupoId", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Block", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UserBlock", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NroTramite", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NroLicencia", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaPresentacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaAprobacion", System.DBNull.Value);
                dr = cmd.ExecuteReader();
                // Maps only the first row, like selectFirstByEstadoLna. With a null argument, all
                // eighteen parameters are DBNull.
                if (dr.Read())
                {
                    seguimientoestadolna = loadSeguimientoEstadoLna(dr);
                }
                return seguimientoestadolna;
            }
            catch (Exception ex)
            {
                this.setError(ex, _message);
                return seguimientoestadolna;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }
        #endregion

        #region SeguimientoEstadoLnaLoadDynamically
        /// <summary>
        /// Returns a list of SeguimientoEstadoLna filter EstadoLna.
        /// </summary>
        /// <param name="estadolna"></param>
        /// <returns></returns>
        public List<SeguimientoEstadoLna> selectBy(
		 int? estadolna)
        {
            // Nullable counterpart of selectByEstadoLna. Declaring cmd before dr here has no
            // effect on cleanup order.
            SqlCommand cmd = null;
            SqlDataReader dr = null;
            List<SeguimientoEstadoLna> seguimientoestadolnaList = new List<SeguimientoEstadoLna>();
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoLnaLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@IdSeguimiento", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@LNA", System.DBNull.Value);
                // Same HasValue split as selectFirstBy: a real value goes into @EstadoLna, and a
                // missing one becomes DBNull.
                if (estadolna.HasValue)
                {
                    cmd.Parameters.AddWithValue("@EstadoLna", estadolna);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@EstadoLna", System.DBNull.Value);
                }
                cmd.Parameters.AddWithValue("@FechaEstado", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaModificacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@GrupoId", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Block", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UserBlock", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NroTramite", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NroLicencia", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaPresentacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaAprobacion", System.DBNull.Value);
                dr = cmd.ExecuteReader();
                // Every returned row is mapped. With null passed in, the procedure receives no
                // filter value at all.
                while (dr.Read())
                {
                    SeguimientoEstadoLna seguimientoestadolna = loadSeguimientoEstadoLna(dr);
                    seguimientoestadolnaList.Add(seguimientoestadolna);
                }
                return seguimientoestadolnaList;
            }
            catch (Exception ex)
            {
                this.setError(ex, _message);
                return seguimientoestadolnaList;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }
        #endregion
        #region SeguimientoEstadoLnaExistsBy
        /// <summary>
        /// Return true if exists SeguimientoEstadoLna filter EstadoLna.
        /// </summary>
        /// <param name="estadolna"></param>
        /// <returns></returns>
        public bool existBy(
		int? estadolna)
        {
            // Nullable counterpart of existByEstadoLna; only the first Read is tested.
            SqlCommand cmd = null;
            SqlDataReader dr = null;
            try
            {
                List<SeguimientoEstadoLna> seguimientoestadolnaList = new List<SeguimientoEstadoLna>();
                cmd = getSqlCommandSP("sp_SeguimientoEstadoLnaLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@IdSeguimiento", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Carpeta", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@LNA", System.DBNull.Value);
                // The HasValue branch keeps a null argument from reaching AddWithValue as a plain
                // null.
                if (estadolna.HasValue)
                {
                    cmd.Parameters.AddWithValue("@EstadoLna", estadolna);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@EstadoLna", System.DBNull.Value);
                }
                cmd.Parameters.AddWithValue("@FechaEstado", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Descripcion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaModificacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@GrupoId", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@Block", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@UserBlock", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NroTramite", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@NroLicencia", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaPresentacion", System.DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaAprobacion", System.DBNull.Value);
                dr = cmd.ExecuteReader();
                // The row is never mapped. One successful Read is enough to return true, and
                // finally still runs afterwards.
                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                this.setError(ex, _message);
                // As in the other existence checks, an exception and an empty result both give
                // false.
                return false;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }
        #endregion
        #region SeguimientoEstadoLnaInsert
        /// <summary>
        /// Create a SeguimientoEstadoLna.
        /// </summary>

        /// <param name="id"></param>
        /// <param name="idseguimiento"></param>
        /// <param name="carpeta"></param>
        /// <param name="lna"></param>
        /// <param name="estadolna"></param>
        /// <param name="fechaestado"></param>
        /// <param name="descripcion"></param>
        /// <param name="fechacreacion"></param>
        /// <param name="usuarioidcreacion"></param>
        /// <param name="fechamodificacion"></param>
        /// <param name="usuarioidmodificacion"></param>
        /// <param name="grupoid"></param>
        /// <param name="block"></param>
        /// <param name="userblock"></param>
        /// <param name="nrotramite"></param>
        /// <param name="nrolicencia"></param>
        /// <param name="fechapresentacion"></param>
        /// <param name="fechaaprobacion"></param>
        /// <returns></returns>
        public SeguimientoEstadoLna create(int id, int idseguimiento, string carpeta, string lna, int estadolna, DateTime fechaestado, string descripcion, DateTime fechacreacion, decimal usuarioidcreacion, DateTime fechamodificacion, decimal usuarioidmodificacion, decimal grupoid, int block, decimal userblock, string nrotramite, string nrolicencia, DateTime fechapresentacion, DateTime fechaaprobacion)
        {

            // Runs the same insert procedure as insert but takes each column as a separate
            // argument. It returns the stored row re-read from the database instead of a key.
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoLnaInsert");
                // @Id is output-only here too, and the procedure supplies the key.
                SqlParameter _id = cmd.Parameters.Add("@Id", System.Data.SqlDbType.Int);
                _id.Direction = System.Data.ParameterDirection.Output;

                // Arguments go straight into parameters. The decimals stay decimals, and a null
                // carpeta, lna, descripcion, nrotramite or nrolicencia is sent as an unsupplied
                // parameter.
                cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
                cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                cmd.Parameters.AddWithValue("@LNA", lna);
                cmd.Parameters.AddWithValue("@EstadoLna", estadolna);
                // Each DateTime argument must lie within the SQL datetime range. An out-of-range
                // value throws during execution, and create returns null.
                cmd.Parameters.AddWithValue("@FechaEstado", fechaestado);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                cmd.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioidcreacion);
                cmd.Parameters.AddWithValue("@FechaModificacion", fechamodificacion);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
                cmd.Parameters.AddWithValue("@GrupoId", grupoid);
                cmd.Parameters.AddWithValue("@Block", block);
                cmd.Parameters.AddWithValue("@UserBlock", userblock);
                cmd.Parameters.AddWithValue("@NroTramite", nrotramite);
                cmd.Parameters.AddWithValue("@NroLicencia", nrolicencia);
                cmd.Parameters.AddWithValue("@FechaPresentacion", fechapresentacion);
                cmd.Parameters.AddWithValue("@FechaAprobacion", fechaaprobacion);

                // Reads the RETURN status the same way insert does.
                SqlParameter result = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                result.Direction = System.Data.ParameterDirection.ReturnValue;

                cmd.ExecuteNonQuery();
                // A positive status logs the fixed text and returns null; zero and negative
                // statuses go on to re-read the row.
                if (Convert.ToInt32(result.Value) > 0)
                {
                    Logger.Error("Error");
                    return null;
                }

                // selectById runs a second command with its own mapping and its own cleanup,
                // including checkOK, before this method's finally runs another cleanup pass. With
                // status 0 and @Id 42, the result is selectById(42), or null if that lookup finds
                // nothing.
                return this.selectById(Convert.ToInt32(_id.Value));
            }
            catch (Exception ex)
            {
                // Exceptions from the insert, or from reading the output key, end here and return
                // null.
                this.setError(ex, _message);
                return null;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
                this.checkOK();
            }

        }
        #endregion
        #region SeguimientoEstadoLnaLoadDynamically
        /// <summary>
        /// Returns a list of SeguimientoEstadoLna filter parameters.
        /// </summary>

        /// <param name="id"></param>
        /// <param name="idseguimiento"></param>
        /// <param name="carpeta"></param>
        /// <param name="lna"></param>
        /// <param name="estadolna"></param>
        /// <param name="fechaestado"></param>
        /// <param name="descripcion"></param>
        /// <param name="fechacreacion"></param>
        /// <param name="usuarioidcreacion"></param>
        /// <param name="fechamodificacion"></param>
        /// <param name="usuarioidmodificacion"></param>
        /// <param name="grupoid"></param>
        /// <param name="block"></param>
        /// <param name="userblock"></param>
        /// <param name="nrotramite"></param>
        /// <param name="nrolicencia"></param>
        /// <param name="fechapresentacion"></param>
        /// <param name="fechaaprobacion"></param>
        /// <returns></returns>
        public List<SeguimientoEstadoLna> selectBy(int id, int idseguimiento, string carpeta, string lna, int estadolna, DateTime fechaestado, string descripcion, DateTime fechacreacion, decimal usuarioidcreacion, DateTime fechamodificacion, decimal usuarioidmodificacion, decimal grupoid, int block, decimal userblock, string nrotramite, string nrolicencia, DateTime fechapresentacion, DateTime fechaaprobacion)
        {
            // Sends every parameter with a real value and no DBNull, so each argument becomes a
            // filter value. Nothing here can leave a parameter unset the way the other eight
            // dynamic lookups do.
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoEstadoLna> seguimientoestadolnaList = new List<SeguimientoEstadoLna>();
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoLnaLoadDynamically");
                // int and decimal arguments are sent as given, so 0 is a real filter value here,
                // not "no filter".
                cmd.Parameters.AddWithValue("@Id", id);
                cmd.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
                // String arguments that are null are sent as unsupplied parameters, not as DBNull.
                cmd.Parameters.AddWithValue("@Carpeta", carpeta);
                cmd.Parameters.AddWithValue("@LNA", lna);
                cmd.Parameters.AddWithValue("@EstadoLna", estadolna);
                // All five DateTime arguments must lie within the SQL datetime range; otherwise
                // execution throws and an empty list is returned.
                cmd.Parameters.AddWithValue("@FechaEstado", fechaestado);
                cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                cmd.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
                cmd.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioidcreacion);
                cmd.Parameters.AddWithValue("@FechaModificacion", fechamodificacion);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
                cmd.Parameters.AddWithValue("@GrupoId", grupoid);
                cmd.Parameters.AddWithValue("@Block", block);
                cmd.Parameters.AddWithValue("@UserBlock", userblock);
                cmd.Parameters.AddWithValue("@NroTramite", nrotramite);
                cmd.Parameters.AddWithValue("@NroLicencia", nrolicencia);
                cmd.Parameters.AddWithValue("@FechaPresentacion", fechapresentacion);
                cmd.Parameters.AddWithValue("@FechaAprobacion", fechaaprobacion);

                // Matching rows are mapped in reader order into the list created before try.
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoEstadoLna seguimientoestadolna = loadSeguimientoEstadoLna(dr);
                    seguimientoestadolnaList.Add(seguimientoestadolna);
                }
                return seguimientoestadolnaList;
            }
            catch (Exception ex)
            {
                this.setError(ex, _message);
                return seguimientoestadolnaList;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }
        #endregion
        #region SeguimientoEstadoLnaLoadAll
        /// <summary>
        /// Returns a list of all SeguimientoEstadoLna.
        /// </summary>
        /// <returns></returns>
        public List<SeguimientoEstadoLna> selectAll()
        {
            // Takes no filter, and its command has no parameters.
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoEstadoLna> seguimientoestadolnaList = new List<SeguimientoEstadoLna>();
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoLnaLoadAll");
                dr = cmd.ExecuteReader();
                // Every returned row is mapped. Large tables are loaded into memory in full.
                while (dr.Read())
                {
                    SeguimientoEstadoLna seguimientoestadolna = loadSeguimientoEstadoLna(dr);
                    seguimientoestadolnaList.Add(seguimientoestadolna);
                }
                return seguimientoestadolnaList;
            }
            catch (Exception ex)
            {
                // A failure returns the rows mapped so far, or an empty list.
                this.setError(ex, _message);
                return seguimientoestadolnaList;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }
        #endregion
        #region SeguimientoEstadoLnaDelete
        /// <summary>
        /// Delete a SeguimientoEstadoLna given the id (PK).
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int deleteById(int id)
        {

            // Shares its delete procedure with delete(SeguimientoEstadoLna); only the source of
            // the key differs.
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoLnaDelete");
                cmd.Parameters.AddWithValue("@Id", id);
                // Returns the count that ExecuteNonQuery reports.
                return cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                this.setError(ex, _message);
                // -1 marks a caught exception.
                return -1;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
                this.checkOK();
            }
        }
        #endregion
        #region SeguimientoEstadoLnaDelete
        /// <summary>
        /// Delete a SeguimientoEstadoLna entity.
        /// </summary>
        /// <param name="seguimientoestadolna"></param>
        /// <returns>The number of row affected or if -1 an error was encountered.</returns>
        public int delete(SeguimientoEstadoLna seguimientoestadolna)
        {

            // Only the entity's key is used; no other field is read.
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoLnaDelete");
                // A null entity throws NullReferenceException here, and catch turns it into -1.
                cmd.Parameters.AddWithValue("@Id", seguimientoestadolna.Id);
                // Returns the count that ExecuteNonQuery reports for the delete procedure.
                return cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                this.setError(ex, _message);
                return -1;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
                this.checkOK();
            }
        }
        #endregion

        #region SeguimientoEstadoLnaLoadByPrimaryKey
        /// <summary>
        /// Returns a SeguimientoEstadoLna entity given the id (PK).
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public SeguimientoEstadoLna selectById(int id)
        {
            // create also uses this lookup to return the row it has just inserted.
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoLnaLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Id", id);
                dr = cmd.ExecuteReader();
                // Returns from inside try after mapping one row; finally still closes everything
                // before the caller receives the entity.
                if (dr.Read())
                {
                    return loadSeguimientoEstadoLna(dr);
                }

                // An unknown key returns null.
                return null;
            }
            catch (Exception ex)
            {
                this.setError(ex, _message);
                // A caught exception also gives null, so callers cannot tell it apart from a
                // missing key by the return value alone.
                return null;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }
        #endregion

        #region SeguimientoEstadoLnaExistsById
        /// <summary>
        /// Return true if exists SeguimientoEstadoLna with given id (PK).
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool existById(int id)
        {
            // Uses the same primary-key procedure as selectById but never maps the row.
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoEstadoLnaLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Id", id);
                dr = cmd.ExecuteReader();
                // One successful Read is enough to return true.
                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                this.setError(ex, _message);
                // An exception returns false, the same value as a missing key.
                return false;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }
        #endregion

        #region [LoadSeguimientoEstadoLna]
        /// <summary>
        /// Load a SeguimientoEstadoLna entity from SqlDataReader.
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public SeguimientoEstadoLna loadSeguimientoEstadoLna(SqlDataReader dr)
        {
            // Expects a reader already positioned on a row, after Read returned true, and does not
            // move it. Every lookup in this class calls it once per row it keeps.
            SeguimientoEstadoLna seguimientoestadolna = new SeguimientoEstadoLna();


            // Columns are looked up by name. A missing column makes the SqlDataReader indexer
            // throw IndexOutOfRangeException, which ends in the calling method's catch, so every
            // procedure used must return all eighteen columns.
            if (!(Convert.IsDBNull(dr["Id"])))
            {
                // A DBNull column is skipped and the property keeps the new entity's initial
                // value. Convert.ToInt32 accepts any numeric column type whose value fits in an
                // int and throws OverflowException otherwise.
                seguimientoestadolna.Id = Convert.ToInt32(dr["Id"]);
            }


            if (!(Convert.IsDBNull(dr["IdSeguimiento"])))
            {
                seguimientoestadolna.IdSeguimiento = Convert.ToInt32(dr["IdSeguimiento"]);
            }


            if (!(Convert.IsDBNull(dr["Carpeta"])))
            {
                // String columns are read with ToString, so non-text column types are accepted and
                // turned into their string form.
                seguimientoestadolna.Carpeta = dr["Carpeta"].ToString();
            }


            if (!(Convert.IsDBNull(dr["LNA"])))
            {
                seguimientoestadolna.LNA = dr["LNA"].ToString();
            }


            if (!(Convert.IsDBNull(dr["EstadoLna"])))
            {
                // Mapped as an int, like the filter value that the EstadoLna lookups send.
                seguimientoestadolna.EstadoLna = Convert.ToInt32(dr["EstadoLna"]);
            }


            if (!(Convert.IsDBNull(dr["FechaEstado"])))
            {
                // Date columns go through Convert.ToDateTime; a non-null value that is not a date
                // throws here.
                seguimientoestadolna.FechaEstado = Convert.ToDateTime(dr["FechaEstado"]);
            }


            if (!(Convert.IsDBNull(dr["Descripcion"])))
            {
                seguimientoestadolna.Descripcion = dr["Descripcion"].ToString();
            }


            if (!(Convert.IsDBNull(dr["FechaCreacion"])))
            {
                seguimientoestadolna.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
            }


            if (!(Convert.IsDBNull(dr["UsuarioIdCreacion"])))
            {
                // User ids are read as decimal, matching the decimal values that insert and create
                // send for the same columns.
                seguimientoestadolna.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
            }


            if (!(Convert.IsDBNull(dr["FechaModificacion"])))
            {
                seguimientoestadolna.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
            }


            if (!(Convert.IsDBNull(dr["UsuarioIdModificacion"])))
            {
                seguimientoestadolna.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
            }


            if (!(Convert.IsDBNull(dr["GrupoId"])))
            {
                // Read as decimal, like the value insert and create send for @GrupoId.
                seguimientoestadolna.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
            }


            if (!(Convert.IsDBNull(dr["Block"])))
            {
                // Block is read as an int, while UserBlock below is read as a decimal, matching
                // the parameter types that insert and create send.
                seguimientoestadolna.Block = Convert.ToInt32(dr["Block"]);
            }


            if (!(Convert.IsDBNull(dr["UserBlock"])))
            {
                seguimientoestadolna.UserBlock = Convert.ToDecimal(dr["UserBlock"]);
            }


            if (!(Convert.IsDBNull(dr["NroTramite"])))
            {
                seguimientoestadolna.NroTramite = dr["NroTramite"].ToString();
            }


            if (!(Convert.IsDBNull(dr["NroLicencia"])))
            {
                seguimientoestadolna.NroLicencia = dr["NroLicencia"].ToString();
            }


            if (!(Convert.IsDBNull(dr["FechaPresentacion"])))
            {
                seguimientoestadolna.FechaPresentacion = Convert.ToDateTime(dr["FechaPresentacion"]);
            }


            if (!(Convert.IsDBNull(dr["FechaAprobacion"])))
            {
                seguimientoestadolna.FechaAprobacion = Convert.ToDateTime(dr["FechaAprobacion"]);
            }

            // Returns a fully built entity; the reader stays on the same row for the caller's next
            // Read.
            return seguimientoestadolna;
        }
        #endregion
    }
}
