/*
 * Adds, changes, deletes and reads the references linked to quotation e-mails by calling stored
 * procedures. The public static methods share no state. Every method that reaches the database
 * opens its own connection from Configuracion.Connection inside a using block, runs one procedure
 * and lets the using blocks close everything, so no call order is needed between methods. Write
 * methods return a key or a row count, and -1 on exception. Read methods return a list or a single
 * entity, and null on exception. Each reader copies the same four columns into
 * MailPresupuestoReferencia, skipping DBNull values. SelectBy(ICRUD) only chooses between
 * SelectAll and SelectBy(int).
 */
#region Using

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using Privenex.Util.Crud;
using Privenex.Util.Log;

#endregion
namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// CRUD access for references attached to quotation e-mails. Every method reports exceptions in
    /// a Windows Forms MessageBox as well as the log, so calling it off the UI thread shows a
    /// dialog from that thread.
    /// </summary>
    public static class MailPresupuestoReferenciaDA
    {
        public static int MailPresupuestoReferenciaInsert(MailPresupuestoReferencia mailpresupuestoreferencia)
        {
            try
            {
                // The using disposes whatever connection Configuracion.Connection hands out. If
                // that is not a SqlConnection, the cast yields null and Open throws
                // NullReferenceException, which the catch turns into -1.
                using (SqlConnection sqlConnection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // Open is called explicitly because the using only guarantees disposal and
                        // ExecuteNonQuery needs an open connection. If Open fails, no parameter is
                        // built and control goes straight to the catch.
                        sqlConnection.Open();
                        cmd.Connection = sqlConnection;
                        // With StoredProcedure, CommandText is taken as a procedure name and the
                        // parameters are matched to the procedure by name, so the order in which
                        // they are added does not matter.
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_MailPresupuestoReferenciaInsert";
                        // Ninety seconds replaces SqlCommand's default of thirty. Every command in
                        // this class sets the same value, so a change here should be repeated in
                        // each method to keep them consistent.
                        cmd.CommandTimeout = 90;

                        //Parametros de salida
                        SqlParameter parmId;
                        // Declared as Output with no value sent, so the procedure assigns the
                        // generated key.
                        parmId = cmd.Parameters.Add("@Id", System.Data.SqlDbType.Int);
                        parmId.Direction = ParameterDirection.Output;


                        // The entity's properties are bound to parameter names that the procedure
                        // must declare exactly. A renamed or extra parameter makes execution
                        // throw, and the method then returns -1 with a dialog.
                        cmd.Parameters.AddWithValue("@IdPresupuestoMail", mailpresupuestoreferencia.IdPresupuestoMail);
                        cmd.Parameters.AddWithValue("@Referencia", mailpresupuestoreferencia.Referencia);
                        // AddWithValue with a null string sends no value, so the procedure sees
                        // the parameter as missing rather than NULL. Callers should supply
                        // DBNull.Value or a string.
                        cmd.Parameters.AddWithValue("@Descripcion", mailpresupuestoreferencia.Descripcion);

                        // Retorna el resultado obtenido en la base de datos,
                        // para ver que codigo de error devuelve (ver proc en la BD)
                        SqlParameter paramRet = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                        // The procedure's RETURN value: 0 means success, and any positive value is
                        // treated as a failure.
                        paramRet.Direction = ParameterDirection.ReturnValue;

                        // Output and return-value parameters are filled only after execution
                        // completes. paramRet is then checked first, and 0 or any negative value
                        // passes on to reading @Id. If the procedure leaves @Id unassigned, its
                        // value is DBNull, so Convert.ToInt32 throws and the catch returns -1.
                        cmd.ExecuteNonQuery();

                        // 0 = Sin errores

                        if (Convert.ToInt32(paramRet.Value) > 0)
                        {
                            // The log holds only the word Error, not the procedure's code. For
                            // example, a RETURN of 2 writes "Error" to the log and gives the
                            // caller -1, with no dialog, unlike the exception path.
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        //Retorno la clave.
                        return Convert.ToInt32(parmId.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logging happens before the dialog. MessageBox.Show blocks the calling thread
                // until the user closes it, so the -1 reaches the caller only after that.
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoReferenciaDA->MailPresupuestoReferenciaInsert");
                return -1;
            }
        }
        /// <summary>
        /// Returns ExecuteNonQuery's affected-row count, which is 0 when no row has that Id and -1
        /// on exception. If the procedure sets NOCOUNT ON, success also reports -1.
        /// </summary>
        public static int MailPresupuestoReferenciaUpDate(MailPresupuestoReferencia mailpresupuestoreferencia)
        {
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        sqlConnection.Open();
                        cmd.Connection = sqlConnection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_MailPresupuestoReferenciaUpdate";
                        
                        cmd.CommandTimeout = 90;
                        // Unlike the insert, @Id goes in as input and names the row to change. No
                        // return-value parameter is added, so any RETURN code the procedure sets
                        // is not read.
                        cmd.Parameters.AddWithValue("@Id", mailpresupuestoreferencia.Id);
                        cmd.Parameters.AddWithValue("@IdPresupuestoMail", mailpresupuestoreferencia.IdPresupuestoMail);
                        cmd.Parameters.AddWithValue("@Referencia", mailpresupuestoreferencia.Referencia);
                        cmd.Parameters.AddWithValue("@Descripcion", mailpresupuestoreferencia.Descripcion);

                        // ExecuteNonQuery totals the rows affected by all of the procedure's
                        // statements. If the procedure also touches other tables, those rows are
                        // counted too.
                        return cmd.ExecuteNonQuery();                       
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // The caption pairs the class name with this method's name, so a dialog can be
                // traced back to the update.
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoReferenciaDA->MailPresupuestoReferenciaUpDate");
                return -1;
            }
        }
        /// <summary>
        /// Same return convention as the update: affected rows, or -1 on exception.
        /// </summary>
        public static int MailPresupuestoReferenciaDeleteById(int Id)
        {
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        sqlConnection.Open();
                        cmd.Connection = sqlConnection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_MailPresupuestoReferenciaDelete";
                        cmd.CommandTimeout = 90;
                        // Only the key is sent. An Id with no matching row is not reported as an
                        // error by this code; the caller sees only the count that ExecuteNonQuery
                        // returns.
                        cmd.Parameters.AddWithValue("@Id", Id);
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoReferenciaDA->MailPresupuestoReferenciaDeleteById");
                return -1;
            }
        }
        /// <summary>
        /// A null form lists every reference. Otherwise it filters by form.getID(), which is taken
        /// as the quotation e-mail id, not the reference's own Id.
        /// </summary>
        public static List<MailPresupuestoReferencia> SelectBy(ICRUD form)
        {
            // form.getID() is called only when form is not null. Otherwise the call goes to
            // SelectAll and no filter is applied.
            if (form == null)
            {
                return SelectAll();
            }
            else
            {
                return SelectBy(form.getID());
            }
        }
        /// <summary>
        /// Same query as SelectBy(int), with an extra outer try. Both catches return null, so null
        /// means failure and an empty list means no references.
        /// </summary>
        public static List<MailPresupuestoReferencia> SelectByIdPresupuestoMail(int idpresupuestomail)
        {
            // The outer try surrounds the whole inner try, catch and finally. It only receives an
            // exception thrown from the inner catch or finally, such as one raised while logging
            // or showing the dialog. It then logs again without a dialog and also returns null.
            try
            {
                SqlDataReader dr = null;
                try
                {
                    using (SqlConnection sqlConnection = Configuracion.Connection)
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            sqlConnection.Open();
                            // The list is created only after Open succeeds. A connection failure
                            // therefore reaches the catch and returns null, never an empty list.
                            List<MailPresupuestoReferencia> lista = new List<MailPresupuestoReferencia>();
                            cmd.Connection = sqlConnection;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "proc_MailPresupuestoReferenciaLoadDynamically";
                            cmd.CommandTimeout = 90;
                            // DBNull.Value marks the other filters as unused so only
                            // @IdPresupuestoMail filters, assuming the procedure skips null
                            // filters.
                            cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                            cmd.Parameters.AddWithValue("@IdPresupuestoMail", idpresupuestomail);
                            cmd.Parameters.AddWithValue("@Referencia", DBNull.Value);
                            cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                            // The reader keeps the connection busy for the whole loop. All rows
                            // are copied into the list before the using blocks dispose the
                            // connection.
                            dr = cmd.ExecuteReader();
                            while (dr.Read())
                            {
                                MailPresupuestoReferencia objMailPresupuestoReferencia = new MailPresupuestoReferencia();
                                // Each column is read by name and checked for DBNull first, so a
                                // null value leaves that property as the constructor set it. A
                                // column name missing from the result set throws
                                // IndexOutOfRangeException, and an Id outside the Int32 range
                                // throws OverflowException. Either way the method returns null,
                                // even if earlier rows were already read.
                                if (!Convert.IsDBNull(dr["Id"]))
                                {
                                    objMailPresupuestoReferencia.Id = Convert.ToInt32(dr["Id"]);

                                }
                                if (!Convert.IsDBNull(dr["IdPresupuestoMail"]))
                                {
                                    objMailPresupuestoReferencia.IdPresupuestoMail = Convert.ToInt32(dr["IdPresupuestoMail"]);

                                }
                                if (!Convert.IsDBNull(dr["Referencia"]))
                                {
                                    objMailPresupuestoReferencia.Referencia = dr["Referencia"].ToString();

                                }
                                if (!Convert.IsDBNull(dr["Descripcion"]))
                                {
                                    objMailPresupuestoReferencia.Descripcion = dr["Descripcion"].ToString();

                                }
                                lista.Add(objMailPresupuestoReferencia);
                            }
                            // Returning from inside the using blocks disposes the command and the
                            // connection on the way out, and the finally then closes dr.
                            return lista;
                        }

                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    // This caption reads SelectByMailPresupuestoReferencia rather than the
                    // method's own name, so a search by the dialog text must use that string.
                    System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoReferenciaDA->SelectByMailPresupuestoReferencia");
                    return null;
                }
                finally
                {
                    // The reader is closed in finally after the using blocks have already disposed
                    // the connection; closing a reader on a closed connection does not throw.
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Lists references for one quotation e-mail. Returns null on exception, with a dialog
        /// shown, and an empty list when none match.
        /// </summary>
        public static List<MailPresupuestoReferencia> SelectBy(int idpresupuestomail)
        {

            // dr is declared outside the try so that the finally can reach it. It stays null if
            // Open or ExecuteReader throws, which the null check in the finally handles.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        sqlConnection.Open();
                        List<MailPresupuestoReferencia> lista = new List<MailPresupuestoReferencia>();
                        cmd.Connection = sqlConnection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_MailPresupuestoReferenciaLoadDynamically";
                        cmd.CommandTimeout = 90;
                        // These are the same four parameters and values that
                        // SelectByIdPresupuestoMail sends, with DBNull for every filter except the
                        // mail id. For any given idpresupuestomail the two methods therefore run
                        // the same query and build the same list.
                        cmd.Parameters.AddWithValue("@Id", DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdPresupuestoMail", idpresupuestomail);
                        cmd.Parameters.AddWithValue("@Referencia", DBNull.Value);
                        cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            MailPresupuestoReferencia objMailPresupuestoReferencia = new MailPresupuestoReferencia();
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                objMailPresupuestoReferencia.Id = Convert.ToInt32(dr["Id"]);

                            }
                            if (!Convert.IsDBNull(dr["IdPresupuestoMail"]))
                            {
                                objMailPresupuestoReferencia.IdPresupuestoMail = Convert.ToInt32(dr["IdPresupuestoMail"]);

                            }
                            if (!Convert.IsDBNull(dr["Referencia"]))
                            {
                                objMailPresupuestoReferencia.Referencia = dr["Referencia"].ToString();

                            }
                            if (!Convert.IsDBNull(dr["Descripcion"]))
                            {
                                objMailPresupuestoReferencia.Descripcion = dr["Descripcion"].ToString();

                            }
                            lista.Add(objMailPresupuestoReferencia);
                        }
                        return lista;
                    }

                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // The four-filter overload uses the same caption, so the dialog alone does not
                // show which SelectBy overload failed.
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoReferenciaDA->SelectBy");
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
        /// All four filters are always sent. A null string is dropped by AddWithValue, so the
        /// procedure sees a missing parameter, and 0 for an id is sent as a real value, not as
        /// "any".
        /// </summary>
        public static List<MailPresupuestoReferencia> SelectBy(int id, int idpresupuestomail,string referencia,string descripcion)
        {

            SqlDataReader dr = null;
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        sqlConnection.Open();
                        List<MailPresupuestoReferencia> lista = new List<MailPresupuestoReferencia>();
                        cmd.Connection = sqlConnection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_MailPresupuestoReferenciaLoadDynamically";
                        cmd.CommandTimeout = 90;
                        // Both ids are sent as plain ints and never as DBNull. Whether a given id
                        // value matches rows therefore depends entirely on how the procedure
                        // compares it.
                        cmd.Parameters.AddWithValue("@Id", id);
                        cmd.Parameters.AddWithValue("@IdPresupuestoMail", idpresupuestomail);
                        cmd.Parameters.AddWithValue("@Referencia", referencia);
                        cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            MailPresupuestoReferencia objMailPresupuestoReferencia = new MailPresupuestoReferencia();
                            // This four-column copy is repeated in five read methods of this
                            // class. A new column on the entity needs the same edit in each of
                            // them, or some lists will leave it unset.
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                objMailPresupuestoReferencia.Id = Convert.ToInt32(dr["Id"]);

                            }
                            if (!Convert.IsDBNull(dr["IdPresupuestoMail"]))
                            {
                                objMailPresupuestoReferencia.IdPresupuestoMail = Convert.ToInt32(dr["IdPresupuestoMail"]);

                            }
                            if (!Convert.IsDBNull(dr["Referencia"]))
                            {
                                objMailPresupuestoReferencia.Referencia = dr["Referencia"].ToString();

                            }
                            if (!Convert.IsDBNull(dr["Descripcion"]))
                            {
                                objMailPresupuestoReferencia.Descripcion = dr["Descripcion"].ToString();

                            }
                            lista.Add(objMailPresupuestoReferencia);
                        }
                        return lista;
                    }

                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoReferenciaDA->SelectBy");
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
        /// Lists every reference through proc_MailPresupuestoReferenciaLoadAll. Returns null on
        /// exception.
        /// </summary>
        public static List<MailPresupuestoReferencia> SelectAll()
        {

            SqlDataReader dr = null;
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        sqlConnection.Open();
                        List<MailPresupuestoReferencia> lista = new List<MailPresupuestoReferencia>();
                        cmd.Connection = sqlConnection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        // The LoadAll procedure is called with no parameters, so every row it
                        // returns is mapped.
                        cmd.CommandText = "proc_MailPresupuestoReferenciaLoadAll";
                        cmd.CommandTimeout = 90;
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            MailPresupuestoReferencia objMailPresupuestoReferencia = new MailPresupuestoReferencia();
                            // LoadAll must return all four columns under these names. If any is
                            // missing, the first row throws, and the catch returns null instead of
                            // a partial list.
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                objMailPresupuestoReferencia.Id = Convert.ToInt32(dr["Id"]);

                            }
                            if (!Convert.IsDBNull(dr["IdPresupuestoMail"]))
                            {
                                objMailPresupuestoReferencia.IdPresupuestoMail = Convert.ToInt32(dr["IdPresupuestoMail"]);

                            }
                            if (!Convert.IsDBNull(dr["Referencia"]))
                            {
                                objMailPresupuestoReferencia.Referencia = dr["Referencia"].ToString();

                            }
                            if (!Convert.IsDBNull(dr["Descripcion"]))
                            {
                                objMailPresupuestoReferencia.Descripcion = dr["Descripcion"].ToString();

                            }
                            lista.Add(objMailPresupuestoReferencia);
                        }
                        return lista;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoReferenciaDA->SelectAll");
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
        // -------------------------------------------------------------
        // Mail Presupuesto
        // -------------------------------------------------------------
        public static MailPresupuestoReferencia MailPresupuestoReferenciaSelectById(int id)
        {
            // Returns the reference with that primary key, or null when no row matches. Null is
            // also returned on exception, so the two cases can only be told apart by the dialog
            // shown.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        sqlConnection.Open();

                        cmd.Connection = sqlConnection;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "proc_MailPresupuestoReferenciaLoadByPrimaryKey";
                        cmd.CommandTimeout = 90;
                        // An id with no matching row gives an empty reader, so Read returns false
                        // and the method returns null without showing a dialog.
                        cmd.Parameters.AddWithValue("@Id", id);

                        dr = cmd.ExecuteReader();
                        // Only the first row is read; any further rows are ignored.
                        if (dr.Read())
                        {
                            MailPresupuestoReferencia objMailPresupuestoReferencia = new MailPresupuestoReferencia();
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                objMailPresupuestoReferencia.Id = Convert.ToInt32(dr["Id"]);

                            }
                            if (!Convert.IsDBNull(dr["IdPresupuestoMail"]))
                            {
                                objMailPresupuestoReferencia.IdPresupuestoMail = Convert.ToInt32(dr["IdPresupuestoMail"]);

                            }
                            if (!Convert.IsDBNull(dr["Referencia"]))
                            {
                                objMailPresupuestoReferencia.Referencia = dr["Referencia"].ToString();

                            }
                            if (!Convert.IsDBNull(dr["Descripcion"]))
                            {
                                objMailPresupuestoReferencia.Descripcion = dr["Descripcion"].ToString();

                            }
                            // Returning from inside the if leaves any further rows unread. The
                            // finally's Close discards them, and the using blocks dispose the
                            // connection.
                            return objMailPresupuestoReferencia;
                        }
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // The caption ends in the entity name rather than this method's name. Dialogs from
                // this lookup show MailPresupuestoReferenciaDA->MailPresupuestoReferencia.
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoReferenciaDA->MailPresupuestoReferencia");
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

    }
}
