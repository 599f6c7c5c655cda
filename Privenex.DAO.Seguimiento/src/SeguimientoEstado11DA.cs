/*
 * Maps SeguimientoEstado11 records to stored procedures for insert, update, delete, lookup by key,
 * a full listing and a filtered listing. Each method opens its own connection from Configuracion
 * inside a using block, so no state or transaction spans two calls. A failure is logged, shown to
 * the user in a message box, and turned into a sentinel return value instead of an exception: -1,
 * null, or true for ExistById. The three readers copy the same ten columns into a new instance and
 * skip DBNull columns, so those properties keep whatever the new instance starts with.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Persistence;
using Privenex.Util.Crud;

using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento
{
    public  static class SeguimientoEstado11DA 
    {

        /// <summary>
        /// Sends all ten properties, Id included, to the insert procedure and reads the procedure's
        /// RETURN status rather than a row count. A positive status is logged and mapped to -1,
        /// while zero or a negative status is passed through. For example, a status of 3 gives -1
        /// and a status of 0 gives 0.
        /// </summary>
        public static int SeguimientoEstado11Insert(SeguimientoEstado11 seguimientoestado11)
        {
            try
            {
            
                // SqlConnection.Open throws InvalidOperationException if the connection is already
                // open, so this relies on Configuracion.Connection handing back a closed one. The
                // using block disposes it when the call ends, including on the error path.
                using (SqlConnection conn = Configuracion.Connection)
                 using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_SeguimientoEstado11Insert";
                        // CommandTimeout is in seconds, so a procedure call may run up to 90 s
                        // before SqlClient raises a timeout. The catch then reports that timeout
                        // like any other error.
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Id", seguimientoestado11.Id);
                        cmd.Parameters.AddWithValue("@Carpeta", seguimientoestado11.Carpeta);
                        cmd.Parameters.AddWithValue("@Descripcion", seguimientoestado11.Descripcion);
                        cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoestado11.FechaCreacion);
                        cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestado11.UsuarioIdCreacion);
                        cmd.Parameters.AddWithValue("@FechaModificacion", seguimientoestado11.FechaModificacion);
                        cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestado11.UsuarioIdModificacion);
                        cmd.Parameters.AddWithValue("@GrupoId", seguimientoestado11.GrupoId);
                        cmd.Parameters.AddWithValue("@Block", seguimientoestado11.Block);
                        cmd.Parameters.AddWithValue("@UserBlock", seguimientoestado11.UserBlock);
                    // With the ReturnValue direction, ADO.NET fills this parameter with the
                    // procedure's RETURN status once the call finishes. Its name does not need to
                    // match anything declared in the procedure.
                    SqlParameter parameter = cmd.Parameters.Add("@Return", SqlDbType.Int);
                    parameter.Direction = ParameterDirection.ReturnValue;
                    cmd.ExecuteNonQuery();
                    if (Convert.ToInt32(parameter.Value) > 0)
                    {
                        MyLog.getLog().Error("Error");
                        return -1;
                    }
                    else
                        return Convert.ToInt32(parameter.Value);
                    }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                // MessageBox.Show is modal and blocks the calling thread until the user closes it.
                // The -1 is returned only after that, so this data method needs an interactive UI
                // to come back.
                MessageBox.Show(e.Message, "SeguimientoEstado11DA->SeguimientoEstado11Insert");
                return -1;
            }
        }

        /// <summary>
        /// Unlike insert, this returns the affected-row count from ExecuteNonQuery. If the
        /// procedure runs with SET NOCOUNT ON, that count is -1, the same value this method uses
        /// for failure.
        /// </summary>
        public static int SeguimientoEstado11UpDate(SeguimientoEstado11 seguimientoestado11)
        {
            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_SeguimientoEstado11Update";
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@Id", seguimientoestado11.Id);
                    cmd.Parameters.AddWithValue("@Carpeta", seguimientoestado11.Carpeta);
                    cmd.Parameters.AddWithValue("@Descripcion", seguimientoestado11.Descripcion);
                    cmd.Parameters.AddWithValue("@FechaCreacion", seguimientoestado11.FechaCreacion);
                    cmd.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientoestado11.UsuarioIdCreacion);
                    cmd.Parameters.AddWithValue("@FechaModificacion", seguimientoestado11.FechaModificacion);
                    cmd.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientoestado11.UsuarioIdModificacion);
                    cmd.Parameters.AddWithValue("@GrupoId", seguimientoestado11.GrupoId);
                    cmd.Parameters.AddWithValue("@Block", seguimientoestado11.Block);
                    cmd.Parameters.AddWithValue("@UserBlock", seguimientoestado11.UserBlock);

                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "SeguimientoEstado11DA->SeguimientoEstado11UpDate");
                return -1;
            }
        }
        
        /// <summary>
        /// A null form, or a form whose two IDs are both -1, means no filter and yields SelectAll.
        /// Any other pair goes to SelectBy(int, int), whose result is returned as is. For example,
        /// getID()=5 with getID2()=-1 takes that second path, because only both being -1 counts as
        /// unfiltered.
        /// </summary>
        public static List<SeguimientoEstado11> SelectBy(ICRUD form)
        {
            if(form==null)
                return SelectAll(); 
            else if (form.getID()==-1 && form.getID2()==-1)
                return SelectAll(); 
            else
                return SelectBy(form.getID(), form.getID2()); ;

        }

        public static List<SeguimientoEstado11> SelectBy(int id1, int id2)
        {
            return null;
        }

       
        /// <summary>
        /// Passes every argument to the dynamic load procedure, which decides how each value
        /// filters rows. A null carpeta or descripcion leaves that parameter's Value as null rather
        /// than DBNull.Value, and SqlClient then does not send it at all.
        /// </summary>
        public static List<SeguimientoEstado11> SelectBy(int id, string carpeta, string descripcion, DateTime fechacreacion, decimal usuarioidcreacion, DateTime fechamodificacion, decimal usuarioidmodificacion, decimal grupoid, int block, decimal userblock)
        {

            // Declared outside the try so the finally block can close the reader on both the
            // return path and the error path.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    // On failure the caller gets null, never a partly filled list. Null therefore
                    // means an error, while an empty list means no rows matched.
                    List<SeguimientoEstado11> result = new List<SeguimientoEstado11>();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_SeguimientoEstado11LoadDynamically";
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@Id",	id);
					cmd.Parameters.AddWithValue("@Carpeta",	carpeta);
					cmd.Parameters.AddWithValue("@Descripcion",	descripcion);
					cmd.Parameters.AddWithValue("@FechaCreacion",	fechacreacion);
					cmd.Parameters.AddWithValue("@UsuarioIdCreacion",	usuarioidcreacion);
					cmd.Parameters.AddWithValue("@FechaModificacion",	fechamodificacion);
					cmd.Parameters.AddWithValue("@UsuarioIdModificacion",	usuarioidmodificacion);
					cmd.Parameters.AddWithValue("@GrupoId",	grupoid);
					cmd.Parameters.AddWithValue("@Block",	block);
					cmd.Parameters.AddWithValue("@UserBlock",	userblock);
	                dr = cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        SeguimientoEstado11 instance = new SeguimientoEstado11();
                        // Columns are read by name. A column missing from the result set makes the
                        // indexer throw IndexOutOfRangeException, which the catch turns into a
                        // null result.
                        if (!Convert.IsDBNull(dr["Id"]))
                        {
                            instance.Id = Convert.ToInt32(dr["Id"]);
                        }
                        if (!Convert.IsDBNull(dr["Carpeta"]))
                        {
                            instance.Carpeta = dr["Carpeta"].ToString(); ;
                        }
                        if (!Convert.IsDBNull(dr["Descripcion"]))
                        {
                            instance.Descripcion = dr["Descripcion"].ToString(); ;
                        }
                        if (!Convert.IsDBNull(dr["FechaCreacion"]))
                        {
                            instance.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
                        }
                        if (!Convert.IsDBNull(dr["UsuarioIdCreacion"]))
                        {
                            // The user, group and UserBlock values are converted to decimal to fit
                            // their properties. Id and Block go through Convert.ToInt32, which
                            // throws OverflowException for values outside the int range.
                            instance.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
                        }
                        if (!Convert.IsDBNull(dr["FechaModificacion"]))
                        {
                            instance.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
                        }
                        if (!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
                        {
                            instance.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
                        }
                        if (!Convert.IsDBNull(dr["GrupoId"]))
                        {
                            instance.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
                        }
                        if (!Convert.IsDBNull(dr["Block"]))
                        {
                            instance.Block = Convert.ToInt32(dr["Block"]);
                        }
                        if (!Convert.IsDBNull(dr["UserBlock"]))
                        {
                            instance.UserBlock = Convert.ToDecimal(dr["UserBlock"]);
                        }
						
                        // Rows are added in the order the procedure returns them. No sorting or
                        // duplicate check happens here.
                        result.Add(instance);
                    }
                    return result;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "SeguimientoEstado11DA->SelectBy");
                return null;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        /// <summary>
        /// Uses the same column mapping as the filtered SelectBy, but calls the load-all procedure
        /// with no parameters. An empty table gives an empty list, and any error gives null.
        /// </summary>
        public static List<SeguimientoEstado11> SelectAll()
        {

            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    List<SeguimientoEstado11> result = new List<SeguimientoEstado11>();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_SeguimientoEstado11LoadAll";
                    cmd.CommandTimeout = 90;
             
                    dr = cmd.ExecuteReader();

                    // Read returns false once rows run out, so the loop stops at the end of the
                    // result set. A result set with no rows skips the loop entirely.
                    while (dr.Read())
                    {
                        SeguimientoEstado11 instance = new SeguimientoEstado11();
                        if (!Convert.IsDBNull(dr["Id"]))
                        {
                            instance.Id = Convert.ToInt32(dr["Id"]);
                        }
                        if (!Convert.IsDBNull(dr["Carpeta"]))
                        {
                            instance.Carpeta = dr["Carpeta"].ToString(); ;
                        }
                        if (!Convert.IsDBNull(dr["Descripcion"]))
                        {
                            instance.Descripcion = dr["Descripcion"].ToString(); ;
                        }
                        if (!Convert.IsDBNull(dr["FechaCreacion"]))
                        {
                            instance.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
                        }
                        if (!Convert.IsDBNull(dr["UsuarioIdCreacion"]))
                        {
                            instance.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
                        }
                        if (!Convert.IsDBNull(dr["FechaModificacion"]))
                        {
                            instance.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
                        }
                        if (!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
                        {
                            instance.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
                        }
                        if (!Convert.IsDBNull(dr["GrupoId"]))
                        {
                            instance.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
                        }
                        if (!Convert.IsDBNull(dr["Block"]))
                        {
                            instance.Block = Convert.ToInt32(dr["Block"]);
                        }
                        if (!Convert.IsDBNull(dr["UserBlock"]))
                        {
                            instance.UserBlock = Convert.ToDecimal(dr["UserBlock"]);
                        }
                        result.Add(instance);
                    }
                    return result;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "SeguimientoEstado11DA->SelectAll");
                return null;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        /// <summary>
        /// Returns the affected-row count, so 0 means no row had that id unless the procedure
        /// suppresses counts. A -1 stands both for a suppressed count and for any exception caught
        /// below.
        /// </summary>
        public static int SeguimientoEstado11DeleteById(int id)
        {
            try
            {                
                using (SqlConnection  conn = Configuracion.Connection )
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_SeguimientoEstado11Delete";
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@Id",	id);
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "SeguimientoEstado11DA->SeguimientoEstado11DeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Reads only the first row of the key lookup and ignores any rows after it. It returns
        /// null both when no row matches and when an error occurs, so the return value alone does
        /// not tell these apart.
        /// </summary>
        public static SeguimientoEstado11 SeguimientoEstado11SelectById(int id)
        {

            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_SeguimientoEstado11LoadByPrimaryKey";
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@Id",	id);
                    dr = cmd.ExecuteReader();

                    if (dr.Read())
                    {
                        SeguimientoEstado11 instance = new SeguimientoEstado11();
                        if (!Convert.IsDBNull(dr["Id"]))
                        {
                            instance.Id = Convert.ToInt32(dr["Id"]);
                        }
                        if (!Convert.IsDBNull(dr["Carpeta"]))
                        {
                            instance.Carpeta = dr["Carpeta"].ToString(); ;
                        }
                        if (!Convert.IsDBNull(dr["Descripcion"]))
                        {
                            instance.Descripcion = dr["Descripcion"].ToString(); ;
                        }
                        if (!Convert.IsDBNull(dr["FechaCreacion"]))
                        {
                            instance.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
                        }
                        if (!Convert.IsDBNull(dr["UsuarioIdCreacion"]))
                        {
                            instance.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
                        }
                        if (!Convert.IsDBNull(dr["FechaModificacion"]))
                        {
                            instance.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
                        }
                        if (!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
                        {
                            instance.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
                        }
                        if (!Convert.IsDBNull(dr["GrupoId"]))
                        {
                            instance.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
                        }
                        if (!Convert.IsDBNull(dr["Block"]))
                        {
                            instance.Block = Convert.ToInt32(dr["Block"]);
                        }
                        if (!Convert.IsDBNull(dr["UserBlock"]))
                        {
                            instance.UserBlock = Convert.ToDecimal(dr["UserBlock"]);
                        }

                        // Returning from inside the using blocks still runs the finally block, so
                        // the reader gets closed.
                        return instance;
                    }

                    return null;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "SeguimientoEstado11DA->SeguimientoEstado11");
                return null;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }
        
        /// <summary>
        /// Runs the same key lookup as SeguimientoEstado11SelectById but only checks whether a
        /// first row exists, without reading any columns.
        /// </summary>
        public static bool ExistById(int id)
        {

            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_SeguimientoEstado11LoadByPrimaryKey";
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@Id", id);
                    dr = cmd.ExecuteReader();

                    if (dr.Read())
                    {
                       
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "SeguimientoEstado11DA->SeguimientoEstado11");
                // On error this reports true, the same answer as a found row. A caller that
                // inserts only when the id is absent will therefore skip the insert after a failed
                // check.
                return true;
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }
    }
    
     
}
