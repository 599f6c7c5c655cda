/*
 * Reads and writes refund records through SQL Server stored procedures, plus one plain-text UPDATE
 * for state changes, with each SqlCommand built by the inherited getSqlCommandSP or
 * getSqlCommandText helpers. Writers bind one parameter per entity field and return a count or
 * status, with -1 standing for failure. Readers stream rows through loadReintegros, the single
 * place that turns a result row into a Reintegros. search and selectSearchBy call the same search
 * procedure and differ only in how they fill its filters, while selectBy always falls through to
 * selectAll. Every method that runs a command uses the same try/catch/finally shape: errors go to
 * setError with the inherited _message, then closeConnection, closeCmd, closeDataReader where a
 * reader exists, and checkOK run in that order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Persistence.Connection;
using Privenex.Util.Log;
using Privenex.Util.Crud;


namespace Privenex.DAO.Seguimiento.DA
{
    /// <summary>
    /// Data access for export refund records through stored procedures; every public method closes
    /// the connection and command in finally and reports failures through setError rather than
    /// throwing.
    /// </summary>
    public class ReintegrosDA : DaoBase
    {
        #region Public Methods

        /// <summary>
        /// Returns the procedure's return value; -1 when it is positive or when an exception
        /// occurred.
        /// </summary>
        public int insert(Reintegros reintegros)
        {
            // cmd is declared outside the try so the finally block can reach it; if
            // getSqlCommandSP throws before assigning it, closeCmd receives null.
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_ReintegrosInsert");
                // A null reintegros throws NullReferenceException here, after the command already
                // exists; the catch passes it to setError and the method reaches the final return
                // -1.
                cmd.Parameters.AddWithValue("@Id", reintegros.Id);
                cmd.Parameters.AddWithValue("@Carpeta", reintegros.Carpeta);
                // The @IdOperacion parameter is filled from NombreOperacion, the same column
                // loadReintegros reads back.
                cmd.Parameters.AddWithValue("@IdOperacion", reintegros.NombreOperacion);
                cmd.Parameters.AddWithValue("@Cliente", reintegros.Cliente);
                cmd.Parameters.AddWithValue("@Mercaderia", reintegros.Mercaderia);
                cmd.Parameters.AddWithValue("@VuestraReferencia", reintegros.VuestraReferencia);
                // AddWithValue with a null property value leaves the parameter without a value, so
                // null fields are passed as DBNull.
                cmd.Parameters.AddWithValue("@FechaOficializacion", reintegros.FechaOficializacion);
                cmd.Parameters.AddWithValue("@NumeroOficializacion", (object)reintegros.NumeroOficializacion ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@EstadoOficializacion", (object)reintegros.EstadoOficializacion ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@ObservacionReintegro", (object)reintegros.ObservacionReintegro ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@MONTO", (object)reintegros.MONTO ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@MONTO_BASE", (object)reintegros.MONTO_BASE ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@COEFICIENTE_APLICADO", (object)reintegros.COEFICIENTE_APLICADO ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@CODIGO_CONCEPTO", (object)reintegros.CODIGO_CONCEPTO ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@IdEstadoReintegro", reintegros.IdEstadoReintegro);
                
                // The return value is only readable after execution, which is why it is inspected
                // after ExecuteNonQuery.
                SqlParameter prmRet = cmd.Parameters.Add("@Return", SqlDbType.Int);
                prmRet.Direction = ParameterDirection.ReturnValue;

                // The row count from ExecuteNonQuery is discarded; only the return parameter
                // decides what insert returns.
                cmd.ExecuteNonQuery();

                // A positive return counts as failure: it is logged and mapped to -1; zero or
                // negative is passed on to the caller.
                if (Convert.ToInt32(prmRet.Value) > 0)
                {
                    Logger.Error("Error");
                    return -1;
                }
                // Worked cases: a procedure RETURN of 0 reaches the caller as 0 and -2 as -2,
                // while 5 was already logged and turned into -1 above, so a caller cannot tell a
                // positive status from an exception.
                return Convert.ToInt32(prmRet.Value);
            }
            catch (Exception e)
            {
                // No exception escapes to the caller; after setError, control runs through finally
                // and ends at the return -1 below the block.
                setError(e, _message);
            }
            finally
            {
                // finally runs on every path, including the returns inside try, so the value being
                // returned is already fixed before the connection and command are closed.
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }

            return -1;
        }

        /// <summary>
        /// Returns the rows affected as reported by ExecuteNonQuery, or -1 after an exception.
        /// </summary>
        public int update(Reintegros reintegros)
        {
            SqlCommand cmd = null;
            try
            {
                // update binds the same fifteen parameters, in the same order and with the same
                // null handling, as insert, so a field added to one method needs the same change
                // in the other; unlike insert, no return status is read.
                cmd = getSqlCommandSP("sp_ReintegrosUpdate");
                cmd.Parameters.AddWithValue("@Id", reintegros.Id);
                cmd.Parameters.AddWithValue("@Carpeta", reintegros.Carpeta);
                cmd.Parameters.AddWithValue("@IdOperacion", reintegros.NombreOperacion);
                cmd.Parameters.AddWithValue("@Cliente", reintegros.Cliente);
                cmd.Parameters.AddWithValue("@Mercaderia", reintegros.Mercaderia);
                cmd.Parameters.AddWithValue("@VuestraReferencia", reintegros.VuestraReferencia);
                cmd.Parameters.AddWithValue("@FechaOficializacion", reintegros.FechaOficializacion);
                cmd.Parameters.AddWithValue("@NumeroOficializacion", (object)reintegros.NumeroOficializacion ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@EstadoOficializacion", (object)reintegros.EstadoOficializacion ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@ObservacionReintegro", (object)reintegros.ObservacionReintegro ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@MONTO", (object)reintegros.MONTO ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@MONTO_BASE", (object)reintegros.MONTO_BASE ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@COEFICIENTE_APLICADO", (object)reintegros.COEFICIENTE_APLICADO ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@CODIGO_CONCEPTO", (object)reintegros.CODIGO_CONCEPTO ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@IdEstadoReintegro", reintegros.IdEstadoReintegro);              

                // The result is whatever count ExecuteNonQuery reports; if the procedure
                // suppresses counts with SET NOCOUNT ON, this is -1, the same value the error path
                // returns.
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
        /// Every branch ends in selectAll, so the form's ids never narrow the result; a null form
        /// is accepted.
        /// </summary>
        public List<Reintegros> selectBy(ICRUD form)
        {
            if (null == form)
            {
                return selectAll();
            }

            // getID and getID2 are read only for this check; their values are never passed to any
            // query.
            if (form.getID() != -1 || form.getID2() != -1)
            {
                return selectAll();
            }

            return selectAll();
        }

        public static List<Reintegros> selectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Each null argument becomes DBNull, letting the procedure treat that filter as absent.
        /// </summary>
        public List<Reintegros> search(string Carpeta,
                                                   string Cliente,
                                                   string VuestraReferencia,
                                                  DateTime? FechaOficializacionDesde,
                                                  DateTime? FechaOficializacionHasta,
                                                  string NumeroOficializacion,
                                                  string ObservacionReintegro,
                                                  int? IdEstadoReintegro
            )
        {

            SqlDataReader dr = null;
            SqlCommand cmd = null;
            // The list is created before the try so the catch block can still return it.
            List<Reintegros> list = new List<Reintegros>();
            try
            {
                cmd = getSqlCommandSP("sp_ReintegrosSearch");
                // Each filter is added in both branches, so all eight parameters are always
                // present whichever arguments are null, and the procedure never has to supply a
                // default for a missing one.
                if (Carpeta != null)
                    cmd.Parameters.AddWithValue("@Carpeta", Carpeta);
                else
                    cmd.Parameters.AddWithValue("@Carpeta", DBNull.Value);
                if (Cliente != null)
                    cmd.Parameters.AddWithValue("@Cliente", Cliente);
                else
                    cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
                if (VuestraReferencia != null)
                    cmd.Parameters.AddWithValue("@VuestraReferencia", VuestraReferencia);
                else
                    cmd.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
                // A DateTime binds as SQL datetime, whose range starts in 1753; an earlier value
                // such as DateTime.MinValue throws on execution, and the catch then returns the
                // empty list after setError.
                if (FechaOficializacionDesde != null)
                    cmd.Parameters.AddWithValue("@FechaOficializacionDesde", FechaOficializacionDesde.Value );
                else
                    cmd.Parameters.AddWithValue("@FechaOficializacionDesde", DBNull.Value);
                if (FechaOficializacionHasta != null)
                    cmd.Parameters.AddWithValue("@FechaOficializacionHasta", FechaOficializacionHasta.Value);
                else
                    cmd.Parameters.AddWithValue("@FechaOficializacionHasta", DBNull.Value);
                if (NumeroOficializacion != null)
                    cmd.Parameters.AddWithValue("@NumeroOficializacion", NumeroOficializacion);
                else
                    cmd.Parameters.AddWithValue("@NumeroOficializacion", DBNull.Value);
                if (ObservacionReintegro != null)
                    cmd.Parameters.AddWithValue("@ObservacionReintegro", ObservacionReintegro);
                else
                    cmd.Parameters.AddWithValue("@ObservacionReintegro", DBNull.Value);
                if (IdEstadoReintegro != null)
                    cmd.Parameters.AddWithValue("@IdEstadoReintegro", IdEstadoReintegro.Value);
                else
                    cmd.Parameters.AddWithValue("@IdEstadoReintegro", DBNull.Value);


                // The reader stays open while the loop maps rows, because loadReintegros reads
                // from the reader's current row.
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // loadReintegros reads only the current row, so it must be called after Read
                    // returns true and before the next Read.
                    Reintegros reintegros = loadReintegros(dr);
                    list.Add(reintegros);                    
                }
                // Rows that fail to map are added as null entries, because loadReintegros returns
                // null on error.
                return list;
            }
            catch (Exception e)
            {
                // On error the rows read so far are returned, so a partial list is
                // indistinguishable from a complete one.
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

        /// <summary>
        /// Takes no filters and maps every row the load-all procedure returns, in the order it
        /// returns them; like search, an exception returns the rows already mapped.
        /// </summary>
        public List<Reintegros> selectAll()
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<Reintegros> list = new List<Reintegros>();
            try
            {
                cmd = getSqlCommandSP("sp_ReintegrosLoadAll");
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Reintegros reintegros = loadReintegros(dr);
                    list.Add(reintegros);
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

        /// <summary>
        /// Same procedure as delete; returns rows affected, or -1 on error.
        /// </summary>
        public int deleteById(int id)
        {
            SqlCommand cmd = null;
            try
            {
                // Only the Id is bound; if the procedure reports counts, 0 means no row matched
                // and 1 means one row was deleted.
                cmd = getSqlCommandSP("sp_ReintegrosDelete");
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
        /// Only reintegros.Id is read; a null argument throws inside the try and yields -1, the
        /// same result as a database error.
        /// </summary>
        public int delete(Reintegros reintegros)
        {
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandSP("sp_ReintegrosDelete");
                cmd.Parameters.AddWithValue("@Id", reintegros.Id);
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
        /// Returns only the first row; null both when no row exists and when an error occurred.
        /// </summary>
        public Reintegros selectById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                // If the procedure returns several rows, only the first is mapped and the rest are
                // never read.
                cmd = getSqlCommandSP("sp_ReintegrosLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Id", id);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // A row that loadReintegros cannot map also comes back as null, and in that
                    // case setError is never called.
                    return loadReintegros(dr);
                }

                return null;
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

        //Retorna true si existe el reintegro.
        public bool existById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                // Runs the same load-by-key procedure as selectById but never maps the row, so a
                // row whose columns loadReintegros could not read still counts as existing; an
                // exception gives false, the same as an absent Id.
                cmd = getSqlCommandSP("sp_ReintegrosLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@Id", id);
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

        #region Special Methods

        /// <summary>
        /// Every column is read by name, so the result set must contain all of them, Oficializado
        /// included; a missing column makes the whole record null.
        /// </summary>
        public Reintegros loadReintegros(SqlDataReader dr)
        {
            // The bare catch swallows every exception without calling setError, so a half-filled
            // entity is never returned; callers see only null and get no error report.
            try
            {
                Reintegros reintegros = new Reintegros();
                // Each column is tested for DBNull first, so a NULL leaves the property at
                // whatever default the Reintegros constructor gives it instead of making Convert
                // throw.
                if (!Convert.IsDBNull(dr["id"]))
                {
                    // Convert.ToInt32 accepts any numeric column whose value fits in an int; a
                    // bigint above int.MaxValue throws OverflowException, which the catch turns
                    // into a null record.
                    reintegros.Id = Convert.ToInt32(dr["id"]);
                }
                if (!Convert.IsDBNull(dr["Carpeta"]))
                {
                    reintegros.Carpeta = dr["Carpeta"].ToString();
                }
                if (!Convert.IsDBNull(dr["NombreOperacion"]))
                {
                    reintegros.NombreOperacion = dr["NombreOperacion"].ToString();
                }
                if (!Convert.IsDBNull(dr["Cliente"]))
                {
                    reintegros.Cliente = dr["Cliente"].ToString();
                }
                if (!Convert.IsDBNull(dr["Mercaderia"]))
                {
                    reintegros.Mercaderia = dr["Mercaderia"].ToString();
                }
                if (!Convert.IsDBNull(dr["VuestraReferencia"]))
                {
                    reintegros.VuestraReferencia = dr["VuestraReferencia"].ToString();
                }
                if (!Convert.IsDBNull(dr["FechaOficializacion"]))
                {
                    // A datetime column converts directly; a text column would be parsed with the
                    // current culture, and an unparsable value makes the whole record null.
                    reintegros.FechaOficializacion = Convert.ToDateTime(dr["FechaOficializacion"]);
                }
                if (!Convert.IsDBNull(dr["NumeroOficializacion"]))
                {
                    reintegros.NumeroOficializacion = dr["NumeroOficializacion"].ToString();
                }
                // The column Oficializado feeds EstadoOficializacion.
                if (!Convert.IsDBNull(dr["Oficializado"]))
                {
                    reintegros.EstadoOficializacion = dr["Oficializado"].ToString();
                }
                if (!Convert.IsDBNull(dr["MONTO"]))
                {
                    // MONTO, MONTO_BASE and COEFICIENTE_APLICADO are kept as text; if the column
                    // is numeric, ToString uses the current culture, so 1234.5 can come back as
                    // "1234,5" under a comma-decimal culture.
                    reintegros.MONTO = dr["MONTO"].ToString();
                }
                if (!Convert.IsDBNull(dr["MONTO_BASE"]))
                {
                    reintegros.MONTO_BASE = dr["MONTO_BASE"].ToString();
                }
                if (!Convert.IsDBNull(dr["COEFICIENTE_APLICADO"]))
                {
                    reintegros.COEFICIENTE_APLICADO = dr["COEFICIENTE_APLICADO"].ToString();
                }
                if (!Convert.IsDBNull(dr["CODIGO_CONCEPTO"]))
                {
                    reintegros.CODIGO_CONCEPTO = dr["CODIGO_CONCEPTO"].ToString();
                }
                if (!Convert.IsDBNull(dr["IdEstadoReintegro"]))
                {
                    reintegros.IdEstadoReintegro = Convert.ToInt32(dr["IdEstadoReintegro"]);
                }
                if (!Convert.IsDBNull(dr["ObservacionReintegro"]))
                {
                    reintegros.ObservacionReintegro = dr["ObservacionReintegro"].ToString();
                }

                // The three audit dates are only read here; insert and update never bind them, so
                // their values come from the database alone.
                if (!Convert.IsDBNull(dr["FechaCreacion"]))
                {
                    reintegros.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
                }
                if (!Convert.IsDBNull(dr["FechaActualizado"]))
                {
                    reintegros.FechaActualizado = Convert.ToDateTime(dr["FechaActualizado"]);
                }
                if (!Convert.IsDBNull(dr["FechaModificado"]))
                {
                    reintegros.FechaModificado = Convert.ToDateTime(dr["FechaModificado"]);
                }
                return reintegros;
            }
            catch
            {
                return null;
            }
        }
                
        /// <summary>
        /// Plain SQL instead of a procedure; it touches only the state and observation columns of
        /// the row with this Id.
        /// </summary>
        public int updateEstado(Reintegros reintegros)
        {
            SqlCommand cmd = null;
            try
            {
                // Unlike update, only IdEstadoReintegro and ObservacionReintegro are written, so
                // Carpeta, amounts and dates keep their stored values; the parameter names must
                // match the placeholders in this text exactly.
                cmd = getSqlCommandText("UPDATE [SeguimientoEstado1] SET [IdEstadoReintegro] = @IdEstadoReintegro, ObservacionReintegro = @ObservacionReintegro where Id = @Id");
                cmd.Parameters.AddWithValue("@Id", reintegros.Id);
                // A null observation is sent as DBNull to clear the column.
                cmd.Parameters.AddWithValue("@ObservacionReintegro", (object)reintegros.ObservacionReintegro ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@IdEstadoReintegro", reintegros.IdEstadoReintegro);

                // Returns rows affected, 0 when the Id does not exist, or -1 after an exception.
                return cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // As in insert, the error path falls through the finally block to the return -1 at
                // the end.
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
        /// One text value is sent to all text filters, and both dates are always sent, so the date
        /// range applies to every search.
        /// </summary>
        public List<Reintegros> selectSearchBy(string texto, int? IdEstadoReintegro, DateTime FechaDesde, DateTime FechaHasta)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<Reintegros> list = new List<Reintegros>();

            try
            {
                // This is the same procedure search calls, so any change to its parameter names
                // must be made in both methods.
                cmd = getSqlCommandSP("sp_ReintegrosSearch");
                // As in search, a null texto is converted to DBNull here.
                cmd.Parameters.AddWithValue("@Carpeta", (object)texto ?? DBNull.Value);
                // Worked case: for texto = "A12", the same string goes to @Carpeta, @Cliente,
                // @VuestraReferencia, @NumeroOficializacion and @ObservacionReintegro; how those
                // five are combined is decided in the procedure, not here.
                cmd.Parameters.AddWithValue("@Cliente", (object)texto ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@VuestraReferencia", (object)texto ?? DBNull.Value);
                // FechaDesde and FechaHasta are plain DateTime values, so a default(DateTime)
                // (year 1) falls below SQL datetime's 1753 start, execution throws, and the method
                // returns an empty list after setError.
                cmd.Parameters.AddWithValue("@FechaOficializacionDesde", FechaDesde);
                cmd.Parameters.AddWithValue("@FechaOficializacionHasta", FechaHasta);
                cmd.Parameters.AddWithValue("@NumeroOficializacion", (object)texto ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@ObservacionReintegro", (object)texto ?? DBNull.Value);
                // The optional state filter is handled as in search: a value is sent as int, and
                // no value is sent as DBNull.
                if (IdEstadoReintegro != null)
                {
                    cmd.Parameters.AddWithValue("@IdEstadoReintegro", IdEstadoReintegro.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@IdEstadoReintegro", DBNull.Value);
                }
                


                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Reintegros reintegros = loadReintegros(dr);
                    list.Add(reintegros);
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
                // The cleanup order matches every other reader method: connection, then command,
                // then reader, then checkOK.
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }

        #endregion
    }
}
