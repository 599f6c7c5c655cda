/*
 * Checks whether rows exist in the SubRegimenAccion table for a given IdSubRegimen, either for any
 * accion or only for accion 1 or 2. Each method builds a parameterized command through DaoBase's
 * getSqlCommandText, reads at most one row, and returns whether one was found, without reading any
 * of the selected columns. Failures are passed to setError and returned as false, so the return
 * value alone does not tell a database error apart from a missing row.
 */
using System;
using System.Data.SqlClient;
using Privenex.Util.Crud;
using Privenex.Persistence.Connection;
using Privenex.DAO.Seguimiento.Entities;


namespace Privenex.DAO.Seguimiento.DA
{
    public class SubRegimenAccionDA : DaoBase
    {
        #region métodos

        /// <summary>
        /// Returns true when at least one row with this IdSubRegimen has accion = 2. A single
        /// dr.Read() on the first row is enough, so duplicate rows do not change the result.
        /// </summary>
        public bool esUnaDestinacionIC06(string idSubRegimen)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandText("Select * from SubRegimenAccion where IdSubRegimen = @IdSubRegimen and accion = 2");
                cmd.Parameters.AddWithValue("@IdSubRegimen", idSubRegimen);
                dr = cmd.ExecuteReader();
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
                // The finally block runs after either return and after the catch, so these cleanup
                // calls happen on every path, in this order.
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
        }

        /// <summary>
        /// Same check without the accion filter: true if any row exists for this IdSubRegimen,
        /// whatever its accion.
        /// </summary>
        public bool ExistInSubRegimenAccion(string idSubRegimen)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandText("Select * from SubRegimenAccion  where IdSubRegimen = @IdSubRegimen");
                cmd.Parameters.AddWithValue("@IdSubRegimen", idSubRegimen);
                dr = cmd.ExecuteReader();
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
                closeCmd(cmd);
                checkOK();
            }
        }

        /// <summary>
        /// Same as esUnaDestinacionIC06 but matches accion = 1. An id with rows for both values
        /// makes both methods return true.
        /// </summary>
        public bool esUnaDestinacionDefinitiva(string idSubRegimen)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandText("Select * from SubRegimenAccion where IdSubRegimen = @IdSubRegimen and accion = 1");
                cmd.Parameters.AddWithValue("@IdSubRegimen", idSubRegimen);
                dr = cmd.ExecuteReader();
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
                closeCmd(cmd);
                checkOK();
            }
        }
        #endregion
    }
}
