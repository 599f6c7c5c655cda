/*
 * Reads and writes rows of the MailPresupuestoConceptos table through SQL Server stored
 * procedures, copying each row into or out of a MailPresupuestoConceptos object. Each method gets
 * its connection from Configuracion.Connection, runs one stored procedure with a ten-second
 * command timeout, and disposes the connection and command through using blocks. The read methods
 * map rows the same way: a column is copied only when it is not DBNull. Exceptions raised while
 * running a command are caught, logged through MyLog and usually shown in a Windows Forms message
 * box, then turned into a result of -1, null or true, depending on the method. The class has no
 * fields, so calls share no state and need no particular order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento
{
	/// <summary>
	/// Summary description for MailPresupuestoConceptosDA.
	/// </summary>
	public static class MailPresupuestoConceptosDA
	{
		
		/// <summary>
		/// Inserta un registro MailPresupuestoConceptos en la base de datos.
		/// </summary>
		/// <param name="mailpresupuestoconceptos">Valor que mapea la tabla MailPresupuestoConceptos en la base de datos</param>	
		/// <returns>identificador generado en la base de datos.</returns>	
		public static int MailPresupuestoConceptosInsert(MailPresupuestoConceptos mailpresupuestoconceptos)
		{
			// Returns the new Id on success and -1 on failure. Failure means either the procedure
			// signals an error through its return code or an exception is thrown, so callers must
			// treat -1 as failure, not as an identifier.
			try
			{
				// The connection and command are disposed when this block exits, including on the
				// early return below.
				using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					cnn.Open();
					cmd.Connection = cnn;
					cmd.CommandType = CommandType.StoredProcedure;
			
					cmd.CommandText = "proc_MailPresupuestoConceptosInsert";
					// CommandTimeout is in seconds; a call that runs past 10 seconds throws a
					// SqlException, which the catch below turns into -1.
					cmd.CommandTimeout = 10; 
				    // @Id is an output parameter with no input value; the procedure fills it with
				    // the generated key, which is read back after execution.
				    SqlParameter parameterid = cmd.Parameters.Add("@Id", SqlDbType.Int);
					parameterid.Direction = ParameterDirection.Output;
					// AddWithValue infers each SQL type from the .NET type of the property; the
					// values are sent as they are, with no checks in this method.
					cmd.Parameters.AddWithValue("@IdPresupuestoMail",mailpresupuestoconceptos.IdPresupuestoMail);
					cmd.Parameters.AddWithValue("@Conceptos",mailpresupuestoconceptos.Conceptos);
					cmd.Parameters.AddWithValue("@ValorP",mailpresupuestoconceptos.ValorP);
					cmd.Parameters.AddWithValue("@ValorD",mailpresupuestoconceptos.ValorD);
					cmd.Parameters.AddWithValue("@Pesos",mailpresupuestoconceptos.Pesos);
					cmd.Parameters.AddWithValue("@Gravado",mailpresupuestoconceptos.Gravado);
					cmd.Parameters.AddWithValue("@Iva",mailpresupuestoconceptos.Iva);
					cmd.Parameters.AddWithValue("@ValorNetoP",mailpresupuestoconceptos.ValorNetoP);
					cmd.Parameters.AddWithValue("@ValorIvaP",mailpresupuestoconceptos.ValorIvaP);
					cmd.Parameters.AddWithValue("@ValorNetoD",mailpresupuestoconceptos.ValorNetoD);
					cmd.Parameters.AddWithValue("@ValorIvaD",mailpresupuestoconceptos.ValorIvaD);
					cmd.Parameters.AddWithValue("@IdTipoDeCambio",mailpresupuestoconceptos.IdTipoDeCambio);
				    // The ReturnValue parameter receives the integer the procedure gives with
				    // RETURN, separate from the output @Id.
				    SqlParameter parameterid2 = cmd.Parameters.Add("@Return", SqlDbType.Int); 
				    parameterid2.Direction = ParameterDirection.ReturnValue;
			
			    cmd.ExecuteNonQuery();
			    // Any positive return code counts as failure. A return of 1 logs "Error" and
			    // yields -1 while leaving the object's Id unchanged; 0 or a negative code falls
			    // through to read the output key.
			    if ( Convert.ToInt32(parameterid2.Value) > 0)
				{
					MyLog.getLog().Error("Error");
					return -1;
				}
				// On success the generated key is written back into the passed object as well as
				// returned, so the caller's instance now carries the stored row's Id.
				mailpresupuestoconceptos.Id = Convert.ToInt32(parameterid.Value);
 				return mailpresupuestoconceptos.Id;
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:"+ex.Message);
				// The modal dialog blocks the calling thread until the user closes it; the caption
				// names the class and method that failed.
				System.Windows.Forms.MessageBox.Show(ex.Message,"MailPresupuestoConceptosDA->MailPresupuestoConceptosInsert");
				return -1;
			}
		}
		
		/// <summary>
		/// Modifica un registro de MailPresupuestoConceptos en la base de datos
		/// </summary>
		/// <param name="mailpresupuestoconceptos">Valor que mapea la tabla MailPresupuestoConceptos en la base de datos</param>	
		/// <returns>El número de filas afectadas.</returns>		
		public static int MailPresupuestoConceptosUpDate( MailPresupuestoConceptos mailpresupuestoconceptos)
		{
			// Returns the affected-row count from ExecuteNonQuery, or -1 if any exception occurs.
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					cnn.Open();
			    	cmd.Connection = cnn;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "proc_MailPresupuestoConceptosUpdate";
					cmd.CommandTimeout = 10; 		
					// Here @Id is an ordinary input parameter taken from the object, and it picks
					// which row the procedure changes.
					cmd.Parameters.AddWithValue("@Id",mailpresupuestoconceptos.Id);
					cmd.Parameters.AddWithValue("@IdPresupuestoMail",mailpresupuestoconceptos.IdPresupuestoMail);
					cmd.Parameters.AddWithValue("@Conceptos",mailpresupuestoconceptos.Conceptos);
					cmd.Parameters.AddWithValue("@ValorP",mailpresupuestoconceptos.ValorP);
					cmd.Parameters.AddWithValue("@ValorD",mailpresupuestoconceptos.ValorD);
					cmd.Parameters.AddWithValue("@Pesos",mailpresupuestoconceptos.Pesos);
					cmd.Parameters.AddWithValue("@Gravado",mailpresupuestoconceptos.Gravado);
					cmd.Parameters.AddWithValue("@Iva",mailpresupuestoconceptos.Iva);
					cmd.Parameters.AddWithValue("@ValorNetoP",mailpresupuestoconceptos.ValorNetoP);
					cmd.Parameters.AddWithValue("@ValorIvaP",mailpresupuestoconceptos.ValorIvaP);
					cmd.Parameters.AddWithValue("@ValorNetoD",mailpresupuestoconceptos.ValorNetoD);
					cmd.Parameters.AddWithValue("@ValorIvaD",mailpresupuestoconceptos.ValorIvaD);
					cmd.Parameters.AddWithValue("@IdTipoDeCambio",mailpresupuestoconceptos.IdTipoDeCambio);
					// The value is whatever row count SQL Server reports for the procedure; if the
					// procedure sets NOCOUNT ON, ADO.NET reports -1.
					return cmd.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:"+ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message,"MailPresupuestoConceptosDA->MailPresupuestoConceptosUpDate");
				return -1;
			}
		}
		
		/// <summary>
		/// Devuelve un unico valor del tipo MailPresupuestoConceptos del IdPresupuestoMail.
		/// </summary>
		/// <param name="IdPresupuestoMail">IdPresupuestoMail</param>
		/// <returns>MailPresupuestoConceptos seleccionado</returns>		
		public static MailPresupuestoConceptos SelectFirstByIdPresupuestoMail(int idpresupuestomail)
		{
			// Two nested try blocks. The inner one handles command failures with a log entry and a
			// dialog. The outer one only logs, and sees exceptions that escape the inner catch or
			// its finally, such as a failure while closing the reader.
			try{
				// Declared outside the using blocks so the finally below can still reach it.
				SqlDataReader dr = null;
				// Stays null when the procedure returns no rows, and that null is then returned.
				MailPresupuestoConceptos  col = null;
	
				try
				{
					using (SqlConnection cnn = Configuracion.Connection)
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_MailPresupuestoConceptosLoadDynamically";
						cmd.CommandTimeout = 10; 
						// Every filter except @IdPresupuestoMail is sent as DBNull.Value, so only
						// the mail id carries a value; which rows come back is decided by the
						// procedure.
						cmd.Parameters.AddWithValue("@Id",DBNull.Value);
					    cmd.Parameters.AddWithValue("@IdPresupuestoMail",idpresupuestomail);
					    cmd.Parameters.AddWithValue("@Conceptos",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorP",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorD",DBNull.Value);
					    cmd.Parameters.AddWithValue("@Pesos",DBNull.Value);
					    cmd.Parameters.AddWithValue("@Gravado",DBNull.Value);
					    cmd.Parameters.AddWithValue("@Iva",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorNetoP",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorIvaP",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorNetoD",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorIvaD",DBNull.Value);
					    cmd.Parameters.AddWithValue("@IdTipoDeCambio",DBNull.Value);
				    
						dr = cmd.ExecuteReader();
						// Only the first row is read. If the procedure returns three rows, the one
						// it returns first is mapped and the other two are ignored.
						if( dr.Read())
						{
							
							
						col = new MailPresupuestoConceptos();
						
// Each column is copied only when it is not DBNull; a NULL column leaves the property at whatever
// a new MailPresupuestoConceptos holds.
if(!Convert.IsDBNull(dr["Id"]))  
									{
										col.Id =  Convert.ToInt32(dr["Id"]);
									}
if(!Convert.IsDBNull(dr["IdPresupuestoMail"]))  
									{
										col.IdPresupuestoMail =  Convert.ToInt32(dr["IdPresupuestoMail"]);
									}
if(!Convert.IsDBNull(dr["Conceptos"]))  
									{
										// Conceptos is taken with ToString on the raw column
										// value.
										col.Conceptos =  dr["Conceptos"].ToString();
									}
if(!Convert.IsDBNull(dr["ValorP"]))  
									{
										col.ValorP =  Convert.ToDecimal(dr["ValorP"]);
									}
if(!Convert.IsDBNull(dr["ValorD"]))  
									{
										col.ValorD =  Convert.ToDecimal(dr["ValorD"]);
									}
if(!Convert.IsDBNull(dr["Pesos"]))  
									{
										// Convert.ToInt32 converts whatever numeric or boolean
										// value the column holds, so a bit column gives 0 or 1.
										col.Pesos =  Convert.ToInt32(dr["Pesos"]);
									}
if(!Convert.IsDBNull(dr["Gravado"]))  
									{
										col.Gravado =  Convert.ToInt32(dr["Gravado"]);
									}
if(!Convert.IsDBNull(dr["Iva"]))  
									{
										// Iva and the amount columns go through Convert.ToDecimal,
										// which keeps SQL decimal or money values without
										// floating-point rounding.
										col.Iva =  Convert.ToDecimal(dr["Iva"]);
									}
if(!Convert.IsDBNull(dr["ValorNetoP"]))  
									{
										col.ValorNetoP =  Convert.ToDecimal(dr["ValorNetoP"]);
									}
if(!Convert.IsDBNull(dr["ValorIvaP"]))  
									{
										col.ValorIvaP =  Convert.ToDecimal(dr["ValorIvaP"]);
									}
if(!Convert.IsDBNull(dr["ValorNetoD"]))  
									{
										col.ValorNetoD =  Convert.ToDecimal(dr["ValorNetoD"]);
									}
if(!Convert.IsDBNull(dr["ValorIvaD"]))  
									{
										col.ValorIvaD =  Convert.ToDecimal(dr["ValorIvaD"]);
									}
if(!Convert.IsDBNull(dr["IdTipoDeCambio"]))  
									{
										col.IdTipoDeCambio =  Convert.ToInt32(dr["IdTipoDeCambio"]);
									}
						}
					}
				}
				catch (Exception ex)
				{
					MyLog.getLog().Error("Error:"+ex.Message);
					System.Windows.Forms.MessageBox.Show(ex.Message,"MailPresupuestoConceptosDA->SelectFirstByMailPresupuestoConceptos");
					// Failure returns null, the same value as the case where no row is found.
					return null;
				}
				finally
				{
					// This finally runs after the using blocks have already disposed the command
					// and connection. The null check covers failures that happen before
					// ExecuteReader assigns the reader.
					if ( dr != null)
					{
						dr.Close();
					}
				}
				// Reached only when no exception occurred: either the mapped first row or null
				// when the result was empty.
				return col ;
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:"+ex.Message);
				// The outer handler returns null without showing a dialog.
				return null;
			}
		}
		/// <summary>
		/// Devuelve una colección de MailPresupuestoConceptos del IdPresupuestoMail.
		/// </summary>
		/// <param name="IdPresupuestoMail">IdPresupuestoMail</param>
		/// <returns>Colección de MailPresupuestoConceptos seleccionados</returns>		
		public static List<MailPresupuestoConceptos> SelectByIdPresupuestoMail(int idpresupuestomail)
		{
			// Builds a list of every row the filtered procedure returns for the given mail id. An
			// empty result gives an empty list, while any exception gives null.
			try
			{
				SqlDataReader dr = null;

				try
				{
					using (SqlConnection cnn = Configuracion.Connection)
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
			
				    	// The list exists before the command runs, so a result with zero rows
				    	// still returns an empty list rather than null.
				    	List<MailPresupuestoConceptos> tCol = new List<MailPresupuestoConceptos>();
                        cmd.Connection = cnn;
					    cmd.CommandType = CommandType.StoredProcedure;
					    cmd.CommandText = "proc_MailPresupuestoConceptosLoadDynamically";
					    cmd.CommandTimeout = 10; 
					    cmd.Parameters.AddWithValue("@Id",DBNull.Value);
					    // The argument shape matches SelectFirstByIdPresupuestoMail: the mail id
					    // is set and every other filter is DBNull.Value.
					    cmd.Parameters.AddWithValue("@IdPresupuestoMail",idpresupuestomail);
					    cmd.Parameters.AddWithValue("@Conceptos",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorP",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorD",DBNull.Value);
					    cmd.Parameters.AddWithValue("@Pesos",DBNull.Value);
					    cmd.Parameters.AddWithValue("@Gravado",DBNull.Value);
					    cmd.Parameters.AddWithValue("@Iva",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorNetoP",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorIvaP",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorNetoD",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorIvaD",DBNull.Value);
					    cmd.Parameters.AddWithValue("@IdTipoDeCambio",DBNull.Value);
				    
						dr = cmd.ExecuteReader();
						// Each row gets a fresh object, so a NULL column never carries a value
						// over from the previous row.
						while ( dr.Read() )
						{
							
						MailPresupuestoConceptos col = new MailPresupuestoConceptos();
       					
						
// Same DBNull-guarded copy as the single-row read, one column at a time.
if(!Convert.IsDBNull(dr["Id"]))  
									{
										col.Id =  Convert.ToInt32(dr["Id"]);
									}
if(!Convert.IsDBNull(dr["IdPresupuestoMail"]))  
									{
										col.IdPresupuestoMail =  Convert.ToInt32(dr["IdPresupuestoMail"]);
									}
if(!Convert.IsDBNull(dr["Conceptos"]))  
									{
										col.Conceptos =  dr["Conceptos"].ToString();
									}
if(!Convert.IsDBNull(dr["ValorP"]))  
									{
										col.ValorP =  Convert.ToDecimal(dr["ValorP"]);
									}
if(!Convert.IsDBNull(dr["ValorD"]))  
									{
										col.ValorD =  Convert.ToDecimal(dr["ValorD"]);
									}
if(!Convert.IsDBNull(dr["Pesos"]))  
									{
										col.Pesos =  Convert.ToInt32(dr["Pesos"]);
									}
if(!Convert.IsDBNull(dr["Gravado"]))  
									{
										col.Gravado =  Convert.ToInt32(dr["Gravado"]);
									}
if(!Convert.IsDBNull(dr["Iva"]))  
									{
										col.Iva =  Convert.ToDecimal(dr["Iva"]);
									}
if(!Convert.IsDBNull(dr["ValorNetoP"]))  
									{
										col.ValorNetoP =  Convert.ToDecimal(dr["ValorNetoP"]);
									}
if(!Convert.IsDBNull(dr["ValorIvaP"]))  
									{
										col.ValorIvaP =  Convert.ToDecimal(dr["ValorIvaP"]);
									}
if(!Convert.IsDBNull(dr["ValorNetoD"]))  
									{
										col.ValorNetoD =  Convert.ToDecimal(dr["ValorNetoD"]);
									}
if(!Convert.IsDBNull(dr["ValorIvaD"]))  
									{
										col.ValorIvaD =  Convert.ToDecimal(dr["ValorIvaD"]);
									}
if(!Convert.IsDBNull(dr["IdTipoDeCambio"]))  
									{
										col.IdTipoDeCambio =  Convert.ToInt32(dr["IdTipoDeCambio"]);
									}
									// Rows are appended in the order the reader returns them.
									tCol.Add( col );
						 }
						// Returning from inside the using blocks still runs the finally below,
						// which closes the reader.
						return tCol ;
					}
				}
				catch (Exception ex)
				{
					MyLog.getLog().Error("Error:"+ex.Message);
					System.Windows.Forms.MessageBox.Show(ex.Message,"MailPresupuestoConceptosDA->SelectByMailPresupuestoConceptos");
					// null here marks a failure. An empty match returns an empty list instead, so
					// callers can tell the two apart.
					return null;
				}
				finally
				{
					if ( dr != null)
					{
						dr.Close();
					}
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:"+ex.Message);
				// The outer handler only logs; it shows no dialog.
				return null;
			}
		}
		/// <summary>
		/// Devuelve verdadero si existe el IdPresupuestoMail.
		/// </summary>
		/// <param name="IdPresupuestoMail">IdPresupuestoMail</param>
		/// <returns>Verdadero si existe IdPresupuestoMail</returns>		
		public static bool ExistByIdPresupuestoMail(int idpresupuestomail)
		{	
			// Answers whether the filtered procedure yields at least one row for the mail id; no
			// column is mapped.
			try
			{
				SqlDataReader dr = null;
				try
				{
					using (SqlConnection cnn = Configuracion.Connection)
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
			
                        cmd.Connection = cnn;
					    cmd.CommandType = CommandType.StoredProcedure;
					    cmd.CommandText = "proc_MailPresupuestoConceptosLoadDynamically";
					    cmd.CommandTimeout = 10; 
					    cmd.Parameters.AddWithValue("@Id",DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdPresupuestoMail",idpresupuestomail);
                        cmd.Parameters.AddWithValue("@Conceptos",DBNull.Value);
                        cmd.Parameters.AddWithValue("@ValorP",DBNull.Value);
                        cmd.Parameters.AddWithValue("@ValorD",DBNull.Value);
                        cmd.Parameters.AddWithValue("@Pesos",DBNull.Value);
                        cmd.Parameters.AddWithValue("@Gravado",DBNull.Value);
                        cmd.Parameters.AddWithValue("@Iva",DBNull.Value);
                        cmd.Parameters.AddWithValue("@ValorNetoP",DBNull.Value);
                        cmd.Parameters.AddWithValue("@ValorIvaP",DBNull.Value);
                        cmd.Parameters.AddWithValue("@ValorNetoD",DBNull.Value);
                        cmd.Parameters.AddWithValue("@ValorIvaD",DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdTipoDeCambio",DBNull.Value);
					    dr = cmd.ExecuteReader();
				
						// One Read is enough. Five matching rows or one both give true, and an
						// empty result gives false.
						if ( dr.Read() )
						{
						     return true;
						}
						return false;
					}
				}
				catch (Exception ex)
				{
					MyLog.getLog().Error("Error:"+ex.Message);
					System.Windows.Forms.MessageBox.Show(ex.Message,"MailPresupuestoConceptosDA->ExistByMailPresupuestoConceptos");
					// A failure returns true, the same value as a found row, so an exception reads
					// as "exists".
					return true;
				}
				finally
				{
					if ( dr != null)
					{
						dr.Close();
					}
				} 
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:"+ex.Message);
				// The outer handler also returns true.
				return true;
			}
		}
 	
		/// <summary>
		/// Devuelve un unico valor del tipo MailPresupuestoConceptos.
		/// </summary>
		/// <param name="IdPresupuestoMail">IdPresupuestoMail</param>
		/// <returns>MailPresupuestoConceptos seleccionado</returns>		
		public static MailPresupuestoConceptos SelectFirstBy(int idpresupuestomail)
		{
			// Same query and first-row mapping as SelectFirstByIdPresupuestoMail, but with no
			// outer try, so an exception thrown while closing the reader in the finally reaches
			// the caller.
			SqlDataReader dr = null;
			MailPresupuestoConceptos  col = null;
  
  
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
						cnn.Open();
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_MailPresupuestoConceptosLoadDynamically";
						cmd.CommandTimeout = 10; 
						cmd.Parameters.AddWithValue("@Id",DBNull.Value);
					    cmd.Parameters.AddWithValue("@IdPresupuestoMail",idpresupuestomail);
					    cmd.Parameters.AddWithValue("@Conceptos",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorP",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorD",DBNull.Value);
					    cmd.Parameters.AddWithValue("@Pesos",DBNull.Value);
					    cmd.Parameters.AddWithValue("@Gravado",DBNull.Value);
					    cmd.Parameters.AddWithValue("@Iva",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorNetoP",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorIvaP",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorNetoD",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorIvaD",DBNull.Value);
					    cmd.Parameters.AddWithValue("@IdTipoDeCambio",DBNull.Value);
				    
				    dr = cmd.ExecuteReader();
						// Only the first row is mapped; later rows are left unread.
						if( dr.Read())
						{
							
							
						col = new MailPresupuestoConceptos();
						
// A NULL column is skipped and leaves the property unset.
if(!Convert.IsDBNull(dr["Id"]))  
					{
						col.Id =  Convert.ToInt32(dr["Id"]);
					}
if(!Convert.IsDBNull(dr["IdPresupuestoMail"]))  
					{
						col.IdPresupuestoMail =  Convert.ToInt32(dr["IdPresupuestoMail"]);
					}
if(!Convert.IsDBNull(dr["Conceptos"]))  
					{
						col.Conceptos =  dr["Conceptos"].ToString();
					}
if(!Convert.IsDBNull(dr["ValorP"]))  
					{
						col.ValorP =  Convert.ToDecimal(dr["ValorP"]);
					}
if(!Convert.IsDBNull(dr["ValorD"]))  
					{
						col.ValorD =  Convert.ToDecimal(dr["ValorD"]);
					}
if(!Convert.IsDBNull(dr["Pesos"]))  
					{
						col.Pesos =  Convert.ToInt32(dr["Pesos"]);
					}
if(!Convert.IsDBNull(dr["Gravado"]))  
					{
						col.Gravado =  Convert.ToInt32(dr["Gravado"]);
					}
if(!Convert.IsDBNull(dr["Iva"]))  
					{
						col.Iva =  Convert.ToDecimal(dr["Iva"]);
					}
if(!Convert.IsDBNull(dr["ValorNetoP"]))  
					{
						col.ValorNetoP =  Convert.ToDecimal(dr["ValorNetoP"]);
					}
if(!Convert.IsDBNull(dr["ValorIvaP"]))  
					{
						col.ValorIvaP =  Convert.ToDecimal(dr["ValorIvaP"]);
					}
if(!Convert.IsDBNull(dr["ValorNetoD"]))  
					{
						col.ValorNetoD =  Convert.ToDecimal(dr["ValorNetoD"]);
					}
if(!Convert.IsDBNull(dr["ValorIvaD"]))  
					{
						col.ValorIvaD =  Convert.ToDecimal(dr["ValorIvaD"]);
					}
if(!Convert.IsDBNull(dr["IdTipoDeCambio"]))  
					{
						col.IdTipoDeCambio =  Convert.ToInt32(dr["IdTipoDeCambio"]);
					}
						}
				}
				}
				catch (Exception ex)
				{
					MyLog.getLog().Error("Error:"+ex.Message);
					System.Windows.Forms.MessageBox.Show(ex.Message,"MailPresupuestoConceptosDA->SelectFirstBy");
					// Failure returns null, the same value as an empty result.
					return null;
				}
				finally
				{
					if ( dr != null)
					{
						dr.Close();
					}
				}
				// col is still null here when no row was read.
				return col ;
		}
		/// <summary>
		/// Devuelve una colección de MailPresupuestoConceptos.
		/// </summary>
		/// <param name="IdPresupuestoMail">IdPresupuestoMail</param>
		/// <returns>Colección de MailPresupuestoConceptos seleccionados</returns>		
		public static List<MailPresupuestoConceptos> SelectBy(int idpresupuestomail)
		{
			// Same query and list building as SelectByIdPresupuestoMail, without the outer try. An
			// exception from the finally therefore propagates to the caller.
			SqlDataReader dr = null;

			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
						cnn.Open();
			
				    	List<MailPresupuestoConceptos> tCol = new List<MailPresupuestoConceptos>();
                        cmd.Connection = cnn;
					    cmd.CommandType = CommandType.StoredProcedure;
					    cmd.CommandText = "proc_MailPresupuestoConceptosLoadDynamically";
					    cmd.CommandTimeout = 10; 
					    cmd.Parameters.AddWithValue("@Id",DBNull.Value);
					    cmd.Parameters.AddWithValue("@IdPresupuestoMail",idpresupuestomail);
					    cmd.Parameters.AddWithValue("@Conceptos",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorP",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorD",DBNull.Value);
					    cmd.Parameters.AddWithValue("@Pesos",DBNull.Value);
					    cmd.Parameters.AddWithValue("@Gravado",DBNull.Value);
					    cmd.Parameters.AddWithValue("@Iva",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorNetoP",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorIvaP",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorNetoD",DBNull.Value);
					    cmd.Parameters.AddWithValue("@ValorIvaD",DBNull.Value);
					    cmd.Parameters.AddWithValue("@IdTipoDeCambio",DBNull.Value);
				    
                        dr = cmd.ExecuteReader(); 
						// The loop ends when Read returns false; with zero rows tCol stays empty
						// and is returned as is.
						while ( dr.Read() )
						{
							
						MailPresupuestoConceptos col = new MailPresupuestoConceptos();
       					
						
// Columns are copied one by one, skipping any that are DBNull.
if(!Convert.IsDBNull(dr["Id"]))  
					{
						col.Id =  Convert.ToInt32(dr["Id"]);
					}
if(!Convert.IsDBNull(dr["IdPresupuestoMail"]))  
					{
						col.IdPresupuestoMail =  Convert.ToInt32(dr["IdPresupuestoMail"]);
					}
if(!Convert.IsDBNull(dr["Conceptos"]))  
					{
						col.Conceptos =  dr["Conceptos"].ToString();
					}
if(!Convert.IsDBNull(dr["ValorP"]))  
					{
						col.ValorP =  Convert.ToDecimal(dr["ValorP"]);
					}
if(!Convert.IsDBNull(dr["ValorD"]))  
					{
						col.ValorD =  Convert.ToDecimal(dr["ValorD"]);
					}
if(!Convert.IsDBNull(dr["Pesos"]))  
					{
						col.Pesos =  Convert.ToInt32(dr["Pesos"]);
					}
if(!Convert.IsDBNull(dr["Gravado"]))  
					{
						col.Gravado =  Convert.ToInt32(dr["Gravado"]);
					}
if(!Convert.IsDBNull(dr["Iva"]))  
					{
						col.Iva =  Convert.ToDecimal(dr["Iva"]);
					}
if(!Convert.IsDBNull(dr["ValorNetoP"]))  
					{
						col.ValorNetoP =  Convert.ToDecimal(dr["ValorNetoP"]);
					}
if(!Convert.IsDBNull(dr["ValorIvaP"]))  
					{
						col.ValorIvaP =  Convert.ToDecimal(dr["ValorIvaP"]);
					}
if(!Convert.IsDBNull(dr["ValorNetoD"]))  
					{
						col.ValorNetoD =  Convert.ToDecimal(dr["ValorNetoD"]);
					}
if(!Convert.IsDBNull(dr["ValorIvaD"]))  
					{
						col.ValorIvaD =  Convert.ToDecimal(dr["ValorIvaD"]);
					}
if(!Convert.IsDBNull(dr["IdTipoDeCambio"]))  
					{
						col.IdTipoDeCambio =  Convert.ToInt32(dr["IdTipoDeCambio"]);
					}
						// Each mapped row is added before the next Read.
						tCol.Add( col );
				 }
						return tCol ;
				}
				}
				catch (Exception ex)
				{
					MyLog.getLog().Error("Error:"+ex.Message);
					System.Windows.Forms.MessageBox.Show(ex.Message,"MailPresupuestoConceptosDA->SelectBy");
					// null is returned only on exception; no rows gives an empty list.
					return null;
				}
				finally
				{
					if ( dr != null)
					{
						dr.Close();
					}
				}
		}
		/// <summary>
		/// Devuelve verdadero si existe el MailPresupuestoConceptos.
		/// </summary>
		/// <param name="IdPresupuestoMail">IdPresupuestoMail</param>
		/// <returns>Verdadero si existe IdPresupuestoMail</returns>		
		public static bool ExistBy(int idpresupuestomail)
		{	
			// Same check as ExistByIdPresupuestoMail, with true returned on failure in both
			// handlers.
			try
			{
				SqlDataReader dr = null;
				try
				{
					using (SqlConnection cnn = Configuracion.Connection)
					using (SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
			
                        cmd.Connection = cnn;
					    cmd.CommandType = CommandType.StoredProcedure;
					    cmd.CommandText = "proc_MailPresupuestoConceptosLoadDynamically";
					    cmd.CommandTimeout = 10; 
					    cmd.Parameters.AddWithValue("@Id",DBNull.Value);
                        // Only the mail id is set; the other twelve filters are DBNull.Value.
                        cmd.Parameters.AddWithValue("@IdPresupuestoMail",idpresupuestomail);
                        cmd.Parameters.AddWithValue("@Conceptos",DBNull.Value);
                        cmd.Parameters.AddWithValue("@ValorP",DBNull.Value);
                        cmd.Parameters.AddWithValue("@ValorD",DBNull.Value);
                        cmd.Parameters.AddWithValue("@Pesos",DBNull.Value);
                        cmd.Parameters.AddWithValue("@Gravado",DBNull.Value);
                        cmd.Parameters.AddWithValue("@Iva",DBNull.Value);
                        cmd.Parameters.AddWithValue("@ValorNetoP",DBNull.Value);
                        cmd.Parameters.AddWithValue("@ValorIvaP",DBNull.Value);
                        cmd.Parameters.AddWithValue("@ValorNetoD",DBNull.Value);
                        cmd.Parameters.AddWithValue("@ValorIvaD",DBNull.Value);
                        cmd.Parameters.AddWithValue("@IdTipoDeCambio",DBNull.Value);


					    dr = cmd.ExecuteReader();
				
						// Any row at all makes the answer true.
						if ( dr.Read() )
						{
						     return true;
						}
						return false;
					}
				}
				catch (Exception ex)
				{
					MyLog.getLog().Error("Error:"+ex.Message);
					System.Windows.Forms.MessageBox.Show(ex.Message,"MailPresupuestoConceptosDA->ExistByMailPresupuestoConceptos");
					// An exception yields true, the same as a found row.
					return true;
				}
				finally
				{
					if ( dr != null)
					{
						dr.Close();
					}
				} 
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:"+ex.Message);
				// The outer handler also returns true, without a dialog.
				return true;
			}
		}
 	
 		/// <summary>
		/// Devuelve una colección de MailPresupuestoConceptos.
		/// </summary>
		/// <param name="Id">Id</param>
		/// <param name="IdPresupuestoMail">IdPresupuestoMail</param>
		/// <param name="Conceptos">Conceptos</param>
		/// <param name="ValorP">ValorP</param>
		/// <param name="ValorD">ValorD</param>
		/// <param name="Pesos">Pesos</param>
		/// <param name="Gravado">Gravado</param>
		/// <param name="Iva">Iva</param>
		/// <param name="ValorNetoP">ValorNetoP</param>
		/// <param name="ValorIvaP">ValorIvaP</param>
		/// <param name="ValorNetoD">ValorNetoD</param>
		/// <param name="ValorIvaD">ValorIvaD</param>
		/// <param name="IdTipoDeCambio">IdTipoDeCambio</param>
		/// <returns>Colección de MailPresupuestoConceptos seleccionados</returns>		
		public static  List<MailPresupuestoConceptos> SelectBy(int id, int idpresupuestomail, string conceptos, decimal valorp, decimal valord, int pesos, int gravado, decimal iva, decimal valornetop, decimal valorivap, decimal valornetod, decimal valorivad, int idtipodecambio)
		{
			// Sends all thirteen arguments as concrete values and none as DBNull.Value, so a zero
			// or an empty string reaches the procedure as that value rather than as "no filter".
			SqlDataReader dr = null;

			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
						cnn.Open();
			
				    	List<MailPresupuestoConceptos> tCol = new List<MailPresupuestoConceptos>();
                        cmd.Connection = cnn;
					    cmd.CommandType = CommandType.StoredProcedure;
					    cmd.CommandText = "proc_MailPresupuestoConceptosLoadDynamically";
					    cmd.CommandTimeout = 10; 
					    // Calling with id 0 sends @Id = 0, not a null filter; which rows come back
					    // depends on how the procedure treats that 0.
					    cmd.Parameters.AddWithValue("@Id",id);
					    cmd.Parameters.AddWithValue("@IdPresupuestoMail",idpresupuestomail);
					    // A null conceptos leaves @Conceptos with a null Value, and SqlClient does
					    // not send such a parameter at all. This differs from the DBNull.Value
					    // used by the other overloads.
					    cmd.Parameters.AddWithValue("@Conceptos",conceptos);
					    cmd.Parameters.AddWithValue("@ValorP",valorp);
					    cmd.Parameters.AddWithValue("@ValorD",valord);
					    cmd.Parameters.AddWithValue("@Pesos",pesos);
					    cmd.Parameters.AddWithValue("@Gravado",gravado);
					    cmd.Parameters.AddWithValue("@Iva",iva);
					    cmd.Parameters.AddWithValue("@ValorNetoP",valornetop);
					    cmd.Parameters.AddWithValue("@ValorIvaP",valorivap);
					    cmd.Parameters.AddWithValue("@ValorNetoD",valornetod);
					    cmd.Parameters.AddWithValue("@ValorIvaD",valorivad);
					    cmd.Parameters.AddWithValue("@IdTipoDeCambio",idtipodecambio);
					    dr = cmd.ExecuteReader();
				
						// Every returned row is mapped; zero rows gives an empty list.
						while ( dr.Read() )
						{
							
						MailPresupuestoConceptos col = new MailPresupuestoConceptos();
       					
						
// Same DBNull-guarded copy as the other list reads.
if(!Convert.IsDBNull(dr["Id"]))  
					{
						col.Id =  Convert.ToInt32(dr["Id"]);
					}
if(!Convert.IsDBNull(dr["IdPresupuestoMail"]))  
					{
						col.IdPresupuestoMail =  Convert.ToInt32(dr["IdPresupuestoMail"]);
					}
if(!Convert.IsDBNull(dr["Conceptos"]))  
					{
						col.Conceptos =  dr["Conceptos"].ToString();
					}
if(!Convert.IsDBNull(dr["ValorP"]))  
					{
						col.ValorP =  Convert.ToDecimal(dr["ValorP"]);
					}
if(!Convert.IsDBNull(dr["ValorD"]))  
					{
						col.ValorD =  Convert.ToDecimal(dr["ValorD"]);
					}
if(!Convert.IsDBNull(dr["Pesos"]))  
					{
						col.Pesos =  Convert.ToInt32(dr["Pesos"]);
					}
if(!Convert.IsDBNull(dr["Gravado"]))  
					{
						col.Gravado =  Convert.ToInt32(dr["Gravado"]);
					}
if(!Convert.IsDBNull(dr["Iva"]))  
					{
						col.Iva =  Convert.ToDecimal(dr["Iva"]);
					}
if(!Convert.IsDBNull(dr["ValorNetoP"]))  
					{
						col.ValorNetoP =  Convert.ToDecimal(dr["ValorNetoP"]);
					}
if(!Convert.IsDBNull(dr["ValorIvaP"]))  
					{
						col.ValorIvaP =  Convert.ToDecimal(dr["ValorIvaP"]);
					}
if(!Convert.IsDBNull(dr["ValorNetoD"]))  
					{
						col.ValorNetoD =  Convert.ToDecimal(dr["ValorNetoD"]);
					}
if(!Convert.IsDBNull(dr["ValorIvaD"]))  
					{
						col.ValorIvaD =  Convert.ToDecimal(dr["ValorIvaD"]);
					}
if(!Convert.IsDBNull(dr["IdTipoDeCambio"]))  
					{
						col.IdTipoDeCambio =  Convert.ToInt32(dr["IdTipoDeCambio"]);
					}
						// Rows keep the order the reader returns them in.
						tCol.Add( col );
				 }
						return tCol ;
				}
				}
				catch (Exception ex)
				{
					MyLog.getLog().Error("Error:"+ex.Message);
					System.Windows.Forms.MessageBox.Show(ex.Message,"MailPresupuestoConceptosDA->SelectBy");
					// null is returned only on exception.
					return null;
				}
				finally
				{
					if ( dr != null)
					{
						dr.Close();
					}
				}
		}
		/// <summary>
		/// Devuelve todos los registros de la clase 'MailPresupuestoConceptos'.
		/// </summary>
		/// <returns>Colección de MailPresupuestoConceptos seleccionados</returns>		
		public static List<MailPresupuestoConceptos> SelectAll()
		{
			// Loads every row through a procedure that takes no parameters, with the same
			// DBNull-guarded mapping. An empty table gives an empty list, and an exception gives
			// null.
			SqlDataReader dr = null;

			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
						cnn.Open();
			
				    	List<MailPresupuestoConceptos> tCol = new List<MailPresupuestoConceptos>();
                        cmd.Connection = cnn;
					    cmd.CommandType = CommandType.StoredProcedure;
					    // Unlike the filtered reads, no parameters are added to this command.
					    cmd.CommandText = "proc_MailPresupuestoConceptosLoadAll";
					    cmd.CommandTimeout = 10; 
				    
						dr = cmd.ExecuteReader();
						while ( dr.Read() )
						{
							
						MailPresupuestoConceptos col = new MailPresupuestoConceptos();
       					
						
// Each column is copied only when it is not DBNull.
if(!Convert.IsDBNull(dr["Id"]))  
					{
						col.Id =  Convert.ToInt32(dr["Id"]);
					}
if(!Convert.IsDBNull(dr["IdPresupuestoMail"]))  
					{
						col.IdPresupuestoMail =  Convert.ToInt32(dr["IdPresupuestoMail"]);
					}
if(!Convert.IsDBNull(dr["Conceptos"]))  
					{
						col.Conceptos =  dr["Conceptos"].ToString();
					}
if(!Convert.IsDBNull(dr["ValorP"]))  
					{
						col.ValorP =  Convert.ToDecimal(dr["ValorP"]);
					}
if(!Convert.IsDBNull(dr["ValorD"]))  
					{
						col.ValorD =  Convert.ToDecimal(dr["ValorD"]);
					}
if(!Convert.IsDBNull(dr["Pesos"]))  
					{
						col.Pesos =  Convert.ToInt32(dr["Pesos"]);
					}
if(!Convert.IsDBNull(dr["Gravado"]))  
					{
						col.Gravado =  Convert.ToInt32(dr["Gravado"]);
					}
if(!Convert.IsDBNull(dr["Iva"]))  
					{
						col.Iva =  Convert.ToDecimal(dr["Iva"]);
					}
if(!Convert.IsDBNull(dr["ValorNetoP"]))  
					{
						col.ValorNetoP =  Convert.ToDecimal(dr["ValorNetoP"]);
					}
if(!Convert.IsDBNull(dr["ValorIvaP"]))  
					{
						col.ValorIvaP =  Convert.ToDecimal(dr["ValorIvaP"]);
					}
if(!Convert.IsDBNull(dr["ValorNetoD"]))  
					{
						col.ValorNetoD =  Convert.ToDecimal(dr["ValorNetoD"]);
					}
if(!Convert.IsDBNull(dr["ValorIvaD"]))  
					{
						col.ValorIvaD =  Convert.ToDecimal(dr["ValorIvaD"]);
					}
if(!Convert.IsDBNull(dr["IdTipoDeCambio"]))  
					{
						col.IdTipoDeCambio =  Convert.ToInt32(dr["IdTipoDeCambio"]);
					}
						// Every row is added; the list grows with the size of the table.
						tCol.Add( col );
				 }
						return tCol ;
				}
				}
				catch (Exception ex)
				{
					MyLog.getLog().Error("Error:"+ex.Message);
					System.Windows.Forms.MessageBox.Show(ex.Message,"MailPresupuestoConceptosDA->SelectAll");
					// Failure returns null, which callers can tell apart from an empty table.
					return null;
				}
				finally
				{
					if ( dr != null)
					{
						dr.Close();
					}
				}
		}

		/// <summary>
		/// Elimina un registro de MailPresupuestoConceptos en la base de datos.
		/// </summary>
		/// <param name="id">Id</param>	
		/// <returns>El número de filas afectadas.</returns>		
		public static int MailPresupuestoConceptosDeleteById(int id)
		{
			// Deletes by primary key and returns the row count ExecuteNonQuery reports, or -1 on
			// exception. An id that matches nothing is not treated as an error.
			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
				cnn.Open();
				cmd.Connection = cnn;
				cmd.CommandType = CommandType.StoredProcedure;
			
				cmd.CommandText = "proc_MailPresupuestoConceptosDelete";
				cmd.CommandTimeout = 10; 
				// Only the key is passed; nothing else about the row is checked before deleting.
				cmd.Parameters.AddWithValue("@Id",id);
				return cmd.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:"+ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message,"MailPresupuestoConceptosDA->MailPresupuestoConceptosDeleteById");
				return -1;
			}
		}
		/// <summary>
		/// Devuelve un unico valor del tipo MailPresupuestoConceptos  por Id.
		/// </summary>
		/// <param name="Id">Id</param>
		/// <returns>MailPresupuestoConceptos seleccionado</returns>		
		public static MailPresupuestoConceptos MailPresupuestoConceptosSelectById(int id)
		{
					
			// Uses the primary-key procedure instead of the filtered one and returns the mapped
			// object from inside the read.
			SqlDataReader dr = null;

			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					cnn.Open();
					cmd.Connection = cnn;
					cmd.CommandType = CommandType.StoredProcedure;
				
					cmd.CommandText = "proc_MailPresupuestoConceptosLoadByPrimaryKey";
					cmd.CommandTimeout = 10; 
					cmd.Parameters.AddWithValue("@Id",id);
				dr = cmd.ExecuteReader();
				// Only the first row is read.
				if( dr.Read())
				{
				
					MailPresupuestoConceptos data = new MailPresupuestoConceptos();
					
// NULL columns are skipped, leaving those properties unset on the new object.
if(!Convert.IsDBNull(dr["Id"]))  
				{
					data.Id =  Convert.ToInt32(dr["Id"]);
				}
if(!Convert.IsDBNull(dr["IdPresupuestoMail"]))  
				{
					data.IdPresupuestoMail =  Convert.ToInt32(dr["IdPresupuestoMail"]);
				}
if(!Convert.IsDBNull(dr["Conceptos"]))  
				{
					data.Conceptos =  dr["Conceptos"].ToString();
				}
if(!Convert.IsDBNull(dr["ValorP"]))  
				{
					data.ValorP =  Convert.ToDecimal(dr["ValorP"]);
				}
if(!Convert.IsDBNull(dr["ValorD"]))  
				{
					data.ValorD =  Convert.ToDecimal(dr["ValorD"]);
				}
if(!Convert.IsDBNull(dr["Pesos"]))  
				{
					data.Pesos =  Convert.ToInt32(dr["Pesos"]);
				}
if(!Convert.IsDBNull(dr["Gravado"]))  
				{
					data.Gravado =  Convert.ToInt32(dr["Gravado"]);
				}
if(!Convert.IsDBNull(dr["Iva"]))  
				{
					data.Iva =  Convert.ToDecimal(dr["Iva"]);
				}
if(!Convert.IsDBNull(dr["ValorNetoP"]))  
				{
					data.ValorNetoP =  Convert.ToDecimal(dr["ValorNetoP"]);
				}
if(!Convert.IsDBNull(dr["ValorIvaP"]))  
				{
					data.ValorIvaP =  Convert.ToDecimal(dr["ValorIvaP"]);
				}
if(!Convert.IsDBNull(dr["ValorNetoD"]))  
				{
					data.ValorNetoD =  Convert.ToDecimal(dr["ValorNetoD"]);
				}
if(!Convert.IsDBNull(dr["ValorIvaD"]))  
				{
					data.ValorIvaD =  Convert.ToDecimal(dr["ValorIvaD"]);
				}
if(!Convert.IsDBNull(dr["IdTipoDeCambio"]))  
				{
					data.IdTipoDeCambio =  Convert.ToInt32(dr["IdTipoDeCambio"]);
				}
					// Returning here still runs the finally, which closes the reader.
					return data;
				}
				// null when the id matches no row.
				return null;
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:"+ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message,"MailPresupuestoConceptosDA->MailPresupuestoConceptos");
				// null on failure as well, so it cannot be told apart from a missing id.
				return null;
			}
			finally
			{
				if ( dr != null)
				{
					dr.Close();
				}
			}
		}

		/// <summary>
		/// Devuelve verdadero si existe el MailPresupuestoConceptos por su clave primaria.
		/// </summary>
		/// <param name="Id">Id</param>
		/// <returns>Verdadero si existe Id</returns>		
		public static bool ExistById(int id)
		{
					
			// Checks whether a row exists for this primary key without mapping it.
			SqlDataReader dr = null;

			try
			{
				using (SqlConnection cnn = Configuracion.Connection)
				using (SqlCommand cmd = new SqlCommand())
				{
					cnn.Open();
					cmd.Connection = cnn;
					cmd.CommandType = CommandType.StoredProcedure;
				
					cmd.CommandText = "proc_MailPresupuestoConceptosLoadByPrimaryKey";
					cmd.CommandTimeout = 10; 
					cmd.Parameters.AddWithValue("@Id",id);
				dr = cmd.ExecuteReader();
				
				// One Read decides the answer: a row gives true, no row gives false.
				if ( dr.Read() )
				{
				     return true;
				}
				return false;
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("Error:"+ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message,"MailPresupuestoConceptosDA->MailPresupuestoConceptos");
				// Any exception returns true, the same value as a found row.
				return true;
			}
			finally
			{
				if ( dr != null)
				{
					// The reader is closed on every path once it has been assigned.
					dr.Close();
				}
			} 
		}
 	

	}
}
