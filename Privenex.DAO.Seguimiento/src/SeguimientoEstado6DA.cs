/*
 * Reads and writes SeguimientoEstado6 records through stored procedures, one static method per
 * operation, with no state shared between calls. Each database method gets a connection from
 * Configuracion.Connection, opens it, runs one procedure with a 90-second timeout, and relies on
 * using blocks to dispose the command and connection on every exit. Writes send all nine entity
 * properties as named parameters; reads build a new SeguimientoEstado6 from each result row,
 * column by column. Each database call sits in a try/catch that logs, shows a MessageBox and
 * returns a sentinel (-1, null, or true in ExistById).
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using Privenex.DAO;
using Privenex.Util;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento
{
    public static class SeguimientoEstado6DA
    {
        /// <summary>
        /// Returns the procedure's RETURN status, not a row count: a positive status is logged and
        /// mapped to -1, while zero or a negative status is passed through unchanged. Example:
        /// RETURN 0 yields 0, RETURN 7 yields -1, RETURN -3 yields -3. Id is sent as an input, so
        /// the caller supplies it.
        /// </summary>
        public static int SeguimientoEstado6Insert(SeguimientoEstado6 seguimientoestado6)
        {
            try
            {
                // The using blocks dispose the command and the connection on every exit, including
                // the return statements inside them and exceptions.
                using (SqlConnection DB = Configuracion.Connection)
                {
                    using (SqlCommand SP = new SqlCommand())
                    {
                        DB.Open();
                        SP.Connection = DB;
                        SP.CommandType = CommandType.StoredProcedure;
                        SP.CommandText = "proc_SeguimientoEstado6Insert";
                        SP.CommandTimeout = 90;
                        SP.Parameters.AddWithValue("@Id", seguimientoestado6.Id);
                        // AddWithValue with a null string leaves the parameter Value null, which
                        // ADO.NET treats as an omitted argument rather than SQL NULL; the
                        // procedure then fails unless it declares a default for that parameter.
                        SP.Parameters.AddWithValue("@Carpeta", seguimientoestado6.Carpeta);
                        SP.Parameters.AddWithValue("@NumeroOficializacion", seguimientoestado6.NumeroOficializacion);
                        SP.Parameters.AddWithValue("@FechaOficializacion", seguimientoestado6.FechaOficializacion);
                        SP.Parameters.AddWithValue("@FechaCreacion", seguimientoestado6.FechaCreacion);
                        SP.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestado6.UsuarioIdCreacion);
                        SP.Parameters.AddWithValue("@FechaModificacion", seguimientoestado6.FechaModificacion);
                        SP.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestado6.UsuarioIdModificacion);
                        SP.Parameters.AddWithValue("@GrupoId", seguimientoestado6.GrupoId);
                        // A ReturnValue parameter receives the integer from the procedure's RETURN
                        // statement once ExecuteNonQuery completes; its name does not bind to
                        // anything in the procedure.
                        SqlParameter retParamm = SP.Parameters.Add("@Return", SqlDbType.Int);
                        retParamm.Direction = ParameterDirection.ReturnValue;
                        SP.ExecuteNonQuery();
                        if (Convert.ToInt32(retParamm.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        else
                        {
                            return Convert.ToInt32(retParamm.Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // MessageBox.Show blocks the calling thread until the user closes the dialog, so
                // the -1 reaches the caller only afterwards; the same pattern is used in every
                // catch block below.
                MessageBox.Show(ex.Message, "SeguimientoEstado6DA->SeguimientoEstado6Insert");
                return -1;
            }
        }
        
        /// <summary>
        /// Sends the same nine parameters as the insert but returns the affected-row count from
        /// ExecuteNonQuery instead of a RETURN status. That count is -1 when the procedure turns
        /// row counting off, the same value the catch block returns.
        /// </summary>
        public static int SeguimientoEstado6UpDate(SeguimientoEstado6 seguimientoestado6)
        {
            try
            {
                using (SqlConnection DB = Configuracion.Connection)
                {
                    using (SqlCommand SP = new SqlCommand())
                    {
                        DB.Open();
                        SP.Connection = DB;
                        SP.CommandType = CommandType.StoredProcedure;
                        SP.CommandText = "proc_SeguimientoEstado6Update";
                        SP.CommandTimeout = 90;
                        SP.Parameters.AddWithValue("@Id", seguimientoestado6.Id);
                        SP.Parameters.AddWithValue("@Carpeta", seguimientoestado6.Carpeta);
                        SP.Parameters.AddWithValue("@NumeroOficializacion", seguimientoestado6.NumeroOficializacion);
                        SP.Parameters.AddWithValue("@FechaOficializacion", seguimientoestado6.FechaOficializacion);
                        SP.Parameters.AddWithValue("@FechaCreacion", seguimientoestado6.FechaCreacion);
                        SP.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestado6.UsuarioIdCreacion);
                        SP.Parameters.AddWithValue("@FechaModificacion", seguimientoestado6.FechaModificacion);
                        SP.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestado6.UsuarioIdModificacion);
                        SP.Parameters.AddWithValue("@GrupoId", seguimientoestado6.GrupoId);
                        return SP.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado6DA->SeguimientoEstado6UpDate");
                return -1;
            }
        }
        
        /// <summary>
        /// A null form falls back to loading every row; otherwise the form's two ids are passed to
        /// the int overload.
        /// </summary>
        public static List<SeguimientoEstado6> SelectBy(ICRUD form)
        {
            if (form == null) return SelectAll();
            return SelectBy(form.getID(), form.getID2());
            
        }
        
        public static List<SeguimientoEstado6> SelectBy(int id1, int id2)
        {
            return null;
        }
        
        /// <summary>
        /// Sends every argument to proc_SeguimientoEstado6LoadDynamically, which decides how each
        /// one filters. DateTime arguments are always sent, and AddWithValue types them as SQL
        /// datetime, whose range starts in 1753; passing default(DateTime) therefore raises an
        /// exception at execution, which the catch turns into a null result.
        /// </summary>
        public static List<SeguimientoEstado6> SelectBy(
            int id,
            string carpeta,
            string numerooficializacion,
            DateTime fechaoficializacion,
            DateTime fechacreacion,
            decimal usuarioidcreacion,
            DateTime fechamodificacion,
            decimal usuarioidmodificacion,
            decimal grupoid)
        {
            // Declared outside the try so the finally block can close the reader on every path.
            SqlDataReader DR = null;
            try
            {
                using (SqlConnection DB = Configuracion.Connection)
                {
                    using (SqlCommand SP = new SqlCommand())
                    {
                        DB.Open();
                        // An empty list means the procedure ran and matched nothing, while null
                        // means an exception was caught, so callers can tell the two apart.
                        List<SeguimientoEstado6> rta = new List<SeguimientoEstado6>();
                        SP.Connection = DB ;
                        SP.CommandType = CommandType.StoredProcedure;
                        SP.CommandText = "proc_SeguimientoEstado6LoadDynamically";
                        SP.CommandTimeout= 90;
                        SP.Parameters.AddWithValue("@Id", id);
                        SP.Parameters.AddWithValue("@Carpeta", carpeta);
                        SP.Parameters.AddWithValue("@NumeroOficializacion", numerooficializacion);
                        SP.Parameters.AddWithValue("@FechaOficializacion", fechaoficializacion);
                        SP.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
                        SP.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioidcreacion);
                        SP.Parameters.AddWithValue("@FechaModificacion", fechamodificacion);
                        SP.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
                        SP.Parameters.AddWithValue("@GrupoId", grupoid);
                        DR = SP.ExecuteReader();
                        while (DR.Read())
                        {
                            SeguimientoEstado6 lobj = new SeguimientoEstado6();
                            // Each column is copied only when it is not DBNull, so a NULL column
                            // leaves that property at whatever a new SeguimientoEstado6 starts
                            // with. A column missing from the result set throws
                            // IndexOutOfRangeException, which ends in the catch. The same
                            // nine-column mapping is repeated in SelectAll and
                            // SeguimientoEstado6SelectById, so a renamed column must be changed in
                            // all three.
                            if (!Convert.IsDBNull(DR["Id"])) { lobj.Id = Convert.ToInt32(DR["Id"]); }
                            if (!Convert.IsDBNull(DR["Carpeta"])) { lobj.Carpeta = DR["Carpeta"].ToString(); }
                            if (!Convert.IsDBNull(DR["NumeroOficializacion"])) { lobj.NumeroOficializacion = DR["NumeroOficializacion"].ToString(); }
                            if (!Convert.IsDBNull(DR["FechaOficializacion"])) { lobj.FechaOficializacion = Convert.ToDateTime(DR["FechaOficializacion"]); }
                            if (!Convert.IsDBNull(DR["FechaCreacion"])) { lobj.FechaCreacion = Convert.ToDateTime(DR["FechaCreacion"]); }
                            // User and group ids are read as decimal, matching the decimal
                            // arguments sent on write; Convert.ToDecimal accepts any numeric SQL
                            // column type here.
                            if (!Convert.IsDBNull(DR["UsuarioIdCreacion"])) { lobj.UsuarioIdCreacion = Convert.ToDecimal(DR["UsuarioIdCreacion"]); }
                            if (!Convert.IsDBNull(DR["FechaModificacion"])) { lobj.FechaModificacion = Convert.ToDateTime(DR["FechaModificacion"]); }
                            if (!Convert.IsDBNull(DR["UsuarioIdModificacion"])) { lobj.UsuarioIdModificacion = Convert.ToDecimal(DR["UsuarioIdModificacion"]); }
                            if (!Convert.IsDBNull(DR["GrupoId"])) { lobj.GrupoId = Convert.ToDecimal(DR["GrupoId"]); }
                            rta.Add(lobj);
                        }
                        return rta;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado6DA->SelectBy");
                return null;
            }
            finally
            {
                // Runs after the using blocks have already disposed the command and connection,
                // and closes the reader whether the loop finished, stopped early on an exception,
                // or never started.
                if (DR != null)
                {
                    DR.Close();
                }
            }
        }
        
        /// <summary>
        /// Same row mapping as the filtered SelectBy but with no parameters; the whole result set
        /// is read into memory before the list is returned.
        /// </summary>
        public static List<SeguimientoEstado6> SelectAll()
        {
            SqlDataReader DR = null;
            try
            {
                using (SqlConnection DB = Configuracion.Connection)
                {
                    using (SqlCommand SP = new SqlCommand())
                    {
                        DB.Open();
                        List<SeguimientoEstado6> rta = new List<SeguimientoEstado6>();
                        SP.Connection = DB;
                        SP.CommandType = CommandType.StoredProcedure;
                        SP.CommandText = "proc_SeguimientoEstado6LoadAll";
                        SP.CommandTimeout= 90;
                        DR = SP.ExecuteReader();
                        while (DR.Read())
                        {
                            SeguimientoEstado6 lobj = new SeguimientoEstado6();
                            if (!Convert.IsDBNull(DR["Id"])) { lobj.Id = Convert.ToInt32(DR["Id"]); }
                            if (!Convert.IsDBNull(DR["Carpeta"])) { lobj.Carpeta = DR["Carpeta"].ToString(); }
                            if (!Convert.IsDBNull(DR["NumeroOficializacion"])) { lobj.NumeroOficializacion = DR["NumeroOficializacion"].ToString(); }
                            if (!Convert.IsDBNull(DR["FechaOficializacion"])) { lobj.FechaOficializacion = Convert.ToDateTime(DR["FechaOficializacion"]); }
                            if (!Convert.IsDBNull(DR["FechaCreacion"])) { lobj.FechaCreacion = Convert.ToDateTime(DR["FechaCreacion"]); }
                            if (!Convert.IsDBNull(DR["UsuarioIdCreacion"])) { lobj.UsuarioIdCreacion = Convert.ToDecimal(DR["UsuarioIdCreacion"]); }
                            if (!Convert.IsDBNull(DR["FechaModificacion"])) { lobj.FechaModificacion = Convert.ToDateTime(DR["FechaModificacion"]); }
                            if (!Convert.IsDBNull(DR["UsuarioIdModificacion"])) { lobj.UsuarioIdModificacion = Convert.ToDecimal(DR["UsuarioIdModificacion"]); }
                            if (!Convert.IsDBNull(DR["GrupoId"])) { lobj.GrupoId = Convert.ToDecimal(DR["GrupoId"]); }
                            rta.Add(lobj);
                        }
                        return rta;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado6DA->SelectAll");
                return null;
            }
            finally
            {
                if (DR != null)
                {
                    DR.Close();
                }
            }
        }
        
        /// <summary>
        /// Returns the count that ExecuteNonQuery reports for the delete procedure; with row
        /// counting on, an id that matches nothing gives 0, and the catch returns -1.
        /// </summary>
        public static int SeguimientoEstado6DeleteById(int id)
        {
            try
            {
                using (SqlConnection DB = Configuracion.Connection)
                {
                    using (SqlCommand SP = new SqlCommand())
                    {
                        DB.Open();
                        SP.Connection = DB;
                        SP.CommandType = CommandType.StoredProcedure;
                        SP.CommandText = "proc_SeguimientoEstado6Delete";
                        SP.CommandTimeout = 90;
                        SP.Parameters.AddWithValue("@Id", id);
                        return SP.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado6DA->SeguimientoEstado6DeleteById");
                return -1;
            }
        }
        
        /// <summary>
        /// Uses the same primary-key procedure as ExistById.
        /// </summary>
        public static SeguimientoEstado6 SeguimientoEstado6SelectById(int id)
        {
            SqlDataReader DR = null;
            try
            {
                using (SqlConnection DB = Configuracion.Connection)
                {
                    using (SqlCommand SP = new SqlCommand())
                    {
                        DB.Open();
                        SP.Connection = DB;
                        SP.CommandType = CommandType.StoredProcedure;
                        SP.CommandText = "proc_SeguimientoEstado6LoadByPrimaryKey";
                        SP.CommandTimeout = 90;
                        SP.Parameters.AddWithValue("@Id", id);
                        DR = SP.ExecuteReader();
                        // Only the first row is mapped; any further rows are left unread and
                        // discarded when the reader closes.
                        if (DR.Read())
                        {
                            SeguimientoEstado6 lobj = new SeguimientoEstado6();
                            if (!Convert.IsDBNull(DR["Id"])) { lobj.Id = Convert.ToInt32(DR["Id"]); }
                            if (!Convert.IsDBNull(DR["Carpeta"])) { lobj.Carpeta = DR["Carpeta"].ToString(); }
                            if (!Convert.IsDBNull(DR["NumeroOficializacion"])) { lobj.NumeroOficializacion = DR["NumeroOficializacion"].ToString(); }
                            if (!Convert.IsDBNull(DR["FechaOficializacion"])) { lobj.FechaOficializacion = Convert.ToDateTime(DR["FechaOficializacion"]); }
                            if (!Convert.IsDBNull(DR["FechaCreacion"])) { lobj.FechaCreacion = Convert.ToDateTime(DR["FechaCreacion"]); }
                            if (!Convert.IsDBNull(DR["UsuarioIdCreacion"])) { lobj.UsuarioIdCreacion = Convert.ToDecimal(DR["UsuarioIdCreacion"]); }
                            if (!Convert.IsDBNull(DR["FechaModificacion"])) { lobj.FechaModificacion = Convert.ToDateTime(DR["FechaModificacion"]); }
                            if (!Convert.IsDBNull(DR["UsuarioIdModificacion"])) { lobj.UsuarioIdModificacion = Convert.ToDecimal(DR["UsuarioIdModificacion"]); }
                            if (!Convert.IsDBNull(DR["GrupoId"])) { lobj.GrupoId = Convert.ToDecimal(DR["GrupoId"]); }
                            return lobj;
                        }
                        // Null here means no row matched; the catch also returns null, so a null
                        // result alone does not show which case occurred.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado6DA->SeguimientoEstado6");
                return null;
            }
            finally
            {
                if (DR != null)
                {
                    DR.Close();
                }
            }
        }
        
        /// <summary>
        /// Runs the primary-key load procedure and checks only whether a first row exists, without
        /// reading any column.
        /// </summary>
        public static bool ExistById(int id)
        {
            SqlDataReader DR = null;
            try
            {
                using (SqlConnection DB = Configuracion.Connection)
                {
                    using (SqlCommand SP = new SqlCommand())
                    {
                        DB.Open();
                        SP.Connection = DB;
                        SP.CommandType = CommandType.StoredProcedure;
                        SP.CommandText = "proc_SeguimientoEstado6LoadByPrimaryKey";
                        SP.CommandTimeout = 90;
                        SP.Parameters.AddWithValue("@Id", id);
                        DR = SP.ExecuteReader();
                        if (DR.Read())
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "SeguimientoEstado6DA->SeguimientoEstado6");
                // The catch path returns true, the same result as a found row; the log entry and
                // the dialog are the only signs that the lookup failed.
                return true;
            }
            finally
            {
                if (DR != null)
                {
                    DR.Close();
                }
            }
        }
    }
}
