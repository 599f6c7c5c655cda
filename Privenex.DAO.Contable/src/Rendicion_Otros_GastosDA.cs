/*
 * Provides static insert, update, delete, lookup and existence checks for Rendicion_Otros_Gastos
 * records, all keyed by the folder number string. Each method opens its own connection from
 * Configuracion.Connection, calls one stored procedure with a 90-second timeout and releases the
 * reader, command and connection before returning. Reads map each row column by column into a new
 * DTO and skip NULL columns. Exceptions raised while a procedure runs are logged, shown in a
 * message box and turned into a sentinel: -1 for writes, null for reads and true for existence
 * checks. Callers must test for these values rather than expect an exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace Privenex.DAO.Contable
{
    public static class Rendicion_Otros_GastosDA
    {  
   
        /// <summary>
        /// Inserta un(a) 'Rendicion_Otros_Gastos'
        /// </summary>
        /// <param name="rendicion_otros_gastos">DTO con los datos de 'Rendicion_Otros_Gastos'</param>
        /// <returns>Retorna el valor devuelto por el procedimiento, o -1 si es positivo o hay un error</returns>
        public static int Rendicion_Otros_GastosInsert(Rendicion_Otros_Gastos rendicion_otros_gastos)
        {

            // Every DTO property becomes one input parameter, named after the property, and the
            // procedure's RETURN value decides the result.
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                { 
                    using (SqlCommand command = new SqlCommand())
                    {        
                        
                
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        // The 90-second limit applies to this one execution; a slower procedure
                        // raises a timeout exception, which the catch turns into -1.
                        command.CommandText = "proc_Rendicion_Otros_GastosInsert";
                        command.CommandTimeout = 90;
                        // A null string property such as Carpeta_Numero, Concepto or Observaciones
                        // is passed as a C# null rather than DBNull.Value. SqlClient then sends
                        // the parameter without a value, so the procedure's own default applies or
                        // the call fails into the catch.
                        command.Parameters.AddWithValue("@Carpeta_Numero", rendicion_otros_gastos.Carpeta_Numero);
                        command.Parameters.AddWithValue("@Fecha", rendicion_otros_gastos.Fecha);
                        command.Parameters.AddWithValue("@Numero", rendicion_otros_gastos.Numero);
                        command.Parameters.AddWithValue("@Tipo_Concepto", rendicion_otros_gastos.Tipo_Concepto);
                        command.Parameters.AddWithValue("@Id_Concepto", rendicion_otros_gastos.Id_Concepto);
                        command.Parameters.AddWithValue("@Concepto", rendicion_otros_gastos.Concepto);
                        command.Parameters.AddWithValue("@Total", rendicion_otros_gastos.Total);
                        command.Parameters.AddWithValue("@Observaciones", rendicion_otros_gastos.Observaciones);

                		// The RETURN value is captured through a ReturnValue parameter, which is
                		// filled only after ExecuteNonQuery finishes, so it must be read after the
                		// call and not before.
                		SqlParameter retorno = command.Parameters.Add("@Return", SqlDbType.Int);
						retorno.Direction = ParameterDirection.ReturnValue;
                
                        command.ExecuteNonQuery();
						// Any positive return is logged and collapsed to -1, while zero or a
						// negative value passes through unchanged. For example, a RETURN of 7
						// yields -1, 0 yields 0 and -4 yields -4. A procedure that returns -1
						// itself gives the same result as a caught exception.
						if (Convert.ToInt32(retorno.Value) > 0)
						{
							MyLog.getLog().Error("Error");
							return -1;
						}
						else
                        {
							return Convert.ToInt32(retorno.Value);                           
                        }

                    }
                        
                }
                
            }
            catch (Exception e)
            {
                // Connection, parameter and procedure errors all end here; the dialog title names
                // the class and method, and the caller gets -1.
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "Rendicion_Otros_GastosDA->Rendicion_Otros_GastosInsert");
                return -1;
            }
        }

        /// <summary>
        /// Actualiza un(a) 'Rendicion_Otros_Gastos'
        /// </summary>
        /// <param name="rendicion_otros_gastos">DTO con los datos de 'Rendicion_Otros_Gastos'</param>
        /// <returns>Retorna el número de filas afectadas</returns>
        public static int Rendicion_Otros_GastosUpDate(Rendicion_Otros_Gastos rendicion_otros_gastos)
        {

            // Sends the same eight parameters as the insert and returns the row count from
            // ExecuteNonQuery, for example 1 when one row changed and 0 when the procedure changed
            // none.
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                { 
                    using (SqlCommand command = new SqlCommand())
                    {        
                        
                
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_Rendicion_Otros_GastosUpdate";
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@Carpeta_Numero", rendicion_otros_gastos.Carpeta_Numero);
                        command.Parameters.AddWithValue("@Fecha", rendicion_otros_gastos.Fecha);
                        command.Parameters.AddWithValue("@Numero", rendicion_otros_gastos.Numero);
                        command.Parameters.AddWithValue("@Tipo_Concepto", rendicion_otros_gastos.Tipo_Concepto);
                        command.Parameters.AddWithValue("@Id_Concepto", rendicion_otros_gastos.Id_Concepto);
                        command.Parameters.AddWithValue("@Concepto", rendicion_otros_gastos.Concepto);
                        command.Parameters.AddWithValue("@Total", rendicion_otros_gastos.Total);
                        command.Parameters.AddWithValue("@Observaciones", rendicion_otros_gastos.Observaciones);
       
                
                        // ExecuteNonQuery also gives -1 when the procedure reports no row count,
                        // so -1 from this method does not by itself prove an exception.
                        return command.ExecuteNonQuery();
                    }
                        
                }
                
            }
            catch (Exception e)
            {
                // A failure is shown to the user and logged; -1 is returned in place of a row
                // count.
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "Rendicion_Otros_GastosDA->Rendicion_Otros_GastosUpDate");
                return -1;
            }
        }

        /// <summary>
        /// Obtiene un(a) 'Lista de Rendicion_Otros_Gastos'
        /// </summary> 
        /// <param name="carpeta_numero">Número de carpeta.</param>
        /// <returns>Lista de DTO de Rendicion_Otros_Gastos</returns>
        public static List<Rendicion_Otros_Gastos> SelectByCarpeta_Numero(string carpeta_numero)
        {
            // This outer try only catches what escapes the inner try/finally, so any failure
            // inside still ends as null for the caller.
            try
            {
                // Still null if opening the connection or executing the procedure failed; the
                // finally skips closing it in that case.
                SqlDataReader dataReader = null;

                try
                {
                    using (SqlConnection connection = Configuracion.Connection)
                    {

                        using (SqlCommand command = new SqlCommand())
                        {
                            connection.Open();
                            List<Rendicion_Otros_Gastos> rendicion_otros_gastosList = new List<Rendicion_Otros_Gastos>();	

                            command.Connection = connection;
                            command.CommandType = System.Data.CommandType.StoredProcedure;
                            // This is a different procedure from the dynamic loader used by
                            // SelectBy. The columns it returns must include all eight names mapped
                            // below, or reading a missing one throws and the whole call returns
                            // null.
                            command.CommandText = "sp_Rendicion_Otros_Gastos_Consulta_SG";
                            command.CommandTimeout = 90;

                            command.Parameters.AddWithValue("@Carpeta_Numero", carpeta_numero);


                            dataReader = command.ExecuteReader();

                            while (dataReader.Read())
                            {
                                Rendicion_Otros_Gastos rendicion_otros_gastos = new Rendicion_Otros_Gastos();
							
								// NULL columns leave the DTO defaults in place: null strings, zero
								// decimals and a Fecha equal to the moment the object was built.
								if(!Convert.IsDBNull(dataReader["Carpeta_Numero"]))
									rendicion_otros_gastos.Carpeta_Numero = dataReader["Carpeta_Numero"].ToString();
								if(!Convert.IsDBNull(dataReader["Fecha"]))
									rendicion_otros_gastos.Fecha = Convert.ToDateTime(dataReader["Fecha"]);
								if(!Convert.IsDBNull(dataReader["Numero"]))
									rendicion_otros_gastos.Numero = Convert.ToDecimal(dataReader["Numero"]);
								if(!Convert.IsDBNull(dataReader["Tipo_Concepto"]))
									rendicion_otros_gastos.Tipo_Concepto = Convert.ToDecimal(dataReader["Tipo_Concepto"]);
								if(!Convert.IsDBNull(dataReader["Id_Concepto"]))
									rendicion_otros_gastos.Id_Concepto = Convert.ToDecimal(dataReader["Id_Concepto"]);
								if(!Convert.IsDBNull(dataReader["Concepto"]))
									rendicion_otros_gastos.Concepto = dataReader["Concepto"].ToString();
								if(!Convert.IsDBNull(dataReader["Total"]))
									rendicion_otros_gastos.Total = Convert.ToDecimal(dataReader["Total"]);
								if(!Convert.IsDBNull(dataReader["Observaciones"]))
									rendicion_otros_gastos.Observaciones = dataReader["Observaciones"].ToString();
                            
                                rendicion_otros_gastosList.Add(rendicion_otros_gastos);
                            }

                            // Returned from inside the using blocks: the command and connection
                            // are disposed as control leaves them, and the finally then closes the
                            // reader.
                            return rendicion_otros_gastosList;
                        }

                    }

                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error:" + e.Message);
                    MessageBox.Show(e.Message, "Rendicion_Otros_GastosDA->SelectByRendicion_Otros_Gastos");
                    return null;
                }
                finally
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Handles only errors that escape the finally, such as one raised while closing
                // the reader; it logs them without a dialog.
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }
        
        /// <summary>
        /// Indica si existe algún(a) 'Rendicion_Otros_Gastos' para la carpeta
        /// </summary> 
        /// <param name="carpeta_numero">Número de carpeta.</param>
        /// <returns>true si existe o si hubo un error</returns>
        public static bool ExistByCarpeta_Numero(string carpeta_numero)
        {
            // Asks the dynamic loader for the folder's rows with every other filter sent as
            // DBNull.Value, and answers only from whether a first row can be read; no column is
            // mapped.
            try
            {
                SqlDataReader dataReader = null;

                try
                {
                    using (SqlConnection connection = Configuracion.Connection) 
                    { 

                        using (SqlCommand command = new SqlCommand())
                        {
                            connection.Open();

							List<Rendicion_Otros_Gastos> rendicion_otros_gastosList = new List<Rendicion_Otros_Gastos>();	

                            command.Connection = connection;
                            command.CommandType = System.Data.CommandType.StoredProcedure;
                            command.CommandText = "proc_Rendicion_Otros_GastosLoadDynamically";
                            command.CommandTimeout = 90;

                            command.Parameters.AddWithValue("@Carpeta_Numero", carpeta_numero);
							// DBNull.Value, unlike a C# null, is sent as an explicit SQL NULL, so
							// each of these parameters reaches the procedure with a value.
							command.Parameters.AddWithValue("@Fecha", System.DBNull.Value);
							command.Parameters.AddWithValue("@Numero", System.DBNull.Value);
							command.Parameters.AddWithValue("@Tipo_Concepto", System.DBNull.Value);
							command.Parameters.AddWithValue("@Id_Concepto", System.DBNull.Value);
							command.Parameters.AddWithValue("@Concepto", System.DBNull.Value);
							command.Parameters.AddWithValue("@Total", System.DBNull.Value);
							command.Parameters.AddWithValue("@Observaciones", System.DBNull.Value);

        
                            dataReader = command.ExecuteReader();

                            // Read advances only to the first row, so one matching record or
                            // hundreds both give true.
                            if (dataReader.Read())
                            {                             
                                return true;
                            }
                            else
                            {   return false;
                            }
                        }

                    }
                
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error:" + e.Message);
                    MessageBox.Show(e.Message, "Rendicion_Otros_GastosDA->ExistByRendicion_Otros_Gastos");
                    // An error returns true, the same value as a found record, so the result alone
                    // cannot tell an existing record from a failure; the log entry and the dialog
                    // are the only signs.
                    return true;
                }
                finally
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // Errors that escape the finally also give true, but without a dialog.
                return true;
            }
        }
 
        
        /// <summary>
        /// Obtiene un(a) 'Lista de Rendicion_Otros_Gastos'
        /// </summary> 
        /// <param name="carpeta_numero">Número de carpeta.</param>
        /// <returns>Lista de DTO de Rendicion_Otros_Gastos</returns>
        public static List<Rendicion_Otros_Gastos> SelectBy(string carpeta_numero)
        {
            // Runs the same query as ExistByCarpeta_Numero but maps every row into a list. There
            // is no outer try, so an exception thrown by Close in the finally reaches the caller
            // instead of becoming null.
            SqlDataReader dataReader = null;

            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {

                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        // Created before any row is read, so a folder with no rows yields an empty
                        // list rather than null.
                        List<Rendicion_Otros_Gastos> rendicion_otros_gastosList = new List<Rendicion_Otros_Gastos>();	

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_Rendicion_Otros_GastosLoadDynamically";
                        command.CommandTimeout = 90;

                        command.Parameters.AddWithValue("@Carpeta_Numero", carpeta_numero);
						command.Parameters.AddWithValue("@Fecha", System.DBNull.Value);
						command.Parameters.AddWithValue("@Numero", System.DBNull.Value);
						command.Parameters.AddWithValue("@Tipo_Concepto", System.DBNull.Value);
						command.Parameters.AddWithValue("@Id_Concepto", System.DBNull.Value);
						command.Parameters.AddWithValue("@Concepto", System.DBNull.Value);
						command.Parameters.AddWithValue("@Total", System.DBNull.Value);
						command.Parameters.AddWithValue("@Observaciones", System.DBNull.Value);

        
                        dataReader = command.ExecuteReader();

                        while (dataReader.Read())
                        {
                            Rendicion_Otros_Gastos rendicion_otros_gastos = new Rendicion_Otros_Gastos();
							
							// The same column-by-column mapping as SelectByCarpeta_Numero. A
							// non-DBNull value that cannot convert, such as text in Total, throws,
							// and the partly built list is discarded for null.
							if(!Convert.IsDBNull(dataReader["Carpeta_Numero"]))
								rendicion_otros_gastos.Carpeta_Numero = dataReader["Carpeta_Numero"].ToString();
							if(!Convert.IsDBNull(dataReader["Fecha"]))
								rendicion_otros_gastos.Fecha = Convert.ToDateTime(dataReader["Fecha"]);
							if(!Convert.IsDBNull(dataReader["Numero"]))
								rendicion_otros_gastos.Numero = Convert.ToDecimal(dataReader["Numero"]);
							if(!Convert.IsDBNull(dataReader["Tipo_Concepto"]))
								rendicion_otros_gastos.Tipo_Concepto = Convert.ToDecimal(dataReader["Tipo_Concepto"]);
							if(!Convert.IsDBNull(dataReader["Id_Concepto"]))
								rendicion_otros_gastos.Id_Concepto = Convert.ToDecimal(dataReader["Id_Concepto"]);
							if(!Convert.IsDBNull(dataReader["Concepto"]))
								rendicion_otros_gastos.Concepto = dataReader["Concepto"].ToString();
							if(!Convert.IsDBNull(dataReader["Total"]))
								rendicion_otros_gastos.Total = Convert.ToDecimal(dataReader["Total"]);
							if(!Convert.IsDBNull(dataReader["Observaciones"]))
								rendicion_otros_gastos.Observaciones = dataReader["Observaciones"].ToString();
                            
                            rendicion_otros_gastosList.Add(rendicion_otros_gastos);
                        }

                        return rendicion_otros_gastosList;
                    }
                }
                
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "Rendicion_Otros_GastosDA->SelectBy");
                return null;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }
        
        /// <summary>
        /// Obtiene un(a) 'Lista de Rendicion_Otros_Gastos'
        /// </summary> 
        /// <returns>Lista de DTO de Rendicion_Otros_Gastos</returns>
        public static List<Rendicion_Otros_Gastos> SelectBy(string carpeta_numero, DateTime fecha, decimal numero, decimal tipo_concepto, decimal id_concepto, string concepto, decimal total, string observaciones)
        {
            // Sends every argument as a filter to the dynamic loader. A value-type argument is
            // always sent as a value and never as SQL NULL: passing numero 0 sends 0, and fecha is
            // sent with its full time of day.
            SqlDataReader dataReader = null;

            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {

                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        List<Rendicion_Otros_Gastos> rendicion_otros_gastosList = new List<Rendicion_Otros_Gastos>();	

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_Rendicion_Otros_GastosLoadDynamically";
                        command.CommandTimeout = 90;

                        command.Parameters.AddWithValue("@Carpeta_Numero", carpeta_numero);
						// Because fecha is a DateTime, it cannot express "no date", unlike the
						// DBNull.Value used for @Fecha in the single-argument overload.
						command.Parameters.AddWithValue("@Fecha", fecha);
						command.Parameters.AddWithValue("@Numero", numero);
						command.Parameters.AddWithValue("@Tipo_Concepto", tipo_concepto);
						command.Parameters.AddWithValue("@Id_Concepto", id_concepto);
						// A null concepto or observaciones is passed as a C# null rather than
						// DBNull.Value, so SqlClient sends it without a value, unlike the explicit
						// SQL NULLs in the single-argument overload.
						command.Parameters.AddWithValue("@Concepto", concepto);
						command.Parameters.AddWithValue("@Total", total);
						command.Parameters.AddWithValue("@Observaciones", observaciones);

        
                        dataReader = command.ExecuteReader();

                        while (dataReader.Read())
                        {
                            Rendicion_Otros_Gastos rendicion_otros_gastos = new Rendicion_Otros_Gastos();
							
							if(!Convert.IsDBNull(dataReader["Carpeta_Numero"]))
								rendicion_otros_gastos.Carpeta_Numero = dataReader["Carpeta_Numero"].ToString();
							if(!Convert.IsDBNull(dataReader["Fecha"]))
								rendicion_otros_gastos.Fecha = Convert.ToDateTime(dataReader["Fecha"]);
							if(!Convert.IsDBNull(dataReader["Numero"]))
								rendicion_otros_gastos.Numero = Convert.ToDecimal(dataReader["Numero"]);
							if(!Convert.IsDBNull(dataReader["Tipo_Concepto"]))
								rendicion_otros_gastos.Tipo_Concepto = Convert.ToDecimal(dataReader["Tipo_Concepto"]);
							if(!Convert.IsDBNull(dataReader["Id_Concepto"]))
								rendicion_otros_gastos.Id_Concepto = Convert.ToDecimal(dataReader["Id_Concepto"]);
							if(!Convert.IsDBNull(dataReader["Concepto"]))
								rendicion_otros_gastos.Concepto = dataReader["Concepto"].ToString();
							if(!Convert.IsDBNull(dataReader["Total"]))
								rendicion_otros_gastos.Total = Convert.ToDecimal(dataReader["Total"]);
							if(!Convert.IsDBNull(dataReader["Observaciones"]))
								rendicion_otros_gastos.Observaciones = dataReader["Observaciones"].ToString();
                            
                            rendicion_otros_gastosList.Add(rendicion_otros_gastos);
                        }

                        return rendicion_otros_gastosList;
                    }
                }
                
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "Rendicion_Otros_GastosDA->SelectBy");
                return null;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }
        /// <summary>
        /// Obtiene un(a) 'Lista de Rendicion_Otros_Gastos'
        /// </summary> 
        /// <returns>Lista de DTO de Rendicion_Otros_Gastos</returns>
        public static List<Rendicion_Otros_Gastos> SelectAll()
        {
            // Calls the load-all procedure with no parameters and holds every returned row in
            // memory as one list; null means an exception was caught.
            SqlDataReader dataReader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        List<Rendicion_Otros_Gastos> rendicion_otros_gastosList = new List<Rendicion_Otros_Gastos>();

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_Rendicion_Otros_GastosLoadAll";
                        command.CommandTimeout = 90;
                        // No parameters are added, so the procedure runs with only its own
                        // defaults.
                        dataReader = command.ExecuteReader();

                        while (dataReader.Read())
                        {
                            Rendicion_Otros_Gastos rendicion_otros_gastos = new Rendicion_Otros_Gastos();
							
							if(!Convert.IsDBNull(dataReader["Carpeta_Numero"]))
								rendicion_otros_gastos.Carpeta_Numero = dataReader["Carpeta_Numero"].ToString();
							if(!Convert.IsDBNull(dataReader["Fecha"]))
								rendicion_otros_gastos.Fecha = Convert.ToDateTime(dataReader["Fecha"]);
							if(!Convert.IsDBNull(dataReader["Numero"]))
								rendicion_otros_gastos.Numero = Convert.ToDecimal(dataReader["Numero"]);
							if(!Convert.IsDBNull(dataReader["Tipo_Concepto"]))
								rendicion_otros_gastos.Tipo_Concepto = Convert.ToDecimal(dataReader["Tipo_Concepto"]);
							if(!Convert.IsDBNull(dataReader["Id_Concepto"]))
								rendicion_otros_gastos.Id_Concepto = Convert.ToDecimal(dataReader["Id_Concepto"]);
							if(!Convert.IsDBNull(dataReader["Concepto"]))
								rendicion_otros_gastos.Concepto = dataReader["Concepto"].ToString();
							if(!Convert.IsDBNull(dataReader["Total"]))
								rendicion_otros_gastos.Total = Convert.ToDecimal(dataReader["Total"]);
							if(!Convert.IsDBNull(dataReader["Observaciones"]))
								rendicion_otros_gastos.Observaciones = dataReader["Observaciones"].ToString();
                            rendicion_otros_gastosList.Add(rendicion_otros_gastos);
                        }
                        return rendicion_otros_gastosList;
                    }
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "Rendicion_Otros_GastosDA->SelectAll");
                return null;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }

        /// <summary>
        /// Elimina un(a) 'Rendicion_Otros_Gastos'
        /// </summary>
        /// <returns>Retorna el número de filas afectadas</returns>
        public static int Rendicion_Otros_GastosDeleteById(string carpeta_numero)
        {

            // Deletes by folder number only, so every row the procedure removes for that folder
            // counts in the result: the affected count, 0 when none, or -1 after a caught
            // exception.
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {    
                        
                
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_Rendicion_Otros_GastosDelete";
                        command.Parameters.AddWithValue("@Carpeta_Numero", carpeta_numero);
                        // The timeout is set after the parameter is added, which is harmless,
                        // since both need only be in place before ExecuteNonQuery.
                        command.CommandTimeout = 90;

                        return command.ExecuteNonQuery();
                    }
                        
                }
                
            }
            catch (Exception e)
            {
                // Errors are logged and shown, and -1 is returned instead of a row count.
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "Rendicion_Otros_GastosDA->Rendicion_Otros_GastosDeleteById");
                return -1;
            }
        }
      
        /// <summary>
        /// Obtiene un(a) 'Rendicion_Otros_Gastos'
        /// </summary> 
        /// <returns>DTO de Rendicion_Otros_Gastos</returns>
        public static Rendicion_Otros_Gastos Rendicion_Otros_GastosSelectById(string carpeta_numero)
        {
            // Only the first row of the folder is mapped.
            SqlDataReader dataReader = null;

            // The result is null both when the folder has no rows and when an exception is caught,
            // so null alone does not tell the two cases apart.
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {

                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_Rendicion_Otros_GastosLoadByPrimaryKey";
                        command.Parameters.AddWithValue("@Carpeta_Numero", carpeta_numero);
                        command.CommandTimeout = 90;
        
                        dataReader = command.ExecuteReader();

                        if (dataReader.Read())
                        {
                               Rendicion_Otros_Gastos rendicion_otros_gastos = new Rendicion_Otros_Gastos();
								
								if(!Convert.IsDBNull(dataReader["Carpeta_Numero"]))
									rendicion_otros_gastos.Carpeta_Numero = dataReader["Carpeta_Numero"].ToString();
								if(!Convert.IsDBNull(dataReader["Fecha"]))
									rendicion_otros_gastos.Fecha = Convert.ToDateTime(dataReader["Fecha"]);
								if(!Convert.IsDBNull(dataReader["Numero"]))
									rendicion_otros_gastos.Numero = Convert.ToDecimal(dataReader["Numero"]);
								if(!Convert.IsDBNull(dataReader["Tipo_Concepto"]))
									rendicion_otros_gastos.Tipo_Concepto = Convert.ToDecimal(dataReader["Tipo_Concepto"]);
								if(!Convert.IsDBNull(dataReader["Id_Concepto"]))
									rendicion_otros_gastos.Id_Concepto = Convert.ToDecimal(dataReader["Id_Concepto"]);
								if(!Convert.IsDBNull(dataReader["Concepto"]))
									rendicion_otros_gastos.Concepto = dataReader["Concepto"].ToString();
								if(!Convert.IsDBNull(dataReader["Total"]))
									rendicion_otros_gastos.Total = Convert.ToDecimal(dataReader["Total"]);
								if(!Convert.IsDBNull(dataReader["Observaciones"]))
									rendicion_otros_gastos.Observaciones = dataReader["Observaciones"].ToString();
                            // Returning inside the using blocks still runs the finally, so the
                            // reader, command and connection are all released.
                            return rendicion_otros_gastos;
                        }
                        else
                        {
                            return null;
                        }
                    }

                }
                
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "Rendicion_Otros_GastosDA->Rendicion_Otros_Gastos");
                return null;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }

        /// <summary>
        /// Indica si existe un(a) 'Rendicion_Otros_Gastos'
        /// </summary> 
        /// <returns>true si existe o si hubo un error</returns>
        public static bool ExistById(string carpeta_numero)
        {
            // Uses the same primary-key procedure as Rendicion_Otros_GastosSelectById but reads no
            // columns; the answer depends only on whether a first row exists.
            SqlDataReader dataReader = null;

            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {

                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();

                        command.Connection = connection;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "proc_Rendicion_Otros_GastosLoadByPrimaryKey";
                        command.Parameters.AddWithValue("@Carpeta_Numero", carpeta_numero);
                        command.CommandTimeout = 90;
        
                        dataReader = command.ExecuteReader();

                        // A single readable row is enough for true; any further rows are never
                        // read.
                        if (dataReader.Read())
                        {
                               
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }

                }
                
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "Rendicion_Otros_GastosDA->Rendicion_Otros_Gastos");
                // As in ExistByCarpeta_Numero, a caught error returns true, so true alone cannot
                // confirm that a record exists.
                return true;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }


    }
}
