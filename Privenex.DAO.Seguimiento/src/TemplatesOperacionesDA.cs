/*
 * Reads and writes rows that link an operation id to a template id through SQL Server stored
 * procedures. Each method opens its own connection from Configuracion.Connection and runs one
 * procedure with a 90-second timeout. Read methods map the IdOperacion and IdTemplate columns onto
 * TemplatesOperaciones objects and skip NULL columns. No state is kept between calls, so the
 * methods can be called in any order. On an exception a method logs the message and, in its catch,
 * shows it in a modal message box, then returns null for reads or -1 for writes instead of
 * throwing, so callers must check for those values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Util;
using Privenex.Util.Log;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Every member is static and creates its own command and connection inside using blocks, so
    /// nothing is shared between calls.
    /// </summary>
    public static class TemplatesOperacionesDA
    {
        #region SELECT //---------------------SELECT--------------------------------------
        /// <summary>
        /// Función que devuelve un objeto de dominio TemplatesOperacionesDA que corresponda con los
        /// parámetros de entrada
        /// </summary>
        public static TemplatesOperaciones SelectBy(int idoperacion)
        {
            // The outer try catches anything thrown by the inner catch or finally blocks
            // themselves, such as a failure while logging or showing the message box. It then logs
            // and returns null without showing a box.
            try
            {
                // Declared outside the using blocks so the finally below can reach it. It stays
                // null if the failure happens before ExecuteReader returns, which is why the
                // finally checks for null before closing.
                SqlDataReader rdr = null;
                try
                {
                    // The using blocks dispose the command and connection as soon as the return
                    // inside them runs, and that disposal happens before the finally below closes
                    // the reader.
                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // Created before the query runs, so when no row comes back the caller gets
                        // this object with no column values applied rather than null. Null is
                        // returned only after an exception.
                        TemplatesOperaciones retorno = new TemplatesOperaciones();
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_TemplatesOperacionesLoadDynamically";
                        // CommandTimeout is in seconds. A procedure running longer than 90 seconds
                        // raises a SqlException, which the catch turns into a null result.
                        cmd.CommandTimeout = 90;
                        // AddWithValue infers SqlDbType.Int from the int argument.
                        cmd.Parameters.AddWithValue("@IdOperacion", idoperacion);
                        // DBNull.Value sends SQL NULL for the template id, so only the operation
                        // id goes to the procedure as a real value.
                        cmd.Parameters.AddWithValue("@IdTemplate", DBNull.Value);

                        
                        rdr = cmd.ExecuteReader();
                        // Only the first row is read, and any further rows are ignored. For
                        // example, if the procedure returns three rows for the operation, only the
                        // first one's ids are mapped.
                        if (rdr.Read())
                        {
                            // A NULL column leaves the property at whatever value
                            // TemplatesOperaciones starts with. A column name missing from the
                            // result throws IndexOutOfRangeException, which ends in the catch and
                            // a null result.
                            if (!Convert.IsDBNull(rdr["IdOperacion"]))
                            {
                                retorno.IdOperacion = Convert.ToInt32(rdr["IdOperacion"]);
                            }

                            if (!Convert.IsDBNull(rdr["IdTemplate"]))
                            {
                                retorno.IdTemplate = Convert.ToInt32(rdr["IdTemplate"]);
                            }
                        }
                        return retorno;
                    }
                }
                catch (Exception Ex)
                {
                    MyLog.getLog().Error("Error:" + Ex.Message);
                    // MessageBox.Show is modal, so the calling thread waits until the user closes
                    // the box before null is returned.
                    MessageBox.Show(Ex.Message, "TemplatesOperacionesDA->SelectByTemplatesOperaciones");
                    return null;
                }
                finally
                {
                    if (rdr != null)
                    {
                        rdr.Close();
                    }
                }
            }
            catch (Exception Ex)
            {
                MyLog.getLog().Error("Error:" + Ex.Message);
                return null;
            }
        }
        //-----------------------------------------------------------------------------
        /// <summary>
        /// Función que devuelve un objeto de dominio TemplatesOperacionesDA que corresponda con los
        /// parámetros de entrada
        /// </summary>
        public static TemplatesOperaciones TemplatesOperacionesSelectByIdTemplate(int idtemplate)
        {
            try
            {
                SqlDataReader rdr = null;
                try
                {
                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // As in SelectBy(int), this object is returned even when no row matches,
                        // so an empty result and a real match both come back non-null.
                        TemplatesOperaciones retorno = new TemplatesOperaciones();
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_TemplatesOperacionesLoadDynamically";
                        cmd.CommandTimeout = 90;
                        // The filter is swapped compared with SelectBy(int): the operation id is
                        // sent as SQL NULL and the template id as the real value.
                        cmd.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdTemplate", idtemplate);

                        rdr = cmd.ExecuteReader();
                        // Only the first returned row is mapped, so when several operations share
                        // the template the others are ignored.
                        if (rdr.Read())
                        {
                            if (!Convert.IsDBNull(rdr["IdOperacion"]))
                            {
                                retorno.IdOperacion = Convert.ToInt32(rdr["IdOperacion"]);
                            }

                            if (!Convert.IsDBNull(rdr["IdTemplate"]))
                            {
                                retorno.IdTemplate = Convert.ToInt32(rdr["IdTemplate"]);
                            }
                        }
                        return retorno;
                    }
                }
                catch (Exception Ex)
                {
                    MyLog.getLog().Error("Error:" + Ex.Message);
                    // The message box caption names a different method than this one, so use the
                    // logged text and the call stack, not the caption, to tell which lookup
                    // failed.
                    MessageBox.Show(Ex.Message, "TemplatesOperacionesDA->SelectByTemplatesOperaciones");
                    return null;
                }
                finally
                {
                    if (rdr != null)
                    {
                        rdr.Close();
                    }
                }
            }
            catch (Exception Ex)
            {
                MyLog.getLog().Error("Error:" + Ex.Message);
                return null;
            }
        }
        //-----------------------------------------------------------------------------
        /// <summary>
        /// Función que Inserta en la Base de datos
        /// </summary>
        /// <param name="templatesoperaciones"></param>
        /// <returns></returns>
        public static int TemplatesOperacionesInsert(TemplatesOperaciones templatesoperaciones)
        {
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "proc_TemplatesOperacionesInsert";
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@IdOperacion", templatesoperaciones.IdOperacion);
                    cmd.Parameters.AddWithValue("@IdTemplate", templatesoperaciones.IdTemplate);

                    // A ReturnValue parameter receives the integer from the procedure's RETURN
                    // statement. Its Value is filled only after the command has finished
                    // executing, so it is read after ExecuteNonQuery below.
                    SqlParameter paramreturn = cmd.Parameters.Add("@Return", SqlDbType.Int);
                    paramreturn.Direction = ParameterDirection.ReturnValue;
                    cmd.ExecuteNonQuery();

                    // Any positive return code is treated as an error, logged and mapped to -1,
                    // while zero or a negative code is returned unchanged. For example, RETURN 2
                    // gives -1 and RETURN 0 gives 0. A procedure code of -1 therefore looks the
                    // same to the caller as the -1 returned on an exception.
                    if (Convert.ToInt32(paramreturn.Value) > 0)
                    {
                        MyLog.getLog().Error("Error");
                        return -1;
                    }

                    return Convert.ToInt32(paramreturn.Value);
                }
            }
            catch (Exception Ex)
            {
                MyLog.getLog().Error("Error:" + Ex.Message);
                MessageBox.Show(Ex.Message, "TemplatesOperacionesDA->TemplatesOperacionesInsert");
                // -1 is also the result when the connection, the command or the conversion of the
                // return value throws.
                return -1;
            }
        }

        //-----------------------------------------------------------------------------
        //----------- INICIO CODIGO PLANTILLA PARA CREAR FUNCION UPDATE
        /// <summary>
        /// Función que Actualiza el Objeto En la Base de datos
        /// </summary>
        /// <param name="templatesoperaciones">Obj. TemplatesOperaciones</param>
        /// <returns>int</returns>
        public static int TemplatesOperacionesUpDate(TemplatesOperaciones templatesoperaciones)
        {
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "proc_TemplatesOperacionesUpdate";
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@IdOperacion", templatesoperaciones.IdOperacion);
                    // Both ids come from the passed object, so a null templatesoperaciones throws
                    // NullReferenceException here, which the catch turns into -1.
                    cmd.Parameters.AddWithValue("@IdTemplate", templatesoperaciones.IdTemplate);

                    // Returns the row count reported by ExecuteNonQuery, so 0 means no row was
                    // affected. ExecuteNonQuery itself returns -1 when the procedure reports no
                    // row counts, which matches the -1 the catch uses for failures.
                    return(cmd.ExecuteNonQuery());
                    
                }
            }
            catch (Exception Ex)
            {
                MyLog.getLog().Error("Error:" + Ex.Message);
                MessageBox.Show(Ex.Message, "TemplatesOperacionesDA->TemplatesOperacionesUpDate");
                return -1;
            }
        }
        //----------- FIN CODIGO PLANTILLA PARA CREAR FUNCION UPDATE
        //-----------------------------------------------------------------------------
        /// <summary>
        /// Devuelve todos los objetos del tipo TemplatesOperaciones que corresponda con el objeto de dominio que se pasa por parámetro
        /// </summary>
        /// <param name="form">Es el objeto de dominio que se usa para buscar</param>
        /// <returns>List</returns>
        public static List<TemplatesOperaciones> SelectBy(ICRUD form)
        {
            // A null search object falls back to loading every row. Otherwise getID and getID2 are
            // passed by position as the operation id and template id of SelectBy(int, int).
            if (form == null)
            {
                return SelectAll();
            }
            else
	        {
		        return SelectBy(form.getID(),form.getID2());
	        }
        }
        //-----------------------------------------------------------------------------
        /// <summary>
        /// Función que devuelve una lista de objetos de dominio que corresponden con los
        /// parámetros de entrada
        /// </summary>
        public static List<TemplatesOperaciones> SelectByIdOperacion(int idoperacion)
        {
            try
            {
                SqlDataReader rdr = null;
                try
                {
                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        // Uses the same procedure and parameters as SelectBy(int) but maps every
                        // row. It returns an empty list when nothing matches and null only after
                        // an exception.
                        List<TemplatesOperaciones> retorno = new List<TemplatesOperaciones>();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_TemplatesOperacionesLoadDynamically";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@IdOperacion", idoperacion);
                        cmd.Parameters.AddWithValue("@IdTemplate", DBNull.Value);
                        
                        rdr = cmd.ExecuteReader();
                        // Each row gets its own new object, and a NULL column leaves only that
                        // object's property unset.
                        while (rdr.Read())
                        {
                            TemplatesOperaciones temp = new TemplatesOperaciones();
                            if (!Convert.IsDBNull(rdr["IdOperacion"]))
                            {
                                temp.IdOperacion = Convert.ToInt32(rdr["IdOperacion"]);
                            }

                            if (!Convert.IsDBNull(rdr["IdTemplate"]))
                            {
                                temp.IdTemplate = Convert.ToInt32(rdr["IdTemplate"]);
                            }

                            retorno.Add(temp);
                        }
                        return retorno;
                    }
                }
                catch (Exception Ex)
                {
                    MyLog.getLog().Error("Error:" + Ex.Message);
                    MessageBox.Show(Ex.Message, "TemplatesOperacionesDA->SelectByTemplatesOperaciones");
                    return null;
                }
                finally
                {
                    if (rdr != null)
                    {
                        rdr.Close();
                    }
                }
            }
            catch (Exception Ex)
            {
                MyLog.getLog().Error("Error:" + Ex.Message);
                return null;
            }
        }
        //-----------------------------------------------------------------------------
        /// <summary>
        /// Función que devuelve una lista de objetos de dominio que corresponden con los
        /// parámetros de entrada
        /// </summary>
        public static List<TemplatesOperaciones> SelectByIdTemplate(int idtemplate)
        {
            try
            {
                SqlDataReader rdr = null;
                try
                {
                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        // Mirrors SelectByIdOperacion with the filter swapped: the operation id is
                        // sent as SQL NULL and the template id as the value. It returns every
                        // matching row, an empty list when none match, or null on failure.
                        List<TemplatesOperaciones> retorno = new List<TemplatesOperaciones>();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_TemplatesOperacionesLoadDynamically";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdTemplate", idtemplate);

                        rdr = cmd.ExecuteReader();
                        while (rdr.Read())
                        {
                            TemplatesOperaciones temp = new TemplatesOperaciones();
                            if (!Convert.IsDBNull(rdr["IdOperacion"]))
                            {
                                temp.IdOperacion = Convert.ToInt32(rdr["IdOperacion"]);
                            }

                            if (!Convert.IsDBNull(rdr["IdTemplate"]))
                            {
                                temp.IdTemplate = Convert.ToInt32(rdr["IdTemplate"]);
                            }

                            retorno.Add(temp);
                        }
                        return retorno;
                    }
                }
                catch (Exception Ex)
                {
                    MyLog.getLog().Error("Error:" + Ex.Message);
                    MessageBox.Show(Ex.Message, "TemplatesOperacionesDA->SelectByTemplatesOperaciones");
                    return null;
                }
                finally
                {
                    if (rdr != null)
                    {
                        rdr.Close();
                    }
                }
            }
            catch (Exception Ex)
            {
                MyLog.getLog().Error("Error:" + Ex.Message);
                return null;
            }
        }
        //-----------------------------------------------------------------------------
        /// <summary>
        /// Función que devuelve una lista de objetos de dominio que corresponden con los
        /// parámetros de entrada
        /// </summary>
        public static List<TemplatesOperaciones> SelectBy(int idoperacion, int idtemplate)
        {
            // Unlike the single-object and single-id lookups, this method has only one try level.
            // An exception thrown inside its catch, for example while logging or showing the
            // message box, therefore reaches the caller.
            SqlDataReader rdr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    List<TemplatesOperaciones> retorno = new List<TemplatesOperaciones>();
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "proc_TemplatesOperacionesLoadDynamically";
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@IdOperacion", idoperacion);
                    // Both ids are sent as real values here, so neither parameter reaches the
                    // procedure as NULL.
                    cmd.Parameters.AddWithValue("@IdTemplate", idtemplate);

                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        TemplatesOperaciones temp = new TemplatesOperaciones();
                        if (!Convert.IsDBNull(rdr["IdOperacion"]))
                        {
                            temp.IdOperacion = Convert.ToInt32(rdr["IdOperacion"]);
                        }

                        if (!Convert.IsDBNull(rdr["IdTemplate"]))
                        {
                            temp.IdTemplate = Convert.ToInt32(rdr["IdTemplate"]);
                        }
                                                              
                        retorno.Add(temp);
                    }
                    // An empty list means the query ran and returned no rows, while null means an
                    // exception was caught.
                    return retorno;
                }
            }
            catch (Exception Ex)
            {
                MyLog.getLog().Error("Error:" + Ex.Message);
                MessageBox.Show(Ex.Message, "TemplatesOperacionesDA->SelectBy");
                return null;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Función que devuelve todos los objetos de dominio TemplatesOperaciones
        /// </summary>
        public static List<TemplatesOperaciones> SelectAll()
        {
            // Same single-level error handling as SelectBy(int, int): the reader is closed in
            // finally, and a failure inside the catch propagates.
            SqlDataReader rdr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    List<TemplatesOperaciones> retorno = new List<TemplatesOperaciones>();
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    // proc_TemplatesOperacionesLoadAll takes no parameters, so the list holds
                    // every row the procedure returns, in the order it returns them.
                    cmd.CommandText = "proc_TemplatesOperacionesLoadAll";
                    cmd.CommandTimeout = 90;

                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        TemplatesOperaciones temp = new TemplatesOperaciones();
                        if (!Convert.IsDBNull(rdr["IdOperacion"]))
                        {
                            temp.IdOperacion = Convert.ToInt32(rdr["IdOperacion"]);
                        }

                        if (!Convert.IsDBNull(rdr["IdTemplate"]))
                        {
                            temp.IdTemplate = Convert.ToInt32(rdr["IdTemplate"]);
                        }
                                                              
                        retorno.Add(temp);
                    }
                    return retorno;
                }
            }
            catch (Exception Ex)
            {
                MyLog.getLog().Error("Error:" + Ex.Message);
                MessageBox.Show(Ex.Message, "TemplatesOperacionesDA->SelectAll");
                // SelectBy(ICRUD) returns this null unchanged when it is called with a null search
                // object.
                return null;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }
        //-----------------------------------------------------------------------------------
        #endregion
        //-------------------------FIN SELECT-----------------------------------------------
        //----INICIO CODIGO PLANTILLA PARA CREAR FUNCIÓN DE "DELETE"
        #region DELETE
        #region TemplatesOperacionesDeleteById
        public static int TemplatesOperacionesDeleteById(int idoperacion, int idtemplate)
        {
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "proc_TemplatesOperacionesDelete";
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@IdOperacion", idoperacion);
                    cmd.Parameters.AddWithValue("@IdTemplate", idtemplate);

                    // Returns the row count from ExecuteNonQuery, so 0 means no row matched the
                    // two ids. -1 comes either from the catch or from ExecuteNonQuery when the
                    // procedure reports no row counts.
                    return (cmd.ExecuteNonQuery());                    
                }
            }
            catch (Exception Ex)
            {
                MyLog.getLog().Error("Error:" + Ex.Message);
                MessageBox.Show(Ex.Message, "TemplatesOperacionesDA->TemplatesOperacionesDeleteById");
                return -1;
            }
        }
        //-----------------------------------------------------------------------------
        #endregion TemplatesOperacionesDeleteById
        /// <summary>
        /// Función que devuelve un objeto de dominio TemplatesOperacionesDA que corresponda con los
        /// parámetros de entrada
        /// </summary>
        public static TemplatesOperaciones TemplatesOperacionesSelectById(int idoperacion, int idtemplate)
        {
            SqlDataReader rdr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    // Uses the primary-key procedure rather than the dynamic one, with both ids
                    // sent as real values.
                    cmd.CommandText = "proc_TemplatesOperacionesLoadByPrimaryKey";
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@IdOperacion", idoperacion);
                    cmd.Parameters.AddWithValue("@IdTemplate", idtemplate);
                    
                    rdr = cmd.ExecuteReader();
                    // When no row comes back, the method returns null, unlike SelectBy(int), which
                    // returns an empty object. Null here therefore means either no match or an
                    // exception.
                    if (rdr.Read())
                    {
                        TemplatesOperaciones retorno = new TemplatesOperaciones();
                        if (!Convert.IsDBNull(rdr["IdOperacion"]))
                        {
                            retorno.IdOperacion = Convert.ToInt32(rdr["IdOperacion"]);
                        }

                        if (!Convert.IsDBNull(rdr["IdTemplate"]))
                        {
                            retorno.IdTemplate = Convert.ToInt32(rdr["IdTemplate"]);
                        }

                        return retorno;
                    }
                    return null;
                }
            }
            catch (Exception Ex)
            {
                MyLog.getLog().Error("Error:" + Ex.Message);
                MessageBox.Show(Ex.Message, "TemplatesOperacionesDA->TemplatesOperaciones");
                return null;
            }
            finally
            {
                if (rdr != null)
                {
                    // This runs on the return, no-row and exception paths alike, after the using
                    // blocks have already disposed the command and connection.
                    rdr.Close();
                }
            }
        }

        #endregion
        //----FIN CODIGO PLANTILLA PARA CREAR FUNCIÓN DE "DELETE"
    }
}
