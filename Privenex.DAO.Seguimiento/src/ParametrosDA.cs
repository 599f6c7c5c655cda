/*
 * Reads and writes the Parametros settings table on SQL Server, through stored procedures for
 * insert, update, delete and row loads and through fixed SELECT statements for single columns of
 * the row with Id 1. Most methods open their own connection from Configuracion.Connection in a
 * using block, run one command with a ninety-second timeout and map results by column name into
 * Parametros objects. Their catch blocks log the message through MyLog, show it in a message box
 * and return a fallback such as -1, null or 0, so callers see failures only as those values. The
 * static Parametro property caches the row with Id 1 after the first successful load,
 * ReloadParamentros refreshes that cache, and the get helpers read the table directly without
 * touching it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento
{
   /// <summary>
   /// Holds no instance state; the only shared data is the cached _parametro, and the other methods
   /// each build their own connection and command, so they can be called in any order and depend on
   /// one another only through that cache and through ParametrosLasyLoadById calling getCampoInt32.
   /// </summary>
   public static class ParametrosDA
   {
      /// <summary>
      /// Process-wide cache of the settings row with Id 1. It stays null until the first read of
      /// Parametro and is replaced only by ReloadParamentros.
      /// </summary>
      private static Parametros _parametro = null;

      #region METODOS_TEST

      #region INSERT

      /// <summary>
      /// Inserts a settings row through proc_ParametrosInsert, sending every property as a
      /// parameter named after it. The result is the procedure's RETURN value, or -1 when that
      /// value is positive or an exception is caught.
      /// </summary>
      public static int ParametrosInsert(Parametros parametros)
      {
         // One try covers connection, parameter building and execution, so an error in any of them
         // ends in the catch below instead of travelling up to the caller.
         try
         {
            // The using block disposes the connection on every exit path, including the returns
            // inside it and thrown exceptions, so the connection does not outlive the call.
            using (SqlConnection sqlConnection = Configuracion.Connection)
            {
               // The nested using blocks unwind from the inside out, so the command is disposed
               // before the connection it uses.
               using (SqlCommand DataCommand = new SqlCommand())
               {
                  // The connection is opened before the command is set up; an unreachable server
                  // or a rejected login fails here, before any parameter is built.
                  sqlConnection.Open();
                  DataCommand.Connection = sqlConnection;
				  // With CommandType.StoredProcedure, CommandText is taken as the procedure name
				  // and parameters are bound by name, so the order of the AddWithValue calls does
				  // not matter but every name must match the procedure's declaration.
				  DataCommand.CommandType = CommandType.StoredProcedure;
				  DataCommand.CommandText = "proc_ParametrosInsert";
				  // Ninety-second limit on the stored procedure call before SqlClient raises a
				  // timeout, which the catch block turns into -1.
				  DataCommand.CommandTimeout = 90;

                  // Each parameter name must match the procedure's parameter list. AddWithValue
                  // infers the SQL type from the runtime value of the property.
                  DataCommand.Parameters.AddWithValue("@Id", parametros.Id);
				  DataCommand.Parameters.AddWithValue("@EmailFrom", parametros.EmailFrom);
				  DataCommand.Parameters.AddWithValue("@EmailAsunto", parametros.EmailAsunto);
				  DataCommand.Parameters.AddWithValue("@SmtpServer", parametros.SmtpServer);
				  DataCommand.Parameters.AddWithValue("@SmtpUsuario", parametros.SmtpUsuario);
				  // The password goes out as an ordinary string parameter, like the other text
				  // fields, and the read methods return it exactly as it was stored.
				  DataCommand.Parameters.AddWithValue("@SmtpPasword", parametros.SmtpPasword);
				  DataCommand.Parameters.AddWithValue("@SmtpEnableSsl", parametros.SmtpEnableSsl);
				  // AddWithValue derives the decimal parameter's precision and scale from the
				  // value itself, so 1234.5 goes out with precision 5 and scale 1, and the server
				  // then converts it to the column's declared type.
				  DataCommand.Parameters.AddWithValue("@TipoDeCambio", parametros.TipoDeCambio);
				  DataCommand.Parameters.AddWithValue("@EnviarNotificaciones", parametros.EnviarNotificaciones);
				  DataCommand.Parameters.AddWithValue("@MailsNotificaciones", parametros.MailsNotificaciones);
				  DataCommand.Parameters.AddWithValue("@MaxSizeAdjuntos", parametros.MaxSizeAdjuntos);
				  DataCommand.Parameters.AddWithValue("@ProcesoRetEnable", parametros.ProcesoRetEnable);
				  // Connection strings are stored as plain text in the row and sent through as
				  // they are; nothing here validates them or opens a connection with them.
				  DataCommand.Parameters.AddWithValue("@ConnectionStringProcesoRet", parametros.ConnectionStringProcesoRet);
				  DataCommand.Parameters.AddWithValue("@ContableEnable", parametros.ContableEnable);
				  DataCommand.Parameters.AddWithValue("@ConnectionStringContable", parametros.ConnectionStringContable);
				  DataCommand.Parameters.AddWithValue("@ZaltanoEnable", parametros.ZaltanoEnable);
				  DataCommand.Parameters.AddWithValue("@ConnectionStringZaltano", parametros.ConnectionStringZaltano);
				  DataCommand.Parameters.AddWithValue("@AutoArchivoEnable", parametros.AutoArchivoEnable);
				  DataCommand.Parameters.AddWithValue("@ConnectionStringAutoArchivo", parametros.ConnectionStringAutoArchivo);
				  DataCommand.Parameters.AddWithValue("@DocumentosEnable", parametros.DocumentosEnable);
				  DataCommand.Parameters.AddWithValue("@PathDocumentos", parametros.PathDocumentos);
				  DataCommand.Parameters.AddWithValue("@ClickOnceEnable", parametros.ClickOnceEnable);
				  DataCommand.Parameters.AddWithValue("@UsarBloqueosEnable", parametros.UsarBloqueosEnable);
				  DataCommand.Parameters.AddWithValue("@NroCliente", parametros.NroCliente);
				  DataCommand.Parameters.AddWithValue("@IsDebug", parametros.IsDebug);
				  DataCommand.Parameters.AddWithValue("@UsarUnicaCuentaEmail", parametros.UsarUnicaCuentaEmail);
				  // The report colours travel as integers, and the read methods convert them back
				  // with Convert.ToInt32, so any colour encoding a caller chooses has to fit into
				  // an int.
				  DataCommand.Parameters.AddWithValue("@ReporteHeadColor", parametros.ReporteHeadColor);
				  DataCommand.Parameters.AddWithValue("@ReporteCol1Color", parametros.ReporteCol1Color);
				  DataCommand.Parameters.AddWithValue("@ReporteCol2Color", parametros.ReporteCol2Color);
				  DataCommand.Parameters.AddWithValue("@VencimientoTareasPorUsuarios", parametros.VencimientoTareasPorUsuarios);
				  DataCommand.Parameters.AddWithValue("@SmtpPuerto", parametros.SmtpPuerto);
				  DataCommand.Parameters.AddWithValue("@TimerTareasSegundos", parametros.TimerTareasSegundos);
				  DataCommand.Parameters.AddWithValue("@UnicoInternoParaGrupoOperaciones", parametros.UnicoInternoParaGrupoOperaciones);
				  DataCommand.Parameters.AddWithValue("@UsarTareaSvcVencimiento", parametros.UsarTareaSvcVencimiento);
				  DataCommand.Parameters.AddWithValue("@EmailFromSvcVencimiento", parametros.EmailFromSvcVencimiento);
				  DataCommand.Parameters.AddWithValue("@EmailAsuntoSvcVencimiento", parametros.EmailAsuntoSvcVencimiento);
				  DataCommand.Parameters.AddWithValue("@SmtpServerSvcVencimiento", parametros.SmtpServerSvcVencimiento);
				  DataCommand.Parameters.AddWithValue("@SmtpUsuarioSvcVencimiento", parametros.SmtpUsuarioSvcVencimiento);
				  DataCommand.Parameters.AddWithValue("@SmtpPaswordSvcVencimiento", parametros.SmtpPaswordSvcVencimiento);
				  DataCommand.Parameters.AddWithValue("@SmtpPuertoSvcVencimiento", parametros.SmtpPuertoSvcVencimiento);
				  DataCommand.Parameters.AddWithValue("@SmtpEnableSslSvcVencimiento", parametros.SmtpEnableSslSvcVencimiento);
				  DataCommand.Parameters.AddWithValue("@UsarCuentaMailTareasSvcVencimiento", parametros.UsarCuentaMailTareasSvcVencimiento);
				  DataCommand.Parameters.AddWithValue("@EnableServicio", parametros.EnableServicio);
				  DataCommand.Parameters.AddWithValue("@SendAlertaResumenMails", parametros.SendAlertaResumenMails);
				  DataCommand.Parameters.AddWithValue("@SendAlertaTareasMails", parametros.SendAlertaTareasMails);
				  // Stored as a single integer; how days of the week are packed into it is not
				  // decided in this class, which only stores and returns the number.
				  DataCommand.Parameters.AddWithValue("@ResumenDiasDeLaSemana", parametros.ResumenDiasDeLaSemana);
				  DataCommand.Parameters.AddWithValue("@ResumenHoras", parametros.ResumenHoras);
				  DataCommand.Parameters.AddWithValue("@LLevarContadorCarpetas", parametros.LLevarContadorCarpetas);
				  DataCommand.Parameters.AddWithValue("@ObtieneCaratulaMaria", parametros.ObtieneCaratulaMaria);
				  DataCommand.Parameters.AddWithValue("@CopiarDatosPadre", parametros.CopiarDatosPadre);
				  DataCommand.Parameters.AddWithValue("@LabelCrearDefinitiva", parametros.LabelCrearDefinitiva);
				  DataCommand.Parameters.AddWithValue("@TraerAutomaticamenteCaratulaSIM", parametros.TraerAutomaticamenteCaratulaSIM);
				  // A parameter whose Value is null is treated by SqlClient as not supplied, which
				  // makes the call fail for a procedure parameter without a default; replacing
				  // null with DBNull.Value sends an explicit SQL NULL instead.
				  foreach (SqlParameter p in DataCommand.Parameters)
				  {
				     // Only null is replaced; zero values and empty text are sent as they are. The
				     // loop runs before @Return is added, so that parameter is not touched.
				     if (p.Value == null) p.Value = DBNull.Value;
				  }
				  // The procedure's RETURN value is only available through a parameter whose
				  // direction is ReturnValue. It is read after ExecuteNonQuery has completed.
				  SqlParameter returnParameter = DataCommand.Parameters.Add("@Return", SqlDbType.Int);
                  returnParameter.Direction = ParameterDirection.ReturnValue;
                  // The affected-row count returned here is ignored; only the RETURN value decides
                  // the result. An error the procedure raises with high enough severity arrives as
                  // a SqlException and goes to the catch.
                  DataCommand.ExecuteNonQuery();

                  // Any positive RETURN value is logged and reported as -1. Zero or a negative
                  // value is passed back unchanged.
                  if (Convert.ToInt32(returnParameter.Value) > 0)
                  {
                     MyLog.getLog().Error("Error");
                     // This is the same value the catch returns, so a caller cannot tell a
                     // positive RETURN code from a thrown exception.
                     return -1;
                  }

                  // Worked cases: a RETURN of 0 yields 0 and a RETURN of -3 yields -3. A SQL
                  // Server procedure that ends without an explicit RETURN gives 0.
                  return Convert.ToInt32(returnParameter.Value);
               }
            }
         }
         catch (Exception ex)
         {
            // Writing the log entry before showing the modal box means the entry exists even while
            // the dialog waits for the user.
            MyLog.getLog().Error("Error:" + ex.Message);
            // The data layer shows the message box itself, so callers must run where a modal
            // dialog can be displayed.
            MessageBox.Show(ex.Message, "ParametrosDA->ParametrosInsert");
            // After the dialog is closed the caller gets -1, whatever kind of exception occurred.
            return -1;
         }
      }
      #endregion

      #region UPDATE

      /// <summary>
      /// Updates the settings row identified by parametros.Id with every field. It returns the
      /// affected row count reported by ExecuteNonQuery, or -1 after a caught exception.
      /// </summary>
      public static int ParametrosUpDate(Parametros parametros)
      {
         // As in the insert, every step from opening to execution sits inside one try, so failures
         // end as -1.
         try
         {
            using (SqlConnection sqlConnection = Configuracion.Connection)
            {
               using (SqlCommand DataCommand = new SqlCommand())
               {
                  // Opening before configuring the command means connection errors surface first,
                  // before any parameter work.
                  sqlConnection.Open();
                  DataCommand.Connection = sqlConnection;
                  DataCommand.CommandType = CommandType.StoredProcedure;
                  // No ReturnValue parameter is registered for this procedure, so anything it
                  // RETURNs is discarded and only the affected-row count reaches the caller.
                  DataCommand.CommandText = "proc_ParametrosUpdate";
                  // Same ninety-second limit as the other calls; a timeout raises SqlException and
                  // ends in the catch.
                  DataCommand.CommandTimeout = 90;

                  // The Id parameter selects the row, and the remaining parameters mirror the
                  // insert list one to one. Keep both lists in step with the table.
                  DataCommand.Parameters.AddWithValue("@Id", parametros.Id);
				  DataCommand.Parameters.AddWithValue("@EmailFrom", parametros.EmailFrom);
				  DataCommand.Parameters.AddWithValue("@EmailAsunto", parametros.EmailAsunto);
				  DataCommand.Parameters.AddWithValue("@SmtpServer", parametros.SmtpServer);
				  DataCommand.Parameters.AddWithValue("@SmtpUsuario", parametros.SmtpUsuario);
				  DataCommand.Parameters.AddWithValue("@SmtpPasword", parametros.SmtpPasword);
				  DataCommand.Parameters.AddWithValue("@SmtpEnableSsl", parametros.SmtpEnableSsl);
				  // TipoDeCambio goes out as decimal, matching the Convert.ToDecimal used when the
				  // column is read back.
				  DataCommand.Parameters.AddWithValue("@TipoDeCambio", parametros.TipoDeCambio);
				  DataCommand.Parameters.AddWithValue("@EnviarNotificaciones", parametros.EnviarNotificaciones);
				  DataCommand.Parameters.AddWithValue("@MailsNotificaciones", parametros.MailsNotificaciones);
				  DataCommand.Parameters.AddWithValue("@MaxSizeAdjuntos", parametros.MaxSizeAdjuntos);
				  DataCommand.Parameters.AddWithValue("@ProcesoRetEnable", parametros.ProcesoRetEnable);
				  DataCommand.Parameters.AddWithValue("@ConnectionStringProcesoRet", parametros.ConnectionStringProcesoRet);
				  DataCommand.Parameters.AddWithValue("@ContableEnable", parametros.ContableEnable);
				  DataCommand.Parameters.AddWithValue("@ConnectionStringContable", parametros.ConnectionStringContable);
				  DataCommand.Parameters.AddWithValue("@ZaltanoEnable", parametros.ZaltanoEnable);
				  DataCommand.Parameters.AddWithValue("@ConnectionStringZaltano", parametros.ConnectionStringZaltano);
				  DataCommand.Parameters.AddWithValue("@AutoArchivoEnable", parametros.AutoArchivoEnable);
				  DataCommand.Parameters.AddWithValue("@ConnectionStringAutoArchivo", parametros.ConnectionStringAutoArchivo);
				  DataCommand.Parameters.AddWithValue("@DocumentosEnable", parametros.DocumentosEnable);
				  DataCommand.Parameters.AddWithValue("@PathDocumentos", parametros.PathDocumentos);
				  DataCommand.Parameters.AddWithValue("@ClickOnceEnable", parametros.ClickOnceEnable);
				  DataCommand.Parameters.AddWithValue("@UsarBloqueosEnable", parametros.UsarBloqueosEnable);
				  // Each integer field is sent with the SQL type AddWithValue infers from the
				  // property's .NET type, so changing a property's type also changes the parameter
				  // type the procedure receives.
				  DataCommand.Parameters.AddWithValue("@NroCliente", parametros.NroCliente);
				  DataCommand.Parameters.AddWithValue("@IsDebug", parametros.IsDebug);
				  DataCommand.Parameters.AddWithValue("@UsarUnicaCuentaEmail", parametros.UsarUnicaCuentaEmail);
				  DataCommand.Parameters.AddWithValue("@ReporteHeadColor", parametros.ReporteHeadColor);
				  DataCommand.Parameters.AddWithValue("@ReporteCol1Color", parametros.ReporteCol1Color);
				  DataCommand.Parameters.AddWithValue("@ReporteCol2Color", parametros.ReporteCol2Color);
				  DataCommand.Parameters.AddWithValue("@VencimientoTareasPorUsuarios", parametros.VencimientoTareasPorUsuarios);
				  DataCommand.Parameters.AddWithValue("@SmtpPuerto", parametros.SmtpPuerto);
				  DataCommand.Parameters.AddWithValue("@TimerTareasSegundos", parametros.TimerTareasSegundos);
				  DataCommand.Parameters.AddWithValue("@UnicoInternoParaGrupoOperaciones", parametros.UnicoInternoParaGrupoOperaciones);
				  DataCommand.Parameters.AddWithValue("@UsarTareaSvcVencimiento", parametros.UsarTareaSvcVencimiento);
				  DataCommand.Parameters.AddWithValue("@EmailFromSvcVencimiento", parametros.EmailFromSvcVencimiento);
				  DataCommand.Parameters.AddWithValue("@EmailAsuntoSvcVencimiento", parametros.EmailAsuntoSvcVencimiento);
				  DataCommand.Parameters.AddWithValue("@SmtpServerSvcVencimiento", parametros.SmtpServerSvcVencimiento);
				  DataCommand.Parameters.AddWithValue("@SmtpUsuarioSvcVencimiento", parametros.SmtpUsuarioSvcVencimiento);
				  DataCommand.Parameters.AddWithValue("@SmtpPaswordSvcVencimiento", parametros.SmtpPaswordSvcVencimiento);
				  DataCommand.Parameters.AddWithValue("@SmtpPuertoSvcVencimiento", parametros.SmtpPuertoSvcVencimiento);
				  DataCommand.Parameters.AddWithValue("@SmtpEnableSslSvcVencimiento", parametros.SmtpEnableSslSvcVencimiento);
				  DataCommand.Parameters.AddWithValue("@UsarCuentaMailTareasSvcVencimiento", parametros.UsarCuentaMailTareasSvcVencimiento);
				  DataCommand.Parameters.AddWithValue("@EnableServicio", parametros.EnableServicio);
				  DataCommand.Parameters.AddWithValue("@SendAlertaResumenMails", parametros.SendAlertaResumenMails);
				  DataCommand.Parameters.AddWithValue("@SendAlertaTareasMails", parametros.SendAlertaTareasMails);
				  DataCommand.Parameters.AddWithValue("@ResumenDiasDeLaSemana", parametros.ResumenDiasDeLaSemana);
				  DataCommand.Parameters.AddWithValue("@ResumenHoras", parametros.ResumenHoras);
				  DataCommand.Parameters.AddWithValue("@LLevarContadorCarpetas", parametros.LLevarContadorCarpetas);
				  DataCommand.Parameters.AddWithValue("@ObtieneCaratulaMaria", parametros.ObtieneCaratulaMaria);
				  DataCommand.Parameters.AddWithValue("@CopiarDatosPadre", parametros.CopiarDatosPadre);
				  DataCommand.Parameters.AddWithValue("@LabelCrearDefinitiva", parametros.LabelCrearDefinitiva);
				  DataCommand.Parameters.AddWithValue("@TraerAutomaticamenteCaratulaSIM", parametros.TraerAutomaticamenteCaratulaSIM);
				  // The same null-to-DBNull pass as in the insert; it has to come after the last
				  // AddWithValue so that every parameter is covered.
				  foreach (SqlParameter p in DataCommand.Parameters)
				  {
				     if (p.Value == null) p.Value = DBNull.Value;
				  }
				  // 0 means no row had this Id. With SET NOCOUNT ON inside the procedure SqlClient
				  // reports -1 instead, which matches the failure value of the catch.
				  return DataCommand.ExecuteNonQuery();
               }
            }

         }
         catch (Exception ex)
         {
            // The message text is logged before the blocking dialog appears.
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "ParametrosDA->ParametrosUpDate");
            // -1 reports the failure once the dialog has been closed.
            return -1;
         }
      }
      #endregion

      #region SELECT_LIST

      /// <summary>
      /// Always returns null, whatever the arguments.
      /// </summary>
      public static List<Parametros> SelectBy(int id1, int id2)
      {
         return null;
      }

      /// <summary>
      /// Loads every settings row through proc_ParametrosLoadAll. An empty list means no rows; null
      /// means an exception was caught and shown.
      /// </summary>
      public static List<Parametros> SelectAll()
      {
         // Declared before the try so the finally block can close it; it stays null when the
         // failure happens before ExecuteReader returns.
         SqlDataReader sqlDr = null;

         try
         {
            using (SqlConnection sqlConnection = Configuracion.Connection)
            {
               using (SqlCommand DataCommand = new SqlCommand())
               {
                  // Opening the connection before building the list means a connection error
                  // returns null, not an empty list.
                  sqlConnection.Open();

                  // Created before the query runs, so a procedure that returns no rows yields this
                  // list empty rather than null.
                  List<Parametros> parametross = new List<Parametros>();

                  DataCommand.Connection = sqlConnection;
                  DataCommand.CommandType = CommandType.StoredProcedure;
                  // The procedure takes no parameters; whatever rows it returns define the result,
                  // and its columns must cover every name mapped below.
                  DataCommand.CommandText = "proc_ParametrosLoadAll";
                  DataCommand.CommandTimeout = 90;

                  // The reader streams the first result set forward only; each row is mapped as it
                  // is read, so nothing is buffered beyond the list being built.
                  sqlDr = DataCommand.ExecuteReader();

                  // Every column named below must be present in the result set. A missing one
                  // throws from the indexer, and the whole call then returns null.
                  while (sqlDr.Read())
                  {
                     // A fresh object per row keeps rows independent; each one starts from the
                     // property defaults that NULL columns leave in place.
                     Parametros parametros = new Parametros();
                     // A NULL column leaves the property at its default value, so NULL and the
                     // default cannot be told apart afterwards.
                     if (!Convert.IsDBNull(sqlDr["Id"]))
                     {
                        // Convert.ToInt32 accepts any numeric column that fits an int; a bigint
                        // holding 2147483648 throws OverflowException, and the whole call then
                        // returns null instead of a partial list.
                        parametros.Id = Convert.ToInt32(sqlDr["Id"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["EmailFrom"]))
                     {
                        // On a text column ToString returns the stored string unchanged, trailing
                        // spaces of fixed-width columns included.
                        parametros.EmailFrom = sqlDr["EmailFrom"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["EmailAsunto"]))
                     {
                        parametros.EmailAsunto = sqlDr["EmailAsunto"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpServer"]))
                     {
                        parametros.SmtpServer = sqlDr["SmtpServer"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpUsuario"]))
                     {
                        parametros.SmtpUsuario = sqlDr["SmtpUsuario"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpPasword"]))
                     {
                        // The password is read back as plain text, exactly as stored.
                        parametros.SmtpPasword = sqlDr["SmtpPasword"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpEnableSsl"]))
                     {
                        // Flags such as this are stored and read as integers rather than booleans.
                        parametros.SmtpEnableSsl = Convert.ToInt32(sqlDr["SmtpEnableSsl"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["TipoDeCambio"]))
                     {
                        // The exchange rate is read as decimal to keep the database's exact value.
                        parametros.TipoDeCambio = Convert.ToDecimal(sqlDr["TipoDeCambio"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["EnviarNotificaciones"]))
                     {
                        // Like the other integer flags, the value is kept as the number stored;
                        // nothing here maps it to true or false, so a 2 stays 2.
                        parametros.EnviarNotificaciones = Convert.ToInt32(sqlDr["EnviarNotificaciones"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["MailsNotificaciones"]))
                     {
                        parametros.MailsNotificaciones = sqlDr["MailsNotificaciones"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["MaxSizeAdjuntos"]))
                     {
                        // The size limit is read as a bare integer; its unit is whatever the
                        // writers of the column use.
                        parametros.MaxSizeAdjuntos = Convert.ToInt32(sqlDr["MaxSizeAdjuntos"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ProcesoRetEnable"]))
                     {
                        parametros.ProcesoRetEnable = Convert.ToInt32(sqlDr["ProcesoRetEnable"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ConnectionStringProcesoRet"]))
                     {
                        // Connection strings are copied as text only; no connection is made with
                        // them here.
                        parametros.ConnectionStringProcesoRet = sqlDr["ConnectionStringProcesoRet"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["ContableEnable"]))
                     {
                        parametros.ContableEnable = Convert.ToInt32(sqlDr["ContableEnable"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ConnectionStringContable"]))
                     {
                        parametros.ConnectionStringContable = sqlDr["ConnectionStringContable"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["ZaltanoEnable"]))
                     {
                        parametros.ZaltanoEnable = Convert.ToInt32(sqlDr["ZaltanoEnable"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ConnectionStringZaltano"]))
                     {
                        parametros.ConnectionStringZaltano = sqlDr["ConnectionStringZaltano"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["AutoArchivoEnable"]))
                     {
                        parametros.AutoArchivoEnable = Convert.ToInt32(sqlDr["AutoArchivoEnable"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ConnectionStringAutoArchivo"]))
                     {
                        parametros.ConnectionStringAutoArchivo = sqlDr["ConnectionStringAutoArchivo"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["DocumentosEnable"]))
                     {
                        parametros.DocumentosEnable = Convert.ToInt32(sqlDr["DocumentosEnable"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["PathDocumentos"]))
                     {
                        parametros.PathDocumentos = sqlDr["PathDocumentos"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["ClickOnceEnable"]))
                     {
                        parametros.ClickOnceEnable = Convert.ToInt32(sqlDr["ClickOnceEnable"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["UsarBloqueosEnable"]))
                     {
                        parametros.UsarBloqueosEnable = Convert.ToInt32(sqlDr["UsarBloqueosEnable"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["NroCliente"]))
                     {
                        parametros.NroCliente = Convert.ToInt32(sqlDr["NroCliente"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["IsDebug"]))
                     {
                        parametros.IsDebug = Convert.ToInt32(sqlDr["IsDebug"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["UsarUnicaCuentaEmail"]))
                     {
                        parametros.UsarUnicaCuentaEmail = Convert.ToInt32(sqlDr["UsarUnicaCuentaEmail"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ReporteHeadColor"]))
                     {
                        // Colours come back as raw integers; turning them into colour values is
                        // left to the callers.
                        parametros.ReporteHeadColor = Convert.ToInt32(sqlDr["ReporteHeadColor"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ReporteCol1Color"]))
                     {
                        parametros.ReporteCol1Color = Convert.ToInt32(sqlDr["ReporteCol1Color"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ReporteCol2Color"]))
                     {
                        parametros.ReporteCol2Color = Convert.ToInt32(sqlDr["ReporteCol2Color"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["VencimientoTareasPorUsuarios"]))
                     {
                        parametros.VencimientoTareasPorUsuarios = Convert.ToInt32(sqlDr["VencimientoTareasPorUsuarios"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpPuerto"]))
                     {
                        // A NULL port leaves the property at its default, which callers cannot
                        // tell apart from a port stored with that value.
                        parametros.SmtpPuerto = Convert.ToInt32(sqlDr["SmtpPuerto"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["TimerTareasSegundos"]))
                     {
                        // The interval is taken as it is, with no range check, so zero or negative
                        // numbers reach callers unchanged.
                        parametros.TimerTareasSegundos = Convert.ToInt32(sqlDr["TimerTareasSegundos"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["UnicoInternoParaGrupoOperaciones"]))
                     {
                        parametros.UnicoInternoParaGrupoOperaciones = Convert.ToInt32(sqlDr["UnicoInternoParaGrupoOperaciones"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["UsarTareaSvcVencimiento"]))
                     {
                        parametros.UsarTareaSvcVencimiento = Convert.ToInt32(sqlDr["UsarTareaSvcVencimiento"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["EmailFromSvcVencimiento"]))
                     {
                        // The second set of mail settings is mapped the same way as the first,
                        // column for column.
                        parametros.EmailFromSvcVencimiento = sqlDr["EmailFromSvcVencimiento"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["EmailAsuntoSvcVencimiento"]))
                     {
                        parametros.EmailAsuntoSvcVencimiento = sqlDr["EmailAsuntoSvcVencimiento"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpServerSvcVencimiento"]))
                     {
                        parametros.SmtpServerSvcVencimiento = sqlDr["SmtpServerSvcVencimiento"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpUsuarioSvcVencimiento"]))
                     {
                        parametros.SmtpUsuarioSvcVencimiento = sqlDr["SmtpUsuarioSvcVencimiento"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpPaswordSvcVencimiento"]))
                     {
                        parametros.SmtpPaswordSvcVencimiento = sqlDr["SmtpPaswordSvcVencimiento"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpPuertoSvcVencimiento"]))
                     {
                        parametros.SmtpPuertoSvcVencimiento = Convert.ToInt32(sqlDr["SmtpPuertoSvcVencimiento"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpEnableSslSvcVencimiento"]))
                     {
                        parametros.SmtpEnableSslSvcVencimiento = Convert.ToInt32(sqlDr["SmtpEnableSslSvcVencimiento"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["UsarCuentaMailTareasSvcVencimiento"]))
                     {
                        parametros.UsarCuentaMailTareasSvcVencimiento = Convert.ToInt32(sqlDr["UsarCuentaMailTareasSvcVencimiento"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["EnableServicio"]))
                     {
                        parametros.EnableServicio = Convert.ToInt32(sqlDr["EnableServicio"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["SendAlertaResumenMails"]))
                     {
                        parametros.SendAlertaResumenMails = Convert.ToInt32(sqlDr["SendAlertaResumenMails"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["SendAlertaTareasMails"]))
                     {
                        parametros.SendAlertaTareasMails = Convert.ToInt32(sqlDr["SendAlertaTareasMails"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ResumenDiasDeLaSemana"]))
                     {
                        // Read back as the same single integer that the insert and update send.
                        parametros.ResumenDiasDeLaSemana = Convert.ToInt32(sqlDr["ResumenDiasDeLaSemana"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ResumenHoras"]))
                     {
                        // Hours are kept as text, so their format is whatever the column holds.
                        parametros.ResumenHoras = sqlDr["ResumenHoras"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["LLevarContadorCarpetas"]))
                     {
                        parametros.LLevarContadorCarpetas = Convert.ToInt32(sqlDr["LLevarContadorCarpetas"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ObtieneCaratulaMaria"]))
                     {
                        parametros.ObtieneCaratulaMaria = Convert.ToInt32(sqlDr["ObtieneCaratulaMaria"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["CopiarDatosPadre"]))
                     {
                        parametros.CopiarDatosPadre = Convert.ToInt32(sqlDr["CopiarDatosPadre"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["LabelCrearDefinitiva"]))
                     {
                        // Label text is taken verbatim from the column.
                        parametros.LabelCrearDefinitiva = sqlDr["LabelCrearDefinitiva"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["TraerAutomaticamenteCaratulaSIM"]))
                     {
                        parametros.TraerAutomaticamenteCaratulaSIM = Convert.ToInt32(sqlDr["TraerAutomaticamenteCaratulaSIM"]);
                     }

                     // Rows are appended in the order the procedure returns them; no sorting or
                     // duplicate check happens here, so two rows with the same Id both appear.
                     parametross.Add(parametros);
                  }

                  // Returning from inside the using blocks disposes the command and the connection
                  // first; the finally below runs after that.
                  return parametross;
               }
            }

         }
         catch (Exception ex)
         {
            // Any exception, including a missing column or an overflow in one field, lands here
            // and discards every row already mapped.
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "ParametrosDA->SelectAll");
            // null signals failure; a caller that iterates the result without checking for null
            // would throw NullReferenceException.
            return null;
         }
         finally
         {
            // The reader is closed even when mapping throws part way through a row.
            if (sqlDr != null)
            {
               sqlDr.Close();
            }
         }
      }
      #endregion

      #region DELETE
      /// <summary>
      /// Deletes by Id through proc_ParametrosDelete. It returns the affected row count reported by
      /// ExecuteNonQuery, or -1 after a caught exception.
      /// </summary>
      public static int ParametrosDeleteById(int id)
      {
         // Opening, execution and disposal all happen inside this try, and any failure among them
         // returns -1.
         try
         {
            using (SqlConnection sqlConnection = Configuracion.Connection)
            {
               using (SqlCommand DataCommand = new SqlCommand())
               {
                  sqlConnection.Open();
                  DataCommand.Connection = sqlConnection;
                  DataCommand.CommandType = CommandType.StoredProcedure;
                  // The procedure receives only @Id; whether it removes one row or more depends on
                  // the table, and the count returned below shows which.
                  DataCommand.CommandText = "proc_ParametrosDelete";
                  DataCommand.CommandTimeout = 90;
                  // AddWithValue infers SQL int from the C# int argument.
                  DataCommand.Parameters.AddWithValue("@Id", id);

                  // 0 means no row had this Id and is not treated as an error, so no message is
                  // shown. A SET NOCOUNT ON inside the procedure makes this -1, the same value as
                  // the catch.
                  return DataCommand.ExecuteNonQuery();

               }
            }
         }
         catch (Exception ex)
         {
            // The message is logged before the dialog blocks.
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "ParametrosDA->ParametrosDeleteById");
            return -1;
         }
      }
      #endregion

      #region SELECT_INSTANCE

      /// <summary>
      /// Loads one row by primary key. Null means either no matching row or a caught exception.
      /// </summary>
      public static Parametros ParametrosSelectById(int id)
      {
         // Kept outside the try so the finally can close it whichever path the method takes.
         SqlDataReader sqlDr = null;

         try
         {
            using (SqlConnection sqlConnection = Configuracion.Connection)
            {
               using (SqlCommand DataCommand = new SqlCommand())
               {
                  sqlConnection.Open();
                  DataCommand.Connection = sqlConnection;
                  DataCommand.CommandType = CommandType.StoredProcedure;
                  // ExistById calls the same procedure, so both methods agree on what counts as an
                  // existing row.
                  DataCommand.CommandText = "proc_ParametrosLoadByPrimaryKey";
                  DataCommand.CommandTimeout = 90;
                  // Every column mapped below must be in the procedure's result; the first one
                  // that is absent throws and the method returns null.
                  DataCommand.Parameters.AddWithValue("@Id", id);


                  // Opens a forward-only reader over the procedure's first result set.
                  sqlDr = DataCommand.ExecuteReader();

                  // Only the first row returned is mapped. Any further rows are ignored.
                  if (sqlDr.Read())
                  {
                     // The object is created only after Read succeeds; columns that are NULL keep
                     // the property defaults.
                     Parametros parametros = new Parametros();

                     if (!Convert.IsDBNull(sqlDr["Id"]))
                     {
                        // The Id is taken from the returned row rather than copied from the
                        // argument.
                        parametros.Id = Convert.ToInt32(sqlDr["Id"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["EmailFrom"]))
                     {
                        parametros.EmailFrom = sqlDr["EmailFrom"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["EmailAsunto"]))
                     {
                        parametros.EmailAsunto = sqlDr["EmailAsunto"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpServer"]))
                     {
                        parametros.SmtpServer = sqlDr["SmtpServer"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpUsuario"]))
                     {
                        parametros.SmtpUsuario = sqlDr["SmtpUsuario"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpPasword"]))
                     {
                        parametros.SmtpPasword = sqlDr["SmtpPasword"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpEnableSsl"]))
                     {
                        parametros.SmtpEnableSsl = Convert.ToInt32(sqlDr["SmtpEnableSsl"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["TipoDeCambio"]))
                     {
                        // The exchange rate keeps its decimal form, as in SelectAll.
                        parametros.TipoDeCambio = Convert.ToDecimal(sqlDr["TipoDeCambio"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["EnviarNotificaciones"]))
                     {
                        parametros.EnviarNotificaciones = Convert.ToInt32(sqlDr["EnviarNotificaciones"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["MailsNotificaciones"]))
                     {
                        parametros.MailsNotificaciones = sqlDr["MailsNotificaciones"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["MaxSizeAdjuntos"]))
                     {
                        parametros.MaxSizeAdjuntos = Convert.ToInt32(sqlDr["MaxSizeAdjuntos"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ProcesoRetEnable"]))
                     {
                        parametros.ProcesoRetEnable = Convert.ToInt32(sqlDr["ProcesoRetEnable"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ConnectionStringProcesoRet"]))
                     {
                        parametros.ConnectionStringProcesoRet = sqlDr["ConnectionStringProcesoRet"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["ContableEnable"]))
                     {
                        parametros.ContableEnable = Convert.ToInt32(sqlDr["ContableEnable"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ConnectionStringContable"]))
                     {
                        parametros.ConnectionStringContable = sqlDr["ConnectionStringContable"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["ZaltanoEnable"]))
                     {
                        parametros.ZaltanoEnable = Convert.ToInt32(sqlDr["ZaltanoEnable"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ConnectionStringZaltano"]))
                     {
                        parametros.ConnectionStringZaltano = sqlDr["ConnectionStringZaltano"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["AutoArchivoEnable"]))
                     {
                        parametros.AutoArchivoEnable = Convert.ToInt32(sqlDr["AutoArchivoEnable"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ConnectionStringAutoArchivo"]))
                     {
                        parametros.ConnectionStringAutoArchivo = sqlDr["ConnectionStringAutoArchivo"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["DocumentosEnable"]))
                     {
                        parametros.DocumentosEnable = Convert.ToInt32(sqlDr["DocumentosEnable"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["PathDocumentos"]))
                     {
                        parametros.PathDocumentos = sqlDr["PathDocumentos"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["ClickOnceEnable"]))
                     {
                        parametros.ClickOnceEnable = Convert.ToInt32(sqlDr["ClickOnceEnable"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["UsarBloqueosEnable"]))
                     {
                        parametros.UsarBloqueosEnable = Convert.ToInt32(sqlDr["UsarBloqueosEnable"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["NroCliente"]))
                     {
                        parametros.NroCliente = Convert.ToInt32(sqlDr["NroCliente"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["IsDebug"]))
                     {
                        parametros.IsDebug = Convert.ToInt32(sqlDr["IsDebug"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["UsarUnicaCuentaEmail"]))
                     {
                        parametros.UsarUnicaCuentaEmail = Convert.ToInt32(sqlDr["UsarUnicaCuentaEmail"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ReporteHeadColor"]))
                     {
                        parametros.ReporteHeadColor = Convert.ToInt32(sqlDr["ReporteHeadColor"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ReporteCol1Color"]))
                     {
                        parametros.ReporteCol1Color = Convert.ToInt32(sqlDr["ReporteCol1Color"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ReporteCol2Color"]))
                     {
                        parametros.ReporteCol2Color = Convert.ToInt32(sqlDr["ReporteCol2Color"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["VencimientoTareasPorUsuarios"]))
                     {
                        parametros.VencimientoTareasPorUsuarios = Convert.ToInt32(sqlDr["VencimientoTareasPorUsuarios"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpPuerto"]))
                     {
                        parametros.SmtpPuerto = Convert.ToInt32(sqlDr["SmtpPuerto"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["TimerTareasSegundos"]))
                     {
                        parametros.TimerTareasSegundos = Convert.ToInt32(sqlDr["TimerTareasSegundos"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["UnicoInternoParaGrupoOperaciones"]))
                     {
                        parametros.UnicoInternoParaGrupoOperaciones = Convert.ToInt32(sqlDr["UnicoInternoParaGrupoOperaciones"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["UsarTareaSvcVencimiento"]))
                     {
                        parametros.UsarTareaSvcVencimiento = Convert.ToInt32(sqlDr["UsarTareaSvcVencimiento"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["EmailFromSvcVencimiento"]))
                     {
                        parametros.EmailFromSvcVencimiento = sqlDr["EmailFromSvcVencimiento"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["EmailAsuntoSvcVencimiento"]))
                     {
                        parametros.EmailAsuntoSvcVencimiento = sqlDr["EmailAsuntoSvcVencimiento"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpServerSvcVencimiento"]))
                     {
                        parametros.SmtpServerSvcVencimiento = sqlDr["SmtpServerSvcVencimiento"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpUsuarioSvcVencimiento"]))
                     {
                        parametros.SmtpUsuarioSvcVencimiento = sqlDr["SmtpUsuarioSvcVencimiento"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpPaswordSvcVencimiento"]))
                     {
                        parametros.SmtpPaswordSvcVencimiento = sqlDr["SmtpPaswordSvcVencimiento"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpPuertoSvcVencimiento"]))
                     {
                        parametros.SmtpPuertoSvcVencimiento = Convert.ToInt32(sqlDr["SmtpPuertoSvcVencimiento"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["SmtpEnableSslSvcVencimiento"]))
                     {
                        parametros.SmtpEnableSslSvcVencimiento = Convert.ToInt32(sqlDr["SmtpEnableSslSvcVencimiento"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["UsarCuentaMailTareasSvcVencimiento"]))
                     {
                        parametros.UsarCuentaMailTareasSvcVencimiento = Convert.ToInt32(sqlDr["UsarCuentaMailTareasSvcVencimiento"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["EnableServicio"]))
                     {
                        parametros.EnableServicio = Convert.ToInt32(sqlDr["EnableServicio"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["SendAlertaResumenMails"]))
                     {
                        parametros.SendAlertaResumenMails = Convert.ToInt32(sqlDr["SendAlertaResumenMails"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["SendAlertaTareasMails"]))
                     {
                        parametros.SendAlertaTareasMails = Convert.ToInt32(sqlDr["SendAlertaTareasMails"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ResumenDiasDeLaSemana"]))
                     {
                        parametros.ResumenDiasDeLaSemana = Convert.ToInt32(sqlDr["ResumenDiasDeLaSemana"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ResumenHoras"]))
                     {
                        parametros.ResumenHoras = sqlDr["ResumenHoras"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["LLevarContadorCarpetas"]))
                     {
                        parametros.LLevarContadorCarpetas = Convert.ToInt32(sqlDr["LLevarContadorCarpetas"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["ObtieneCaratulaMaria"]))
                     {
                        parametros.ObtieneCaratulaMaria = Convert.ToInt32(sqlDr["ObtieneCaratulaMaria"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["CopiarDatosPadre"]))
                     {
                        parametros.CopiarDatosPadre = Convert.ToInt32(sqlDr["CopiarDatosPadre"]);
                     }

                     if (!Convert.IsDBNull(sqlDr["LabelCrearDefinitiva"]))
                     {
                        parametros.LabelCrearDefinitiva = sqlDr["LabelCrearDefinitiva"].ToString();
                     }

                     if (!Convert.IsDBNull(sqlDr["TraerAutomaticamenteCaratulaSIM"]))
                     {
                        parametros.TraerAutomaticamenteCaratulaSIM = Convert.ToInt32(sqlDr["TraerAutomaticamenteCaratulaSIM"]);
                     }

                     // Returning inside the if leaves any further rows unread; the finally closes
                     // the reader and discards them.
                     return parametros;
                  }
                  // Reached when the procedure returns no row for this Id.
                  return null;
               }
            }

         }
         catch (Exception ex)
         {
            // Logs the message before the dialog, which blocks until dismissed.
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "ParametrosDA->Parametros");
            // This null cannot be told apart from the no-row null below the if.
            return null;
         }
         finally
         {
            if (sqlDr != null)
            {
               sqlDr.Close();
            }
         }
      }

      /// <summary>
      /// Reports whether proc_ParametrosLoadByPrimaryKey returns at least one row for the Id. No
      /// fields are mapped.
      /// </summary>
      public static bool ExistById(int id)
      {
         // Held outside the try so the finally can close it.
         SqlDataReader sqlDr = null;

         try
         {
            using (SqlConnection sqlConnection = Configuracion.Connection)
            {
               using (SqlCommand DataCommand = new SqlCommand())
               {
                  sqlConnection.Open();
                  DataCommand.Connection = sqlConnection;
                  DataCommand.CommandType = CommandType.StoredProcedure;
                  // Runs the full row query only to test for presence; the columns it returns are
                  // never read.
                  DataCommand.CommandText = "proc_ParametrosLoadByPrimaryKey";
                  DataCommand.CommandTimeout = 90;
                  DataCommand.Parameters.AddWithValue("@Id", id);

                  sqlDr = DataCommand.ExecuteReader();

                  // Read returning true for the first row is enough; the reader is closed in
                  // finally without reading the rest.
                  if (sqlDr.Read())
                  {
                     return true;
                  }
                  else
                  {
                     // false comes back only when the procedure completes and yields no row for
                     // this Id.
                     return false;
                  }
               }
            }
         }
         catch (Exception ex)
         {


            // The error is logged before the modal dialog is shown.
            MyLog.getLog().Error("Error:" + ex.Message);
            MessageBox.Show(ex.Message, "ParametrosDA->Parametros");
            return true;
         }
         finally
         {
            if (sqlDr != null)
            {
               sqlDr.Close();
            }
         }
      }

      #endregion

      #endregion

      #region METODOS_LASY_LOAD
      /// <summary>
      /// Lazily loads the row with Id 1 on first access. If that load yields null (no row or a
      /// caught error), the field stays null and the next access queries again.
      /// </summary>
      public static Parametros Parametro
      {
         get
         {
            // null means both not yet loaded and last load failed, so after a failure every access
            // queries again and may show the error dialog again.
            if (_parametro == null)
            {
		  // The Id is fixed at 1; ParametrosSelectById returns null both for a missing row and
		  // after its own error dialog.
		  _parametro = ParametrosSelectById(1);
            }

            // Parametros is a reference type, so every caller gets the same cached object; a
            // change a caller makes to its properties is seen by all later readers until
            // ReloadParamentros replaces it.
            return _parametro;
         }
      }

      /// <summary>
      /// Forces a fresh read of row 1 so later Parametro reads see edits saved since the first
      /// load. A failed reload leaves the cache null.
      /// </summary>
      public static void ReloadParamentros()
      {
        _parametro=null;
        // The query runs during this call rather than at the next Parametro access, so any error
        // dialog appears here; objects handed out earlier keep their old values.
        _parametro = ParametrosSelectById(1);
      }


      /// <summary>
      /// Reads only the IsDebug column of row 1 without touching the cached instance. It returns 0
      /// when the row is missing, the value is NULL, or an exception is caught.
      /// </summary>
      public static int getIsDebug()
      {
        // Held outside the try so the finally can close it.
        SqlDataReader sqlDr = null;

        try
        {
           using (SqlConnection sqlConnection = Configuracion.Connection)
           {
              using (SqlCommand DataCommand = new SqlCommand())
              {
                 // A failed open goes straight to the catch and gives 0.
                 sqlConnection.Open();
                 DataCommand.Connection = sqlConnection;
                 // Plain SQL text with no parameters: the column, the table and the row are all
                 // fixed in the statement.
                 DataCommand.CommandType = CommandType.Text;
                 DataCommand.CommandText = "SELECT IsDebug FROM Parametros WHERE (Id = 1)";
                 DataCommand.CommandTimeout = 90;


                 sqlDr = DataCommand.ExecuteReader();

                 // No row means the table has no row with Id 1, which is reported as 0.
                 if (sqlDr.Read())
                 {
                    Parametros parametros = new Parametros();
                    if (!Convert.IsDBNull(sqlDr["IsDebug"]))
                    {
                       // Convert.ToInt32 also accepts a bit column: true becomes 1 and false
                       // becomes 0.
                       return Convert.ToInt32(sqlDr["IsDebug"]);
                    }

                    // A NULL column gives 0, the same as a stored zero.
                    return 0;
                 }
                 return 0;
              }
           }

        }
        catch (Exception ex)
        {
           // The cached Parametro is not changed on error; only this read reports 0.
           MyLog.getLog().Error("Error:" + ex.Message);
           MessageBox.Show(ex.Message, "ParametrosDA->getIsDebug");
           return 0;
        }
        finally
        {
           if (sqlDr != null)
           {
              sqlDr.Close();
           }
        }
      }


      /// <summary>
      /// Same single-column read as getIsDebug, for ClickOnceEnable. Missing row, NULL and caught
      /// errors all give 0.
      /// </summary>
      public static int getClickOnceEnable()
      {
        SqlDataReader sqlDr = null;

        try
        {
           using (SqlConnection sqlConnection = Configuracion.Connection)
           {
              using (SqlCommand DataCommand = new SqlCommand())
              {
                 // The connection is opened first, so connection failures also end as 0.
                 sqlConnection.Open();
                 DataCommand.Connection = sqlConnection;
                 DataCommand.CommandType = CommandType.Text;
                 // Reads the column straight from the table, bypassing both the stored procedures
                 // and the cached Parametro, so a value saved since the cache was filled is seen
                 // here.
                 DataCommand.CommandText = "SELECT ClickOnceEnable FROM Parametros WHERE (Id = 1)";
                 DataCommand.CommandTimeout = 90;


                 sqlDr = DataCommand.ExecuteReader();

                 // When row 1 is absent, Read returns false and the method falls through to 0.
                 if (sqlDr.Read())
                 {
                    Parametros parametros = new Parametros();
                    if (!Convert.IsDBNull(sqlDr["ClickOnceEnable"]))
                    {
                       // Numeric and bit columns both convert here; a bit column gives 1 or 0.
                       return Convert.ToInt32(sqlDr["ClickOnceEnable"]);
                    }

                    return 0;
                 }
                 return 0;
              }
           }

        }
        catch (Exception ex)
        {
           MyLog.getLog().Error("Error:" + ex.Message);
           MessageBox.Show(ex.Message, "ParametrosDA->Parametros");
           // 0 after an error looks the same to the caller as a stored 0.
           return 0;
        }
        finally
        {
           if (sqlDr != null)
           {
              sqlDr.Close();
           }
        }
      }


      /// <summary>
      /// Reads one named column of row 1 as an integer. The name must be an existing column of
      /// Parametros. A value that cannot be converted throws inside the try, so the result is 0,
      /// the same as for a missing row or NULL.
      /// </summary>
      public static int getCampoInt32(string Campo)
      {
        // Kept outside the try so the finally can close it on every path.
        SqlDataReader sqlDr = null;

        try
        {
           using (SqlConnection sqlConnection = Configuracion.Connection)
           {
              using (SqlCommand DataCommand = new SqlCommand())
              {
                 sqlConnection.Open();
                 DataCommand.Connection = sqlConnection;
                 DataCommand.CommandType = CommandType.Text;
                 // The column name is wrapped in brackets and any closing bracket inside it is
                 // doubled, so the whole argument stays one quoted identifier. For example, "a]b"
                 // becomes [a]]b]. The reader is then indexed with the raw name, because the
                 // result column carries the unescaped name.
                 DataCommand.CommandText = "SELECT [" + Campo.Replace("]", "]]") + "] FROM Parametros WHERE (Id = 1)";
                 // Same ninety-second limit as every other command in this class.
                 DataCommand.CommandTimeout = 90;


                 sqlDr = DataCommand.ExecuteReader();

                 // No row with Id 1 gives 0.
                 if (sqlDr.Read())
                 {
                    Parametros parametros = new Parametros();
                    // The reader's indexer tries an exact name match first and then a
                    // case-insensitive one, so a difference in letter case between Campo and the
                    // returned column name does not stop the lookup.
                    if (!Convert.IsDBNull(sqlDr[Campo]))
                    {
                       // A numeric string converts, so a text column holding 42 gives 42; text
                       // such as abc throws FormatException, which the catch turns into 0.
                       return Convert.ToInt32(sqlDr[Campo]);
                    }

                    return 0;
                 }
                 return 0;
              }
           }

        }
        catch (Exception ex)
        {
           // A null Campo fails at Replace inside the try, and an unknown column name fails at
           // execution; both are logged here and end as 0.
           MyLog.getLog().Error("Error:" + ex.Message);
           MessageBox.Show(ex.Message, "ParametrosDA->getCampoInt32");
           return 0;
        }
        finally
        {
           if (sqlDr != null)
           {
              sqlDr.Close();
           }
        }
      }


      /// <summary>
      /// Text counterpart of getCampoInt32. It returns null for a missing row, a NULL value or a
      /// caught error, and otherwise the value's ToString form.
      /// </summary>
      public static string getCampoString(String Campo)
      {
        SqlDataReader sqlDr = null;

        try
        {
           using (SqlConnection sqlConnection = Configuracion.Connection)
           {
              using (SqlCommand DataCommand = new SqlCommand())
              {
                 sqlConnection.Open();
                 DataCommand.Connection = sqlConnection;
                 DataCommand.CommandType = CommandType.Text;
                 // The same bracket quoting as getCampoInt32 keeps Campo a single identifier; a
                 // null Campo throws at Replace and ends in the catch as null.
                 DataCommand.CommandText = "SELECT [" + Campo.Replace("]", "]]") + "] FROM Parametros WHERE (Id = 1)";
                 DataCommand.CommandTimeout = 90;


                 sqlDr = DataCommand.ExecuteReader();

                 // No row with Id 1 falls through to null.
                 if (sqlDr.Read())
                 {
                    Parametros parametros = new Parametros();
                    if (!Convert.IsDBNull(sqlDr[Campo]))
                    {
                       // Any column type is accepted, since every value has ToString; numbers and
                       // dates use the current culture, so a decimal 1.5 can read as 1,5 under a
                       // culture with a comma separator.
                       return sqlDr[Campo].ToString();
                    }

                    // A NULL column gives null, the same result as an absent row.
                    return null;
                 }
                 return null;
              }
           }

        }
        catch (Exception ex)
        {
           // An unknown column name reaches here as a SqlException from execution.
           MyLog.getLog().Error("Error:" + ex.Message);
           MessageBox.Show(ex.Message, "ParametrosDA->getCampoString");
           return null;
        }
        finally
        {
           if (sqlDr != null)
           {
              sqlDr.Close();
           }
        }
      }

      /// <summary>
      /// Builds an instance with only Id filled, read from row 1. Every other property keeps its
      /// default.
      /// </summary>
      public static Parametros ParametrosLasyLoadById()
      {
        SqlDataReader sqlDr = null;

        try
        {
           // Created before the read, so even a failed read returns this object rather than null.
           Parametros parametros = new Parametros();


        // getCampoInt32 handles its own errors and returns 0, so a failed read leaves Id at 0
        // rather than reaching this catch.
        parametros.Id = ParametrosDA.getCampoInt32("Id"); 

           // Because the query is fixed to Id = 1, a successful read sets Id to 1, while an absent
           // row, a NULL or a failed read leaves 0, so Id 0 on the result means nothing was read.
           return parametros;
        }
        catch (Exception ex)
        {


           MyLog.getLog().Error("Error:" + ex.Message);
           MessageBox.Show(ex.Message, "ParametrosDA->Parametros");
           return null;
        }
        finally
        {
           if (sqlDr != null)
           {
              sqlDr.Close();
           }
        }
      }


      #endregion
   }
}
