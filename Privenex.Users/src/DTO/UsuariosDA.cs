/*
 * Reads and writes rows of the Usuarios table in SQL Server through ADO.NET, and copies each
 * result row onto a Usuarios or UsuariosEx object one column at a time. Each method that touches
 * the database gets its connection from Configuracion.Connection, opens it, runs one stored
 * procedure or one parameterised text query with a ten-second timeout, and disposes the connection
 * and command when it leaves. No reader, connection or other state is shared between calls, so the
 * methods can be called in any order. Most lookups go through proc_UsuariosLoadDynamically: they
 * pass one or two real values and DBNull for every other parameter. Exceptions raised while a
 * command runs are caught, logged through MyLog, usually shown in a MessageBox, and turned into a
 * sentinel result (-1, null or true) that callers have to check.
 */
namespace Privenex.Users.DTO
{
	using System;
	using System.Data.SqlClient;
	using System.Collections.Generic;
    using System.Windows.Forms;
	using System.Data;
    using Privenex.Users.Helper;

	/// <summary>
	/// A static holder with no fields, so it keeps no state between calls. The methods fall into a
	/// few groups: insert, update and delete; lookups that return the first matching row, all
	/// matching rows, or only whether a row exists; and the Ex variants that also carry level and
	/// group text. When a method changes the column set, the parameter lists and the reader mapping
	/// of its sibling methods have to change with it. Each of them lists the same eighteen user
	/// columns by hand.
	/// </summary>
	public static class UsuariosDA
	{
		public static decimal UsuariosInsert(Usuarios usuarios)
		{
			try
			{
				using (SqlConnection cxn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						// The connection is opened inside the inner using block, so a failure to
						// open it still disposes both objects on the way to the catch.
						cxn.Open();
						cmd.Connection = cxn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "BO_UsuariosInsert";
						// CommandTimeout is measured in seconds. A procedure that runs longer than
						// 10 s raises a SqlException, which the catch below turns into -1.
						cmd.CommandTimeout = 10;

						// This is an output parameter, so the procedure has to assign it. Its
						// value can only be read after ExecuteNonQuery returns, which is why the
						// method reads returnID only after execution.
						SqlParameter returnID = cmd.Parameters.Add("@Generadorid", SqlDbType.Decimal, 18);
						returnID.Direction = ParameterDirection.Output;
						cmd.Parameters.AddWithValue("@Creadopor", usuarios.Creadopor);
						cmd.Parameters.AddWithValue("@Creadoel", usuarios.Creadoel);
						cmd.Parameters.AddWithValue("@Modificadopor", usuarios.Modificadopor);
						cmd.Parameters.AddWithValue("@Modificadoel", usuarios.Modificadoel);
						cmd.Parameters.AddWithValue("@NivelId", usuarios.NivelId);
						cmd.Parameters.AddWithValue("@Grupoid", usuarios.Grupoid);
						cmd.Parameters.AddWithValue("@UsuarioNombre", usuarios.UsuarioNombre);
						cmd.Parameters.AddWithValue("@Email", usuarios.Email);
						cmd.Parameters.AddWithValue("@UsuarioSmartID", usuarios.UsuarioSmartID);
						cmd.Parameters.AddWithValue("@UsuarioPassord", usuarios.UsuarioPassord);
						cmd.Parameters.AddWithValue("@VencimientoPassword", usuarios.VencimientoPassword);
						cmd.Parameters.AddWithValue("@UsuarioSmtp", usuarios.UsuarioSmtp);
						cmd.Parameters.AddWithValue("@PasswordSmtp", usuarios.PasswordSmtp);
						cmd.Parameters.AddWithValue("@SmtpEnableSsl", usuarios.SmtpEnableSsl);
						cmd.Parameters.AddWithValue("@SmtpPuerto", usuarios.SmtpPuerto);
						cmd.Parameters.AddWithValue("@SmtpServer", usuarios.SmtpServer);
						// A ReturnValue parameter captures the integer in the procedure's RETURN
						// statement. Because it is a return value and not an output parameter, its
						// position among the other parameters does not matter.
						SqlParameter returnValue = cmd.Parameters.Add("@Return", SqlDbType.Int);
						returnValue.Direction = ParameterDirection.ReturnValue;
						// The rows-affected count is discarded. Success is decided only from the
						// return code and the output identifier read below.
						cmd.ExecuteNonQuery();

						// Only a strictly positive return code counts as failure. For example,
						// RETURN 0 with @Generadorid set to 57 yields 57. RETURN 3 logs "Error"
						// and yields -1. A negative return code such as -2 falls through to the
						// else branch and still returns the output identifier.
						if (Convert.ToInt32(returnValue.Value) > 0)
						{
							MyLog.getLog().Error("Error");
							return -1;
						}
						else
						{
							// If the procedure leaves @Generadorid unset, Value is DBNull and
							// Convert.ToDecimal throws InvalidCastException. The catch then turns
							// that into -1.
							return Convert.ToDecimal(returnID.Value);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				// Only the exception message is logged, not the stack trace or the user data that
				// was being inserted.
				MyLog.getLog().Error("Error:" + ex.Message);
                // MessageBox.Show is modal, so on a UI thread the caller does not get the -1 until
                // the user dismisses the box.
                MessageBox.Show(ex.Message, "UsuariosDA->UsuariosInsert");
				return -1;
			}
        }

		/// <summary>
		/// Updates one user through proc_UsuariosUpdate and passes every column of the object,
		/// including both Generadorid and Usuarioid. It returns the count that ExecuteNonQuery
		/// reports, or -1 if anything throws. A result of 0 therefore means the call succeeded but
		/// no row was reported as changed.
		/// </summary>
		public static int UsuariosUpDate(Usuarios usuarios)
		{
			try
			{
				using (SqlConnection cxn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cxn.Open();
						cmd.Connection = cxn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosUpdate";
						cmd.CommandTimeout = 10;
						// Both identifiers go to the procedure. It decides which one locates the
						// row, so an object that was never loaded from the database should not be
						// passed here unchanged.
						cmd.Parameters.AddWithValue("@Generadorid", usuarios.Generadorid);
						cmd.Parameters.AddWithValue("@Creadopor", usuarios.Creadopor);
						cmd.Parameters.AddWithValue("@Creadoel", usuarios.Creadoel);
						cmd.Parameters.AddWithValue("@Modificadopor", usuarios.Modificadopor);
						cmd.Parameters.AddWithValue("@Modificadoel", usuarios.Modificadoel);
						cmd.Parameters.AddWithValue("@Usuarioid", usuarios.Usuarioid);
						cmd.Parameters.AddWithValue("@NivelId", usuarios.NivelId);
						cmd.Parameters.AddWithValue("@Grupoid", usuarios.Grupoid);
						cmd.Parameters.AddWithValue("@UsuarioNombre", usuarios.UsuarioNombre);
						cmd.Parameters.AddWithValue("@Email", usuarios.Email);
						cmd.Parameters.AddWithValue("@UsuarioSmartID", usuarios.UsuarioSmartID);
						cmd.Parameters.AddWithValue("@UsuarioPassord", usuarios.UsuarioPassord);
						cmd.Parameters.AddWithValue("@VencimientoPassword", usuarios.VencimientoPassword);
						cmd.Parameters.AddWithValue("@UsuarioSmtp", usuarios.UsuarioSmtp);
						cmd.Parameters.AddWithValue("@PasswordSmtp", usuarios.PasswordSmtp);
						cmd.Parameters.AddWithValue("@SmtpEnableSsl", usuarios.SmtpEnableSsl);
						cmd.Parameters.AddWithValue("@SmtpPuerto", usuarios.SmtpPuerto);
						cmd.Parameters.AddWithValue("@SmtpServer", usuarios.SmtpServer);
						// The integer is whatever row count SQL Server reports for the procedure.
						// Since the catch also returns -1, a caller cannot separate an exception
						// from a server-reported -1 by the value alone.
						return cmd.ExecuteNonQuery();
					}
				}
			}
			catch (System.Exception ex)
			{
				// Logging happens before the message box, so the log entry exists even if the user
				// never closes the dialog.
				MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "UsuariosDA->UsuariosUpDate");
                return -1;
			}
		}

		/// <summary>
		/// Looks a user up by Usuarioid through the generic dynamic-load procedure and returns the
		/// first row mapped to a Usuarios. It returns null when no row comes back or when the
		/// lookup fails. The result cannot tell a missing user apart from a database error, so
		/// callers that need the difference should use the Exist methods or the logs.
		/// </summary>
		public static Usuarios SelectFirstByUsuarioid(decimal usuarioid)
		{
			// The reader is declared outside every try so the finally block can see it. It stays
			// null if execution fails before ExecuteReader, which is why the finally checks for
			// null.
			SqlDataReader dr = null;
			try
			{
				// Two try levels are used. The inner one handles command errors and shows a
				// message. The outer one catches anything that escapes the inner catch or finally,
				// such as a failure in MessageBox.Show or dr.Close, and only logs it.
				try
				{
					using (SqlConnection cxn = Configuracion.Connection)
					{
						using (SqlCommand cmd = new SqlCommand())
						{
							cxn.Open();
							cmd.Connection = cxn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_UsuariosLoadDynamically";
							cmd.CommandTimeout = 10;
							// The procedure expects all eighteen parameters on every call. Every
							// unused one is sent as DBNull.Value, and usuarioid is the only real
							// value.
							cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
							cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
							cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
							cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
							cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
							// usuarioid is a decimal, so AddWithValue infers a decimal SQL
							// parameter from it.
							cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
							cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
							cmd.Parameters.AddWithValue("@Grupoid", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
							cmd.Parameters.AddWithValue("@Email", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioPassord", DBNull.Value);
							cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
							cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value);
							dr = cmd.ExecuteReader();
							// A single Read call means only the first row is used. Any further
							// rows the procedure returns are ignored and are discarded when the
							// reader is closed.
							if (dr.Read())
							{
								Usuarios usuarios;
								usuarios = new Usuarios();

								// Each column is copied only when it is not DBNull. A NULL column
								// therefore leaves the property at the value new Usuarios() gives
								// it. A column name missing from the result set makes the indexer
								// throw IndexOutOfRangeException, which ends in the catch and a
								// null result.
								if (!Convert.IsDBNull(dr["Generadorid"])) { usuarios.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
								if (!Convert.IsDBNull(dr["Creadopor"])) { usuarios.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
								if (!Convert.IsDBNull(dr["Creadoel"])) { usuarios.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
								if (!Convert.IsDBNull(dr["Modificadopor"])) { usuarios.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
								if (!Convert.IsDBNull(dr["Modificadoel"])) { usuarios.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
								if (!Convert.IsDBNull(dr["Usuarioid"])) { usuarios.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
								if (!Convert.IsDBNull(dr["NivelId"])) { usuarios.NivelId = Convert.ToDecimal(dr["NivelId"]); }
								if (!Convert.IsDBNull(dr["Grupoid"])) { usuarios.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
								if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuarios.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
								if (!Convert.IsDBNull(dr["Email"])) { usuarios.Email = dr["Email"].ToString(); }
								if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuarios.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
								if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuarios.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
								if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuarios.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }
								if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuarios.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
								if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuarios.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
								// SmtpEnableSsl is converted to int, not bool. A bit column
								// arrives as bool, and Convert.ToInt32 maps true to 1 and false to
								// 0.
								if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuarios.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
								if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuarios.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
								if (!Convert.IsDBNull(dr["SmtpServer"])) { usuarios.SmtpServer = dr["SmtpServer"].ToString(); }
								return usuarios;
							}
							else return null;
						}
					}
				}
				catch (System.Exception ex)
				{
					// The inner catch logs the message first and then shows it. Its title names
					// SelectFirstByUsuarios, so the title alone does not identify this method.
					MyLog.getLog().Error("Error:" + ex.Message);
					System.Windows.Forms.MessageBox.Show(ex.Message, "UsuariosDA->SelectFirstByUsuarios");
					return null;
				}
				finally
				{
					// This runs on every path, including the return inside the using blocks, so
					// the reader is closed whether a row was found, none was found, or an
					// exception occurred.
					if (dr != null) dr.Close();
				}
			}
			catch (System.Exception ex)
			{
				// This is reached only when the inner catch or finally itself throws. No dialog is
				// shown here, so the failure appears only in the log.
				MyLog.getLog().Error("Error:" + ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Returns every row that proc_UsuariosLoadDynamically gives back for the usuarioid, each
		/// mapped to a new Usuarios. No matches gives an empty list. Failure gives null, so callers
		/// should check for null before they iterate.
		/// </summary>
		public static List<Usuarios> SelectByUsuarioid(decimal usuarioid)
		{
			SqlDataReader dr = null;
			try
			{
				try
				{
					using (SqlConnection cxn = Configuracion.Connection)
					{
						using (SqlCommand cmd = new SqlCommand())
						{
							cxn.Open();
							// The list is created before the command runs. It is returned only
							// from the success path, so a caller never receives a partly filled
							// list after an exception.
							List<Usuarios> lista = new List<Usuarios>();
							cmd.Connection = cxn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_UsuariosLoadDynamically";
							cmd.CommandTimeout = 10;
							cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
							cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
							cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
							cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
							cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
							cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
							cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
							cmd.Parameters.AddWithValue("@Grupoid", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
							cmd.Parameters.AddWithValue("@Email", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioPassord", DBNull.Value);
							cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
							cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value);
							dr = cmd.ExecuteReader();
							// A fresh Usuarios is built for each row, so the list entries do not
							// share state. The list keeps the order in which the reader returns
							// the rows.
							while (dr.Read())
							{
								Usuarios usuarios;
								usuarios = new Usuarios();
								if (!Convert.IsDBNull(dr["Generadorid"])) { usuarios.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
								if (!Convert.IsDBNull(dr["Creadopor"])) { usuarios.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
								if (!Convert.IsDBNull(dr["Creadoel"])) { usuarios.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
								if (!Convert.IsDBNull(dr["Modificadopor"])) { usuarios.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
								if (!Convert.IsDBNull(dr["Modificadoel"])) { usuarios.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
								if (!Convert.IsDBNull(dr["Usuarioid"])) { usuarios.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
								if (!Convert.IsDBNull(dr["NivelId"])) { usuarios.NivelId = Convert.ToDecimal(dr["NivelId"]); }
								if (!Convert.IsDBNull(dr["Grupoid"])) { usuarios.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
								if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuarios.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
								if (!Convert.IsDBNull(dr["Email"])) { usuarios.Email = dr["Email"].ToString(); }
								if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuarios.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
								if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuarios.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
								if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuarios.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }
								if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuarios.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
								if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuarios.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
								if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuarios.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
								if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuarios.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
								if (!Convert.IsDBNull(dr["SmtpServer"])) { usuarios.SmtpServer = dr["SmtpServer"].ToString(); }

								lista.Add(usuarios);
							}
							// An empty list here means the query ran and matched nothing, which is
							// different from the null the catches return.
							return lista;
						}
					}
				}
				catch (System.Exception ex)
				{
					MyLog.getLog().Error("Error:" + ex.Message);
					System.Windows.Forms.MessageBox.Show(ex.Message, "UsuariosDA->SelectByUsuarios");
					// The catch returns null instead of whatever the list had collected, so a
					// failure halfway through the rows drops all of them.
					return null;
				}
				finally
				{
					if (dr != null) dr.Close();
				}
			}
			catch (System.Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Reports whether proc_UsuariosLoadDynamically returns at least one row for the usuarioid.
		/// It does not map any columns and only asks the reader for the first row.
		/// </summary>
		public static bool ExistByUsuarioid(decimal usuarioid)
		{
			SqlDataReader dr = null;
			try
			{
				try
				{
					using (SqlConnection cxn = Configuracion.Connection)
					{
						using (SqlCommand cmd = new SqlCommand())
						{
							cxn.Open();
							cmd.Connection = cxn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_UsuariosLoadDynamically";
							cmd.CommandTimeout = 10;
							cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
							cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
							cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
							cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
							cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
							cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
							cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
							cmd.Parameters.AddWithValue("@Grupoid", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
							cmd.Parameters.AddWithValue("@Email", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioPassord", DBNull.Value);
							cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
							cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value);
							dr = cmd.ExecuteReader();
							// Only the existence of a first row matters here. Its content is never
							// read.
							if (dr.Read()) return (true); else return (false);
						}
					}
				}
				catch (System.Exception ex)
				{
					MyLog.getLog().Error("Error:" + ex.Message);
					System.Windows.Forms.MessageBox.Show(ex.Message, "UsuariosDA->ExistByUsuarios");
					// On an exception this method answers true, the same value as "row exists". A
					// caller checking for a free identifier will treat a failed lookup as taken.
					return true;
				}
				finally
				{
					if (dr != null) dr.Close();
				}
			}
			catch (System.Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				// The outer catch also answers true, so both failure paths give the same result.
				return true;
			}
		}

		/// <summary>
		/// Same pattern as SelectFirstByUsuarioid, but the only real value sent is the
		/// UsuarioPassord column value. It returns the first matching row as a Usuarios, or null
		/// when there is no match or the lookup fails.
		/// </summary>
		public static Usuarios SelectFirstByUsuarioPassord(string usuariopassord)
		{
			SqlDataReader dr = null;
			try
			{
				try
				{
					using (SqlConnection cxn = Configuracion.Connection)
					{
						using (SqlCommand cmd = new SqlCommand())
						{
							cxn.Open();
							cmd.Connection = cxn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_UsuariosLoadDynamically";
							cmd.CommandTimeout = 10;
							cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
							cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
							cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
							cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
							cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
							cmd.Parameters.AddWithValue("@Usuarioid", DBNull.Value);
							cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
							cmd.Parameters.AddWithValue("@Grupoid", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
							cmd.Parameters.AddWithValue("@Email", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
							// The string goes to the server as a bound parameter, not as part of
							// the command text. A null argument leaves the parameter value null
							// instead of DBNull.
							cmd.Parameters.AddWithValue("@UsuarioPassord", usuariopassord);
							cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
							cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value);
							dr = cmd.ExecuteReader();
							if (dr.Read())
							{
								Usuarios usuarios;
								usuarios = new Usuarios();

								if (!Convert.IsDBNull(dr["Generadorid"])) { usuarios.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
								if (!Convert.IsDBNull(dr["Creadopor"])) { usuarios.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
								if (!Convert.IsDBNull(dr["Creadoel"])) { usuarios.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
								if (!Convert.IsDBNull(dr["Modificadopor"])) { usuarios.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
								if (!Convert.IsDBNull(dr["Modificadoel"])) { usuarios.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
								if (!Convert.IsDBNull(dr["Usuarioid"])) { usuarios.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
								if (!Convert.IsDBNull(dr["NivelId"])) { usuarios.NivelId = Convert.ToDecimal(dr["NivelId"]); }
								if (!Convert.IsDBNull(dr["Grupoid"])) { usuarios.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
								if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuarios.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
								if (!Convert.IsDBNull(dr["Email"])) { usuarios.Email = dr["Email"].ToString(); }
								if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuarios.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
								if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuarios.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
								if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuarios.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }
								if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuarios.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
								if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuarios.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
								if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuarios.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
								if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuarios.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
								if (!Convert.IsDBNull(dr["SmtpServer"])) { usuarios.SmtpServer = dr["SmtpServer"].ToString(); }
								return usuarios;
							}
							else return null;
						}
					}
				}
				catch (System.Exception ex)
				{
					MyLog.getLog().Error("Error:" + ex.Message);
					// The dialog title is shared with the by-id lookup, so the title does not tell
					// the two apart. The logged message does not name the method either.
					System.Windows.Forms.MessageBox.Show(ex.Message, "UsuariosDA->SelectFirstByUsuarios");
					return null;
				}
				finally
				{
					if (dr != null) dr.Close();
				}
			}
			catch (System.Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Returns every row matching the UsuarioPassord value as a list of Usuarios. No match
		/// gives an empty list and failure gives null, as in SelectByUsuarioid.
		/// </summary>
		public static List<Usuarios> SelectByUsuarioPassord(string usuariopassord)
		{
			SqlDataReader dr = null;
			try
			{
				try
				{
					using (SqlConnection cxn = Configuracion.Connection)
					{
						using (SqlCommand cmd = new SqlCommand())
						{
							cxn.Open();
							List<Usuarios> lista = new List<Usuarios>();
							cmd.Connection = cxn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_UsuariosLoadDynamically";
							cmd.CommandTimeout = 10;
							cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
							cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
							cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
							cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
							cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
							cmd.Parameters.AddWithValue("@Usuarioid", DBNull.Value);
							cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
							cmd.Parameters.AddWithValue("@Grupoid", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
							cmd.Parameters.AddWithValue("@Email", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
							// As in the other lookups, this is the only value passed through, and
							// every other parameter is DBNull.
							cmd.Parameters.AddWithValue("@UsuarioPassord", usuariopassord);
							cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
							cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value);
							dr = cmd.ExecuteReader();
							while (dr.Read())
							{
								Usuarios usuarios;
								usuarios = new Usuarios();
								if (!Convert.IsDBNull(dr["Generadorid"])) { usuarios.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
								if (!Convert.IsDBNull(dr["Creadopor"])) { usuarios.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
								if (!Convert.IsDBNull(dr["Creadoel"])) { usuarios.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
								if (!Convert.IsDBNull(dr["Modificadopor"])) { usuarios.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
								if (!Convert.IsDBNull(dr["Modificadoel"])) { usuarios.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
								if (!Convert.IsDBNull(dr["Usuarioid"])) { usuarios.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
								if (!Convert.IsDBNull(dr["NivelId"])) { usuarios.NivelId = Convert.ToDecimal(dr["NivelId"]); }
								if (!Convert.IsDBNull(dr["Grupoid"])) { usuarios.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
								if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuarios.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
								if (!Convert.IsDBNull(dr["Email"])) { usuarios.Email = dr["Email"].ToString(); }
								if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuarios.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
								if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuarios.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
								if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuarios.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }
								if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuarios.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
								if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuarios.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
								if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuarios.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
								if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuarios.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
								if (!Convert.IsDBNull(dr["SmtpServer"])) { usuarios.SmtpServer = dr["SmtpServer"].ToString(); }

								lista.Add(usuarios);
							}
							return lista;
						}
					}
				}
				catch (System.Exception ex)
				{
					MyLog.getLog().Error("Error:" + ex.Message);
					System.Windows.Forms.MessageBox.Show(ex.Message, "UsuariosDA->SelectByUsuarios");
					return null;
				}
				finally
				{
					if (dr != null) dr.Close();
				}
			}
			catch (System.Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Answers whether any row matches the UsuarioPassord value. Like ExistByUsuarioid, it
		/// answers true on both failure paths, so true can mean "found" or "lookup failed".
		/// </summary>
		public static bool ExistByUsuarioPassord(string usuariopassord)
		{
			SqlDataReader dr = null;
			try
			{
				try
				{
					using (SqlConnection cxn = Configuracion.Connection)
					{
						using (SqlCommand cmd = new SqlCommand())
						{
							cxn.Open();
							cmd.Connection = cxn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_UsuariosLoadDynamically";
							cmd.CommandTimeout = 10;
							cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
							cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
							cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
							cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
							cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
							cmd.Parameters.AddWithValue("@Usuarioid", DBNull.Value);
							cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
							cmd.Parameters.AddWithValue("@Grupoid", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
							cmd.Parameters.AddWithValue("@Email", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
							// The argument takes the @UsuarioPassord slot, and every other slot is
							// DBNull.
							cmd.Parameters.AddWithValue("@UsuarioPassord", usuariopassord);
							cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
							cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value);
							dr = cmd.ExecuteReader();
							if (dr.Read()) return (true); else return (false);
						}
					}
				}
				catch (System.Exception ex)
				{
					MyLog.getLog().Error("Error:" + ex.Message);
					System.Windows.Forms.MessageBox.Show(ex.Message, "UsuariosDA->ExistByUsuarios");
					// true on error, which matches the other Exist methods so callers see the same
					// convention throughout.
					return true;
				}
				finally
				{
					if (dr != null) dr.Close();
				}
			}
			catch (System.Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				return true;
			}
		}

		/// <summary>
		/// Looks a user up by Usuarioid and UsuarioPassord together and maps the first row
		/// returned, or returns null when there is none or an error occurs. Unlike the single-key
		/// lookups, it has a single try level, so an exception thrown while showing the dialog or
		/// closing the reader reaches the caller.
		/// </summary>
		public static Usuarios SelectFirstBy(decimal usuarioid, string usuariopassord)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cxn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cxn.Open();
						cmd.Connection = cxn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosLoadDynamically";
						cmd.CommandTimeout = 10;
						cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
						// Two real values are sent this time, Usuarioid here and UsuarioPassord
						// below. The other sixteen parameters are DBNull.
						cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
						cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
						cmd.Parameters.AddWithValue("@Grupoid", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
						cmd.Parameters.AddWithValue("@Email", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioPassord", usuariopassord);
						cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value);
						dr = cmd.ExecuteReader();
						// Only the first row is mapped. Any later rows that match both values are
						// dropped.
						if (dr.Read())
						{
							Usuarios usuarios;
							usuarios = new Usuarios();

							if (!Convert.IsDBNull(dr["Generadorid"])) { usuarios.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuarios.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuarios.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuarios.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuarios.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuarios.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuarios.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuarios.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuarios.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuarios.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuarios.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuarios.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuarios.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }
							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuarios.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuarios.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuarios.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuarios.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuarios.SmtpServer = dr["SmtpServer"].ToString(); }
							return usuarios;
						}
						else return null;
					}
				}
			}
			catch (System.Exception ex)
			{
				// Logged, shown in a modal box, and turned into null, the same result as "no row".
				MyLog.getLog().Error("Error:" + ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message, "UsuariosDA->SelectFirstBy");
				return null;
			}
			finally
			{
				// With no outer catch, an exception from dr.Close here would propagate to the
				// caller instead of being logged.
				if (dr != null) dr.Close();
			}
		}

		/// <summary>
		/// Returns every row matching both usuarioid and usuariopassord, each mapped to a Usuarios.
		/// No match gives an empty list and failure gives null. It has a single try level, like
		/// SelectFirstBy.
		/// </summary>
		public static List<Usuarios> SelectBy(decimal usuarioid, string usuariopassord)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cxn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cxn.Open();
						List<Usuarios> lista = new List<Usuarios>();
						cmd.Connection = cxn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosLoadDynamically";
						cmd.CommandTimeout = 10;
						cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
						cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
						cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
						cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
						cmd.Parameters.AddWithValue("@Grupoid", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
						cmd.Parameters.AddWithValue("@Email", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioPassord", usuariopassord);
						cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);
						cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
						cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value);
						dr = cmd.ExecuteReader();
						// Each pass creates and fills a new object. The reader stays open until
						// the finally, after the list has been returned from the using blocks.
						while (dr.Read())
						{
							Usuarios usuarios;
							usuarios = new Usuarios();
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuarios.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuarios.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuarios.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuarios.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuarios.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuarios.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuarios.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuarios.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuarios.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuarios.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuarios.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuarios.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuarios.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }
							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuarios.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuarios.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuarios.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuarios.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuarios.SmtpServer = dr["SmtpServer"].ToString(); }

							lista.Add(usuarios);
						}
						return lista;
					}
				}
			}
			catch (System.Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message, "UsuariosDA->SelectBy");
				return null;
			}
			finally
			{
				if (dr != null) dr.Close();
			}
		}

		/// <summary>
		/// Answers whether any row matches both usuarioid and usuariopassord. Like the other Exist
		/// methods, it returns true from both catches, so true does not prove that a matching row
		/// exists.
		/// </summary>
		public static bool ExistBy(decimal usuarioid, string usuariopassord)
		{
			SqlDataReader dr = null;
			try
			{
				try
				{
					using (SqlConnection cxn = Configuracion.Connection)
					{
						using (SqlCommand cmd = new SqlCommand())
						{
							cxn.Open();
							cmd.Connection = cxn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_UsuariosLoadDynamically";
							cmd.CommandTimeout = 10;
							cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
							cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
							cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
							cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
							cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
							cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
							cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
							cmd.Parameters.AddWithValue("@Grupoid", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
							cmd.Parameters.AddWithValue("@Email", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioPassord", usuariopassord);
							cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
							cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value);
							dr = cmd.ExecuteReader();
							if (dr.Read()) return (true); else return (false);
						}
					}
				}
				catch (System.Exception ex)
				{
					MyLog.getLog().Error("Error:" + ex.Message);
					System.Windows.Forms.MessageBox.Show(ex.Message, "UsuariosDA->ExistByUsuarios");
					// The dialog title reads ExistByUsuarios, the same as in the single-key Exist
					// methods.
					return true;
				}
				finally
				{
					if (dr != null) dr.Close();
				}
			}
			catch (System.Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				return true;
			}
		}

		/// <summary>
		/// Runs proc_UsuariosLoadDynamically with a caller-chosen value for every one of the
		/// eighteen parameters and returns all matching rows, an empty list when none match, or
		/// null on failure. Nothing here converts a default argument into DBNull. A
		/// DateTime.MinValue, a zero or a null string is sent as given, and the procedure decides
		/// how each one is treated.
		/// </summary>
		public static List<Usuarios> SelectBy(decimal generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, decimal usuarioid, decimal nivelid, decimal grupoid, string usuarionombre, string email, string usuariosmartid, string usuariopassord, DateTime vencimientopassword, string usuariosmtp, string passwordsmtp, int smtpenablessl, int smtppuerto, string smtpserver)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cxn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cxn.Open();
						List<Usuarios> lista = new List<Usuarios>();
						cmd.Connection = cxn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosLoadDynamically";
						cmd.CommandTimeout = 10;
						// The parameters are added in the same order and under the same names as
						// in the other dynamic lookups, so a change to the procedure's signature
						// has to be made here too.
						cmd.Parameters.AddWithValue("@Generadorid", generadorid);
						cmd.Parameters.AddWithValue("@Creadopor", creadopor);
						cmd.Parameters.AddWithValue("@Creadoel", creadoel);
						cmd.Parameters.AddWithValue("@Modificadopor", modificadopor);
						cmd.Parameters.AddWithValue("@Modificadoel", modificadoel);
						cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
						cmd.Parameters.AddWithValue("@NivelId", nivelid);
						cmd.Parameters.AddWithValue("@Grupoid", grupoid);
						cmd.Parameters.AddWithValue("@UsuarioNombre", usuarionombre);
						cmd.Parameters.AddWithValue("@Email", email);
						cmd.Parameters.AddWithValue("@UsuarioSmartID", usuariosmartid);
						cmd.Parameters.AddWithValue("@UsuarioPassord", usuariopassord);
						cmd.Parameters.AddWithValue("@VencimientoPassword", vencimientopassword);
						cmd.Parameters.AddWithValue("@UsuarioSmtp", usuariosmtp);
						cmd.Parameters.AddWithValue("@PasswordSmtp", passwordsmtp);
						// The int arguments become int SQL parameters through AddWithValue. A
						// value such as 0 for SmtpEnableSsl is sent as a real value, not as an
						// absent one.
						cmd.Parameters.AddWithValue("@SmtpEnableSsl", smtpenablessl);
						cmd.Parameters.AddWithValue("@SmtpPuerto", smtppuerto);
						cmd.Parameters.AddWithValue("@SmtpServer", smtpserver);
						dr = cmd.ExecuteReader();
						while (dr.Read())
						{
							Usuarios usuarios;
							usuarios = new Usuarios();
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuarios.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuarios.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuarios.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuarios.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuarios.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuarios.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuarios.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuarios.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuarios.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuarios.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuarios.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuarios.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuarios.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }
							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuarios.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuarios.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuarios.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuarios.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuarios.SmtpServer = dr["SmtpServer"].ToString(); }

							lista.Add(usuarios);
						}
						return lista;
					}
				}
			}
			catch (System.Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message, "UsuariosDA->SelectBy");
				return null;
			}
			finally
			{
				if (dr != null) dr.Close();
			}
		}

		/// <summary>
		/// Loads every row through proc_UsuariosLoadAll with no parameters and maps each one to a
		/// Usuarios. An empty table gives an empty list and any failure gives null.
		/// </summary>
		public static List<Usuarios> SelectAll()
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cxn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cxn.Open();
						List<Usuarios> lista = new List<Usuarios>();
						cmd.Connection = cxn;
						cmd.CommandType = CommandType.StoredProcedure;
						// This procedure takes no arguments, so no parameters are added before
						// execution.
						cmd.CommandText = "proc_UsuariosLoadAll";
						cmd.CommandTimeout = 10;
						// The whole result set is read into memory before the method returns. The
						// list grows with the number of rows in the table.
						dr = cmd.ExecuteReader();
						while (dr.Read())
						{
							Usuarios usuarios;
							usuarios = new Usuarios();
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuarios.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuarios.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuarios.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuarios.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuarios.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuarios.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuarios.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuarios.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuarios.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuarios.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuarios.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuarios.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuarios.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }
							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuarios.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuarios.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuarios.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuarios.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuarios.SmtpServer = dr["SmtpServer"].ToString(); }

							lista.Add(usuarios);
						}
						return lista;
					}
				}
			}
			catch (System.Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message, "UsuariosDA->SelectAll");
				return null;
			}
			finally
			{
				if (dr != null) dr.Close();
			}
		}

		/// <summary>
		/// Deletes by Usuarioid through proc_UsuariosDelete and returns the row count that
		/// ExecuteNonQuery reports, or -1 when an exception occurs. A 0 result means the command
		/// ran but no deleted row was reported.
		/// </summary>
		public static int UsuariosDeleteById(decimal usuarioid)
		{
			try
			{
				using (SqlConnection cxn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cxn.Open();
						cmd.Connection = cxn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosDelete";
						cmd.CommandTimeout = 10;
						cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
						// The count comes straight from the server, so it is subject to the same
						// -1 overlap with the error result as in UsuariosUpDate.
						return cmd.ExecuteNonQuery();
					}
				}
			}
			catch (System.Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "UsuariosDA->UsuariosDeleteById");
                return -1;
			}
		}

		public static Usuarios UsuariosSelectById(decimal usuarioid)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cxn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cxn.Open();
						cmd.Connection = cxn;
						cmd.CommandType = CommandType.StoredProcedure;
						// Only one parameter is sent, so this procedure's signature is independent
						// of the column list used by the dynamic lookups.
						cmd.CommandText = "proc_UsuariosLoadByPrimaryKey";
						cmd.CommandTimeout = 10;
						cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
						dr = cmd.ExecuteReader();
						if (dr.Read())
						{
							Usuarios usuarios;
							usuarios = new Usuarios();
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuarios.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuarios.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuarios.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuarios.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuarios.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuarios.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuarios.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuarios.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuarios.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuarios.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuarios.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuarios.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuarios.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }
							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuarios.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuarios.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuarios.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuarios.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuarios.SmtpServer = dr["SmtpServer"].ToString(); }
							return usuarios;
						}
						else return null;
					}
				}
			}
			catch (System.Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "UsuariosDA->Usuarios");
                return null;
			}
			finally
			{
				if (dr != null) dr.Close();
			}
		}

		/// <summary>
		/// Answers whether proc_UsuariosLoadByPrimaryKey returns a row for the usuarioid. As in the
		/// other Exist methods, an exception also yields true.
		/// </summary>
		public static bool ExistById(decimal usuarioid)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cxn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cxn.Open();
						cmd.Connection = cxn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_UsuariosLoadByPrimaryKey";
						cmd.CommandTimeout = 10;
						cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
						dr = cmd.ExecuteReader();
						if (dr.Read())
						{
							// Returning from inside both using blocks disposes the command and
							// connection first, and the finally then closes the reader.
							return true;
						}
						else return false;
					}
				}
			}
			catch (System.Exception ex)
			{
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "UsuariosDA->Usuarios");
                // An error answers true, the same as a found row. The modal dialog appears before
                // the caller gets that answer.
                return true;
			}
			finally
			{
				if (dr != null) dr.Close();
			}
		}



		/// <summary>
		/// Chooses between loading every extended user and a filtered load, based on the two
		/// identifiers the form reports through getID and getID2.
		/// </summary>
		public static List<UsuariosEx> SelectByEx(ICRUD form)
		{
			// A missing form means there is nothing to filter by, so the full list is loaded.
			if (form == null)
				return SelectAllEx();

			// -1 in both identifiers is the no-selection value. Only when both are -1 does the
			// method load everything. If just one is -1, the call still goes to the two-argument
			// overload.
			if (form.getID() == -1 && form.getID2() == -1)
				return SelectAllEx();

			// getID and getID2 are called a second time here. A form whose values change between
			// calls would pass different numbers from those tested above.
			return SelectByEx(form.getID(), form.getID2());
		}

		public static List<UsuariosEx> SelectByEx(int id1, int id2)
		{

			return null;
		}


		/// <summary>
		/// Loads every row through proc_UsuariosLoadAlleX and maps each one to a UsuariosEx. That
		/// includes NivelDescripcion and GrupoNombre on top of the base columns. An empty result
		/// gives an empty list and a failure gives null.
		/// </summary>
		public static List<UsuariosEx> SelectAllEx()
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cxn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cxn.Open();
						List<UsuariosEx> lista = new List<UsuariosEx>();
						cmd.Connection = cxn;
						cmd.CommandType = CommandType.StoredProcedure;
						// This procedure has to return NivelDescripcion and GrupoNombre as well as
						// the base columns. If either is missing, the indexer throws and the whole
						// call returns null.
						cmd.CommandText = "proc_UsuariosLoadAlleX";
						cmd.CommandTimeout = 10;
						dr = cmd.ExecuteReader();
						while (dr.Read())
						{
							UsuariosEx usuarios;
							usuarios = new UsuariosEx();
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuarios.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuarios.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuarios.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuarios.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuarios.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuarios.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuarios.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuarios.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuarios.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuarios.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuarios.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuarios.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuarios.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }
							// These two text columns are the only difference from the plain
							// Usuarios mapping. A NULL in either leaves the property at the value
							// new UsuariosEx() gives it.
							if (!Convert.IsDBNull(dr["NivelDescripcion"])) { usuarios.NivelDescripcion = dr["NivelDescripcion"].ToString(); }
							if (!Convert.IsDBNull(dr["GrupoNombre"])) { usuarios.GrupoNombre = dr["GrupoNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuarios.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuarios.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuarios.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuarios.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuarios.SmtpServer = dr["SmtpServer"].ToString(); }

							lista.Add(usuarios);
						}
						return lista;
					}
				}
			}
			catch (System.Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "UsuariosDA->SelectAll");
                return null;
			}
			finally
			{
				if (dr != null) dr.Close();
			}
		}


		/// <summary>
		/// Loads one user by Usuarioid through proc_UsuariosLoadByPrimaryKeyEx and maps the first
		/// row to a UsuariosEx with the level description and group name. It returns null when
		/// there is no row or on error.
		/// </summary>
		public static UsuariosEx UsuariosSelectByIdEx(decimal usuarioid)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cxn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cxn.Open();
						cmd.Connection = cxn;
						cmd.CommandType = CommandType.StoredProcedure;
						// This extended procedure takes only @Usuarioid, like the plain
						// primary-key procedure, but must also return the two extra text columns.
						cmd.CommandText = "proc_UsuariosLoadByPrimaryKeyEx";
						cmd.CommandTimeout = 10;
						cmd.Parameters.AddWithValue("@Usuarioid", usuarioid);
						dr = cmd.ExecuteReader();
						if (dr.Read())
						{
							UsuariosEx usuarios;
							usuarios = new UsuariosEx();
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuarios.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuarios.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuarios.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuarios.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuarios.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuarios.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuarios.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuarios.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuarios.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuarios.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuarios.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuarios.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuarios.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }
							if (!Convert.IsDBNull(dr["NivelDescripcion"])) { usuarios.NivelDescripcion = dr["NivelDescripcion"].ToString(); }
							if (!Convert.IsDBNull(dr["GrupoNombre"])) { usuarios.GrupoNombre = dr["GrupoNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuarios.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuarios.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuarios.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuarios.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuarios.SmtpServer = dr["SmtpServer"].ToString(); }
							return usuarios;
						}
						else return null;
					}
				}
			}
			catch (System.Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "UsuariosDA->Usuarios");
                return null;
			}
			finally
			{
				if (dr != null) dr.Close();
			}
		}


		/// <summary>
		/// Finds a user whose UsuarioSmartId and UsuarioPassord columns both equal the given
		/// strings, using an inline query instead of a stored procedure. It returns the first match
		/// as a Usuarios, or null when no row matches or the query fails. The password is compared
		/// exactly as passed in, so any transformation has to happen before this call.
		/// </summary>
		public static Usuarios getLoginByUsuario(string user, string password)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cxn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cxn.Open();
						cmd.Connection = cxn;
						// CommandType.Text sends the SQL below as a batch. The two @ names in it
						// have to match the parameter names added after it.
						cmd.CommandType = CommandType.Text;
						// SELECT * returns every column of the table. The mapping below reads the
						// columns by name, so the order of the columns does not matter.
						cmd.CommandText = "select * from Usuarios where UsuarioSmartId = @UsuarioSmartID and 	UsuarioPassord=@PassW";
						cmd.CommandTimeout = 10;
						// The user name and password are bound as parameters instead of being
						// concatenated into the text. A null argument leaves the parameter value
						// null instead of DBNull.
						cmd.Parameters.AddWithValue("@UsuarioSmartID", user);
                        cmd.Parameters.AddWithValue("@PassW", password);
						dr = cmd.ExecuteReader();
						// Only the first matching row is used. If several rows share the same pair
						// of values, the result depends on the order in which the server returns
						// them.
						if (dr.Read())
						{
							Usuarios usuarios;
							usuarios = new Usuarios();
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuarios.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuarios.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuarios.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuarios.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuarios.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuarios.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuarios.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuarios.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuarios.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuarios.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuarios.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuarios.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuarios.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }
							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuarios.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuarios.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuarios.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuarios.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuarios.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuarios.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuarios.SmtpServer = dr["SmtpServer"].ToString(); }
							return usuarios;
						}
						else return null;
					}
				}
			}
			catch (System.Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "UsuariosDA->Usuarios");
                return null;
			}
			finally
			{
				if (dr != null) dr.Close();
			}
		}

		/// <summary>
		/// Same lookup as getLoginByUsuario, but it calls the sp_Usuarios_Acceso_Sel procedure with
		/// the same two parameter names. It returns the first row mapped to a Usuarios, or null
		/// when there is no match or an error occurs.
		/// </summary>
		public static Usuarios getUsuarioPorLogin(string user, string password)
		{
			SqlDataReader dr = null;
			try
			{
				using (SqlConnection cxn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						cxn.Open();
						cmd.Connection = cxn;
						cmd.CommandType = CommandType.StoredProcedure;
						// The procedure receives @UsuarioSmartID and @PassW and decides which rows
						// to return. This method only maps the first one.
						cmd.CommandText = "sp_Usuarios_Acceso_Sel";
						cmd.CommandTimeout = 10;
						// These parameter names have to match the procedure's declared names,
						// because SqlClient binds stored-procedure parameters by name.
						cmd.Parameters.AddWithValue("@UsuarioSmartID", user);
                        cmd.Parameters.AddWithValue("@PassW", password);
						dr = cmd.ExecuteReader();
						if (dr.Read())
						{
							Usuarios usuarios;
							usuarios = new Usuarios();
							if (!Convert.IsDBNull(dr["Generadorid"])) { usuarios.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
							if (!Convert.IsDBNull(dr["Creadopor"])) { usuarios.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
							if (!Convert.IsDBNull(dr["Creadoel"])) { usuarios.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
							if (!Convert.IsDBNull(dr["Modificadopor"])) { usuarios.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
							if (!Convert.IsDBNull(dr["Modificadoel"])) { usuarios.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
							if (!Convert.IsDBNull(dr["Usuarioid"])) { usuarios.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
							if (!Convert.IsDBNull(dr["NivelId"])) { usuarios.NivelId = Convert.ToDecimal(dr["NivelId"]); }
							if (!Convert.IsDBNull(dr["Grupoid"])) { usuarios.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
							if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuarios.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
							if (!Convert.IsDBNull(dr["Email"])) { usuarios.Email = dr["Email"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuarios.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuarios.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
							if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuarios.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }
							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuarios.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuarios.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuarios.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuarios.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
							if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuarios.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
							if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuarios.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
							if (!Convert.IsDBNull(dr["SmtpServer"])) { usuarios.SmtpServer = dr["SmtpServer"].ToString(); }
							return usuarios;
						}
						else return null;
					}
				}
			}
			catch (System.Exception ex)
			{
				MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "UsuariosDA->Usuarios");
                return null;
			}
			finally
			{
				if (dr != null) dr.Close();
			}
		}

		/// <summary>
		/// Returns every row that proc_UsuariosLoadDynamically gives back for a group identifier,
		/// each mapped to a Usuarios. No match gives an empty list and failure gives null. It uses
		/// the same two-level try as the single-key lookups.
		/// </summary>
		public static List<Usuarios> SelectByGrupoid(decimal grupoid)
		{
			SqlDataReader dr = null;
			try
			{
				try
				{
					using (SqlConnection cxn = Configuracion.Connection)
					{
						using (SqlCommand cmd = new SqlCommand())
						{
							cxn.Open();
							List<Usuarios> lista = new List<Usuarios>();
							cmd.Connection = cxn;
							cmd.CommandType = CommandType.StoredProcedure;
							cmd.CommandText = "proc_UsuariosLoadDynamically";
							cmd.CommandTimeout = 10;
							cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
							cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
							cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
							cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
							cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
							cmd.Parameters.AddWithValue("@Usuarioid", DBNull.Value);
							cmd.Parameters.AddWithValue("@NivelId", DBNull.Value);
							// The group identifier takes the @Grupoid slot, the eighth parameter.
							// Usuarioid and UsuarioPassord are DBNull here, unlike in the other
							// dynamic lookups.
							cmd.Parameters.AddWithValue("@Grupoid", grupoid);
							cmd.Parameters.AddWithValue("@UsuarioNombre", DBNull.Value);
							cmd.Parameters.AddWithValue("@Email", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioSmartID", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioPassord", DBNull.Value);
							cmd.Parameters.AddWithValue("@VencimientoPassword", DBNull.Value);
							cmd.Parameters.AddWithValue("@UsuarioSmtp", DBNull.Value);
							cmd.Parameters.AddWithValue("@PasswordSmtp", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpEnableSsl", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpPuerto", DBNull.Value);
							cmd.Parameters.AddWithValue("@SmtpServer", DBNull.Value);
							dr = cmd.ExecuteReader();
							// Each row becomes a new object added at the end of the list, so the
							// list keeps the order in which the procedure returns the rows.
							while (dr.Read())
							{
								Usuarios usuarios;
								usuarios = new Usuarios();
								if (!Convert.IsDBNull(dr["Generadorid"])) { usuarios.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
								if (!Convert.IsDBNull(dr["Creadopor"])) { usuarios.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
								if (!Convert.IsDBNull(dr["Creadoel"])) { usuarios.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
								if (!Convert.IsDBNull(dr["Modificadopor"])) { usuarios.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
								if (!Convert.IsDBNull(dr["Modificadoel"])) { usuarios.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
								if (!Convert.IsDBNull(dr["Usuarioid"])) { usuarios.Usuarioid = Convert.ToDecimal(dr["Usuarioid"]); }
								if (!Convert.IsDBNull(dr["NivelId"])) { usuarios.NivelId = Convert.ToDecimal(dr["NivelId"]); }
								if (!Convert.IsDBNull(dr["Grupoid"])) { usuarios.Grupoid = Convert.ToDecimal(dr["Grupoid"]); }
								if (!Convert.IsDBNull(dr["UsuarioNombre"])) { usuarios.UsuarioNombre = dr["UsuarioNombre"].ToString(); }
								if (!Convert.IsDBNull(dr["Email"])) { usuarios.Email = dr["Email"].ToString(); }
								if (!Convert.IsDBNull(dr["UsuarioSmartID"])) { usuarios.UsuarioSmartID = dr["UsuarioSmartID"].ToString(); }
								if (!Convert.IsDBNull(dr["UsuarioPassord"])) { usuarios.UsuarioPassord = dr["UsuarioPassord"].ToString(); }
								if (!Convert.IsDBNull(dr["VencimientoPassword"])) { usuarios.VencimientoPassword = Convert.ToDateTime(dr["VencimientoPassword"]); }
								if (!Convert.IsDBNull(dr["UsuarioSmtp"])) { usuarios.UsuarioSmtp = dr["UsuarioSmtp"].ToString(); }
								if (!Convert.IsDBNull(dr["PasswordSmtp"])) { usuarios.PasswordSmtp = dr["PasswordSmtp"].ToString(); }
								if (!Convert.IsDBNull(dr["SmtpEnableSsl"])) { usuarios.SmtpEnableSsl = Convert.ToInt32(dr["SmtpEnableSsl"]); }
								if (!Convert.IsDBNull(dr["SmtpPuerto"])) { usuarios.SmtpPuerto = Convert.ToInt32(dr["SmtpPuerto"]); }
								if (!Convert.IsDBNull(dr["SmtpServer"])) { usuarios.SmtpServer = dr["SmtpServer"].ToString(); }
								lista.Add(usuarios);
							}
							// An empty list means the group exists in the query but has no
							// matching users, or that no such group matched. Both cases look the
							// same to the caller.
							return lista;
						}
					}
				}
				catch (System.Exception ex)
				{
					MyLog.getLog().Error("Error:" + ex.Message);
					// The dialog title names SelectByUsuarios, not the group lookup. Only the log
					// timing and context can tell which method failed.
					System.Windows.Forms.MessageBox.Show(ex.Message, "UsuariosDA->SelectByUsuarios");
					return null;
				}
				finally
				{
					if (dr != null) dr.Close();
				}
			}
			catch (System.Exception ex)
			{
				// Reached only when the inner catch or finally throws. It logs and returns null
				// without a dialog.
				MyLog.getLog().Error("Error:" + ex.Message);
				return null;
			}
		}

	}
}
