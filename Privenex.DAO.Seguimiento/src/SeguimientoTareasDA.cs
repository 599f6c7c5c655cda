/*
 * Reads and writes follow-up task rows through SQL Server stored procedures, and fills report
 * tables from others. Insert and update send every task property through AddParameters, while
 * delete and the primary-key lookups send only @Id. Most filtered reads call
 * proc_SeguimientoTareasLoadDynamically: the method usually adds @Id, AddParametersAllDBNullValue
 * adds every other filter as NULL, and the method then overwrites the few filters it needs before
 * it maps each row with loadSeguimientoTareas. Report methods fill a DataTable through
 * SqlDataAdapter instead of mapping rows. The class holds no fields, and every database call opens
 * and disposes its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Privenex.Util.Log;
using Privenex.Util;
using Privenex.Util.Crud;
using System.Data;

using System.Windows.Forms;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Static data-access class for follow-up tasks. Every method opens its own connection from
    /// Configuracion.Connection, calls one stored procedure with a 90-second timeout, and disposes
    /// the connection on exit. Errors are logged, and most methods also show them in a MessageBox.
    /// Errors come back as a sentinel return value rather than an exception.
    /// </summary>
    public static class SeguimientoTareasDA
    {

        private static void AddParametersAllDBNullValue(SqlCommand command)
        {

            // DBNull.Value is used rather than a C# null. ADO.NET sends a parameter whose Value is
            // null as not supplied, so the procedure would apply its own default or fail, while
            // DBNull.Value sends a real NULL. Every filter the calling method does not overwrite
            // keeps this NULL.
            command.Parameters.AddWithValue("@Carpeta", DBNull.Value);
            command.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value);
            command.Parameters.AddWithValue("@IdSeguimientoTareas", DBNull.Value);
            command.Parameters.AddWithValue("@IdEstado", DBNull.Value);
            command.Parameters.AddWithValue("@Nombre", DBNull.Value);
            command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
            command.Parameters.AddWithValue("@FechaInicio", DBNull.Value);
            command.Parameters.AddWithValue("@PlazoDiasHabiles", DBNull.Value);
            command.Parameters.AddWithValue("@FechaFin", DBNull.Value);
            command.Parameters.AddWithValue("@Finalizado", DBNull.Value);
            command.Parameters.AddWithValue("@FechaFinalizado", DBNull.Value);
            command.Parameters.AddWithValue("@Pospuesto", DBNull.Value);
            command.Parameters.AddWithValue("@FechaPospuesto", DBNull.Value);
            command.Parameters.AddWithValue("@Descartar", DBNull.Value);
            command.Parameters.AddWithValue("@IDTipoTarea", DBNull.Value);
            command.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
            command.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
            command.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
            command.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
            command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
            command.Parameters.AddWithValue("@Referencia", DBNull.Value);
            command.Parameters.AddWithValue("@AlertaVencimiento", DBNull.Value);
            command.Parameters.AddWithValue("@Reportar", DBNull.Value);
            command.Parameters.AddWithValue("@EnviaMail", DBNull.Value);
            command.Parameters.AddWithValue("@ConVencimiento", DBNull.Value);
            command.Parameters.AddWithValue("@Baja", DBNull.Value);
            command.Parameters.AddWithValue("@Orden", DBNull.Value);
            command.Parameters.AddWithValue("@IngresarFechaFinalizado", DBNull.Value);
            command.Parameters.AddWithValue("@EnviarDatosContables", DBNull.Value);
            command.Parameters.AddWithValue("@GuardarTipoDocumento", DBNull.Value);
            command.Parameters.AddWithValue("@IdTipoDocumento", DBNull.Value);
            command.Parameters.AddWithValue("@RegistrarEstadoOperacion", DBNull.Value);
            command.Parameters.AddWithValue("@NotificacionInterna", DBNull.Value);
            command.Parameters.AddWithValue("@IdServicio", DBNull.Value);
            command.Parameters.AddWithValue("@Sistemas", DBNull.Value);
            command.Parameters.AddWithValue("@ContarDesdeOficializacion", DBNull.Value);
            command.Parameters.AddWithValue("@MinutosDuracion", DBNull.Value);
            command.Parameters.AddWithValue("@HoraInicio", DBNull.Value);

            command.Parameters.AddWithValue("@PlazoDias", DBNull.Value);

            command.Parameters.AddWithValue("@CantDiasParaInicio", DBNull.Value);

            command.Parameters.AddWithValue("@AlertaVencimientoXEmail", DBNull.Value);
            command.Parameters.AddWithValue("@SendMail", DBNull.Value);
            command.Parameters.AddWithValue("@SendMailSummary", DBNull.Value);
            command.Parameters.AddWithValue("@Booleana", DBNull.Value);
            command.Parameters.AddWithValue("@ResultadoBoolean", DBNull.Value);
        }

        /// <summary>
        /// Copies every persisted property of the task into a parameter of the same name. Insert
        /// and update both rely on this, so both procedures must accept this exact parameter set. A
        /// property added here must be added to both procedures.
        /// </summary>
        private static void AddParameters(SqlCommand command, ITareas seguimientotareas)
        {

            // AddWithValue takes the SQL type from each property's runtime value, so the C#
            // property types decide the parameter types. For example, the decimal ids that
            // loadSeguimientoTareas reads back are sent as decimal. A property that holds null
            // here gets a null Value, which is sent as not supplied. The procedure's default for
            // it then applies, or, if it has none, the call fails and the caller returns -1.
            command.Parameters.AddWithValue("@Carpeta", seguimientotareas.Carpeta);
            command.Parameters.AddWithValue("@IdSeguimiento", seguimientotareas.IdSeguimiento);
            // @IdSeguimientoTareas is a column of the task, separate from the row key @Id. This
            // helper never adds @Id: the insert adds it as an output and the update adds it as an
            // input before calling here, so neither name is added twice.
            command.Parameters.AddWithValue("@IdSeguimientoTareas", seguimientotareas.IdSeguimientoTareas);
            command.Parameters.AddWithValue("@IdEstado", seguimientotareas.IdEstado);
            command.Parameters.AddWithValue("@Nombre", seguimientotareas.Nombre);
            command.Parameters.AddWithValue("@Descripcion", seguimientotareas.Descripcion);
            command.Parameters.AddWithValue("@FechaInicio", seguimientotareas.FechaInicio);
            command.Parameters.AddWithValue("@PlazoDiasHabiles", seguimientotareas.PlazoDiasHabiles);
            command.Parameters.AddWithValue("@FechaFin", seguimientotareas.FechaFin);
            command.Parameters.AddWithValue("@Finalizado", seguimientotareas.Finalizado);
            command.Parameters.AddWithValue("@FechaFinalizado", seguimientotareas.FechaFinalizado);
            command.Parameters.AddWithValue("@Pospuesto", seguimientotareas.Pospuesto);
            command.Parameters.AddWithValue("@FechaPospuesto", seguimientotareas.FechaPospuesto);
            command.Parameters.AddWithValue("@Descartar", seguimientotareas.Descartar);
            command.Parameters.AddWithValue("@IDTipoTarea", seguimientotareas.IDTipoTarea);
            command.Parameters.AddWithValue("@FechaCreacion", seguimientotareas.FechaCreacion);
            command.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientotareas.UsuarioIdCreacion);
            command.Parameters.AddWithValue("@FechaModificacion", seguimientotareas.FechaModificacion);
            command.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientotareas.UsuarioIdModificacion);
            command.Parameters.AddWithValue("@GrupoId", seguimientotareas.GrupoId);
            command.Parameters.AddWithValue("@Referencia", seguimientotareas.Referencia);
            command.Parameters.AddWithValue("@AlertaVencimiento", seguimientotareas.AlertaVencimiento);
            command.Parameters.AddWithValue("@Reportar", seguimientotareas.Reportar);
            command.Parameters.AddWithValue("@EnviaMail", seguimientotareas.EnviaMail);
            command.Parameters.AddWithValue("@ConVencimiento", seguimientotareas.ConVencimiento);
            command.Parameters.AddWithValue("@Baja", seguimientotareas.Baja);
            command.Parameters.AddWithValue("@Orden", seguimientotareas.Orden);
            command.Parameters.AddWithValue("@IngresarFechaFinalizado", seguimientotareas.IngresarFechaFinalizado);
            command.Parameters.AddWithValue("@EnviarDatosContables", seguimientotareas.EnviarDatosContables);
            command.Parameters.AddWithValue("@GuardarTipoDocumento", seguimientotareas.GuardarTipoDocumento);
            command.Parameters.AddWithValue("@IdTipoDocumento", seguimientotareas.IdTipoDocumento);
            command.Parameters.AddWithValue("@RegistrarEstadoOperacion", seguimientotareas.RegistrarEstadoOperacion);
            command.Parameters.AddWithValue("@NotificacionInterna", seguimientotareas.NotificacionInterna);
            command.Parameters.AddWithValue("@IdServicio", seguimientotareas.IdServicio);
            command.Parameters.AddWithValue("@Sistemas", seguimientotareas.Sistemas);
            command.Parameters.AddWithValue("@ContarDesdeOficializacion", seguimientotareas.ContarDesdeOficializacion);
            command.Parameters.AddWithValue("@MinutosDuracion", seguimientotareas.MinutosDuracion);
            // HoraInicio is sent as the string the property holds, which is the same text form
            // loadSeguimientoTareas reads back with ToString. A value that is read and then saved
            // unchanged therefore makes the round trip as the same text.
            command.Parameters.AddWithValue("@HoraInicio", seguimientotareas.HoraInicio);
            command.Parameters.AddWithValue("@PlazoDias", seguimientotareas.PlazoDias);
            command.Parameters.AddWithValue("@CantDiasParaInicio", seguimientotareas.CantDiasParaInicio);
            command.Parameters.AddWithValue("@AlertaVencimientoXEmail", seguimientotareas.AlertaVencimientoXEmail);
            command.Parameters.AddWithValue("@SendMail", seguimientotareas.SendMail);
            command.Parameters.AddWithValue("@SendMailSummary", seguimientotareas.SendMailSummary);
            command.Parameters.AddWithValue("@Booleana", seguimientotareas.Booleana);
            command.Parameters.AddWithValue("@ResultadoBoolean", seguimientotareas.ResultadoBoolean);
        }

        /// <summary>
        /// Inserts the task and stores the new key in seguimientotareas.Id. Returns that key, or -1
        /// if the procedure reports failure or any exception occurs.
        /// </summary>
        public static int SeguimientoTareasInsert(ITareas seguimientotareas)
        {

            // One try covers opening, execution and reading the output. Every failure, from a
            // refused connection to a conversion error on @Id, ends in the catch with a log entry,
            // a message box and -1.
            try
            {

                // The using statements dispose the command and the connection on each exit path,
                // including the early return -1 below and any exception, before control reaches
                // the catch.
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand command = new SqlCommand())
                {
                    // Open runs inside the using, so if it fails the connection object is still
                    // disposed before the catch handles the exception.
                    conn.Open();
                    command.Connection = conn;
                    // With CommandType.StoredProcedure, CommandText is only the procedure name, so
                    // no SQL text is built from the task's values; each value travels as a
                    // parameter.
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = "proc_SeguimientoTareasInsert";
                    // CommandTimeout is in seconds. A procedure still running after 90 seconds
                    // raises a SqlException, which the catch below turns into -1. The same 90
                    // appears in every method of this class that runs a command.
                    command.CommandTimeout = 90;


                    // Output parameter that receives the identity value the procedure assigns. It
                    // is read only after the return-value check passes.
                    SqlParameter pId = command.Parameters.Add("@Id", SqlDbType.Int); 	// Primary Key
                    pId.Direction = ParameterDirection.Output;

                    // For a stored-procedure call, SqlClient passes parameters by name. Adding @Id
                    // before the shared set and @Return after it therefore does not need to follow
                    // the order in which the procedure declares them.
                    AddParameters(command, seguimientotareas);

                    // The procedure's RETURN value. It is only populated once ExecuteNonQuery has
                    // completed.
                    SqlParameter pReturn = command.Parameters.Add("@Return", SqlDbType.Int);
                    pReturn.Direction = ParameterDirection.ReturnValue;



                    // The rows-affected count returned here is discarded, and success is judged
                    // only from @Return below. Output and return-value parameters hold their
                    // values only once this call has finished.
                    command.ExecuteNonQuery();



                    // Any positive return code from the procedure counts as failure. In that case
                    // the object's Id is left unchanged and -1 is returned.
                    if (Convert.ToInt32(pReturn.Value) > 0)
                    {
                        // This path logs a fixed text without the return code and shows no message
                        // box, so the caller sees the failure only as -1. A return of 0 or any
                        // negative value passes the check above and counts as success.
                        MyLog.getLog().Error("Error");

                        return -1;
                    }

                    // The object passed in is updated in place, so the caller's instance carries
                    // the new key.
                    seguimientotareas.Id = Convert.ToInt32(pId.Value);

                    // If the procedure returned 0 or less but left @Id NULL, Convert.ToInt32 on
                    // DBNull throws in the assignment above. The catch then returns -1, and the
                    // object's Id keeps its earlier value because the assignment never completed.
                    return seguimientotareas.Id;
                }


            }
            catch (Exception ex)
            {
                // MessageBox.Show is modal, so the -1 is not returned until the user closes the
                // box. The log line carries only the exception message, without the stack trace or
                // the task's data.
                MyLog.getLog().Error("Error:" + ex.Message);


                MessageBox.Show(ex.Message, "SeguimientoTareasDA->SeguimientoTareasInsert");
                return -1;
            }

        }

        /// <summary>
        /// Updates the row identified by seguimientotareas.Id with every field from AddParameters.
        /// Returns the ExecuteNonQuery result, or -1 on exception. ExecuteNonQuery itself also
        /// returns -1 when the procedure suppresses row counts, so a -1 does not by itself mean an
        /// exception occurred.
        /// </summary>
        public static int SeguimientoTareasUpDate(ITareas seguimientotareas)
        {
            // Nothing is checked before the call. An Id of 0, or one that no longer exists, is
            // sent as is, and the outcome shows only in the returned count.
            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand command = new SqlCommand())
                {
                    conn.Open();
                    command.Connection = conn;
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = "proc_SeguimientoTareasUpdate";
                    command.CommandTimeout = 90;
                    // @Id is added before AddParameters, which does not add it, so the name
                    // appears once. Here it selects the row to change, whereas the insert uses the
                    // same name as an output.
                    command.Parameters.AddWithValue("@Id", seguimientotareas.Id);
                    AddParameters(command, seguimientotareas);

                    // The count is returned without inspection. Zero rows affected comes back as 0
                    // with no log entry or message box, whereas an exception yields -1 after both.
                    return command.ExecuteNonQuery();
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);


                MessageBox.Show(ex.Message, "SeguimientoTareasDA->SeguimientoTareasUpDate");
                return -1;
            }



        }

        /// <summary>
        /// Builds a SeguimientoTareas from the current reader row. Every column named here must
        /// exist in the result set, or the indexer throws. This applies to every procedure whose
        /// results pass through this method. A NULL column leaves the property at its default value
        /// instead of failing the conversion.
        /// </summary>
        public static SeguimientoTareas loadSeguimientoTareas(SqlDataReader dr)
        {

            // Columns are read by name one after another. A column missing from the result set
            // stops the mapping there with an IndexOutOfRangeException, and the caller's catch
            // then drops the whole list, not just this row.
            SeguimientoTareas ret = new SeguimientoTareas();


            // Each column is checked with IsDBNull first, because Convert.ToInt32 and
            // Convert.ToDateTime throw on DBNull.
            if (!Convert.IsDBNull(dr["Id"]))
            {
                // Convert.ToInt32 accepts any numeric column type, so int, smallint, tinyint, bit
                // and bigint columns all map here. A bigint value such as 3000000000 exceeds
                // Int32.MaxValue and throws OverflowException, which also lands in the caller's
                // catch.
                ret.Id = Convert.ToInt32(dr["Id"]);
            }
            if (!Convert.IsDBNull(dr["Carpeta"]))
            {
                // ToString keeps the text as stored, so a Carpeta value such as "007" keeps its
                // leading zeros, which a numeric conversion would drop.
                ret.Carpeta = dr["Carpeta"].ToString();
            }
            if (!Convert.IsDBNull(dr["IdSeguimiento"]))
            {
                ret.IdSeguimiento = Convert.ToInt32(dr["IdSeguimiento"]);
            }
            if (!Convert.IsDBNull(dr["IdSeguimientoTareas"]))
            {
                ret.IdSeguimientoTareas = Convert.ToInt32(dr["IdSeguimientoTareas"]);
            }
            if (!Convert.IsDBNull(dr["IdEstado"]))
            {
                ret.IdEstado = Convert.ToInt32(dr["IdEstado"]);
            }
            if (!Convert.IsDBNull(dr["Nombre"]))
            {
                ret.Nombre = dr["Nombre"].ToString();
            }
            if (!Convert.IsDBNull(dr["Descripcion"]))
            {
                ret.Descripcion = dr["Descripcion"].ToString();
            }
            if (!Convert.IsDBNull(dr["FechaInicio"]))
            {
                // The DateTime read here is wrapped as DateTime? before assignment. When the
                // column is NULL this block is skipped, and the property keeps the value the new
                // object started with.
                ret.FechaInicio = (DateTime?)Convert.ToDateTime(dr["FechaInicio"]);
            }
            if (!Convert.IsDBNull(dr["PlazoDiasHabiles"]))
            {
                ret.PlazoDiasHabiles = Convert.ToInt32(dr["PlazoDiasHabiles"]);
            }
            if (!Convert.IsDBNull(dr["FechaFin"]))
            {
                ret.FechaFin = (DateTime?)Convert.ToDateTime(dr["FechaFin"]);
            }
            if (!Convert.IsDBNull(dr["Finalizado"]))
            {
                // Flag columns are read as int. A bit column arrives as bool, and Convert.ToInt32
                // maps true to 1 and false to 0. That matches the literal 0 that the Activas
                // methods and the SelectBy overloads send for Finalizado and Baja.
                ret.Finalizado = Convert.ToInt32(dr["Finalizado"]);
            }
            if (!Convert.IsDBNull(dr["FechaFinalizado"]))
            {
                ret.FechaFinalizado = (DateTime?)Convert.ToDateTime(dr["FechaFinalizado"]);
            }
            if (!Convert.IsDBNull(dr["Pospuesto"]))
            {
                ret.Pospuesto = Convert.ToInt32(dr["Pospuesto"]);
            }
            if (!Convert.IsDBNull(dr["FechaPospuesto"]))
            {
                // FechaPospuesto, FechaCreacion and FechaModificacion are assigned without the
                // DateTime? wrapper used for the three dates above. A NULL column still skips the
                // assignment and leaves each one at the new object's default.
                ret.FechaPospuesto = Convert.ToDateTime(dr["FechaPospuesto"]);
            }
            if (!Convert.IsDBNull(dr["Descartar"]))
            {
                ret.Descartar = Convert.ToInt32(dr["Descartar"]);
            }
            if (!Convert.IsDBNull(dr["IDTipoTarea"]))
            {
                ret.IDTipoTarea = Convert.ToInt32(dr["IDTipoTarea"]);
            }
            if (!Convert.IsDBNull(dr["FechaCreacion"]))
            {
                ret.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
            }
            if (!Convert.IsDBNull(dr["UsuarioIdCreacion"]))
            {
                // User and group ids are read as decimal, matching the decimal grupoId parameters
                // used elsewhere in this class.
                ret.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
            }
            if (!Convert.IsDBNull(dr["FechaModificacion"]))
            {
                ret.FechaModificacion = Convert.ToDateTime(dr["FechaModificacion"]);
            }
            if (!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
            {
                ret.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
            }
            if (!Convert.IsDBNull(dr["GrupoId"]))
            {
                ret.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
            }
            if (!Convert.IsDBNull(dr["Referencia"]))
            {
                ret.Referencia = dr["Referencia"].ToString();
            }
            if (!Convert.IsDBNull(dr["AlertaVencimiento"]))
            {
                ret.AlertaVencimiento = Convert.ToInt32(dr["AlertaVencimiento"]);
            }
            if (!Convert.IsDBNull(dr["Reportar"]))
            {
                ret.Reportar = Convert.ToInt32(dr["Reportar"]);
            }
            if (!Convert.IsDBNull(dr["EnviaMail"]))
            {
                ret.EnviaMail = Convert.ToInt32(dr["EnviaMail"]);
            }
            if (!Convert.IsDBNull(dr["ConVencimiento"]))
            {
                ret.ConVencimiento = Convert.ToInt32(dr["ConVencimiento"]);
            }
            if (!Convert.IsDBNull(dr["Baja"]))
            {
                ret.Baja = Convert.ToInt32(dr["Baja"]);
            }
            if (!Convert.IsDBNull(dr["Orden"]))
            {
                ret.Orden = Convert.ToInt32(dr["Orden"]);
            }
            if (!Convert.IsDBNull(dr["IngresarFechaFinalizado"]))
            {
                ret.IngresarFechaFinalizado = Convert.ToInt32(dr["IngresarFechaFinalizado"]);
            }
            if (!Convert.IsDBNull(dr["EnviarDatosContables"]))
            {
                ret.EnviarDatosContables = Convert.ToInt32(dr["EnviarDatosContables"]);
            }
            if (!Convert.IsDBNull(dr["GuardarTipoDocumento"]))
            {
                ret.GuardarTipoDocumento = Convert.ToInt32(dr["GuardarTipoDocumento"]);
            }
            if (!Convert.IsDBNull(dr["IdTipoDocumento"]))
            {
                ret.IdTipoDocumento = Convert.ToInt32(dr["IdTipoDocumento"]);
            }
            if (!Convert.IsDBNull(dr["RegistrarEstadoOperacion"]))
            {
                ret.RegistrarEstadoOperacion = Convert.ToInt32(dr["RegistrarEstadoOperacion"]);
            }
            if (!Convert.IsDBNull(dr["NotificacionInterna"]))
            {
                ret.NotificacionInterna = Convert.ToInt32(dr["NotificacionInterna"]);
            }

            if (!Convert.IsDBNull(dr["IdServicio"]))
            {
                ret.IdServicio = Convert.ToInt32(dr["IdServicio"]);
            }
            if (!Convert.IsDBNull(dr["Sistemas"]))
            {
                ret.Sistemas = Convert.ToInt32(dr["Sistemas"]);
            }

            if (!Convert.IsDBNull(dr["ContarDesdeOficializacion"]))
            {
                ret.ContarDesdeOficializacion = Convert.ToInt32(dr["ContarDesdeOficializacion"]);
            }
            if (!Convert.IsDBNull(dr["MinutosDuracion"]))
            {
                ret.MinutosDuracion = Convert.ToInt32(dr["MinutosDuracion"]);
            }

            // If HoraInicio is a SQL time column, the reader returns a TimeSpan, and 09:30 becomes
            // the text "09:30:00". A datetime column would instead give the full date and time in
            // the current culture's format.
            if (!Convert.IsDBNull(dr["HoraInicio"]))
            {
                // HoraInicio is kept as text, so its format is whatever the database column's
                // string form produces.
                ret.HoraInicio =dr["HoraInicio"].ToString();
            }

            if (!Convert.IsDBNull(dr["PlazoDias"]))
            {
                ret.PlazoDias = Convert.ToInt32(dr["PlazoDias"]);
            }
            
            if (!Convert.IsDBNull(dr["CantDiasParaInicio"]))
            {
                ret.CantDiasParaInicio = Convert.ToInt32(dr["CantDiasParaInicio"]);
            }

            if (!Convert.IsDBNull(dr["AlertaVencimientoXEmail"]))
            {
                ret.AlertaVencimientoXEmail = Convert.ToInt32(dr["AlertaVencimientoXEmail"]);
            }

            if (!Convert.IsDBNull(dr["SendMail"]))
            {
                ret.SendMail = Convert.ToInt32(dr["SendMail"]);
            }

            if (!Convert.IsDBNull(dr["SendMailSummary"]))
            {
                ret.SendMailSummary = Convert.ToInt32(dr["SendMailSummary"]);
            }

            if (!Convert.IsDBNull(dr["SendMailSummary"]))
            {
                ret.SendMailSummary = Convert.ToInt32(dr["SendMailSummary"]);
            }

            if (!Convert.IsDBNull(dr["Booleana"]))
            {
                ret.Booleana = Convert.ToInt32(dr["Booleana"]);
            }
            if (!Convert.IsDBNull(dr["ResultadoBoolean"]))
            {
                ret.ResultadoBoolean = Convert.ToInt32(dr["ResultadoBoolean"]);
            }

            // Each call builds a new object, so every row in a returned list is a separate
            // instance. The method reads only the current row and never advances the reader, so
            // calling Read is left to the caller.
            return ret;
        }
        /// <summary>
        /// Returns the tasks of one follow-up, with no withdrawn or finished filter. Returns null
        /// on any error, so callers must tell null apart from an empty list.
        /// </summary>
        public static List<ITareas> SelectByIdSeguimiento(int idseguimiento)
        {
            try
            {
                // dr lives outside the inner try so the finally can reach it. The using blocks sit
                // inside that try, so on every exit they dispose the command and connection first,
                // and the Close in the finally then runs on a reader whose connection is already
                // closed.
                SqlDataReader dr = null;
                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        // ret is created only after Open succeeds. On any later failure it is
                        // abandoned in favour of null, so a caller never receives a partly filled
                        // list.
                        List<ITareas> ret = new List<ITareas>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoTareasLoadDynamically";
                        command.CommandTimeout = 90;


                        // This method lists every parameter inline instead of calling
                        // AddParametersAllDBNullValue. A new procedure parameter therefore has to
                        // be added here as well.
                        command.Parameters.AddWithValue("@Id", DBNull.Value);
                        command.Parameters.AddWithValue("@Carpeta", DBNull.Value);
                        command.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
                        command.Parameters.AddWithValue("@IdSeguimientoTareas", DBNull.Value);
                        command.Parameters.AddWithValue("@IdEstado", DBNull.Value);
                        command.Parameters.AddWithValue("@Nombre", DBNull.Value);
                        command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaInicio", DBNull.Value);
                        command.Parameters.AddWithValue("@PlazoDiasHabiles", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaFin", DBNull.Value);
                        command.Parameters.AddWithValue("@Finalizado", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaFinalizado", DBNull.Value);
                        command.Parameters.AddWithValue("@Pospuesto", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaPospuesto", DBNull.Value);
                        command.Parameters.AddWithValue("@Descartar", DBNull.Value);
                        command.Parameters.AddWithValue("@IDTipoTarea", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                        command.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaModificacion", DBNull.Value);
                        command.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                        command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                        command.Parameters.AddWithValue("@Referencia", DBNull.Value);
                        command.Parameters.AddWithValue("@AlertaVencimiento", DBNull.Value);
                        command.Parameters.AddWithValue("@Reportar", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviaMail", DBNull.Value);
                        command.Parameters.AddWithValue("@ConVencimiento", DBNull.Value);
                        command.Parameters.AddWithValue("@Baja", DBNull.Value);
                        command.Parameters.AddWithValue("@Orden", DBNull.Value);
                        command.Parameters.AddWithValue("@IngresarFechaFinalizado", DBNull.Value);
                        command.Parameters.AddWithValue("@EnviarDatosContables", DBNull.Value);
                        command.Parameters.AddWithValue("@GuardarTipoDocumento", DBNull.Value);
                        command.Parameters.AddWithValue("@IdTipoDocumento", DBNull.Value);
                        command.Parameters.AddWithValue("@RegistrarEstadoOperacion", DBNull.Value);
                        command.Parameters.AddWithValue("@NotificacionInterna", DBNull.Value);
                        command.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                        command.Parameters.AddWithValue("@Sistemas", DBNull.Value);
                        command.Parameters.AddWithValue("@ContarDesdeOficializacion", DBNull.Value);
                        command.Parameters.AddWithValue("@MinutosDuracion", DBNull.Value);
                        command.Parameters.AddWithValue("@HoraInicio", DBNull.Value);
                        command.Parameters.AddWithValue("@PlazoDias", DBNull.Value);
                        command.Parameters.AddWithValue("@CantDiasParaInicio", DBNull.Value);
                        command.Parameters.AddWithValue("@AlertaVencimientoXEmail", DBNull.Value);
                        command.Parameters.AddWithValue("@SendMail", DBNull.Value);
                        command.Parameters.AddWithValue("@SendMailSummary", DBNull.Value);
                        command.Parameters.AddWithValue("@Booleana", DBNull.Value);
                        command.Parameters.AddWithValue("@ResultadoBoolean", DBNull.Value);
                        
                        // The reader is closed in the finally block below, before the using block
                        // has disposed the connection.
                        dr = command.ExecuteReader();

                        // Rows are mapped while the reader is open, because the reader is
                        // forward-only and tied to the connection that the using block disposes on
                        // return.
                        while (dr.Read())
                        {



                            SeguimientoTareas seguimientotareas = loadSeguimientoTareas(dr);
                            ret.Add(seguimientotareas);

                        }


                        return ret;

                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);

                    MessageBox.Show(ex.Message, "SeguimientoTareasDA->SelectBySeguimientoTareas");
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
                // The outer catch only logs, so an error raised in the inner finally while closing
                // the reader still returns null.
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Reports whether any task exists for the follow-up. On any error it returns true, so a
        /// failed lookup is treated as "exists" by callers.
        /// </summary>
        public static bool ExistByIdSeguimiento(int idseguimiento)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        List<ITareas> ret = new List<ITareas>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoTareasLoadDynamically";
                        command.CommandTimeout = 90;



                        command.Parameters.AddWithValue("@Id", DBNull.Value);

                        // @Id was added just above, so the helper must not also add it or the name
                        // would be duplicated.
                        AddParametersAllDBNullValue(command);

                        // Only the first row matters, so the reader is not drained.
                        command.Parameters["@IdSeguimiento"].Value = idseguimiento;




                        dr = command.ExecuteReader();

                        // Any returned row counts, whatever its Baja or Finalizado values, because
                        // those filters stay NULL and only the follow-up id is set.
                        if (dr.Read())
                        {

                            return true;

                        }

                        // false is returned only when the query ran and produced no row; every
                        // error path in this method returns true instead.
                        return false;
                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);

                    MessageBox.Show(ex.Message, "SeguimientoTareasDA->ExistBySeguimientoTareas");
                    // Errors give true, matching the outer catch. A caller that blocks on "exists"
                    // therefore also blocks when the database is unreachable.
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
        /// Lists the tasks in the given state, with every other filter left NULL. Returns null on
        /// error after a message box.
        /// </summary>
        public static List<ITareas> SelectByIdEstado(int idestado)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        List<ITareas> ret = new List<ITareas>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoTareasLoadDynamically";
                        command.CommandTimeout = 90;


                        AddParametersAllDBNullValue(command);

                        // The state id is sent as given. Zero or a negative value is searched for
                        // literally, because no value here switches this filter off.
                        command.Parameters["@IdEstado"].Value = idestado;

                        dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            ITareas seguimientotareas = loadSeguimientoTareas(dr);
                            ret.Add(seguimientotareas);

                        }


                        return ret;

                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);

                    MessageBox.Show(ex.Message, "SeguimientoTareasDA->SelectBySeguimientoTareas");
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
        /// Reports whether any task has the given state. Returns true on error.
        /// </summary>
        public static bool ExistByIdEstado(int idestado)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        List<ITareas> ret = new List<ITareas>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoTareasLoadDynamically";
                        command.CommandTimeout = 90;


                        command.Parameters.AddWithValue("@Id", DBNull.Value);

                        AddParametersAllDBNullValue(command);

                        // As in SelectByIdEstado, idestado has no sentinel. The answer tells only
                        // whether at least one row exists in exactly that state.
                        command.Parameters["@IdEstado"].Value = idestado;

                        dr = command.ExecuteReader();

                        if (dr.Read())
                        {

                            return true;

                        }

                        return false;
                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);

                    MessageBox.Show(ex.Message, "SeguimientoTareasDA->ExistBySeguimientoTareas");
                    // As in ExistByIdSeguimiento, errors return true, and only after the user has
                    // closed the modal message box. The caption ExistBySeguimientoTareas is shared
                    // by all five filtered Exist methods.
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
        /// Returns every task of the group, including withdrawn and finished ones. Returns null on
        /// error.
        /// </summary>
        public static List<ITareas> SelectByGrupoId(decimal grupoid)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        List<ITareas> ret = new List<ITareas>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoTareasLoadDynamically";
                        command.CommandTimeout = 90;


                        command.Parameters.AddWithValue("@Id", DBNull.Value);

                        AddParametersAllDBNullValue(command);

                        // -1 is not mapped to NULL here, unlike in the report methods and
                        // SelectBySearch. Passing -1 therefore looks for group -1 instead of
                        // dropping the filter.
                        command.Parameters["@GrupoId"].Value = grupoid;

                        dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            ITareas seguimientotareas = loadSeguimientoTareas(dr);
                            ret.Add(seguimientotareas);

                        }


                        return ret;

                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);

                    MessageBox.Show(ex.Message, "SeguimientoTareasDA->SelectBySeguimientoTareas");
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
        /// Reports whether any task belongs to the group. Returns true on error.
        /// </summary>
        public static bool ExistByGrupoId(decimal grupoid)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        List<ITareas> ret = new List<ITareas>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoTareasLoadDynamically";
                        command.CommandTimeout = 90;


                        command.Parameters.AddWithValue("@Id", DBNull.Value);
                        
                        AddParametersAllDBNullValue(command);

                        command.Parameters["@GrupoId"].Value = grupoid;

                        dr = command.ExecuteReader();

                        // Only the result of the first Read matters. Any remaining rows are
                        // discarded when the reader is closed in the finally.
                        if (dr.Read())
                        {

                            return true;

                        }

                        return false;
                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);

                    MessageBox.Show(ex.Message, "SeguimientoTareasDA->ExistBySeguimientoTareas");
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
        /// Returns the tasks whose Baja flag equals the argument. Returns null on error.
        /// </summary>
        public static List<ITareas> SelectByBaja(int baja)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        List<ITareas> ret = new List<ITareas>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoTareasLoadDynamically";
                        command.CommandTimeout = 90;


                        command.Parameters.AddWithValue("@Id", DBNull.Value);

                        AddParametersAllDBNullValue(command);
                        // Any integer is sent literally, and no value turns this filter off. To
                        // get every task regardless of Baja, a caller needs SelectAll or a method
                        // that leaves @Baja NULL, such as SelectByIdSeguimiento or
                        // SelectByGrupoId.
                        command.Parameters["@Baja"].Value = baja;


                        dr = command.ExecuteReader();

                        while (dr.Read())
                        {



                            SeguimientoTareas seguimientotareas = loadSeguimientoTareas(dr);
                            ret.Add(seguimientotareas);

                        }


                        return ret;

                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);

                    MessageBox.Show(ex.Message, "SeguimientoTareasDA->SelectBySeguimientoTareas");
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
        /// Reports whether any task has the given Baja value. Returns true on error.
        /// </summary>
        public static bool ExistByBaja(int baja)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        List<ITareas> ret = new List<ITareas>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoTareasLoadDynamically";
                        command.CommandTimeout = 90;


                        command.Parameters.AddWithValue("@Id", DBNull.Value);

                        AddParametersAllDBNullValue(command);
                        // Same rule as SelectByBaja: the value is sent literally, and on error the
                        // answer is true.
                        command.Parameters["@Baja"].Value = baja;

                        dr = command.ExecuteReader();

                        if (dr.Read())
                        {

                            return true;

                        }

                        return false;
                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);

                    MessageBox.Show(ex.Message, "SeguimientoTareasDA->ExistBySeguimientoTareas");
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
        /// Filters by follow-up, state, group and Baja all at once. Every argument is sent as a
        /// value, so none of these filters can be skipped through this overload.
        /// </summary>
        public static List<ITareas> SelectBy(int idseguimiento,int idestado,decimal grupoid,int baja)
        {
            // This overload has a single try level, so an exception thrown while closing the
            // reader propagates to the caller.
            SqlDataReader dr = null;
            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand command = new SqlCommand())
                {
                    conn.Open();
                    List<ITareas> ret = new List<ITareas>();
                    command.Connection = conn;
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = "proc_SeguimientoTareasLoadDynamically";
                    command.CommandTimeout = 90;


                    command.Parameters.AddWithValue("@Id", DBNull.Value);

                    AddParametersAllDBNullValue(command);
                    // All four values are written unconditionally, so this overload has no
                    // sentinel for dropping any of them. The five-argument overload further down
                    // does let Baja be dropped, by passing -1.
                    command.Parameters["@IdSeguimiento"].Value = idseguimiento;
                    command.Parameters["@IdEstado"].Value = idestado;
                    command.Parameters["@GrupoId"].Value = grupoid;
                    command.Parameters["@Baja"].Value = baja;


                    dr = command.ExecuteReader();

                    while (dr.Read())
                    {



                        SeguimientoTareas seguimientotareas = loadSeguimientoTareas(dr);
                        ret.Add(seguimientotareas);

                    }


                    return ret;

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);

                MessageBox.Show(ex.Message, "SeguimientoTareasDA->SelectBy");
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
        /// Combined existence check with the same four filters. Returns true on error.
        /// </summary>
        public static bool ExistBy(int idseguimiento, int idestado, decimal grupoid, int baja)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        List<ITareas> ret = new List<ITareas>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoTareasLoadDynamically";
                        command.CommandTimeout = 90;


                        command.Parameters.AddWithValue("@Id", DBNull.Value);

                        AddParametersAllDBNullValue(command);
                        // Same four filters as SelectBy, with the same literal values. The result
                        // tells only whether at least one row matched all of them together.
                        command.Parameters["@IdSeguimiento"].Value = idseguimiento;
                        command.Parameters["@IdEstado"].Value = idestado;
                        command.Parameters["@GrupoId"].Value = grupoid;
                        command.Parameters["@Baja"].Value = baja;

                        dr = command.ExecuteReader();

                        if (dr.Read())
                        {

                            return true;

                        }

                        return false;

                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);

                    MessageBox.Show(ex.Message, "SeguimientoTareasDA->ExistBySeguimientoTareas");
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
        /// Loads every row through proc_SeguimientoTareasLoadAll with no filter. Returns null on
        /// error.
        /// </summary>
        public static List<ITareas> SelectAll()
        {
            SqlDataReader dr = null;
            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand command = new SqlCommand())
                {
                    conn.Open();
                    List<ITareas> ret = new List<ITareas>();
                    command.Connection = conn;
                    command.CommandType = CommandType.StoredProcedure;
                    // No parameters are added. Rows still pass through loadSeguimientoTareas, so
                    // this procedure's result set has to carry every column that method reads.
                    command.CommandText = "proc_SeguimientoTareasLoadAll";
                    command.CommandTimeout = 90;

                    dr = command.ExecuteReader();

                    while (dr.Read())
                    {

                        SeguimientoTareas seguimientotareas = loadSeguimientoTareas(dr);
                        ret.Add(seguimientotareas);

                    }


                    return ret;

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);

                MessageBox.Show(ex.Message, "SeguimientoTareasDA->SelectAll");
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
        /// Deletes by primary key. Returns the affected row count, or -1 on exception.
        /// </summary>
        public static int SeguimientoTareasDeleteById(int id)
        {
            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand command = new SqlCommand())
                {
                    conn.Open();
                    command.Connection = conn;
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = "proc_SeguimientoTareasDelete";
                    command.CommandTimeout = 90;
                    // Only the key is sent. Whether a key that matches nothing gives 0 or another
                    // count depends on what the procedure reports, and the method passes that
                    // count back unchanged.
                    command.Parameters.AddWithValue("@Id", id);


                    return command.ExecuteNonQuery();

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);


                MessageBox.Show(ex.Message, "SeguimientoTareasDA->SeguimientoTareasDeleteById");
                return -1;
            }



        }

        /// <summary>
        /// Returns the task with the given key, or null when no row matches. It also returns null
        /// on error, so the two cases look the same to callers.
        /// </summary>
        public static SeguimientoTareas SeguimientoTareasSelectById(int id)
        {
            SqlDataReader dr = null;
            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand command = new SqlCommand())
                {
                    conn.Open();
                    command.Connection = conn;
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = "proc_SeguimientoTareasLoadByPrimaryKey";
                    command.CommandTimeout = 90;

                    command.Parameters.AddWithValue("@Id", id);

                    dr = command.ExecuteReader();

                    // Only the first row is mapped. If the procedure returned more than one row
                    // for the key, the rest are discarded when the reader is closed.
                    if (dr.Read())
                    {

                        return loadSeguimientoTareas(dr);
                    }
                    return null;
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);


                MessageBox.Show(ex.Message, "SeguimientoTareasDA->SeguimientoTareas");
                // A missing row and a failure both return null, but only a failure writes to the
                // log and shows this box.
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
        /// Reports whether the key exists. Returns true on error, like the other Exist methods.
        /// </summary>
        public static bool ExistById(int id)
        {
            SqlDataReader dr = null;
            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand command = new SqlCommand())
                {
                    conn.Open();
                    command.Connection = conn;
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = "proc_SeguimientoTareasLoadByPrimaryKey";
                    command.CommandTimeout = 90;

                    command.Parameters.AddWithValue("@Id", id);

                    dr = command.ExecuteReader();

                    // The load procedure fetches the full row, but it is never mapped; Read alone
                    // decides the answer.
                    if (dr.Read())
                    {
                        return true;
                    }
                    return false;
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);


                MessageBox.Show(ex.Message, "SeguimientoTareasDA->SeguimientoTareas");
                // A caller that acts only when this returns false therefore skips its action when
                // the lookup fails, once the user has closed the message box.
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

        /// <summary>
        /// With no form, selects by group. Otherwise selects by the form's id, which is used as the
        /// follow-up id. Both paths exclude withdrawn tasks (Baja = 0).
        /// </summary>
        public static List<ITareas> SelectByAll(ICRUD form, decimal grupoId)
        {
            // form.getID() is used as the int follow-up id, and grupoId is ignored whenever a form
            // is given. For example, a form with id 15 and grupoId 3 lists follow-up 15 only.
            if (form == null)
            {
                return SelectByGrupoIdAll(grupoId);
            }
            
            return SelectByIdSeguimientoAll(form.getID());
        }
        /// <summary>
        /// Same dispatch as SelectByAll, but both paths also exclude finished tasks.
        /// </summary>
        public static List<ITareas> SelectByActivas(ICRUD form,decimal grupoId)
        {
            // The null check is the only switch: a non-null form always wins over grupoId, as in
            // SelectByAll and SelectBy(ICRUD, decimal).
            if (form == null)
            {
                return SelectByGrupoIdActivas(grupoId);
            }

            return SelectByIdSeguimientoActivas(form.getID());
        }

        /// <summary>
        /// Same dispatch with no Baja or Finalizado filter, so withdrawn and finished tasks are
        /// included.
        /// </summary>
        public static List<ITareas> SelectBy(ICRUD form, decimal grupoId)
        {
            if (form == null)
            {
                return SelectByGrupoId(grupoId);
            }

            return SelectByIdSeguimiento(form.getID());
        }

        /// <summary>
        /// Active tasks of one follow-up: Finalizado = 0 and Baja = 0.
        /// </summary>
        public static List<ITareas> SelectByIdSeguimientoActivas(int idseguimiento)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        List<ITareas> ret = new List<ITareas>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoTareasLoadDynamically";
                        command.CommandTimeout = 90;


                        command.Parameters.AddWithValue("@Id", DBNull.Value);

                        AddParametersAllDBNullValue(command);

                        command.Parameters["@IdSeguimiento"].Value = idseguimiento;
                        // Finalizado = 0 together with Baja = 0 is the pair that every Activas
                        // method in this class sets, including SelectByGrupoIdActivas and
                        // SelectAllActivas.
                        command.Parameters["@Finalizado"].Value = 0;
                        command.Parameters["@Baja"].Value = 0;

                        dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            ITareas seguimientotareas = loadSeguimientoTareas(dr);
                            ret.Add(seguimientotareas);

                        }


                        return ret;

                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);

                    MessageBox.Show(ex.Message, "SeguimientoTareasDA->SelectByIdSeguimientoActivas");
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
        /// All non-withdrawn tasks of one follow-up, finished or not.
        /// </summary>
        public static List<ITareas> SelectByIdSeguimientoAll(int idseguimiento)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        List<ITareas> ret = new List<ITareas>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoTareasLoadDynamically";
                        command.CommandTimeout = 90;


                        command.Parameters.AddWithValue("@Id", DBNull.Value);

                        AddParametersAllDBNullValue(command);

                        command.Parameters["@IdSeguimiento"].Value = idseguimiento;
                        // Only Baja is fixed at 0, and Finalizado stays NULL. That is the only
                        // difference from SelectByIdSeguimientoActivas.
                        command.Parameters["@Baja"].Value = 0;

                        dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            ITareas seguimientotareas = loadSeguimientoTareas(dr);
                            ret.Add(seguimientotareas);

                        }


                        return ret;

                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);

                    MessageBox.Show(ex.Message, "SeguimientoTareasDA->SelectByIdSeguimientoAll");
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
        /// Sends the same filters as SelectByIdSeguimientoActivas: Finalizado = 0 and Baja = 0.
        /// </summary>
        public static List<ITareas> SelectByIdSeguimientoActivasSinFinalizadas(int idseguimiento)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        List<ITareas> ret = new List<ITareas>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoTareasLoadDynamically";
                        command.CommandTimeout = 90;


                        command.Parameters.AddWithValue("@Id", DBNull.Value);

                        AddParametersAllDBNullValue(command);

                        // These are the same three writes as in SelectByIdSeguimientoActivas, so
                        // both return the same rows for the same id. Only the message-box caption
                        // tells the two apart.
                        command.Parameters["@IdSeguimiento"].Value = idseguimiento;
                        command.Parameters["@Finalizado"].Value = 0;
                        command.Parameters["@Baja"].Value = 0;

                        dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            ITareas seguimientotareas = loadSeguimientoTareas(dr);
                            ret.Add(seguimientotareas);

                        }


                        return ret;

                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);

                    MessageBox.Show(ex.Message, "SeguimientoTareasDA->SelectByIdSeguimientoActivasSinFinalizadas");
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

        #region Reportes

        /// <summary>
        /// Passes -1, the group sentinel that the three-argument overload sends as NULL.
        /// </summary>
        public static DataTable getDataTableCartelera(DateTime FechaInicio, DateTime FechaFin)
        {
            return getDataTableCartelera(FechaInicio,FechaFin,-1);
        }

        /// <summary>
        /// All non-withdrawn tasks of a group, finished or not.
        /// </summary>
        public static List<ITareas> SelectByGrupoIdAll(decimal grupoid)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        List<ITareas> ret = new List<ITareas>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoTareasLoadDynamically";
                        command.CommandTimeout = 90;


                        command.Parameters.AddWithValue("@Id", DBNull.Value);

                        AddParametersAllDBNullValue(command);

                        // grupoid is written before Baja, but the order does not matter, because
                        // each line sets a different parameter that already exists.
                        command.Parameters["@GrupoId"].Value = grupoid;
                        command.Parameters["@Baja"].Value = 0;

                        dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            ITareas seguimientotareas = loadSeguimientoTareas(dr);
                            ret.Add(seguimientotareas);

                        }


                        return ret;

                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);

                    MessageBox.Show(ex.Message, "SeguimientoTareasDA->SelectByGrupoIdAll");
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
        /// Non-withdrawn, unfinished tasks of a group.
        /// </summary>
        public static List<ITareas> SelectByGrupoIdActivas(decimal grupoid)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        List<ITareas> ret = new List<ITareas>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_SeguimientoTareasLoadDynamically";
                        command.CommandTimeout = 90;


                        command.Parameters.AddWithValue("@Id", DBNull.Value);

                        AddParametersAllDBNullValue(command);

                        // Compared with SelectByGrupoIdAll, this adds Finalizado = 0.
                        // SelectByIdSeguimientoActivas uses the same three-line pattern with
                        // IdSeguimiento in place of GrupoId.
                        command.Parameters["@Finalizado"].Value = 0;
                        command.Parameters["@GrupoId"].Value = grupoid;
                        command.Parameters["@Baja"].Value = 0;

                        dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            ITareas seguimientotareas = loadSeguimientoTareas(dr);
                            ret.Add(seguimientotareas);

                        }


                        return ret;

                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);

                    MessageBox.Show(ex.Message, "SeguimientoTareasDA->SelectByGrupoIdActivas");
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
        /// Fills a report table from List_Cartelera for a creation-date range. Returns null on
        /// error, without showing a message box.
        /// </summary>
        public static DataTable getDataTableCartelera(DateTime FechaInicio, DateTime FechaFin,decimal grupoId)
        {
            // dt is created before the try, but the catch returns null rather than this table, so
            // a failure partway through Fill never reaches the caller as a partly filled table.
            DataTable dt = new DataTable();

            SqlDataAdapter da = null;

            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand command = new SqlCommand())
                {
                    conn.Open();

                    command.Connection = conn;
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = "List_Cartelera";
                    command.CommandTimeout = 90;


                    // Both dates are sent as given, time of day included, so DateTime.Today and
                    // DateTime.Now send different values as FechaFin. How the range is applied is
                    // decided inside List_Cartelera.
                    command.Parameters.AddWithValue("@FechaCreacionInicio", FechaInicio);
                    command.Parameters.AddWithValue("@FechaCreacionFin", FechaFin);

                    // -1 is the "no group" marker and is sent as NULL. Any other value, including
                    // 0, is sent as given.
                    if (grupoId == -1)
                    {
                        command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("@GrupoId", grupoId);
                    }


                    // SqlDataAdapter.Fill uses the connection that is already open and leaves it
                    // open for the using block to dispose.
                    da = new SqlDataAdapter(command);
                    // Because dt starts empty, Fill takes the column set from the result set's
                    // schema. The returned table's columns and their names are therefore exactly
                    // what List_Cartelera selects.
                    da.Fill(dt);

                    return dt;

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);


                return null;
            }


        }

        public static DataTable getDataTableEstadoCarpetas(DateTime FechaInicio, DateTime FechaFin)
        {
            return getDataTableEstadoCarpetas(FechaInicio, FechaFin, -1);
        }

        /// <summary>
        /// Report from List_EstadoCarpetas with the same date-range and -1 group convention as the
        /// Cartelera report.
        /// </summary>
        public static DataTable getDataTableEstadoCarpetas(DateTime FechaInicio, DateTime FechaFin, decimal grupoId)
        {
            DataTable dt = new DataTable();

            SqlDataAdapter da = null;

            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand command = new SqlCommand())
                {
                    conn.Open();

                    command.Connection = conn;
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = "List_EstadoCarpetas";
                    command.CommandTimeout = 90;


                    command.Parameters.AddWithValue("@FechaCreacionInicio", FechaInicio);
                    command.Parameters.AddWithValue("@FechaCreacionFin", FechaFin);

                    // The comparison is on decimals, so -1m, -1.0m and -1.00m all equal -1 and map
                    // to NULL, while values such as -2 or 0 are sent as given.
                    if (grupoId == -1)
                    {
                        command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("@GrupoId", grupoId);
                    }

                    da = new SqlDataAdapter(command);
                    da.Fill(dt);

                    return dt;

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);


                return null;
            }


        }

        public static DataTable getTareasXOperacion(DateTime FechaInicio, DateTime FechaFin)
        {
            return getTareasXOperacion(FechaInicio, FechaFin, -1);
        }

        /// <summary>
        /// Report from List_TareasXOperacion. Unlike the other report methods, this one shows a
        /// message box on error, then returns null.
        /// </summary>
        public static DataTable getTareasXOperacion(DateTime FechaInicio, DateTime FechaFin, decimal IdGrupo)
        {
            // The outer try receives only exceptions thrown from inside the inner catch, such as
            // from MessageBox.Show itself, and returns null for those as well.
            try
            {
                DataTable dt = new DataTable();

                SqlDataAdapter da = null;

                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        List<ITareas> ret = new List<ITareas>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "List_TareasXOperacion";
                        command.CommandTimeout = 90;


                        command.Parameters.AddWithValue("@FechaCreacionInicio", FechaInicio);
                        command.Parameters.AddWithValue("@FechaCreacionFin", FechaFin);

                        // IdGrupo follows the same -1 convention as the other report overloads
                        // even though the argument is named differently, and it still fills
                        // @GrupoId.
                        if (IdGrupo == -1)
                        {
                            command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                        }
                        else
                        {
                            command.Parameters.AddWithValue("@GrupoId", IdGrupo);
                        }


                        da = new SqlDataAdapter(command);
                        da.Fill(dt);

                        return dt;

                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);

                    MessageBox.Show(ex.Message, "SeguimientoTareasDA->getTareasXOperacion");
                    return null;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// This overload ignores the report procedure and returns the raw table from
        /// proc_SeguimientoTareasLoadAll.
        /// </summary>
        public static DataTable getTareasXOperacion()
        {
            DataTable dt = new DataTable();

            SqlDataAdapter da = null;

            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand command = new SqlCommand())
                {
                    conn.Open();

                    command.Connection = conn;
                    command.CommandType = CommandType.StoredProcedure;
                    // Uses the load-all procedure instead of List_TareasXOperacion and adds no
                    // parameters. The table therefore holds the raw task columns under the
                    // procedure's own names.
                    command.CommandText = "proc_SeguimientoTareasLoadAll";
                    command.CommandTimeout = 90;


                    da = new SqlDataAdapter(command);
                    da.Fill(dt);

                    return dt;

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);


                // Logs and returns null without a message box, like the other report fillers
                // except the dated getTareasXOperacion.
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Overdue tasks of one group, using mode 2 of BO_SeguimientoTareasVencidas2. Modes 1 and 3
        /// are used by the email methods below, and the mode value selects how the procedure
        /// behaves.
        /// </summary>
        public static List<ITareas> SelectVencidas(decimal grupoId)
        {
            try
            {
                SqlDataReader dr = null;
                try
                {

                    using (SqlConnection conn = Configuracion.Connection)
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        List<ITareas> ret = new List<ITareas>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        // BO_SeguimientoTareasVencidas2 is shared by this method and the two email
                        // methods. Only @TipoVencidas and the handling of a missing group differ
                        // between them.
                        command.CommandText = "BO_SeguimientoTareasVencidas2";
                        command.CommandTimeout = 90;

                        // grupoId is sent as given, with no -1 or null mapping, so this method
                        // always sends a group value. The email variants below accept null
                        // instead.
                        command.Parameters.AddWithValue("@GrupoId", grupoId);
                        command.Parameters.AddWithValue("@TipoVencidas", 2);


                        dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            // Rows from the overdue procedure pass through loadSeguimientoTareas,
                            // so in every mode it must return each column that method reads.
                            SeguimientoTareas seguimientotareas = loadSeguimientoTareas(dr);
                            ret.Add(seguimientotareas);

                        }


                        return ret;

                    }

                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);


                    MessageBox.Show(ex.Message, "SeguimientoTareasDA->SelectVencidas");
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
        /// Overdue tasks for email across all groups, because a null group is sent as NULL.
        /// </summary>
        public static List<ITareas> SelectVencidasXEmail()
        {
            // The null literal binds to the decimal? overload, the only one-argument overload of
            // this name, and that overload sends it as NULL.
            return SelectVencidasXEmail(null);
        }

        /// <summary>
        /// Summary variant for email, mode 3. It runs unattended-style: it logs errors and returns
        /// null without a message box. The debug text is the same as in SelectVencidasXEmail.
        /// </summary>
        public static List<ITareas> SelectVencidasResumenXEmail(decimal? grupoId)
        {
            SqlDataReader dr = null;
            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand command = new SqlCommand())
                {
                    // The debug line runs before Open, so it is logged even when the connection
                    // fails. Its text names SelectVencidasXEmail, so this line alone does not show
                    // which of the two email methods ran.
                    MyLog.getLog().Debug("SelectVencidasXEmail");
                    conn.Open();
                    List<ITareas> ret = new List<ITareas>();
                    command.Connection = conn;
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = "BO_SeguimientoTareasVencidas2";
                    command.CommandTimeout = 90;

                    // The parameter is nullable here, so "no group" is expressed as null rather
                    // than the -1 used by the report methods.
                    if (grupoId == null)
                    {
                        command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("@GrupoId", grupoId);
                    }

                    // Mode 3 is what separates this method from SelectVencidasXEmail, which builds
                    // the same command with mode 1.
                    command.Parameters.AddWithValue("@TipoVencidas", 3);


                    dr = command.ExecuteReader();

                    while (dr.Read())
                    {

                        SeguimientoTareas seguimientotareas = loadSeguimientoTareas(dr);
                        ret.Add(seguimientotareas);

                    }


                    return ret;

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);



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
        /// Per-task overdue list for email, mode 1. Like the summary, it shows no message box on
        /// error.
        /// </summary>
        public static List<ITareas> SelectVencidasXEmail(decimal? grupoId)
        {
            SqlDataReader dr = null;
            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand command = new SqlCommand())
                {
                    MyLog.getLog().Debug("SelectVencidasXEmail");
                    conn.Open();
                    List<ITareas> ret = new List<ITareas>();
                    command.Connection = conn;
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = "BO_SeguimientoTareasVencidas2";
                    command.CommandTimeout = 90;

                    // HasValue decides this branch. Null sends NULL, while 0m is a value and is
                    // sent as 0, so 0 does not take the NULL path.
                    if (grupoId == null)
                    {
                        command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("@GrupoId", grupoId);
                    }

                    command.Parameters.AddWithValue("@TipoVencidas", 1);


                    dr = command.ExecuteReader();

                    while (dr.Read())
                    {

                        SeguimientoTareas seguimientotareas = loadSeguimientoTareas(dr);
                        ret.Add(seguimientotareas);

                    }


                    return ret;

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
               
             

                // The null result and the log entry are the only signs of failure, because nothing
                // is shown to the user on this path.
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
		 /// SelectBySearch limited to the tasks of one service (the agenda, 011 AgendaAdapter); a null
		 /// idServicio does not filter.
		 /// </summary>
		 public static List<ITareas> TareasSelectBySearch(int idseguimiento,int idestado,int idTipoTarea,
            string carpeta,DateTime fechaIni, string vista,int periodo,
            string busqueda,int? finalizado,int? idSeguimientoTareas,int? idServicio)
        {
            // Every argument is passed through in order. idServicio must be supplied here, whereas
            // SelectBySearch lets it default to null.
            return SelectBySearch(idseguimiento, idestado, idTipoTarea, carpeta, fechaIni, vista, periodo, busqueda, finalizado, idSeguimientoTareas, idServicio);
        }

		 /// <summary>
		 /// Free search through BO_SeguimientoTareasSearch. -1 on the int filters and null on the
		 /// strings mean "no filter" and are sent as NULL.
		 /// </summary>
		 public static List<ITareas> SelectBySearch(int idseguimiento,int idestado,int idTipoTarea,
            string carpeta,DateTime fechaIni, string vista,int periodo,
            string busqueda,int? finalizado,int? idSeguimientoTareas,int? idServicio = null)
        {
            SqlDataReader dr = null;
            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand command = new SqlCommand())
                {
                    conn.Open();
                    List<ITareas> ret = new List<ITareas>();
                    command.Connection = conn;
                    command.CommandType = CommandType.StoredProcedure;
                    // BO_SeguimientoTareasSearch takes its own parameter set, built field by field
                    // in this method rather than through AddParametersAllDBNullValue. A search
                    // parameter added to that procedure must therefore be added here.
                    command.CommandText = "BO_SeguimientoTareasSearch";
                    command.CommandTimeout = 90;

                    // For example, idseguimiento = -1 with idestado = 4 sends @IdSeguimiento as
                    // NULL and @IdEstado as 4. idTipoTarea follows the same -1 rule.
                    if (idseguimiento == -1)
                    {
                        command.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("@IdSeguimiento", idseguimiento);
                    }
                    
                    if (idestado == -1)
                    {
                        command.Parameters.AddWithValue("@IdEstado", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("@IdEstado", idestado);
                    }

                    if (idTipoTarea == -1)
                    {
                        command.Parameters.AddWithValue("@IDTipoTarea", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("@IDTipoTarea", idTipoTarea);
                    }

                    // carpeta is dropped only when it is null. An empty string is sent as an empty
                    // string, not as NULL.
                    if (carpeta == null)
                    {
                        command.Parameters.AddWithValue("@Carpeta", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("@Carpeta", carpeta);
                    }

                    // The range parameters are sent only when a view is given.
                    if (string.IsNullOrEmpty(vista))
                    {
                        // fechaIni and periodo are ignored whenever vista is null or empty. Unlike
                        // carpeta and busqueda, an empty vista counts as absent.
                        command.Parameters.AddWithValue("@Vista", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaIniRango", DBNull.Value);
                        command.Parameters.AddWithValue("@Periodo", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("@Vista", vista);
                        command.Parameters.AddWithValue("@FechaIniRango", fechaIni);
                        command.Parameters.AddWithValue("@Periodo", periodo);
                    }

                    // The same search text is matched against both name and description.
                    if (busqueda == null)
                    {
                        // busqueda uses only the null check, so an empty string is sent for both
                        // @Nombre and @Descripcion.
                        command.Parameters.AddWithValue("@Nombre", DBNull.Value);
                        command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("@Nombre", busqueda);
                        command.Parameters.AddWithValue("@Descripcion", busqueda);
                    }


                    // A null finalizado is not equal to -1, so it goes through the else branch
                    // with a null value instead of DBNull.
                    if (finalizado == -1)
                    {
                        // Only -1 maps to NULL; values such as 0 and 1 are sent as given.
                        command.Parameters.AddWithValue("@Finalizado", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("@Finalizado", finalizado);
                    }
                    
                    // These three filters have no argument in this method, so they are always sent
                    // as NULL.
                    command.Parameters.AddWithValue("@Pospuesto", DBNull.Value);
                    command.Parameters.AddWithValue("@FechaPospuesto", DBNull.Value);
                    command.Parameters.AddWithValue("@Descartar", DBNull.Value);
                    // Sent as given, with no -1 or null mapping like the other filters use.
                    command.Parameters.AddWithValue("@IdSeguimientoTareas", idSeguimientoTareas);
                    // idServicio is sent as given. When it is null the parameter's Value is null,
                    // which ADO.NET sends as not supplied, so the procedure's default for
                    // @IdServicio applies.
                    command.Parameters.AddWithValue("@IdServicio", idServicio);
                    

                    dr = command.ExecuteReader();

                    while (dr.Read())
                    {



                        // Search rows pass through loadSeguimientoTareas too, so
                        // BO_SeguimientoTareasSearch has to return every column that method reads.
                        SeguimientoTareas seguimientotareas = loadSeguimientoTareas(dr);
                        ret.Add(seguimientotareas);

                    }


                    return ret;

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);

                MessageBox.Show(ex.Message, "SeguimientoTareasDA->SelectBySearch");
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
        /// Every unfinished, non-withdrawn task across all groups and follow-ups.
        /// </summary>
        public static List<ITareas> SelectAllActivas()
        {
            SqlDataReader dr = null;
            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand command = new SqlCommand())
                {
                    conn.Open();
                    List<ITareas> ret = new List<ITareas>();
                    command.Connection = conn;
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = "proc_SeguimientoTareasLoadDynamically";
                    command.CommandTimeout = 90;

                    // Parameters are matched by name for a stored procedure, so adding @Id before
                    // the helper's set carries no ordering meaning. It only has to be added
                    // exactly once.
                    command.Parameters.AddWithValue("@Id", DBNull.Value);

                    AddParametersAllDBNullValue(command);

                    command.Parameters["@Finalizado"].Value = 0;
                    command.Parameters["@Baja"].Value = 0;

                    dr = command.ExecuteReader();

                    while (dr.Read())
                    {

                        SeguimientoTareas seguimientotareas = loadSeguimientoTareas(dr);
                        ret.Add(seguimientotareas);

                    }


                    return ret;

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);

                MessageBox.Show(ex.Message, "SeguimientoTareasDA->SelectAllActivas");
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

		 public static List<ITareas> SelectBy(int idseguimiento, int idestado, int tipoTarea, decimal grupoId, int baja)
        {
            SqlDataReader dr = null;
            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand command = new SqlCommand())
                {
                    conn.Open();
                    List<ITareas> ret = new List<ITareas>();
                    command.Connection = conn;
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = "proc_SeguimientoTareasLoadDynamically";
                    command.CommandTimeout = 90;

                    command.Parameters.AddWithValue("@Id", DBNull.Value);

                    AddParametersAllDBNullValue(command);

                    command.Parameters["@IdSeguimiento"].Value = idseguimiento;
                    command.Parameters["@IdEstado"].Value = idestado;
                    // tipoTarea is written to @IDTipoTarea, the name the helper uses. Like the
                    // other three filters, it has no sentinel in this overload.
                    command.Parameters["@IDTipoTarea"].Value = tipoTarea;
                    command.Parameters["@GrupoId"].Value = grupoId;

                    // For example, baja = 0 sends 0 and baja = 1 sends 1, while baja = -1 skips
                    // this write and keeps NULL.
                    if (baja != -1)
                    {
                        command.Parameters["@Baja"].Value = baja;
                    }

                    dr = command.ExecuteReader();

                    while (dr.Read())
                    {

                        SeguimientoTareas seguimientotareas = loadSeguimientoTareas(dr);
                        ret.Add(seguimientotareas);

                    }


                    return ret;

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);

                MessageBox.Show(ex.Message, "SeguimientoTareasDA->SelectBy");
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
		 /// Same as the five-argument overload with Baja fixed at 0, so withdrawn tasks are
		 /// excluded.
		 /// </summary>
		 public static List<ITareas> SelectBy(int idseguimiento, int idestado, int tipoTarea, decimal grupoId)
        {
            SqlDataReader dr = null;
            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand command = new SqlCommand())
                {
                    conn.Open();
                    List<ITareas> ret = new List<ITareas>();
                    command.Connection = conn;
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = "proc_SeguimientoTareasLoadDynamically";
                    command.CommandTimeout = 90;

                    command.Parameters.AddWithValue("@Id", DBNull.Value);

                    AddParametersAllDBNullValue(command);

                    command.Parameters["@IdSeguimiento"].Value = idseguimiento;
                    command.Parameters["@IdEstado"].Value = idestado;
                    command.Parameters["@IDTipoTarea"].Value = tipoTarea;
                    command.Parameters["@GrupoId"].Value = grupoId;
                    // The fixed 0 is the only difference from calling the five-argument overload
                    // with baja = 0.
                    command.Parameters["@Baja"].Value = 0;

                    dr = command.ExecuteReader();

                    while (dr.Read())
                    {

                        SeguimientoTareas seguimientotareas = loadSeguimientoTareas(dr);
                        ret.Add(seguimientotareas);

                    }


                    return ret;

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);

                MessageBox.Show(ex.Message, "SeguimientoTareasDA->SelectBy");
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
        /// Returns the first task that matches follow-up, task id and Baja, or null when none
        /// matches or on error. Any further matching rows are ignored.
        /// </summary>
        public static SeguimientoTareas SelectByReporte(int idseguimiento, int idSeguimientoTarea,int baja)
        {
            SqlDataReader dr = null;
            try
            {

                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand command = new SqlCommand())
                {
                    conn.Open();
                    List<ITareas> ret = new List<ITareas>();
                    command.Connection = conn;
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = "proc_SeguimientoTareasLoadDynamically";
                    command.CommandTimeout = 90;

                    command.Parameters.AddWithValue("@Id", DBNull.Value);

                    AddParametersAllDBNullValue(command);
                    command.Parameters["@IdSeguimiento"].Value = idseguimiento;
                    // @IdSeguimientoTareas is matched here, while @Id, the row key, stays NULL.
                    command.Parameters["@IdSeguimientoTareas"].Value = idSeguimientoTarea;

                    command.Parameters["@Baja"].Value = baja;


                    dr = command.ExecuteReader();

                    // If the three filters match several rows, the first row the procedure returns
                    // is used, and the rest are discarded when the reader closes. The procedure's
                    // ordering decides which row that is.
                    if (dr.Read())
                    {

                        return loadSeguimientoTareas(dr);

                    }


                    return null;

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);

                MessageBox.Show(ex.Message, "SeguimientoTareasDA->SelectByReporte");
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
