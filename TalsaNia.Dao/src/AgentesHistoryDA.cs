/*
 * Reads and writes rows of an agent history table through SQL Server stored procedures, copying
 * each row to and from an AgentesHistory object. Each method takes a connection from
 * Configuracion.Connection, opens it, runs one procedure with a 90-second timeout and disposes
 * connection and command before returning. No state is kept between calls, so the methods can be
 * called in any order. Failures never reach the caller as exceptions: each catch logs through
 * MyLog, the inner catches also show a MessageBox, and then a sentinel comes back (-1 for writes,
 * null for reads, true for existence checks). Every read method turns result rows into entities
 * with the same column-by-column copy, which skips NULL columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using TalsaNia.Dao.Helper;
using System.Data.SqlClient;

using Privenex.Util.Log;



namespace TalsaNia.Dao
{
	/// <summary>
	/// The class has no fields, so nothing needs initializing. Its only outside inputs are the
	/// connection from Configuracion.Connection and the procedure and parameter names written in
	/// each method. SqlClient binds stored-procedure parameters by name, so those names must match
	/// the database definitions exactly, or the call fails and falls into that method's catch.
	/// </summary>
	public static class AgentesHistoryDA
	{
		/// <summary>
		/// Inserts one history row and returns the new ID, or -1 if the procedure reports a
		/// non-zero status or anything throws. On success the same ID is also written back into
		/// agenteshistory.ID, so the caller's object can be used for a later update or delete
		/// without reloading it.
		/// </summary>
		public static int AgentesHistoryInsert(AgentesHistory agenteshistory)
		{
			try
			{
				 // Each access to Configuracion.Connection is disposed at the end of this block,
				 // and Open is called on it below, so the property is expected to hand out a
				 // fresh, closed connection on every call. Disposing also closes it, even when a
				 // return or an exception leaves the block early.
				 using (SqlConnection SQLConnecction = Configuracion.Connection)
				 {
					 using (SqlCommand SqlComm = new SqlCommand())
					 {
						// The connection must be open before ExecuteNonQuery runs. Assigning it to
						// the command afterwards is fine, because SqlCommand only needs an open
						// connection at execution time.
						SQLConnecction.Open();
						SqlComm.Connection = SQLConnecction;
						SqlComm.CommandType = CommandType.StoredProcedure;
						// With CommandType.StoredProcedure, CommandText is only the procedure name
						// and the parameters travel as typed values, so field contents are never
						// pasted into SQL text.
						SqlComm.CommandText = "proc_AgentesHistoryInsert";
						// Ninety seconds instead of the 30-second SqlCommand default. A procedure
						// that runs longer raises a SqlException, which the catch turns into -1
						// like any other failure.
						SqlComm.CommandTimeout = 90;

						   // The procedure fills @ID with the key it generated. The value can only
						   // be read after execution, so OutPutID is kept in a local until then.
						   // An output parameter declared as Int must be an integer column on the
						   // server side, or the conversion fails inside SqlClient.
						   SqlParameter OutPutID = SqlComm.Parameters.Add("@ID",SqlDbType.Int); OutPutID.Direction = ParameterDirection.Output;
                              // AddWithValue infers the SQL type from the runtime type of each
                              // property: decimal becomes Decimal, string becomes NVarChar and
                              // DateTime becomes DateTime. A string property that is null is
                              // passed as a C# null rather than DBNull.Value, which ADO.NET treats
                              // as no value supplied for that parameter.
                              SqlComm.Parameters.AddWithValue("@Generadorid", agenteshistory.Generadorid);
                              SqlComm.Parameters.AddWithValue("@Creadopor", agenteshistory.Creadopor);
                              // Creadoel and Modificadoel are sent as whatever DateTime the entity
                              // holds. A default DateTime (year 1) is outside the SQL datetime
                              // range and would make the call throw, ending in the catch with -1.
                              SqlComm.Parameters.AddWithValue("@Creadoel", agenteshistory.Creadoel);
                              SqlComm.Parameters.AddWithValue("@Modificadopor", agenteshistory.Modificadopor);
                              SqlComm.Parameters.AddWithValue("@Modificadoel", agenteshistory.Modificadoel);
                              SqlComm.Parameters.AddWithValue("@Codigo", agenteshistory.Codigo);
                              SqlComm.Parameters.AddWithValue("@Nombre", agenteshistory.Nombre);
                              SqlComm.Parameters.AddWithValue("@Tipo", agenteshistory.Tipo);
                              SqlComm.Parameters.AddWithValue("@Direccion", agenteshistory.Direccion);
                              SqlComm.Parameters.AddWithValue("@Ciudad", agenteshistory.Ciudad);
                              SqlComm.Parameters.AddWithValue("@Id_Provincia", agenteshistory.Id_Provincia);
                              SqlComm.Parameters.AddWithValue("@Codigo_Postal", agenteshistory.Codigo_Postal);
                              SqlComm.Parameters.AddWithValue("@Id_Pais", agenteshistory.Id_Pais);
                              SqlComm.Parameters.AddWithValue("@Telefonos", agenteshistory.Telefonos);
                              SqlComm.Parameters.AddWithValue("@Faxes", agenteshistory.Faxes);
                              SqlComm.Parameters.AddWithValue("@Celulares", agenteshistory.Celulares);
                              SqlComm.Parameters.AddWithValue("@Mails", agenteshistory.Mails);
                              SqlComm.Parameters.AddWithValue("@WebPage", agenteshistory.WebPage);
                              SqlComm.Parameters.AddWithValue("@Otros_Datos", agenteshistory.Otros_Datos);
                              SqlComm.Parameters.AddWithValue("@Id_Documento", agenteshistory.Id_Documento);
                              SqlComm.Parameters.AddWithValue("@Documento_Numero", agenteshistory.Documento_Numero);
                              SqlComm.Parameters.AddWithValue("@Id_CondIVA", agenteshistory.Id_CondIVA);
                              SqlComm.Parameters.AddWithValue("@Id_Cond_Vta", agenteshistory.Id_Cond_Vta);
                              SqlComm.Parameters.AddWithValue("@Id_Cond_Comercial", agenteshistory.Id_Cond_Comercial);
                              SqlComm.Parameters.AddWithValue("@Cod_Centro_TE_SRA", agenteshistory.Cod_Centro_TE_SRA);
                              SqlComm.Parameters.AddWithValue("@Cod_IETS", agenteshistory.Cod_IETS);
                              SqlComm.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", agenteshistory.Cod_Centro_TE_SENASA);
                              SqlComm.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", agenteshistory.Cod_Banco_Semen_SRA);
                              SqlComm.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", agenteshistory.Cod_Banco_Semen_SENASA);
                              SqlComm.Parameters.AddWithValue("@Cod_Centro_IA", agenteshistory.Cod_Centro_IA);
                              SqlComm.Parameters.AddWithValue("@Cod_CABIA", agenteshistory.Cod_CABIA);
                              SqlComm.Parameters.AddWithValue("@IB_Situacion", agenteshistory.IB_Situacion);
                              SqlComm.Parameters.AddWithValue("@Jurisdiccion", agenteshistory.Jurisdiccion);
                              SqlComm.Parameters.AddWithValue("@InsRg830", agenteshistory.InsRg830);
                              SqlComm.Parameters.AddWithValue("@Id_Regimen_IG", agenteshistory.Id_Regimen_IG);
                              SqlComm.Parameters.AddWithValue("@Id_Servicio_Fijo", agenteshistory.Id_Servicio_Fijo);
                              SqlComm.Parameters.AddWithValue("@Precio_Servicio_Fijo", agenteshistory.Precio_Servicio_Fijo);
                              SqlComm.Parameters.AddWithValue("@Id_Servicio_Calculado", agenteshistory.Id_Servicio_Calculado);
                              SqlComm.Parameters.AddWithValue("@Porcentaje_Servicio_Calculado", agenteshistory.Porcentaje_Servicio_Calculado);
                              SqlComm.Parameters.AddWithValue("@Tipo_Calculo_Servicio_Calculado", agenteshistory.Tipo_Calculo_Servicio_Calculado);
                              SqlComm.Parameters.AddWithValue("@Modo_Rendicion_Terceros", agenteshistory.Modo_Rendicion_Terceros);
                              SqlComm.Parameters.AddWithValue("@Id_Servicio_Fijo_B", agenteshistory.Id_Servicio_Fijo_B);
                              SqlComm.Parameters.AddWithValue("@Precio_Servicio_Fijo_B", agenteshistory.Precio_Servicio_Fijo_B);
                              SqlComm.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", agenteshistory.Id_Moneda_Precio_Minimo);
                              SqlComm.Parameters.AddWithValue("@Id_Cliente_Privenex", agenteshistory.Id_Cliente_Privenex);
                              SqlComm.Parameters.AddWithValue("@Id_CLiente_Externo", agenteshistory.Id_CLiente_Externo);
                              SqlComm.Parameters.AddWithValue("@NroCliente_DelCliente", agenteshistory.NroCliente_DelCliente);
                              SqlComm.Parameters.AddWithValue("@EstadoActivoSN", agenteshistory.EstadoActivoSN);
                              // @ABM is the last column parameter. The read methods further down
                              // filter on this same value, so whatever string is stored here is
                              // what those lookups later match against.
                              SqlComm.Parameters.AddWithValue("@ABM", agenteshistory.ABM);

						// Collects the procedure's RETURN value. Because parameters are bound by
						// name and a ReturnValue parameter has no position, it can be added after
						// the inputs. Its value is set only once ExecuteNonQuery has finished.
						SqlParameter returnParameter = SqlComm.Parameters.Add("@Return", SqlDbType.Int); returnParameter.Direction = ParameterDirection.ReturnValue;
						// The result of ExecuteNonQuery is ignored here. Success is decided solely
						// by the procedure's return status and the output @ID.
						SqlComm.ExecuteNonQuery();
						// Any positive return status counts as failure; zero or a negative status
						// counts as success. For example, a status of 1 logs and returns -1 while
						// the entity's ID is left as it was, and a status of 0 goes on to read
						// @ID.
						if ( Convert.ToInt32(returnParameter.Value) > 0 )
						{
							 // Only the fixed text "Error" is logged. Neither the status value nor
							 // the entity is recorded, so the log does not show which row or which
							 // status caused the -1.
							 MyLog.getLog().Error("Error");
							 return -1;
						}
						// Worked case: if the procedure returns 0 and sets @ID to 57, entity.ID
						// becomes 57 and 57 is returned. If @ID were left NULL, Convert.ToInt32
						// would throw on DBNull and the catch would return -1 even though the row
						// may already exist.
						agenteshistory.ID = Convert.ToInt32(OutPutID.Value);
							return agenteshistory.ID;
					}
				}
			}
			catch (Exception ex)
			{
				 // Only ex.Message is logged; the stack trace and exception type are dropped.
				 MyLog.getLog().Error("Error:" + ex.Message);
				 // MessageBox.Show is modal and blocks the calling thread until the user dismisses
				 // it, so the -1 is returned only after that. The caption names the class and
				 // method so the dialog can be traced back here.
				 MessageBox.Show(ex.Message, "AgentesHistoryDA->AgentesHistoryInsert");
				 
				// -1 is the failure value for this method. A real key is whatever @ID returned, so
				// callers should test for -1 specifically rather than for any negative number.
				return -1;
			}
		}
		/// <summary>
		/// Sends every column of the entity, keyed by its ID, to the update procedure and returns
		/// what ExecuteNonQuery reports. That is usually the row count, for example 1 when one row
		/// matched and 0 when no row had that ID. Any exception also returns -1.
		/// </summary>
		public static int AgentesHistoryUpDate(AgentesHistory agenteshistory)
		{
			 try
			{
                // Same per-call connection pattern as the insert: a new connection is opened here
                // and disposed on every exit path.
                using (SqlConnection SQLConnecction = Configuracion.Connection)
				 {
					 using (SqlCommand SqlComm = new SqlCommand())
					 {
						SQLConnecction.Open();
						SqlComm.Connection = SQLConnecction;
						SqlComm.CommandType = CommandType.StoredProcedure;
						SqlComm.CommandText = "proc_AgentesHistoryUpdate";
						SqlComm.CommandTimeout = 90;
							 // Here @ID is a plain input naming the row to change, not the output
							 // it is in the insert. An entity whose ID was never set carries the
							 // class default for ID, which normally matches no row.
							 SqlComm.Parameters.AddWithValue("@ID", agenteshistory.ID);
							  // Every other column is sent, not just the changed ones, so a null
							  // or default value in the entity is passed on and may overwrite
							  // stored data, depending on how the procedure treats it.
							  SqlComm.Parameters.AddWithValue("@Generadorid", agenteshistory.Generadorid);
                              SqlComm.Parameters.AddWithValue("@Creadopor", agenteshistory.Creadopor);
                              SqlComm.Parameters.AddWithValue("@Creadoel", agenteshistory.Creadoel);
                              SqlComm.Parameters.AddWithValue("@Modificadopor", agenteshistory.Modificadopor);
                              SqlComm.Parameters.AddWithValue("@Modificadoel", agenteshistory.Modificadoel);
                              SqlComm.Parameters.AddWithValue("@Codigo", agenteshistory.Codigo);
                              SqlComm.Parameters.AddWithValue("@Nombre", agenteshistory.Nombre);
                              SqlComm.Parameters.AddWithValue("@Tipo", agenteshistory.Tipo);
                              SqlComm.Parameters.AddWithValue("@Direccion", agenteshistory.Direccion);
                              SqlComm.Parameters.AddWithValue("@Ciudad", agenteshistory.Ciudad);
                              SqlComm.Parameters.AddWithValue("@Id_Provincia", agenteshistory.Id_Provincia);
                              SqlComm.Parameters.AddWithValue("@Codigo_Postal", agenteshistory.Codigo_Postal);
                              SqlComm.Parameters.AddWithValue("@Id_Pais", agenteshistory.Id_Pais);
                              SqlComm.Parameters.AddWithValue("@Telefonos", agenteshistory.Telefonos);
                              SqlComm.Parameters.AddWithValue("@Faxes", agenteshistory.Faxes);
                              SqlComm.Parameters.AddWithValue("@Celulares", agenteshistory.Celulares);
                              SqlComm.Parameters.AddWithValue("@Mails", agenteshistory.Mails);
                              SqlComm.Parameters.AddWithValue("@WebPage", agenteshistory.WebPage);
                              SqlComm.Parameters.AddWithValue("@Otros_Datos", agenteshistory.Otros_Datos);
                              SqlComm.Parameters.AddWithValue("@Id_Documento", agenteshistory.Id_Documento);
                              SqlComm.Parameters.AddWithValue("@Documento_Numero", agenteshistory.Documento_Numero);
                              SqlComm.Parameters.AddWithValue("@Id_CondIVA", agenteshistory.Id_CondIVA);
                              SqlComm.Parameters.AddWithValue("@Id_Cond_Vta", agenteshistory.Id_Cond_Vta);
                              SqlComm.Parameters.AddWithValue("@Id_Cond_Comercial", agenteshistory.Id_Cond_Comercial);
                              SqlComm.Parameters.AddWithValue("@Cod_Centro_TE_SRA", agenteshistory.Cod_Centro_TE_SRA);
                              SqlComm.Parameters.AddWithValue("@Cod_IETS", agenteshistory.Cod_IETS);
                              SqlComm.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", agenteshistory.Cod_Centro_TE_SENASA);
                              SqlComm.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", agenteshistory.Cod_Banco_Semen_SRA);
                              SqlComm.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", agenteshistory.Cod_Banco_Semen_SENASA);
                              SqlComm.Parameters.AddWithValue("@Cod_Centro_IA", agenteshistory.Cod_Centro_IA);
                              SqlComm.Parameters.AddWithValue("@Cod_CABIA", agenteshistory.Cod_CABIA);
                              SqlComm.Parameters.AddWithValue("@IB_Situacion", agenteshistory.IB_Situacion);
                              SqlComm.Parameters.AddWithValue("@Jurisdiccion", agenteshistory.Jurisdiccion);
                              SqlComm.Parameters.AddWithValue("@InsRg830", agenteshistory.InsRg830);
                              SqlComm.Parameters.AddWithValue("@Id_Regimen_IG", agenteshistory.Id_Regimen_IG);
                              SqlComm.Parameters.AddWithValue("@Id_Servicio_Fijo", agenteshistory.Id_Servicio_Fijo);
                              SqlComm.Parameters.AddWithValue("@Precio_Servicio_Fijo", agenteshistory.Precio_Servicio_Fijo);
                              SqlComm.Parameters.AddWithValue("@Id_Servicio_Calculado", agenteshistory.Id_Servicio_Calculado);
                              SqlComm.Parameters.AddWithValue("@Porcentaje_Servicio_Calculado", agenteshistory.Porcentaje_Servicio_Calculado);
                              SqlComm.Parameters.AddWithValue("@Tipo_Calculo_Servicio_Calculado", agenteshistory.Tipo_Calculo_Servicio_Calculado);
                              SqlComm.Parameters.AddWithValue("@Modo_Rendicion_Terceros", agenteshistory.Modo_Rendicion_Terceros);
                              SqlComm.Parameters.AddWithValue("@Id_Servicio_Fijo_B", agenteshistory.Id_Servicio_Fijo_B);
                              SqlComm.Parameters.AddWithValue("@Precio_Servicio_Fijo_B", agenteshistory.Precio_Servicio_Fijo_B);
                              SqlComm.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", agenteshistory.Id_Moneda_Precio_Minimo);
                              SqlComm.Parameters.AddWithValue("@Id_Cliente_Privenex", agenteshistory.Id_Cliente_Privenex);
                              SqlComm.Parameters.AddWithValue("@Id_CLiente_Externo", agenteshistory.Id_CLiente_Externo);
                              SqlComm.Parameters.AddWithValue("@NroCliente_DelCliente", agenteshistory.NroCliente_DelCliente);
                              SqlComm.Parameters.AddWithValue("@EstadoActivoSN", agenteshistory.EstadoActivoSN);
                              // As in the insert, @ABM goes through AddWithValue. A null ABM
                              // string becomes a parameter with no value, not SQL NULL.
                              SqlComm.Parameters.AddWithValue("@ABM", agenteshistory.ABM);
						// For a stored procedure, ExecuteNonQuery returns the number of rows its
						// statements affected. If the procedure suppresses row counts with SET
						// NOCOUNT ON, the result is -1, the same number the catch returns on
						// failure.
						return SqlComm.ExecuteNonQuery();
					}
				}
			}
			catch (Exception ex)
			{
				 // Logged first and then shown, so the message is recorded even if the user never
				 // dismisses the dialog.
				 MyLog.getLog().Error("Error:" + ex.Message);
				 MessageBox.Show(ex.Message, "AgentesHistoryDA->AgentesHistoryUpDate");
				 
				// -1 on any exception, including a failed Open, the timeout, or a parameter the
				// procedure does not declare.
				return -1;
			}
		}
		public static List<AgentesHistory> SelectByABM(string abm)
		{
		  // The outer try only catches exceptions thrown from the inner catch or finally, such as
		  // a failure inside MyLog, MessageBox.Show or dr.Close. It logs them and returns null
		  // without showing a dialog.
		  try
		  {
		    // Declared outside the inner try so the finally block can still reach and close the
		    // reader, whichever path leaves the method.
		    SqlDataReader dr = null ;
			try
			{
                using (SqlConnection SQLConnecction = Configuracion.Connection)
				 {
					 using (SqlCommand SqlComm = new SqlCommand())
					 {
						SQLConnecction.Open();
						// Created after Open but before execution. Rows are added only as they are
						// read, so a failure halfway through discards the partial list and null is
						// returned instead.
						List<AgentesHistory> list = new List<AgentesHistory>();
						SqlComm.Connection = SQLConnecction;
						SqlComm.CommandType = CommandType.StoredProcedure;
						SqlComm.CommandText = "proc_AgentesHistoryLoadDynamically";
						SqlComm.CommandTimeout = 90;
							 // DBNull.Value is what SQL NULL looks like as a parameter value.
							 // Passing it for every column keeps the full parameter list the
							 // procedure expects while leaving those columns unset.
							 SqlComm.Parameters.AddWithValue("@ID", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Generadorid", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Creadopor", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Creadoel", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Codigo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Nombre", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Tipo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Direccion", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Ciudad", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Provincia", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Codigo_Postal", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Pais", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Telefonos", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Faxes", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Celulares", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Mails", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@WebPage", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Otros_Datos", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Documento", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Documento_Numero", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_CondIVA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Cond_Vta", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Cond_Comercial", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Centro_TE_SRA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_IETS", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Centro_IA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_CABIA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@IB_Situacion", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Jurisdiccion", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@InsRg830", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Regimen_IG", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Servicio_Fijo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Precio_Servicio_Fijo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Servicio_Calculado", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Porcentaje_Servicio_Calculado", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Tipo_Calculo_Servicio_Calculado", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Modo_Rendicion_Terceros", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Servicio_Fijo_B", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Precio_Servicio_Fijo_B", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Cliente_Privenex", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_CLiente_Externo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@NroCliente_DelCliente", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@EstadoActivoSN", DBNull.Value);
                              // abm is the only value the caller controls. A null abm, unlike
                              // DBNull.Value on the lines above, makes SqlClient send no value for
                              // @ABM at all.
                              SqlComm.Parameters.AddWithValue("@ABM", abm);
 						// ExecuteReader returns a forward-only reader tied to the open connection.
 						// It must be read fully before the connection is disposed at the end of
 						// the using block.
 						dr = SqlComm.ExecuteReader();
						// Each Read moves to the next row and returns false after the last one, so
						// zero rows leave the list empty but not null.
						while (dr.Read())
						{
							AgentesHistory entity = new AgentesHistory();
							// Each column is tested for DBNull before converting, because
							// Convert.ToInt32 and the other Convert calls throw
							// InvalidCastException on DBNull. A NULL column simply leaves that
							// property at whatever new AgentesHistory() gave it.
							if (!Convert.IsDBNull(dr["ID"]))
							{
								// Convert.ToInt32 accepts any numeric column type but throws
								// OverflowException if the value does not fit in an int. That
								// aborts the whole read, and null is returned.
								entity.ID = Convert.ToInt32(dr["ID"]);
							}
							if (!Convert.IsDBNull(dr["Generadorid"]))
							{
								// Convert.ToDecimal works for integer, numeric and float columns
								// alike. For example, an int column holding 12 becomes 12m and a
								// numeric(10,2) holding 3.50 becomes 3.50m.
								entity.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
							}
							if (!Convert.IsDBNull(dr["Creadopor"]))
							{
								entity.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
							}
							if (!Convert.IsDBNull(dr["Creadoel"]))
							{
								// Convert.ToDateTime passes a datetime value through unchanged. A
								// date-only column comes back as that day at midnight.
								entity.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
							}
							if (!Convert.IsDBNull(dr["Modificadopor"]))
							{
								entity.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
							}
							if (!Convert.IsDBNull(dr["Modificadoel"]))
							{
								entity.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
							}
							if (!Convert.IsDBNull(dr["Codigo"]))
							{
								entity.Codigo = Convert.ToDecimal(dr["Codigo"]);
							}
							if (!Convert.IsDBNull(dr["Nombre"]))
							{
								// ToString copies the text as stored. Nothing trims it, so a
								// fixed-width char column keeps its padding spaces.
								entity.Nombre = dr["Nombre"].ToString();
							}
							if (!Convert.IsDBNull(dr["Tipo"]))
							{
								entity.Tipo = dr["Tipo"].ToString();
							}
							if (!Convert.IsDBNull(dr["Direccion"]))
							{
								entity.Direccion = dr["Direccion"].ToString();
							}
							if (!Convert.IsDBNull(dr["Ciudad"]))
							{
								entity.Ciudad = dr["Ciudad"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_Provincia"]))
							{
								entity.Id_Provincia = Convert.ToDecimal(dr["Id_Provincia"]);
							}
							if (!Convert.IsDBNull(dr["Codigo_Postal"]))
							{
								entity.Codigo_Postal = dr["Codigo_Postal"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_Pais"]))
							{
								entity.Id_Pais = Convert.ToDecimal(dr["Id_Pais"]);
							}
							if (!Convert.IsDBNull(dr["Telefonos"]))
							{
								entity.Telefonos = dr["Telefonos"].ToString();
							}
							if (!Convert.IsDBNull(dr["Faxes"]))
							{
								entity.Faxes = dr["Faxes"].ToString();
							}
							if (!Convert.IsDBNull(dr["Celulares"]))
							{
								entity.Celulares = dr["Celulares"].ToString();
							}
							if (!Convert.IsDBNull(dr["Mails"]))
							{
								entity.Mails = dr["Mails"].ToString();
							}
							if (!Convert.IsDBNull(dr["WebPage"]))
							{
								entity.WebPage = dr["WebPage"].ToString();
							}
							if (!Convert.IsDBNull(dr["Otros_Datos"]))
							{
								entity.Otros_Datos = dr["Otros_Datos"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_Documento"]))
							{
								entity.Id_Documento = Convert.ToDecimal(dr["Id_Documento"]);
							}
							if (!Convert.IsDBNull(dr["Documento_Numero"]))
							{
								entity.Documento_Numero = dr["Documento_Numero"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_CondIVA"]))
							{
								entity.Id_CondIVA = Convert.ToDecimal(dr["Id_CondIVA"]);
							}
							if (!Convert.IsDBNull(dr["Id_Cond_Vta"]))
							{
								entity.Id_Cond_Vta = Convert.ToDecimal(dr["Id_Cond_Vta"]);
							}
							if (!Convert.IsDBNull(dr["Id_Cond_Comercial"]))
							{
								entity.Id_Cond_Comercial = Convert.ToDecimal(dr["Id_Cond_Comercial"]);
							}
							if (!Convert.IsDBNull(dr["Cod_Centro_TE_SRA"]))
							{
								entity.Cod_Centro_TE_SRA = dr["Cod_Centro_TE_SRA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_IETS"]))
							{
								entity.Cod_IETS = dr["Cod_IETS"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Centro_TE_SENASA"]))
							{
								entity.Cod_Centro_TE_SENASA = dr["Cod_Centro_TE_SENASA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SRA"]))
							{
								entity.Cod_Banco_Semen_SRA = dr["Cod_Banco_Semen_SRA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SENASA"]))
							{
								entity.Cod_Banco_Semen_SENASA = dr["Cod_Banco_Semen_SENASA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Centro_IA"]))
							{
								entity.Cod_Centro_IA = dr["Cod_Centro_IA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_CABIA"]))
							{
								entity.Cod_CABIA = dr["Cod_CABIA"].ToString();
							}
							if (!Convert.IsDBNull(dr["IB_Situacion"]))
							{
								entity.IB_Situacion = dr["IB_Situacion"].ToString();
							}
							if (!Convert.IsDBNull(dr["Jurisdiccion"]))
							{
								entity.Jurisdiccion = dr["Jurisdiccion"].ToString();
							}
							if (!Convert.IsDBNull(dr["InsRg830"]))
							{
								entity.InsRg830 = Convert.ToDecimal(dr["InsRg830"]);
							}
							if (!Convert.IsDBNull(dr["Id_Regimen_IG"]))
							{
								entity.Id_Regimen_IG = Convert.ToDecimal(dr["Id_Regimen_IG"]);
							}
							if (!Convert.IsDBNull(dr["Id_Servicio_Fijo"]))
							{
								entity.Id_Servicio_Fijo = Convert.ToDecimal(dr["Id_Servicio_Fijo"]);
							}
							if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo"]))
							{
								entity.Precio_Servicio_Fijo = Convert.ToDecimal(dr["Precio_Servicio_Fijo"]);
							}
							if (!Convert.IsDBNull(dr["Id_Servicio_Calculado"]))
							{
								entity.Id_Servicio_Calculado = Convert.ToDecimal(dr["Id_Servicio_Calculado"]);
							}
							if (!Convert.IsDBNull(dr["Porcentaje_Servicio_Calculado"]))
							{
								entity.Porcentaje_Servicio_Calculado = Convert.ToDecimal(dr["Porcentaje_Servicio_Calculado"]);
							}
							if (!Convert.IsDBNull(dr["Tipo_Calculo_Servicio_Calculado"]))
							{
								entity.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(dr["Tipo_Calculo_Servicio_Calculado"]);
							}
							if (!Convert.IsDBNull(dr["Modo_Rendicion_Terceros"]))
							{
								entity.Modo_Rendicion_Terceros = Convert.ToDecimal(dr["Modo_Rendicion_Terceros"]);
							}
							if (!Convert.IsDBNull(dr["Id_Servicio_Fijo_B"]))
							{
								entity.Id_Servicio_Fijo_B = Convert.ToDecimal(dr["Id_Servicio_Fijo_B"]);
							}
							if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo_B"]))
							{
								entity.Precio_Servicio_Fijo_B = Convert.ToDecimal(dr["Precio_Servicio_Fijo_B"]);
							}
							if (!Convert.IsDBNull(dr["Id_Moneda_Precio_Minimo"]))
							{
								entity.Id_Moneda_Precio_Minimo = Convert.ToDecimal(dr["Id_Moneda_Precio_Minimo"]);
							}
							if (!Convert.IsDBNull(dr["Id_Cliente_Privenex"]))
							{
								entity.Id_Cliente_Privenex = Convert.ToDecimal(dr["Id_Cliente_Privenex"]);
							}
							if (!Convert.IsDBNull(dr["Id_CLiente_Externo"]))
							{
								entity.Id_CLiente_Externo = Convert.ToDecimal(dr["Id_CLiente_Externo"]);
							}
							if (!Convert.IsDBNull(dr["NroCliente_DelCliente"]))
							{
								entity.NroCliente_DelCliente = Convert.ToDecimal(dr["NroCliente_DelCliente"]);
							}
							if (!Convert.IsDBNull(dr["EstadoActivoSN"]))
							{
								entity.EstadoActivoSN = dr["EstadoActivoSN"].ToString();
							}
							if (!Convert.IsDBNull(dr["ABM"]))
							{
								entity.ABM = dr["ABM"].ToString();
							}
							// Every row read produces exactly one entity, even one where every
							// column was NULL.
							list.Add(entity);
						}
						// Returning inside the using blocks disposes the command and connection
						// first; the finally below runs after that.
						return list;
					}
				}
			}
			catch (Exception ex)
			{
				 // Any exception ends up here, including a column name in the indexers above that
				 // the result set does not contain (IndexOutOfRangeException).
				 MyLog.getLog().Error("Error:" + ex.Message);
				 // The caption reads "SelectByAgentesHistory", not the method name, so it does not
				 // directly identify SelectByABM.
				 MessageBox.Show(ex.Message, "AgentesHistoryDA->SelectByAgentesHistory");
				 
				// null, not an empty list, marks failure. Callers that iterate the result without
				// a null check will throw a NullReferenceException after a database error.
				return null;
			}
			finally
			{
				// dr stays null if the failure happened before ExecuteReader, for example in Open,
				// so the check avoids calling Close on nothing.
				if (dr != null)
				{
					dr.Close();
				}
			}
		  }
		  catch (Exception ex)
		  {
				 // This outer catch logs but shows no dialog. The user gets no feedback for
				 // failures that reach this level.
				 MyLog.getLog().Error("Error:" + ex.Message);
				// The same null as the inner catch, so callers cannot tell which level failed.
				return null;
		  }
		}
		/// <summary>
		/// Answers whether the dynamic-load procedure returns at least one row for this abm. It
		/// returns true on any failure, so true can mean either a match or an error.
		/// </summary>
		public static Boolean ExistByABM(string abm)
		{
		  try
		  {
		    SqlDataReader dr = null ;
			try
			{
                using (SqlConnection SQLConnecction = Configuracion.Connection)
				 {
					 using (SqlCommand SqlComm = new SqlCommand())
					 {
						SQLConnecction.Open();
						List<AgentesHistory> list = new List<AgentesHistory>();
						SqlComm.Connection = SQLConnecction;
						SqlComm.CommandType = CommandType.StoredProcedure;
						SqlComm.CommandText = "proc_AgentesHistoryLoadDynamically";
						SqlComm.CommandTimeout = 90;
							 SqlComm.Parameters.AddWithValue("@ID", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Generadorid", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Creadopor", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Creadoel", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Codigo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Nombre", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Tipo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Direccion", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Ciudad", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Provincia", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Codigo_Postal", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Pais", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Telefonos", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Faxes", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Celulares", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Mails", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@WebPage", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Otros_Datos", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Documento", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Documento_Numero", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_CondIVA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Cond_Vta", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Cond_Comercial", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Centro_TE_SRA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_IETS", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Centro_IA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_CABIA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@IB_Situacion", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Jurisdiccion", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@InsRg830", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Regimen_IG", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Servicio_Fijo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Precio_Servicio_Fijo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Servicio_Calculado", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Porcentaje_Servicio_Calculado", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Tipo_Calculo_Servicio_Calculado", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Modo_Rendicion_Terceros", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Servicio_Fijo_B", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Precio_Servicio_Fijo_B", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Cliente_Privenex", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_CLiente_Externo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@NroCliente_DelCliente", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@EstadoActivoSN", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@ABM", abm);
 						dr = SqlComm.ExecuteReader();
						// Only the first row is needed to answer, so no columns are read and the
						// remaining rows are never fetched. Example: three matching rows and one
						// matching row both give true, and zero rows gives false.
						if (dr.Read())
						{
							// The reader is still open at this point; the finally closes it after
							// the using blocks have disposed the command and connection.
							return true;
						}
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				 MyLog.getLog().Error("Error:" + ex.Message);
				 MessageBox.Show(ex.Message, "AgentesHistoryDA->ExistByAgentesHistory");
				 
				// The failure value is true, the same as a found row. A caller that uses this to
				// decide whether an insert is allowed will therefore refuse the insert when the
				// database cannot be reached.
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
				// The outer guard also answers true, with a log entry but no dialog.
				return true;
		  }
		}
		public static List<AgentesHistory> SelectBy(string abm)
		{
		    SqlDataReader dr = null ;
			try
			{
                using (SqlConnection SQLConnecction = Configuracion.Connection)
				 {
					 using (SqlCommand SqlComm = new SqlCommand())
					 {
						SQLConnecction.Open();
						List<AgentesHistory> list = new List<AgentesHistory>();
						SqlComm.Connection = SQLConnecction;
						SqlComm.CommandType = CommandType.StoredProcedure;
						SqlComm.CommandText = "proc_AgentesHistoryLoadDynamically";
						SqlComm.CommandTimeout = 90;
							 SqlComm.Parameters.AddWithValue("@ID", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Generadorid", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Creadopor", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Creadoel", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Codigo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Nombre", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Tipo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Direccion", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Ciudad", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Provincia", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Codigo_Postal", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Pais", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Telefonos", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Faxes", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Celulares", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Mails", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@WebPage", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Otros_Datos", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Documento", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Documento_Numero", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_CondIVA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Cond_Vta", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Cond_Comercial", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Centro_TE_SRA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_IETS", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Centro_IA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_CABIA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@IB_Situacion", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Jurisdiccion", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@InsRg830", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Regimen_IG", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Servicio_Fijo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Precio_Servicio_Fijo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Servicio_Calculado", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Porcentaje_Servicio_Calculado", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Tipo_Calculo_Servicio_Calculado", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Modo_Rendicion_Terceros", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Servicio_Fijo_B", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Precio_Servicio_Fijo_B", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Cliente_Privenex", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_CLiente_Externo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@NroCliente_DelCliente", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@EstadoActivoSN", DBNull.Value);
                              // abm is passed as given. An empty string is a real value and is
                              // sent as such, unlike null.
                              SqlComm.Parameters.AddWithValue("@ABM", abm);
 						// The reader is opened on the single connection of this call, and all rows
 						// are read before that connection is released.
 						dr = SqlComm.ExecuteReader();
						while (dr.Read())
						{
							AgentesHistory entity = new AgentesHistory();
							if (!Convert.IsDBNull(dr["ID"]))
							{
								// Like every mapping block in this class, this copy relies on the
								// procedure returning every one of these column names. Adding or
								// renaming a column in the procedure's result needs a matching
								// change in each of the read methods.
								entity.ID = Convert.ToInt32(dr["ID"]);
							}
							if (!Convert.IsDBNull(dr["Generadorid"]))
							{
								entity.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
							}
							if (!Convert.IsDBNull(dr["Creadopor"]))
							{
								entity.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
							}
							if (!Convert.IsDBNull(dr["Creadoel"]))
							{
								entity.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
							}
							if (!Convert.IsDBNull(dr["Modificadopor"]))
							{
								entity.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
							}
							if (!Convert.IsDBNull(dr["Modificadoel"]))
							{
								entity.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
							}
							if (!Convert.IsDBNull(dr["Codigo"]))
							{
								entity.Codigo = Convert.ToDecimal(dr["Codigo"]);
							}
							if (!Convert.IsDBNull(dr["Nombre"]))
							{
								entity.Nombre = dr["Nombre"].ToString();
							}
							if (!Convert.IsDBNull(dr["Tipo"]))
							{
								entity.Tipo = dr["Tipo"].ToString();
							}
							if (!Convert.IsDBNull(dr["Direccion"]))
							{
								entity.Direccion = dr["Direccion"].ToString();
							}
							if (!Convert.IsDBNull(dr["Ciudad"]))
							{
								entity.Ciudad = dr["Ciudad"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_Provincia"]))
							{
								entity.Id_Provincia = Convert.ToDecimal(dr["Id_Provincia"]);
							}
							if (!Convert.IsDBNull(dr["Codigo_Postal"]))
							{
								entity.Codigo_Postal = dr["Codigo_Postal"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_Pais"]))
							{
								entity.Id_Pais = Convert.ToDecimal(dr["Id_Pais"]);
							}
							if (!Convert.IsDBNull(dr["Telefonos"]))
							{
								entity.Telefonos = dr["Telefonos"].ToString();
							}
							if (!Convert.IsDBNull(dr["Faxes"]))
							{
								entity.Faxes = dr["Faxes"].ToString();
							}
							if (!Convert.IsDBNull(dr["Celulares"]))
							{
								entity.Celulares = dr["Celulares"].ToString();
							}
							if (!Convert.IsDBNull(dr["Mails"]))
							{
								entity.Mails = dr["Mails"].ToString();
							}
							if (!Convert.IsDBNull(dr["WebPage"]))
							{
								entity.WebPage = dr["WebPage"].ToString();
							}
							if (!Convert.IsDBNull(dr["Otros_Datos"]))
							{
								entity.Otros_Datos = dr["Otros_Datos"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_Documento"]))
							{
								entity.Id_Documento = Convert.ToDecimal(dr["Id_Documento"]);
							}
							if (!Convert.IsDBNull(dr["Documento_Numero"]))
							{
								entity.Documento_Numero = dr["Documento_Numero"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_CondIVA"]))
							{
								entity.Id_CondIVA = Convert.ToDecimal(dr["Id_CondIVA"]);
							}
							if (!Convert.IsDBNull(dr["Id_Cond_Vta"]))
							{
								entity.Id_Cond_Vta = Convert.ToDecimal(dr["Id_Cond_Vta"]);
							}
							if (!Convert.IsDBNull(dr["Id_Cond_Comercial"]))
							{
								entity.Id_Cond_Comercial = Convert.ToDecimal(dr["Id_Cond_Comercial"]);
							}
							if (!Convert.IsDBNull(dr["Cod_Centro_TE_SRA"]))
							{
								entity.Cod_Centro_TE_SRA = dr["Cod_Centro_TE_SRA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_IETS"]))
							{
								entity.Cod_IETS = dr["Cod_IETS"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Centro_TE_SENASA"]))
							{
								entity.Cod_Centro_TE_SENASA = dr["Cod_Centro_TE_SENASA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SRA"]))
							{
								entity.Cod_Banco_Semen_SRA = dr["Cod_Banco_Semen_SRA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SENASA"]))
							{
								entity.Cod_Banco_Semen_SENASA = dr["Cod_Banco_Semen_SENASA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Centro_IA"]))
							{
								entity.Cod_Centro_IA = dr["Cod_Centro_IA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_CABIA"]))
							{
								entity.Cod_CABIA = dr["Cod_CABIA"].ToString();
							}
							if (!Convert.IsDBNull(dr["IB_Situacion"]))
							{
								entity.IB_Situacion = dr["IB_Situacion"].ToString();
							}
							if (!Convert.IsDBNull(dr["Jurisdiccion"]))
							{
								entity.Jurisdiccion = dr["Jurisdiccion"].ToString();
							}
							if (!Convert.IsDBNull(dr["InsRg830"]))
							{
								entity.InsRg830 = Convert.ToDecimal(dr["InsRg830"]);
							}
							if (!Convert.IsDBNull(dr["Id_Regimen_IG"]))
							{
								entity.Id_Regimen_IG = Convert.ToDecimal(dr["Id_Regimen_IG"]);
							}
							if (!Convert.IsDBNull(dr["Id_Servicio_Fijo"]))
							{
								entity.Id_Servicio_Fijo = Convert.ToDecimal(dr["Id_Servicio_Fijo"]);
							}
							if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo"]))
							{
								entity.Precio_Servicio_Fijo = Convert.ToDecimal(dr["Precio_Servicio_Fijo"]);
							}
							if (!Convert.IsDBNull(dr["Id_Servicio_Calculado"]))
							{
								entity.Id_Servicio_Calculado = Convert.ToDecimal(dr["Id_Servicio_Calculado"]);
							}
							if (!Convert.IsDBNull(dr["Porcentaje_Servicio_Calculado"]))
							{
								entity.Porcentaje_Servicio_Calculado = Convert.ToDecimal(dr["Porcentaje_Servicio_Calculado"]);
							}
							if (!Convert.IsDBNull(dr["Tipo_Calculo_Servicio_Calculado"]))
							{
								entity.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(dr["Tipo_Calculo_Servicio_Calculado"]);
							}
							if (!Convert.IsDBNull(dr["Modo_Rendicion_Terceros"]))
							{
								entity.Modo_Rendicion_Terceros = Convert.ToDecimal(dr["Modo_Rendicion_Terceros"]);
							}
							if (!Convert.IsDBNull(dr["Id_Servicio_Fijo_B"]))
							{
								entity.Id_Servicio_Fijo_B = Convert.ToDecimal(dr["Id_Servicio_Fijo_B"]);
							}
							if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo_B"]))
							{
								entity.Precio_Servicio_Fijo_B = Convert.ToDecimal(dr["Precio_Servicio_Fijo_B"]);
							}
							if (!Convert.IsDBNull(dr["Id_Moneda_Precio_Minimo"]))
							{
								entity.Id_Moneda_Precio_Minimo = Convert.ToDecimal(dr["Id_Moneda_Precio_Minimo"]);
							}
							if (!Convert.IsDBNull(dr["Id_Cliente_Privenex"]))
							{
								entity.Id_Cliente_Privenex = Convert.ToDecimal(dr["Id_Cliente_Privenex"]);
							}
							if (!Convert.IsDBNull(dr["Id_CLiente_Externo"]))
							{
								entity.Id_CLiente_Externo = Convert.ToDecimal(dr["Id_CLiente_Externo"]);
							}
							if (!Convert.IsDBNull(dr["NroCliente_DelCliente"]))
							{
								entity.NroCliente_DelCliente = Convert.ToDecimal(dr["NroCliente_DelCliente"]);
							}
							if (!Convert.IsDBNull(dr["EstadoActivoSN"]))
							{
								entity.EstadoActivoSN = dr["EstadoActivoSN"].ToString();
							}
							if (!Convert.IsDBNull(dr["ABM"]))
							{
								entity.ABM = dr["ABM"].ToString();
							}
							// Entities are added in the order the procedure returns them; no
							// sorting happens here.
							list.Add(entity);
						}
						// Return value on success: a list, possibly empty.
						return list;
					}
				}
			}
			catch (Exception ex)
			{
				 // The log entry and the dialog carry only ex.Message.
				 MyLog.getLog().Error("Error:" + ex.Message);
				 MessageBox.Show(ex.Message, "AgentesHistoryDA->SelectBy");
				 
				// As in the other list readers, null is the only failure signal.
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
		/// Same existence check as ExistByABM under another name, with the same dialog caption. It
		/// returns true for a found row and also for any error.
		/// </summary>
		public static Boolean ExistBy(string abm)
		{
		  try
		  {
		    SqlDataReader dr = null ;
			try
			{
                using (SqlConnection SQLConnecction = Configuracion.Connection)
				 {
					 using (SqlCommand SqlComm = new SqlCommand())
					 {
						SQLConnecction.Open();
						List<AgentesHistory> list = new List<AgentesHistory>();
						SqlComm.Connection = SQLConnecction;
						SqlComm.CommandType = CommandType.StoredProcedure;
						SqlComm.CommandText = "proc_AgentesHistoryLoadDynamically";
						SqlComm.CommandTimeout = 90;
							 SqlComm.Parameters.AddWithValue("@ID", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Generadorid", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Creadopor", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Creadoel", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Codigo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Nombre", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Tipo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Direccion", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Ciudad", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Provincia", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Codigo_Postal", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Pais", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Telefonos", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Faxes", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Celulares", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Mails", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@WebPage", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Otros_Datos", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Documento", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Documento_Numero", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_CondIVA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Cond_Vta", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Cond_Comercial", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Centro_TE_SRA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_IETS", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_Centro_IA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Cod_CABIA", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@IB_Situacion", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Jurisdiccion", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@InsRg830", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Regimen_IG", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Servicio_Fijo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Precio_Servicio_Fijo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Servicio_Calculado", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Porcentaje_Servicio_Calculado", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Tipo_Calculo_Servicio_Calculado", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Modo_Rendicion_Terceros", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Servicio_Fijo_B", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Precio_Servicio_Fijo_B", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_Cliente_Privenex", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@Id_CLiente_Externo", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@NroCliente_DelCliente", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@EstadoActivoSN", DBNull.Value);
                              SqlComm.Parameters.AddWithValue("@ABM", abm);
 						dr = SqlComm.ExecuteReader();
						// A single Read decides the answer; the column values are never looked at.
						if (dr.Read())
						{
							return true;
						}
						// false is returned only when the procedure ran successfully and produced
						// no rows.
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				 MyLog.getLog().Error("Error:" + ex.Message);
				 MessageBox.Show(ex.Message, "AgentesHistoryDA->ExistByAgentesHistory");
				 
				// Errors report true here as well, so false can be trusted to mean "no row", but
				// true cannot be trusted to mean "row exists".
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
				// The outer catch also gives true, without a dialog.
				return true;
		  }
		}
		/// <summary>
		/// Runs the same dynamic-load procedure but passes every caller argument, in place of the
		/// DBNull.Value placeholders used by the abm-only readers. Which arguments act as filters,
		/// and how, is decided inside the procedure. It returns the matching rows, an empty list
		/// for none, or null on failure.
		/// </summary>
		public static List<AgentesHistory> SelectBy(int id, decimal generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, decimal codigo, string nombre, string tipo, string direccion, string ciudad, decimal id_provincia, string codigo_postal, decimal id_pais, string telefonos, string faxes, string celulares, string mails, string webpage, string otros_datos, decimal id_documento, string documento_numero, decimal id_condiva, decimal id_cond_vta, decimal id_cond_comercial, string cod_centro_te_sra, string cod_iets, string cod_centro_te_senasa, string cod_banco_semen_sra, string cod_banco_semen_senasa, string cod_centro_ia, string cod_cabia, string ib_situacion, string jurisdiccion, decimal insrg830, decimal id_regimen_ig, decimal id_servicio_fijo, decimal precio_servicio_fijo, decimal id_servicio_calculado, decimal porcentaje_servicio_calculado, decimal tipo_calculo_servicio_calculado, decimal modo_rendicion_terceros, decimal id_servicio_fijo_b, decimal precio_servicio_fijo_b, decimal id_moneda_precio_minimo, decimal id_cliente_privenex, decimal id_cliente_externo, decimal nrocliente_delcliente, string estadoactivosn, string abm)
		{
		    SqlDataReader dr = null ;
			try
			{
                using (SqlConnection SQLConnecction = Configuracion.Connection)
				 {
					 using (SqlCommand SqlComm = new SqlCommand())
					 {
						SQLConnecction.Open();
						List<AgentesHistory> list = new List<AgentesHistory>();
						SqlComm.Connection = SQLConnecction;
						SqlComm.CommandType = CommandType.StoredProcedure;
						SqlComm.CommandText = "proc_AgentesHistoryLoadDynamically";
						SqlComm.CommandTimeout = 90;

						
						
						// Value types such as int, decimal and DateTime can never be null here, so
						// zeros and default dates are sent as real values, not as NULL.
						SqlComm.Parameters.AddWithValue("@ID", id);
SqlComm.Parameters.AddWithValue("@Generadorid", generadorid);
SqlComm.Parameters.AddWithValue("@Creadopor", creadopor);
// A DateTime argument left at its default (year 1) is outside the SQL datetime range, and the call
// fails when it executes, which returns null through the catch.
SqlComm.Parameters.AddWithValue("@Creadoel", creadoel);
SqlComm.Parameters.AddWithValue("@Modificadopor", modificadopor);
SqlComm.Parameters.AddWithValue("@Modificadoel", modificadoel);
SqlComm.Parameters.AddWithValue("@Codigo", codigo);
// String arguments may be null. A null is sent as no value at all, not as SQL NULL, which is a
// different case from the DBNull.Value the other overloads send.
SqlComm.Parameters.AddWithValue("@Nombre", nombre);
SqlComm.Parameters.AddWithValue("@Tipo", tipo);
SqlComm.Parameters.AddWithValue("@Direccion", direccion);
SqlComm.Parameters.AddWithValue("@Ciudad", ciudad);
SqlComm.Parameters.AddWithValue("@Id_Provincia", id_provincia);
SqlComm.Parameters.AddWithValue("@Codigo_Postal", codigo_postal);
SqlComm.Parameters.AddWithValue("@Id_Pais", id_pais);
SqlComm.Parameters.AddWithValue("@Telefonos", telefonos);
SqlComm.Parameters.AddWithValue("@Faxes", faxes);
SqlComm.Parameters.AddWithValue("@Celulares", celulares);
SqlComm.Parameters.AddWithValue("@Mails", mails);
SqlComm.Parameters.AddWithValue("@WebPage", webpage);
SqlComm.Parameters.AddWithValue("@Otros_Datos", otros_datos);
SqlComm.Parameters.AddWithValue("@Id_Documento", id_documento);
SqlComm.Parameters.AddWithValue("@Documento_Numero", documento_numero);
// Parameter names come in the same casing as the insert and update calls. The decimal arguments
// are sent as SqlDbType.Decimal, inferred by AddWithValue.
SqlComm.Parameters.AddWithValue("@Id_CondIVA", id_condiva);
SqlComm.Parameters.AddWithValue("@Id_Cond_Vta", id_cond_vta);
SqlComm.Parameters.AddWithValue("@Id_Cond_Comercial", id_cond_comercial);
SqlComm.Parameters.AddWithValue("@Cod_Centro_TE_SRA", cod_centro_te_sra);
SqlComm.Parameters.AddWithValue("@Cod_IETS", cod_iets);
SqlComm.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", cod_centro_te_senasa);
SqlComm.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", cod_banco_semen_sra);
SqlComm.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", cod_banco_semen_senasa);
SqlComm.Parameters.AddWithValue("@Cod_Centro_IA", cod_centro_ia);
SqlComm.Parameters.AddWithValue("@Cod_CABIA", cod_cabia);
SqlComm.Parameters.AddWithValue("@IB_Situacion", ib_situacion);
SqlComm.Parameters.AddWithValue("@Jurisdiccion", jurisdiccion);
SqlComm.Parameters.AddWithValue("@InsRg830", insrg830);
SqlComm.Parameters.AddWithValue("@Id_Regimen_IG", id_regimen_ig);
SqlComm.Parameters.AddWithValue("@Id_Servicio_Fijo", id_servicio_fijo);
SqlComm.Parameters.AddWithValue("@Precio_Servicio_Fijo", precio_servicio_fijo);
SqlComm.Parameters.AddWithValue("@Id_Servicio_Calculado", id_servicio_calculado);
SqlComm.Parameters.AddWithValue("@Porcentaje_Servicio_Calculado", porcentaje_servicio_calculado);
SqlComm.Parameters.AddWithValue("@Tipo_Calculo_Servicio_Calculado", tipo_calculo_servicio_calculado);
SqlComm.Parameters.AddWithValue("@Modo_Rendicion_Terceros", modo_rendicion_terceros);
SqlComm.Parameters.AddWithValue("@Id_Servicio_Fijo_B", id_servicio_fijo_b);
SqlComm.Parameters.AddWithValue("@Precio_Servicio_Fijo_B", precio_servicio_fijo_b);
SqlComm.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", id_moneda_precio_minimo);
SqlComm.Parameters.AddWithValue("@Id_Cliente_Privenex", id_cliente_privenex);
// The argument id_cliente_externo feeds @Id_CLiente_Externo. Only the parameter name must match
// the procedure; the C# argument name does not matter.
SqlComm.Parameters.AddWithValue("@Id_CLiente_Externo", id_cliente_externo);
SqlComm.Parameters.AddWithValue("@NroCliente_DelCliente", nrocliente_delcliente);
SqlComm.Parameters.AddWithValue("@EstadoActivoSN", estadoactivosn);
// abm is sent last like the others. Nothing here gives it more weight than any other argument.
SqlComm.Parameters.AddWithValue("@ABM", abm);
						// From here on, the mapping is identical to the other list readers.
						dr = SqlComm.ExecuteReader();
						while (dr.Read())
						{
							AgentesHistory entity = new AgentesHistory();
							if (!Convert.IsDBNull(dr["ID"]))
							{
								// An overflow or a bad cast in any column aborts the read loop.
								// Entities already added are discarded, because the catch returns
								// null rather than the partial list.
								entity.ID = Convert.ToInt32(dr["ID"]);
							}
							if (!Convert.IsDBNull(dr["Generadorid"]))
							{
								entity.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
							}
							if (!Convert.IsDBNull(dr["Creadopor"]))
							{
								entity.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
							}
							if (!Convert.IsDBNull(dr["Creadoel"]))
							{
								entity.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
							}
							if (!Convert.IsDBNull(dr["Modificadopor"]))
							{
								entity.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
							}
							if (!Convert.IsDBNull(dr["Modificadoel"]))
							{
								entity.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
							}
							if (!Convert.IsDBNull(dr["Codigo"]))
							{
								entity.Codigo = Convert.ToDecimal(dr["Codigo"]);
							}
							if (!Convert.IsDBNull(dr["Nombre"]))
							{
								entity.Nombre = dr["Nombre"].ToString();
							}
							if (!Convert.IsDBNull(dr["Tipo"]))
							{
								entity.Tipo = dr["Tipo"].ToString();
							}
							if (!Convert.IsDBNull(dr["Direccion"]))
							{
								entity.Direccion = dr["Direccion"].ToString();
							}
							if (!Convert.IsDBNull(dr["Ciudad"]))
							{
								entity.Ciudad = dr["Ciudad"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_Provincia"]))
							{
								entity.Id_Provincia = Convert.ToDecimal(dr["Id_Provincia"]);
							}
							if (!Convert.IsDBNull(dr["Codigo_Postal"]))
							{
								entity.Codigo_Postal = dr["Codigo_Postal"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_Pais"]))
							{
								entity.Id_Pais = Convert.ToDecimal(dr["Id_Pais"]);
							}
							if (!Convert.IsDBNull(dr["Telefonos"]))
							{
								entity.Telefonos = dr["Telefonos"].ToString();
							}
							if (!Convert.IsDBNull(dr["Faxes"]))
							{
								entity.Faxes = dr["Faxes"].ToString();
							}
							if (!Convert.IsDBNull(dr["Celulares"]))
							{
								entity.Celulares = dr["Celulares"].ToString();
							}
							if (!Convert.IsDBNull(dr["Mails"]))
							{
								entity.Mails = dr["Mails"].ToString();
							}
							if (!Convert.IsDBNull(dr["WebPage"]))
							{
								entity.WebPage = dr["WebPage"].ToString();
							}
							if (!Convert.IsDBNull(dr["Otros_Datos"]))
							{
								entity.Otros_Datos = dr["Otros_Datos"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_Documento"]))
							{
								entity.Id_Documento = Convert.ToDecimal(dr["Id_Documento"]);
							}
							if (!Convert.IsDBNull(dr["Documento_Numero"]))
							{
								entity.Documento_Numero = dr["Documento_Numero"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_CondIVA"]))
							{
								entity.Id_CondIVA = Convert.ToDecimal(dr["Id_CondIVA"]);
							}
							if (!Convert.IsDBNull(dr["Id_Cond_Vta"]))
							{
								entity.Id_Cond_Vta = Convert.ToDecimal(dr["Id_Cond_Vta"]);
							}
							if (!Convert.IsDBNull(dr["Id_Cond_Comercial"]))
							{
								entity.Id_Cond_Comercial = Convert.ToDecimal(dr["Id_Cond_Comercial"]);
							}
							if (!Convert.IsDBNull(dr["Cod_Centro_TE_SRA"]))
							{
								entity.Cod_Centro_TE_SRA = dr["Cod_Centro_TE_SRA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_IETS"]))
							{
								entity.Cod_IETS = dr["Cod_IETS"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Centro_TE_SENASA"]))
							{
								entity.Cod_Centro_TE_SENASA = dr["Cod_Centro_TE_SENASA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SRA"]))
							{
								entity.Cod_Banco_Semen_SRA = dr["Cod_Banco_Semen_SRA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SENASA"]))
							{
								entity.Cod_Banco_Semen_SENASA = dr["Cod_Banco_Semen_SENASA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Centro_IA"]))
							{
								entity.Cod_Centro_IA = dr["Cod_Centro_IA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_CABIA"]))
							{
								entity.Cod_CABIA = dr["Cod_CABIA"].ToString();
							}
							if (!Convert.IsDBNull(dr["IB_Situacion"]))
							{
								entity.IB_Situacion = dr["IB_Situacion"].ToString();
							}
							if (!Convert.IsDBNull(dr["Jurisdiccion"]))
							{
								entity.Jurisdiccion = dr["Jurisdiccion"].ToString();
							}
							if (!Convert.IsDBNull(dr["InsRg830"]))
							{
								// InsRg830 is read as a decimal, so a bit or integer flag stored
								// there comes back as 0m or 1m.
								entity.InsRg830 = Convert.ToDecimal(dr["InsRg830"]);
							}
							if (!Convert.IsDBNull(dr["Id_Regimen_IG"]))
							{
								entity.Id_Regimen_IG = Convert.ToDecimal(dr["Id_Regimen_IG"]);
							}
							if (!Convert.IsDBNull(dr["Id_Servicio_Fijo"]))
							{
								entity.Id_Servicio_Fijo = Convert.ToDecimal(dr["Id_Servicio_Fijo"]);
							}
							if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo"]))
							{
								entity.Precio_Servicio_Fijo = Convert.ToDecimal(dr["Precio_Servicio_Fijo"]);
							}
							if (!Convert.IsDBNull(dr["Id_Servicio_Calculado"]))
							{
								entity.Id_Servicio_Calculado = Convert.ToDecimal(dr["Id_Servicio_Calculado"]);
							}
							if (!Convert.IsDBNull(dr["Porcentaje_Servicio_Calculado"]))
							{
								entity.Porcentaje_Servicio_Calculado = Convert.ToDecimal(dr["Porcentaje_Servicio_Calculado"]);
							}
							if (!Convert.IsDBNull(dr["Tipo_Calculo_Servicio_Calculado"]))
							{
								entity.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(dr["Tipo_Calculo_Servicio_Calculado"]);
							}
							if (!Convert.IsDBNull(dr["Modo_Rendicion_Terceros"]))
							{
								entity.Modo_Rendicion_Terceros = Convert.ToDecimal(dr["Modo_Rendicion_Terceros"]);
							}
							if (!Convert.IsDBNull(dr["Id_Servicio_Fijo_B"]))
							{
								entity.Id_Servicio_Fijo_B = Convert.ToDecimal(dr["Id_Servicio_Fijo_B"]);
							}
							if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo_B"]))
							{
								entity.Precio_Servicio_Fijo_B = Convert.ToDecimal(dr["Precio_Servicio_Fijo_B"]);
							}
							if (!Convert.IsDBNull(dr["Id_Moneda_Precio_Minimo"]))
							{
								entity.Id_Moneda_Precio_Minimo = Convert.ToDecimal(dr["Id_Moneda_Precio_Minimo"]);
							}
							if (!Convert.IsDBNull(dr["Id_Cliente_Privenex"]))
							{
								entity.Id_Cliente_Privenex = Convert.ToDecimal(dr["Id_Cliente_Privenex"]);
							}
							if (!Convert.IsDBNull(dr["Id_CLiente_Externo"]))
							{
								entity.Id_CLiente_Externo = Convert.ToDecimal(dr["Id_CLiente_Externo"]);
							}
							if (!Convert.IsDBNull(dr["NroCliente_DelCliente"]))
							{
								entity.NroCliente_DelCliente = Convert.ToDecimal(dr["NroCliente_DelCliente"]);
							}
							if (!Convert.IsDBNull(dr["EstadoActivoSN"]))
							{
								entity.EstadoActivoSN = dr["EstadoActivoSN"].ToString();
							}
							if (!Convert.IsDBNull(dr["ABM"]))
							{
								entity.ABM = dr["ABM"].ToString();
							}
							// One entity per row, with nothing removed: two identical rows give
							// two entities.
							list.Add(entity);
						}
						return list;
					}
				}
			}
			catch (Exception ex)
			{
				 MyLog.getLog().Error("Error:" + ex.Message);
				 MessageBox.Show(ex.Message, "AgentesHistoryDA->SelectBy");
				 
				// On failure the caller receives null, after the dialog has been dismissed.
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
		/// Returns every row the load-all procedure produces, mapped to entities. It sends no
		/// parameters, so any limiting or ordering is done in the procedure.
		/// </summary>
		public static List<AgentesHistory> SelectAll()
		{
		    SqlDataReader dr = null ;
			try
			{
                using (SqlConnection SQLConnecction = Configuracion.Connection)
				 {
					 using (SqlCommand SqlComm = new SqlCommand())
					 {
						SQLConnecction.Open();
						List<AgentesHistory> list = new List<AgentesHistory>();
						SqlComm.Connection = SQLConnecction;
						SqlComm.CommandType = CommandType.StoredProcedure;
						// This procedure is called without a parameter list. If it ever declares a
						// parameter without a default value, the call fails and null is returned.
						SqlComm.CommandText = "proc_AgentesHistoryLoadAll";
						SqlComm.CommandTimeout = 90;
						// The whole result is read into memory. A large table means a large list,
						// all held at once.
						dr = SqlComm.ExecuteReader();
						while (dr.Read())
						{
							AgentesHistory entity = new AgentesHistory();
							if (!Convert.IsDBNull(dr["ID"]))
							{
								entity.ID = Convert.ToInt32(dr["ID"]);
							}
							if (!Convert.IsDBNull(dr["Generadorid"]))
							{
								entity.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
							}
							if (!Convert.IsDBNull(dr["Creadopor"]))
							{
								entity.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
							}
							if (!Convert.IsDBNull(dr["Creadoel"]))
							{
								entity.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
							}
							if (!Convert.IsDBNull(dr["Modificadopor"]))
							{
								entity.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
							}
							if (!Convert.IsDBNull(dr["Modificadoel"]))
							{
								entity.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
							}
							if (!Convert.IsDBNull(dr["Codigo"]))
							{
								entity.Codigo = Convert.ToDecimal(dr["Codigo"]);
							}
							if (!Convert.IsDBNull(dr["Nombre"]))
							{
								entity.Nombre = dr["Nombre"].ToString();
							}
							if (!Convert.IsDBNull(dr["Tipo"]))
							{
								entity.Tipo = dr["Tipo"].ToString();
							}
							if (!Convert.IsDBNull(dr["Direccion"]))
							{
								entity.Direccion = dr["Direccion"].ToString();
							}
							if (!Convert.IsDBNull(dr["Ciudad"]))
							{
								entity.Ciudad = dr["Ciudad"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_Provincia"]))
							{
								entity.Id_Provincia = Convert.ToDecimal(dr["Id_Provincia"]);
							}
							if (!Convert.IsDBNull(dr["Codigo_Postal"]))
							{
								entity.Codigo_Postal = dr["Codigo_Postal"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_Pais"]))
							{
								entity.Id_Pais = Convert.ToDecimal(dr["Id_Pais"]);
							}
							if (!Convert.IsDBNull(dr["Telefonos"]))
							{
								entity.Telefonos = dr["Telefonos"].ToString();
							}
							if (!Convert.IsDBNull(dr["Faxes"]))
							{
								entity.Faxes = dr["Faxes"].ToString();
							}
							if (!Convert.IsDBNull(dr["Celulares"]))
							{
								entity.Celulares = dr["Celulares"].ToString();
							}
							if (!Convert.IsDBNull(dr["Mails"]))
							{
								entity.Mails = dr["Mails"].ToString();
							}
							if (!Convert.IsDBNull(dr["WebPage"]))
							{
								entity.WebPage = dr["WebPage"].ToString();
							}
							if (!Convert.IsDBNull(dr["Otros_Datos"]))
							{
								entity.Otros_Datos = dr["Otros_Datos"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_Documento"]))
							{
								entity.Id_Documento = Convert.ToDecimal(dr["Id_Documento"]);
							}
							if (!Convert.IsDBNull(dr["Documento_Numero"]))
							{
								entity.Documento_Numero = dr["Documento_Numero"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_CondIVA"]))
							{
								entity.Id_CondIVA = Convert.ToDecimal(dr["Id_CondIVA"]);
							}
							if (!Convert.IsDBNull(dr["Id_Cond_Vta"]))
							{
								entity.Id_Cond_Vta = Convert.ToDecimal(dr["Id_Cond_Vta"]);
							}
							if (!Convert.IsDBNull(dr["Id_Cond_Comercial"]))
							{
								entity.Id_Cond_Comercial = Convert.ToDecimal(dr["Id_Cond_Comercial"]);
							}
							if (!Convert.IsDBNull(dr["Cod_Centro_TE_SRA"]))
							{
								entity.Cod_Centro_TE_SRA = dr["Cod_Centro_TE_SRA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_IETS"]))
							{
								entity.Cod_IETS = dr["Cod_IETS"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Centro_TE_SENASA"]))
							{
								entity.Cod_Centro_TE_SENASA = dr["Cod_Centro_TE_SENASA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SRA"]))
							{
								entity.Cod_Banco_Semen_SRA = dr["Cod_Banco_Semen_SRA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SENASA"]))
							{
								entity.Cod_Banco_Semen_SENASA = dr["Cod_Banco_Semen_SENASA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Centro_IA"]))
							{
								entity.Cod_Centro_IA = dr["Cod_Centro_IA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_CABIA"]))
							{
								entity.Cod_CABIA = dr["Cod_CABIA"].ToString();
							}
							if (!Convert.IsDBNull(dr["IB_Situacion"]))
							{
								entity.IB_Situacion = dr["IB_Situacion"].ToString();
							}
							if (!Convert.IsDBNull(dr["Jurisdiccion"]))
							{
								entity.Jurisdiccion = dr["Jurisdiccion"].ToString();
							}
							if (!Convert.IsDBNull(dr["InsRg830"]))
							{
								entity.InsRg830 = Convert.ToDecimal(dr["InsRg830"]);
							}
							if (!Convert.IsDBNull(dr["Id_Regimen_IG"]))
							{
								entity.Id_Regimen_IG = Convert.ToDecimal(dr["Id_Regimen_IG"]);
							}
							if (!Convert.IsDBNull(dr["Id_Servicio_Fijo"]))
							{
								entity.Id_Servicio_Fijo = Convert.ToDecimal(dr["Id_Servicio_Fijo"]);
							}
							if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo"]))
							{
								entity.Precio_Servicio_Fijo = Convert.ToDecimal(dr["Precio_Servicio_Fijo"]);
							}
							if (!Convert.IsDBNull(dr["Id_Servicio_Calculado"]))
							{
								entity.Id_Servicio_Calculado = Convert.ToDecimal(dr["Id_Servicio_Calculado"]);
							}
							if (!Convert.IsDBNull(dr["Porcentaje_Servicio_Calculado"]))
							{
								entity.Porcentaje_Servicio_Calculado = Convert.ToDecimal(dr["Porcentaje_Servicio_Calculado"]);
							}
							if (!Convert.IsDBNull(dr["Tipo_Calculo_Servicio_Calculado"]))
							{
								entity.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(dr["Tipo_Calculo_Servicio_Calculado"]);
							}
							if (!Convert.IsDBNull(dr["Modo_Rendicion_Terceros"]))
							{
								entity.Modo_Rendicion_Terceros = Convert.ToDecimal(dr["Modo_Rendicion_Terceros"]);
							}
							if (!Convert.IsDBNull(dr["Id_Servicio_Fijo_B"]))
							{
								entity.Id_Servicio_Fijo_B = Convert.ToDecimal(dr["Id_Servicio_Fijo_B"]);
							}
							if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo_B"]))
							{
								entity.Precio_Servicio_Fijo_B = Convert.ToDecimal(dr["Precio_Servicio_Fijo_B"]);
							}
							if (!Convert.IsDBNull(dr["Id_Moneda_Precio_Minimo"]))
							{
								entity.Id_Moneda_Precio_Minimo = Convert.ToDecimal(dr["Id_Moneda_Precio_Minimo"]);
							}
							if (!Convert.IsDBNull(dr["Id_Cliente_Privenex"]))
							{
								entity.Id_Cliente_Privenex = Convert.ToDecimal(dr["Id_Cliente_Privenex"]);
							}
							if (!Convert.IsDBNull(dr["Id_CLiente_Externo"]))
							{
								entity.Id_CLiente_Externo = Convert.ToDecimal(dr["Id_CLiente_Externo"]);
							}
							if (!Convert.IsDBNull(dr["NroCliente_DelCliente"]))
							{
								entity.NroCliente_DelCliente = Convert.ToDecimal(dr["NroCliente_DelCliente"]);
							}
							if (!Convert.IsDBNull(dr["EstadoActivoSN"]))
							{
								entity.EstadoActivoSN = dr["EstadoActivoSN"].ToString();
							}
							if (!Convert.IsDBNull(dr["ABM"]))
							{
								entity.ABM = dr["ABM"].ToString();
							}
							list.Add(entity);
						}
						// An empty table gives an empty list.
						return list;
					}
				}
			}
			catch (Exception ex)
			{
				 MyLog.getLog().Error("Error:" + ex.Message);
				 MessageBox.Show(ex.Message, "AgentesHistoryDA->SelectAll");
				 
				// Failure gives null, the same convention as the other readers.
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
		/// Deletes by key and returns what ExecuteNonQuery reports: typically 1 when a row was
		/// removed and 0 when no row had that ID. Any exception returns -1.
		/// </summary>
		public static int AgentesHistoryDeleteById(int id)
		{
			try
			{
                using (SqlConnection SQLConnecction = Configuracion.Connection)
				 {
					 using (SqlCommand SqlComm = new SqlCommand())
					 {
						SQLConnecction.Open();
						SqlComm.Connection = SQLConnecction;
						SqlComm.CommandType = CommandType.StoredProcedure;
						SqlComm.CommandText = "proc_AgentesHistoryDelete";
						SqlComm.CommandTimeout = 90;

						 // The only parameter is @ID. The entity itself is not needed to delete
						 // its row.
						 SqlComm.Parameters.AddWithValue("@ID", id);

						// As with the update, a procedure that suppresses row counts makes this
						// -1, which looks the same as the failure value.
						return SqlComm.ExecuteNonQuery();
					}
				}
			}
			catch (Exception ex)
			{
				 MyLog.getLog().Error("Error:" + ex.Message);
				 MessageBox.Show(ex.Message, "AgentesHistoryDA->AgentesHistoryDeleteById");
				 
				// -1 after the log entry and the dialog.
				return -1;
			}
		}
		/// <summary>
		/// Loads one row by primary key and returns it as an entity, or null when no row has that
		/// ID or when anything fails. A null result therefore does not tell the caller which of the
		/// two happened.
		/// </summary>
		public static AgentesHistory AgentesHistorySelectById(int id)
		{
			SqlDataReader dr = null;
			try
			{
                using (SqlConnection SQLConnecction = Configuracion.Connection)
				 {
					 using (SqlCommand SqlComm = new SqlCommand())
					 {
						SQLConnecction.Open();
						SqlComm.Connection = SQLConnecction;
						SqlComm.CommandType = CommandType.StoredProcedure;
						// The same load-by-key procedure is used by ExistById, so both agree on
						// which IDs exist.
						SqlComm.CommandText = "proc_AgentesHistoryLoadByPrimaryKey";
						SqlComm.CommandTimeout = 90;

						SqlComm.Parameters.AddWithValue("@ID", id);

						dr = SqlComm.ExecuteReader();
						// Only the first row is read. If the procedure ever returned more than one
						// row for an ID, the rest would be ignored.
						if (dr.Read())
						{
							AgentesHistory entity = new AgentesHistory();
							if (!Convert.IsDBNull(dr["ID"]))
							{
								entity.ID = Convert.ToInt32(dr["ID"]);
							}
							if (!Convert.IsDBNull(dr["Generadorid"]))
							{
								entity.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
							}
							if (!Convert.IsDBNull(dr["Creadopor"]))
							{
								entity.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
							}
							if (!Convert.IsDBNull(dr["Creadoel"]))
							{
								entity.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
							}
							if (!Convert.IsDBNull(dr["Modificadopor"]))
							{
								entity.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
							}
							if (!Convert.IsDBNull(dr["Modificadoel"]))
							{
								entity.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
							}
							if (!Convert.IsDBNull(dr["Codigo"]))
							{
								entity.Codigo = Convert.ToDecimal(dr["Codigo"]);
							}
							if (!Convert.IsDBNull(dr["Nombre"]))
							{
								entity.Nombre = dr["Nombre"].ToString();
							}
							if (!Convert.IsDBNull(dr["Tipo"]))
							{
								entity.Tipo = dr["Tipo"].ToString();
							}
							if (!Convert.IsDBNull(dr["Direccion"]))
							{
								entity.Direccion = dr["Direccion"].ToString();
							}
							if (!Convert.IsDBNull(dr["Ciudad"]))
							{
								entity.Ciudad = dr["Ciudad"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_Provincia"]))
							{
								entity.Id_Provincia = Convert.ToDecimal(dr["Id_Provincia"]);
							}
							if (!Convert.IsDBNull(dr["Codigo_Postal"]))
							{
								entity.Codigo_Postal = dr["Codigo_Postal"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_Pais"]))
							{
								entity.Id_Pais = Convert.ToDecimal(dr["Id_Pais"]);
							}
							if (!Convert.IsDBNull(dr["Telefonos"]))
							{
								entity.Telefonos = dr["Telefonos"].ToString();
							}
							if (!Convert.IsDBNull(dr["Faxes"]))
							{
								entity.Faxes = dr["Faxes"].ToString();
							}
							if (!Convert.IsDBNull(dr["Celulares"]))
							{
								entity.Celulares = dr["Celulares"].ToString();
							}
							if (!Convert.IsDBNull(dr["Mails"]))
							{
								entity.Mails = dr["Mails"].ToString();
							}
							if (!Convert.IsDBNull(dr["WebPage"]))
							{
								entity.WebPage = dr["WebPage"].ToString();
							}
							if (!Convert.IsDBNull(dr["Otros_Datos"]))
							{
								entity.Otros_Datos = dr["Otros_Datos"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_Documento"]))
							{
								entity.Id_Documento = Convert.ToDecimal(dr["Id_Documento"]);
							}
							if (!Convert.IsDBNull(dr["Documento_Numero"]))
							{
								entity.Documento_Numero = dr["Documento_Numero"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_CondIVA"]))
							{
								entity.Id_CondIVA = Convert.ToDecimal(dr["Id_CondIVA"]);
							}
							if (!Convert.IsDBNull(dr["Id_Cond_Vta"]))
							{
								entity.Id_Cond_Vta = Convert.ToDecimal(dr["Id_Cond_Vta"]);
							}
							if (!Convert.IsDBNull(dr["Id_Cond_Comercial"]))
							{
								entity.Id_Cond_Comercial = Convert.ToDecimal(dr["Id_Cond_Comercial"]);
							}
							if (!Convert.IsDBNull(dr["Cod_Centro_TE_SRA"]))
							{
								entity.Cod_Centro_TE_SRA = dr["Cod_Centro_TE_SRA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_IETS"]))
							{
								entity.Cod_IETS = dr["Cod_IETS"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Centro_TE_SENASA"]))
							{
								entity.Cod_Centro_TE_SENASA = dr["Cod_Centro_TE_SENASA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SRA"]))
							{
								entity.Cod_Banco_Semen_SRA = dr["Cod_Banco_Semen_SRA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SENASA"]))
							{
								entity.Cod_Banco_Semen_SENASA = dr["Cod_Banco_Semen_SENASA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Centro_IA"]))
							{
								entity.Cod_Centro_IA = dr["Cod_Centro_IA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_CABIA"]))
							{
								entity.Cod_CABIA = dr["Cod_CABIA"].ToString();
							}
							if (!Convert.IsDBNull(dr["IB_Situacion"]))
							{
								entity.IB_Situacion = dr["IB_Situacion"].ToString();
							}
							if (!Convert.IsDBNull(dr["Jurisdiccion"]))
							{
								entity.Jurisdiccion = dr["Jurisdiccion"].ToString();
							}
							if (!Convert.IsDBNull(dr["InsRg830"]))
							{
								entity.InsRg830 = Convert.ToDecimal(dr["InsRg830"]);
							}
							if (!Convert.IsDBNull(dr["Id_Regimen_IG"]))
							{
								entity.Id_Regimen_IG = Convert.ToDecimal(dr["Id_Regimen_IG"]);
							}
							if (!Convert.IsDBNull(dr["Id_Servicio_Fijo"]))
							{
								entity.Id_Servicio_Fijo = Convert.ToDecimal(dr["Id_Servicio_Fijo"]);
							}
							if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo"]))
							{
								entity.Precio_Servicio_Fijo = Convert.ToDecimal(dr["Precio_Servicio_Fijo"]);
							}
							if (!Convert.IsDBNull(dr["Id_Servicio_Calculado"]))
							{
								entity.Id_Servicio_Calculado = Convert.ToDecimal(dr["Id_Servicio_Calculado"]);
							}
							if (!Convert.IsDBNull(dr["Porcentaje_Servicio_Calculado"]))
							{
								entity.Porcentaje_Servicio_Calculado = Convert.ToDecimal(dr["Porcentaje_Servicio_Calculado"]);
							}
							if (!Convert.IsDBNull(dr["Tipo_Calculo_Servicio_Calculado"]))
							{
								entity.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(dr["Tipo_Calculo_Servicio_Calculado"]);
							}
							if (!Convert.IsDBNull(dr["Modo_Rendicion_Terceros"]))
							{
								entity.Modo_Rendicion_Terceros = Convert.ToDecimal(dr["Modo_Rendicion_Terceros"]);
							}
							if (!Convert.IsDBNull(dr["Id_Servicio_Fijo_B"]))
							{
								entity.Id_Servicio_Fijo_B = Convert.ToDecimal(dr["Id_Servicio_Fijo_B"]);
							}
							if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo_B"]))
							{
								entity.Precio_Servicio_Fijo_B = Convert.ToDecimal(dr["Precio_Servicio_Fijo_B"]);
							}
							if (!Convert.IsDBNull(dr["Id_Moneda_Precio_Minimo"]))
							{
								entity.Id_Moneda_Precio_Minimo = Convert.ToDecimal(dr["Id_Moneda_Precio_Minimo"]);
							}
							if (!Convert.IsDBNull(dr["Id_Cliente_Privenex"]))
							{
								entity.Id_Cliente_Privenex = Convert.ToDecimal(dr["Id_Cliente_Privenex"]);
							}
							if (!Convert.IsDBNull(dr["Id_CLiente_Externo"]))
							{
								entity.Id_CLiente_Externo = Convert.ToDecimal(dr["Id_CLiente_Externo"]);
							}
							if (!Convert.IsDBNull(dr["NroCliente_DelCliente"]))
							{
								entity.NroCliente_DelCliente = Convert.ToDecimal(dr["NroCliente_DelCliente"]);
							}
							if (!Convert.IsDBNull(dr["EstadoActivoSN"]))
							{
								entity.EstadoActivoSN = dr["EstadoActivoSN"].ToString();
							}
							if (!Convert.IsDBNull(dr["ABM"]))
							{
								entity.ABM = dr["ABM"].ToString();
							}
							// Returning from inside the if still passes through the using blocks
							// and the finally, so the reader, command and connection are all
							// released.
							return entity;
						}
						// null here means the query succeeded but found nothing.
						return null;
					}
				}
			}
			catch (Exception ex)
			{
				 MyLog.getLog().Error("Error:" + ex.Message);
				 MessageBox.Show(ex.Message, "AgentesHistoryDA->AgentesHistory");
				 
				// null here means failure, after the dialog. The caption
				// "AgentesHistoryDA->AgentesHistory" is shared with SelectToProcess and ExistById,
				// so the dialog alone does not show which method failed.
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
		/// Returns the rows the to-process procedure selects, mapped to entities. It sends no
		/// parameters, so the selection rule lives entirely in the procedure.
		/// </summary>
		public static List<AgentesHistory> SelectToProcess()
		{
			SqlDataReader dr = null;
			try
			{
                using (SqlConnection SQLConnecction = Configuracion.Connection)
				 {
					 using (SqlCommand SqlComm = new SqlCommand())
					 {
						SQLConnecction.Open();
						SqlComm.Connection = SQLConnecction;
						SqlComm.CommandType = CommandType.StoredProcedure;
						// The row set depends only on the database state when this runs; nothing
						// in this method marks or changes the rows it returns.
						SqlComm.CommandText = "proc_AgentesHistoryToProcess";
						SqlComm.CommandTimeout = 90;
						// Unlike the other readers, the list is created after ExecuteReader. That
						// makes no difference to the result, because a failure in either step
						// still returns null.
						dr = SqlComm.ExecuteReader();
						// Filled only by the loop below, so no rows gives an empty list.
						List<AgentesHistory> list = new List<AgentesHistory>();
						while (dr.Read())
						{
							AgentesHistory entity = new AgentesHistory();
							if (!Convert.IsDBNull(dr["ID"]))
							{
								entity.ID = Convert.ToInt32(dr["ID"]);
							}
							if (!Convert.IsDBNull(dr["Generadorid"]))
							{
								entity.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
							}
							if (!Convert.IsDBNull(dr["Creadopor"]))
							{
								entity.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
							}
							if (!Convert.IsDBNull(dr["Creadoel"]))
							{
								entity.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
							}
							if (!Convert.IsDBNull(dr["Modificadopor"]))
							{
								entity.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
							}
							if (!Convert.IsDBNull(dr["Modificadoel"]))
							{
								entity.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
							}
							if (!Convert.IsDBNull(dr["Codigo"]))
							{
								entity.Codigo = Convert.ToDecimal(dr["Codigo"]);
							}
							if (!Convert.IsDBNull(dr["Nombre"]))
							{
								entity.Nombre = dr["Nombre"].ToString();
							}
							if (!Convert.IsDBNull(dr["Tipo"]))
							{
								entity.Tipo = dr["Tipo"].ToString();
							}
							if (!Convert.IsDBNull(dr["Direccion"]))
							{
								entity.Direccion = dr["Direccion"].ToString();
							}
							if (!Convert.IsDBNull(dr["Ciudad"]))
							{
								entity.Ciudad = dr["Ciudad"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_Provincia"]))
							{
								entity.Id_Provincia = Convert.ToDecimal(dr["Id_Provincia"]);
							}
							if (!Convert.IsDBNull(dr["Codigo_Postal"]))
							{
								entity.Codigo_Postal = dr["Codigo_Postal"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_Pais"]))
							{
								entity.Id_Pais = Convert.ToDecimal(dr["Id_Pais"]);
							}
							if (!Convert.IsDBNull(dr["Telefonos"]))
							{
								entity.Telefonos = dr["Telefonos"].ToString();
							}
							if (!Convert.IsDBNull(dr["Faxes"]))
							{
								entity.Faxes = dr["Faxes"].ToString();
							}
							if (!Convert.IsDBNull(dr["Celulares"]))
							{
								entity.Celulares = dr["Celulares"].ToString();
							}
							if (!Convert.IsDBNull(dr["Mails"]))
							{
								entity.Mails = dr["Mails"].ToString();
							}
							if (!Convert.IsDBNull(dr["WebPage"]))
							{
								entity.WebPage = dr["WebPage"].ToString();
							}
							if (!Convert.IsDBNull(dr["Otros_Datos"]))
							{
								entity.Otros_Datos = dr["Otros_Datos"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_Documento"]))
							{
								entity.Id_Documento = Convert.ToDecimal(dr["Id_Documento"]);
							}
							if (!Convert.IsDBNull(dr["Documento_Numero"]))
							{
								entity.Documento_Numero = dr["Documento_Numero"].ToString();
							}
							if (!Convert.IsDBNull(dr["Id_CondIVA"]))
							{
								entity.Id_CondIVA = Convert.ToDecimal(dr["Id_CondIVA"]);
							}
							if (!Convert.IsDBNull(dr["Id_Cond_Vta"]))
							{
								entity.Id_Cond_Vta = Convert.ToDecimal(dr["Id_Cond_Vta"]);
							}
							if (!Convert.IsDBNull(dr["Id_Cond_Comercial"]))
							{
								entity.Id_Cond_Comercial = Convert.ToDecimal(dr["Id_Cond_Comercial"]);
							}
							if (!Convert.IsDBNull(dr["Cod_Centro_TE_SRA"]))
							{
								entity.Cod_Centro_TE_SRA = dr["Cod_Centro_TE_SRA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_IETS"]))
							{
								entity.Cod_IETS = dr["Cod_IETS"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Centro_TE_SENASA"]))
							{
								entity.Cod_Centro_TE_SENASA = dr["Cod_Centro_TE_SENASA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SRA"]))
							{
								entity.Cod_Banco_Semen_SRA = dr["Cod_Banco_Semen_SRA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SENASA"]))
							{
								entity.Cod_Banco_Semen_SENASA = dr["Cod_Banco_Semen_SENASA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_Centro_IA"]))
							{
								entity.Cod_Centro_IA = dr["Cod_Centro_IA"].ToString();
							}
							if (!Convert.IsDBNull(dr["Cod_CABIA"]))
							{
								entity.Cod_CABIA = dr["Cod_CABIA"].ToString();
							}
							if (!Convert.IsDBNull(dr["IB_Situacion"]))
							{
								entity.IB_Situacion = dr["IB_Situacion"].ToString();
							}
							if (!Convert.IsDBNull(dr["Jurisdiccion"]))
							{
								entity.Jurisdiccion = dr["Jurisdiccion"].ToString();
							}
							if (!Convert.IsDBNull(dr["InsRg830"]))
							{
								entity.InsRg830 = Convert.ToDecimal(dr["InsRg830"]);
							}
							if (!Convert.IsDBNull(dr["Id_Regimen_IG"]))
							{
								entity.Id_Regimen_IG = Convert.ToDecimal(dr["Id_Regimen_IG"]);
							}
							if (!Convert.IsDBNull(dr["Id_Servicio_Fijo"]))
							{
								entity.Id_Servicio_Fijo = Convert.ToDecimal(dr["Id_Servicio_Fijo"]);
							}
							if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo"]))
							{
								entity.Precio_Servicio_Fijo = Convert.ToDecimal(dr["Precio_Servicio_Fijo"]);
							}
							if (!Convert.IsDBNull(dr["Id_Servicio_Calculado"]))
							{
								entity.Id_Servicio_Calculado = Convert.ToDecimal(dr["Id_Servicio_Calculado"]);
							}
							if (!Convert.IsDBNull(dr["Porcentaje_Servicio_Calculado"]))
							{
								entity.Porcentaje_Servicio_Calculado = Convert.ToDecimal(dr["Porcentaje_Servicio_Calculado"]);
							}
							if (!Convert.IsDBNull(dr["Tipo_Calculo_Servicio_Calculado"]))
							{
								entity.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(dr["Tipo_Calculo_Servicio_Calculado"]);
							}
							if (!Convert.IsDBNull(dr["Modo_Rendicion_Terceros"]))
							{
								entity.Modo_Rendicion_Terceros = Convert.ToDecimal(dr["Modo_Rendicion_Terceros"]);
							}
							if (!Convert.IsDBNull(dr["Id_Servicio_Fijo_B"]))
							{
								entity.Id_Servicio_Fijo_B = Convert.ToDecimal(dr["Id_Servicio_Fijo_B"]);
							}
							if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo_B"]))
							{
								entity.Precio_Servicio_Fijo_B = Convert.ToDecimal(dr["Precio_Servicio_Fijo_B"]);
							}
							if (!Convert.IsDBNull(dr["Id_Moneda_Precio_Minimo"]))
							{
								entity.Id_Moneda_Precio_Minimo = Convert.ToDecimal(dr["Id_Moneda_Precio_Minimo"]);
							}
							if (!Convert.IsDBNull(dr["Id_Cliente_Privenex"]))
							{
								entity.Id_Cliente_Privenex = Convert.ToDecimal(dr["Id_Cliente_Privenex"]);
							}
							if (!Convert.IsDBNull(dr["Id_CLiente_Externo"]))
							{
								entity.Id_CLiente_Externo = Convert.ToDecimal(dr["Id_CLiente_Externo"]);
							}
							if (!Convert.IsDBNull(dr["NroCliente_DelCliente"]))
							{
								entity.NroCliente_DelCliente = Convert.ToDecimal(dr["NroCliente_DelCliente"]);
							}
							if (!Convert.IsDBNull(dr["EstadoActivoSN"]))
							{
								entity.EstadoActivoSN = dr["EstadoActivoSN"].ToString();
							}
							if (!Convert.IsDBNull(dr["ABM"]))
							{
								entity.ABM = dr["ABM"].ToString();
							}
							// Entities keep the order the procedure returned.
							list.Add(entity);
						}
						// Success returns the list, possibly empty.
						return list;
					}
				}
			}
			catch (Exception ex)
			{
				 MyLog.getLog().Error("Error:" + ex.Message);
				 MessageBox.Show(ex.Message, "AgentesHistoryDA->AgentesHistory");
				 
				// Failure returns null, after the log entry and the dialog.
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
		/// Checks whether a row with this primary key exists, using the same procedure as
		/// AgentesHistorySelectById. It returns true for a found row and also true on any failure.
		/// </summary>
		public static Boolean ExistById(int id)
		{
			SqlDataReader dr = null;
			try
			{
                using (SqlConnection SQLConnecction = Configuracion.Connection)
				 {
					 using (SqlCommand SqlComm = new SqlCommand())
					 {
						SQLConnecction.Open();
						SqlComm.Connection = SQLConnecction;
						SqlComm.CommandType = CommandType.StoredProcedure;
						// Sharing the load-by-key procedure means an ID that
						// AgentesHistorySelectById would load is also reported as existing here.
						SqlComm.CommandText = "proc_AgentesHistoryLoadByPrimaryKey";
						SqlComm.CommandTimeout = 90;

						SqlComm.Parameters.AddWithValue("@ID", id);

						dr = SqlComm.ExecuteReader();
						// The first Read is enough; no columns are read.
						if (dr.Read())
						{
							return true;
						}
						// false only when the query ran and returned no row, for example for an ID
						// already removed by AgentesHistoryDeleteById.
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				 MyLog.getLog().Error("Error:" + ex.Message);
				 MessageBox.Show(ex.Message, "AgentesHistoryDA->AgentesHistory");
				 
				// true on error, so a caller that checks this before inserting with the same key
				// will refuse the insert while the database is failing.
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
