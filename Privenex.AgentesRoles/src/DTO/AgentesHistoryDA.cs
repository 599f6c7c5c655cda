/*
 * Reads and writes AgentesHistory records in SQL Server through stored procedures. Each public
 * static method takes a connection from Configuracion.Connection, opens it, runs one procedure
 * with a ten-second timeout and disposes the command and connection afterwards. Readers copy
 * result columns one by one into AgentesHistory objects. Writes return an int, lookups return a
 * list or a single object, and existence checks return a bool. The class keeps no state of its
 * own, so methods can be called in any order. Every method catches its own exceptions, logs the
 * message through MyLog, shows a MessageBox, and returns -1, null or true instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Privenex.Seguimiento.Helper;
using Privenex.AgentesRoles.Helper;


namespace Privenex.AgentesRoles.DTO
{
	/// <summary>
	/// Static class with no fields. The same fifty names appear in the same order in four places:
	/// the insert and update parameter lists, the filter parameter lists and the reader mapping
	/// blocks. Adding or renaming a column means editing every one of these lists.
	/// </summary>
	public static class AgentesHistoryDA
	{

		/// <summary>
		/// Inserts one history row through proc_AgentesHistoryInsert and returns the new key. The
		/// steps are: open, bind, execute, then check the procedure's return value before reading
		/// the output key. On success the key is also written into agenteshistory.ID, so the
		/// caller's object changes. On any failure the method returns -1 and leaves ID as it was. A
		/// null argument makes the first property access throw NullReferenceException, which the
		/// catch turns into -1.
		/// </summary>
		public static int AgentesHistoryInsert(AgentesHistory agenteshistory)
		{
			// The try also wraps getting and opening the connection. A failure there is handled
			// the same way as a procedure error: logged, shown to the user and returned as -1.
			try
			{
				// The using block disposes the connection when the block exits. That includes the
				// early return of -1 after a positive procedure result and any exception.
				using (SqlConnection conn = Privenex.AgentesRoles.Helper.Configuracion.Connection)
				{
					using (SqlCommand sqlCommand = new SqlCommand())
					{
						// The connection is opened before the command is attached. If Open throws,
						// the parameter setup below never runs and control goes straight to the
						// catch.
						conn.Open();
						sqlCommand.Connection = conn;
						sqlCommand.CommandType = CommandType.StoredProcedure;
						// With CommandType.StoredProcedure, CommandText is sent as a procedure
						// name and parameters are bound by name. The order of the Add calls below
						// does not have to match the order in the procedure's declaration.
						sqlCommand.CommandText = "proc_AgentesHistoryInsert";
						// CommandTimeout is in seconds. A procedure still running after 10 seconds
						// raises a SqlException, which the catch turns into -1. Every method in
						// this class uses the same limit.
						sqlCommand.CommandTimeout = 10;

						// @ID is given an explicit SqlDbType.Int because an output parameter has
						// no starting value to infer a type from. The procedure fills it, and it
						// is read only after execution.
						SqlParameter param1 = sqlCommand.Parameters.Add("@ID", SqlDbType.Int);
						param1.Direction = ParameterDirection.Output;

						// AddWithValue infers each SQL type from the runtime type of the property:
						// a decimal is sent as SqlDbType.Decimal and a string as NVarChar. A null
						// string property leaves the parameter's Value null; this method does not
						// convert it to DBNull.Value.
						sqlCommand.Parameters.AddWithValue("@Generadorid", agenteshistory.Generadorid);
						sqlCommand.Parameters.AddWithValue("@Creadopor", agenteshistory.Creadopor);
						// Creadoel is inferred as SqlDbType.DateTime. A value outside that type's
						// range, such as an unset DateTime in year 1, makes execution throw
						// SqlTypeException, and the method returns -1. The same holds for
						// Modificadoel.
						sqlCommand.Parameters.AddWithValue("@Creadoel", agenteshistory.Creadoel);
						sqlCommand.Parameters.AddWithValue("@Modificadopor", agenteshistory.Modificadopor);
						sqlCommand.Parameters.AddWithValue("@Modificadoel", agenteshistory.Modificadoel);
						sqlCommand.Parameters.AddWithValue("@Codigo", agenteshistory.Codigo);
						sqlCommand.Parameters.AddWithValue("@Nombre", agenteshistory.Nombre);
						sqlCommand.Parameters.AddWithValue("@Tipo", agenteshistory.Tipo);
						sqlCommand.Parameters.AddWithValue("@Direccion", agenteshistory.Direccion);
						sqlCommand.Parameters.AddWithValue("@Ciudad", agenteshistory.Ciudad);
						sqlCommand.Parameters.AddWithValue("@Id_Provincia", agenteshistory.Id_Provincia);
						sqlCommand.Parameters.AddWithValue("@Codigo_Postal", agenteshistory.Codigo_Postal);
						sqlCommand.Parameters.AddWithValue("@Id_Pais", agenteshistory.Id_Pais);
						sqlCommand.Parameters.AddWithValue("@Telefonos", agenteshistory.Telefonos);
						sqlCommand.Parameters.AddWithValue("@Faxes", agenteshistory.Faxes);
						sqlCommand.Parameters.AddWithValue("@Celulares", agenteshistory.Celulares);
						sqlCommand.Parameters.AddWithValue("@Mails", agenteshistory.Mails);
						sqlCommand.Parameters.AddWithValue("@WebPage", agenteshistory.WebPage);
						sqlCommand.Parameters.AddWithValue("@Otros_Datos", agenteshistory.Otros_Datos);
						sqlCommand.Parameters.AddWithValue("@Id_Documento", agenteshistory.Id_Documento);
						sqlCommand.Parameters.AddWithValue("@Documento_Numero", agenteshistory.Documento_Numero);
						sqlCommand.Parameters.AddWithValue("@Id_CondIVA", agenteshistory.Id_CondIVA);
						sqlCommand.Parameters.AddWithValue("@Id_Cond_Vta", agenteshistory.Id_Cond_Vta);
						sqlCommand.Parameters.AddWithValue("@Id_Cond_Comercial", agenteshistory.Id_Cond_Comercial);
						sqlCommand.Parameters.AddWithValue("@Cod_Centro_TE_SRA", agenteshistory.Cod_Centro_TE_SRA);
						sqlCommand.Parameters.AddWithValue("@Cod_IETS", agenteshistory.Cod_IETS);
						sqlCommand.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", agenteshistory.Cod_Centro_TE_SENASA);
						sqlCommand.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", agenteshistory.Cod_Banco_Semen_SRA);
						sqlCommand.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", agenteshistory.Cod_Banco_Semen_SENASA);
						sqlCommand.Parameters.AddWithValue("@Cod_Centro_IA", agenteshistory.Cod_Centro_IA);
						sqlCommand.Parameters.AddWithValue("@Cod_CABIA", agenteshistory.Cod_CABIA);
						sqlCommand.Parameters.AddWithValue("@IB_Situacion", agenteshistory.IB_Situacion);
						sqlCommand.Parameters.AddWithValue("@Jurisdiccion", agenteshistory.Jurisdiccion);
						sqlCommand.Parameters.AddWithValue("@InsRg830", agenteshistory.InsRg830);
						sqlCommand.Parameters.AddWithValue("@Id_Regimen_IG", agenteshistory.Id_Regimen_IG);
						sqlCommand.Parameters.AddWithValue("@Id_Servicio_Fijo", agenteshistory.Id_Servicio_Fijo);
						sqlCommand.Parameters.AddWithValue("@Precio_Servicio_Fijo", agenteshistory.Precio_Servicio_Fijo);
						sqlCommand.Parameters.AddWithValue("@Id_Servicio_Calculado", agenteshistory.Id_Servicio_Calculado);
						sqlCommand.Parameters.AddWithValue("@Porcentaje_Servicio_Calculado", agenteshistory.Porcentaje_Servicio_Calculado);
						sqlCommand.Parameters.AddWithValue("@Tipo_Calculo_Servicio_Calculado", agenteshistory.Tipo_Calculo_Servicio_Calculado);
						sqlCommand.Parameters.AddWithValue("@Modo_Rendicion_Terceros", agenteshistory.Modo_Rendicion_Terceros);
						sqlCommand.Parameters.AddWithValue("@Id_Servicio_Fijo_B", agenteshistory.Id_Servicio_Fijo_B);
						sqlCommand.Parameters.AddWithValue("@Precio_Servicio_Fijo_B", agenteshistory.Precio_Servicio_Fijo_B);
						sqlCommand.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", agenteshistory.Id_Moneda_Precio_Minimo);
						sqlCommand.Parameters.AddWithValue("@Id_Cliente_Privenex", agenteshistory.Id_Cliente_Privenex);
						sqlCommand.Parameters.AddWithValue("@Id_CLiente_Externo", agenteshistory.Id_CLiente_Externo);
						sqlCommand.Parameters.AddWithValue("@NroCliente_DelCliente", agenteshistory.NroCliente_DelCliente);
						sqlCommand.Parameters.AddWithValue("@EstadoActivoSN", agenteshistory.EstadoActivoSN);
						// @ABM is the last data parameter. The string-argument lookups further
						// down send their argument under this same parameter name.
						sqlCommand.Parameters.AddWithValue("@ABM", agenteshistory.ABM);
						// @Return captures the integer the procedure RETURNs. Because its
						// direction is ReturnValue, its name does not have to match anything
						// declared in the procedure. Its value can be read only after
						// ExecuteNonQuery finishes.
						SqlParameter param2 = sqlCommand.Parameters.Add("@Return", SqlDbType.Int);
						param2.Direction = ParameterDirection.ReturnValue;

						// ExecuteNonQuery is enough because only the output and return parameters
						// matter here; the rows-affected count it returns is not used. Both
						// parameter values are filled in by the time the call returns.
						sqlCommand.ExecuteNonQuery();

						// Any positive return value counts as failure. For example, a return of 1
						// leads to the "Error" log entry and -1 without reading @ID. A return of
						// 0, or a negative value such as -2, passes this check and the method goes
						// on to read the key.
						if (Convert.ToInt32(param2.Value) > 0)
						{
							// Only the fixed text "Error" is logged on this path, with no return
							// code or record data. Unlike the exception path, no dialog is shown.
							Privenex.Util.Log.MyLog.getLog().Error("Error");
							return -1;
						}

						// The output key is copied into the caller's object before it is returned.
						// If the procedure leaves @ID as NULL, Convert.ToInt32 on DBNull.Value
						// throws InvalidCastException. The catch then returns -1, even though the
						// procedure has already run.
						agenteshistory.ID = Convert.ToInt32(param1.Value);

						// Returns the number just stored in agenteshistory.ID. For example, if @ID
						// comes back as 57, ID becomes 57 and 57 is returned.
						return agenteshistory.ID;
					}
				}
			}
			catch (Exception ex)
			{
				// Only ex.Message is logged, without the stack trace or inner exception.
				Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
				// MessageBox.Show is modal, so the method does not return -1 until the user closes
				// the dialog. The caption names the class and method that failed.
				MessageBox.Show(ex.Message, "AgentesHistoryDA->AgentesHistoryInsert");
				// -1 is the only failure signal, since no exception leaves this method; callers
				// must compare the result against it.
				return -1;
			}
		}

		/// <summary>
		/// Updates the row identified by agenteshistory.ID through proc_AgentesHistoryUpdate,
		/// sending every field as an input. Returns the rows-affected count from ExecuteNonQuery,
		/// or -1 on an exception. The object passed in is not modified. Unlike the insert, no
		/// procedure return value is read; the result depends only on the count the server reports.
		/// </summary>
		public static int AgentesHistoryUpDate(AgentesHistory agenteshistory)
		{
			try
			{
				using (SqlConnection conn = Privenex.AgentesRoles.Helper.Configuracion.Connection)
				{
					using (SqlCommand sqlCommand = new SqlCommand())
					{
						conn.Open();
						sqlCommand.Connection = conn;
						sqlCommand.CommandType = CommandType.StoredProcedure;
						sqlCommand.CommandText = "proc_AgentesHistoryUpdate";
						sqlCommand.CommandTimeout = 10;


						// Here @ID is an input carrying the key to update, not an output as in the
						// insert. An ID that matches no row causes no exception; it only changes
						// the affected-row count.
						sqlCommand.Parameters.AddWithValue("@ID", agenteshistory.ID);
						// The remaining parameters use the same names and order as in the insert,
						// so the two methods can be compared parameter by parameter when either
						// one changes.
						sqlCommand.Parameters.AddWithValue("@Generadorid", agenteshistory.Generadorid);
						sqlCommand.Parameters.AddWithValue("@Creadopor", agenteshistory.Creadopor);
						sqlCommand.Parameters.AddWithValue("@Creadoel", agenteshistory.Creadoel);
						sqlCommand.Parameters.AddWithValue("@Modificadopor", agenteshistory.Modificadopor);
						sqlCommand.Parameters.AddWithValue("@Modificadoel", agenteshistory.Modificadoel);
						sqlCommand.Parameters.AddWithValue("@Codigo", agenteshistory.Codigo);
						sqlCommand.Parameters.AddWithValue("@Nombre", agenteshistory.Nombre);
						sqlCommand.Parameters.AddWithValue("@Tipo", agenteshistory.Tipo);
						sqlCommand.Parameters.AddWithValue("@Direccion", agenteshistory.Direccion);
						sqlCommand.Parameters.AddWithValue("@Ciudad", agenteshistory.Ciudad);
						sqlCommand.Parameters.AddWithValue("@Id_Provincia", agenteshistory.Id_Provincia);
						sqlCommand.Parameters.AddWithValue("@Codigo_Postal", agenteshistory.Codigo_Postal);
						sqlCommand.Parameters.AddWithValue("@Id_Pais", agenteshistory.Id_Pais);
						sqlCommand.Parameters.AddWithValue("@Telefonos", agenteshistory.Telefonos);
						sqlCommand.Parameters.AddWithValue("@Faxes", agenteshistory.Faxes);
						sqlCommand.Parameters.AddWithValue("@Celulares", agenteshistory.Celulares);
						sqlCommand.Parameters.AddWithValue("@Mails", agenteshistory.Mails);
						sqlCommand.Parameters.AddWithValue("@WebPage", agenteshistory.WebPage);
						sqlCommand.Parameters.AddWithValue("@Otros_Datos", agenteshistory.Otros_Datos);
						sqlCommand.Parameters.AddWithValue("@Id_Documento", agenteshistory.Id_Documento);
						sqlCommand.Parameters.AddWithValue("@Documento_Numero", agenteshistory.Documento_Numero);
						sqlCommand.Parameters.AddWithValue("@Id_CondIVA", agenteshistory.Id_CondIVA);
						sqlCommand.Parameters.AddWithValue("@Id_Cond_Vta", agenteshistory.Id_Cond_Vta);
						sqlCommand.Parameters.AddWithValue("@Id_Cond_Comercial", agenteshistory.Id_Cond_Comercial);
						sqlCommand.Parameters.AddWithValue("@Cod_Centro_TE_SRA", agenteshistory.Cod_Centro_TE_SRA);
						sqlCommand.Parameters.AddWithValue("@Cod_IETS", agenteshistory.Cod_IETS);
						sqlCommand.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", agenteshistory.Cod_Centro_TE_SENASA);
						sqlCommand.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", agenteshistory.Cod_Banco_Semen_SRA);
						sqlCommand.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", agenteshistory.Cod_Banco_Semen_SENASA);
						sqlCommand.Parameters.AddWithValue("@Cod_Centro_IA", agenteshistory.Cod_Centro_IA);
						sqlCommand.Parameters.AddWithValue("@Cod_CABIA", agenteshistory.Cod_CABIA);
						sqlCommand.Parameters.AddWithValue("@IB_Situacion", agenteshistory.IB_Situacion);
						sqlCommand.Parameters.AddWithValue("@Jurisdiccion", agenteshistory.Jurisdiccion);
						sqlCommand.Parameters.AddWithValue("@InsRg830", agenteshistory.InsRg830);
						sqlCommand.Parameters.AddWithValue("@Id_Regimen_IG", agenteshistory.Id_Regimen_IG);
						sqlCommand.Parameters.AddWithValue("@Id_Servicio_Fijo", agenteshistory.Id_Servicio_Fijo);
						sqlCommand.Parameters.AddWithValue("@Precio_Servicio_Fijo", agenteshistory.Precio_Servicio_Fijo);
						sqlCommand.Parameters.AddWithValue("@Id_Servicio_Calculado", agenteshistory.Id_Servicio_Calculado);
						sqlCommand.Parameters.AddWithValue("@Porcentaje_Servicio_Calculado", agenteshistory.Porcentaje_Servicio_Calculado);
						sqlCommand.Parameters.AddWithValue("@Tipo_Calculo_Servicio_Calculado", agenteshistory.Tipo_Calculo_Servicio_Calculado);
						sqlCommand.Parameters.AddWithValue("@Modo_Rendicion_Terceros", agenteshistory.Modo_Rendicion_Terceros);
						sqlCommand.Parameters.AddWithValue("@Id_Servicio_Fijo_B", agenteshistory.Id_Servicio_Fijo_B);
						sqlCommand.Parameters.AddWithValue("@Precio_Servicio_Fijo_B", agenteshistory.Precio_Servicio_Fijo_B);
						sqlCommand.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", agenteshistory.Id_Moneda_Precio_Minimo);
						sqlCommand.Parameters.AddWithValue("@Id_Cliente_Privenex", agenteshistory.Id_Cliente_Privenex);
						sqlCommand.Parameters.AddWithValue("@Id_CLiente_Externo", agenteshistory.Id_CLiente_Externo);
						sqlCommand.Parameters.AddWithValue("@NroCliente_DelCliente", agenteshistory.NroCliente_DelCliente);
						sqlCommand.Parameters.AddWithValue("@EstadoActivoSN", agenteshistory.EstadoActivoSN);
						sqlCommand.Parameters.AddWithValue("@ABM", agenteshistory.ABM);

						// The count is returned as reported. ExecuteNonQuery gives -1 when the
						// server reports no row count, which is the same number the catch uses for
						// failure.
						return sqlCommand.ExecuteNonQuery();
					}
				}
			}
			catch (Exception ex)
			{
				Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "AgentesHistoryDA->AgentesHistoryUpDate");
				// Returns -1 once the dialog is closed; the exception itself is not rethrown.
				return -1;
			}
		}

		/// <summary>
		/// Metodo SelectBy
		/// </summary>
		/// <param name="abm"></param>
		/// <returns></returns>
		public static List<AgentesHistory> SelectByABM(string abm)
		{
			// Runs proc_AgentesHistoryLoadDynamically with @ABM set to abm and every other filter
			// as DBNull.Value, and maps each returned row into a list. Returns an empty list when
			// no row comes back and null on failure. An outer try surrounds the inner
			// try/catch/finally. Anything thrown inside the inner catch or the finally, such as
			// from MessageBox.Show or reader.Close, is logged there and still produces null.
			try
			{
				// Declared outside the inner try so the finally block can reach it. It stays null
				// if the failure happens before ExecuteReader, which is why the finally checks for
				// null.
				SqlDataReader reader = null;
				try
				{
					using (SqlConnection conn = Privenex.AgentesRoles.Helper.Configuracion.Connection)
					{
						using (SqlCommand sqlCommand = new SqlCommand())
						{
							// Open is called inside the using block, so the connection is disposed
							// even when Open throws.
							conn.Open();
							// The list is created before any row is read. A query with no rows
							// therefore returns this empty list, and null is left to mean failure.
							List<AgentesHistory> list = new List<AgentesHistory>();

							sqlCommand.Connection = conn;
							sqlCommand.CommandType = CommandType.StoredProcedure;
							// The same procedure serves all four string lookups and the typed
							// SelectBy overload. The only difference between those callers is
							// which parameters carry values.
							sqlCommand.CommandText = "proc_AgentesHistoryLoadDynamically";
							sqlCommand.CommandTimeout = 10;

							// DBNull.Value is sent for each unused filter so the parameter is
							// present with a SQL NULL. A plain C# null as Value is treated by
							// SqlClient as not supplied.
							sqlCommand.Parameters.AddWithValue("@ID", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Generadorid", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Creadopor", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Creadoel", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Codigo", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Nombre", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Tipo", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Direccion", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Ciudad", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Provincia", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Codigo_Postal", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Pais", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Telefonos", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Faxes", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Celulares", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Mails", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@WebPage", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Otros_Datos", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Documento", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Documento_Numero", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_CondIVA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Cond_Vta", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Cond_Comercial", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_Centro_TE_SRA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_IETS", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_Centro_IA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_CABIA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@IB_Situacion", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Jurisdiccion", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@InsRg830", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Regimen_IG", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Servicio_Fijo", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Precio_Servicio_Fijo", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Servicio_Calculado", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Porcentaje_Servicio_Calculado", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Tipo_Calculo_Servicio_Calculado", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Modo_Rendicion_Terceros", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Servicio_Fijo_B", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Precio_Servicio_Fijo_B", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Cliente_Privenex", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_CLiente_Externo", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@NroCliente_DelCliente", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@EstadoActivoSN", DBNull.Value);
							// abm is the only value sent. A null abm gives this parameter a null
							// Value rather than DBNull.Value, so it counts as not supplied.
							sqlCommand.Parameters.AddWithValue("@ABM", abm);

							// The reader is forward-only and tied to this open connection. All
							// rows are consumed in the loop below before the using blocks dispose
							// the connection; the finally then closes the reader.
							reader = sqlCommand.ExecuteReader();

							// Each Read moves to the next row, and the loop ends when Read returns
							// false. Each returned row becomes one AgentesHistory, in result
							// order.
							while (reader.Read())
							{
								// A new object for each row. A column found NULL below is not
								// assigned, so that property keeps whatever the AgentesHistory
								// constructor set.
								AgentesHistory agenteshistory = new AgentesHistory();

								// Each column is read twice, once for the DBNull test and once for
								// conversion. Indexing by a name the result set does not contain
								// throws IndexOutOfRangeException; the whole list is then
								// discarded and null is returned.
								if (!Convert.IsDBNull(reader["ID"]))
								{
									// Convert.ToInt32 accepts whatever numeric type the reader
									// returns. A value outside the Int32 range throws
									// OverflowException, and the method returns null.
									agenteshistory.ID = Convert.ToInt32(reader["ID"]);
								}

								if (!Convert.IsDBNull(reader["Generadorid"]))
								{
									// Numeric columns other than ID go through Convert.ToDecimal;
									// for example, a stored 150 becomes 150m.
									agenteshistory.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
								}

								if (!Convert.IsDBNull(reader["Creadopor"]))
								{
									agenteshistory.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
								}

								if (!Convert.IsDBNull(reader["Creadoel"]))
								{
									// Creadoel and Modificadoel go through Convert.ToDateTime. A
									// value that already arrives as a DateTime passes through
									// unchanged.
									agenteshistory.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
								}

								if (!Convert.IsDBNull(reader["Modificadopor"]))
								{
									agenteshistory.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
								}

								if (!Convert.IsDBNull(reader["Modificadoel"]))
								{
									agenteshistory.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
								}

								if (!Convert.IsDBNull(reader["Codigo"]))
								{
									// Codigo is read as a decimal, while Codigo_Postal and
									// Documento_Numero are read as text.
									agenteshistory.Codigo = Convert.ToDecimal(reader["Codigo"]);
								}

								if (!Convert.IsDBNull(reader["Nombre"]))
								{
								// Text columns are copied with ToString, which returns a string
								// value unchanged. An empty string in the database stays empty,
								// because only DBNull is skipped.
								agenteshistory.Nombre = reader["Nombre"].ToString();
								}

								if (!Convert.IsDBNull(reader["Tipo"]))
								{
								agenteshistory.Tipo = reader["Tipo"].ToString();
								}

								if (!Convert.IsDBNull(reader["Direccion"]))
								{
								agenteshistory.Direccion = reader["Direccion"].ToString();
								}

								if (!Convert.IsDBNull(reader["Ciudad"]))
								{
								agenteshistory.Ciudad = reader["Ciudad"].ToString();
								}

								if (!Convert.IsDBNull(reader["Id_Provincia"]))
								{
									agenteshistory.Id_Provincia = Convert.ToDecimal(reader["Id_Provincia"]);
								}

								if (!Convert.IsDBNull(reader["Codigo_Postal"]))
								{
								agenteshistory.Codigo_Postal = reader["Codigo_Postal"].ToString();
								}

								if (!Convert.IsDBNull(reader["Id_Pais"]))
								{
									agenteshistory.Id_Pais = Convert.ToDecimal(reader["Id_Pais"]);
								}

								if (!Convert.IsDBNull(reader["Telefonos"]))
								{
								agenteshistory.Telefonos = reader["Telefonos"].ToString();
								}

								if (!Convert.IsDBNull(reader["Faxes"]))
								{
								agenteshistory.Faxes = reader["Faxes"].ToString();
								}

								if (!Convert.IsDBNull(reader["Celulares"]))
								{
								agenteshistory.Celulares = reader["Celulares"].ToString();
								}

								if (!Convert.IsDBNull(reader["Mails"]))
								{
								agenteshistory.Mails = reader["Mails"].ToString();
								}

								if (!Convert.IsDBNull(reader["WebPage"]))
								{
								agenteshistory.WebPage = reader["WebPage"].ToString();
								}

								if (!Convert.IsDBNull(reader["Otros_Datos"]))
								{
								agenteshistory.Otros_Datos = reader["Otros_Datos"].ToString();
								}

								if (!Convert.IsDBNull(reader["Id_Documento"]))
								{
									agenteshistory.Id_Documento = Convert.ToDecimal(reader["Id_Documento"]);
								}

								if (!Convert.IsDBNull(reader["Documento_Numero"]))
								{
								agenteshistory.Documento_Numero = reader["Documento_Numero"].ToString();
								}

								if (!Convert.IsDBNull(reader["Id_CondIVA"]))
								{
									agenteshistory.Id_CondIVA = Convert.ToDecimal(reader["Id_CondIVA"]);
								}

								if (!Convert.IsDBNull(reader["Id_Cond_Vta"]))
								{
									agenteshistory.Id_Cond_Vta = Convert.ToDecimal(reader["Id_Cond_Vta"]);
								}

								if (!Convert.IsDBNull(reader["Id_Cond_Comercial"]))
								{
									agenteshistory.Id_Cond_Comercial = Convert.ToDecimal(reader["Id_Cond_Comercial"]);
								}

								if (!Convert.IsDBNull(reader["Cod_Centro_TE_SRA"]))
								{
								agenteshistory.Cod_Centro_TE_SRA = reader["Cod_Centro_TE_SRA"].ToString();
								}

								if (!Convert.IsDBNull(reader["Cod_IETS"]))
								{
								agenteshistory.Cod_IETS = reader["Cod_IETS"].ToString();
								}

								if (!Convert.IsDBNull(reader["Cod_Centro_TE_SENASA"]))
								{
								agenteshistory.Cod_Centro_TE_SENASA = reader["Cod_Centro_TE_SENASA"].ToString();
								}

								if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SRA"]))
								{
								agenteshistory.Cod_Banco_Semen_SRA = reader["Cod_Banco_Semen_SRA"].ToString();
								}

								if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SENASA"]))
								{
								agenteshistory.Cod_Banco_Semen_SENASA = reader["Cod_Banco_Semen_SENASA"].ToString();
								}

								if (!Convert.IsDBNull(reader["Cod_Centro_IA"]))
								{
								agenteshistory.Cod_Centro_IA = reader["Cod_Centro_IA"].ToString();
								}

								if (!Convert.IsDBNull(reader["Cod_CABIA"]))
								{
								agenteshistory.Cod_CABIA = reader["Cod_CABIA"].ToString();
								}

								if (!Convert.IsDBNull(reader["IB_Situacion"]))
								{
								agenteshistory.IB_Situacion = reader["IB_Situacion"].ToString();
								}

								if (!Convert.IsDBNull(reader["Jurisdiccion"]))
								{
								agenteshistory.Jurisdiccion = reader["Jurisdiccion"].ToString();
								}

								if (!Convert.IsDBNull(reader["InsRg830"]))
								{
									agenteshistory.InsRg830 = Convert.ToDecimal(reader["InsRg830"]);
								}

								if (!Convert.IsDBNull(reader["Id_Regimen_IG"]))
								{
									agenteshistory.Id_Regimen_IG = Convert.ToDecimal(reader["Id_Regimen_IG"]);
								}

								if (!Convert.IsDBNull(reader["Id_Servicio_Fijo"]))
								{
									agenteshistory.Id_Servicio_Fijo = Convert.ToDecimal(reader["Id_Servicio_Fijo"]);
								}

								if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo"]))
								{
									// Prices are kept as decimal, so a stored 12.50 stays 12.50m
									// with no floating-point rounding.
									agenteshistory.Precio_Servicio_Fijo = Convert.ToDecimal(reader["Precio_Servicio_Fijo"]);
								}

								if (!Convert.IsDBNull(reader["Id_Servicio_Calculado"]))
								{
									agenteshistory.Id_Servicio_Calculado = Convert.ToDecimal(reader["Id_Servicio_Calculado"]);
								}

								if (!Convert.IsDBNull(reader["Porcentaje_Servicio_Calculado"]))
								{
									// The percentage is taken as stored. For example, 21 stays
									// 21m; nothing here divides it by 100.
									agenteshistory.Porcentaje_Servicio_Calculado = Convert.ToDecimal(reader["Porcentaje_Servicio_Calculado"]);
								}

								if (!Convert.IsDBNull(reader["Tipo_Calculo_Servicio_Calculado"]))
								{
									agenteshistory.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(reader["Tipo_Calculo_Servicio_Calculado"]);
								}

								if (!Convert.IsDBNull(reader["Modo_Rendicion_Terceros"]))
								{
									agenteshistory.Modo_Rendicion_Terceros = Convert.ToDecimal(reader["Modo_Rendicion_Terceros"]);
								}

								if (!Convert.IsDBNull(reader["Id_Servicio_Fijo_B"]))
								{
									agenteshistory.Id_Servicio_Fijo_B = Convert.ToDecimal(reader["Id_Servicio_Fijo_B"]);
								}

								if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo_B"]))
								{
									agenteshistory.Precio_Servicio_Fijo_B = Convert.ToDecimal(reader["Precio_Servicio_Fijo_B"]);
								}

								if (!Convert.IsDBNull(reader["Id_Moneda_Precio_Minimo"]))
								{
									agenteshistory.Id_Moneda_Precio_Minimo = Convert.ToDecimal(reader["Id_Moneda_Precio_Minimo"]);
								}

								if (!Convert.IsDBNull(reader["Id_Cliente_Privenex"]))
								{
									agenteshistory.Id_Cliente_Privenex = Convert.ToDecimal(reader["Id_Cliente_Privenex"]);
								}

								if (!Convert.IsDBNull(reader["Id_CLiente_Externo"]))
								{
									// The lookup uses the exact name with the capital L.
									// SqlDataReader tries a case-sensitive match first and falls
									// back to a case-insensitive search only when that fails.
									agenteshistory.Id_CLiente_Externo = Convert.ToDecimal(reader["Id_CLiente_Externo"]);
								}

								if (!Convert.IsDBNull(reader["NroCliente_DelCliente"]))
								{
									agenteshistory.NroCliente_DelCliente = Convert.ToDecimal(reader["NroCliente_DelCliente"]);
								}

								if (!Convert.IsDBNull(reader["EstadoActivoSN"]))
								{
								agenteshistory.EstadoActivoSN = reader["EstadoActivoSN"].ToString();
								}

								if (!Convert.IsDBNull(reader["ABM"]))
								{
								// ABM is mapped last; it is also the column whose value the string
								// lookups send as their filter.
								agenteshistory.ABM = reader["ABM"].ToString();
								}

								// The object is added only after all fifty columns are mapped. An
								// exception partway through keeps the partial object out, and the
								// whole list is discarded.
								list.Add(agenteshistory);
							}
							// Returning from inside the using blocks disposes the command and then
							// the connection; after that, the finally closes the reader.
							return list;
						}
					}
				}
				catch (Exception ex)
				{
					// The log line holds only "Error:" and the message. Which method failed shows
					// only in the dialog caption.
					Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
					// The caption reads SelectByAgentesHistory, not SelectByABM; search for that
					// text when tracing a reported dialog.
					MessageBox.Show(ex.Message, "AgentesHistoryDA->SelectByAgentesHistory");
					// null means failure here, as distinct from the empty list returned when
					// nothing matched.
					return null;
				}
				finally
				{
					// The null check covers failures that happen before ExecuteReader assigns the
					// reader, such as a failed Open.
					if (reader != null)
					{
						reader.Close();
					}
				}
			}
			catch (Exception ex)
			{
				// Reached only when something throws inside the inner catch or finally. It logs
				// without a dialog and returns null, so no exception leaves the method.
				Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
				return null;
			}
		}
		//Metodo exist By ABM
		public static bool ExistByABM(string abm)
		{
			// Reports whether proc_AgentesHistoryLoadDynamically returns at least one row for abm.
			// It sends the same parameters as SelectByABM but maps no columns. Any failure returns
			// true, so true covers both "a row was found" and "the check could not run." Like
			// SelectByABM, it nests an inner try/catch/finally inside an outer catch.
			try
			{
				SqlDataReader reader = null;
				try
				{
					using (SqlConnection conn = Privenex.AgentesRoles.Helper.Configuracion.Connection)
					{
						using (SqlCommand sqlCommand = new SqlCommand())
						{
							conn.Open();
							List<AgentesHistory> list = new List<AgentesHistory>();

							sqlCommand.Connection = conn;
							sqlCommand.CommandType = CommandType.StoredProcedure;
							sqlCommand.CommandText = "proc_AgentesHistoryLoadDynamically";
							sqlCommand.CommandTimeout = 10;

							sqlCommand.Parameters.AddWithValue("@ID", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Generadorid", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Creadopor", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Creadoel", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Codigo", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Nombre", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Tipo", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Direccion", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Ciudad", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Provincia", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Codigo_Postal", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Pais", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Telefonos", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Faxes", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Celulares", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Mails", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@WebPage", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Otros_Datos", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Documento", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Documento_Numero", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_CondIVA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Cond_Vta", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Cond_Comercial", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_Centro_TE_SRA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_IETS", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_Centro_IA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_CABIA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@IB_Situacion", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Jurisdiccion", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@InsRg830", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Regimen_IG", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Servicio_Fijo", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Precio_Servicio_Fijo", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Servicio_Calculado", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Porcentaje_Servicio_Calculado", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Tipo_Calculo_Servicio_Calculado", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Modo_Rendicion_Terceros", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Servicio_Fijo_B", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Precio_Servicio_Fijo_B", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Cliente_Privenex", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_CLiente_Externo", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@NroCliente_DelCliente", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@EstadoActivoSN", DBNull.Value);
							// abm is the only criterion; every other filter is DBNull.Value,
							// exactly as in SelectByABM. Both methods therefore get the same rows
							// for the same argument.
							sqlCommand.Parameters.AddWithValue("@ABM", abm);

							// The procedure still sends full rows, even though only the first Read
							// is used here.
							reader = sqlCommand.ExecuteReader();

							// One Read is enough: the first row means true. Any remaining rows are
							// never read and are dropped when the finally closes the reader.
							if (reader.Read())
							{
								return true;
							}
							// false is the only result that means the query ran and matched
							// nothing.
							return false;
						}
					}
				}
				catch (Exception ex)
				{
					Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
					// This caption is the same as the one ExistBy shows, so a reported dialog does
					// not say which of the two methods raised it.
					MessageBox.Show(ex.Message, "AgentesHistoryDA->ExistByAgentesHistory");
					// On error the method answers true, the same as for a found row; only false
					// has a single meaning.
					return true;
				}
				finally
				{
					if (reader != null)
					{
						reader.Close();
					}
				}
			}
			catch (Exception ex)
			{
				// The outer fallback also returns true, matching the inner catch, but it shows no
				// dialog.
				Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
				return true;
			}
		}
		/// <summary>
		/// Metodo SelectBy
		/// </summary>
		/// <param name="abm"></param>
		/// <returns></returns>
		public static List<AgentesHistory> SelectBy(string abm)
		{
			// Uses the same procedure, filter values and mapping as SelectByABM: @ABM carries abm,
			// all other filters are DBNull.Value, and each row becomes one AgentesHistory. It has
			// no outer try. An exception thrown from its catch or finally reaches the caller
			// instead of being turned into null.
			SqlDataReader reader = null;
			// This try covers opening, querying and mapping. Its finally runs after the using
			// blocks have disposed the command and the connection.
			try
			{
				using (SqlConnection conn = Privenex.AgentesRoles.Helper.Configuracion.Connection)
				{
					using (SqlCommand sqlCommand = new SqlCommand())
					{
						conn.Open();
						List<AgentesHistory> list = new List<AgentesHistory>();

						sqlCommand.Connection = conn;
						sqlCommand.CommandType = CommandType.StoredProcedure;
						sqlCommand.CommandText = "proc_AgentesHistoryLoadDynamically";
						sqlCommand.CommandTimeout = 10;

						sqlCommand.Parameters.AddWithValue("@ID", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Generadorid", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Creadopor", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Creadoel", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Codigo", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Nombre", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Tipo", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Direccion", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Ciudad", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Id_Provincia", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Codigo_Postal", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Id_Pais", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Telefonos", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Faxes", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Celulares", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Mails", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@WebPage", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Otros_Datos", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Id_Documento", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Documento_Numero", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Id_CondIVA", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Id_Cond_Vta", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Id_Cond_Comercial", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Cod_Centro_TE_SRA", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Cod_IETS", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Cod_Centro_IA", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Cod_CABIA", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@IB_Situacion", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Jurisdiccion", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@InsRg830", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Id_Regimen_IG", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Id_Servicio_Fijo", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Precio_Servicio_Fijo", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Id_Servicio_Calculado", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Porcentaje_Servicio_Calculado", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Tipo_Calculo_Servicio_Calculado", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Modo_Rendicion_Terceros", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Id_Servicio_Fijo_B", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Precio_Servicio_Fijo_B", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Id_Cliente_Privenex", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@Id_CLiente_Externo", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@NroCliente_DelCliente", DBNull.Value);
						sqlCommand.Parameters.AddWithValue("@EstadoActivoSN", DBNull.Value);
						// This is the only filter input, so whatever abm holds alone decides which
						// rows come back.
						sqlCommand.Parameters.AddWithValue("@ABM", abm);

						// The reader is stored in the outer variable before the loop, so the
						// finally can close it even if mapping throws partway through.
						reader = sqlCommand.ExecuteReader();

						// Rows are mapped in the order the procedure returns them, and the list
						// keeps that order.
						while (reader.Read())
						{
							AgentesHistory agenteshistory = new AgentesHistory();

							if (!Convert.IsDBNull(reader["ID"]))
							{
								// ID is the only field converted to int; every other numeric field
								// becomes a decimal.
								agenteshistory.ID = Convert.ToInt32(reader["ID"]);
							}

							if (!Convert.IsDBNull(reader["Generadorid"]))
							{
								agenteshistory.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
							}

							if (!Convert.IsDBNull(reader["Creadopor"]))
							{
								agenteshistory.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
							}

							if (!Convert.IsDBNull(reader["Creadoel"]))
							{
								agenteshistory.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
							}

							if (!Convert.IsDBNull(reader["Modificadopor"]))
							{
								agenteshistory.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
							}

							if (!Convert.IsDBNull(reader["Modificadoel"]))
							{
								agenteshistory.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
							}

							if (!Convert.IsDBNull(reader["Codigo"]))
							{
								agenteshistory.Codigo = Convert.ToDecimal(reader["Codigo"]);
							}

							if (!Convert.IsDBNull(reader["Nombre"]))
							{
							// A NULL name is left unassigned, while an empty string is copied. A
							// blank name and an absent name can therefore end up as different
							// values.
							agenteshistory.Nombre = reader["Nombre"].ToString();
							}

							if (!Convert.IsDBNull(reader["Tipo"]))
							{
							agenteshistory.Tipo = reader["Tipo"].ToString();
							}

							if (!Convert.IsDBNull(reader["Direccion"]))
							{
							agenteshistory.Direccion = reader["Direccion"].ToString();
							}

							if (!Convert.IsDBNull(reader["Ciudad"]))
							{
							agenteshistory.Ciudad = reader["Ciudad"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_Provincia"]))
							{
								agenteshistory.Id_Provincia = Convert.ToDecimal(reader["Id_Provincia"]);
							}

							if (!Convert.IsDBNull(reader["Codigo_Postal"]))
							{
							agenteshistory.Codigo_Postal = reader["Codigo_Postal"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_Pais"]))
							{
								agenteshistory.Id_Pais = Convert.ToDecimal(reader["Id_Pais"]);
							}

							if (!Convert.IsDBNull(reader["Telefonos"]))
							{
							agenteshistory.Telefonos = reader["Telefonos"].ToString();
							}

							if (!Convert.IsDBNull(reader["Faxes"]))
							{
							agenteshistory.Faxes = reader["Faxes"].ToString();
							}

							if (!Convert.IsDBNull(reader["Celulares"]))
							{
							agenteshistory.Celulares = reader["Celulares"].ToString();
							}

							if (!Convert.IsDBNull(reader["Mails"]))
							{
							agenteshistory.Mails = reader["Mails"].ToString();
							}

							if (!Convert.IsDBNull(reader["WebPage"]))
							{
							agenteshistory.WebPage = reader["WebPage"].ToString();
							}

							if (!Convert.IsDBNull(reader["Otros_Datos"]))
							{
							agenteshistory.Otros_Datos = reader["Otros_Datos"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_Documento"]))
							{
								agenteshistory.Id_Documento = Convert.ToDecimal(reader["Id_Documento"]);
							}

							if (!Convert.IsDBNull(reader["Documento_Numero"]))
							{
							agenteshistory.Documento_Numero = reader["Documento_Numero"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_CondIVA"]))
							{
								agenteshistory.Id_CondIVA = Convert.ToDecimal(reader["Id_CondIVA"]);
							}

							if (!Convert.IsDBNull(reader["Id_Cond_Vta"]))
							{
								agenteshistory.Id_Cond_Vta = Convert.ToDecimal(reader["Id_Cond_Vta"]);
							}

							if (!Convert.IsDBNull(reader["Id_Cond_Comercial"]))
							{
								agenteshistory.Id_Cond_Comercial = Convert.ToDecimal(reader["Id_Cond_Comercial"]);
							}

							if (!Convert.IsDBNull(reader["Cod_Centro_TE_SRA"]))
							{
							agenteshistory.Cod_Centro_TE_SRA = reader["Cod_Centro_TE_SRA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_IETS"]))
							{
							agenteshistory.Cod_IETS = reader["Cod_IETS"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Centro_TE_SENASA"]))
							{
							agenteshistory.Cod_Centro_TE_SENASA = reader["Cod_Centro_TE_SENASA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SRA"]))
							{
							agenteshistory.Cod_Banco_Semen_SRA = reader["Cod_Banco_Semen_SRA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SENASA"]))
							{
							agenteshistory.Cod_Banco_Semen_SENASA = reader["Cod_Banco_Semen_SENASA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Centro_IA"]))
							{
							agenteshistory.Cod_Centro_IA = reader["Cod_Centro_IA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_CABIA"]))
							{
							agenteshistory.Cod_CABIA = reader["Cod_CABIA"].ToString();
							}

							if (!Convert.IsDBNull(reader["IB_Situacion"]))
							{
							agenteshistory.IB_Situacion = reader["IB_Situacion"].ToString();
							}

							if (!Convert.IsDBNull(reader["Jurisdiccion"]))
							{
							agenteshistory.Jurisdiccion = reader["Jurisdiccion"].ToString();
							}

							if (!Convert.IsDBNull(reader["InsRg830"]))
							{
								agenteshistory.InsRg830 = Convert.ToDecimal(reader["InsRg830"]);
							}

							if (!Convert.IsDBNull(reader["Id_Regimen_IG"]))
							{
								agenteshistory.Id_Regimen_IG = Convert.ToDecimal(reader["Id_Regimen_IG"]);
							}

							if (!Convert.IsDBNull(reader["Id_Servicio_Fijo"]))
							{
								agenteshistory.Id_Servicio_Fijo = Convert.ToDecimal(reader["Id_Servicio_Fijo"]);
							}

							if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo"]))
							{
								agenteshistory.Precio_Servicio_Fijo = Convert.ToDecimal(reader["Precio_Servicio_Fijo"]);
							}

							if (!Convert.IsDBNull(reader["Id_Servicio_Calculado"]))
							{
								agenteshistory.Id_Servicio_Calculado = Convert.ToDecimal(reader["Id_Servicio_Calculado"]);
							}

							if (!Convert.IsDBNull(reader["Porcentaje_Servicio_Calculado"]))
							{
								agenteshistory.Porcentaje_Servicio_Calculado = Convert.ToDecimal(reader["Porcentaje_Servicio_Calculado"]);
							}

							if (!Convert.IsDBNull(reader["Tipo_Calculo_Servicio_Calculado"]))
							{
								agenteshistory.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(reader["Tipo_Calculo_Servicio_Calculado"]);
							}

							if (!Convert.IsDBNull(reader["Modo_Rendicion_Terceros"]))
							{
								agenteshistory.Modo_Rendicion_Terceros = Convert.ToDecimal(reader["Modo_Rendicion_Terceros"]);
							}

							if (!Convert.IsDBNull(reader["Id_Servicio_Fijo_B"]))
							{
								agenteshistory.Id_Servicio_Fijo_B = Convert.ToDecimal(reader["Id_Servicio_Fijo_B"]);
							}

							if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo_B"]))
							{
								agenteshistory.Precio_Servicio_Fijo_B = Convert.ToDecimal(reader["Precio_Servicio_Fijo_B"]);
							}

							if (!Convert.IsDBNull(reader["Id_Moneda_Precio_Minimo"]))
							{
								agenteshistory.Id_Moneda_Precio_Minimo = Convert.ToDecimal(reader["Id_Moneda_Precio_Minimo"]);
							}

							if (!Convert.IsDBNull(reader["Id_Cliente_Privenex"]))
							{
								agenteshistory.Id_Cliente_Privenex = Convert.ToDecimal(reader["Id_Cliente_Privenex"]);
							}

							if (!Convert.IsDBNull(reader["Id_CLiente_Externo"]))
							{
								agenteshistory.Id_CLiente_Externo = Convert.ToDecimal(reader["Id_CLiente_Externo"]);
							}

							if (!Convert.IsDBNull(reader["NroCliente_DelCliente"]))
							{
								agenteshistory.NroCliente_DelCliente = Convert.ToDecimal(reader["NroCliente_DelCliente"]);
							}

							if (!Convert.IsDBNull(reader["EstadoActivoSN"]))
							{
							// EstadoActivoSN is read as text, not converted to bool. Whatever
							// characters the column holds are passed through as they are.
							agenteshistory.EstadoActivoSN = reader["EstadoActivoSN"].ToString();
							}

							if (!Convert.IsDBNull(reader["ABM"]))
							{
							agenteshistory.ABM = reader["ABM"].ToString();
							}

							list.Add(agenteshistory);
						}
						// An empty list here means the query ran and matched no row.
						return list;
					}
				}
			}
			catch (Exception ex)
			{
				Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
				// The caption is the same as the typed overload's, so the dialog alone does not
				// say which SelectBy overload failed.
				MessageBox.Show(ex.Message, "AgentesHistoryDA->SelectBy");
				// null on any failure, including a result set that lacks one of the expected
				// columns.
				return null;
			}
			finally
			{
				// The reader is closed here after the using block has already disposed the
				// connection.
				if (reader != null)
				{
					reader.Close();
				}
			}
		}

        //Metodo exist By
        public static bool ExistBy(string abm)
		{
			// An existence test identical to ExistByABM. It runs the same procedure with only @ABM
			// set and returns true on the first row, false on none, and true on any failure. An
			// outer catch handles exceptions that escape the inner handlers.
			try
			{
				SqlDataReader reader = null;
				try
				{
					using (SqlConnection conn = Privenex.AgentesRoles.Helper.Configuracion.Connection)
					{
						using (SqlCommand sqlCommand = new SqlCommand())
						{
							conn.Open();
							List<AgentesHistory> list = new List<AgentesHistory>();

							sqlCommand.Connection = conn;
							sqlCommand.CommandType = CommandType.StoredProcedure;
							sqlCommand.CommandText = "proc_AgentesHistoryLoadDynamically";
							sqlCommand.CommandTimeout = 10;

							sqlCommand.Parameters.AddWithValue("@ID", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Generadorid", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Creadopor", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Creadoel", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Codigo", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Nombre", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Tipo", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Direccion", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Ciudad", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Provincia", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Codigo_Postal", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Pais", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Telefonos", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Faxes", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Celulares", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Mails", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@WebPage", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Otros_Datos", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Documento", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Documento_Numero", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_CondIVA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Cond_Vta", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Cond_Comercial", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_Centro_TE_SRA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_IETS", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_Centro_IA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Cod_CABIA", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@IB_Situacion", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Jurisdiccion", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@InsRg830", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Regimen_IG", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Servicio_Fijo", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Precio_Servicio_Fijo", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Servicio_Calculado", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Porcentaje_Servicio_Calculado", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Tipo_Calculo_Servicio_Calculado", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Modo_Rendicion_Terceros", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Servicio_Fijo_B", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Precio_Servicio_Fijo_B", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_Cliente_Privenex", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@Id_CLiente_Externo", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@NroCliente_DelCliente", DBNull.Value);
							sqlCommand.Parameters.AddWithValue("@EstadoActivoSN", DBNull.Value);
							// The argument is sent as @ABM, even though this method's name does
							// not mention it.
							sqlCommand.Parameters.AddWithValue("@ABM", abm);

							reader = sqlCommand.ExecuteReader();

							// Only whether a first row exists is tested; its column values are
							// never read.
							if (reader.Read())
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
					MessageBox.Show(ex.Message, "AgentesHistoryDA->ExistByAgentesHistory");
					// Failure is reported as true; once the dialog is closed, it looks the same as
					// a found row.
					return true;
				}
				finally
				{
					if (reader != null)
					{
						reader.Close();
					}
				}
			}
			catch (Exception ex)
			{
				Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
				// The outer fallback keeps the true-on-failure rule, without a dialog.
				return true;
			}
		}

		/// <summary>
		/// Runs proc_AgentesHistoryLoadDynamically with a value for each of the fifty filters,
		/// taken from the arguments in declaration order, and maps each returned row to an
		/// AgentesHistory. Unlike the string lookups, no parameter here is set to DBNull.Value. The
		/// int, decimal and DateTime arguments always carry a value, so 0 or a default date is sent
		/// as that literal value, not as NULL. Returns an empty list when nothing matches and null
		/// on any failure.
		/// </summary>
		public static List<AgentesHistory> SelectBy(int id, decimal generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, decimal codigo, string nombre, string tipo, string direccion, string ciudad, decimal id_provincia, string codigo_postal, decimal id_pais, string telefonos, string faxes, string celulares, string mails, string webpage, string otros_datos, decimal id_documento, string documento_numero, decimal id_condiva, decimal id_cond_vta, decimal id_cond_comercial, string cod_centro_te_sra, string cod_iets, string cod_centro_te_senasa, string cod_banco_semen_sra, string cod_banco_semen_senasa, string cod_centro_ia, string cod_cabia, string ib_situacion, string jurisdiccion, decimal insrg830, decimal id_regimen_ig, decimal id_servicio_fijo, decimal precio_servicio_fijo, decimal id_servicio_calculado, decimal porcentaje_servicio_calculado, decimal tipo_calculo_servicio_calculado, decimal modo_rendicion_terceros, decimal id_servicio_fijo_b, decimal precio_servicio_fijo_b, decimal id_moneda_precio_minimo, decimal id_cliente_privenex, decimal id_cliente_externo, decimal nrocliente_delcliente, string estadoactivosn, string abm)
		{

			// Declared before the try so the finally can close it. It stays null if Open or
			// parameter setup throws.
			SqlDataReader reader = null;
			try
			{
				using (SqlConnection conn = Privenex.AgentesRoles.Helper.Configuracion.Connection)
				{
					using (SqlCommand sqlCommand = new SqlCommand())
					{
						conn.Open();
						List<AgentesHistory> list = new List<AgentesHistory>();

						sqlCommand.Connection = conn;
						sqlCommand.CommandType = CommandType.StoredProcedure;
						sqlCommand.CommandText = "proc_AgentesHistoryLoadDynamically";
						sqlCommand.CommandTimeout = 10;

						// id is an int, so it is always sent as a number; this overload cannot
						// send NULL for the ID filter.
						sqlCommand.Parameters.AddWithValue("@ID", id);
						sqlCommand.Parameters.AddWithValue("@Generadorid", generadorid);
						sqlCommand.Parameters.AddWithValue("@Creadopor", creadopor);
						// creadoel and modificadoel are inferred as SqlDbType.DateTime, so each
						// must lie within that type's range. An unset DateTime (year 1) throws
						// when the command executes, and the method returns null.
						sqlCommand.Parameters.AddWithValue("@Creadoel", creadoel);
						sqlCommand.Parameters.AddWithValue("@Modificadopor", modificadopor);
						sqlCommand.Parameters.AddWithValue("@Modificadoel", modificadoel);
						sqlCommand.Parameters.AddWithValue("@Codigo", codigo);
						// String filters are passed as given. A null string becomes a parameter
						// with a null Value, which SqlClient treats as not supplied rather than as
						// DBNull.Value.
						sqlCommand.Parameters.AddWithValue("@Nombre", nombre);
						sqlCommand.Parameters.AddWithValue("@Tipo", tipo);
						sqlCommand.Parameters.AddWithValue("@Direccion", direccion);
						sqlCommand.Parameters.AddWithValue("@Ciudad", ciudad);
						sqlCommand.Parameters.AddWithValue("@Id_Provincia", id_provincia);
						sqlCommand.Parameters.AddWithValue("@Codigo_Postal", codigo_postal);
						sqlCommand.Parameters.AddWithValue("@Id_Pais", id_pais);
						sqlCommand.Parameters.AddWithValue("@Telefonos", telefonos);
						sqlCommand.Parameters.AddWithValue("@Faxes", faxes);
						sqlCommand.Parameters.AddWithValue("@Celulares", celulares);
						sqlCommand.Parameters.AddWithValue("@Mails", mails);
						sqlCommand.Parameters.AddWithValue("@WebPage", webpage);
						sqlCommand.Parameters.AddWithValue("@Otros_Datos", otros_datos);
						sqlCommand.Parameters.AddWithValue("@Id_Documento", id_documento);
						sqlCommand.Parameters.AddWithValue("@Documento_Numero", documento_numero);
						sqlCommand.Parameters.AddWithValue("@Id_CondIVA", id_condiva);
						sqlCommand.Parameters.AddWithValue("@Id_Cond_Vta", id_cond_vta);
						sqlCommand.Parameters.AddWithValue("@Id_Cond_Comercial", id_cond_comercial);
						sqlCommand.Parameters.AddWithValue("@Cod_Centro_TE_SRA", cod_centro_te_sra);
						sqlCommand.Parameters.AddWithValue("@Cod_IETS", cod_iets);
						sqlCommand.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", cod_centro_te_senasa);
						sqlCommand.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", cod_banco_semen_sra);
						sqlCommand.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", cod_banco_semen_senasa);
						sqlCommand.Parameters.AddWithValue("@Cod_Centro_IA", cod_centro_ia);
						sqlCommand.Parameters.AddWithValue("@Cod_CABIA", cod_cabia);
						sqlCommand.Parameters.AddWithValue("@IB_Situacion", ib_situacion);
						sqlCommand.Parameters.AddWithValue("@Jurisdiccion", jurisdiccion);
						sqlCommand.Parameters.AddWithValue("@InsRg830", insrg830);
						sqlCommand.Parameters.AddWithValue("@Id_Regimen_IG", id_regimen_ig);
						sqlCommand.Parameters.AddWithValue("@Id_Servicio_Fijo", id_servicio_fijo);
						sqlCommand.Parameters.AddWithValue("@Precio_Servicio_Fijo", precio_servicio_fijo);
						sqlCommand.Parameters.AddWithValue("@Id_Servicio_Calculado", id_servicio_calculado);
						sqlCommand.Parameters.AddWithValue("@Porcentaje_Servicio_Calculado", porcentaje_servicio_calculado);
						sqlCommand.Parameters.AddWithValue("@Tipo_Calculo_Servicio_Calculado", tipo_calculo_servicio_calculado);
						sqlCommand.Parameters.AddWithValue("@Modo_Rendicion_Terceros", modo_rendicion_terceros);
						sqlCommand.Parameters.AddWithValue("@Id_Servicio_Fijo_B", id_servicio_fijo_b);
						sqlCommand.Parameters.AddWithValue("@Precio_Servicio_Fijo_B", precio_servicio_fijo_b);
						sqlCommand.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", id_moneda_precio_minimo);
						sqlCommand.Parameters.AddWithValue("@Id_Cliente_Privenex", id_cliente_privenex);
						sqlCommand.Parameters.AddWithValue("@Id_CLiente_Externo", id_cliente_externo);
						sqlCommand.Parameters.AddWithValue("@NroCliente_DelCliente", nrocliente_delcliente);
						sqlCommand.Parameters.AddWithValue("@EstadoActivoSN", estadoactivosn);
						// abm is the last of fifty positional arguments, none of which has a
						// default. Callers must supply all of them in this exact order.
						sqlCommand.Parameters.AddWithValue("@ABM", abm);

						// Errors raised by the procedure surface here as a SqlException and go to
						// the catch.
						reader = sqlCommand.ExecuteReader();

						// The mapping below is the same in all six reader methods of this class,
						// so a column change must be made in each copy.
						while (reader.Read())
						{
							AgentesHistory agenteshistory = new AgentesHistory();

							if (!Convert.IsDBNull(reader["ID"]))
							{
								agenteshistory.ID = Convert.ToInt32(reader["ID"]);
							}

							if (!Convert.IsDBNull(reader["Generadorid"]))
							{
								agenteshistory.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
							}

							if (!Convert.IsDBNull(reader["Creadopor"]))
							{
								agenteshistory.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
							}

							if (!Convert.IsDBNull(reader["Creadoel"]))
							{
								agenteshistory.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
							}

							if (!Convert.IsDBNull(reader["Modificadopor"]))
							{
								agenteshistory.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
							}

							if (!Convert.IsDBNull(reader["Modificadoel"]))
							{
								agenteshistory.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
							}

							if (!Convert.IsDBNull(reader["Codigo"]))
							{
								agenteshistory.Codigo = Convert.ToDecimal(reader["Codigo"]);
							}

							if (!Convert.IsDBNull(reader["Nombre"]))
							{
							agenteshistory.Nombre = reader["Nombre"].ToString();
							}

							if (!Convert.IsDBNull(reader["Tipo"]))
							{
							agenteshistory.Tipo = reader["Tipo"].ToString();
							}

							if (!Convert.IsDBNull(reader["Direccion"]))
							{
							agenteshistory.Direccion = reader["Direccion"].ToString();
							}

							if (!Convert.IsDBNull(reader["Ciudad"]))
							{
							agenteshistory.Ciudad = reader["Ciudad"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_Provincia"]))
							{
								agenteshistory.Id_Provincia = Convert.ToDecimal(reader["Id_Provincia"]);
							}

							if (!Convert.IsDBNull(reader["Codigo_Postal"]))
							{
							agenteshistory.Codigo_Postal = reader["Codigo_Postal"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_Pais"]))
							{
								agenteshistory.Id_Pais = Convert.ToDecimal(reader["Id_Pais"]);
							}

							if (!Convert.IsDBNull(reader["Telefonos"]))
							{
							agenteshistory.Telefonos = reader["Telefonos"].ToString();
							}

							if (!Convert.IsDBNull(reader["Faxes"]))
							{
							agenteshistory.Faxes = reader["Faxes"].ToString();
							}

							if (!Convert.IsDBNull(reader["Celulares"]))
							{
							agenteshistory.Celulares = reader["Celulares"].ToString();
							}

							if (!Convert.IsDBNull(reader["Mails"]))
							{
							agenteshistory.Mails = reader["Mails"].ToString();
							}

							if (!Convert.IsDBNull(reader["WebPage"]))
							{
							agenteshistory.WebPage = reader["WebPage"].ToString();
							}

							if (!Convert.IsDBNull(reader["Otros_Datos"]))
							{
							agenteshistory.Otros_Datos = reader["Otros_Datos"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_Documento"]))
							{
								agenteshistory.Id_Documento = Convert.ToDecimal(reader["Id_Documento"]);
							}

							if (!Convert.IsDBNull(reader["Documento_Numero"]))
							{
							agenteshistory.Documento_Numero = reader["Documento_Numero"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_CondIVA"]))
							{
								agenteshistory.Id_CondIVA = Convert.ToDecimal(reader["Id_CondIVA"]);
							}

							if (!Convert.IsDBNull(reader["Id_Cond_Vta"]))
							{
								agenteshistory.Id_Cond_Vta = Convert.ToDecimal(reader["Id_Cond_Vta"]);
							}

							if (!Convert.IsDBNull(reader["Id_Cond_Comercial"]))
							{
								agenteshistory.Id_Cond_Comercial = Convert.ToDecimal(reader["Id_Cond_Comercial"]);
							}

							if (!Convert.IsDBNull(reader["Cod_Centro_TE_SRA"]))
							{
							agenteshistory.Cod_Centro_TE_SRA = reader["Cod_Centro_TE_SRA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_IETS"]))
							{
							agenteshistory.Cod_IETS = reader["Cod_IETS"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Centro_TE_SENASA"]))
							{
							agenteshistory.Cod_Centro_TE_SENASA = reader["Cod_Centro_TE_SENASA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SRA"]))
							{
							agenteshistory.Cod_Banco_Semen_SRA = reader["Cod_Banco_Semen_SRA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SENASA"]))
							{
							agenteshistory.Cod_Banco_Semen_SENASA = reader["Cod_Banco_Semen_SENASA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Centro_IA"]))
							{
							agenteshistory.Cod_Centro_IA = reader["Cod_Centro_IA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_CABIA"]))
							{
							agenteshistory.Cod_CABIA = reader["Cod_CABIA"].ToString();
							}

							if (!Convert.IsDBNull(reader["IB_Situacion"]))
							{
							agenteshistory.IB_Situacion = reader["IB_Situacion"].ToString();
							}

							if (!Convert.IsDBNull(reader["Jurisdiccion"]))
							{
							agenteshistory.Jurisdiccion = reader["Jurisdiccion"].ToString();
							}

							if (!Convert.IsDBNull(reader["InsRg830"]))
							{
								agenteshistory.InsRg830 = Convert.ToDecimal(reader["InsRg830"]);
							}

							if (!Convert.IsDBNull(reader["Id_Regimen_IG"]))
							{
								agenteshistory.Id_Regimen_IG = Convert.ToDecimal(reader["Id_Regimen_IG"]);
							}

							if (!Convert.IsDBNull(reader["Id_Servicio_Fijo"]))
							{
								agenteshistory.Id_Servicio_Fijo = Convert.ToDecimal(reader["Id_Servicio_Fijo"]);
							}

							if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo"]))
							{
								agenteshistory.Precio_Servicio_Fijo = Convert.ToDecimal(reader["Precio_Servicio_Fijo"]);
							}

							if (!Convert.IsDBNull(reader["Id_Servicio_Calculado"]))
							{
								agenteshistory.Id_Servicio_Calculado = Convert.ToDecimal(reader["Id_Servicio_Calculado"]);
							}

							if (!Convert.IsDBNull(reader["Porcentaje_Servicio_Calculado"]))
							{
								agenteshistory.Porcentaje_Servicio_Calculado = Convert.ToDecimal(reader["Porcentaje_Servicio_Calculado"]);
							}

							if (!Convert.IsDBNull(reader["Tipo_Calculo_Servicio_Calculado"]))
							{
								agenteshistory.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(reader["Tipo_Calculo_Servicio_Calculado"]);
							}

							if (!Convert.IsDBNull(reader["Modo_Rendicion_Terceros"]))
							{
								agenteshistory.Modo_Rendicion_Terceros = Convert.ToDecimal(reader["Modo_Rendicion_Terceros"]);
							}

							if (!Convert.IsDBNull(reader["Id_Servicio_Fijo_B"]))
							{
								agenteshistory.Id_Servicio_Fijo_B = Convert.ToDecimal(reader["Id_Servicio_Fijo_B"]);
							}

							if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo_B"]))
							{
								agenteshistory.Precio_Servicio_Fijo_B = Convert.ToDecimal(reader["Precio_Servicio_Fijo_B"]);
							}

							if (!Convert.IsDBNull(reader["Id_Moneda_Precio_Minimo"]))
							{
								agenteshistory.Id_Moneda_Precio_Minimo = Convert.ToDecimal(reader["Id_Moneda_Precio_Minimo"]);
							}

							if (!Convert.IsDBNull(reader["Id_Cliente_Privenex"]))
							{
								agenteshistory.Id_Cliente_Privenex = Convert.ToDecimal(reader["Id_Cliente_Privenex"]);
							}

							if (!Convert.IsDBNull(reader["Id_CLiente_Externo"]))
							{
								agenteshistory.Id_CLiente_Externo = Convert.ToDecimal(reader["Id_CLiente_Externo"]);
							}

							if (!Convert.IsDBNull(reader["NroCliente_DelCliente"]))
							{
								agenteshistory.NroCliente_DelCliente = Convert.ToDecimal(reader["NroCliente_DelCliente"]);
							}

							if (!Convert.IsDBNull(reader["EstadoActivoSN"]))
							{
							agenteshistory.EstadoActivoSN = reader["EstadoActivoSN"].ToString();
							}

							if (!Convert.IsDBNull(reader["ABM"]))
							{
							agenteshistory.ABM = reader["ABM"].ToString();
							}

							list.Add(agenteshistory);
						}
						// Empty when no row matched; never null when the query succeeds.
						return list;
					}
				}
			}
			catch (Exception ex)
			{
				Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "AgentesHistoryDA->SelectBy");
				// Returns null after logging and the dialog; the exception is not rethrown.
				return null;
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
		}

		/// <summary>
		/// Metodo SelectAll
		/// </summary>
		public static List<AgentesHistory> SelectAll()
		{
			// Loads every row that proc_AgentesHistoryLoadAll returns into a list, with no
			// parameters, using the same column mapping as the other readers. Returns an empty
			// list if the procedure returns nothing and null on any failure. The reader variable
			// sits outside the try so the finally can close it.
			SqlDataReader reader = null;
			try
			{
				using (SqlConnection conn = Privenex.AgentesRoles.Helper.Configuracion.Connection)
				{
					using (SqlCommand sqlCommand = new SqlCommand())
					{
						conn.Open();
						List<AgentesHistory> list = new List<AgentesHistory>();

						sqlCommand.Connection = conn;
						sqlCommand.CommandType = CommandType.StoredProcedure;
						// No parameters are added, so the procedure alone decides which rows come
						// back and in what order.
						sqlCommand.CommandText = "proc_AgentesHistoryLoadAll";
						sqlCommand.CommandTimeout = 10;

						// All rows are loaded into the list before the method returns; nothing is
						// streamed to the caller.
						reader = sqlCommand.ExecuteReader();

						// The loop runs once per row. An exception on any row discards all the
						// rows already mapped.
						while (reader.Read())
						{
							AgentesHistory agenteshistory = new AgentesHistory();

							if (!Convert.IsDBNull(reader["ID"]))
							{
								agenteshistory.ID = Convert.ToInt32(reader["ID"]);
							}

							if (!Convert.IsDBNull(reader["Generadorid"]))
							{
								agenteshistory.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
							}

							if (!Convert.IsDBNull(reader["Creadopor"]))
							{
								agenteshistory.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
							}

							if (!Convert.IsDBNull(reader["Creadoel"]))
							{
								agenteshistory.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
							}

							if (!Convert.IsDBNull(reader["Modificadopor"]))
							{
								agenteshistory.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
							}

							if (!Convert.IsDBNull(reader["Modificadoel"]))
							{
								agenteshistory.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
							}

							if (!Convert.IsDBNull(reader["Codigo"]))
							{
								agenteshistory.Codigo = Convert.ToDecimal(reader["Codigo"]);
							}

							if (!Convert.IsDBNull(reader["Nombre"]))
							{
							agenteshistory.Nombre = reader["Nombre"].ToString();
							}

							if (!Convert.IsDBNull(reader["Tipo"]))
							{
							agenteshistory.Tipo = reader["Tipo"].ToString();
							}

							if (!Convert.IsDBNull(reader["Direccion"]))
							{
							agenteshistory.Direccion = reader["Direccion"].ToString();
							}

							if (!Convert.IsDBNull(reader["Ciudad"]))
							{
							agenteshistory.Ciudad = reader["Ciudad"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_Provincia"]))
							{
								agenteshistory.Id_Provincia = Convert.ToDecimal(reader["Id_Provincia"]);
							}

							if (!Convert.IsDBNull(reader["Codigo_Postal"]))
							{
							// Codigo_Postal is kept as text, so leading zeros survive: "0123"
							// stays "0123".
							agenteshistory.Codigo_Postal = reader["Codigo_Postal"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_Pais"]))
							{
								agenteshistory.Id_Pais = Convert.ToDecimal(reader["Id_Pais"]);
							}

							if (!Convert.IsDBNull(reader["Telefonos"]))
							{
							agenteshistory.Telefonos = reader["Telefonos"].ToString();
							}

							if (!Convert.IsDBNull(reader["Faxes"]))
							{
							agenteshistory.Faxes = reader["Faxes"].ToString();
							}

							if (!Convert.IsDBNull(reader["Celulares"]))
							{
							agenteshistory.Celulares = reader["Celulares"].ToString();
							}

							if (!Convert.IsDBNull(reader["Mails"]))
							{
							agenteshistory.Mails = reader["Mails"].ToString();
							}

							if (!Convert.IsDBNull(reader["WebPage"]))
							{
							agenteshistory.WebPage = reader["WebPage"].ToString();
							}

							if (!Convert.IsDBNull(reader["Otros_Datos"]))
							{
							agenteshistory.Otros_Datos = reader["Otros_Datos"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_Documento"]))
							{
								agenteshistory.Id_Documento = Convert.ToDecimal(reader["Id_Documento"]);
							}

							if (!Convert.IsDBNull(reader["Documento_Numero"]))
							{
							agenteshistory.Documento_Numero = reader["Documento_Numero"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_CondIVA"]))
							{
								agenteshistory.Id_CondIVA = Convert.ToDecimal(reader["Id_CondIVA"]);
							}

							if (!Convert.IsDBNull(reader["Id_Cond_Vta"]))
							{
								agenteshistory.Id_Cond_Vta = Convert.ToDecimal(reader["Id_Cond_Vta"]);
							}

							if (!Convert.IsDBNull(reader["Id_Cond_Comercial"]))
							{
								agenteshistory.Id_Cond_Comercial = Convert.ToDecimal(reader["Id_Cond_Comercial"]);
							}

							if (!Convert.IsDBNull(reader["Cod_Centro_TE_SRA"]))
							{
							agenteshistory.Cod_Centro_TE_SRA = reader["Cod_Centro_TE_SRA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_IETS"]))
							{
							agenteshistory.Cod_IETS = reader["Cod_IETS"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Centro_TE_SENASA"]))
							{
							agenteshistory.Cod_Centro_TE_SENASA = reader["Cod_Centro_TE_SENASA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SRA"]))
							{
							agenteshistory.Cod_Banco_Semen_SRA = reader["Cod_Banco_Semen_SRA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SENASA"]))
							{
							agenteshistory.Cod_Banco_Semen_SENASA = reader["Cod_Banco_Semen_SENASA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Centro_IA"]))
							{
							agenteshistory.Cod_Centro_IA = reader["Cod_Centro_IA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_CABIA"]))
							{
							agenteshistory.Cod_CABIA = reader["Cod_CABIA"].ToString();
							}

							if (!Convert.IsDBNull(reader["IB_Situacion"]))
							{
							agenteshistory.IB_Situacion = reader["IB_Situacion"].ToString();
							}

							if (!Convert.IsDBNull(reader["Jurisdiccion"]))
							{
							agenteshistory.Jurisdiccion = reader["Jurisdiccion"].ToString();
							}

							if (!Convert.IsDBNull(reader["InsRg830"]))
							{
								agenteshistory.InsRg830 = Convert.ToDecimal(reader["InsRg830"]);
							}

							if (!Convert.IsDBNull(reader["Id_Regimen_IG"]))
							{
								agenteshistory.Id_Regimen_IG = Convert.ToDecimal(reader["Id_Regimen_IG"]);
							}

							if (!Convert.IsDBNull(reader["Id_Servicio_Fijo"]))
							{
								agenteshistory.Id_Servicio_Fijo = Convert.ToDecimal(reader["Id_Servicio_Fijo"]);
							}

							if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo"]))
							{
								agenteshistory.Precio_Servicio_Fijo = Convert.ToDecimal(reader["Precio_Servicio_Fijo"]);
							}

							if (!Convert.IsDBNull(reader["Id_Servicio_Calculado"]))
							{
								agenteshistory.Id_Servicio_Calculado = Convert.ToDecimal(reader["Id_Servicio_Calculado"]);
							}

							if (!Convert.IsDBNull(reader["Porcentaje_Servicio_Calculado"]))
							{
								agenteshistory.Porcentaje_Servicio_Calculado = Convert.ToDecimal(reader["Porcentaje_Servicio_Calculado"]);
							}

							if (!Convert.IsDBNull(reader["Tipo_Calculo_Servicio_Calculado"]))
							{
								agenteshistory.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(reader["Tipo_Calculo_Servicio_Calculado"]);
							}

							if (!Convert.IsDBNull(reader["Modo_Rendicion_Terceros"]))
							{
								agenteshistory.Modo_Rendicion_Terceros = Convert.ToDecimal(reader["Modo_Rendicion_Terceros"]);
							}

							if (!Convert.IsDBNull(reader["Id_Servicio_Fijo_B"]))
							{
								agenteshistory.Id_Servicio_Fijo_B = Convert.ToDecimal(reader["Id_Servicio_Fijo_B"]);
							}

							if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo_B"]))
							{
								agenteshistory.Precio_Servicio_Fijo_B = Convert.ToDecimal(reader["Precio_Servicio_Fijo_B"]);
							}

							if (!Convert.IsDBNull(reader["Id_Moneda_Precio_Minimo"]))
							{
								agenteshistory.Id_Moneda_Precio_Minimo = Convert.ToDecimal(reader["Id_Moneda_Precio_Minimo"]);
							}

							if (!Convert.IsDBNull(reader["Id_Cliente_Privenex"]))
							{
								agenteshistory.Id_Cliente_Privenex = Convert.ToDecimal(reader["Id_Cliente_Privenex"]);
							}

							if (!Convert.IsDBNull(reader["Id_CLiente_Externo"]))
							{
								agenteshistory.Id_CLiente_Externo = Convert.ToDecimal(reader["Id_CLiente_Externo"]);
							}

							if (!Convert.IsDBNull(reader["NroCliente_DelCliente"]))
							{
								agenteshistory.NroCliente_DelCliente = Convert.ToDecimal(reader["NroCliente_DelCliente"]);
							}

							if (!Convert.IsDBNull(reader["EstadoActivoSN"]))
							{
							agenteshistory.EstadoActivoSN = reader["EstadoActivoSN"].ToString();
							}

							if (!Convert.IsDBNull(reader["ABM"]))
							{
							agenteshistory.ABM = reader["ABM"].ToString();
							}

							list.Add(agenteshistory);
						}
						// The list is returned only after the reader has been read to the end.
						return list;
					}
				}
			}
			catch (Exception ex)
			{
				Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "AgentesHistoryDA->SelectAll");
				// null on failure, so callers that iterate the result must check for null first.
				return null;
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
		}

		/// <summary>
		/// Metodo AgentesHistoryDeleteById
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static int AgentesHistoryDeleteById(int id)
		{
			// Deletes by key through proc_AgentesHistoryDelete and returns the rows-affected count
			// from ExecuteNonQuery. On any exception it logs, shows a modal dialog and returns -1.
			// An id that matches nothing is not treated as an error; only the count reflects it.
			try
			{
				using (SqlConnection conn = Privenex.AgentesRoles.Helper.Configuracion.Connection)
				{
					using (SqlCommand sqlCommand = new SqlCommand())
					{
						conn.Open();
						sqlCommand.Connection = conn;
						sqlCommand.CommandType = CommandType.StoredProcedure;
						// Only the key is needed to identify the row, so no other field is sent.
						sqlCommand.CommandText = "proc_AgentesHistoryDelete";
						sqlCommand.CommandTimeout = 10;

						sqlCommand.Parameters.AddWithValue("@ID", id);

						// For example, if the procedure deletes one row and the server reports
						// counts, 1 is returned. If no count is reported, ExecuteNonQuery gives
						// -1.
						return sqlCommand.ExecuteNonQuery();
					}
				}
			}
			catch (Exception ex)
			{
				Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "AgentesHistoryDA->AgentesHistoryDeleteById");
				// -1 on failure, a value the caller has to tell apart from a count.
				return -1;
			}
		}

		/// <summary>
		/// Loads one record by key through proc_AgentesHistoryLoadByPrimaryKey. Only the first row
		/// returned is mapped; any further rows are ignored. Returns null both when no row matches
		/// and when an exception occurs, so the result alone cannot tell "not found" from "failed."
		/// The column mapping is the same as in the list readers.
		/// </summary>
		public static AgentesHistory AgentesHistorySelectById(int id)
		{
			SqlDataReader reader = null;
			try
			{
				using (SqlConnection conn = Privenex.AgentesRoles.Helper.Configuracion.Connection)
				{
					using (SqlCommand sqlCommand = new SqlCommand())
					{
						conn.Open();

						sqlCommand.Connection = conn;
						sqlCommand.CommandType = CommandType.StoredProcedure;
						sqlCommand.CommandText = "proc_AgentesHistoryLoadByPrimaryKey";
						sqlCommand.CommandTimeout = 10;

						// The key is sent as an int through AddWithValue, which infers
						// SqlDbType.Int.
						sqlCommand.Parameters.AddWithValue("@ID", id);

						reader = sqlCommand.ExecuteReader();

						// if rather than while: only the first row is mapped, however many the
						// procedure returns.
						if (reader.Read())
						{
							// Built only when a row exists, so a non-null result always comes from
							// a database row.
							AgentesHistory agenteshistory = new AgentesHistory();

							if (!Convert.IsDBNull(reader["ID"]))
							{
								agenteshistory.ID = Convert.ToInt32(reader["ID"]);
							}

							if (!Convert.IsDBNull(reader["Generadorid"]))
							{
								agenteshistory.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
							}

							if (!Convert.IsDBNull(reader["Creadopor"]))
							{
								agenteshistory.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
							}

							if (!Convert.IsDBNull(reader["Creadoel"]))
							{
								agenteshistory.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
							}

							if (!Convert.IsDBNull(reader["Modificadopor"]))
							{
								agenteshistory.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
							}

							if (!Convert.IsDBNull(reader["Modificadoel"]))
							{
								agenteshistory.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
							}

							if (!Convert.IsDBNull(reader["Codigo"]))
							{
								agenteshistory.Codigo = Convert.ToDecimal(reader["Codigo"]);
							}

							if (!Convert.IsDBNull(reader["Nombre"]))
							{
							agenteshistory.Nombre = reader["Nombre"].ToString();
							}

							if (!Convert.IsDBNull(reader["Tipo"]))
							{
							agenteshistory.Tipo = reader["Tipo"].ToString();
							}

							if (!Convert.IsDBNull(reader["Direccion"]))
							{
							agenteshistory.Direccion = reader["Direccion"].ToString();
							}

							if (!Convert.IsDBNull(reader["Ciudad"]))
							{
							agenteshistory.Ciudad = reader["Ciudad"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_Provincia"]))
							{
								agenteshistory.Id_Provincia = Convert.ToDecimal(reader["Id_Provincia"]);
							}

							if (!Convert.IsDBNull(reader["Codigo_Postal"]))
							{
							agenteshistory.Codigo_Postal = reader["Codigo_Postal"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_Pais"]))
							{
								agenteshistory.Id_Pais = Convert.ToDecimal(reader["Id_Pais"]);
							}

							if (!Convert.IsDBNull(reader["Telefonos"]))
							{
							agenteshistory.Telefonos = reader["Telefonos"].ToString();
							}

							if (!Convert.IsDBNull(reader["Faxes"]))
							{
							agenteshistory.Faxes = reader["Faxes"].ToString();
							}

							if (!Convert.IsDBNull(reader["Celulares"]))
							{
							agenteshistory.Celulares = reader["Celulares"].ToString();
							}

							if (!Convert.IsDBNull(reader["Mails"]))
							{
							agenteshistory.Mails = reader["Mails"].ToString();
							}

							if (!Convert.IsDBNull(reader["WebPage"]))
							{
							agenteshistory.WebPage = reader["WebPage"].ToString();
							}

							if (!Convert.IsDBNull(reader["Otros_Datos"]))
							{
							agenteshistory.Otros_Datos = reader["Otros_Datos"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_Documento"]))
							{
								agenteshistory.Id_Documento = Convert.ToDecimal(reader["Id_Documento"]);
							}

							if (!Convert.IsDBNull(reader["Documento_Numero"]))
							{
							agenteshistory.Documento_Numero = reader["Documento_Numero"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_CondIVA"]))
							{
								agenteshistory.Id_CondIVA = Convert.ToDecimal(reader["Id_CondIVA"]);
							}

							if (!Convert.IsDBNull(reader["Id_Cond_Vta"]))
							{
								agenteshistory.Id_Cond_Vta = Convert.ToDecimal(reader["Id_Cond_Vta"]);
							}

							if (!Convert.IsDBNull(reader["Id_Cond_Comercial"]))
							{
								agenteshistory.Id_Cond_Comercial = Convert.ToDecimal(reader["Id_Cond_Comercial"]);
							}

							if (!Convert.IsDBNull(reader["Cod_Centro_TE_SRA"]))
							{
							agenteshistory.Cod_Centro_TE_SRA = reader["Cod_Centro_TE_SRA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_IETS"]))
							{
							agenteshistory.Cod_IETS = reader["Cod_IETS"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Centro_TE_SENASA"]))
							{
							agenteshistory.Cod_Centro_TE_SENASA = reader["Cod_Centro_TE_SENASA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SRA"]))
							{
							agenteshistory.Cod_Banco_Semen_SRA = reader["Cod_Banco_Semen_SRA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SENASA"]))
							{
							agenteshistory.Cod_Banco_Semen_SENASA = reader["Cod_Banco_Semen_SENASA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Centro_IA"]))
							{
							agenteshistory.Cod_Centro_IA = reader["Cod_Centro_IA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_CABIA"]))
							{
							agenteshistory.Cod_CABIA = reader["Cod_CABIA"].ToString();
							}

							if (!Convert.IsDBNull(reader["IB_Situacion"]))
							{
							agenteshistory.IB_Situacion = reader["IB_Situacion"].ToString();
							}

							if (!Convert.IsDBNull(reader["Jurisdiccion"]))
							{
							agenteshistory.Jurisdiccion = reader["Jurisdiccion"].ToString();
							}

							if (!Convert.IsDBNull(reader["InsRg830"]))
							{
								agenteshistory.InsRg830 = Convert.ToDecimal(reader["InsRg830"]);
							}

							if (!Convert.IsDBNull(reader["Id_Regimen_IG"]))
							{
								agenteshistory.Id_Regimen_IG = Convert.ToDecimal(reader["Id_Regimen_IG"]);
							}

							if (!Convert.IsDBNull(reader["Id_Servicio_Fijo"]))
							{
								agenteshistory.Id_Servicio_Fijo = Convert.ToDecimal(reader["Id_Servicio_Fijo"]);
							}

							if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo"]))
							{
								agenteshistory.Precio_Servicio_Fijo = Convert.ToDecimal(reader["Precio_Servicio_Fijo"]);
							}

							if (!Convert.IsDBNull(reader["Id_Servicio_Calculado"]))
							{
								agenteshistory.Id_Servicio_Calculado = Convert.ToDecimal(reader["Id_Servicio_Calculado"]);
							}

							if (!Convert.IsDBNull(reader["Porcentaje_Servicio_Calculado"]))
							{
								agenteshistory.Porcentaje_Servicio_Calculado = Convert.ToDecimal(reader["Porcentaje_Servicio_Calculado"]);
							}

							if (!Convert.IsDBNull(reader["Tipo_Calculo_Servicio_Calculado"]))
							{
								agenteshistory.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(reader["Tipo_Calculo_Servicio_Calculado"]);
							}

							if (!Convert.IsDBNull(reader["Modo_Rendicion_Terceros"]))
							{
								agenteshistory.Modo_Rendicion_Terceros = Convert.ToDecimal(reader["Modo_Rendicion_Terceros"]);
							}

							if (!Convert.IsDBNull(reader["Id_Servicio_Fijo_B"]))
							{
								agenteshistory.Id_Servicio_Fijo_B = Convert.ToDecimal(reader["Id_Servicio_Fijo_B"]);
							}

							if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo_B"]))
							{
								agenteshistory.Precio_Servicio_Fijo_B = Convert.ToDecimal(reader["Precio_Servicio_Fijo_B"]);
							}

							if (!Convert.IsDBNull(reader["Id_Moneda_Precio_Minimo"]))
							{
								agenteshistory.Id_Moneda_Precio_Minimo = Convert.ToDecimal(reader["Id_Moneda_Precio_Minimo"]);
							}

							if (!Convert.IsDBNull(reader["Id_Cliente_Privenex"]))
							{
								agenteshistory.Id_Cliente_Privenex = Convert.ToDecimal(reader["Id_Cliente_Privenex"]);
							}

							if (!Convert.IsDBNull(reader["Id_CLiente_Externo"]))
							{
								agenteshistory.Id_CLiente_Externo = Convert.ToDecimal(reader["Id_CLiente_Externo"]);
							}

							if (!Convert.IsDBNull(reader["NroCliente_DelCliente"]))
							{
								agenteshistory.NroCliente_DelCliente = Convert.ToDecimal(reader["NroCliente_DelCliente"]);
							}

							if (!Convert.IsDBNull(reader["EstadoActivoSN"]))
							{
							agenteshistory.EstadoActivoSN = reader["EstadoActivoSN"].ToString();
							}

							if (!Convert.IsDBNull(reader["ABM"]))
							{
							agenteshistory.ABM = reader["ABM"].ToString();
							}


							// Returning inside the if stops reading. The finally then closes the
							// reader and drops any unread rows.
							return agenteshistory;
						}
						// No row gives null, the same value the catch returns.
						return null;
					}
				}
			}
			catch (Exception ex)
			{
				Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
				// SelectToProcess and ExistById show this same caption.
				MessageBox.Show(ex.Message, "AgentesHistoryDA->AgentesHistory");
				return null;
			}
			finally
			{
				// Runs on the found, not-found and failure paths alike.
				if (reader != null)
				{
					reader.Close();
				}
			}
		}

		/// <summary>
		/// Metodo Seleccionar generico
		/// </summary>
		/// <returns></returns>
		public static List<AgentesHistory> SelectToProcess()
		{
			// Runs proc_AgentesHistoryToProcess with no parameters and maps every returned row
			// into a list, using the same mapping as the other readers. Which rows are returned is
			// decided entirely inside the procedure. Returns an empty list when nothing comes back
			// and null on failure.
			SqlDataReader reader = null;
			try
			{
				using (SqlConnection conn = Privenex.AgentesRoles.Helper.Configuracion.Connection)
				{
					using (SqlCommand sqlCommand = new SqlCommand())
					{
						conn.Open();

						sqlCommand.Connection = conn;
						sqlCommand.CommandType = CommandType.StoredProcedure;
						sqlCommand.CommandText = "proc_AgentesHistoryToProcess";
						sqlCommand.CommandTimeout = 10;

						// The reader is assigned before the list is created; neither step depends
						// on the other.
						reader = sqlCommand.ExecuteReader();

						// Created after ExecuteReader, so a failed execution never allocates it. A
						// successful query with zero rows still returns this empty list.
						List<AgentesHistory> list = new List<AgentesHistory>();


						// Each row yields one object, and the list keeps the procedure's row
						// order.
						while (reader.Read())
						{
							AgentesHistory agenteshistory = new AgentesHistory();

							if (!Convert.IsDBNull(reader["ID"]))
							{
								agenteshistory.ID = Convert.ToInt32(reader["ID"]);
							}

							if (!Convert.IsDBNull(reader["Generadorid"]))
							{
								agenteshistory.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
							}

							if (!Convert.IsDBNull(reader["Creadopor"]))
							{
								agenteshistory.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
							}

							if (!Convert.IsDBNull(reader["Creadoel"]))
							{
								agenteshistory.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
							}

							if (!Convert.IsDBNull(reader["Modificadopor"]))
							{
								agenteshistory.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
							}

							if (!Convert.IsDBNull(reader["Modificadoel"]))
							{
								agenteshistory.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
							}

							if (!Convert.IsDBNull(reader["Codigo"]))
							{
								agenteshistory.Codigo = Convert.ToDecimal(reader["Codigo"]);
							}

							if (!Convert.IsDBNull(reader["Nombre"]))
							{
							agenteshistory.Nombre = reader["Nombre"].ToString();
							}

							if (!Convert.IsDBNull(reader["Tipo"]))
							{
							agenteshistory.Tipo = reader["Tipo"].ToString();
							}

							if (!Convert.IsDBNull(reader["Direccion"]))
							{
							agenteshistory.Direccion = reader["Direccion"].ToString();
							}

							if (!Convert.IsDBNull(reader["Ciudad"]))
							{
							agenteshistory.Ciudad = reader["Ciudad"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_Provincia"]))
							{
								agenteshistory.Id_Provincia = Convert.ToDecimal(reader["Id_Provincia"]);
							}

							if (!Convert.IsDBNull(reader["Codigo_Postal"]))
							{
							agenteshistory.Codigo_Postal = reader["Codigo_Postal"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_Pais"]))
							{
								agenteshistory.Id_Pais = Convert.ToDecimal(reader["Id_Pais"]);
							}

							if (!Convert.IsDBNull(reader["Telefonos"]))
							{
							agenteshistory.Telefonos = reader["Telefonos"].ToString();
							}

							if (!Convert.IsDBNull(reader["Faxes"]))
							{
							agenteshistory.Faxes = reader["Faxes"].ToString();
							}

							if (!Convert.IsDBNull(reader["Celulares"]))
							{
							agenteshistory.Celulares = reader["Celulares"].ToString();
							}

							if (!Convert.IsDBNull(reader["Mails"]))
							{
							agenteshistory.Mails = reader["Mails"].ToString();
							}

							if (!Convert.IsDBNull(reader["WebPage"]))
							{
							agenteshistory.WebPage = reader["WebPage"].ToString();
							}

							if (!Convert.IsDBNull(reader["Otros_Datos"]))
							{
							agenteshistory.Otros_Datos = reader["Otros_Datos"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_Documento"]))
							{
								agenteshistory.Id_Documento = Convert.ToDecimal(reader["Id_Documento"]);
							}

							if (!Convert.IsDBNull(reader["Documento_Numero"]))
							{
							agenteshistory.Documento_Numero = reader["Documento_Numero"].ToString();
							}

							if (!Convert.IsDBNull(reader["Id_CondIVA"]))
							{
								agenteshistory.Id_CondIVA = Convert.ToDecimal(reader["Id_CondIVA"]);
							}

							if (!Convert.IsDBNull(reader["Id_Cond_Vta"]))
							{
								agenteshistory.Id_Cond_Vta = Convert.ToDecimal(reader["Id_Cond_Vta"]);
							}

							if (!Convert.IsDBNull(reader["Id_Cond_Comercial"]))
							{
								agenteshistory.Id_Cond_Comercial = Convert.ToDecimal(reader["Id_Cond_Comercial"]);
							}

							if (!Convert.IsDBNull(reader["Cod_Centro_TE_SRA"]))
							{
							agenteshistory.Cod_Centro_TE_SRA = reader["Cod_Centro_TE_SRA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_IETS"]))
							{
							agenteshistory.Cod_IETS = reader["Cod_IETS"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Centro_TE_SENASA"]))
							{
							agenteshistory.Cod_Centro_TE_SENASA = reader["Cod_Centro_TE_SENASA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SRA"]))
							{
							agenteshistory.Cod_Banco_Semen_SRA = reader["Cod_Banco_Semen_SRA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SENASA"]))
							{
							agenteshistory.Cod_Banco_Semen_SENASA = reader["Cod_Banco_Semen_SENASA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_Centro_IA"]))
							{
							agenteshistory.Cod_Centro_IA = reader["Cod_Centro_IA"].ToString();
							}

							if (!Convert.IsDBNull(reader["Cod_CABIA"]))
							{
							agenteshistory.Cod_CABIA = reader["Cod_CABIA"].ToString();
							}

							if (!Convert.IsDBNull(reader["IB_Situacion"]))
							{
							agenteshistory.IB_Situacion = reader["IB_Situacion"].ToString();
							}

							if (!Convert.IsDBNull(reader["Jurisdiccion"]))
							{
							agenteshistory.Jurisdiccion = reader["Jurisdiccion"].ToString();
							}

							if (!Convert.IsDBNull(reader["InsRg830"]))
							{
								agenteshistory.InsRg830 = Convert.ToDecimal(reader["InsRg830"]);
							}

							if (!Convert.IsDBNull(reader["Id_Regimen_IG"]))
							{
								agenteshistory.Id_Regimen_IG = Convert.ToDecimal(reader["Id_Regimen_IG"]);
							}

							if (!Convert.IsDBNull(reader["Id_Servicio_Fijo"]))
							{
								agenteshistory.Id_Servicio_Fijo = Convert.ToDecimal(reader["Id_Servicio_Fijo"]);
							}

							if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo"]))
							{
								agenteshistory.Precio_Servicio_Fijo = Convert.ToDecimal(reader["Precio_Servicio_Fijo"]);
							}

							if (!Convert.IsDBNull(reader["Id_Servicio_Calculado"]))
							{
								agenteshistory.Id_Servicio_Calculado = Convert.ToDecimal(reader["Id_Servicio_Calculado"]);
							}

							if (!Convert.IsDBNull(reader["Porcentaje_Servicio_Calculado"]))
							{
								agenteshistory.Porcentaje_Servicio_Calculado = Convert.ToDecimal(reader["Porcentaje_Servicio_Calculado"]);
							}

							if (!Convert.IsDBNull(reader["Tipo_Calculo_Servicio_Calculado"]))
							{
								agenteshistory.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(reader["Tipo_Calculo_Servicio_Calculado"]);
							}

							if (!Convert.IsDBNull(reader["Modo_Rendicion_Terceros"]))
							{
								agenteshistory.Modo_Rendicion_Terceros = Convert.ToDecimal(reader["Modo_Rendicion_Terceros"]);
							}

							if (!Convert.IsDBNull(reader["Id_Servicio_Fijo_B"]))
							{
								agenteshistory.Id_Servicio_Fijo_B = Convert.ToDecimal(reader["Id_Servicio_Fijo_B"]);
							}

							if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo_B"]))
							{
								agenteshistory.Precio_Servicio_Fijo_B = Convert.ToDecimal(reader["Precio_Servicio_Fijo_B"]);
							}

							if (!Convert.IsDBNull(reader["Id_Moneda_Precio_Minimo"]))
							{
								agenteshistory.Id_Moneda_Precio_Minimo = Convert.ToDecimal(reader["Id_Moneda_Precio_Minimo"]);
							}

							if (!Convert.IsDBNull(reader["Id_Cliente_Privenex"]))
							{
								agenteshistory.Id_Cliente_Privenex = Convert.ToDecimal(reader["Id_Cliente_Privenex"]);
							}

							if (!Convert.IsDBNull(reader["Id_CLiente_Externo"]))
							{
								agenteshistory.Id_CLiente_Externo = Convert.ToDecimal(reader["Id_CLiente_Externo"]);
							}

							if (!Convert.IsDBNull(reader["NroCliente_DelCliente"]))
							{
								agenteshistory.NroCliente_DelCliente = Convert.ToDecimal(reader["NroCliente_DelCliente"]);
							}

							if (!Convert.IsDBNull(reader["EstadoActivoSN"]))
							{
							agenteshistory.EstadoActivoSN = reader["EstadoActivoSN"].ToString();
							}

							if (!Convert.IsDBNull(reader["ABM"]))
							{
							agenteshistory.ABM = reader["ABM"].ToString();
							}

							list.Add(agenteshistory);
						}
						// Returned after all rows have been read; the finally closes the reader
						// afterwards.
						return list;
					}
				}
			}
			catch (Exception ex)
			{
				Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "AgentesHistoryDA->AgentesHistory");
				// null after the dialog; the exception is not rethrown.
				return null;
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
		}

		/// <summary>
		/// Checks whether a key exists by running proc_AgentesHistoryLoadByPrimaryKey, the same
		/// procedure AgentesHistorySelectById uses, and testing only for a first row. Returns true
		/// when a row is found, false when none is, and true on any exception. So true does not
		/// prove the row exists.
		/// </summary>
		public static bool ExistById(int id)
		{
			SqlDataReader reader = null;
			try
			{
				using (SqlConnection conn = Privenex.AgentesRoles.Helper.Configuracion.Connection)
				{
					using (SqlCommand sqlCommand = new SqlCommand())
					{
						conn.Open();

						sqlCommand.Connection = conn;
						sqlCommand.CommandType = CommandType.StoredProcedure;
						sqlCommand.CommandText = "proc_AgentesHistoryLoadByPrimaryKey";
						sqlCommand.CommandTimeout = 10;

						// Sends the same key parameter as AgentesHistorySelectById, so when both
						// succeed they get the same row for the same id.
						sqlCommand.Parameters.AddWithValue("@ID", id);

						reader = sqlCommand.ExecuteReader();

						// The row's columns are never read; the result set is fetched only to see
						// whether a row exists.
						if (reader.Read())
						{
							return true;
						}
						// false only when the query ran and returned no row.
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
				MessageBox.Show(ex.Message, "AgentesHistoryDA->AgentesHistory");
				// true on failure, the same value the caller sees for an existing key.
				return true;
			}
			finally
			{
				// Closes the reader whether the answer was true, false or an error.
				if (reader != null)
				{
					reader.Close();
				}
			}
		}


	}
}
