/*
 * Reads and writes ReporteSistemasColumna rows through stored procedures, and lists a system's
 * table columns that have no such row yet. Each database method opens its own connection from
 * Configuracion.Connection inside a using block, runs one command, and copies reader rows field by
 * field into ReporteSistemasColumna objects, leaving a property at its default when its column is
 * DBNull. The filtered reads all call proc_ReporteSistemasColumnaLoadDynamically and send DBNull
 * for each parameter they don't filter on. SelectBy(ICRUD) turns a form's two ids into a call to
 * SelectBy(int, int?) or SelectAll. Each database method catches its own exceptions, logs them
 * through MyLog, usually shows a MessageBox, and returns null, -1 or a fixed bool instead of
 * rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Privenex.Util.Log;
using System.Data.SqlClient;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento
{
	/// <summary>
	/// Static and without fields, so calls share no in-memory state; each call works on its own
	/// connection and command, and nothing is kept between calls.
	/// </summary>
	public static class ReporteSistemasColumnaDA
	{
		/// <summary>
		/// Returns the column names of NombreTabla in the system's own database that have no
		/// ReporteSistemasColumna row for the same IdSistema and NombreTabla. For example, if the
		/// table has columns A, B and C and only B is registered, the list holds A and C. The query
		/// has no ORDER BY, so the order is whatever the server returns. Returns an empty list when
		/// nothing is left to register, and null after an error.
		/// </summary>
		public static List<string> SelectCamposDisponiblesTabla(int IdSistema, string NombreTabla)
		{
			try
			{
				using (SqlConnection Connection = Configuracion.Connection)
				{

					Connection.Open();

					// The system's database name is looked up before the command is built, because
					// it becomes part of the SQL text rather than a parameter.
					string baseDatosSistema = ReportesTablasDA.SelectNombreDBSistema(IdSistema);
					
					using (SqlCommand SqlCmd = Connection.CreateCommand())
					{
						// T-SQL cannot take a database name as a parameter, so it is written into
						// the text inside brackets. Doubling each ']' keeps the whole name inside
						// one bracketed identifier: a name such as a]b becomes [a]]b]. The ??
						// stops Replace from being called on a null name. The
						// ReporteSistemasColumna table in the NOT EXISTS clause has no database
						// prefix, so it resolves in the connection's current database, while
						// information_schema is read from the system's database.
						SqlCmd.CommandText = @"select column_name from [" + (baseDatosSistema ?? string.Empty).Replace("]", "]]") +
							@"].information_schema.columns where table_name=@NombreTabla
                            and not exists (select * from ReporteSistemasColumna where IdSistema=@IdSistema and NombreTabla=@NombreTabla and NombreCampo=column_name)";
						
						SqlCmd.Parameters.AddWithValue("@IdSistema", IdSistema);
					
						// @NombreTabla appears twice in the query text, once for
						// information_schema and once for ReporteSistemasColumna, but is added
						// only once. A named parameter can be used any number of times.
						SqlCmd.Parameters.AddWithValue("@NombreTabla", NombreTabla);


						using (SqlDataReader dr = SqlCmd.ExecuteReader())
						{

							List<string> listaSalida = new List<string>();

							while (dr.Read())
							{
								// A row whose column_name is DBNull is skipped, so the list never
								// holds nulls.
								if (!Convert.IsDBNull(dr["column_name"]))
								{
									listaSalida.Add(Convert.ToString(dr["column_name"]));
								}
							}
							return listaSalida;
						}
					}
				}
			}
			catch (Exception objException)
			{

				// The MessageBox is modal, so the method returns null only after the user closes
				// it.
				MyLog.getLog().Error("Error:" + objException.Message);
				MessageBox.Show(objException.Message, "ReporteSistemasColumnaDA->SelectCamposDisponiblesTabla");
				return null;

			}

		}

		/// <summary>
		/// Inserts the row through proc_ReporteSistemasColumnaInsert and returns the new Id, or -1
		/// when the procedure reports failure or an exception occurs.
		/// </summary>
		public static int ReporteSistemasColumnaInsert(ReporteSistemasColumna reportesistemascolumna)
		{
			try
			{
				using (SqlConnection Connection = Configuracion.Connection)
				{

					using (SqlCommand SqlCmd = new SqlCommand())
					{
						Connection.Open();
						SqlCmd.Connection = Connection;
						SqlCmd.CommandType = CommandType.StoredProcedure;

						SqlCmd.CommandText = "proc_ReporteSistemasColumnaInsert";
						SqlCmd.CommandTimeout = 90;
                        
						// The procedure fills @Id as an output parameter. Its value can be read
						// only after ExecuteNonQuery has run.
						SqlParameter paramId = SqlCmd.Parameters.Add("@Id", SqlDbType.Int);
						paramId.Direction = ParameterDirection.Output;
						SqlCmd.Parameters.AddWithValue("@IdSistema", reportesistemascolumna.IdSistema);
						SqlCmd.Parameters.AddWithValue("@BaseDatos", reportesistemascolumna.BaseDatos);
						SqlCmd.Parameters.AddWithValue("@NombreTabla", reportesistemascolumna.NombreTabla);
						SqlCmd.Parameters.AddWithValue("@NombreCampo", reportesistemascolumna.NombreCampo);
						SqlCmd.Parameters.AddWithValue("@Nombre", reportesistemascolumna.Nombre);
						SqlCmd.Parameters.AddWithValue("@IdTipoColumna", reportesistemascolumna.IdTipoColumna);
						SqlCmd.Parameters.AddWithValue("@IdTabla", reportesistemascolumna.IdTabla);
						SqlCmd.Parameters.AddWithValue("@Visible", reportesistemascolumna.Visible);

						// A ReturnValue parameter receives the integer from the procedure's RETURN
						// statement, not a result set.
						SqlParameter paramReturn = SqlCmd.Parameters.Add("@Return", SqlDbType.Int);
						paramReturn.Direction = ParameterDirection.ReturnValue;

						SqlCmd.ExecuteNonQuery();
						// Any positive return code counts as failure. For example, a return of 1
						// gives -1, and the entity's Id is left as it was. A return of 0 or less
						// continues to read @Id.
						if (Convert.ToInt32(paramReturn.Value) > 0)
						{
							MyLog.getLog().Error("Error");
							return -1;
						}

						// The new key is written back onto the passed object, so the caller's
						// instance carries it as well as the return value.
						reportesistemascolumna.Id = Convert.ToInt32(paramId.Value);


					}
				}

				return reportesistemascolumna.Id;

			}
			catch (Exception objException)
			{
				MyLog.getLog().Error("Error:" + objException.Message);
				MessageBox.Show(objException.Message, "ReporteSistemasColumnaDA->ReporteSistemasColumnaInsert");
				return -1;

			}
		}

		/// <summary>
		/// Sends every property of the entity, Id included, to proc_ReporteSistemasColumnaUpdate.
		/// Returns the count that ExecuteNonQuery reports, or -1 after an exception. Unlike the
		/// insert, it does not read the procedure's return code.
		/// </summary>
		public static int ReporteSistemasColumnaUpDate(ReporteSistemasColumna reportesistemascolumna)
		{
			try
			{
				using (SqlConnection Connection = Configuracion.Connection)
				{
					using (SqlCommand SqlCmd = new SqlCommand())
					{
						Connection.Open();
						SqlCmd.Connection = Connection;
						SqlCmd.CommandType = CommandType.StoredProcedure;

						SqlCmd.CommandText = "proc_ReporteSistemasColumnaUpdate";
						SqlCmd.CommandTimeout = 90;
						SqlCmd.Parameters.AddWithValue("@Id", reportesistemascolumna.Id);
						SqlCmd.Parameters.AddWithValue("@IdSistema", reportesistemascolumna.IdSistema);
						SqlCmd.Parameters.AddWithValue("@BaseDatos", reportesistemascolumna.BaseDatos);
						SqlCmd.Parameters.AddWithValue("@NombreTabla", reportesistemascolumna.NombreTabla);
						SqlCmd.Parameters.AddWithValue("@NombreCampo", reportesistemascolumna.NombreCampo);
						SqlCmd.Parameters.AddWithValue("@Nombre", reportesistemascolumna.Nombre);
						SqlCmd.Parameters.AddWithValue("@IdTipoColumna", reportesistemascolumna.IdTipoColumna);
						SqlCmd.Parameters.AddWithValue("@IdTabla", reportesistemascolumna.IdTabla);
						SqlCmd.Parameters.AddWithValue("@Visible", reportesistemascolumna.Visible);

						return SqlCmd.ExecuteNonQuery();


					}
				}



			}
			catch (Exception objException)
			{
				MyLog.getLog().Error("Error:" + objException.Message);
				MessageBox.Show(objException.Message, "ReporteSistemasColumnaDA->ReporteSistemasColumnaUpDate");
				return -1;

			}
		}
		

		/// <summary>
		/// A null form and a form with both ids at -1 both return all rows through SelectAll. Any
		/// other form goes to the filtered overload.
		/// </summary>
		public static List<ReporteSistemasColumna> SelectBy(ICRUD form)
		{
			if (form == null)
			{
				return SelectAll();
			}
			else
			{
				// Both ids at -1 means nothing is selected, so all rows are returned. Otherwise
				// getID is passed as idtabla and getID2 as visible, with a getID2 of -1 sent as no
				// visibility filter. For example, getID()=5 and getID2()=-1 reads rows with IdTabla
				// 5 and any visibility.
				if (form.getID() == -1 && form.getID2() == -1)
				{
					return SelectAll();
				}
			}

			// The (int?) cast gives both branches of the conditional a common type, so -1 reaches
			// SelectBy(int, int?) as null, which that overload sends as DBNull.
			return SelectBy(form.getID(), form.getID2() == -1 ? (int?)null : form.getID2());


		}


		public static List<ReporteSistemasColumna> SelectByIdTabla(int idtabla)
		{
			try
			{
				// The reader is declared outside the try so the finally block can close it on the
				// normal return path and on the error path alike.
				SqlDataReader dr = null;
				try
				{
					using (SqlConnection Connection = Configuracion.Connection)
					{
						using (SqlCommand SqlCmd = new SqlCommand())
						{
							Connection.Open();
							List<ReporteSistemasColumna> listaSalida = new List<ReporteSistemasColumna>();
							SqlCmd.Connection = Connection;
							SqlCmd.CommandType = CommandType.StoredProcedure;

							SqlCmd.CommandText = "proc_ReporteSistemasColumnaLoadDynamically";
							SqlCmd.CommandTimeout = 90;
							// The procedure takes all nine parameters, so each one is added. Those
							// not used as filters are sent as DBNull, which it receives as SQL
							// NULL.
							SqlCmd.Parameters.AddWithValue("@Id", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@IdSistema", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@BaseDatos", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@NombreTabla", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@NombreCampo", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@IdTipoColumna", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@IdTabla", idtabla);
							SqlCmd.Parameters.AddWithValue("@Visible", DBNull.Value);
							dr = SqlCmd.ExecuteReader();


							while (dr.Read())
							{
								// A new entity is made for each row. Columns that are DBNull leave
								// the matching property at its default value.
								ReporteSistemasColumna prtsistemascolumna = new ReporteSistemasColumna();
								if (!Convert.IsDBNull(dr["Id"]))
								{
									prtsistemascolumna.Id = Convert.ToInt32(dr["Id"]);
								}
								if (!Convert.IsDBNull(dr["IdSistema"]))
								{
									prtsistemascolumna.IdSistema = Convert.ToInt32(dr["IdSistema"]);
								}
								if (!Convert.IsDBNull(dr["BaseDatos"]))
								{
									prtsistemascolumna.BaseDatos = dr["BaseDatos"].ToString();
								}
								if (!Convert.IsDBNull(dr["NombreTabla"]))
								{
									prtsistemascolumna.NombreTabla = dr["NombreTabla"].ToString();
								}
								if (!Convert.IsDBNull(dr["NombreCampo"]))
								{
									prtsistemascolumna.NombreCampo = dr["NombreCampo"].ToString();
								}
								if (!Convert.IsDBNull(dr["Nombre"]))
								{
									prtsistemascolumna.Nombre = dr["Nombre"].ToString();
								}
								if (!Convert.IsDBNull(dr["IdTipoColumna"]))
								{
									prtsistemascolumna.IdTipoColumna = Convert.ToInt32(dr["IdTipoColumna"]);
								}
								if (!Convert.IsDBNull(dr["IdTabla"]))
								{
									prtsistemascolumna.IdTabla = Convert.ToInt32(dr["IdTabla"]);
								}
								if (!Convert.IsDBNull(dr["Visible"]))
								{
									prtsistemascolumna.Visible = Convert.ToInt32(dr["Visible"]);
								}

								listaSalida.Add(prtsistemascolumna);
							}
							return listaSalida;


						}
					}



				}
				catch (Exception objException)
				{
					MyLog.getLog().Error("Error:" + objException.Message);
					MessageBox.Show(objException.Message, "ReporteSistemasColumnaDA->SelectByReporteSistemasColumna");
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
			catch (Exception objException)
			{
				// This outer catch handles anything that escapes the inner try/catch/finally, such
				// as an exception from dr.Close. It logs without a MessageBox and returns null.
				MyLog.getLog().Error("Error:" + objException.Message);
				return null;
			}
		}

		/// <summary>
		/// Runs the same query as SelectByIdTabla, but reads at most one row to answer whether any
		/// row has this IdTabla.
		/// </summary>
		public static bool ExistByIdTabla(int idtabla)
		{
			try
			{
				SqlDataReader dr = null;
				try
				{
					using (SqlConnection Connection = Configuracion.Connection)
					{
						using (SqlCommand SqlCmd = new SqlCommand())
						{
							Connection.Open();
							List<ReporteSistemasColumna> listaSalida = new List<ReporteSistemasColumna>();
							SqlCmd.Connection = Connection;
							SqlCmd.CommandType = CommandType.StoredProcedure;

							SqlCmd.CommandText = "proc_ReporteSistemasColumnaLoadDynamically";
							SqlCmd.CommandTimeout = 90;
							SqlCmd.Parameters.AddWithValue("@Id", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@IdSistema", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@BaseDatos", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@NombreTabla", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@NombreCampo", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@IdTipoColumna", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@IdTabla", idtabla);
							SqlCmd.Parameters.AddWithValue("@Visible", DBNull.Value);
							dr = SqlCmd.ExecuteReader();

							// A single Read is enough: it returns true as soon as the procedure
							// yields one row, and nothing is mapped.
							if (dr.Read())
							{
								return true;
							}

							return false;

						}
					}



				}
				catch (Exception objException)
				{
					MyLog.getLog().Error("Error:" + objException.Message);
					MessageBox.Show(objException.Message, "ReporteSistemasColumnaDA->ExistByReporteSistemasColumna");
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
			catch (Exception objException)
			{
				MyLog.getLog().Error("Error:" + objException.Message);
				return true;
			}
		}

		public static List<ReporteSistemasColumna> SelectByVisible(int visible)
		{
			try
			{
				SqlDataReader dr = null;
				try
				{
					using (SqlConnection Connection = Configuracion.Connection)
					{
						using (SqlCommand SqlCmd = new SqlCommand())
						{
							Connection.Open();
							List<ReporteSistemasColumna> listaSalida = new List<ReporteSistemasColumna>();
							SqlCmd.Connection = Connection;
							SqlCmd.CommandType = CommandType.StoredProcedure;

							SqlCmd.CommandText = "proc_ReporteSistemasColumnaLoadDynamically";
							SqlCmd.CommandTimeout = 90;
							SqlCmd.Parameters.AddWithValue("@Id", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@IdSistema", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@BaseDatos", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@NombreTabla", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@NombreCampo", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@IdTipoColumna", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@IdTabla", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@Visible", visible);
							dr = SqlCmd.ExecuteReader();


							while (dr.Read())
							{
								// The mapping here matches the other select methods column for
								// column, so a new column must be added in each of them.
								ReporteSistemasColumna prtsistemascolumna = new ReporteSistemasColumna();
								if (!Convert.IsDBNull(dr["Id"]))
								{
									prtsistemascolumna.Id = Convert.ToInt32(dr["Id"]);
								}
								if (!Convert.IsDBNull(dr["IdSistema"]))
								{
									prtsistemascolumna.IdSistema = Convert.ToInt32(dr["IdSistema"]);
								}
								if (!Convert.IsDBNull(dr["BaseDatos"]))
								{
									prtsistemascolumna.BaseDatos = dr["BaseDatos"].ToString();
								}
								if (!Convert.IsDBNull(dr["NombreTabla"]))
								{
									prtsistemascolumna.NombreTabla = dr["NombreTabla"].ToString();
								}
								if (!Convert.IsDBNull(dr["NombreCampo"]))
								{
									prtsistemascolumna.NombreCampo = dr["NombreCampo"].ToString();
								}
								if (!Convert.IsDBNull(dr["Nombre"]))
								{
									prtsistemascolumna.Nombre = dr["Nombre"].ToString();
								}
								if (!Convert.IsDBNull(dr["IdTipoColumna"]))
								{
									prtsistemascolumna.IdTipoColumna = Convert.ToInt32(dr["IdTipoColumna"]);
								}
								if (!Convert.IsDBNull(dr["IdTabla"]))
								{
									prtsistemascolumna.IdTabla = Convert.ToInt32(dr["IdTabla"]);
								}
								if (!Convert.IsDBNull(dr["Visible"]))
								{
									prtsistemascolumna.Visible = Convert.ToInt32(dr["Visible"]);
								}

								listaSalida.Add(prtsistemascolumna);
							}
							return listaSalida;


						}
					}



				}
				catch (Exception objException)
				{
					MyLog.getLog().Error("Error:" + objException.Message);
					MessageBox.Show(objException.Message, "ReporteSistemasColumnaDA->SelectByReporteSistemasColumna");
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
			catch (Exception objException)
			{
				MyLog.getLog().Error("Error:" + objException.Message);
				return null;
			}
		}

		public static bool ExistByVisible(int visible)
		{
			try
			{
				SqlDataReader dr = null;
				try
				{
					using (SqlConnection Connection = Configuracion.Connection)
					{
						using (SqlCommand SqlCmd = new SqlCommand())
						{
							Connection.Open();
							List<ReporteSistemasColumna> listaSalida = new List<ReporteSistemasColumna>();
							SqlCmd.Connection = Connection;
							SqlCmd.CommandType = CommandType.StoredProcedure;

							SqlCmd.CommandText = "proc_ReporteSistemasColumnaLoadDynamically";
							SqlCmd.CommandTimeout = 90;
							SqlCmd.Parameters.AddWithValue("@Id", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@IdSistema", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@BaseDatos", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@NombreTabla", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@NombreCampo", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@IdTipoColumna", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@IdTabla", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@Visible", visible);
							dr = SqlCmd.ExecuteReader();

							if (dr.Read())
							{
								return true;
							}

							return false;

						}
					}



				}
				catch (Exception objException)
				{
					MyLog.getLog().Error("Error:" + objException.Message);
					MessageBox.Show(objException.Message, "ReporteSistemasColumnaDA->ExistByReporteSistemasColumna");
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
			catch (Exception objException)
			{
				MyLog.getLog().Error("Error:" + objException.Message);
				return true;
			}
		}
		/// <summary>
		/// Filters on IdTabla and, when visible has a value, on Visible as well. This overload has
		/// a single try, so an exception from the finally block is not caught here.
		/// </summary>
		public static List<ReporteSistemasColumna> SelectBy(int idtabla, int? visible)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection Connection = Configuracion.Connection)
				{
					using (SqlCommand SqlCmd = new SqlCommand())
					{
						Connection.Open();
						List<ReporteSistemasColumna> listaSalida = new List<ReporteSistemasColumna>();
						SqlCmd.Connection = Connection;
						SqlCmd.CommandType = CommandType.StoredProcedure;

						SqlCmd.CommandText = "proc_ReporteSistemasColumnaLoadDynamically";
						SqlCmd.CommandTimeout = 90;
						SqlCmd.Parameters.AddWithValue("@Id", DBNull.Value);
						SqlCmd.Parameters.AddWithValue("@IdSistema", DBNull.Value);
						SqlCmd.Parameters.AddWithValue("@BaseDatos", DBNull.Value);
						SqlCmd.Parameters.AddWithValue("@NombreTabla", DBNull.Value);
						SqlCmd.Parameters.AddWithValue("@NombreCampo", DBNull.Value);
						SqlCmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
						SqlCmd.Parameters.AddWithValue("@IdTipoColumna", DBNull.Value);
						SqlCmd.Parameters.AddWithValue("@IdTabla", idtabla);
						// A null visible is sent as DBNull rather than left out, because the
						// procedure expects every parameter. For example, (5, null) sends
						// @IdTabla=5 and @Visible=NULL.
						if (visible != null)
						{
							SqlCmd.Parameters.AddWithValue("@Visible",
								visible.Value);
						}
						else
						{
							SqlCmd.Parameters.AddWithValue("@Visible", DBNull.Value);

						}

						dr = SqlCmd.ExecuteReader();


						while (dr.Read())
						{
							ReporteSistemasColumna prtsistemascolumna = new ReporteSistemasColumna();
							if (!Convert.IsDBNull(dr["Id"]))
							{
								prtsistemascolumna.Id = Convert.ToInt32(dr["Id"]);
							}
							if (!Convert.IsDBNull(dr["IdSistema"]))
							{
								prtsistemascolumna.IdSistema = Convert.ToInt32(dr["IdSistema"]);
							}
							if (!Convert.IsDBNull(dr["BaseDatos"]))
							{
								prtsistemascolumna.BaseDatos = dr["BaseDatos"].ToString();
							}
							if (!Convert.IsDBNull(dr["NombreTabla"]))
							{
								prtsistemascolumna.NombreTabla = dr["NombreTabla"].ToString();
							}
							if (!Convert.IsDBNull(dr["NombreCampo"]))
							{
								prtsistemascolumna.NombreCampo = dr["NombreCampo"].ToString();
							}
							if (!Convert.IsDBNull(dr["Nombre"]))
							{
								prtsistemascolumna.Nombre = dr["Nombre"].ToString();
							}
							if (!Convert.IsDBNull(dr["IdTipoColumna"]))
							{
								prtsistemascolumna.IdTipoColumna = Convert.ToInt32(dr["IdTipoColumna"]);
							}
							if (!Convert.IsDBNull(dr["IdTabla"]))
							{
								prtsistemascolumna.IdTabla = Convert.ToInt32(dr["IdTabla"]);
							}
							if (!Convert.IsDBNull(dr["Visible"]))
							{
								prtsistemascolumna.Visible = Convert.ToInt32(dr["Visible"]);
							}
							listaSalida.Add(prtsistemascolumna);
						}
						return listaSalida;


					}
				}


			}
			catch (Exception objException)
			{
				MyLog.getLog().Error("Error:" + objException.Message);
				MessageBox.Show(objException.Message, "ReporteSistemasColumnaDA->SelectBy");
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
		/// Checks for a row matching both values. Visible is a plain int here, so a -1 is sent as
		/// the value -1, not as DBNull as in SelectBy(int, int?).
		/// </summary>
		public static bool ExistBy(int idtabla, int visible)
		{
			try
			{
				SqlDataReader dr = null;
				try
				{
					using (SqlConnection Connection = Configuracion.Connection)
					{
						using (SqlCommand SqlCmd = new SqlCommand())
						{
							Connection.Open();
							List<ReporteSistemasColumna> listaSalida = new List<ReporteSistemasColumna>();
							SqlCmd.Connection = Connection;
							SqlCmd.CommandType = CommandType.StoredProcedure;

							SqlCmd.CommandText = "proc_ReporteSistemasColumnaLoadDynamically";
							SqlCmd.CommandTimeout = 90;
							SqlCmd.Parameters.AddWithValue("@Id", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@IdSistema", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@BaseDatos", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@NombreTabla", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@NombreCampo", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@IdTipoColumna", DBNull.Value);
							SqlCmd.Parameters.AddWithValue("@IdTabla", idtabla);
							SqlCmd.Parameters.AddWithValue("@Visible", visible);
							dr = SqlCmd.ExecuteReader();

							// Only the first row is read; its contents are not mapped.
							if (dr.Read())
							{
								return true;
							}

							return false;

						}
					}


				}
				catch (Exception objException)
				{
					MyLog.getLog().Error("Error:" + objException.Message);
					MessageBox.Show(objException.Message, "ReporteSistemasColumnaDA->ExistByReporteSistemasColumna");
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
			catch (Exception objException)
			{
				MyLog.getLog().Error("Error:" + objException.Message);
				return true;
			}
		}
		/// <summary>
		/// Passes every argument to the dynamic-load procedure exactly as given. Unlike the other
		/// overloads, no parameter is replaced with DBNull, so every int argument reaches the
		/// procedure as a value.
		/// </summary>
		public static List<ReporteSistemasColumna> SelectBy(int id, int idsistema, string basedatos, string nombretabla, string nombrecampo, string nombre, int idtipocolumna, int idtabla, int visible)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection Connection = Configuracion.Connection)
				{
					using (SqlCommand SqlCmd = new SqlCommand())
					{
						Connection.Open();
						List<ReporteSistemasColumna> listaSalida = new List<ReporteSistemasColumna>();
						SqlCmd.Connection = Connection;
						SqlCmd.CommandType = CommandType.StoredProcedure;

						SqlCmd.CommandText = "proc_ReporteSistemasColumnaLoadDynamically";
						SqlCmd.CommandTimeout = 90;
						SqlCmd.Parameters.AddWithValue("@Id", id);
						SqlCmd.Parameters.AddWithValue("@IdSistema", idsistema);
						SqlCmd.Parameters.AddWithValue("@BaseDatos", basedatos);
						SqlCmd.Parameters.AddWithValue("@NombreTabla", nombretabla);
						SqlCmd.Parameters.AddWithValue("@NombreCampo", nombrecampo);
						SqlCmd.Parameters.AddWithValue("@Nombre", nombre);
						SqlCmd.Parameters.AddWithValue("@IdTipoColumna", idtipocolumna);
						SqlCmd.Parameters.AddWithValue("@IdTabla", idtabla);
						SqlCmd.Parameters.AddWithValue("@Visible", visible);
						dr = SqlCmd.ExecuteReader();


						// Rows are mapped the same way as in SelectAll, and the list keeps the
						// order the procedure returns them in.
						while (dr.Read())
						{
							ReporteSistemasColumna prtsistemascolumna = new ReporteSistemasColumna();
							if (!Convert.IsDBNull(dr["Id"]))
							{
								prtsistemascolumna.Id = Convert.ToInt32(dr["Id"]);
							}
							if (!Convert.IsDBNull(dr["IdSistema"]))
							{
								prtsistemascolumna.IdSistema = Convert.ToInt32(dr["IdSistema"]);
							}
							if (!Convert.IsDBNull(dr["BaseDatos"]))
							{
								prtsistemascolumna.BaseDatos = dr["BaseDatos"].ToString();
							}
							if (!Convert.IsDBNull(dr["NombreTabla"]))
							{
								prtsistemascolumna.NombreTabla = dr["NombreTabla"].ToString();
							}
							if (!Convert.IsDBNull(dr["NombreCampo"]))
							{
								prtsistemascolumna.NombreCampo = dr["NombreCampo"].ToString();
							}
							if (!Convert.IsDBNull(dr["Nombre"]))
							{
								prtsistemascolumna.Nombre = dr["Nombre"].ToString();
							}
							if (!Convert.IsDBNull(dr["IdTipoColumna"]))
							{
								prtsistemascolumna.IdTipoColumna = Convert.ToInt32(dr["IdTipoColumna"]);
							}
							if (!Convert.IsDBNull(dr["IdTabla"]))
							{
								prtsistemascolumna.IdTabla = Convert.ToInt32(dr["IdTabla"]);
							}
							if (!Convert.IsDBNull(dr["Visible"]))
							{
								prtsistemascolumna.Visible = Convert.ToInt32(dr["Visible"]);
							}
							listaSalida.Add(prtsistemascolumna);
						}
						return listaSalida;


					}
				}


			}
			catch (Exception objException)
			{
				MyLog.getLog().Error("Error:" + objException.Message);
				MessageBox.Show(objException.Message, "ReporteSistemasColumnaDA->SelectBy");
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
		/// Reads every row through proc_ReporteSistemasColumnaLoadAll, which takes no parameters.
		/// SelectBy(ICRUD) also uses it when no filter is chosen. Returns null after an error.
		/// </summary>
		public static List<ReporteSistemasColumna> SelectAll()
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection Connection = Configuracion.Connection)
				{
					using (SqlCommand SqlCmd = new SqlCommand())
					{
						Connection.Open();
						List<ReporteSistemasColumna> listaSalida = new List<ReporteSistemasColumna>();
						SqlCmd.Connection = Connection;
						SqlCmd.CommandType = CommandType.StoredProcedure;

						SqlCmd.CommandText = "proc_ReporteSistemasColumnaLoadAll";
						SqlCmd.CommandTimeout = 90;
						dr = SqlCmd.ExecuteReader();


						while (dr.Read())
						{
							ReporteSistemasColumna prtsistemascolumna = new ReporteSistemasColumna();
							if (!Convert.IsDBNull(dr["Id"]))
							{
								prtsistemascolumna.Id = Convert.ToInt32(dr["Id"]);
							}
							if (!Convert.IsDBNull(dr["IdSistema"]))
							{
								prtsistemascolumna.IdSistema = Convert.ToInt32(dr["IdSistema"]);
							}
							if (!Convert.IsDBNull(dr["BaseDatos"]))
							{
								prtsistemascolumna.BaseDatos = dr["BaseDatos"].ToString();
							}
							if (!Convert.IsDBNull(dr["NombreTabla"]))
							{
								prtsistemascolumna.NombreTabla = dr["NombreTabla"].ToString();
							}
							if (!Convert.IsDBNull(dr["NombreCampo"]))
							{
								prtsistemascolumna.NombreCampo = dr["NombreCampo"].ToString();
							}
							if (!Convert.IsDBNull(dr["Nombre"]))
							{
								prtsistemascolumna.Nombre = dr["Nombre"].ToString();
							}
							if (!Convert.IsDBNull(dr["IdTipoColumna"]))
							{
								prtsistemascolumna.IdTipoColumna = Convert.ToInt32(dr["IdTipoColumna"]);
							}
							if (!Convert.IsDBNull(dr["IdTabla"]))
							{
								prtsistemascolumna.IdTabla = Convert.ToInt32(dr["IdTabla"]);
							}
							if (!Convert.IsDBNull(dr["Visible"]))
							{
								prtsistemascolumna.Visible = Convert.ToInt32(dr["Visible"]);
							}
							listaSalida.Add(prtsistemascolumna);
						}
						return listaSalida;


					}
				}


			}
			catch (Exception objException)
			{
				MyLog.getLog().Error("Error:" + objException.Message);
				MessageBox.Show(objException.Message, "ReporteSistemasColumnaDA->SelectAll");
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
		/// Deletes by key through proc_ReporteSistemasColumnaDelete and returns the count that
		/// ExecuteNonQuery reports, or -1 after an exception.
		/// </summary>
		public static int ReporteSistemasColumnaDeleteById(int id)
		{
			try
			{
				using (SqlConnection Connection = Configuracion.Connection)
				{
					using (SqlCommand SqlCmd = new SqlCommand())
					{
						Connection.Open();
						SqlCmd.Connection = Connection;
						SqlCmd.CommandType = CommandType.StoredProcedure;

						SqlCmd.CommandText = "proc_ReporteSistemasColumnaDelete";
						SqlCmd.CommandTimeout = 90;
						SqlCmd.Parameters.AddWithValue("@Id", id);
						return SqlCmd.ExecuteNonQuery();

					}
				}

			}
			catch (Exception objException)
			{
				MyLog.getLog().Error("Error:" + objException.Message);
				MessageBox.Show(objException.Message, "ReporteSistemasColumnaDA->ReporteSistemasColumnaDeleteById");
				return -1;



			}
		}

		/// <summary>
		/// Loads one row by primary key. It returns null both when no row matches and after an
		/// error; in the error case a MessageBox has already been shown.
		/// </summary>
		public static ReporteSistemasColumna ReporteSistemasColumnaSelectById(int id)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection Connection = Configuracion.Connection)
				{
					using (SqlCommand SqlCmd = new SqlCommand())
					{
						Connection.Open();
						SqlCmd.Connection = Connection;
						SqlCmd.CommandType = CommandType.StoredProcedure;

						SqlCmd.CommandText = "proc_ReporteSistemasColumnaLoadByPrimaryKey";
						SqlCmd.CommandTimeout = 90;
						SqlCmd.Parameters.AddWithValue("@Id", id);
						dr = SqlCmd.ExecuteReader();

						// Only the first row is read and mapped; any further rows the procedure
						// returns are ignored.
						if (dr.Read())
						{
							ReporteSistemasColumna entidad = new ReporteSistemasColumna();
							if (!Convert.IsDBNull(dr["Id"]))
							{
								entidad.Id = Convert.ToInt32(dr["Id"]);
							}
							if (!Convert.IsDBNull(dr["IdSistema"]))
							{
								entidad.IdSistema = Convert.ToInt32(dr["IdSistema"]);
							}
							if (!Convert.IsDBNull(dr["BaseDatos"]))
							{
								entidad.BaseDatos = dr["BaseDatos"].ToString();
							}
							if (!Convert.IsDBNull(dr["NombreTabla"]))
							{
								entidad.NombreTabla = dr["NombreTabla"].ToString();
							}
							if (!Convert.IsDBNull(dr["NombreCampo"]))
							{
								entidad.NombreCampo = dr["NombreCampo"].ToString();
							}
							if (!Convert.IsDBNull(dr["Nombre"]))
							{
								entidad.Nombre = dr["Nombre"].ToString();
							}
							if (!Convert.IsDBNull(dr["IdTipoColumna"]))
							{
								entidad.IdTipoColumna = Convert.ToInt32(dr["IdTipoColumna"]);
							}
							if (!Convert.IsDBNull(dr["IdTabla"]))
							{
								entidad.IdTabla = Convert.ToInt32(dr["IdTabla"]);
							}
							if (!Convert.IsDBNull(dr["Visible"]))
							{
								entidad.Visible = Convert.ToInt32(dr["Visible"]);
							}
                            
							return entidad;
						}

						return null;

					}
				}
				

				
			}
			catch (Exception objException)
			{
				MyLog.getLog().Error("Error:" + objException.Message);
				MessageBox.Show(objException.Message, "ReporteSistemasColumnaDA->ReporteSistemasColumna");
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
		/// Uses the same primary-key procedure as ReporteSistemasColumnaSelectById, but only checks
		/// whether it returns a row, without mapping it.
		/// </summary>
		public static bool ExistById(int id)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection Connection = Configuracion.Connection)
				{
					using (SqlCommand SqlCmd = new SqlCommand())
					{
						Connection.Open();
						SqlCmd.Connection = Connection;
						SqlCmd.CommandType = CommandType.StoredProcedure;

						SqlCmd.CommandText = "proc_ReporteSistemasColumnaLoadByPrimaryKey";
						SqlCmd.CommandTimeout = 90;
						SqlCmd.Parameters.AddWithValue("@Id", id);
						dr = SqlCmd.ExecuteReader();

						// Any row at all counts as a match; the row's columns are not read.
						if (dr.Read())
						{
							return true;
						}

						return false;

					}
				}



			}
			catch (Exception objException)
			{
				MyLog.getLog().Error("Error:" + objException.Message);
				MessageBox.Show(objException.Message, "ReporteSistemasColumnaDA->ReporteSistemasColumna");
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
