/*
 * Stores and loads SeguimientoOperPendientes records through the sp_SeguimientoOperPendientes*
 * stored procedures, building one SqlCommand per call and mapping each result row with
 * loadSeguimientoOperPendientes. Every public method follows the same shape. It gets a command for
 * a named procedure from the base class, adds parameters and executes. Then, in finally, it passes
 * the connection, command and reader (if any) to the base-class close helpers and calls checkOK.
 * Exceptions are never rethrown: they go to setError with _message, and the method returns its
 * fallback value, which is the list read so far, null, false or -1. create relies on selectById to
 * hand back the stored row after inserting.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Privenex.Util;
using TalsaNia.Dao.Helper;
using Privenex.Util.Crud;
using Privenex.DAO.Seguimiento.Entities;

namespace Privenex.DAO.Seguimiento.DA
{
    /// <summary>
    /// Keeps no fields of its own; _message, getSqlCommandSP and the close and error helpers all
    /// come from DaoBase, so each method builds and releases its own command and reader.
    /// </summary>
    public class SeguimientoOperPendientesDA : Privenex.Persistence.Connection.DaoBase
    {
        public List<SeguimientoOperPendientes> selectBySearch(string search, int procesado)
        {
            SqlCommand cmd = null;
            SqlDataReader dr = null;
            List<SeguimientoOperPendientes> list = new List<SeguimientoOperPendientes>();
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoOperPendientesLoadSearch");
                // @Id falls back to 0 rather than DBNull.Value, unlike the two Intencion
                // parameters below, so a non-numeric term still sends an integer id.
                if (HelperValidation.isValidInteguer(search))
                {
                    cmd.Parameters.AddWithValue("@Id", search);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Id", 0);
                }

                // The text filters always get the raw term, numeric or not; no trimming or
                // wildcard characters are added on this side.
                cmd.Parameters.AddWithValue("@Despacho", search);
                cmd.Parameters.AddWithValue("@Destinacion", search);
                cmd.Parameters.AddWithValue("@DeclaracionACancelar", search);
                if (HelperValidation.isValidInteguer(search))
                {
                    cmd.Parameters.AddWithValue("@IntencionRoot", search);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@IntencionRoot", DBNull.Value);
                }
                if (HelperValidation.isValidInteguer(search))
                {
                    cmd.Parameters.AddWithValue("@IntencionPadre", search);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@IntencionPadre", DBNull.Value);
                }
                cmd.Parameters.AddWithValue("@Procesado", procesado);

                // Rows are mapped one at a time. If reading or mapping throws midway, the catch
                // returns the rows already added instead of an empty list.
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoOperPendientes i = loadSeguimientoOperPendientes(dr);
                    list.Add(i);
                }
                return list;
            }
            catch (Exception ex)
            {
                // The exception is recorded by setError and not rethrown; the caller receives the
                // list as it stood when the failure happened.
                setError(ex, _message);
                return list;
            }
            finally
            {
                // Runs on success and failure alike, including after the return inside try;
                // checkOK is always the last step.
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }
        /// <summary>
        /// Inserts the entity through sp_SeguimientoOperPendientesInsert and returns the new key,
        /// which is also written into the entity's Id. The entity's current Id is not sent. Returns
        /// -1 when the procedure's return code is positive or when an exception occurs, and in both
        /// of those cases Id keeps its previous value.
        /// </summary>
        public int insert(SeguimientoOperPendientes seguimientooperpendientes)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoOperPendientesInsert");

                // Output parameter that the procedure fills with the generated key; its Value is
                // only meaningful after ExecuteNonQuery has completed.
                SqlParameter outputId = cmd.Parameters.Add("@Id", System.Data.SqlDbType.Int);
                outputId.Direction = System.Data.ParameterDirection.Output;

                // SqlClient treats a parameter whose Value is C# null as not supplied, so a null
                // string property reaches the procedure differently from the DBNull.Value sent by
                // the search methods.
                cmd.Parameters.AddWithValue("@Despacho", seguimientooperpendientes.Despacho);
                cmd.Parameters.AddWithValue("@Destinacion", seguimientooperpendientes.Destinacion);
                cmd.Parameters.AddWithValue("@DeclaracionACancelar", seguimientooperpendientes.DeclaracionACancelar);
                cmd.Parameters.AddWithValue("@IntencionRoot", seguimientooperpendientes.IntencionRoot);
                cmd.Parameters.AddWithValue("@IntencionPadre", seguimientooperpendientes.IntencionPadre);
                cmd.Parameters.AddWithValue("@Procesado", seguimientooperpendientes.Procesado);
                cmd.Parameters.AddWithValue("@FechaCreacion", seguimientooperpendientes.FechaCreacion);
                cmd.Parameters.AddWithValue("@FechaProcesado", seguimientooperpendientes.FechaProcesado);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientooperpendientes.UsuarioIdModificacion);
                cmd.Parameters.AddWithValue("@Interno", seguimientooperpendientes.Interno);

                // A ReturnValue parameter receives the procedure's RETURN code; it is not passed
                // as a named argument.
                SqlParameter retValue = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                retValue.Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery();
                // Any positive return code counts as failure. For example, RETURN 1 logs "Error"
                // and yields -1 before outputId is read, while zero or a negative code falls
                // through to reading the key.
                if (Convert.ToInt32(retValue.Value) > 0)
                {
                    Privenex.Util.Log.Logger.Error("Error");
                    return -1;
                }
                // Written back so the caller's own object carries the key after a successful
                // insert, as well as the return value.
                seguimientooperpendientes.Id = Convert.ToInt32(outputId.Value);

                return seguimientooperpendientes.Id;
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
            // Reached only after the catch block, because every path through try returns on its
            // own.
            return -1;
        }
        /// <summary>
        /// Sends every column of the entity to sp_SeguimientoOperPendientesUpdate, keyed by its Id.
        /// Returns ExecuteNonQuery's row count, or -1 after an exception. Unlike insert, no return
        /// code is registered or checked.
        /// </summary>
        public int update(SeguimientoOperPendientes seguimientooperpendientes)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoOperPendientesUpdate");

                cmd.Parameters.AddWithValue("@Id", seguimientooperpendientes.Id);


                cmd.Parameters.AddWithValue("@Despacho", seguimientooperpendientes.Despacho);
                cmd.Parameters.AddWithValue("@Destinacion", seguimientooperpendientes.Destinacion);
                cmd.Parameters.AddWithValue("@DeclaracionACancelar", seguimientooperpendientes.DeclaracionACancelar);
                cmd.Parameters.AddWithValue("@IntencionRoot", seguimientooperpendientes.IntencionRoot);
                cmd.Parameters.AddWithValue("@IntencionPadre", seguimientooperpendientes.IntencionPadre);
                cmd.Parameters.AddWithValue("@Procesado", seguimientooperpendientes.Procesado);
                cmd.Parameters.AddWithValue("@FechaCreacion", seguimientooperpendientes.FechaCreacion);
                cmd.Parameters.AddWithValue("@FechaProcesado", seguimientooperpendientes.FechaProcesado);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientooperpendientes.UsuarioIdModificacion);
                cmd.Parameters.AddWithValue("@Interno", seguimientooperpendientes.Interno);
                // The count reflects the procedure's statements; when the procedure sets NOCOUNT
                // ON, SqlClient reports -1 here even on success.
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
        /// All three paths return selectAll(), so the result is the full list from
        /// sp_SeguimientoOperPendientesLoadAll whatever form holds. The null check comes first, so
        /// getID and getID2 are never called on a null form.
        /// </summary>
        public List<SeguimientoOperPendientes> selectBy(ICRUD form)
        {
            if (form == null)
            {
                return selectAll();
            }
            if ((form.getID() != -1) || (form.getID2() != -1))
            {
                return selectAll();
            }
            return selectAll();
        }
        /// <summary>
        /// Queries sp_SeguimientoOperPendientesLoadDynamically filtered by procesado alone and
        /// returns only the first row read. Returns null when there is no row or after an error.
        /// Which row comes first depends on the procedure's ordering.
        /// </summary>
        public SeguimientoOperPendientes selectFirstByProcesado(int procesado)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            SeguimientoOperPendientes seguimientooperpendientes = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoOperPendientesLoadDynamically");

                // The procedure takes all eleven columns as parameters and each one is sent on
                // every call; DBNull.Value marks the columns this call does not filter on.
                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@Despacho", DBNull.Value);
                cmd.Parameters.AddWithValue("@Destinacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@DeclaracionACancelar", DBNull.Value);
                cmd.Parameters.AddWithValue("@IntencionRoot", DBNull.Value);
                cmd.Parameters.AddWithValue("@IntencionPadre", DBNull.Value);
                cmd.Parameters.AddWithValue("@Procesado", procesado);
                cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaProcesado", DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@Interno", DBNull.Value);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    seguimientooperpendientes = loadSeguimientoOperPendientes(dr);
                }
                return seguimientooperpendientes;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return seguimientooperpendientes;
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
        /// Same query as selectFirstByProcesado, but every row is mapped into the list; after an
        /// error the list holds the rows mapped before the failure.
        /// </summary>
        public List<SeguimientoOperPendientes> selectByProcesado(int procesado)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoOperPendientes> list = new List<SeguimientoOperPendientes>();
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoOperPendientesLoadDynamically");

                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@Despacho", DBNull.Value);
                cmd.Parameters.AddWithValue("@Destinacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@DeclaracionACancelar", DBNull.Value);
                cmd.Parameters.AddWithValue("@IntencionRoot", DBNull.Value);
                cmd.Parameters.AddWithValue("@IntencionPadre", DBNull.Value);
                cmd.Parameters.AddWithValue("@Procesado", procesado);
                cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaProcesado", DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@Interno", DBNull.Value);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoOperPendientes seguimientooperpendientes = loadSeguimientoOperPendientes(dr);
                    list.Add(seguimientooperpendientes);
                }
                return list;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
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
        /// Same filtered query, but it returns true as soon as one row can be read, without mapping
        /// it; it returns false when there are no rows or after an error.
        /// </summary>
        public bool existByProcesado(int procesado)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoOperPendientesLoadDynamically");

                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@Despacho", DBNull.Value);
                cmd.Parameters.AddWithValue("@Destinacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@DeclaracionACancelar", DBNull.Value);
                cmd.Parameters.AddWithValue("@IntencionRoot", DBNull.Value);
                cmd.Parameters.AddWithValue("@IntencionPadre", DBNull.Value);
                cmd.Parameters.AddWithValue("@Procesado", procesado);
                cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaProcesado", DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@Interno", DBNull.Value);

                dr = cmd.ExecuteReader();
                if (dr.Read()) 
                {
                    return true;
                }
                return false;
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
                closeDataReader(dr);
                checkOK();
            }
        }
        /// <summary>
        /// Nullable form of selectFirstByProcesado. A null procesado is sent as DBNull.Value, so no
        /// filter carries a value, while a value such as 1 is sent as 1. Returns the first row or
        /// null.
        /// </summary>
        public SeguimientoOperPendientes selectFirstBy(int? procesado)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            SeguimientoOperPendientes seguimientooperpendientes = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoOperPendientesLoadDynamically");

                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@Despacho", DBNull.Value);
                cmd.Parameters.AddWithValue("@Destinacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@DeclaracionACancelar", DBNull.Value);
                cmd.Parameters.AddWithValue("@IntencionRoot", DBNull.Value);
                cmd.Parameters.AddWithValue("@IntencionPadre", DBNull.Value);
                // AddWithValue with a null int? would box to null and leave @Procesado unsent; the
                // explicit DBNull.Value keeps the parameter present.
                if (procesado == null)
                {
                    cmd.Parameters.AddWithValue("@Procesado", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Procesado", procesado);
                }
                cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaProcesado", DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@Interno", DBNull.Value);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    seguimientooperpendientes = loadSeguimientoOperPendientes(dr);
                }
                return seguimientooperpendientes;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
                return seguimientooperpendientes;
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
        /// List form of selectFirstBy: the parameters are built the same way, with null procesado
        /// sent as DBNull.Value, and every returned row is mapped into the list.
        /// </summary>
        public List<SeguimientoOperPendientes> selectBy(int? procesado)
        {
            SqlCommand cmd = null;
            SqlDataReader dr = null;
            List<SeguimientoOperPendientes> list = new List<SeguimientoOperPendientes>();
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoOperPendientesLoadDynamically");

                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@Despacho", DBNull.Value);
                cmd.Parameters.AddWithValue("@Destinacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@DeclaracionACancelar", DBNull.Value);
                cmd.Parameters.AddWithValue("@IntencionRoot", DBNull.Value);
                cmd.Parameters.AddWithValue("@IntencionPadre", DBNull.Value);
                if (procesado == null)
                {
                    cmd.Parameters.AddWithValue("@Procesado", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Procesado", procesado);
                }
                cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaProcesado", DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@Interno", DBNull.Value);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoOperPendientes seguimientooperpendientes = loadSeguimientoOperPendientes(dr);
                    list.Add(seguimientooperpendientes);
                }
                return list;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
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
        /// Runs the nullable-procesado query and returns true on the first row without mapping it;
        /// returns false for no rows or after an error.
        /// </summary>
        public bool existBy(int? procesado)
        {
            SqlCommand cmd = null;
            SqlDataReader dr = null;
            try
            {
                List<SeguimientoOperPendientes> list = new List<SeguimientoOperPendientes>();
                cmd = getSqlCommandSP("sp_SeguimientoOperPendientesLoadDynamically");

                cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                cmd.Parameters.AddWithValue("@Despacho", DBNull.Value);
                cmd.Parameters.AddWithValue("@Destinacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@DeclaracionACancelar", DBNull.Value);
                cmd.Parameters.AddWithValue("@IntencionRoot", DBNull.Value);
                cmd.Parameters.AddWithValue("@IntencionPadre", DBNull.Value);
                if (procesado == null)
                {
                    cmd.Parameters.AddWithValue("@Procesado", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Procesado", procesado);
                }
                cmd.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@FechaProcesado", DBNull.Value);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                cmd.Parameters.AddWithValue("@Interno", DBNull.Value);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch(Exception ex)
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
        }
        public SeguimientoOperPendientes create(int id, string despacho, string destinacion, string declaracionacancelar, int intencionroot, int intencionpadre, int procesado, DateTime fechacreacion, DateTime fechaprocesado, decimal usuarioidmodificacion, string interno)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoOperPendientesInsert");

                SqlParameter outputId = cmd.Parameters.Add("@Id", System.Data.SqlDbType.Int);
                outputId.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.AddWithValue("@Despacho", despacho);
                cmd.Parameters.AddWithValue("@Destinacion", destinacion);
                cmd.Parameters.AddWithValue("@DeclaracionACancelar", declaracionacancelar);
                cmd.Parameters.AddWithValue("@IntencionRoot", intencionroot);
                cmd.Parameters.AddWithValue("@IntencionPadre", intencionpadre);
                cmd.Parameters.AddWithValue("@Procesado", procesado);
                cmd.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
                cmd.Parameters.AddWithValue("@FechaProcesado", fechaprocesado);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
                cmd.Parameters.AddWithValue("@Interno", interno);
                SqlParameter retValue = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                retValue.Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery();
                // Same rule as insert: a positive return code logs "Error" and returns null before
                // the output key is used.
                if (Convert.ToInt32(retValue.Value) > 0)
                {
                    Privenex.Util.Log.Logger.Error("Error");
                    return null;
                }
                // selectById runs its own command and its own cleanup before this method's finally
                // block runs.
                return selectById(Convert.ToInt32(outputId.Value));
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
        /// Sends every argument as a filter to sp_SeguimientoOperPendientesLoadDynamically and
        /// never substitutes DBNull.Value. Value types therefore always reach the procedure as real
        /// values; for example, an intencionroot of 0 or a default DateTime is sent as is. A null
        /// string argument is treated as not supplied. Returns all mapped rows, or the rows read
        /// before an error.
        /// </summary>
        public List<SeguimientoOperPendientes> selectBy(int id, string despacho, string destinacion, string declaracionacancelar, int intencionroot, int intencionpadre, int procesado, DateTime fechacreacion, DateTime fechaprocesado, decimal usuarioidmodificacion, string interno)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoOperPendientes> list = new List<SeguimientoOperPendientes>();
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoOperPendientesLoadDynamically");
                cmd.Parameters.AddWithValue("@Id", id);
                cmd.Parameters.AddWithValue("@Despacho", despacho);
                cmd.Parameters.AddWithValue("@Destinacion", destinacion);
                cmd.Parameters.AddWithValue("@DeclaracionACancelar", declaracionacancelar);
                cmd.Parameters.AddWithValue("@IntencionRoot", intencionroot);
                cmd.Parameters.AddWithValue("@IntencionPadre", intencionpadre);
                cmd.Parameters.AddWithValue("@Procesado", procesado);
                cmd.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
                cmd.Parameters.AddWithValue("@FechaProcesado", fechaprocesado);
                cmd.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
                cmd.Parameters.AddWithValue("@Interno", interno);

                dr = cmd.ExecuteReader();
                while(dr.Read())
                {
                    SeguimientoOperPendientes seguimientooperpendientes = loadSeguimientoOperPendientes(dr);
                    list.Add(seguimientooperpendientes);
                }
                return list;
            }
            catch(Exception ex)
            {
                setError(ex, _message);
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
        /// Loads every row from sp_SeguimientoOperPendientesLoadAll with no parameters. The list
        /// comes back empty when the procedure returns no rows or when the call fails before the
        /// first row is read.
        /// </summary>
        public List<SeguimientoOperPendientes> selectAll()
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<SeguimientoOperPendientes> list = new List<SeguimientoOperPendientes>();
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoOperPendientesLoadAll");
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoOperPendientes seguimientooperpendientes = loadSeguimientoOperPendientes(dr);
                    list.Add(seguimientooperpendientes);
                }
                return list;
            }
            catch (Exception ex)
            {
                setError(ex, _message);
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
        /// Deletes by key through sp_SeguimientoOperPendientesDelete and returns ExecuteNonQuery's
        /// affected-row count, or -1 after an exception.
        /// </summary>
        public int deleteById(int id)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoOperPendientesDelete");
                cmd.Parameters.AddWithValue("@Id", id);
                // A key with no matching row normally gives 0; if the procedure sets NOCOUNT ON,
                // SqlClient reports -1 instead.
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
        /// Same procedure as deleteById, keyed by the entity's Id and reading no other property. A
        /// null entity throws inside try, so setError records it and -1 is returned.
        /// </summary>
        public int delete(SeguimientoOperPendientes seguimientooperpendientes)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoOperPendientesDelete");
                cmd.Parameters.AddWithValue("@Id", seguimientooperpendientes.Id);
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
        /// Loads one row by key through sp_SeguimientoOperPendientesLoadByPrimaryKey. Returns null
        /// both when no row matches and after an error.
        /// </summary>
        public SeguimientoOperPendientes selectById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoOperPendientesLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Id", id);
                dr = cmd.ExecuteReader();
                if(dr.Read())
                {
                    // Returning inside try still runs finally, and only after the row has been
                    // mapped, so the reader is released after loadSeguimientoOperPendientes has
                    // finished with it.
                    return loadSeguimientoOperPendientes(dr);
                }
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
        /// Same procedure as selectById, but it returns true on the first row without mapping it,
        /// and false for no row or after an error.
        /// </summary>
        public bool existById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_SeguimientoOperPendientesLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Id", id);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return true;
                }
                return false;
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
                closeDataReader(dr);
                checkOK();
            }
        }
        /// <summary>
        /// Builds one entity from the reader's current row, so call it only after Read has returned
        /// true. Each of the eleven columns is looked up by name, and the reader throws
        /// IndexOutOfRangeException if the result set lacks one. A DBNull column is skipped, which
        /// leaves that property at whatever a new SeguimientoOperPendientes starts with. For
        /// example, a row whose FechaProcesado is NULL gets every other field set and leaves
        /// FechaProcesado untouched.
        /// </summary>
        public SeguimientoOperPendientes loadSeguimientoOperPendientes(SqlDataReader dr)
        {
            SeguimientoOperPendientes seguimientooperpendientes = new SeguimientoOperPendientes();
            if (!Convert.IsDBNull(dr["Id"]))
            {
                seguimientooperpendientes.Id = Convert.ToInt32(dr["Id"]);
            }
            if (!Convert.IsDBNull(dr["Despacho"]))
            {
                seguimientooperpendientes.Despacho = dr["Despacho"].ToString();
            }
            if (!Convert.IsDBNull(dr["Destinacion"]))
            {
                seguimientooperpendientes.Destinacion = dr["Destinacion"].ToString();
            }
            if (!Convert.IsDBNull(dr["DeclaracionACancelar"]))
            {
                seguimientooperpendientes.DeclaracionACancelar = dr["DeclaracionACancelar"].ToString();
            }
            if (!Convert.IsDBNull(dr["IntencionRoot"]))
            {
                // Convert.ToInt32 accepts any numeric column type, but throws OverflowException if
                // the stored value is outside the int range.
                seguimientooperpendientes.IntencionRoot = Convert.ToInt32(dr["IntencionRoot"]);
            }
            if (!Convert.IsDBNull(dr["IntencionPadre"]))
            {
                seguimientooperpendientes.IntencionPadre = Convert.ToInt32(dr["IntencionPadre"]);
            }
            if (!Convert.IsDBNull(dr["Procesado"]))
            {
                seguimientooperpendientes.Procesado = Convert.ToInt32(dr["Procesado"]);
            }
            if (!Convert.IsDBNull(dr["FechaCreacion"]))
            {
                seguimientooperpendientes.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
            }
            if (!Convert.IsDBNull(dr["FechaProcesado"]))
            {
                seguimientooperpendientes.FechaProcesado = Convert.ToDateTime(dr["FechaProcesado"]);
            }
            if (!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
            {
                // Read as decimal, matching the decimal usuarioidmodificacion parameter that
                // create and selectBy take.
                seguimientooperpendientes.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
            }
            if (!Convert.IsDBNull(dr["Interno"]))
            {
                seguimientooperpendientes.Interno = dr["Interno"].ToString();
            }
            return seguimientooperpendientes;
        }
    }
}
