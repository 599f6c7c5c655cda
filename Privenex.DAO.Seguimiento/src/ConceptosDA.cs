/*
 * Reads and writes concept records through stored procedures, mapping each result row onto a
 * Conceptos object with the fields Id, Concepto, Gravado, Iva and IdTipoDeCambio. Each method that
 * touches the database takes a connection from Configuracion.Connection, opens it, runs one
 * procedure with a 90-second timeout, and disposes the command and connection on the way out, so
 * no state carries over between calls and they can run in any order. Text lookups go through
 * proc_ConceptosLoadDynamically and key lookups through proc_ConceptosLoadByPrimaryKey. Database
 * exceptions are caught, logged through MyLog and mostly shown in a message box, and the method
 * then returns -1, null or true instead of throwing.
 */
using Privenex.Util.Log;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using TalsaNia.Dao;



namespace Privenex.DAO.Seguimiento
{

    /// <summary>
    /// The class has no fields, so callers share nothing through it beyond whatever
    /// Configuracion.Connection supplies. Because errors are reported with a blocking
    /// MessageBox.Show, each failing call waits on the calling thread until the user dismisses the
    /// box.
    /// </summary>
    public static class ConceptosDA
    {

        /// <summary>
        /// Insert record in database
        /// </summary>
        public static int ConceptosInsert(Conceptos conceptos)
        {
            // Any exception from opening, binding or executing lands in the catch below. That
            // catch returns -1, the same value the method returns when the procedure reports a
            // failure, so callers see both cases alike.
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmm = new SqlCommand())
                    {
                        // The connection must be open before ExecuteNonQuery. Opening it inside
                        // the using block means the connection is disposed even if a later step
                        // throws.
                        cnn.Open();

                    
                        cmm.Connection = cnn;
                        cmm.CommandType = CommandType.StoredProcedure;
                        cmm.CommandText = "proc_ConceptosInsert";
                        cmm.CommandTimeout = 90;


                        // @Id is output-only. The procedure fills it with the new key, and its
                        // Value can be read only after ExecuteNonQuery has returned.
                        SqlParameter id = cmm.Parameters.Add("@Id", SqlDbType.Int);
                        id.Direction = ParameterDirection.Output;

                        // AddWithValue infers each SQL type from the runtime type of the property.
                        // For example, a decimal Iva is sent as a decimal and an int Gravado as an
                        // int.
                        cmm.Parameters.AddWithValue("@Concepto", conceptos.Concepto);
                        cmm.Parameters.AddWithValue("@Gravado", conceptos.Gravado);
                        cmm.Parameters.AddWithValue("@Iva", conceptos.Iva);
                        cmm.Parameters.AddWithValue("@IdTipoDeCambio", conceptos.IdTipoDeCambio);//FK 

                        // This parameter captures the procedure's RETURN code rather than a result
                        // column. It is what decides success or failure below.
                        SqlParameter retorno = cmm.Parameters.Add("@Return", SqlDbType.Int);
                        retorno.Direction = ParameterDirection.ReturnValue;


                        cmm.ExecuteNonQuery();

                        // Zero or a negative return counts as success. For example, RETURN 0 with
                        // @Id set to 42 takes the else branch and returns 42. RETURN 1 logs
                        // "Error" and returns -1, leaving conceptos.Id untouched.
                        if (Convert.ToInt32(retorno.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");

                            return -1;
                        }
                        else
                        {
                            // The new key is written back into the caller's object, so after a
                            // successful insert the same instance can be passed straight to
                            // ConceptosUpDate or ConceptosDeleteById.
                            conceptos.Id = Convert.ToInt32(id.Value);
                            return conceptos.Id;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" +  ex.Message);
                MessageBox.Show(ex.Message, "ConceptosDA->ConceptosInsert");
                return -1;
            }
        }
        
        /// <summary>
        /// Update record in database
        /// </summary>
        public static int ConceptosUpDate(Conceptos conceptos)
        {
            // Same error contract as ConceptosInsert: any exception is logged, shown in a message
            // box and turned into -1.
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmm = new SqlCommand())
                    {
                        cnn.Open();

                        cmm.Connection = cnn;
                        cmm.CommandType = CommandType.StoredProcedure;
                        cmm.CommandText = "proc_ConceptosUpdate";
                        cmm.CommandTimeout = 90;

                        // @Id picks the row, and all four other properties are sent on every call.
                        // An object that was only partly filled therefore still sends the values
                        // it holds for the fields nobody set.
                        cmm.Parameters.AddWithValue("@Id", conceptos.Id);
                        cmm.Parameters.AddWithValue("@Concepto", conceptos.Concepto);
                        cmm.Parameters.AddWithValue("@Gravado", conceptos.Gravado);
                        cmm.Parameters.AddWithValue("@Iva", conceptos.Iva);
                        cmm.Parameters.AddWithValue("@IdTipoDeCambio", conceptos.IdTipoDeCambio);//FK 

                        // The result is the row count that SqlCommand reports for the procedure,
                        // typically 1 for a matched key and 0 for none. SqlCommand reports -1 when
                        // the procedure suppresses row counts, and that equals the value the catch
                        // branch returns.
                        return cmm.ExecuteNonQuery();
                    }
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" +  ex.Message);
                MessageBox.Show(ex.Message, "ConceptosDA->ConceptosUpDate");
                return -1;
            }
        }
    public static List<Conceptos> SelectBy(Privenex.Util.Crud.ICRUD form)
        {
            if (form == null)
                return SelectAll();
            else
                return SelectAll();
        }

 /// <summary>
 /// Returns the first row that proc_ConceptosLoadDynamically yields for the given text. It returns
 /// null both when nothing matches and when an error occurs, so a null result alone does not say
 /// which happened.
 /// </summary>
 public static Conceptos SelectFirstByConcepto(string concepto)
        {
            // The reader is declared outside the try so the finally block can close it. It stays
            // null if the failure happens before ExecuteReader, which is why the finally checks
            // for null.
            SqlDataReader dr = null;
            Conceptos conceptos = null;


            try
            {
                // The inner catch logs the error and shows a message box. The outer catch only
                // logs, and it handles exceptions raised inside the inner catch or finally, such
                // as from MessageBox.Show or dr.Close.
                try
                {
                    using (SqlConnection cnn = Configuracion.Connection)
                    {
                        using (SqlCommand cmm = new SqlCommand())
                        {
                            cnn.Open();
                            cmm.Connection = cnn;
                            cmm.CommandType = CommandType.StoredProcedure;
                            cmm.CommandText = "proc_ConceptosLoadDynamically";
                            cmm.CommandTimeout = 90;

                            // Only @Concepto carries a value, and the other four filters are sent
                            // as DBNull.Value. Which rows match, and in what order, is decided
                            // inside the procedure.
                            cmm.Parameters.AddWithValue("@Id", DBNull.Value);
                            cmm.Parameters.AddWithValue("@Concepto", concepto);
                            cmm.Parameters.AddWithValue("@Gravado", DBNull.Value);
                            cmm.Parameters.AddWithValue("@Iva", DBNull.Value);
                            cmm.Parameters.AddWithValue("@IdTipoDeCambio", DBNull.Value);

                            dr = cmm.ExecuteReader();

                            // Read is called once, so only the first row is used. Any later rows
                            // are dropped when the reader is closed.
                            if (dr.Read())
                            {
                                conceptos = new Conceptos();


                                // Each column is checked for DBNull before it is converted,
                                // because Convert.ToInt32 on DBNull.Value throws. A NULL column
                                // leaves the property at whatever new Conceptos() gave it. For
                                // example, if Gravado is 1 and Iva is NULL, the result has Gravado
                                // 1 and an unchanged Iva.
                                if (!Convert.IsDBNull(dr["Id"]))
                                {
                                    conceptos.Id = Convert.ToInt32(dr["Id"]);
                                }
                                if (!Convert.IsDBNull(dr["Concepto"]))
                                {
                                    conceptos.Concepto = dr["Concepto"].ToString();
                                }
                                if (!Convert.IsDBNull(dr["Gravado"]))
                                {
                                    conceptos.Gravado = Convert.ToInt32(dr["Gravado"]);
                                }
                                if (!Convert.IsDBNull(dr["Iva"]))
                                {
                                    conceptos.Iva = Convert.ToDecimal(dr["Iva"]);
                                }
                                if (!Convert.IsDBNull(dr["IdTipoDeCambio"]))
                                {
                                    conceptos.IdTipoDeCambio = Convert.ToInt32(dr["IdTipoDeCambio"]);
                                }
                            }


                            // Returning inside the using blocks disposes the command and
                            // connection first. Only then does the finally block close the reader.
                            return conceptos;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "ConceptosDA->SelectFirstByConceptos");
                    return null;

                }
                finally
                {
                    // Closing the reader here covers the normal return and the exception path
                    // alike.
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
        /// Returns every row that proc_ConceptosLoadDynamically yields for the text. The list is
        /// empty when nothing matches and null when an error occurs, so callers can tell "none
        /// found" from "failed" by checking for null.
        /// </summary>
        public static List<Conceptos> SelectByConcepto(string concepto)
        {
            SqlDataReader dr = null;
            
            try
            {
                try
                {
                    using (SqlConnection cnn = Configuracion.Connection)
                    {
                        using (SqlCommand cmm = new SqlCommand())
                        {
                            cnn.Open();
                            // The list is created only after the connection opens. A failure
                            // before this point therefore yields null, never an empty list.
                            List<Conceptos> list = new List<Conceptos>();

                            cmm.Connection = cnn;
                            cmm.CommandType = CommandType.StoredProcedure;
                            cmm.CommandText = "proc_ConceptosLoadDynamically";
                            cmm.CommandTimeout = 90;

                            cmm.Parameters.AddWithValue("@Id", DBNull.Value);
                            cmm.Parameters.AddWithValue("@Concepto", concepto);
                            cmm.Parameters.AddWithValue("@Gravado", DBNull.Value);
                            cmm.Parameters.AddWithValue("@Iva", DBNull.Value);
                            cmm.Parameters.AddWithValue("@IdTipoDeCambio", DBNull.Value);

                            dr = cmm.ExecuteReader();
                            // Each row gets its own new Conceptos, and the rows are added in the
                            // order the procedure returns them.
                            while (dr.Read())
                            {
                                Conceptos conceptos = new Conceptos();

                                    // Same per-column DBNull guards as SelectFirstByConcepto. A
                                    // NULL column keeps the default that the constructor set.
                                    if (!Convert.IsDBNull(dr["Id"]))
                                    {
                                        conceptos.Id = Convert.ToInt32(dr["Id"]);
                                    }
                                    if (!Convert.IsDBNull(dr["Concepto"]))
                                    {
                                        conceptos.Concepto = dr["Concepto"].ToString();
                                    }
                                    if (!Convert.IsDBNull(dr["Gravado"]))
                                    {
                                        conceptos.Gravado = Convert.ToInt32(dr["Gravado"]);
                                    }
                                    if (!Convert.IsDBNull(dr["Iva"]))
                                    {
                                        conceptos.Iva = Convert.ToDecimal(dr["Iva"]);
                                    }
                                    if (!Convert.IsDBNull(dr["IdTipoDeCambio"]))
                                    {
                                        conceptos.IdTipoDeCambio = Convert.ToInt32(dr["IdTipoDeCambio"]);
                                    }
                                list.Add(conceptos);
                            }

                            return list;
                        }
                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "ConceptosDA->SelectByConceptos");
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
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }

        }

        /// <summary>
        /// Reports whether proc_ConceptosLoadDynamically returns at least one row for the text. Any
        /// exception also yields true, so true can mean either found or failed, while false only
        /// ever means the query ran and returned nothing.
        /// </summary>
        public static bool ExistByConcepto(string concepto)
        {
            SqlDataReader dr = null;
            
            try
            {
                try
                {
                    using (SqlConnection cnn = Configuracion.Connection)
                    {
                        using (SqlCommand cmm = new SqlCommand())
                        {
                            cnn.Open();
                            List<Conceptos> list = new List<Conceptos>();

                            cmm.Connection = cnn;
                            cmm.CommandType = CommandType.StoredProcedure;
                            cmm.CommandText = "proc_ConceptosLoadDynamically";
                            cmm.CommandTimeout = 90;

                            cmm.Parameters.AddWithValue("@Id", DBNull.Value);
                            cmm.Parameters.AddWithValue("@Concepto", concepto);
                            cmm.Parameters.AddWithValue("@Gravado", DBNull.Value);
                            cmm.Parameters.AddWithValue("@Iva", DBNull.Value);
                            cmm.Parameters.AddWithValue("@IdTipoDeCambio", DBNull.Value);

                            dr = cmm.ExecuteReader();
                            // A single successful Read is enough to answer the question. No
                            // columns are read.
                            if (dr.Read())
                            {
                                return true;
                            }
                            else
                                return false;
                        }
                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "ConceptosDA->ExistByConceptos");
                    // On failure the method logs the error, shows a message box and answers true.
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
                MyLog.getLog().Error("Error:" + ex.Message);
                // Exceptions raised from the inner catch or finally are only logged here, and the
                // answer is still true.
                return true;
            }

        }

        /// <summary>
        /// Returns the first row for the text, the same as SelectFirstByConcepto, or null when
        /// nothing matches or when an error occurs. There is only one try here, so an exception
        /// thrown from the catch or finally block reaches the caller.
        /// </summary>
        public static Conceptos SelectFirstBy(string concepto)
        {
            SqlDataReader dr = null;
            Conceptos conceptos = null;


            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmm = new SqlCommand())
                    {
                        cnn.Open();
                        cmm.Connection = cnn;
                        cmm.CommandType = CommandType.StoredProcedure;
                        cmm.CommandText = "proc_ConceptosLoadDynamically";
                        cmm.CommandTimeout = 90;

                        cmm.Parameters.AddWithValue("@Id", DBNull.Value);
                        cmm.Parameters.AddWithValue("@Concepto", concepto);
                        cmm.Parameters.AddWithValue("@Gravado", DBNull.Value);
                        cmm.Parameters.AddWithValue("@Iva", DBNull.Value);
                        cmm.Parameters.AddWithValue("@IdTipoDeCambio", DBNull.Value);

                        dr = cmm.ExecuteReader();

                        // Only the first row is mapped. The rest are discarded when the reader is
                        // closed in finally.
                        if (dr.Read())
                        {
                            conceptos = new Conceptos();


                            // Each column is converted only when it is not DBNull. Otherwise the
                            // property keeps the default from new Conceptos().
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                conceptos.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["Concepto"]))
                            {
                                conceptos.Concepto = dr["Concepto"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Gravado"]))
                            {
                                conceptos.Gravado = Convert.ToInt32(dr["Gravado"]);
                            }
                            if (!Convert.IsDBNull(dr["Iva"]))
                            {
                                conceptos.Iva = Convert.ToDecimal(dr["Iva"]);
                            }
                            if (!Convert.IsDBNull(dr["IdTipoDeCambio"]))
                            {
                                conceptos.IdTipoDeCambio = Convert.ToInt32(dr["IdTipoDeCambio"]);
                            }
                        }


                        // Returns null if Read found no row, because conceptos is still null at
                        // this point.
                        return conceptos;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ConceptosDA->SelectFirstBy");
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
        /// Returns all rows for the text: an empty list when nothing matches, null on error. Unlike
        /// SelectByConcepto it has a single try, so an exception thrown in the catch or finally
        /// escapes to the caller.
        /// </summary>
        public static List<Conceptos> SelectBy(string concepto)
        {
            SqlDataReader dr = null;
            
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmm = new SqlCommand())
                    {
                        cnn.Open();
                        List<Conceptos> list = new List<Conceptos>();

                        cmm.Connection = cnn;
                        cmm.CommandType = CommandType.StoredProcedure;
                        cmm.CommandText = "proc_ConceptosLoadDynamically";
                        cmm.CommandTimeout = 90;

                        cmm.Parameters.AddWithValue("@Id", DBNull.Value);
                        cmm.Parameters.AddWithValue("@Concepto", concepto);
                        cmm.Parameters.AddWithValue("@Gravado", DBNull.Value);
                        cmm.Parameters.AddWithValue("@Iva", DBNull.Value);
                        cmm.Parameters.AddWithValue("@IdTipoDeCambio", DBNull.Value);

                        dr = cmm.ExecuteReader();
                        // One Conceptos is created per row, and rows are appended in the order the
                        // procedure returns them.
                        while (dr.Read())
                        {
                            Conceptos conceptos = new Conceptos();

                                if (!Convert.IsDBNull(dr["Id"]))
                                {
                                    conceptos.Id = Convert.ToInt32(dr["Id"]);
                                }
                                if (!Convert.IsDBNull(dr["Concepto"]))
                                {
                                    conceptos.Concepto = dr["Concepto"].ToString();
                                }
                                if (!Convert.IsDBNull(dr["Gravado"]))
                                {
                                    conceptos.Gravado = Convert.ToInt32(dr["Gravado"]);
                                }
                                if (!Convert.IsDBNull(dr["Iva"]))
                                {
                                    conceptos.Iva = Convert.ToDecimal(dr["Iva"]);
                                }
                                if (!Convert.IsDBNull(dr["IdTipoDeCambio"]))
                                {
                                    conceptos.IdTipoDeCambio = Convert.ToInt32(dr["IdTipoDeCambio"]);
                                }
                            list.Add(conceptos);
                        }

                        // The list is complete only once Read returns false. Returning from inside
                        // the using blocks disposes the connection before finally closes the
                        // reader.
                        return list;
                    }
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ConceptosDA->SelectBy");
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
        /// Same contract as ExistByConcepto: true when at least one row comes back for the text,
        /// and also true on any exception, while false means the query ran and matched nothing.
        /// </summary>
        public static bool ExistBy(string concepto)
        {
            SqlDataReader dr = null;
            
            try
            {
                try
                {
                    using (SqlConnection cnn = Configuracion.Connection)
                    {
                        using (SqlCommand cmm = new SqlCommand())
                        {
                            cnn.Open();
                            List<Conceptos> list = new List<Conceptos>();

                            cmm.Connection = cnn;
                            cmm.CommandType = CommandType.StoredProcedure;
                            cmm.CommandText = "proc_ConceptosLoadDynamically";
                            cmm.CommandTimeout = 90;

                            cmm.Parameters.AddWithValue("@Id", DBNull.Value);
                            cmm.Parameters.AddWithValue("@Concepto", concepto);
                            cmm.Parameters.AddWithValue("@Gravado", DBNull.Value);
                            cmm.Parameters.AddWithValue("@Iva", DBNull.Value);
                            cmm.Parameters.AddWithValue("@IdTipoDeCambio", DBNull.Value);

                            dr = cmm.ExecuteReader();
                            // Only the presence of a first row matters here. Its columns are never
                            // read.
                            if (dr.Read())
                            {
                                return true;
                            }
                            else
                                return false;
                        }
                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "ConceptosDA->ExistByConceptos");
                    // Errors are logged, shown in a message box and reported as true.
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
                MyLog.getLog().Error("Error:" + ex.Message);
                return true;
            }

        }
        /// <summary>
        /// Select All records
        /// </summary>
        public static List<Conceptos> SelectAll()
        {
            // The reader sits outside the try so the finally block can close it whether the loop
            // finishes or throws.
            SqlDataReader dr = null;
            
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmm = new SqlCommand())
                    {
                        // The connection is opened before the list is created, so a failure to
                        // connect returns null rather than an empty list.
                        cnn.Open();
                        List<Conceptos> list = new List<Conceptos>();

                        cmm.Connection = cnn;
                        cmm.CommandType = CommandType.StoredProcedure;
                        // proc_ConceptosLoadAll takes no parameters, so no filters are bound to
                        // this command.
                        cmm.CommandText = "proc_ConceptosLoadAll";
                        cmm.CommandTimeout = 90;

                        dr = cmm.ExecuteReader();
                        // The loop reads until the reader is exhausted, creating one object per
                        // row. An empty table yields an empty list.
                        while (dr.Read())
                        {
                            Conceptos conceptos = new Conceptos();

                                // Each column gets the same DBNull guard as the other readers, so
                                // NULL columns keep their constructor defaults.
                                if (!Convert.IsDBNull(dr["Id"]))
                                {
                                    conceptos.Id = Convert.ToInt32(dr["Id"]);
                                }
                                if (!Convert.IsDBNull(dr["Concepto"]))
                                {
                                    conceptos.Concepto = dr["Concepto"].ToString();
                                }
                                if (!Convert.IsDBNull(dr["Gravado"]))
                                {
                                    conceptos.Gravado = Convert.ToInt32(dr["Gravado"]);
                                }
                                if (!Convert.IsDBNull(dr["Iva"]))
                                {
                                    conceptos.Iva = Convert.ToDecimal(dr["Iva"]);
                                }
                                if (!Convert.IsDBNull(dr["IdTipoDeCambio"]))
                                {
                                    conceptos.IdTipoDeCambio = Convert.ToInt32(dr["IdTipoDeCambio"]);
                                }
                            list.Add(conceptos);
                        }

                        return list;
                    }
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ConceptosDA->SelectAll");
                // Null here means the read failed. The success path always returns a list, even
                // when it is empty.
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
        /// Delete record in database
        /// </summary>
        public static int ConceptosDeleteById(int id)
        {
            // Returns the row count from proc_ConceptosDelete, typically 1 when the key existed
            // and 0 when it did not, or -1 on error. As with ConceptosUpDate, -1 is also what
            // SqlCommand reports if the procedure suppresses row counts.
            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmm = new SqlCommand())
                    {
                        cnn.Open();
                        cmm.Connection = cnn;
                        cmm.CommandType = CommandType.StoredProcedure;
                        cmm.CommandText = "proc_ConceptosDelete";
                        cmm.CommandTimeout = 90;

                        // Only the key is sent, so deleting a missing id does not throw here. The
                        // outcome shows up in the returned count.
                        cmm.Parameters.AddWithValue("@Id", id);
                        return cmm.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" +  ex.Message);
                MessageBox.Show(ex.Message, "ConceptosDA->ConceptosDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Select record from database
        /// </summary>
        /// <returns>Returns a Class Conceptos</returns>
        public static Conceptos ConceptosSelectById(int id)
        {
            SqlDataReader dr = null;

            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmm = new SqlCommand())
                    {

                        cnn.Open();
                        cmm.Connection = cnn;
                        cmm.CommandType = CommandType.StoredProcedure;
                        // The lookup goes by key through proc_ConceptosLoadByPrimaryKey rather
                        // than by text.
                        cmm.CommandText = "proc_ConceptosLoadByPrimaryKey";
                        cmm.CommandTimeout = 90;

                        cmm.Parameters.AddWithValue("@Id", id);
                        dr = cmm.ExecuteReader();

                        // Only the first row is read. When the key matches nothing, the else
                        // branch returns null, which is also what the catch returns on error.
                        if (dr.Read())
                        {
                            Conceptos conceptos = new Conceptos();


                            // Each column is converted only when it is not DBNull. For example, an
                            // Iva of 16.00 becomes decimal 16.00, and a NULL IdTipoDeCambio keeps
                            // its default.
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                conceptos.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["Concepto"]))
                            {
                                conceptos.Concepto = dr["Concepto"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Gravado"]))
                            {
                                conceptos.Gravado = Convert.ToInt32(dr["Gravado"]);
                            }
                            if (!Convert.IsDBNull(dr["Iva"]))
                            {
                                conceptos.Iva = Convert.ToDecimal(dr["Iva"]);
                            }
                            if (!Convert.IsDBNull(dr["IdTipoDeCambio"]))
                            {
                                conceptos.IdTipoDeCambio = Convert.ToInt32(dr["IdTipoDeCambio"]);
                            }

                            // Returning here from inside the using blocks disposes the connection
                            // before finally closes the reader.
                            return conceptos;
                        }
                        else
                            return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ConceptosDA->Conceptos");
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
        /// Exist record from database
        /// </summary>
        public static bool ExistById(int id)
        {
            // The reader is kept outside the try so finally can close it. It stays null if
            // ExecuteReader was never reached.
            SqlDataReader dr = null;

            try
            {
                using (SqlConnection cnn = Configuracion.Connection)
                {
                    using (SqlCommand cmm = new SqlCommand())
                    {

                        cnn.Open();
                        cmm.Connection = cnn;
                        cmm.CommandType = CommandType.StoredProcedure;
                        // Uses the same key lookup as ConceptosSelectById but ignores every
                        // column.
                        cmm.CommandText = "proc_ConceptosLoadByPrimaryKey";
                        cmm.CommandTimeout = 90;

                        cmm.Parameters.AddWithValue("@Id", id);
                        dr = cmm.ExecuteReader();

                        // True means the key returned at least one row. False means the query ran
                        // and returned nothing.
                        if (dr.Read())
                        {
                            return true;
                        }
                        else
                            return false;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ConceptosDA->Conceptos");
                // Any exception is logged, shown in a message box and reported as true, so true
                // here can mean either that the row exists or that the check failed.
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
