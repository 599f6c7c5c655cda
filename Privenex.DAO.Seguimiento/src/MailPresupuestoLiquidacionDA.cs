/*
 * Reads and writes MailPresupuestoLiquidacion rows through SQL Server stored procedures, with one
 * static method per operation and no state kept between calls. Each method that reaches the
 * database takes a connection from Configuracion.Connection, builds a stored-procedure command
 * with a 90-second timeout and runs it. Result rows are mapped onto new MailPresupuestoLiquidacion
 * objects, and every column is checked for DBNull first. Lookups by IdPresupuestoMail all go
 * through proc_MailPresupuestoLiquidacionLoadDynamically, and lookups by Id go through
 * proc_MailPresupuestoLiquidacionLoadByPrimaryKey. Database exceptions are caught and logged,
 * usually also shown in a modal message box, and turned into a sentinel: -1 for writes, null for
 * selects, true for existence checks.
 */
using System;

using System.Collections.Generic;


namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// The class has no fields, so its methods can be called in any order. Configuracion.Connection
    /// is the only dependency they share.
    /// </summary>
    public static class MailPresupuestoLiquidacionDA  
    {
        public static int MailPresupuestoLiquidacionInsert(MailPresupuestoLiquidacion mailpresupuestoliquidacion)
        {
            try
            {
                // The using block disposes the connection on every exit path, including the early
                // return of -1 below. The command's using block is nested inside it, so the
                // command is released before the connection.
                using (System.Data.SqlClient.SqlConnection con = Configuracion.Connection)
                {
                    using (System.Data.SqlClient.SqlCommand com = new System.Data.SqlClient.SqlCommand())
                    {
                        // The connection is opened inside the try, so an unreachable server or a
                        // bad connection string ends in the catch and yields -1 instead of an
                        // exception.
                        con.Open();
                        com.Connection = con;
                        com.CommandType = System.Data.CommandType.StoredProcedure;
                        com.CommandText = "proc_MailPresupuestoLiquidacionInsert";
                        // CommandTimeout is measured in seconds. A procedure that runs longer than
                        // 90 seconds is cancelled by SqlClient and raises a SqlException, which
                        // the catch turns into -1.
                        com.CommandTimeout = 90;
                        
                        // This parameter has no input value to infer a type from, so its SqlDbType
                        // is set explicitly. After execution its value is read as the new row's
                        // key.
                        System.Data.SqlClient.SqlParameter paramId = com.Parameters.Add("@Id", System.Data.SqlDbType.Int);
                
                        // Marking @Id as Output makes SqlClient copy the procedure's value back
                        // into paramId.Value once the command has finished.
                        paramId.Direction = System.Data.ParameterDirection.Output;
                    
                        // AddWithValue infers each parameter's SQL type from the runtime type of
                        // the property value. The order of the Add calls does not matter, because
                        // parameters are matched to the procedure by name.
                        com.Parameters.AddWithValue("@IdPresupuestoMail", mailpresupuestoliquidacion.IdPresupuestoMail);        
                    
                        com.Parameters.AddWithValue("@Codigo", mailpresupuestoliquidacion.Codigo);        
                    
                        com.Parameters.AddWithValue("@Descripcion", mailpresupuestoliquidacion.Descripcion);        
                    
                        com.Parameters.AddWithValue("@Value", mailpresupuestoliquidacion.Value);        
                    
                        com.Parameters.AddWithValue("@TipoLiquidacion", mailpresupuestoliquidacion.TipoLiquidacion);        
                    
                        // A ReturnValue parameter captures the integer from the procedure's RETURN
                        // statement. The code treats any positive value as a failure reported by
                        // the procedure itself.
                        System.Data.SqlClient.SqlParameter paramReturn = com.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                        paramReturn.Direction = System.Data.ParameterDirection.ReturnValue;
                                       
                        // Output and return values are filled only once ExecuteNonQuery completes,
                        // so both are read after this call. The row count it returns is ignored.
                        com.ExecuteNonQuery();                        
                    
                        
                        // For example, a return code of 1 logs the bare text "Error" and returns
                        // -1 without touching the object. A code of 0 or a negative code falls
                        // through and counts as success.
                        if (Convert.ToInt32(paramReturn.Value) > 0)
                        {
                            Privenex.Util.Log.MyLog.getLog().Error("Error");
                            return -1;
                        }
                    
                        // Convert.ToInt32 throws InvalidCastException if @Id comes back as DBNull,
                        // and the catch then returns -1. A successful return therefore always
                        // carries a number read from the procedure.
                        mailpresupuestoliquidacion.Id = Convert.ToInt32(paramId.Value);
                        
                        
                    
                        // The same number is both stored on the object and returned, so a caller
                        // can use either one after a successful insert.
                        return mailpresupuestoliquidacion.Id;                        
                    }
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged; the stack trace and any inner exception are not
                // recorded.
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                // MessageBox.Show is modal: the calling thread waits until the user closes the
                // dialog, and only then is -1 returned.
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoLiquidacionDA->MailPresupuestoLiquidacionInsert");
                return -1;
            }
        }

        /// <summary>
        /// Updates the row whose key is the object's Id, writing all five data properties. There is
        /// no return-code or output parameter here: the result is the count from ExecuteNonQuery,
        /// or -1 after an exception. SqlClient also returns -1 from ExecuteNonQuery when the
        /// procedure runs with NOCOUNT ON, which is the same value the catch uses.
        /// </summary>
        public static int MailPresupuestoLiquidacionUpDate(MailPresupuestoLiquidacion mailpresupuestoliquidacion)
        {
            try
            {
                using (System.Data.SqlClient.SqlConnection con = Configuracion.Connection)
                {
                    using (System.Data.SqlClient.SqlCommand com = new System.Data.SqlClient.SqlCommand())
                    {
                        con.Open();
                        com.Connection = con;
                        com.CommandType = System.Data.CommandType.StoredProcedure;
                        com.CommandText = "proc_MailPresupuestoLiquidacionUpdate";
                        com.CommandTimeout = 90;
                        
                        // The Id is sent exactly as it is held, so an object that was never
                        // inserted reaches the procedure with an Id of 0.
                        com.Parameters.AddWithValue("@Id", mailpresupuestoliquidacion.Id);        
                    
                        com.Parameters.AddWithValue("@IdPresupuestoMail", mailpresupuestoliquidacion.IdPresupuestoMail);        
                    
                        com.Parameters.AddWithValue("@Codigo", mailpresupuestoliquidacion.Codigo);        
                    
                        com.Parameters.AddWithValue("@Descripcion", mailpresupuestoliquidacion.Descripcion);        
                    
                        com.Parameters.AddWithValue("@Value", mailpresupuestoliquidacion.Value);        
                    
                        com.Parameters.AddWithValue("@TipoLiquidacion", mailpresupuestoliquidacion.TipoLiquidacion);        
                    
                         // For example, when row counts are reported, an update that touches one
                         // row returns 1 and an Id that matches nothing returns 0.
                         return com.ExecuteNonQuery();                        
                    }
                }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoLiquidacionDA->MailPresupuestoLiquidacionUpDate");
                return -1;
            }
        }
    
    
        #region "SelectBy(Utils.Crud.ICRUD form)"

        /// <summary>
        /// Entry point for a CRUD form. With no form it returns every row through SelectAll;
        /// otherwise it narrows the result by the id the form reports. Errors are handled inside
        /// whichever method it calls, so a null result means that method failed.
        /// </summary>
        public static List<MailPresupuestoLiquidacion> SelectBy(Privenex.Util.Crud.ICRUD form)
        {
            // A null form is the only case that skips filtering. Any non-null form, whatever its
            // id, goes through the filtered query.
            if (form == null)
            {
                return SelectAll();
            }
            
			// The argument's type decides the overload. An int from getID() reaches SelectBy(int),
			// which filters on IdPresupuestoMail rather than on the row's own Id.
			return SelectBy(form.getID());
        }
         
    
         #endregion
        

        /// <summary>
        /// Returns the first row whose IdPresupuestoMail matches, or null when nothing matches or a
        /// database error occurs. Only one Read is made, so when several rows match, the one
        /// returned depends on the order the procedure yields them.
        /// </summary>
        public static MailPresupuestoLiquidacion SelectFirstByIdPresupuestoMail(int idpresupuestomail)
        {
            try
            {
                // dr is declared outside the inner try so the finally block can close it. It stays
                // null if anything fails before ExecuteReader, which is why the finally checks for
                // null.
                System.Data.SqlClient.SqlDataReader dr = null;
                MailPresupuestoLiquidacion mailpresupuestoliquidacion = null;
                // The inner try handles database errors with a log entry and a message box. The
                // outer try catches whatever escapes it, such as an exception from the message box
                // or from closing the reader, and only logs it.
                try
                {
                    using (System.Data.SqlClient.SqlConnection con = Configuracion.Connection)
                    {
                        using (System.Data.SqlClient.SqlCommand com = new System.Data.SqlClient.SqlCommand())
                        {
                            con.Open();
                            com.Connection = con;
                            com.CommandType = System.Data.CommandType.StoredProcedure;
                            // LoadDynamically takes six filters, one per column. This lookup sets
                            // only @IdPresupuestoMail and passes DBNull.Value for the rest; how
                            // the procedure treats those null filters is decided on the server.
                            com.CommandText = "proc_MailPresupuestoLiquidacionLoadDynamically";
                            
                            com.CommandTimeout = 90;
                            
                            // DBNull.Value is used because SqlClient does not send a parameter
                            // whose Value is null at all, whereas DBNull.Value is sent as SQL
                            // NULL.
                            com.Parameters.AddWithValue("@Id",DBNull.Value);
                    
                            // The int is always sent as a number, so an argument of 0 filters on 0
                            // rather than leaving the column unfiltered.
                            com.Parameters.AddWithValue("@IdPresupuestoMail",idpresupuestomail);
                    
                            com.Parameters.AddWithValue("@Codigo",DBNull.Value );
                    
                            com.Parameters.AddWithValue("@Descripcion",DBNull.Value );
                    
                            com.Parameters.AddWithValue("@Value",DBNull.Value );
                    
                            com.Parameters.AddWithValue("@TipoLiquidacion",DBNull.Value );
                    
                
                            // The reader depends on the open connection, so all reading happens
                            // before the using blocks end; disposing the connection leaves the
                            // reader unusable.
                            dr = com.ExecuteReader();
                    
                            // An empty result skips this block, so the variable keeps its initial
                            // null and null is returned, the same value used for errors.
                            if (dr.Read())
                            {
                                mailpresupuestoliquidacion = new MailPresupuestoLiquidacion();
                                // Each column is tested with IsDBNull before conversion, because
                                // Convert.ToInt32 and Convert.ToDecimal throw on DBNull. A null
                                // column leaves the property at whatever value a new
                                // MailPresupuestoLiquidacion holds.
                                if (!System.Convert.IsDBNull(dr["Id"]))
                                { 
                                    mailpresupuestoliquidacion.Id =System.Convert.ToInt32( dr["Id"]); 
                                }
                                if (!System.Convert.IsDBNull(dr["IdPresupuestoMail"]))
                                { 
                                    mailpresupuestoliquidacion.IdPresupuestoMail =System.Convert.ToInt32( dr["IdPresupuestoMail"]); 
                                }
                                if (!System.Convert.IsDBNull(dr["Codigo"]))
                                { 
                                    // Text columns go through ToString, so they accept any column
                                    // type. Id, IdPresupuestoMail and Value must convert to int
                                    // and decimal, or the catch returns null.
                                    mailpresupuestoliquidacion.Codigo =( dr["Codigo"].ToString()); 
                                }
                                if (!System.Convert.IsDBNull(dr["Descripcion"]))
                                { 
                                    mailpresupuestoliquidacion.Descripcion =( dr["Descripcion"].ToString()); 
                                }
                                if (!System.Convert.IsDBNull(dr["Value"]))
                                { 
                                    // Convert.ToDecimal keeps the database decimal without passing
                                    // through a floating-point type.
                                    mailpresupuestoliquidacion.Value =System.Convert.ToDecimal( dr["Value"]); 
                                }
                                if (!System.Convert.IsDBNull(dr["TipoLiquidacion"]))
                                { 
                                    mailpresupuestoliquidacion.TipoLiquidacion =( dr["TipoLiquidacion"].ToString()); 
                                }
                    
                
                            }
                            
                            // Returning from inside both using blocks disposes the command and the
                            // connection first; the finally block then closes the reader.
                            return mailpresupuestoliquidacion;
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors return null, the same value as a missing row, so only the log entry
                    // or the dialog tells the two apart.
                    Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoLiquidacionDA->SelectFirstByMailPresupuestoLiquidacion");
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
            catch (Exception ex)
            {
                // This handler is reached only when something escapes the inner handler. It writes
                // to the log and shows no dialog.
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }
        
        /// <summary>
        /// Returns every row whose IdPresupuestoMail matches, in the order the procedure yields
        /// them. An empty list means no match and null means an error. The query and the mapping
        /// are the same as in SelectBy(int).
        /// </summary>
        public static List<MailPresupuestoLiquidacion> SelectByIdPresupuestoMail(int idpresupuestomail)
        {
            try
            {
                System.Data.SqlClient.SqlDataReader dr = null;
                try
                {
                    using (System.Data.SqlClient.SqlConnection con = Configuracion.Connection)
                    {
                        using (System.Data.SqlClient.SqlCommand com = new System.Data.SqlClient.SqlCommand())
                        {
                            con.Open();
                            // The list is created before the query runs, so zero rows still
                            // produce an empty list rather than null.
                            List<MailPresupuestoLiquidacion> lista = new List<MailPresupuestoLiquidacion>();
                            com.Connection = con;
                            com.CommandType = System.Data.CommandType.StoredProcedure;
                            com.CommandText = "proc_MailPresupuestoLiquidacionLoadDynamically";
                            
                            com.CommandTimeout = 90;
                            
                            com.Parameters.AddWithValue("@Id",DBNull.Value);
                    
                            com.Parameters.AddWithValue("@IdPresupuestoMail",idpresupuestomail);
                    
                            com.Parameters.AddWithValue("@Codigo",DBNull.Value );
                    
                            com.Parameters.AddWithValue("@Descripcion",DBNull.Value );
                    
                            com.Parameters.AddWithValue("@Value",DBNull.Value );
                    
                            com.Parameters.AddWithValue("@TipoLiquidacion",DBNull.Value );
                    
                
                            dr = com.ExecuteReader();
                    
                            // Each Read advances one row, and a new object is built for each row,
                            // so list entries never share an instance.
                            while (dr.Read())
                            {
                                MailPresupuestoLiquidacion mailpresupuestoliquidacion = new MailPresupuestoLiquidacion();
                                if (!System.Convert.IsDBNull(dr["Id"]))
                                { 
                                    mailpresupuestoliquidacion.Id =System.Convert.ToInt32( dr["Id"]); 
                                }
                                if (!System.Convert.IsDBNull(dr["IdPresupuestoMail"]))
                                { 
                                    mailpresupuestoliquidacion.IdPresupuestoMail =System.Convert.ToInt32( dr["IdPresupuestoMail"]); 
                                }
                                if (!System.Convert.IsDBNull(dr["Codigo"]))
                                { 
                                    mailpresupuestoliquidacion.Codigo =( dr["Codigo"].ToString()); 
                                }
                                if (!System.Convert.IsDBNull(dr["Descripcion"]))
                                { 
                                    mailpresupuestoliquidacion.Descripcion =( dr["Descripcion"].ToString()); 
                                }
                                if (!System.Convert.IsDBNull(dr["Value"]))
                                { 
                                    mailpresupuestoliquidacion.Value =System.Convert.ToDecimal( dr["Value"]); 
                                }
                                if (!System.Convert.IsDBNull(dr["TipoLiquidacion"]))
                                { 
                                    mailpresupuestoliquidacion.TipoLiquidacion =( dr["TipoLiquidacion"].ToString()); 
                                }
                    
                                // A row is added only after all six columns have been mapped, so
                                // the list never holds a half-filled object.
                                lista.Add(mailpresupuestoliquidacion);
                
                            }
                            
                            // An exception partway through the loop discards the partly built
                            // list, and null is returned instead.
                            return lista;
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoLiquidacionDA->SelectByMailPresupuestoLiquidacion");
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
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }
        
        
        /// <summary>
        /// Answers whether any row has the given IdPresupuestoMail. It runs the same filtered query
        /// and checks for a first row without mapping any columns. On any exception it returns
        /// true, so true means either found or failed, and only false means the query ran and read
        /// no row.
        /// </summary>
        public static Boolean ExistByIdPresupuestoMail(int idpresupuestomail)
        {
            try
            {
                System.Data.SqlClient.SqlDataReader dr = null;
                try
                {
                    using (System.Data.SqlClient.SqlConnection con = Configuracion.Connection)
                    {
                        using (System.Data.SqlClient.SqlCommand com = new System.Data.SqlClient.SqlCommand())
                        {
                            con.Open();
                            List<MailPresupuestoLiquidacion> lista = new List<MailPresupuestoLiquidacion>();
                            com.Connection = con;
                            com.CommandType = System.Data.CommandType.StoredProcedure;
                            com.CommandText = "proc_MailPresupuestoLiquidacionLoadDynamically";
                            
                            com.CommandTimeout = 90;
                            
                            com.Parameters.AddWithValue("@Id",DBNull.Value);
                    
                            com.Parameters.AddWithValue("@IdPresupuestoMail",idpresupuestomail);
                    
                            com.Parameters.AddWithValue("@Codigo",DBNull.Value );
                    
                            com.Parameters.AddWithValue("@Descripcion",DBNull.Value );
                    
                            com.Parameters.AddWithValue("@Value",DBNull.Value );
                    
                            com.Parameters.AddWithValue("@TipoLiquidacion",DBNull.Value );
                    
                
                            dr = com.ExecuteReader();
                    
                            // One successful Read is enough; the remaining rows are never fetched,
                            // and the reader is closed in the finally block.
                            if (dr.Read())
                            {
                                return true;
                            }
                            return false;
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoLiquidacionDA->ExistByMailPresupuestoLiquidacion");
                    // An error gives true, the same answer as a match, after logging the error and
                    // showing the dialog.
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
            catch (Exception ex)
            {
                // As in the inner handler, the result is true, but this path only logs and shows
                // no dialog.
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                return true;
            }
        }
        /// <summary>
        /// Returns the first row for the given IdPresupuestoMail, or null when nothing matches or
        /// an error occurs. It runs the same query and mapping as SelectFirstByIdPresupuestoMail
        /// but has a single try. An exception thrown by the message box, or by closing the reader
        /// in the finally block, is therefore not caught here and reaches the caller.
        /// </summary>
        public static MailPresupuestoLiquidacion SelectFirstBy(int idpresupuestomail)
        {
            // Both variables are declared before the try so that the finally block and the final
            // return can see them.
            System.Data.SqlClient.SqlDataReader dr = null;
            MailPresupuestoLiquidacion mailpresupuestoliquidacion = null;
            try
            {
                using (System.Data.SqlClient.SqlConnection con = Configuracion.Connection)
                {
                    using (System.Data.SqlClient.SqlCommand com = new System.Data.SqlClient.SqlCommand())
                    {
                        con.Open();
                        com.Connection = con;
                        com.CommandType = System.Data.CommandType.StoredProcedure;
                        com.CommandText = "proc_MailPresupuestoLiquidacionLoadDynamically";
                        
                        com.CommandTimeout = 90;
                        
                        com.Parameters.AddWithValue("@Id",DBNull.Value);
                
                        com.Parameters.AddWithValue("@IdPresupuestoMail",idpresupuestomail);
                
                        com.Parameters.AddWithValue("@Codigo",DBNull.Value );
                
                        com.Parameters.AddWithValue("@Descripcion",DBNull.Value );
                
                        com.Parameters.AddWithValue("@Value",DBNull.Value );
                
                        com.Parameters.AddWithValue("@TipoLiquidacion",DBNull.Value );
                
            
                        dr = com.ExecuteReader();
                
                        // Only the first row is mapped; any later matching rows are left unread
                        // when the reader is closed.
                        if (dr.Read())
                        {
                            mailpresupuestoliquidacion = new MailPresupuestoLiquidacion();
                            if (!System.Convert.IsDBNull(dr["Id"]))
                            { 
                                mailpresupuestoliquidacion.Id =System.Convert.ToInt32( dr["Id"]); 
                            }
                            if (!System.Convert.IsDBNull(dr["IdPresupuestoMail"]))
                            { 
                                mailpresupuestoliquidacion.IdPresupuestoMail =System.Convert.ToInt32( dr["IdPresupuestoMail"]); 
                            }
                            if (!System.Convert.IsDBNull(dr["Codigo"]))
                            { 
                                mailpresupuestoliquidacion.Codigo =( dr["Codigo"].ToString()); 
                            }
                            if (!System.Convert.IsDBNull(dr["Descripcion"]))
                            { 
                                mailpresupuestoliquidacion.Descripcion =( dr["Descripcion"].ToString()); 
                            }
                            if (!System.Convert.IsDBNull(dr["Value"]))
                            { 
                                mailpresupuestoliquidacion.Value =System.Convert.ToDecimal( dr["Value"]); 
                            }
                            if (!System.Convert.IsDBNull(dr["TipoLiquidacion"]))
                            { 
                                mailpresupuestoliquidacion.TipoLiquidacion =( dr["TipoLiquidacion"].ToString()); 
                            }
                
            
                        }
                        
                        return mailpresupuestoliquidacion;
                        
                    }
                }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoLiquidacionDA->SelectFirstBy");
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
        /// Returns every row whose IdPresupuestoMail matches, and the CRUD-form overload lands here
        /// with the form's id. An empty list means no match and null means an error. As in
        /// SelectFirstBy, a failure inside the catch or the finally is not caught again.
        /// </summary>
        public static List<MailPresupuestoLiquidacion> SelectBy(int idpresupuestomail)
        {
            System.Data.SqlClient.SqlDataReader dr = null;
            try
            {
                using (System.Data.SqlClient.SqlConnection con = Configuracion.Connection)
                {
                    using (System.Data.SqlClient.SqlCommand com = new System.Data.SqlClient.SqlCommand())
                    {
                        con.Open();
                        List<MailPresupuestoLiquidacion> lista = new List<MailPresupuestoLiquidacion>();
                        com.Connection = con;
                        com.CommandType = System.Data.CommandType.StoredProcedure;
                        com.CommandText = "proc_MailPresupuestoLiquidacionLoadDynamically";
                        
                        com.CommandTimeout = 90;
                        
                        com.Parameters.AddWithValue("@Id",DBNull.Value);
                
                        com.Parameters.AddWithValue("@IdPresupuestoMail",idpresupuestomail);
                
                        com.Parameters.AddWithValue("@Codigo",DBNull.Value );
                
                        com.Parameters.AddWithValue("@Descripcion",DBNull.Value );
                
                        com.Parameters.AddWithValue("@Value",DBNull.Value );
                
                        com.Parameters.AddWithValue("@TipoLiquidacion",DBNull.Value );
                
            
                        // The reader stays open on this connection for the whole loop below, and
                        // nothing else uses the connection in the meantime.
                        dr = com.ExecuteReader();
                
                        while (dr.Read())
                        {
                            MailPresupuestoLiquidacion mailpresupuestoliquidacion = new MailPresupuestoLiquidacion();
                            if (!System.Convert.IsDBNull(dr["Id"]))
                            { 
                                mailpresupuestoliquidacion.Id =System.Convert.ToInt32( dr["Id"]); 
                            }
                            if (!System.Convert.IsDBNull(dr["IdPresupuestoMail"]))
                            { 
                                mailpresupuestoliquidacion.IdPresupuestoMail =System.Convert.ToInt32( dr["IdPresupuestoMail"]); 
                            }
                            if (!System.Convert.IsDBNull(dr["Codigo"]))
                            { 
                                mailpresupuestoliquidacion.Codigo =( dr["Codigo"].ToString()); 
                            }
                            if (!System.Convert.IsDBNull(dr["Descripcion"]))
                            { 
                                mailpresupuestoliquidacion.Descripcion =( dr["Descripcion"].ToString()); 
                            }
                            if (!System.Convert.IsDBNull(dr["Value"]))
                            { 
                                mailpresupuestoliquidacion.Value =System.Convert.ToDecimal( dr["Value"]); 
                            }
                            if (!System.Convert.IsDBNull(dr["TipoLiquidacion"]))
                            { 
                                mailpresupuestoliquidacion.TipoLiquidacion =( dr["TipoLiquidacion"].ToString()); 
                            }
                
                            lista.Add(mailpresupuestoliquidacion);
            
                        }
                        
                        return lista;
                        
                    }
                }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoLiquidacionDA->SelectBy");
                // Null, not an empty list, signals the error, so a caller that iterates the result
                // needs a null check first.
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
        /// Performs the same check as ExistByIdPresupuestoMail, with the same rule that an error
        /// yields true.
        /// </summary>
        public static Boolean ExistBy(int idpresupuestomail)
        {
            try
            {
                System.Data.SqlClient.SqlDataReader dr = null;
                try
                {
                    using (System.Data.SqlClient.SqlConnection con = Configuracion.Connection)
                    {
                        using (System.Data.SqlClient.SqlCommand com = new System.Data.SqlClient.SqlCommand())
                        {
                            con.Open();
                            List<MailPresupuestoLiquidacion> lista = new List<MailPresupuestoLiquidacion>();
                            com.Connection = con;
                            com.CommandType = System.Data.CommandType.StoredProcedure;
                            com.CommandText = "proc_MailPresupuestoLiquidacionLoadDynamically";
                            
                            com.CommandTimeout = 90;
                            
                            com.Parameters.AddWithValue("@Id",DBNull.Value);
                    
                            com.Parameters.AddWithValue("@IdPresupuestoMail",idpresupuestomail);
                    
                            com.Parameters.AddWithValue("@Codigo",DBNull.Value );
                    
                            com.Parameters.AddWithValue("@Descripcion",DBNull.Value );
                    
                            com.Parameters.AddWithValue("@Value",DBNull.Value );
                    
                            com.Parameters.AddWithValue("@TipoLiquidacion",DBNull.Value );
                    
                
                            dr = com.ExecuteReader();
                    
                            if (dr.Read())
                            {
                                return true;
                            }
                            return false;
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoLiquidacionDA->ExistByMailPresupuestoLiquidacion");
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
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                return true;
            }
        }
        /// <summary>
        /// Queries with all six columns as filters and passes every argument exactly as given.
        /// Unlike the single-key lookups, no argument is replaced by DBNull.Value, and id and
        /// value, being value types, always arrive as numbers, even when 0. Returns the matching
        /// rows, an empty list when none match, or null on error.
        /// </summary>
        public static List<MailPresupuestoLiquidacion> SelectBy(int id, int idpresupuestomail, string codigo, string descripcion, decimal value, string tipoliquidacion)
        {
            System.Data.SqlClient.SqlDataReader dr = null;
            try
            {
                using (System.Data.SqlClient.SqlConnection con = Configuracion.Connection)
                {
                    using (System.Data.SqlClient.SqlCommand com = new System.Data.SqlClient.SqlCommand())
                    {
                        con.Open();
                        List<MailPresupuestoLiquidacion> lista = new List<MailPresupuestoLiquidacion>();
                        com.Connection = con;
                        com.CommandType = System.Data.CommandType.StoredProcedure;
                        com.CommandText = "proc_MailPresupuestoLiquidacionLoadDynamically";
                        
                        com.CommandTimeout = 90;
                        
                        // For example, SelectBy(0, 5, ...) still sends @Id = 0; whether 0 means
                        // any Id or only Id 0 is decided by the procedure.
                        com.Parameters.AddWithValue("@Id",id);
                
                        com.Parameters.AddWithValue("@IdPresupuestoMail",idpresupuestomail);
                
                        com.Parameters.AddWithValue("@Codigo",codigo );
                
                        com.Parameters.AddWithValue("@Descripcion",descripcion );
                
                        com.Parameters.AddWithValue("@Value",value );
                
                        com.Parameters.AddWithValue("@TipoLiquidacion",tipoliquidacion );
                
            
                        dr = com.ExecuteReader();
                
                        while (dr.Read())
                        {
                            MailPresupuestoLiquidacion mailpresupuestoliquidacion = new MailPresupuestoLiquidacion();
                            if (!System.Convert.IsDBNull(dr["Id"]))
                            { 
                                mailpresupuestoliquidacion.Id =System.Convert.ToInt32( dr["Id"]); 
                            }
                            if (!System.Convert.IsDBNull(dr["IdPresupuestoMail"]))
                            { 
                                mailpresupuestoliquidacion.IdPresupuestoMail =System.Convert.ToInt32( dr["IdPresupuestoMail"]); 
                            }
                            if (!System.Convert.IsDBNull(dr["Codigo"]))
                            { 
                                mailpresupuestoliquidacion.Codigo =( dr["Codigo"].ToString()); 
                            }
                            if (!System.Convert.IsDBNull(dr["Descripcion"]))
                            { 
                                mailpresupuestoliquidacion.Descripcion =( dr["Descripcion"].ToString()); 
                            }
                            if (!System.Convert.IsDBNull(dr["Value"]))
                            { 
                                mailpresupuestoliquidacion.Value =System.Convert.ToDecimal( dr["Value"]); 
                            }
                            if (!System.Convert.IsDBNull(dr["TipoLiquidacion"]))
                            { 
                                mailpresupuestoliquidacion.TipoLiquidacion =( dr["TipoLiquidacion"].ToString()); 
                            }
                
                            lista.Add(mailpresupuestoliquidacion);
            
                        }
                        
                        return lista;
                        
                    }
                }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoLiquidacionDA->SelectBy");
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
        /// Returns every row through proc_MailPresupuestoLiquidacionLoadAll, which takes no
        /// parameters. An empty table gives an empty list and an error gives null. SelectBy with a
        /// null form relies on this method.
        /// </summary>
        public static List<MailPresupuestoLiquidacion> SelectAll()
        {
            System.Data.SqlClient.SqlDataReader dr = null;
            try
            {
                using (System.Data.SqlClient.SqlConnection con = Configuracion.Connection)
                {
                    using (System.Data.SqlClient.SqlCommand com = new System.Data.SqlClient.SqlCommand())
                    {
                        con.Open();
                        List<MailPresupuestoLiquidacion> lista = new List<MailPresupuestoLiquidacion>();
                        com.Connection = con;
                        com.CommandType = System.Data.CommandType.StoredProcedure;
                        com.CommandText = "proc_MailPresupuestoLiquidacionLoadAll";
                        com.CommandTimeout = 90;
                        
                        // No parameters are added, so the whole table is read row by row into
                        // memory before the method returns.
                        dr = com.ExecuteReader();
                
                        while (dr.Read())
                        {
                            MailPresupuestoLiquidacion mailpresupuestoliquidacion = new MailPresupuestoLiquidacion();
                            if (!System.Convert.IsDBNull(dr["Id"]))
                            { 
                                mailpresupuestoliquidacion.Id =System.Convert.ToInt32( dr["Id"]); 
                            }
                            if (!System.Convert.IsDBNull(dr["IdPresupuestoMail"]))
                            { 
                                mailpresupuestoliquidacion.IdPresupuestoMail =System.Convert.ToInt32( dr["IdPresupuestoMail"]); 
                            }
                            if (!System.Convert.IsDBNull(dr["Codigo"]))
                            { 
                                mailpresupuestoliquidacion.Codigo =( dr["Codigo"].ToString()); 
                            }
                            if (!System.Convert.IsDBNull(dr["Descripcion"]))
                            { 
                                mailpresupuestoliquidacion.Descripcion =( dr["Descripcion"].ToString()); 
                            }
                            if (!System.Convert.IsDBNull(dr["Value"]))
                            { 
                                mailpresupuestoliquidacion.Value =System.Convert.ToDecimal( dr["Value"]); 
                            }
                            if (!System.Convert.IsDBNull(dr["TipoLiquidacion"]))
                            { 
                                mailpresupuestoliquidacion.TipoLiquidacion =( dr["TipoLiquidacion"].ToString()); 
                            }
                
                            lista.Add(mailpresupuestoliquidacion);
            
                        }
                        
                        return lista;
                        
                    }
                }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoLiquidacionDA->SelectAll");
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
        /// Borra un registro de la base de datos
        /// </summary>
        public static int MailPresupuestoLiquidacionDeleteById(int id)
        {
            // Deletes by primary key and returns the count from ExecuteNonQuery, or -1 after an
            // exception. An Id that does not exist is not an error; it gives 0 when the procedure
            // reports row counts.
            try
            {
                using (System.Data.SqlClient.SqlConnection con = Configuracion.Connection)
                {
                    using (System.Data.SqlClient.SqlCommand com = new System.Data.SqlClient.SqlCommand())
                    {
                        con.Open();
                        com.Connection = con;
                        com.CommandType = System.Data.CommandType.StoredProcedure;
                        com.CommandText = "proc_MailPresupuestoLiquidacionDelete";
                        com.CommandTimeout = 90;

                        com.Parameters.AddWithValue("@Id", id);
                        
                       return com.ExecuteNonQuery();                        
                    }
                }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoLiquidacionDA->MailPresupuestoLiquidacionDeleteById");
                return -1;
            }
        }
        
            /// <summary>
    /// Selecciona una entidad por medio de la llave primaria 
    /// </summary>
        public static MailPresupuestoLiquidacion MailPresupuestoLiquidacionSelectById(int id)
        {
            // Returns the single row for the given primary key from
            // proc_MailPresupuestoLiquidacionLoadByPrimaryKey, or null when no row matches or an
            // error occurs. Only the first row of the result is read.
            System.Data.SqlClient.SqlDataReader dr = null;
            try
            {
                using (System.Data.SqlClient.SqlConnection con = Configuracion.Connection)
                {
                    using (System.Data.SqlClient.SqlCommand com = new System.Data.SqlClient.SqlCommand())
                    {
                        con.Open();
                        com.Connection = con;
                        com.CommandType = System.Data.CommandType.StoredProcedure;
                        com.CommandText = "proc_MailPresupuestoLiquidacionLoadByPrimaryKey";
                        
                        com.CommandTimeout = 90;
                        
                        com.Parameters.AddWithValue("@Id", id);                            
            
                        dr = com.ExecuteReader();
                
                        // The mapped object leaves the method only through this branch; falling
                        // past the if returns null.
                        if (dr.Read())
                        {
                            MailPresupuestoLiquidacion mailpresupuestoliquidacion = new MailPresupuestoLiquidacion();

                            if (!System.Convert.IsDBNull(dr["Id"]))
                            { 
                                mailpresupuestoliquidacion.Id =System.Convert.ToInt32( dr["Id"]); 
                            }
                            if (!System.Convert.IsDBNull(dr["IdPresupuestoMail"]))
                            { 
                                mailpresupuestoliquidacion.IdPresupuestoMail =System.Convert.ToInt32( dr["IdPresupuestoMail"]); 
                            }
                            if (!System.Convert.IsDBNull(dr["Codigo"]))
                            { 
                                mailpresupuestoliquidacion.Codigo =( dr["Codigo"].ToString()); 
                            }
                            if (!System.Convert.IsDBNull(dr["Descripcion"]))
                            { 
                                mailpresupuestoliquidacion.Descripcion =( dr["Descripcion"].ToString()); 
                            }
                            if (!System.Convert.IsDBNull(dr["Value"]))
                            { 
                                mailpresupuestoliquidacion.Value =System.Convert.ToDecimal( dr["Value"]); 
                            }
                            if (!System.Convert.IsDBNull(dr["TipoLiquidacion"]))
                            { 
                                mailpresupuestoliquidacion.TipoLiquidacion =( dr["TipoLiquidacion"].ToString()); 
                            }
                
            
                            return mailpresupuestoliquidacion;
                        }
                        
                        // Reached when the key matches no row. The reader is still closed by the
                        // finally block after the using blocks have been disposed.
                        return null;
                        
                    }
                }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error( "Error:" + ex.Message);
                // The message box shows the exception text, and null is returned once the user
                // closes it.
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoLiquidacionDA->MailPresupuestoLiquidacion");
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
    /// Retorna true si existe el registro, de lo contrario false, activa un mesaje box si falla 
    /// </summary>
        public static Boolean ExistById(int id)
        {
            // Runs the same primary-key query as MailPresupuestoLiquidacionSelectById but stops at
            // the first Read without mapping any columns.
            System.Data.SqlClient.SqlDataReader dr = null;
            try
            {
                using (System.Data.SqlClient.SqlConnection con = Configuracion.Connection)
                {
                    using (System.Data.SqlClient.SqlCommand com = new System.Data.SqlClient.SqlCommand())
                    {
                        con.Open();
                        com.Connection = con;
                        com.CommandType = System.Data.CommandType.StoredProcedure;
                        com.CommandText = "proc_MailPresupuestoLiquidacionLoadByPrimaryKey";
                        
                        com.CommandTimeout = 90;
                        
                        com.Parameters.AddWithValue("@Id", id);                            
            
                        dr = com.ExecuteReader();
                
                        // A single row is enough to answer true; no column values are read.
                        if (dr.Read())
                        {
                            return true;
                        }
                        
                        return false;
                        
                    }
                }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error( "Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoLiquidacionDA->MailPresupuestoLiquidacion");
                // An exception gives true, the same value as an existing row, so false is the only
                // answer that means the query ran and found no row with this Id.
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
