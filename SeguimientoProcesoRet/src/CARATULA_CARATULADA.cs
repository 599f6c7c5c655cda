/*
 * Reads and writes rows of the CARATULA_CARATULA table through SQL Server stored procedures and
 * one inline SELECT, converting between database rows and CARATULA_CARATULA objects. The two write
 * methods copy every property of an object into same-named parameters. The four full readers
 * rebuild objects column by column and skip DBNull columns, while one light lookup copies only two
 * columns. The class has no fields: each method takes its connection from
 * ConfiguracionProcesoRet.Connection, opens it, runs one command and releases the command,
 * connection and reader in nested finally blocks. Errors are caught inside each method, logged,
 * and turned into sentinel return values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace SeguimientoProcesoRet
{
    /// <summary>
    /// Static data-access class for the CARATULA_CARATULA table. Every method opens its own
    /// connection, calls one stored procedure or query, and disposes the connection before
    /// returning. Failures are logged and shown to the user instead of being thrown: integer
    /// methods return -1, lookup methods return null, and ExistById returns true.
    /// </summary>
    public static class CARATULA_CARATULADA
    {
        /// <summary>
        /// Saves one cover-sheet record through the insert procedure, sending every property as a
        /// parameter. Returns -1 if the procedure reports a positive RETURN value or if any
        /// exception occurs; otherwise it returns the procedure's RETURN value. Exceptions are
        /// never thrown to the caller: they are logged and shown in a message box, so this must run
        /// where a UI message box can be displayed.
        /// </summary>
        public static int CARATULA_CARATULAInsert (CARATULA_CARATULA caratula_caratula)
        {
            // Everything from fetching the connection to disposing it sits inside this try. A
            // failure at any of those steps is therefore logged, shown and turned into -1 instead
            // of reaching the caller as an exception.
            try
            {
                // The connection object comes from shared configuration and is disposed at the end
                // of this call. Each call therefore relies on that property handing out a
                // connection that can be opened.
                SqlConnection connection = SeguimientoProcesoRet.ConfiguracionProcesoRet.Connection;
                // Left unassigned here and given its value before the inner try whose finally
                // reads it. That order is what lets the finally compile under the C#
                // definite-assignment rules.
                SqlCommand command;

                // This try has no catch of its own. Its only job is the finally that disposes the
                // connection, after which any exception continues to the outer catch.
                try
                {
                    // A new command is created for each call, so parameters from an earlier insert
                    // cannot carry over into this one. Its parameter collection starts empty.
                    command = new SqlCommand();
                    try
                    {
                        // The connection is opened inside the try block whose finally disposes the
                        // command. A failed Open still disposes the command and then the
                        // connection, and the error reaches the outer catch.
                        connection.Open();
                        // The command only needs a connection by the time it executes. Binding it
                        // after Open keeps the whole setup inside the try whose finally disposes
                        // the command.
                        command.Connection = connection;

                        // With StoredProcedure, SqlClient sends the parameters by name in a remote
                        // procedure call. The order of the AddWithValue calls below therefore does
                        // not matter, but every name must exist in the procedure's declaration or
                        // the call fails and returns -1.
                        command.CommandType = CommandType.StoredProcedure;
                        // Within this class only this method calls the insert procedure, so
                        // renaming that procedure in the database needs a change to this string
                        // alone.
                        command.CommandText = "proc_CARATULA_CARATULAInsert";
                        // 90 seconds per call, in place of the ADO.NET default of 30. The same
                        // value is used by every method in this class.
                        command.CommandTimeout = 90;
                        // AddWithValue infers each SQL type from the runtime value of the
                        // property. A null property value is converted to DBNull after the list
                        // below. The parameter names must match the procedure's parameters exactly.
                        command.Parameters.AddWithValue("@DESPACHO", caratula_caratula.DESPACHO);
                        // For a string value, AddWithValue creates an NVarChar parameter whose
                        // size comes from the value, so a three-character value becomes
                        // nvarchar(3). SQL Server then converts it to whatever type the procedure
                        // declares for that parameter.
                        command.Parameters.AddWithValue("@DESTINACION", caratula_caratula.DESTINACION);
                        // Empty strings are never turned into NULL in this method. A value stored
                        // as "" is saved as an empty value, while a property left null is saved as
                        // NULL once the pass after the list has run.
                        command.Parameters.AddWithValue("@DECLARACION_SUMARIA", caratula_caratula.DECLARACION_SUMARIA);
                        command.Parameters.AddWithValue("@DOC_TRANSPORTE", caratula_caratula.DOC_TRANSPORTE);
                        command.Parameters.AddWithValue("@COD_ADUANA", caratula_caratula.COD_ADUANA);
                        // Identifier-like values such as this one go out exactly as the object
                        // holds them. The client does no format or length check, so any validation
                        // has to happen before this call or inside the procedure.
                        command.Parameters.AddWithValue("@CUIT_DESPACHANTE", caratula_caratula.CUIT_DESPACHANTE);
                        command.Parameters.AddWithValue("@ESTADO_DECLARACION", caratula_caratula.ESTADO_DECLARACION);
                        command.Parameters.AddWithValue("@TIPO_IMPO_EXPO", caratula_caratula.TIPO_IMPO_EXPO);
                        command.Parameters.AddWithValue("@PUERTO_COMPANIA_AEREA", caratula_caratula.PUERTO_COMPANIA_AEREA);
                        command.Parameters.AddWithValue("@NRO_GUIA", caratula_caratula.NRO_GUIA);
                        command.Parameters.AddWithValue("@NRO_REG_MANIFIESTO", caratula_caratula.NRO_REG_MANIFIESTO);
                        command.Parameters.AddWithValue("@COMPRADOR_VENDEDOR", caratula_caratula.COMPRADOR_VENDEDOR);
                        command.Parameters.AddWithValue("@CUIT_IMPO_EXPO", caratula_caratula.CUIT_IMPO_EXPO);
                        command.Parameters.AddWithValue("@NOMBRE_IMPO_EXPO", caratula_caratula.NOMBRE_IMPO_EXPO);
                        command.Parameters.AddWithValue("@DIVISA_SEGURO", caratula_caratula.DIVISA_SEGURO);
                        command.Parameters.AddWithValue("@DIVISA_FLETE", caratula_caratula.DIVISA_FLETE);
                        command.Parameters.AddWithValue("@DIVISA_FOB", caratula_caratula.DIVISA_FOB);
                        // The read methods fill properties like this one with Convert.ToString, so
                        // they hold text. If the procedure declares a numeric type here, SQL
                        // Server converts that text: "12.5" converts, but "12,5", produced when
                        // the value was read under a comma-decimal culture, fails and the whole
                        // insert returns -1.
                        command.Parameters.AddWithValue("@PESO_BRUTO_BULTOS", caratula_caratula.PESO_BRUTO_BULTOS);
                        command.Parameters.AddWithValue("@CANTIDAD_BULTOS", caratula_caratula.CANTIDAD_BULTOS);
                        command.Parameters.AddWithValue("@MONTO_SEGURO", caratula_caratula.MONTO_SEGURO);
                        command.Parameters.AddWithValue("@MONTO_FLETE", caratula_caratula.MONTO_FLETE);
                        command.Parameters.AddWithValue("@MONTO_FOB", caratula_caratula.MONTO_FOB);
                        command.Parameters.AddWithValue("@BASE_IMPONIBLE", caratula_caratula.BASE_IMPONIBLE);
                        command.Parameters.AddWithValue("@CUIT_TRANSPORTISTA", caratula_caratula.CUIT_TRANSPORTISTA);
                        command.Parameters.AddWithValue("@MEDIO_TRANSPORTE", caratula_caratula.MEDIO_TRANSPORTE);
                        command.Parameters.AddWithValue("@MARCA_BULTOS", caratula_caratula.MARCA_BULTOS);
                        command.Parameters.AddWithValue("@PAIS_MEDIO_TRANSPORTE", caratula_caratula.PAIS_MEDIO_TRANSPORTE);
                        command.Parameters.AddWithValue("@MATRICULA_MEDIO_TRANSPORTE", caratula_caratula.MATRICULA_MEDIO_TRANSPORTE);
                        command.Parameters.AddWithValue("@CONDICION_VENTA", caratula_caratula.CONDICION_VENTA);
                        command.Parameters.AddWithValue("@CODIGO_DEPOSITO", caratula_caratula.CODIGO_DEPOSITO);
                        // If this value was read from a date column as text under the client's
                        // culture, it is sent back as that text. The server then parses it under
                        // its own language and date-format settings, so the round trip works only
                        // when both sides read the format the same way.
                        command.Parameters.AddWithValue("@FECHA_OFICIALIZACION", caratula_caratula.FECHA_OFICIALIZACION);
                        command.Parameters.AddWithValue("@FECHA_LLEGADA_TRANSPORTE", caratula_caratula.FECHA_LLEGADA_TRANSPORTE);
                        command.Parameters.AddWithValue("@INSCRIPTO_EN_IVA", caratula_caratula.INSCRIPTO_EN_IVA);
                        command.Parameters.AddWithValue("@COTIZACION_PAGOS", caratula_caratula.COTIZACION_PAGOS);
                        command.Parameters.AddWithValue("@PESO_GUIA", caratula_caratula.PESO_GUIA);
                        // IDENTIFICADOR_PROPIO is one of the two values that SelectByDespacho
                        // reads back, together with UbicacionPDF. Right after an insert, it can
                        // therefore be checked through that lighter query.
                        command.Parameters.AddWithValue("@IDENTIFICADOR_PROPIO", caratula_caratula.IDENTIFICADOR_PROPIO);
                        command.Parameters.AddWithValue("@DEP_ALMACENAMIENTO", caratula_caratula.DEP_ALMACENAMIENTO);
                        command.Parameters.AddWithValue("@ADUANA_DESTINO", caratula_caratula.ADUANA_DESTINO);
                        command.Parameters.AddWithValue("@PAIS_DESTINO", caratula_caratula.PAIS_DESTINO);
                        command.Parameters.AddWithValue("@FECHA_VTO_EMBARQUE", caratula_caratula.FECHA_VTO_EMBARQUE);
                        command.Parameters.AddWithValue("@MOTIVO_SUSPENSIVA", caratula_caratula.MOTIVO_SUSPENSIVA);
                        command.Parameters.AddWithValue("@AUTO_DEST_SUSPENSIVA", caratula_caratula.AUTO_DEST_SUSPENSIVA);
                        command.Parameters.AddWithValue("@PLAZO_SUSPENSIVA", caratula_caratula.PLAZO_SUSPENSIVA);
                        // This and the following status values are sent as the caller set them.
                        // The insert does not default or derive any of them, so a caller must fill
                        // every one that the procedure requires to be non-null.
                        command.Parameters.AddWithValue("@LoadComplete", caratula_caratula.LoadComplete);
                        command.Parameters.AddWithValue("@xml_ProcessRC", caratula_caratula.xml_ProcessRC);
                        command.Parameters.AddWithValue("@xml_FechaLib", caratula_caratula.xml_FechaLib);
                        command.Parameters.AddWithValue("@xml_Canal", caratula_caratula.xml_Canal);
                        // The read methods fill xml_Procesado and xml_Enviado with
                        // Convert.ToDateTime. If such a property holds a DateTime, AddWithValue
                        // infers SqlDbType.DateTime, which cannot hold dates before 1753.
                        // DateTime.MinValue, the default of an unset DateTime, then makes
                        // SqlClient throw, and the insert returns -1.
                        command.Parameters.AddWithValue("@xml_Procesado", caratula_caratula.xml_Procesado);
                        command.Parameters.AddWithValue("@xml_Enviado", caratula_caratula.xml_Enviado);
                        // LoadComplete_Caratula and LoadComplete_Item are sent exactly as the
                        // caller left them. Nothing here derives them from LoadComplete or from
                        // each other, so keeping them consistent is the caller's job.
                        command.Parameters.AddWithValue("@LoadComplete_Caratula", caratula_caratula.LoadComplete_Caratula);
                        command.Parameters.AddWithValue("@LoadComplete_Item", caratula_caratula.LoadComplete_Item);
                        // HostNameUserName and UbicacionPDF are plain values to the procedure.
                        // UbicacionPDF is also read straight from the table by SelectByDespacho,
                        // so a value saved here becomes visible through that query.
                        command.Parameters.AddWithValue("@HostNameUserName", caratula_caratula.HostNameUserName);
                        command.Parameters.AddWithValue("@UbicacionPDF", caratula_caratula.UbicacionPDF);
                        // From here to the end of the list the same pattern repeats. A value makes
                        // the full round trip only if the parameter name, the property name and
                        // the column name read back by the selects all match.
                        command.Parameters.AddWithValue("@NRO_LINEA", caratula_caratula.NRO_LINEA);
                        command.Parameters.AddWithValue("@CODIGO", caratula_caratula.CODIGO);
                        command.Parameters.AddWithValue("@SUFIJO_DATO_COMP", caratula_caratula.SUFIJO_DATO_COMP);
                        command.Parameters.AddWithValue("@VALOR", caratula_caratula.VALOR);
                        command.Parameters.AddWithValue("@JURISDICCION", caratula_caratula.JURISDICCION);
                        command.Parameters.AddWithValue("@PORC_DISTRIBUCION", caratula_caratula.PORC_DISTRIBUCION);
                        command.Parameters.AddWithValue("@CODIGO_CONCEPTO", caratula_caratula.CODIGO_CONCEPTO);
                        command.Parameters.AddWithValue("@TIPO_OBLIGACION", caratula_caratula.TIPO_OBLIGACION);
                        command.Parameters.AddWithValue("@MONTO_CONCEPTO", caratula_caratula.MONTO_CONCEPTO);
                        command.Parameters.AddWithValue("@PRESENCIA", caratula_caratula.PRESENCIA);
                        command.Parameters.AddWithValue("@REFERENCIA", caratula_caratula.REFERENCIA);
                        command.Parameters.AddWithValue("@NRO_SUBITEM", caratula_caratula.NRO_SUBITEM);
                        // Quantities and prices follow the same text-to-number rule as the amounts
                        // above. The client does no arithmetic on them, so no rounding or scaling
                        // happens before the server converts them.
                        command.Parameters.AddWithValue("@CANTIDAD_DECLARADA", caratula_caratula.CANTIDAD_DECLARADA);
                        command.Parameters.AddWithValue("@PRECIO_UNITARIO", caratula_caratula.PRECIO_UNITARIO);
                        command.Parameters.AddWithValue("@CANTIDAD_DERECHO_ESPECIFICO", caratula_caratula.CANTIDAD_DERECHO_ESPECIFICO);
                        command.Parameters.AddWithValue("@SUFIJOS_DE_VALOR", caratula_caratula.SUFIJOS_DE_VALOR);
                        command.Parameters.AddWithValue("@MONTO_FOB_DOL", caratula_caratula.MONTO_FOB_DOL);
                        command.Parameters.AddWithValue("@CANTIDAD_ESTADISTICA", caratula_caratula.CANTIDAD_ESTADISTICA);
                        command.Parameters.AddWithValue("@INDICADOR_PROPIO", caratula_caratula.INDICADOR_PROPIO);
                        command.Parameters.AddWithValue("@MOTIVO_GARANTIA", caratula_caratula.MOTIVO_GARANTIA);
                        // This is the last input parameter. A new column needs a line here, the
                        // same line in the update, a DBNull line in both dynamic lookups, and a
                        // mapping block in each of the four full readers, or it will be absent on
                        // some path.
                        command.Parameters.AddWithValue("@COEFICIENTE", caratula_caratula.COEFICIENTE);
                        // SqlClient leaves out any input parameter whose Value is a null
                        // reference, and the procedure then falls back to its default or fails
                        // with a missing-parameter error. Replacing null with DBNull sends an
                        // explicit NULL instead. An empty string is not null, so it passes through
                        // unchanged.
                        foreach (SqlParameter parameter in command.Parameters)
                            if (parameter.Value == null) parameter.Value = DBNull.Value;

                        // A ReturnValue parameter is only filled after ExecuteNonQuery has
                        // finished. It must be added before execution so that the RETURN value of
                        // the procedure is captured.
                        SqlParameter returnValue = command.Parameters.Add("@Return", SqlDbType.Int);
                        // ReturnValue binds this parameter to the procedure's RETURN statement
                        // rather than to a declared parameter. The name @Return is therefore never
                        // sent, and any name would work.
                        returnValue.Direction = ParameterDirection.ReturnValue;
                        // The row count that ExecuteNonQuery returns is discarded. Only the RETURN
                        // value read afterwards decides what this method returns.
                        command.ExecuteNonQuery();


                        // The procedure's RETURN value is read here. Any positive value is treated
                        // as a failure and turned into -1. Zero or a negative value is passed back
                        // to the caller unchanged. For example, RETURN 3 from the procedure gives
                        // -1, and RETURN 0 gives 0.
                        if (Convert.ToInt32(returnValue.Value) > 0)
                        {
                            // Only the fixed text "Error" is logged on this path. The positive
                            // code itself is not written anywhere before it is replaced by -1.
                            Privenex.Util.Log.MyLog.getLog().Error("Error");
                            return -1;
                        }

                        // A procedure that finishes without an explicit RETURN yields 0, so a
                        // plain successful insert gives 0 here. A procedure RETURN of -1 reaches
                        // the caller as the same value that the exception path produces.
                        return Convert.ToInt32(returnValue.Value);
                    }
                    finally
                    {
                        // The command is disposed before the connection. The connection is
                        // disposed in the enclosing finally, so it is released even if disposing
                        // the command throws.
                        if (command != null) command.Dispose();

                    }
                }
                finally
                {
                    // Disposing the connection closes it, which returns it to the ADO.NET pool
                    // when pooling is enabled.
                    if (connection != null) connection.Dispose();
                }
            }
            catch (Exception ex1)
            {
                // Only the exception message is logged. The exception type, stack trace and inner
                // exceptions are not kept anywhere.
                Privenex.Util.Log.MyLog.getLog().Error( "Error:" + ex1.Message);
                // The dialog blocks the calling thread until the user closes it. Batch or
                // background callers will stall at this point on every error.
                System.Windows.Forms.MessageBox.Show(ex1.Message, "CARATULA_CARATULADA->CARATULA_CARATULAInsert");
                // The same -1 covers a connection failure, a procedure error, a parameter
                // conversion error and a command timeout. Callers must therefore treat every -1
                // alike and look at the log for the cause.
                return -1;
            }
        }

        /// <summary>
        /// Updates one record through the update procedure using the same parameter set as the
        /// insert. Returns the row count reported by ExecuteNonQuery; this can be -1 if the
        /// procedure turns row counting off. An exception also gives -1, so the two cases cannot be
        /// told apart.
        /// </summary>
        public static int CARATULA_CARATULAUpDate(CARATULA_CARATULA caratula_caratula)
        {
            // This method is built the same way as the insert: an outer try whose catch yields -1,
            // and nested finally blocks that release the command first and the connection after
            // it.
            try
            {	
                // Taken outside the inner try blocks. If reading the configuration property itself
                // throws, there is no connection to dispose and control goes straight to the
                // catch.
                SqlConnection connection = SeguimientoProcesoRet.ConfiguracionProcesoRet.Connection;
                SqlCommand command;

                try
                {
                    command = new SqlCommand();
                    try
                    {
                        // Open is the first step that contacts the server. A failure here runs
                        // both finally blocks and ends in the catch with -1.
                        connection.Open();
                        command.Connection = connection;

                        command.CommandType = CommandType.StoredProcedure;
                        // Every property is sent, not only the changed ones. A property left null
                        // reaches the procedure as NULL, so the procedure, not this method,
                        // decides whether the stored column keeps its old value or becomes NULL.
                        command.CommandText = "proc_CARATULA_CARATULAUpdate";
                        // CommandTimeout limits only the execution of the command. How long Open
                        // may wait for a connection is set by the connection string, which this
                        // class does not touch.
                        command.CommandTimeout = 90;
                        // The delete and the primary-key lookup both take only @DESPACHO. If the
                        // update procedure also matches rows by it, this is the value a caller
                        // must keep unchanged between loading a record and updating it.
                        command.Parameters.AddWithValue("@DESPACHO", caratula_caratula.DESPACHO);
                        command.Parameters.AddWithValue("@DESTINACION", caratula_caratula.DESTINACION);
                        command.Parameters.AddWithValue("@DECLARACION_SUMARIA", caratula_caratula.DECLARACION_SUMARIA);
                        command.Parameters.AddWithValue("@DOC_TRANSPORTE", caratula_caratula.DOC_TRANSPORTE);
                        command.Parameters.AddWithValue("@COD_ADUANA", caratula_caratula.COD_ADUANA);
                        command.Parameters.AddWithValue("@CUIT_DESPACHANTE", caratula_caratula.CUIT_DESPACHANTE);
                        command.Parameters.AddWithValue("@ESTADO_DECLARACION", caratula_caratula.ESTADO_DECLARACION);
                        command.Parameters.AddWithValue("@TIPO_IMPO_EXPO", caratula_caratula.TIPO_IMPO_EXPO);
                        command.Parameters.AddWithValue("@PUERTO_COMPANIA_AEREA", caratula_caratula.PUERTO_COMPANIA_AEREA);
                        command.Parameters.AddWithValue("@NRO_GUIA", caratula_caratula.NRO_GUIA);
                        command.Parameters.AddWithValue("@NRO_REG_MANIFIESTO", caratula_caratula.NRO_REG_MANIFIESTO);
                        command.Parameters.AddWithValue("@COMPRADOR_VENDEDOR", caratula_caratula.COMPRADOR_VENDEDOR);
                        command.Parameters.AddWithValue("@CUIT_IMPO_EXPO", caratula_caratula.CUIT_IMPO_EXPO);
                        command.Parameters.AddWithValue("@NOMBRE_IMPO_EXPO", caratula_caratula.NOMBRE_IMPO_EXPO);
                        command.Parameters.AddWithValue("@DIVISA_SEGURO", caratula_caratula.DIVISA_SEGURO);
                        command.Parameters.AddWithValue("@DIVISA_FLETE", caratula_caratula.DIVISA_FLETE);
                        command.Parameters.AddWithValue("@DIVISA_FOB", caratula_caratula.DIVISA_FOB);
                        command.Parameters.AddWithValue("@PESO_BRUTO_BULTOS", caratula_caratula.PESO_BRUTO_BULTOS);
                        command.Parameters.AddWithValue("@CANTIDAD_BULTOS", caratula_caratula.CANTIDAD_BULTOS);
                        command.Parameters.AddWithValue("@MONTO_SEGURO", caratula_caratula.MONTO_SEGURO);
                        command.Parameters.AddWithValue("@MONTO_FLETE", caratula_caratula.MONTO_FLETE);
                        command.Parameters.AddWithValue("@MONTO_FOB", caratula_caratula.MONTO_FOB);
                        command.Parameters.AddWithValue("@BASE_IMPONIBLE", caratula_caratula.BASE_IMPONIBLE);
                        command.Parameters.AddWithValue("@CUIT_TRANSPORTISTA", caratula_caratula.CUIT_TRANSPORTISTA);
                        command.Parameters.AddWithValue("@MEDIO_TRANSPORTE", caratula_caratula.MEDIO_TRANSPORTE);
                        command.Parameters.AddWithValue("@MARCA_BULTOS", caratula_caratula.MARCA_BULTOS);
                        command.Parameters.AddWithValue("@PAIS_MEDIO_TRANSPORTE", caratula_caratula.PAIS_MEDIO_TRANSPORTE);
                        command.Parameters.AddWithValue("@MATRICULA_MEDIO_TRANSPORTE", caratula_caratula.MATRICULA_MEDIO_TRANSPORTE);
                        command.Parameters.AddWithValue("@CONDICION_VENTA", caratula_caratula.CONDICION_VENTA);
                        command.Parameters.AddWithValue("@CODIGO_DEPOSITO", caratula_caratula.CODIGO_DEPOSITO);
                        // If this column is a date type and the value was read with
                        // Convert.ToString, the text may differ from what was stored, for example
                        // by a time part added during formatting. The server must parse that text
                        // back for the update to succeed.
                        command.Parameters.AddWithValue("@FECHA_OFICIALIZACION", caratula_caratula.FECHA_OFICIALIZACION);
                        command.Parameters.AddWithValue("@FECHA_LLEGADA_TRANSPORTE", caratula_caratula.FECHA_LLEGADA_TRANSPORTE);
                        command.Parameters.AddWithValue("@INSCRIPTO_EN_IVA", caratula_caratula.INSCRIPTO_EN_IVA);
                        command.Parameters.AddWithValue("@COTIZACION_PAGOS", caratula_caratula.COTIZACION_PAGOS);
                        command.Parameters.AddWithValue("@PESO_GUIA", caratula_caratula.PESO_GUIA);
                        command.Parameters.AddWithValue("@IDENTIFICADOR_PROPIO", caratula_caratula.IDENTIFICADOR_PROPIO);
                        command.Parameters.AddWithValue("@DEP_ALMACENAMIENTO", caratula_caratula.DEP_ALMACENAMIENTO);
                        command.Parameters.AddWithValue("@ADUANA_DESTINO", caratula_caratula.ADUANA_DESTINO);
                        command.Parameters.AddWithValue("@PAIS_DESTINO", caratula_caratula.PAIS_DESTINO);
                        command.Parameters.AddWithValue("@FECHA_VTO_EMBARQUE", caratula_caratula.FECHA_VTO_EMBARQUE);
                        command.Parameters.AddWithValue("@MOTIVO_SUSPENSIVA", caratula_caratula.MOTIVO_SUSPENSIVA);
                        command.Parameters.AddWithValue("@AUTO_DEST_SUSPENSIVA", caratula_caratula.AUTO_DEST_SUSPENSIVA);
                        command.Parameters.AddWithValue("@PLAZO_SUSPENSIVA", caratula_caratula.PLAZO_SUSPENSIVA);
                        command.Parameters.AddWithValue("@LoadComplete", caratula_caratula.LoadComplete);
                        command.Parameters.AddWithValue("@xml_ProcessRC", caratula_caratula.xml_ProcessRC);
                        command.Parameters.AddWithValue("@xml_FechaLib", caratula_caratula.xml_FechaLib);
                        command.Parameters.AddWithValue("@xml_Canal", caratula_caratula.xml_Canal);
                        // As in the insert, a DateTime value here goes out as SqlDbType.DateTime.
                        // A date before 1753 fails the update, which then returns -1.
                        command.Parameters.AddWithValue("@xml_Procesado", caratula_caratula.xml_Procesado);
                        command.Parameters.AddWithValue("@xml_Enviado", caratula_caratula.xml_Enviado);
                        command.Parameters.AddWithValue("@LoadComplete_Caratula", caratula_caratula.LoadComplete_Caratula);
                        command.Parameters.AddWithValue("@LoadComplete_Item", caratula_caratula.LoadComplete_Item);
                        command.Parameters.AddWithValue("@HostNameUserName", caratula_caratula.HostNameUserName);
                        // UbicacionPDF is overwritten together with everything else. An object
                        // built by SelectByDespacho fills only this property and
                        // IDENTIFICADOR_PROPIO, so passing it here would send every other property
                        // at whatever a new object starts with.
                        command.Parameters.AddWithValue("@UbicacionPDF", caratula_caratula.UbicacionPDF);
                        command.Parameters.AddWithValue("@NRO_LINEA", caratula_caratula.NRO_LINEA);
                        command.Parameters.AddWithValue("@CODIGO", caratula_caratula.CODIGO);
                        command.Parameters.AddWithValue("@SUFIJO_DATO_COMP", caratula_caratula.SUFIJO_DATO_COMP);
                        command.Parameters.AddWithValue("@VALOR", caratula_caratula.VALOR);
                        command.Parameters.AddWithValue("@JURISDICCION", caratula_caratula.JURISDICCION);
                        command.Parameters.AddWithValue("@PORC_DISTRIBUCION", caratula_caratula.PORC_DISTRIBUCION);
                        command.Parameters.AddWithValue("@CODIGO_CONCEPTO", caratula_caratula.CODIGO_CONCEPTO);
                        command.Parameters.AddWithValue("@TIPO_OBLIGACION", caratula_caratula.TIPO_OBLIGACION);
                        command.Parameters.AddWithValue("@MONTO_CONCEPTO", caratula_caratula.MONTO_CONCEPTO);
                        command.Parameters.AddWithValue("@PRESENCIA", caratula_caratula.PRESENCIA);
                        command.Parameters.AddWithValue("@REFERENCIA", caratula_caratula.REFERENCIA);
                        command.Parameters.AddWithValue("@NRO_SUBITEM", caratula_caratula.NRO_SUBITEM);
                        command.Parameters.AddWithValue("@CANTIDAD_DECLARADA", caratula_caratula.CANTIDAD_DECLARADA);
                        command.Parameters.AddWithValue("@PRECIO_UNITARIO", caratula_caratula.PRECIO_UNITARIO);
                        command.Parameters.AddWithValue("@CANTIDAD_DERECHO_ESPECIFICO", caratula_caratula.CANTIDAD_DERECHO_ESPECIFICO);
                        command.Parameters.AddWithValue("@SUFIJOS_DE_VALOR", caratula_caratula.SUFIJOS_DE_VALOR);
                        command.Parameters.AddWithValue("@MONTO_FOB_DOL", caratula_caratula.MONTO_FOB_DOL);
                        command.Parameters.AddWithValue("@CANTIDAD_ESTADISTICA", caratula_caratula.CANTIDAD_ESTADISTICA);
                        command.Parameters.AddWithValue("@INDICADOR_PROPIO", caratula_caratula.INDICADOR_PROPIO);
                        command.Parameters.AddWithValue("@MOTIVO_GARANTIA", caratula_caratula.MOTIVO_GARANTIA);
                        command.Parameters.AddWithValue("@COEFICIENTE", caratula_caratula.COEFICIENTE);
                        // This is the same null-to-DBNull pass as in the insert. It has to stay
                        // after the last AddWithValue so that every property left null is sent as
                        // NULL rather than left out of the call.
                        foreach (SqlParameter parameter in command.Parameters)
                            if (parameter.Value == null) parameter.Value = DBNull.Value;

                        // The result is the affected-row count, not the procedure's RETURN value.
                        // No return parameter is added in this method.
                        return command.ExecuteNonQuery();
                    }
                    finally
                    {
                        // Disposing the command does not close its connection, which is why the
                        // enclosing finally is still needed.
                        if (command != null) command.Dispose();
                    }
                }
                finally
                {
                    // Runs on both success and failure, including after the return statement above
                    // has already produced its value.
                    if (connection != null) connection.Dispose();
                }
            }
            catch (Exception ex1)
            {
                // Handles errors the same way as the insert. The dialog title names this method,
                // so a user can tell which operation failed.
                Privenex.Util.Log.MyLog.getLog().Error( "Error:" + ex1.Message);
                System.Windows.Forms.MessageBox.Show(ex1.Message, "CARATULA_CARATULADA->CARATULA_CARATULAUpDate");
                return -1;
            }
        }

        /// <summary>
        /// This overload ignores both arguments and always returns null.
        /// </summary>
        public static List<CARATULA_CARATULA> SelectBy(int id1, int id2)
        {
            // Nothing is opened or logged. Callers get null, which is the same value the other
            // list methods return on failure, so they cannot tell this overload apart from a
            // failed query.
            return null;
        }
        /// <summary>
        /// Only the dispatch number is passed to the dynamic load procedure; every other filter
        /// parameter is sent as DBNull. The remaining arguments do not change the result. Returns
        /// an empty list when nothing matches, and null when an exception occurs.
        /// </summary>
        public static List<CARATULA_CARATULA> SelectBy(

            string despacho
        , string destinacion
        , string declaracion_sumaria
        , string doc_transporte
        , string cod_aduana
        , string cuit_despachante
        , string estado_declaracion
        , string tipo_impo_expo
        , string puerto_compania_aerea
        , string nro_guia
        , string nro_reg_manifiesto
        , string comprador_vendedor
        , string cuit_impo_expo
        , string nombre_impo_expo
        , string divisa_seguro
        , string divisa_flete
        , string divisa_fob
        , string peso_bruto_bultos
        , string cantidad_bultos
        , string monto_seguro
        , string monto_flete
        , string monto_fob
        , string base_imponible
        , string cuit_transportista
        , string medio_transporte
        , string marca_bultos
        , string pais_medio_transporte
        , string matricula_medio_transporte
        , string condicion_venta
        , string codigo_deposito
        , string fecha_oficializacion
        , string fecha_llegada_transporte
        , string inscripto_en_iva
        , string cotizacion_pagos
        , string peso_guia
        , string identificador_propio
        , string dep_almacenamiento
        , string aduana_destino
        , string pais_destino
        , string fecha_vto_embarque
        , string motivo_suspensiva
        , string auto_dest_suspensiva
        , string plazo_suspensiva
        , string loadcomplete
        , string xml_processrc
        , string xml_fechalib
        , string xml_canal
        , DateTime xml_procesado
        , DateTime xml_enviado
        , string loadcomplete_caratula
        , string loadcomplete_item
        , string hostnameusername
        , string ubicacionpdf
        , string nro_linea
        , string codigo
        , string sufijo_dato_comp
        , string valor
        , string usuario_maria
        , string maquina_maria
        , string jurisdiccion
        , string porc_distribucion
        , string codigo_concepto
        , string tipo_obligacion
        , string monto_concepto
        , string presencia
        , string referencia
        , string nro_subitem
        , string cantidad_declarada
        , string precio_unitario
        , string cantidad_derecho_especifico
        , string sufijos_de_valor
        , string monto_fob_dol
        , string cantidad_estadistica
        , string indicador_propio
        , string motivo_garantia
        , string coeficiente  
        )
        {
            // Must start as null because the outer finally reads it on every path, and C# requires
            // a definite value there even when ExecuteReader never ran.
            SqlDataReader dr = null;

            SqlConnection connection;
            SqlCommand command;
            // Left unassigned until Open succeeds, so a connection failure can only produce null
            // and never a partly built list.
            List<CARATULA_CARATULA> msg;
            // Reassigned at the top of each row, so every entry in the list is a separate object.
            CARATULA_CARATULA caratula_caratula;

            // This outer try has both a catch and a finally. The catch turns any error into null,
            // and the finally, which runs after the catch, closes the reader.
            try
            {
                // Fetched inside the outer try, so even an exception thrown by the configuration
                // property is logged, shown and returned as null.
                connection = SeguimientoProcesoRet.ConfiguracionProcesoRet.Connection;
                try
                {
                    command = new SqlCommand();
                    try
                    {
                        // If Open fails, the list below is never created and the method returns
                        // null from the catch.
                        connection.Open();

                        // Created only after Open succeeds. From here on, a query with no matching
                        // rows returns this list empty, while any error still returns null.
                        msg = new List<CARATULA_CARATULA>();

                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        // Which rows come back depends on how the procedure treats its NULL
                        // filters. This method controls only the value of @DESPACHO.
                        command.CommandText = "proc_CARATULA_CARATULALoadDynamically";
                        command.CommandTimeout = 90;

                        // Unlike the write methods, no pass turns null into DBNull here. A null
                        // despacho leaves this parameter's Value null, and SqlClient then leaves
                        // it out, so the procedure either uses its default for @DESPACHO or
                        // rejects the call, which ends in the catch with null.
                        command.Parameters.AddWithValue("@DESPACHO", despacho);
                        // The dynamic procedure expects every filter parameter to be present.
                        // Leaving one out, instead of sending DBNull, would make the call fail
                        // unless that parameter has a default value.
                        command.Parameters.AddWithValue("@DESTINACION", DBNull.Value);
                        // A NULL sent this way converts to whatever type the procedure declares
                        // for the parameter, so none of these lines needs type information.
                        command.Parameters.AddWithValue("@DECLARACION_SUMARIA", DBNull.Value);
                        command.Parameters.AddWithValue("@DOC_TRANSPORTE", DBNull.Value);
                        command.Parameters.AddWithValue("@COD_ADUANA", DBNull.Value);
                        command.Parameters.AddWithValue("@CUIT_DESPACHANTE", DBNull.Value);
                        command.Parameters.AddWithValue("@ESTADO_DECLARACION", DBNull.Value);
                        command.Parameters.AddWithValue("@TIPO_IMPO_EXPO", DBNull.Value);
                        command.Parameters.AddWithValue("@PUERTO_COMPANIA_AEREA", DBNull.Value);
                        command.Parameters.AddWithValue("@NRO_GUIA", DBNull.Value);
                        command.Parameters.AddWithValue("@NRO_REG_MANIFIESTO", DBNull.Value);
                        command.Parameters.AddWithValue("@COMPRADOR_VENDEDOR", DBNull.Value);
                        command.Parameters.AddWithValue("@CUIT_IMPO_EXPO", DBNull.Value);
                        command.Parameters.AddWithValue("@NOMBRE_IMPO_EXPO", DBNull.Value);
                        command.Parameters.AddWithValue("@DIVISA_SEGURO", DBNull.Value);
                        command.Parameters.AddWithValue("@DIVISA_FLETE", DBNull.Value);
                        command.Parameters.AddWithValue("@DIVISA_FOB", DBNull.Value);
                        command.Parameters.AddWithValue("@PESO_BRUTO_BULTOS", DBNull.Value);
                        command.Parameters.AddWithValue("@CANTIDAD_BULTOS", DBNull.Value);
                        command.Parameters.AddWithValue("@MONTO_SEGURO", DBNull.Value);
                        command.Parameters.AddWithValue("@MONTO_FLETE", DBNull.Value);
                        command.Parameters.AddWithValue("@MONTO_FOB", DBNull.Value);
                        command.Parameters.AddWithValue("@BASE_IMPONIBLE", DBNull.Value);
                        command.Parameters.AddWithValue("@CUIT_TRANSPORTISTA", DBNull.Value);
                        command.Parameters.AddWithValue("@MEDIO_TRANSPORTE", DBNull.Value);
                        command.Parameters.AddWithValue("@MARCA_BULTOS", DBNull.Value);
                        command.Parameters.AddWithValue("@PAIS_MEDIO_TRANSPORTE", DBNull.Value);
                        command.Parameters.AddWithValue("@MATRICULA_MEDIO_TRANSPORTE", DBNull.Value);
                        command.Parameters.AddWithValue("@CONDICION_VENTA", DBNull.Value);
                        command.Parameters.AddWithValue("@CODIGO_DEPOSITO", DBNull.Value);
                        // Date filters are sent as NULL as well, so no date formatting or culture
                        // question arises on this path.
                        command.Parameters.AddWithValue("@FECHA_OFICIALIZACION", DBNull.Value);
                        command.Parameters.AddWithValue("@FECHA_LLEGADA_TRANSPORTE", DBNull.Value);
                        command.Parameters.AddWithValue("@INSCRIPTO_EN_IVA", DBNull.Value);
                        command.Parameters.AddWithValue("@COTIZACION_PAGOS", DBNull.Value);
                        command.Parameters.AddWithValue("@PESO_GUIA", DBNull.Value);
                        command.Parameters.AddWithValue("@IDENTIFICADOR_PROPIO", DBNull.Value);
                        command.Parameters.AddWithValue("@DEP_ALMACENAMIENTO", DBNull.Value);
                        command.Parameters.AddWithValue("@ADUANA_DESTINO", DBNull.Value);
                        command.Parameters.AddWithValue("@PAIS_DESTINO", DBNull.Value);
                        command.Parameters.AddWithValue("@FECHA_VTO_EMBARQUE", DBNull.Value);
                        command.Parameters.AddWithValue("@MOTIVO_SUSPENSIVA", DBNull.Value);
                        command.Parameters.AddWithValue("@AUTO_DEST_SUSPENSIVA", DBNull.Value);
                        command.Parameters.AddWithValue("@PLAZO_SUSPENSIVA", DBNull.Value);
                        command.Parameters.AddWithValue("@LoadComplete", DBNull.Value);
                        command.Parameters.AddWithValue("@xml_ProcessRC", DBNull.Value);
                        command.Parameters.AddWithValue("@xml_FechaLib", DBNull.Value);
                        command.Parameters.AddWithValue("@xml_Canal", DBNull.Value);
                        // The method's xml_procesado and xml_enviado DateTime arguments are not
                        // used. These two filters go out as NULL like all the others.
                        command.Parameters.AddWithValue("@xml_Procesado", DBNull.Value);
                        command.Parameters.AddWithValue("@xml_Enviado", DBNull.Value);
                        command.Parameters.AddWithValue("@LoadComplete_Caratula", DBNull.Value);
                        command.Parameters.AddWithValue("@LoadComplete_Item", DBNull.Value);
                        command.Parameters.AddWithValue("@HostNameUserName", DBNull.Value);
                        command.Parameters.AddWithValue("@UbicacionPDF", DBNull.Value);
                        command.Parameters.AddWithValue("@NRO_LINEA", DBNull.Value);
                        command.Parameters.AddWithValue("@CODIGO", DBNull.Value);
                        command.Parameters.AddWithValue("@SUFIJO_DATO_COMP", DBNull.Value);
                        command.Parameters.AddWithValue("@VALOR", DBNull.Value);
                        command.Parameters.AddWithValue("@JURISDICCION", DBNull.Value);
                        command.Parameters.AddWithValue("@PORC_DISTRIBUCION", DBNull.Value);
                        command.Parameters.AddWithValue("@CODIGO_CONCEPTO", DBNull.Value);
                        command.Parameters.AddWithValue("@TIPO_OBLIGACION", DBNull.Value);
                        command.Parameters.AddWithValue("@MONTO_CONCEPTO", DBNull.Value);
                        command.Parameters.AddWithValue("@PRESENCIA", DBNull.Value);
                        command.Parameters.AddWithValue("@REFERENCIA", DBNull.Value);
                        command.Parameters.AddWithValue("@NRO_SUBITEM", DBNull.Value);
                        command.Parameters.AddWithValue("@CANTIDAD_DECLARADA", DBNull.Value);
                        command.Parameters.AddWithValue("@PRECIO_UNITARIO", DBNull.Value);
                        command.Parameters.AddWithValue("@CANTIDAD_DERECHO_ESPECIFICO", DBNull.Value);
                        command.Parameters.AddWithValue("@SUFIJOS_DE_VALOR", DBNull.Value);
                        command.Parameters.AddWithValue("@MONTO_FOB_DOL", DBNull.Value);
                        command.Parameters.AddWithValue("@CANTIDAD_ESTADISTICA", DBNull.Value);
                        command.Parameters.AddWithValue("@INDICADOR_PROPIO", DBNull.Value);
                        command.Parameters.AddWithValue("@MOTIVO_GARANTIA", DBNull.Value);
                        // This filter list must stay in step with the procedure's parameters and
                        // with the identical list in SelectByDESPACHO, because both methods call
                        // the same procedure.
                        command.Parameters.AddWithValue("@COEFICIENTE", DBNull.Value);

                        // The reader is declared outside the try blocks so the outermost finally
                        // can close it on every path, including after an exception.
                        dr = command.ExecuteReader();

                        // One object is built per row. Columns that are DBNull leave the property
                        // at its default value instead of storing an empty string.
                        while (dr.Read())
                        {
                            // If any column access below throws, this object is dropped together
                            // with the whole list, because the catch returns null rather than the
                            // rows read so far.
                            caratula_caratula = new CARATULA_CARATULA();
                            // dr[name] looks the column up by name on every access, and each
                            // column is read twice: once for the DBNull test and once for the
                            // conversion. A name missing from the result set throws
                            // IndexOutOfRangeException, so the procedure must return every column
                            // listed here.
                            if (!Convert.IsDBNull(dr["DESPACHO"]))
                            {
                                // If a column is numeric or a date, Convert.ToString formats it
                                // with the current culture. Text columns come through unchanged.
                                caratula_caratula.DESPACHO = Convert.ToString(dr["DESPACHO"]);
                            }
                            // Each column is copied on its own, so a DBNull in one column never
                            // affects the other properties of the same row.
                            if (!Convert.IsDBNull(dr["DESTINACION"]))
                            {
                                caratula_caratula.DESTINACION = Convert.ToString(dr["DESTINACION"]);
                            }
                            if (!Convert.IsDBNull(dr["DECLARACION_SUMARIA"]))
                            {
                                caratula_caratula.DECLARACION_SUMARIA = Convert.ToString(dr["DECLARACION_SUMARIA"]);
                            }
                            if (!Convert.IsDBNull(dr["DOC_TRANSPORTE"]))
                            {
                                caratula_caratula.DOC_TRANSPORTE = Convert.ToString(dr["DOC_TRANSPORTE"]);
                            }
                            if (!Convert.IsDBNull(dr["COD_ADUANA"]))
                            {
                                caratula_caratula.COD_ADUANA = Convert.ToString(dr["COD_ADUANA"]);
                            }
                            if (!Convert.IsDBNull(dr["CUIT_DESPACHANTE"]))
                            {
                                caratula_caratula.CUIT_DESPACHANTE = Convert.ToString(dr["CUIT_DESPACHANTE"]);
                            }
                            if (!Convert.IsDBNull(dr["ESTADO_DECLARACION"]))
                            {
                                caratula_caratula.ESTADO_DECLARACION = Convert.ToString(dr["ESTADO_DECLARACION"]);
                            }
                            if (!Convert.IsDBNull(dr["TIPO_IMPO_EXPO"]))
                            {
                                caratula_caratula.TIPO_IMPO_EXPO = Convert.ToString(dr["TIPO_IMPO_EXPO"]);
                            }
                            if (!Convert.IsDBNull(dr["PUERTO_COMPANIA_AEREA"]))
                            {
                                caratula_caratula.PUERTO_COMPANIA_AEREA = Convert.ToString(dr["PUERTO_COMPANIA_AEREA"]);
                            }
                            if (!Convert.IsDBNull(dr["NRO_GUIA"]))
                            {
                                caratula_caratula.NRO_GUIA = Convert.ToString(dr["NRO_GUIA"]);
                            }
                            if (!Convert.IsDBNull(dr["NRO_REG_MANIFIESTO"]))
                            {
                                caratula_caratula.NRO_REG_MANIFIESTO = Convert.ToString(dr["NRO_REG_MANIFIESTO"]);
                            }
                            if (!Convert.IsDBNull(dr["COMPRADOR_VENDEDOR"]))
                            {
                                caratula_caratula.COMPRADOR_VENDEDOR = Convert.ToString(dr["COMPRADOR_VENDEDOR"]);
                            }
                            if (!Convert.IsDBNull(dr["CUIT_IMPO_EXPO"]))
                            {
                                caratula_caratula.CUIT_IMPO_EXPO = Convert.ToString(dr["CUIT_IMPO_EXPO"]);
                            }
                            if (!Convert.IsDBNull(dr["NOMBRE_IMPO_EXPO"]))
                            {
                                caratula_caratula.NOMBRE_IMPO_EXPO = Convert.ToString(dr["NOMBRE_IMPO_EXPO"]);
                            }
                            if (!Convert.IsDBNull(dr["DIVISA_SEGURO"]))
                            {
                                caratula_caratula.DIVISA_SEGURO = Convert.ToString(dr["DIVISA_SEGURO"]);
                            }
                            if (!Convert.IsDBNull(dr["DIVISA_FLETE"]))
                            {
                                caratula_caratula.DIVISA_FLETE = Convert.ToString(dr["DIVISA_FLETE"]);
                            }
                            if (!Convert.IsDBNull(dr["DIVISA_FOB"]))
                            {
                                caratula_caratula.DIVISA_FOB = Convert.ToString(dr["DIVISA_FOB"]);
                            }
                            if (!Convert.IsDBNull(dr["PESO_BRUTO_BULTOS"]))
                            {
                                // Example: if PESO_BRUTO_BULTOS is a decimal column holding 12.5,
                                // this property becomes "12.5" under a point-decimal culture and
                                // "12,5" under a comma-decimal culture.
                                caratula_caratula.PESO_BRUTO_BULTOS = Convert.ToString(dr["PESO_BRUTO_BULTOS"]);
                            }
                            if (!Convert.IsDBNull(dr["CANTIDAD_BULTOS"]))
                            {
                                caratula_caratula.CANTIDAD_BULTOS = Convert.ToString(dr["CANTIDAD_BULTOS"]);
                            }
                            if (!Convert.IsDBNull(dr["MONTO_SEGURO"]))
                            {
                                caratula_caratula.MONTO_SEGURO = Convert.ToString(dr["MONTO_SEGURO"]);
                            }
                            if (!Convert.IsDBNull(dr["MONTO_FLETE"]))
                            {
                                caratula_caratula.MONTO_FLETE = Convert.ToString(dr["MONTO_FLETE"]);
                            }
                            if (!Convert.IsDBNull(dr["MONTO_FOB"]))
                            {
                                // A decimal keeps the scale of its column. If this is a
                                // decimal(18,2) column holding 10, the text is "10.00", or "10,00"
                                // under a comma-decimal culture, and never "10".
                                caratula_caratula.MONTO_FOB = Convert.ToString(dr["MONTO_FOB"]);
                            }
                            if (!Convert.IsDBNull(dr["BASE_IMPONIBLE"]))
                            {
                                caratula_caratula.BASE_IMPONIBLE = Convert.ToString(dr["BASE_IMPONIBLE"]);
                            }
                            if (!Convert.IsDBNull(dr["CUIT_TRANSPORTISTA"]))
                            {
                                caratula_caratula.CUIT_TRANSPORTISTA = Convert.ToString(dr["CUIT_TRANSPORTISTA"]);
                            }
                            if (!Convert.IsDBNull(dr["MEDIO_TRANSPORTE"]))
                            {
                                caratula_caratula.MEDIO_TRANSPORTE = Convert.ToString(dr["MEDIO_TRANSPORTE"]);
                            }
                            if (!Convert.IsDBNull(dr["MARCA_BULTOS"]))
                            {
                                caratula_caratula.MARCA_BULTOS = Convert.ToString(dr["MARCA_BULTOS"]);
                            }
                            if (!Convert.IsDBNull(dr["PAIS_MEDIO_TRANSPORTE"]))
                            {
                                caratula_caratula.PAIS_MEDIO_TRANSPORTE = Convert.ToString(dr["PAIS_MEDIO_TRANSPORTE"]);
                            }
                            if (!Convert.IsDBNull(dr["MATRICULA_MEDIO_TRANSPORTE"]))
                            {
                                caratula_caratula.MATRICULA_MEDIO_TRANSPORTE = Convert.ToString(dr["MATRICULA_MEDIO_TRANSPORTE"]);
                            }
                            if (!Convert.IsDBNull(dr["CONDICION_VENTA"]))
                            {
                                caratula_caratula.CONDICION_VENTA = Convert.ToString(dr["CONDICION_VENTA"]);
                            }
                            if (!Convert.IsDBNull(dr["CODIGO_DEPOSITO"]))
                            {
                                caratula_caratula.CODIGO_DEPOSITO = Convert.ToString(dr["CODIGO_DEPOSITO"]);
                            }
                            if (!Convert.IsDBNull(dr["FECHA_OFICIALIZACION"]))
                            {
                                // If this column is a SQL date type, Convert.ToString uses the
                                // culture's general date-and-time pattern. A date stored without a
                                // time part therefore still comes back with a time such as
                                // midnight added, in a form that depends on the culture.
                                caratula_caratula.FECHA_OFICIALIZACION = Convert.ToString(dr["FECHA_OFICIALIZACION"]);
                            }
                            if (!Convert.IsDBNull(dr["FECHA_LLEGADA_TRANSPORTE"]))
                            {
                                caratula_caratula.FECHA_LLEGADA_TRANSPORTE = Convert.ToString(dr["FECHA_LLEGADA_TRANSPORTE"]);
                            }
                            if (!Convert.IsDBNull(dr["INSCRIPTO_EN_IVA"]))
                            {
                                caratula_caratula.INSCRIPTO_EN_IVA = Convert.ToString(dr["INSCRIPTO_EN_IVA"]);
                            }
                            if (!Convert.IsDBNull(dr["COTIZACION_PAGOS"]))
                            {
                                caratula_caratula.COTIZACION_PAGOS = Convert.ToString(dr["COTIZACION_PAGOS"]);
                            }
                            if (!Convert.IsDBNull(dr["PESO_GUIA"]))
                            {
                                caratula_caratula.PESO_GUIA = Convert.ToString(dr["PESO_GUIA"]);
                            }
                            if (!Convert.IsDBNull(dr["IDENTIFICADOR_PROPIO"]))
                            {
                                caratula_caratula.IDENTIFICADOR_PROPIO = Convert.ToString(dr["IDENTIFICADOR_PROPIO"]);
                            }
                            if (!Convert.IsDBNull(dr["DEP_ALMACENAMIENTO"]))
                            {
                                caratula_caratula.DEP_ALMACENAMIENTO = Convert.ToString(dr["DEP_ALMACENAMIENTO"]);
                            }
                            if (!Convert.IsDBNull(dr["ADUANA_DESTINO"]))
                            {
                                caratula_caratula.ADUANA_DESTINO = Convert.ToString(dr["ADUANA_DESTINO"]);
                            }
                            if (!Convert.IsDBNull(dr["PAIS_DESTINO"]))
                            {
                                caratula_caratula.PAIS_DESTINO = Convert.ToString(dr["PAIS_DESTINO"]);
                            }
                            if (!Convert.IsDBNull(dr["FECHA_VTO_EMBARQUE"]))
                            {
                                caratula_caratula.FECHA_VTO_EMBARQUE = Convert.ToString(dr["FECHA_VTO_EMBARQUE"]);
                            }
                            if (!Convert.IsDBNull(dr["MOTIVO_SUSPENSIVA"]))
                            {
                                caratula_caratula.MOTIVO_SUSPENSIVA = Convert.ToString(dr["MOTIVO_SUSPENSIVA"]);
                            }
                            if (!Convert.IsDBNull(dr["AUTO_DEST_SUSPENSIVA"]))
                            {
                                caratula_caratula.AUTO_DEST_SUSPENSIVA = Convert.ToString(dr["AUTO_DEST_SUSPENSIVA"]);
                            }
                            if (!Convert.IsDBNull(dr["PLAZO_SUSPENSIVA"]))
                            {
                                caratula_caratula.PLAZO_SUSPENSIVA = Convert.ToString(dr["PLAZO_SUSPENSIVA"]);
                            }
                            if (!Convert.IsDBNull(dr["LoadComplete"]))
                            {
                                // Status columns come back as text too. If this is a bit column,
                                // the property becomes "True" or "False", not "1" or "0".
                                caratula_caratula.LoadComplete = Convert.ToString(dr["LoadComplete"]);
                            }
                            if (!Convert.IsDBNull(dr["xml_ProcessRC"]))
                            {
                                caratula_caratula.xml_ProcessRC = Convert.ToString(dr["xml_ProcessRC"]);
                            }
                            if (!Convert.IsDBNull(dr["xml_FechaLib"]))
                            {
                                caratula_caratula.xml_FechaLib = Convert.ToString(dr["xml_FechaLib"]);
                            }
                            if (!Convert.IsDBNull(dr["xml_Canal"]))
                            {
                                caratula_caratula.xml_Canal = Convert.ToString(dr["xml_Canal"]);
                            }
                            if (!Convert.IsDBNull(dr["xml_Procesado"]))
                            {
                                // Unlike the text columns, these two are converted to DateTime. A
                                // value that is not a date would throw and send the whole call
                                // into the catch, which returns null.
                                caratula_caratula.xml_Procesado = Convert.ToDateTime(dr["xml_Procesado"]);
                            }
                            // If the reader already returns a DateTime, Convert.ToDateTime only
                            // unboxes it. If the column were text, the text would be parsed with
                            // the current culture.
                            if (!Convert.IsDBNull(dr["xml_Enviado"]))
                            {
                                caratula_caratula.xml_Enviado = Convert.ToDateTime(dr["xml_Enviado"]);
                            }
                            if (!Convert.IsDBNull(dr["LoadComplete_Caratula"]))
                            {
                                caratula_caratula.LoadComplete_Caratula = Convert.ToString(dr["LoadComplete_Caratula"]);
                            }
                            if (!Convert.IsDBNull(dr["LoadComplete_Item"]))
                            {
                                caratula_caratula.LoadComplete_Item = Convert.ToString(dr["LoadComplete_Item"]);
                            }
                            if (!Convert.IsDBNull(dr["HostNameUserName"]))
                            {
                                caratula_caratula.HostNameUserName = Convert.ToString(dr["HostNameUserName"]);
                            }
                            if (!Convert.IsDBNull(dr["UbicacionPDF"]))
                            {
                                // The path text is copied exactly as stored. Nothing here checks
                                // that the file it names exists.
                                caratula_caratula.UbicacionPDF = Convert.ToString(dr["UbicacionPDF"]);
                            }
                            // NRO_LINEA and the fields after it are held as text whatever the
                            // column type, so callers that compare them as numbers must parse them
                            // first. As text, "10" sorts before "9".
                            if (!Convert.IsDBNull(dr["NRO_LINEA"]))
                            {
                                caratula_caratula.NRO_LINEA = Convert.ToString(dr["NRO_LINEA"]);
                            }
                            if (!Convert.IsDBNull(dr["CODIGO"]))
                            {
                                caratula_caratula.CODIGO = Convert.ToString(dr["CODIGO"]);
                            }
                            if (!Convert.IsDBNull(dr["SUFIJO_DATO_COMP"]))
                            {
                                caratula_caratula.SUFIJO_DATO_COMP = Convert.ToString(dr["SUFIJO_DATO_COMP"]);
                            }
                            if (!Convert.IsDBNull(dr["VALOR"]))
                            {
                                caratula_caratula.VALOR = Convert.ToString(dr["VALOR"]);
                            }
                            if (!Convert.IsDBNull(dr["JURISDICCION"]))
                            {
                                caratula_caratula.JURISDICCION = Convert.ToString(dr["JURISDICCION"]);
                            }
                            if (!Convert.IsDBNull(dr["PORC_DISTRIBUCION"]))
                            {
                                caratula_caratula.PORC_DISTRIBUCION = Convert.ToString(dr["PORC_DISTRIBUCION"]);
                            }
                            if (!Convert.IsDBNull(dr["CODIGO_CONCEPTO"]))
                            {
                                caratula_caratula.CODIGO_CONCEPTO = Convert.ToString(dr["CODIGO_CONCEPTO"]);
                            }
                            if (!Convert.IsDBNull(dr["TIPO_OBLIGACION"]))
                            {
                                caratula_caratula.TIPO_OBLIGACION = Convert.ToString(dr["TIPO_OBLIGACION"]);
                            }
                            if (!Convert.IsDBNull(dr["MONTO_CONCEPTO"]))
                            {
                                caratula_caratula.MONTO_CONCEPTO = Convert.ToString(dr["MONTO_CONCEPTO"]);
                            }
                            if (!Convert.IsDBNull(dr["PRESENCIA"]))
                            {
                                caratula_caratula.PRESENCIA = Convert.ToString(dr["PRESENCIA"]);
                            }
                            if (!Convert.IsDBNull(dr["REFERENCIA"]))
                            {
                                caratula_caratula.REFERENCIA = Convert.ToString(dr["REFERENCIA"]);
                            }
                            if (!Convert.IsDBNull(dr["NRO_SUBITEM"]))
                            {
                                caratula_caratula.NRO_SUBITEM = Convert.ToString(dr["NRO_SUBITEM"]);
                            }
                            if (!Convert.IsDBNull(dr["CANTIDAD_DECLARADA"]))
                            {
                                caratula_caratula.CANTIDAD_DECLARADA = Convert.ToString(dr["CANTIDAD_DECLARADA"]);
                            }
                            if (!Convert.IsDBNull(dr["PRECIO_UNITARIO"]))
                            {
                                caratula_caratula.PRECIO_UNITARIO = Convert.ToString(dr["PRECIO_UNITARIO"]);
                            }
                            if (!Convert.IsDBNull(dr["CANTIDAD_DERECHO_ESPECIFICO"]))
                            {
                                caratula_caratula.CANTIDAD_DERECHO_ESPECIFICO = Convert.ToString(dr["CANTIDAD_DERECHO_ESPECIFICO"]);
                            }
                            if (!Convert.IsDBNull(dr["SUFIJOS_DE_VALOR"]))
                            {
                                caratula_caratula.SUFIJOS_DE_VALOR = Convert.ToString(dr["SUFIJOS_DE_VALOR"]);
                            }
                            if (!Convert.IsDBNull(dr["MONTO_FOB_DOL"]))
                            {
                                caratula_caratula.MONTO_FOB_DOL = Convert.ToString(dr["MONTO_FOB_DOL"]);
                            }
                            if (!Convert.IsDBNull(dr["CANTIDAD_ESTADISTICA"]))
                            {
                                caratula_caratula.CANTIDAD_ESTADISTICA = Convert.ToString(dr["CANTIDAD_ESTADISTICA"]);
                            }
                            if (!Convert.IsDBNull(dr["INDICADOR_PROPIO"]))
                            {
                                caratula_caratula.INDICADOR_PROPIO = Convert.ToString(dr["INDICADOR_PROPIO"]);
                            }
                            if (!Convert.IsDBNull(dr["MOTIVO_GARANTIA"]))
                            {
                                caratula_caratula.MOTIVO_GARANTIA = Convert.ToString(dr["MOTIVO_GARANTIA"]);
                            }
                            if (!Convert.IsDBNull(dr["COEFICIENTE"]))
                            {
                                // This is the last mapping. A column added to the procedure's
                                // result is ignored unless a block is added here, while a column
                                // removed from it makes every call fail.
                                caratula_caratula.COEFICIENTE = Convert.ToString(dr["COEFICIENTE"]);
                            }

                            // Rows are added in the order the procedure returns them. No sorting
                            // or de-duplication happens here.
                            msg.Add(caratula_caratula);
                        }

                        // The return happens inside the finally chain: the command and connection
                        // are disposed first, then the outer finally closes the reader.
                        return msg;
                    }
                    finally
                    {
                        if (command != null) command.Dispose();
                    }
                }
                finally
                {
                    if (connection != null) connection.Dispose();
                }
            }
            catch (Exception ex1)
            {
                // This catch also receives exceptions thrown while disposing the command or
                // connection, not only those raised by the query and the mapping.
                Privenex.Util.Log.MyLog.getLog().Error( "Error:" + ex1.Message);
                System.Windows.Forms.MessageBox.Show(ex1.Message, "CARATULA_CARATULADA->SelectBy");
                // Returning null here, against an empty list when nothing matches, is the only way
                // a caller can tell a failure from an empty result.
                return null;
            }
            finally
            {
                // The reader may still be null if the failure happened before ExecuteReader, so it
                // is checked before Close.
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }
        /// <summary>
        /// Loads every record through the load-all procedure. Returns an empty list when the table
        /// is empty, and null on any exception, so callers must handle both.
        /// </summary>
        public static List<CARATULA_CARATULA> SelectAll()
        {
            SqlDataReader dr = null;
            SqlConnection connection;
            SqlCommand command;
            List<CARATULA_CARATULA> msg;
            CARATULA_CARATULA caratula_caratula;

            // The try/catch/finally nesting is the same as in SelectBy, and so are the rules: null
            // on error, an empty list when no rows come back, and the reader closed last.
            try
            {
                connection = SeguimientoProcesoRet.ConfiguracionProcesoRet.Connection;
                try
                {
                    command = new SqlCommand();
                    try
                    {

                        // A failed Open leaves msg unassigned and ends in the catch with null.
                        connection.Open();

                        // Created after Open, so an empty table returns an empty list while an
                        // unreachable server returns null.
                        msg = new List<CARATULA_CARATULA>();

                        command.Connection = connection;

                        command.CommandType = CommandType.StoredProcedure;
                        // Only this method uses the load-all procedure. Every row it returns is
                        // held in memory in the list before anything goes back to the caller.
                        command.CommandText = "proc_CARATULA_CARATULALoadAll";
                        command.CommandTimeout = 90;


                        // No parameters are sent; the procedure decides which rows come back and
                        // in what order.
                        dr = command.ExecuteReader();



                        // One pass per row, in the order the procedure returns them. The caller
                        // sees nothing until the reader reports no more rows.
                        while (dr.Read())
                        {

                            // A new object for each row, so a later row never overwrites an
                            // earlier entry.
                            caratula_caratula = new CARATULA_CARATULA();
                            // The columns read here are the same as in SelectBy, so the load-all
                            // procedure must return every one of them. The first missing name
                            // throws and the method returns null.
                            if (!Convert.IsDBNull(dr["DESPACHO"]))
                            {
                                caratula_caratula.DESPACHO = Convert.ToString(dr["DESPACHO"]);
                            }
                            if (!Convert.IsDBNull(dr["DESTINACION"]))
                            {
                                caratula_caratula.DESTINACION = Convert.ToString(dr["DESTINACION"]);
                            }
                            if (!Convert.IsDBNull(dr["DECLARACION_SUMARIA"]))
                            {
                                caratula_caratula.DECLARACION_SUMARIA = Convert.ToString(dr["DECLARACION_SUMARIA"]);
                            }
                            if (!Convert.IsDBNull(dr["DOC_TRANSPORTE"]))
                            {
                                caratula_caratula.DOC_TRANSPORTE = Convert.ToString(dr["DOC_TRANSPORTE"]);
                            }
                            if (!Convert.IsDBNull(dr["COD_ADUANA"]))
                            {
                                caratula_caratula.COD_ADUANA = Convert.ToString(dr["COD_ADUANA"]);
                            }
                            if (!Convert.IsDBNull(dr["CUIT_DESPACHANTE"]))
                            {
                                caratula_caratula.CUIT_DESPACHANTE = Convert.ToString(dr["CUIT_DESPACHANTE"]);
                            }
                            if (!Convert.IsDBNull(dr["ESTADO_DECLARACION"]))
                            {
                                caratula_caratula.ESTADO_DECLARACION = Convert.ToString(dr["ESTADO_DECLARACION"]);
                            }
                            if (!Convert.IsDBNull(dr["TIPO_IMPO_EXPO"]))
                            {
                                caratula_caratula.TIPO_IMPO_EXPO = Convert.ToString(dr["TIPO_IMPO_EXPO"]);
                            }
                            if (!Convert.IsDBNull(dr["PUERTO_COMPANIA_AEREA"]))
                            {
                                caratula_caratula.PUERTO_COMPANIA_AEREA = Convert.ToString(dr["PUERTO_COMPANIA_AEREA"]);
                            }
                            if (!Convert.IsDBNull(dr["NRO_GUIA"]))
                            {
                                caratula_caratula.NRO_GUIA = Convert.ToString(dr["NRO_GUIA"]);
                            }
                            if (!Convert.IsDBNull(dr["NRO_REG_MANIFIESTO"]))
                            {
                                caratula_caratula.NRO_REG_MANIFIESTO = Convert.ToString(dr["NRO_REG_MANIFIESTO"]);
                            }
                            if (!Convert.IsDBNull(dr["COMPRADOR_VENDEDOR"]))
                            {
                                caratula_caratula.COMPRADOR_VENDEDOR = Convert.ToString(dr["COMPRADOR_VENDEDOR"]);
                            }
                            if (!Convert.IsDBNull(dr["CUIT_IMPO_EXPO"]))
                            {
                                caratula_caratula.CUIT_IMPO_EXPO = Convert.ToString(dr["CUIT_IMPO_EXPO"]);
                            }
                            if (!Convert.IsDBNull(dr["NOMBRE_IMPO_EXPO"]))
                            {
                                caratula_caratula.NOMBRE_IMPO_EXPO = Convert.ToString(dr["NOMBRE_IMPO_EXPO"]);
                            }
                            if (!Convert.IsDBNull(dr["DIVISA_SEGURO"]))
                            {
                                caratula_caratula.DIVISA_SEGURO = Convert.ToString(dr["DIVISA_SEGURO"]);
                            }
                            if (!Convert.IsDBNull(dr["DIVISA_FLETE"]))
                            {
                                caratula_caratula.DIVISA_FLETE = Convert.ToString(dr["DIVISA_FLETE"]);
                            }
                            if (!Convert.IsDBNull(dr["DIVISA_FOB"]))
                            {
                                caratula_caratula.DIVISA_FOB = Convert.ToString(dr["DIVISA_FOB"]);
                            }
                            if (!Convert.IsDBNull(dr["PESO_BRUTO_BULTOS"]))
                            {
                                caratula_caratula.PESO_BRUTO_BULTOS = Convert.ToString(dr["PESO_BRUTO_BULTOS"]);
                            }
                            // If this is an integer column, Convert.ToString gives digits with no
                            // group separators in any culture, for example 1500 as "1500".
                            if (!Convert.IsDBNull(dr["CANTIDAD_BULTOS"]))
                            {
                                caratula_caratula.CANTIDAD_BULTOS = Convert.ToString(dr["CANTIDAD_BULTOS"]);
                            }
                            if (!Convert.IsDBNull(dr["MONTO_SEGURO"]))
                            {
                                caratula_caratula.MONTO_SEGURO = Convert.ToString(dr["MONTO_SEGURO"]);
                            }
                            if (!Convert.IsDBNull(dr["MONTO_FLETE"]))
                            {
                                caratula_caratula.MONTO_FLETE = Convert.ToString(dr["MONTO_FLETE"]);
                            }
                            if (!Convert.IsDBNull(dr["MONTO_FOB"]))
                            {
                                caratula_caratula.MONTO_FOB = Convert.ToString(dr["MONTO_FOB"]);
                            }
                            if (!Convert.IsDBNull(dr["BASE_IMPONIBLE"]))
                            {
                                caratula_caratula.BASE_IMPONIBLE = Convert.ToString(dr["BASE_IMPONIBLE"]);
                            }
                            if (!Convert.IsDBNull(dr["CUIT_TRANSPORTISTA"]))
                            {
                                caratula_caratula.CUIT_TRANSPORTISTA = Convert.ToString(dr["CUIT_TRANSPORTISTA"]);
                            }
                            if (!Convert.IsDBNull(dr["MEDIO_TRANSPORTE"]))
                            {
                                caratula_caratula.MEDIO_TRANSPORTE = Convert.ToString(dr["MEDIO_TRANSPORTE"]);
                            }
                            if (!Convert.IsDBNull(dr["MARCA_BULTOS"]))
                            {
                                caratula_caratula.MARCA_BULTOS = Convert.ToString(dr["MARCA_BULTOS"]);
                            }
                            if (!Convert.IsDBNull(dr["PAIS_MEDIO_TRANSPORTE"]))
                            {
                                caratula_caratula.PAIS_MEDIO_TRANSPORTE = Convert.ToString(dr["PAIS_MEDIO_TRANSPORTE"]);
                            }
                            if (!Convert.IsDBNull(dr["MATRICULA_MEDIO_TRANSPORTE"]))
                            {
                                caratula_caratula.MATRICULA_MEDIO_TRANSPORTE = Convert.ToString(dr["MATRICULA_MEDIO_TRANSPORTE"]);
                            }
                            if (!Convert.IsDBNull(dr["CONDICION_VENTA"]))
                            {
                                caratula_caratula.CONDICION_VENTA = Convert.ToString(dr["CONDICION_VENTA"]);
                            }
                            if (!Convert.IsDBNull(dr["CODIGO_DEPOSITO"]))
                            {
                                caratula_caratula.CODIGO_DEPOSITO = Convert.ToString(dr["CODIGO_DEPOSITO"]);
                            }
                            if (!Convert.IsDBNull(dr["FECHA_OFICIALIZACION"]))
                            {
                                caratula_caratula.FECHA_OFICIALIZACION = Convert.ToString(dr["FECHA_OFICIALIZACION"]);
                            }
                            if (!Convert.IsDBNull(dr["FECHA_LLEGADA_TRANSPORTE"]))
                            {
                                caratula_caratula.FECHA_LLEGADA_TRANSPORTE = Convert.ToString(dr["FECHA_LLEGADA_TRANSPORTE"]);
                            }
                            if (!Convert.IsDBNull(dr["INSCRIPTO_EN_IVA"]))
                            {
                                caratula_caratula.INSCRIPTO_EN_IVA = Convert.ToString(dr["INSCRIPTO_EN_IVA"]);
                            }
                            if (!Convert.IsDBNull(dr["COTIZACION_PAGOS"]))
                            {
                                caratula_caratula.COTIZACION_PAGOS = Convert.ToString(dr["COTIZACION_PAGOS"]);
                            }
                            if (!Convert.IsDBNull(dr["PESO_GUIA"]))
                            {
                                caratula_caratula.PESO_GUIA = Convert.ToString(dr["PESO_GUIA"]);
                            }
                            if (!Convert.IsDBNull(dr["IDENTIFICADOR_PROPIO"]))
                            {
                                caratula_caratula.IDENTIFICADOR_PROPIO = Convert.ToString(dr["IDENTIFICADOR_PROPIO"]);
                            }
                            if (!Convert.IsDBNull(dr["DEP_ALMACENAMIENTO"]))
                            {
                                caratula_caratula.DEP_ALMACENAMIENTO = Convert.ToString(dr["DEP_ALMACENAMIENTO"]);
                            }
                            if (!Convert.IsDBNull(dr["ADUANA_DESTINO"]))
                            {
                                caratula_caratula.ADUANA_DESTINO = Convert.ToString(dr["ADUANA_DESTINO"]);
                            }
                            if (!Convert.IsDBNull(dr["PAIS_DESTINO"]))
                            {
                                caratula_caratula.PAIS_DESTINO = Convert.ToString(dr["PAIS_DESTINO"]);
                            }
                            if (!Convert.IsDBNull(dr["FECHA_VTO_EMBARQUE"]))
                            {
                                caratula_caratula.FECHA_VTO_EMBARQUE = Convert.ToString(dr["FECHA_VTO_EMBARQUE"]);
                            }
                            if (!Convert.IsDBNull(dr["MOTIVO_SUSPENSIVA"]))
                            {
                                caratula_caratula.MOTIVO_SUSPENSIVA = Convert.ToString(dr["MOTIVO_SUSPENSIVA"]);
                            }
                            if (!Convert.IsDBNull(dr["AUTO_DEST_SUSPENSIVA"]))
                            {
                                caratula_caratula.AUTO_DEST_SUSPENSIVA = Convert.ToString(dr["AUTO_DEST_SUSPENSIVA"]);
                            }
                            if (!Convert.IsDBNull(dr["PLAZO_SUSPENSIVA"]))
                            {
                                caratula_caratula.PLAZO_SUSPENSIVA = Convert.ToString(dr["PLAZO_SUSPENSIVA"]);
                            }
                            if (!Convert.IsDBNull(dr["LoadComplete"]))
                            {
                                // If this is a bit column, the text here is "True" or "False". SQL
                                // Server accepts those strings for a bit parameter, so the value
                                // survives being saved again through the insert or update.
                                caratula_caratula.LoadComplete = Convert.ToString(dr["LoadComplete"]);
                            }
                            if (!Convert.IsDBNull(dr["xml_ProcessRC"]))
                            {
                                caratula_caratula.xml_ProcessRC = Convert.ToString(dr["xml_ProcessRC"]);
                            }
                            if (!Convert.IsDBNull(dr["xml_FechaLib"]))
                            {
                                caratula_caratula.xml_FechaLib = Convert.ToString(dr["xml_FechaLib"]);
                            }
                            if (!Convert.IsDBNull(dr["xml_Canal"]))
                            {
                                caratula_caratula.xml_Canal = Convert.ToString(dr["xml_Canal"]);
                            }
                            if (!Convert.IsDBNull(dr["xml_Procesado"]))
                            {
                                // Example: with 500 rows and a value that cannot convert in row
                                // 300, the caller receives null, not the 299 objects already
                                // built.
                                caratula_caratula.xml_Procesado = Convert.ToDateTime(dr["xml_Procesado"]);
                            }
                            if (!Convert.IsDBNull(dr["xml_Enviado"]))
                            {
                                caratula_caratula.xml_Enviado = Convert.ToDateTime(dr["xml_Enviado"]);
                            }
                            if (!Convert.IsDBNull(dr["LoadComplete_Caratula"]))
                            {
                                caratula_caratula.LoadComplete_Caratula = Convert.ToString(dr["LoadComplete_Caratula"]);
                            }
                            if (!Convert.IsDBNull(dr["LoadComplete_Item"]))
                            {
                                caratula_caratula.LoadComplete_Item = Convert.ToString(dr["LoadComplete_Item"]);
                            }
                            if (!Convert.IsDBNull(dr["HostNameUserName"]))
                            {
                                caratula_caratula.HostNameUserName = Convert.ToString(dr["HostNameUserName"]);
                            }
                            if (!Convert.IsDBNull(dr["UbicacionPDF"]))
                            {
                                caratula_caratula.UbicacionPDF = Convert.ToString(dr["UbicacionPDF"]);
                            }
                            if (!Convert.IsDBNull(dr["NRO_LINEA"]))
                            {
                                caratula_caratula.NRO_LINEA = Convert.ToString(dr["NRO_LINEA"]);
                            }
                            if (!Convert.IsDBNull(dr["CODIGO"]))
                            {
                                caratula_caratula.CODIGO = Convert.ToString(dr["CODIGO"]);
                            }
                            if (!Convert.IsDBNull(dr["SUFIJO_DATO_COMP"]))
                            {
                                caratula_caratula.SUFIJO_DATO_COMP = Convert.ToString(dr["SUFIJO_DATO_COMP"]);
                            }
                            if (!Convert.IsDBNull(dr["VALOR"]))
                            {
                                caratula_caratula.VALOR = Convert.ToString(dr["VALOR"]);
                            }
                            if (!Convert.IsDBNull(dr["JURISDICCION"]))
                            {
                                caratula_caratula.JURISDICCION = Convert.ToString(dr["JURISDICCION"]);
                            }
                            if (!Convert.IsDBNull(dr["PORC_DISTRIBUCION"]))
                            {
                                caratula_caratula.PORC_DISTRIBUCION = Convert.ToString(dr["PORC_DISTRIBUCION"]);
                            }
                            if (!Convert.IsDBNull(dr["CODIGO_CONCEPTO"]))
                            {
                                caratula_caratula.CODIGO_CONCEPTO = Convert.ToString(dr["CODIGO_CONCEPTO"]);
                            }
                            if (!Convert.IsDBNull(dr["TIPO_OBLIGACION"]))
                            {
                                caratula_caratula.TIPO_OBLIGACION = Convert.ToString(dr["TIPO_OBLIGACION"]);
                            }
                            if (!Convert.IsDBNull(dr["MONTO_CONCEPTO"]))
                            {
                                caratula_caratula.MONTO_CONCEPTO = Convert.ToString(dr["MONTO_CONCEPTO"]);
                            }
                            if (!Convert.IsDBNull(dr["PRESENCIA"]))
                            {
                                caratula_caratula.PRESENCIA = Convert.ToString(dr["PRESENCIA"]);
                            }
                            if (!Convert.IsDBNull(dr["REFERENCIA"]))
                            {
                                caratula_caratula.REFERENCIA = Convert.ToString(dr["REFERENCIA"]);
                            }
                            if (!Convert.IsDBNull(dr["NRO_SUBITEM"]))
                            {
                                caratula_caratula.NRO_SUBITEM = Convert.ToString(dr["NRO_SUBITEM"]);
                            }
                            if (!Convert.IsDBNull(dr["CANTIDAD_DECLARADA"]))
                            {
                                caratula_caratula.CANTIDAD_DECLARADA = Convert.ToString(dr["CANTIDAD_DECLARADA"]);
                            }
                            if (!Convert.IsDBNull(dr["PRECIO_UNITARIO"]))
                            {
                                caratula_caratula.PRECIO_UNITARIO = Convert.ToString(dr["PRECIO_UNITARIO"]);
                            }
                            if (!Convert.IsDBNull(dr["CANTIDAD_DERECHO_ESPECIFICO"]))
                            {
                                caratula_caratula.CANTIDAD_DERECHO_ESPECIFICO = Convert.ToString(dr["CANTIDAD_DERECHO_ESPECIFICO"]);
                            }
                            if (!Convert.IsDBNull(dr["SUFIJOS_DE_VALOR"]))
                            {
                                caratula_caratula.SUFIJOS_DE_VALOR = Convert.ToString(dr["SUFIJOS_DE_VALOR"]);
                            }
                            if (!Convert.IsDBNull(dr["MONTO_FOB_DOL"]))
                            {
                                caratula_caratula.MONTO_FOB_DOL = Convert.ToString(dr["MONTO_FOB_DOL"]);
                            }
                            if (!Convert.IsDBNull(dr["CANTIDAD_ESTADISTICA"]))
                            {
                                caratula_caratula.CANTIDAD_ESTADISTICA = Convert.ToString(dr["CANTIDAD_ESTADISTICA"]);
                            }
                            if (!Convert.IsDBNull(dr["INDICADOR_PROPIO"]))
                            {
                                caratula_caratula.INDICADOR_PROPIO = Convert.ToString(dr["INDICADOR_PROPIO"]);
                            }
                            if (!Convert.IsDBNull(dr["MOTIVO_GARANTIA"]))
                            {
                                caratula_caratula.MOTIVO_GARANTIA = Convert.ToString(dr["MOTIVO_GARANTIA"]);
                            }
                            if (!Convert.IsDBNull(dr["COEFICIENTE"]))
                            {
                                caratula_caratula.COEFICIENTE = Convert.ToString(dr["COEFICIENTE"]);
                            }

                            // Added only after every column of the row has been mapped, so the
                            // list never holds a half-filled object.
                            msg.Add(caratula_caratula);
                        }

                        // An empty table reaches this line with an empty list, which the caller
                        // must tell apart from the null returned on errors.
                        return msg;
                    }
                    finally
                    {
                        if (command != null) command.Dispose();

                    }
                }
                finally
                {
                    if (connection != null) connection.Dispose();
                }
            }
            catch (Exception ex1)
            {
                Privenex.Util.Log.MyLog.getLog().Error( "Error:" + ex1.Message);
                System.Windows.Forms.MessageBox.Show(ex1.Message, "CARATULA_CARATULADA->SelectAll");
                // A caller that iterates the result without checking for null fails with
                // NullReferenceException whenever the database call fails.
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
        /// Deletes by dispatch number through the delete procedure. Returns the affected-row count,
        /// which is 0 when no record matches, or -1 on an exception.
        /// </summary>
        public static int CARATULA_CARATULADeleteById(string despacho)
        {
            // Same try/finally layout as the update, with a single parameter.
            try
            {	
                SqlConnection connection = SeguimientoProcesoRet.ConfiguracionProcesoRet.Connection;
                SqlCommand command;

                try
                {
                    command = new SqlCommand();
                    try
                    {
                        // A failed Open, like any other failure, ends in the catch with -1.
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        // Nothing else in this class removes rows, so any cascading to related
                        // data is up to the procedure.
                        command.CommandText = "proc_CARATULA_CARATULADelete";
                        command.CommandTimeout = 90;
                        // A null despacho is not converted to DBNull, so the parameter is left out
                        // and the procedure must supply a default or fail. An empty string is sent
                        // as-is and removes only rows whose key compares equal to it.
                        command.Parameters.AddWithValue("@DESPACHO", despacho);
                        // Only the dispatch number is sent. The procedure decides how many rows
                        // that key removes.
                        return command.ExecuteNonQuery();
                    }
                    finally
                    {
                        if (command != null) command.Dispose();

                    }
                }
                finally
                {
                    if (connection != null) connection.Dispose();
                }
            }
            catch (Exception ex1)
            {
                Privenex.Util.Log.MyLog.getLog().Error( "Error:" + ex1.Message);
                System.Windows.Forms.MessageBox.Show(ex1.Message, "CARATULA_CARATULADA->CARATULA_CARATULADeleteById");
                // If the procedure sets NOCOUNT ON, ExecuteNonQuery reports -1 on success too, so
                // -1 alone does not prove that the delete failed. The log entry written here is
                // what marks a real exception.
                return -1;
            }
        }

        /// <summary>
        /// Loads one record by primary key. Only the first row is read; any further rows are
        /// ignored. Returns null both when no row exists and when an exception occurs.
        /// </summary>
        public static CARATULA_CARATULA CARATULA_CARATULASelectById(string despacho)
        {
            // Same lifetime as the readers in the list methods: null until ExecuteReader assigns
            // it, and closed in the last finally.
            SqlDataReader sqlDataReader = null;

            SqlConnection connection;
            SqlCommand command;
            CARATULA_CARATULA caratula_caratula;

            try 
            {
                connection = SeguimientoProcesoRet.ConfiguracionProcesoRet.Connection;
                try
                {
                    command = new SqlCommand();
                    try
                    {
                        // A failed Open ends in the catch, which returns the same null as a
                        // missing record. Only the dialog and the log show that it was an error.
                        connection.Open();

                        command.Connection= connection;

                        command.CommandType = CommandType.StoredProcedure;
                        // The primary-key procedure takes only @DESPACHO, unlike the dynamic
                        // procedure, which needs the full filter list.
                        command.CommandText = "proc_CARATULA_CARATULALoadByPrimaryKey";
                        command.CommandTimeout = 90;

                        // A null key is not converted to DBNull, so no parameter is sent. The
                        // procedure then uses its default or fails, and a failure shows up as null
                        // plus a dialog.
                        command.Parameters.AddWithValue("@DESPACHO",  despacho);

                        // Without CommandBehavior.CloseConnection, closing this reader does not
                        // close the connection, so the connection's own finally handles that.
                        sqlDataReader = command.ExecuteReader();

                        // A single Read means that, if the key were not unique, an arbitrary first
                        // row would win.
                        if (sqlDataReader.Read()) 
                        {
                            // Created only when a row exists. The else branch returns null without
                            // building any object.
                            caratula_caratula =  new CARATULA_CARATULA();

                            // The first row's columns are mapped with the same names and rules as
                            // in the list readers. A column missing from this procedure's result
                            // throws, and the method returns null.
                            if (!Convert.IsDBNull(sqlDataReader["DESPACHO"]))
                            {
                                caratula_caratula.DESPACHO =  Convert.ToString(sqlDataReader["DESPACHO"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["DESTINACION"]))
                            {
                                caratula_caratula.DESTINACION =  Convert.ToString(sqlDataReader["DESTINACION"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["DECLARACION_SUMARIA"]))
                            {
                                caratula_caratula.DECLARACION_SUMARIA =  Convert.ToString(sqlDataReader["DECLARACION_SUMARIA"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["DOC_TRANSPORTE"]))
                            {
                                caratula_caratula.DOC_TRANSPORTE =  Convert.ToString(sqlDataReader["DOC_TRANSPORTE"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["COD_ADUANA"]))
                            {
                                caratula_caratula.COD_ADUANA =  Convert.ToString(sqlDataReader["COD_ADUANA"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["CUIT_DESPACHANTE"]))
                            {
                                caratula_caratula.CUIT_DESPACHANTE =  Convert.ToString(sqlDataReader["CUIT_DESPACHANTE"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["ESTADO_DECLARACION"]))
                            {
                                caratula_caratula.ESTADO_DECLARACION =  Convert.ToString(sqlDataReader["ESTADO_DECLARACION"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["TIPO_IMPO_EXPO"]))
                            {
                                caratula_caratula.TIPO_IMPO_EXPO =  Convert.ToString(sqlDataReader["TIPO_IMPO_EXPO"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["PUERTO_COMPANIA_AEREA"]))
                            {
                                caratula_caratula.PUERTO_COMPANIA_AEREA =  Convert.ToString(sqlDataReader["PUERTO_COMPANIA_AEREA"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["NRO_GUIA"]))
                            {
                                caratula_caratula.NRO_GUIA =  Convert.ToString(sqlDataReader["NRO_GUIA"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["NRO_REG_MANIFIESTO"]))
                            {
                                caratula_caratula.NRO_REG_MANIFIESTO =  Convert.ToString(sqlDataReader["NRO_REG_MANIFIESTO"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["COMPRADOR_VENDEDOR"]))
                            {
                                caratula_caratula.COMPRADOR_VENDEDOR =  Convert.ToString(sqlDataReader["COMPRADOR_VENDEDOR"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["CUIT_IMPO_EXPO"]))
                            {
                                caratula_caratula.CUIT_IMPO_EXPO =  Convert.ToString(sqlDataReader["CUIT_IMPO_EXPO"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["NOMBRE_IMPO_EXPO"]))
                            {
                                caratula_caratula.NOMBRE_IMPO_EXPO =  Convert.ToString(sqlDataReader["NOMBRE_IMPO_EXPO"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["DIVISA_SEGURO"]))
                            {
                                caratula_caratula.DIVISA_SEGURO =  Convert.ToString(sqlDataReader["DIVISA_SEGURO"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["DIVISA_FLETE"]))
                            {
                                caratula_caratula.DIVISA_FLETE =  Convert.ToString(sqlDataReader["DIVISA_FLETE"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["DIVISA_FOB"]))
                            {
                                caratula_caratula.DIVISA_FOB =  Convert.ToString(sqlDataReader["DIVISA_FOB"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["PESO_BRUTO_BULTOS"]))
                            {
                                caratula_caratula.PESO_BRUTO_BULTOS =  Convert.ToString(sqlDataReader["PESO_BRUTO_BULTOS"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["CANTIDAD_BULTOS"]))
                            {
                                caratula_caratula.CANTIDAD_BULTOS =  Convert.ToString(sqlDataReader["CANTIDAD_BULTOS"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["MONTO_SEGURO"]))
                            {
                                caratula_caratula.MONTO_SEGURO =  Convert.ToString(sqlDataReader["MONTO_SEGURO"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["MONTO_FLETE"]))
                            {
                                caratula_caratula.MONTO_FLETE =  Convert.ToString(sqlDataReader["MONTO_FLETE"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["MONTO_FOB"]))
                            {
                                caratula_caratula.MONTO_FOB =  Convert.ToString(sqlDataReader["MONTO_FOB"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["BASE_IMPONIBLE"]))
                            {
                                caratula_caratula.BASE_IMPONIBLE =  Convert.ToString(sqlDataReader["BASE_IMPONIBLE"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["CUIT_TRANSPORTISTA"]))
                            {
                                caratula_caratula.CUIT_TRANSPORTISTA =  Convert.ToString(sqlDataReader["CUIT_TRANSPORTISTA"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["MEDIO_TRANSPORTE"]))
                            {
                                caratula_caratula.MEDIO_TRANSPORTE =  Convert.ToString(sqlDataReader["MEDIO_TRANSPORTE"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["MARCA_BULTOS"]))
                            {
                                caratula_caratula.MARCA_BULTOS =  Convert.ToString(sqlDataReader["MARCA_BULTOS"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["PAIS_MEDIO_TRANSPORTE"]))
                            {
                                caratula_caratula.PAIS_MEDIO_TRANSPORTE =  Convert.ToString(sqlDataReader["PAIS_MEDIO_TRANSPORTE"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["MATRICULA_MEDIO_TRANSPORTE"]))
                            {
                                caratula_caratula.MATRICULA_MEDIO_TRANSPORTE =  Convert.ToString(sqlDataReader["MATRICULA_MEDIO_TRANSPORTE"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["CONDICION_VENTA"]))
                            {
                                caratula_caratula.CONDICION_VENTA =  Convert.ToString(sqlDataReader["CONDICION_VENTA"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["CODIGO_DEPOSITO"]))
                            {
                                caratula_caratula.CODIGO_DEPOSITO =  Convert.ToString(sqlDataReader["CODIGO_DEPOSITO"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["FECHA_OFICIALIZACION"]))
                            {
                                // If this is a date column, the text produced here goes back to
                                // the server as text when the object is passed to
                                // CARATULA_CARATULAUpDate. Client and server date formats must
                                // therefore agree for that round trip to succeed.
                                caratula_caratula.FECHA_OFICIALIZACION =  Convert.ToString(sqlDataReader["FECHA_OFICIALIZACION"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["FECHA_LLEGADA_TRANSPORTE"]))
                            {
                                caratula_caratula.FECHA_LLEGADA_TRANSPORTE =  Convert.ToString(sqlDataReader["FECHA_LLEGADA_TRANSPORTE"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["INSCRIPTO_EN_IVA"]))
                            {
                                caratula_caratula.INSCRIPTO_EN_IVA =  Convert.ToString(sqlDataReader["INSCRIPTO_EN_IVA"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["COTIZACION_PAGOS"]))
                            {
                                caratula_caratula.COTIZACION_PAGOS =  Convert.ToString(sqlDataReader["COTIZACION_PAGOS"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["PESO_GUIA"]))
                            {
                                caratula_caratula.PESO_GUIA =  Convert.ToString(sqlDataReader["PESO_GUIA"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["IDENTIFICADOR_PROPIO"]))
                            {
                                caratula_caratula.IDENTIFICADOR_PROPIO =  Convert.ToString(sqlDataReader["IDENTIFICADOR_PROPIO"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["DEP_ALMACENAMIENTO"]))
                            {
                                caratula_caratula.DEP_ALMACENAMIENTO =  Convert.ToString(sqlDataReader["DEP_ALMACENAMIENTO"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["ADUANA_DESTINO"]))
                            {
                                caratula_caratula.ADUANA_DESTINO =  Convert.ToString(sqlDataReader["ADUANA_DESTINO"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["PAIS_DESTINO"]))
                            {
                                caratula_caratula.PAIS_DESTINO =  Convert.ToString(sqlDataReader["PAIS_DESTINO"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["FECHA_VTO_EMBARQUE"]))
                            {
                                caratula_caratula.FECHA_VTO_EMBARQUE =  Convert.ToString(sqlDataReader["FECHA_VTO_EMBARQUE"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["MOTIVO_SUSPENSIVA"]))
                            {
                                caratula_caratula.MOTIVO_SUSPENSIVA =  Convert.ToString(sqlDataReader["MOTIVO_SUSPENSIVA"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["AUTO_DEST_SUSPENSIVA"]))
                            {
                                caratula_caratula.AUTO_DEST_SUSPENSIVA =  Convert.ToString(sqlDataReader["AUTO_DEST_SUSPENSIVA"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["PLAZO_SUSPENSIVA"]))
                            {
                                caratula_caratula.PLAZO_SUSPENSIVA =  Convert.ToString(sqlDataReader["PLAZO_SUSPENSIVA"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["LoadComplete"]))
                            {
                                caratula_caratula.LoadComplete =  Convert.ToString(sqlDataReader["LoadComplete"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["xml_ProcessRC"]))
                            {
                                caratula_caratula.xml_ProcessRC =  Convert.ToString(sqlDataReader["xml_ProcessRC"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["xml_FechaLib"]))
                            {
                                caratula_caratula.xml_FechaLib =  Convert.ToString(sqlDataReader["xml_FechaLib"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["xml_Canal"]))
                            {
                                caratula_caratula.xml_Canal =  Convert.ToString(sqlDataReader["xml_Canal"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["xml_Procesado"]))
                            {
                                // A value that cannot convert here sends the call into the catch.
                                // The caller then gets null, as if the record did not exist, and
                                // only the dialog shows otherwise.
                                caratula_caratula.xml_Procesado =  Convert.ToDateTime(sqlDataReader["xml_Procesado"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["xml_Enviado"]))
                            {
                                caratula_caratula.xml_Enviado =  Convert.ToDateTime(sqlDataReader["xml_Enviado"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["LoadComplete_Caratula"]))
                            {
                                caratula_caratula.LoadComplete_Caratula =  Convert.ToString(sqlDataReader["LoadComplete_Caratula"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["LoadComplete_Item"]))
                            {
                                caratula_caratula.LoadComplete_Item =  Convert.ToString(sqlDataReader["LoadComplete_Item"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["HostNameUserName"]))
                            {
                                caratula_caratula.HostNameUserName =  Convert.ToString(sqlDataReader["HostNameUserName"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["UbicacionPDF"]))
                            {
                                caratula_caratula.UbicacionPDF =  Convert.ToString(sqlDataReader["UbicacionPDF"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["NRO_LINEA"]))
                            {
                                caratula_caratula.NRO_LINEA =  Convert.ToString(sqlDataReader["NRO_LINEA"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["CODIGO"]))
                            {
                                caratula_caratula.CODIGO =  Convert.ToString(sqlDataReader["CODIGO"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["SUFIJO_DATO_COMP"]))
                            {
                                caratula_caratula.SUFIJO_DATO_COMP =  Convert.ToString(sqlDataReader["SUFIJO_DATO_COMP"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["VALOR"]))
                            {
                                caratula_caratula.VALOR =  Convert.ToString(sqlDataReader["VALOR"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["JURISDICCION"]))
                            {
                                caratula_caratula.JURISDICCION =  Convert.ToString(sqlDataReader["JURISDICCION"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["PORC_DISTRIBUCION"]))
                            {
                                caratula_caratula.PORC_DISTRIBUCION =  Convert.ToString(sqlDataReader["PORC_DISTRIBUCION"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["CODIGO_CONCEPTO"]))
                            {
                                caratula_caratula.CODIGO_CONCEPTO =  Convert.ToString(sqlDataReader["CODIGO_CONCEPTO"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["TIPO_OBLIGACION"]))
                            {
                                caratula_caratula.TIPO_OBLIGACION =  Convert.ToString(sqlDataReader["TIPO_OBLIGACION"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["MONTO_CONCEPTO"]))
                            {
                                caratula_caratula.MONTO_CONCEPTO =  Convert.ToString(sqlDataReader["MONTO_CONCEPTO"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["PRESENCIA"]))
                            {
                                caratula_caratula.PRESENCIA =  Convert.ToString(sqlDataReader["PRESENCIA"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["REFERENCIA"]))
                            {
                                caratula_caratula.REFERENCIA =  Convert.ToString(sqlDataReader["REFERENCIA"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["NRO_SUBITEM"]))
                            {
                                caratula_caratula.NRO_SUBITEM =  Convert.ToString(sqlDataReader["NRO_SUBITEM"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["CANTIDAD_DECLARADA"]))
                            {
                                caratula_caratula.CANTIDAD_DECLARADA =  Convert.ToString(sqlDataReader["CANTIDAD_DECLARADA"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["PRECIO_UNITARIO"]))
                            {
                                caratula_caratula.PRECIO_UNITARIO =  Convert.ToString(sqlDataReader["PRECIO_UNITARIO"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["CANTIDAD_DERECHO_ESPECIFICO"]))
                            {
                                caratula_caratula.CANTIDAD_DERECHO_ESPECIFICO =  Convert.ToString(sqlDataReader["CANTIDAD_DERECHO_ESPECIFICO"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["SUFIJOS_DE_VALOR"]))
                            {
                                caratula_caratula.SUFIJOS_DE_VALOR =  Convert.ToString(sqlDataReader["SUFIJOS_DE_VALOR"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["MONTO_FOB_DOL"]))
                            {
                                caratula_caratula.MONTO_FOB_DOL =  Convert.ToString(sqlDataReader["MONTO_FOB_DOL"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["CANTIDAD_ESTADISTICA"]))
                            {
                                caratula_caratula.CANTIDAD_ESTADISTICA =  Convert.ToString(sqlDataReader["CANTIDAD_ESTADISTICA"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["INDICADOR_PROPIO"]))
                            {
                                caratula_caratula.INDICADOR_PROPIO =  Convert.ToString(sqlDataReader["INDICADOR_PROPIO"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["MOTIVO_GARANTIA"]))
                            {
                                caratula_caratula.MOTIVO_GARANTIA =  Convert.ToString(sqlDataReader["MOTIVO_GARANTIA"]);
                            }
                            if (!Convert.IsDBNull(sqlDataReader["COEFICIENTE"]))
                            {
                                caratula_caratula.COEFICIENTE =  Convert.ToString(sqlDataReader["COEFICIENTE"]);
                            }


                            // Returning from inside the try still runs the finally blocks, which
                            // dispose the command and connection and close the reader.
                            return caratula_caratula;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    finally
                    {
                        if (command != null) command.Dispose();
                    }
                }
                finally
                {
                    if (connection != null) connection.Dispose();
                }
            }
            catch (Exception ex1)
            {
                Privenex.Util.Log.MyLog.getLog().Error( "Error:" + ex1.Message);
                // This dialog title does not include the method name; the same title is used in
                // ExistById.
                System.Windows.Forms.MessageBox.Show(ex1.Message, "CARATULA_CARATULADA->CARATULA_CARATULA");
                return null;	
            }
            finally 
            {
                if (sqlDataReader != null) 
                {
                    sqlDataReader.Close();
                }
            }
        }

        /// <summary>
        /// Checks for a record by reusing the primary-key load procedure: true if it returns at
        /// least one row, false if it returns none. If the call fails, the error is logged and
        /// shown, and the method returns true. Callers that use this before an insert therefore
        /// behave as if the record already exists whenever the database cannot be reached.
        /// </summary>
        public static bool ExistById(string despacho)
        {
            SqlDataReader sqlDataReader = null;

            SqlConnection connection;
            SqlCommand command;

            try
            {
                connection = SeguimientoProcesoRet.ConfiguracionProcesoRet.Connection;
                try
                {
                    command = new SqlCommand();
                    try
                    {
                        connection.Open();

                        command.Connection = connection;

                        command.CommandType = CommandType.StoredProcedure;
                        // Uses the same procedure as CARATULA_CARATULASelectById. Only whether a
                        // first row exists matters; its columns are not read.
                        command.CommandText = "proc_CARATULA_CARATULALoadByPrimaryKey";
                        command.CommandTimeout = 90;

                        // A null despacho is not replaced by DBNull, so the parameter is left out
                        // and the procedure decides the outcome. If the procedure fails, the
                        // result is true.
                        command.Parameters.AddWithValue("@DESPACHO", despacho);

                        sqlDataReader = command.ExecuteReader();

                        // Read returns true for the first row of the first result set. Any further
                        // rows do not change the answer.
                        if (sqlDataReader.Read())
                        {
                            return true;
                        }
                        else
                        {
                            // false is the only result that positively means no matching record.
                            // It is returned only after the procedure has run without an error.
                            return false;
                        }
                    }
                    finally
                    {
                        if (command != null) command.Dispose();
                    }
                }
                finally
                {
                    if (connection != null) connection.Dispose();
                }
            }
            catch (Exception ex1)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex1.Message);
                System.Windows.Forms.MessageBox.Show(ex1.Message, "CARATULA_CARATULADA->CARATULA_CARATULA");
                // Returning true on failure makes a failed lookup look like "record exists", not
                // "record missing".
                return true;
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }
        }

        /// <summary>
        /// Looks up one record by dispatch number through the dynamic procedure, with all other
        /// filters sent as DBNull. The local stays null when no row is returned, so "not found"
        /// gives null. Of all matching rows, only the first is mapped.
        /// </summary>
        public static CARATULA_CARATULA SelectByDESPACHO(string despacho)
        {
            // This method differs from SelectByDespacho below only by letter case. C# treats the
            // two as separate methods, so callers must spell the name exactly, and languages that
            // ignore case cannot tell them apart.
            try
            {

                // Starts as null so that an empty result returns null without any further branch.
                CARATULA_CARATULA caratula_caratula = null;

                // Declared inside the outer try so that the inner finally can close it. The outer
                // catch exists only to log errors thrown by that cleanup, and it does not show a
                // message box.
                SqlDataReader sqlDataReader = null;

                SqlConnection connection;
                SqlCommand command;

                try
                {
                    connection = SeguimientoProcesoRet.ConfiguracionProcesoRet.Connection;
                    try
                    {
                        command = new SqlCommand();
                        try
                        {

                            // If Open fails, the inner catch logs the error, shows the dialog and
                            // returns null. The outer catch is not involved.
                            connection.Open();

                            command.Connection = connection;

                            command.CommandType = CommandType.StoredProcedure;
                            // Because this uses the dynamic procedure rather than the primary-key
                            // one, how @DESPACHO is matched is whatever that procedure applies,
                            // which may differ from CARATULA_CARATULASelectById.
                            command.CommandText = "proc_CARATULA_CARATULALoadDynamically";
                            command.CommandTimeout = 90;

                            // As in SelectBy, a null despacho is not converted to DBNull, so it is
                            // left out of the call.
                            command.Parameters.AddWithValue("@DESPACHO", despacho);
                            command.Parameters.AddWithValue("@DESTINACION", DBNull.Value);
                            command.Parameters.AddWithValue("@DECLARACION_SUMARIA", DBNull.Value);
                            command.Parameters.AddWithValue("@DOC_TRANSPORTE", DBNull.Value);
                            command.Parameters.AddWithValue("@COD_ADUANA", DBNull.Value);
                            command.Parameters.AddWithValue("@CUIT_DESPACHANTE", DBNull.Value);
                            command.Parameters.AddWithValue("@ESTADO_DECLARACION", DBNull.Value);
                            command.Parameters.AddWithValue("@TIPO_IMPO_EXPO", DBNull.Value);
                            command.Parameters.AddWithValue("@PUERTO_COMPANIA_AEREA", DBNull.Value);
                            command.Parameters.AddWithValue("@NRO_GUIA", DBNull.Value);
                            command.Parameters.AddWithValue("@NRO_REG_MANIFIESTO", DBNull.Value);
                            command.Parameters.AddWithValue("@COMPRADOR_VENDEDOR", DBNull.Value);
                            command.Parameters.AddWithValue("@CUIT_IMPO_EXPO", DBNull.Value);
                            command.Parameters.AddWithValue("@NOMBRE_IMPO_EXPO", DBNull.Value);
                            command.Parameters.AddWithValue("@DIVISA_SEGURO", DBNull.Value);
                            command.Parameters.AddWithValue("@DIVISA_FLETE", DBNull.Value);
                            command.Parameters.AddWithValue("@DIVISA_FOB", DBNull.Value);
                            command.Parameters.AddWithValue("@PESO_BRUTO_BULTOS", DBNull.Value);
                            command.Parameters.AddWithValue("@CANTIDAD_BULTOS", DBNull.Value);
                            command.Parameters.AddWithValue("@MONTO_SEGURO", DBNull.Value);
                            command.Parameters.AddWithValue("@MONTO_FLETE", DBNull.Value);
                            command.Parameters.AddWithValue("@MONTO_FOB", DBNull.Value);
                            command.Parameters.AddWithValue("@BASE_IMPONIBLE", DBNull.Value);
                            command.Parameters.AddWithValue("@CUIT_TRANSPORTISTA", DBNull.Value);
                            command.Parameters.AddWithValue("@MEDIO_TRANSPORTE", DBNull.Value);
                            command.Parameters.AddWithValue("@MARCA_BULTOS", DBNull.Value);
                            command.Parameters.AddWithValue("@PAIS_MEDIO_TRANSPORTE", DBNull.Value);
                            command.Parameters.AddWithValue("@MATRICULA_MEDIO_TRANSPORTE", DBNull.Value);
                            command.Parameters.AddWithValue("@CONDICION_VENTA", DBNull.Value);
                            command.Parameters.AddWithValue("@CODIGO_DEPOSITO", DBNull.Value);
                            command.Parameters.AddWithValue("@FECHA_OFICIALIZACION", DBNull.Value);
                            command.Parameters.AddWithValue("@FECHA_LLEGADA_TRANSPORTE", DBNull.Value);
                            command.Parameters.AddWithValue("@INSCRIPTO_EN_IVA", DBNull.Value);
                            command.Parameters.AddWithValue("@COTIZACION_PAGOS", DBNull.Value);
                            command.Parameters.AddWithValue("@PESO_GUIA", DBNull.Value);
                            command.Parameters.AddWithValue("@IDENTIFICADOR_PROPIO", DBNull.Value);
                            command.Parameters.AddWithValue("@DEP_ALMACENAMIENTO", DBNull.Value);
                            command.Parameters.AddWithValue("@ADUANA_DESTINO", DBNull.Value);
                            command.Parameters.AddWithValue("@PAIS_DESTINO", DBNull.Value);
                            command.Parameters.AddWithValue("@FECHA_VTO_EMBARQUE", DBNull.Value);
                            command.Parameters.AddWithValue("@MOTIVO_SUSPENSIVA", DBNull.Value);
                            command.Parameters.AddWithValue("@AUTO_DEST_SUSPENSIVA", DBNull.Value);
                            command.Parameters.AddWithValue("@PLAZO_SUSPENSIVA", DBNull.Value);
                            command.Parameters.AddWithValue("@LoadComplete", DBNull.Value);
                            command.Parameters.AddWithValue("@xml_ProcessRC", DBNull.Value);
                            command.Parameters.AddWithValue("@xml_FechaLib", DBNull.Value);
                            command.Parameters.AddWithValue("@xml_Canal", DBNull.Value);
                            command.Parameters.AddWithValue("@xml_Procesado", DBNull.Value);
                            command.Parameters.AddWithValue("@xml_Enviado", DBNull.Value);
                            command.Parameters.AddWithValue("@LoadComplete_Caratula", DBNull.Value);
                            command.Parameters.AddWithValue("@LoadComplete_Item", DBNull.Value);
                            command.Parameters.AddWithValue("@HostNameUserName", DBNull.Value);
                            command.Parameters.AddWithValue("@UbicacionPDF", DBNull.Value);
                            command.Parameters.AddWithValue("@NRO_LINEA", DBNull.Value);
                            command.Parameters.AddWithValue("@CODIGO", DBNull.Value);
                            command.Parameters.AddWithValue("@SUFIJO_DATO_COMP", DBNull.Value);
                            command.Parameters.AddWithValue("@VALOR", DBNull.Value);
                            command.Parameters.AddWithValue("@JURISDICCION", DBNull.Value);
                            command.Parameters.AddWithValue("@PORC_DISTRIBUCION", DBNull.Value);
                            command.Parameters.AddWithValue("@CODIGO_CONCEPTO", DBNull.Value);
                            command.Parameters.AddWithValue("@TIPO_OBLIGACION", DBNull.Value);
                            command.Parameters.AddWithValue("@MONTO_CONCEPTO", DBNull.Value);
                            command.Parameters.AddWithValue("@PRESENCIA", DBNull.Value);
                            command.Parameters.AddWithValue("@REFERENCIA", DBNull.Value);
                            command.Parameters.AddWithValue("@NRO_SUBITEM", DBNull.Value);
                            command.Parameters.AddWithValue("@CANTIDAD_DECLARADA", DBNull.Value);
                            command.Parameters.AddWithValue("@PRECIO_UNITARIO", DBNull.Value);
                            command.Parameters.AddWithValue("@CANTIDAD_DERECHO_ESPECIFICO", DBNull.Value);
                            command.Parameters.AddWithValue("@SUFIJOS_DE_VALOR", DBNull.Value);
                            command.Parameters.AddWithValue("@MONTO_FOB_DOL", DBNull.Value);
                            command.Parameters.AddWithValue("@CANTIDAD_ESTADISTICA", DBNull.Value);
                            command.Parameters.AddWithValue("@INDICADOR_PROPIO", DBNull.Value);
                            command.Parameters.AddWithValue("@MOTIVO_GARANTIA", DBNull.Value);
                            command.Parameters.AddWithValue("@COEFICIENTE", DBNull.Value);

                            sqlDataReader = command.ExecuteReader();

                            // Only the first row is mapped, unlike SelectBy, which maps them all.
                            if (sqlDataReader.Read())
                            {
                                // Assigned only when a row exists. This is what turns the initial
                                // null into the not-found result.
                                caratula_caratula = new CARATULA_CARATULA();

                                // The mapping rules match the other readers: DBNull columns are
                                // skipped, text is copied with Convert.ToString, and the two xml
                                // date columns use Convert.ToDateTime.
                                if (!Convert.IsDBNull(sqlDataReader["DESPACHO"]))
                                {
                                    caratula_caratula.DESPACHO = Convert.ToString(sqlDataReader["DESPACHO"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["DESTINACION"]))
                                {
                                    caratula_caratula.DESTINACION = Convert.ToString(sqlDataReader["DESTINACION"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["DECLARACION_SUMARIA"]))
                                {
                                    caratula_caratula.DECLARACION_SUMARIA = Convert.ToString(sqlDataReader["DECLARACION_SUMARIA"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["DOC_TRANSPORTE"]))
                                {
                                    caratula_caratula.DOC_TRANSPORTE = Convert.ToString(sqlDataReader["DOC_TRANSPORTE"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["COD_ADUANA"]))
                                {
                                    caratula_caratula.COD_ADUANA = Convert.ToString(sqlDataReader["COD_ADUANA"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["CUIT_DESPACHANTE"]))
                                {
                                    caratula_caratula.CUIT_DESPACHANTE = Convert.ToString(sqlDataReader["CUIT_DESPACHANTE"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["ESTADO_DECLARACION"]))
                                {
                                    caratula_caratula.ESTADO_DECLARACION = Convert.ToString(sqlDataReader["ESTADO_DECLARACION"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["TIPO_IMPO_EXPO"]))
                                {
                                    caratula_caratula.TIPO_IMPO_EXPO = Convert.ToString(sqlDataReader["TIPO_IMPO_EXPO"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["PUERTO_COMPANIA_AEREA"]))
                                {
                                    caratula_caratula.PUERTO_COMPANIA_AEREA = Convert.ToString(sqlDataReader["PUERTO_COMPANIA_AEREA"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["NRO_GUIA"]))
                                {
                                    caratula_caratula.NRO_GUIA = Convert.ToString(sqlDataReader["NRO_GUIA"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["NRO_REG_MANIFIESTO"]))
                                {
                                    caratula_caratula.NRO_REG_MANIFIESTO = Convert.ToString(sqlDataReader["NRO_REG_MANIFIESTO"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["COMPRADOR_VENDEDOR"]))
                                {
                                    caratula_caratula.COMPRADOR_VENDEDOR = Convert.ToString(sqlDataReader["COMPRADOR_VENDEDOR"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["CUIT_IMPO_EXPO"]))
                                {
                                    caratula_caratula.CUIT_IMPO_EXPO = Convert.ToString(sqlDataReader["CUIT_IMPO_EXPO"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["NOMBRE_IMPO_EXPO"]))
                                {
                                    caratula_caratula.NOMBRE_IMPO_EXPO = Convert.ToString(sqlDataReader["NOMBRE_IMPO_EXPO"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["DIVISA_SEGURO"]))
                                {
                                    caratula_caratula.DIVISA_SEGURO = Convert.ToString(sqlDataReader["DIVISA_SEGURO"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["DIVISA_FLETE"]))
                                {
                                    caratula_caratula.DIVISA_FLETE = Convert.ToString(sqlDataReader["DIVISA_FLETE"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["DIVISA_FOB"]))
                                {
                                    caratula_caratula.DIVISA_FOB = Convert.ToString(sqlDataReader["DIVISA_FOB"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["PESO_BRUTO_BULTOS"]))
                                {
                                    caratula_caratula.PESO_BRUTO_BULTOS = Convert.ToString(sqlDataReader["PESO_BRUTO_BULTOS"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["CANTIDAD_BULTOS"]))
                                {
                                    caratula_caratula.CANTIDAD_BULTOS = Convert.ToString(sqlDataReader["CANTIDAD_BULTOS"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["MONTO_SEGURO"]))
                                {
                                    caratula_caratula.MONTO_SEGURO = Convert.ToString(sqlDataReader["MONTO_SEGURO"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["MONTO_FLETE"]))
                                {
                                    caratula_caratula.MONTO_FLETE = Convert.ToString(sqlDataReader["MONTO_FLETE"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["MONTO_FOB"]))
                                {
                                    caratula_caratula.MONTO_FOB = Convert.ToString(sqlDataReader["MONTO_FOB"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["BASE_IMPONIBLE"]))
                                {
                                    caratula_caratula.BASE_IMPONIBLE = Convert.ToString(sqlDataReader["BASE_IMPONIBLE"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["CUIT_TRANSPORTISTA"]))
                                {
                                    caratula_caratula.CUIT_TRANSPORTISTA = Convert.ToString(sqlDataReader["CUIT_TRANSPORTISTA"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["MEDIO_TRANSPORTE"]))
                                {
                                    caratula_caratula.MEDIO_TRANSPORTE = Convert.ToString(sqlDataReader["MEDIO_TRANSPORTE"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["MARCA_BULTOS"]))
                                {
                                    caratula_caratula.MARCA_BULTOS = Convert.ToString(sqlDataReader["MARCA_BULTOS"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["PAIS_MEDIO_TRANSPORTE"]))
                                {
                                    caratula_caratula.PAIS_MEDIO_TRANSPORTE = Convert.ToString(sqlDataReader["PAIS_MEDIO_TRANSPORTE"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["MATRICULA_MEDIO_TRANSPORTE"]))
                                {
                                    caratula_caratula.MATRICULA_MEDIO_TRANSPORTE = Convert.ToString(sqlDataReader["MATRICULA_MEDIO_TRANSPORTE"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["CONDICION_VENTA"]))
                                {
                                    caratula_caratula.CONDICION_VENTA = Convert.ToString(sqlDataReader["CONDICION_VENTA"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["CODIGO_DEPOSITO"]))
                                {
                                    caratula_caratula.CODIGO_DEPOSITO = Convert.ToString(sqlDataReader["CODIGO_DEPOSITO"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["FECHA_OFICIALIZACION"]))
                                {
                                    caratula_caratula.FECHA_OFICIALIZACION = Convert.ToString(sqlDataReader["FECHA_OFICIALIZACION"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["FECHA_LLEGADA_TRANSPORTE"]))
                                {
                                    caratula_caratula.FECHA_LLEGADA_TRANSPORTE = Convert.ToString(sqlDataReader["FECHA_LLEGADA_TRANSPORTE"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["INSCRIPTO_EN_IVA"]))
                                {
                                    caratula_caratula.INSCRIPTO_EN_IVA = Convert.ToString(sqlDataReader["INSCRIPTO_EN_IVA"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["COTIZACION_PAGOS"]))
                                {
                                    caratula_caratula.COTIZACION_PAGOS = Convert.ToString(sqlDataReader["COTIZACION_PAGOS"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["PESO_GUIA"]))
                                {
                                    caratula_caratula.PESO_GUIA = Convert.ToString(sqlDataReader["PESO_GUIA"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["IDENTIFICADOR_PROPIO"]))
                                {
                                    caratula_caratula.IDENTIFICADOR_PROPIO = Convert.ToString(sqlDataReader["IDENTIFICADOR_PROPIO"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["DEP_ALMACENAMIENTO"]))
                                {
                                    caratula_caratula.DEP_ALMACENAMIENTO = Convert.ToString(sqlDataReader["DEP_ALMACENAMIENTO"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["ADUANA_DESTINO"]))
                                {
                                    caratula_caratula.ADUANA_DESTINO = Convert.ToString(sqlDataReader["ADUANA_DESTINO"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["PAIS_DESTINO"]))
                                {
                                    caratula_caratula.PAIS_DESTINO = Convert.ToString(sqlDataReader["PAIS_DESTINO"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["FECHA_VTO_EMBARQUE"]))
                                {
                                    caratula_caratula.FECHA_VTO_EMBARQUE = Convert.ToString(sqlDataReader["FECHA_VTO_EMBARQUE"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["MOTIVO_SUSPENSIVA"]))
                                {
                                    caratula_caratula.MOTIVO_SUSPENSIVA = Convert.ToString(sqlDataReader["MOTIVO_SUSPENSIVA"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["AUTO_DEST_SUSPENSIVA"]))
                                {
                                    caratula_caratula.AUTO_DEST_SUSPENSIVA = Convert.ToString(sqlDataReader["AUTO_DEST_SUSPENSIVA"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["PLAZO_SUSPENSIVA"]))
                                {
                                    caratula_caratula.PLAZO_SUSPENSIVA = Convert.ToString(sqlDataReader["PLAZO_SUSPENSIVA"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["LoadComplete"]))
                                {
                                    caratula_caratula.LoadComplete = Convert.ToString(sqlDataReader["LoadComplete"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["xml_ProcessRC"]))
                                {
                                    caratula_caratula.xml_ProcessRC = Convert.ToString(sqlDataReader["xml_ProcessRC"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["xml_FechaLib"]))
                                {
                                    caratula_caratula.xml_FechaLib = Convert.ToString(sqlDataReader["xml_FechaLib"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["xml_Canal"]))
                                {
                                    caratula_caratula.xml_Canal = Convert.ToString(sqlDataReader["xml_Canal"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["xml_Procesado"]))
                                {
                                    // A conversion failure here is caught by the inner catch,
                                    // which shows a dialog and returns null. The outer catch does
                                    // not see it.
                                    caratula_caratula.xml_Procesado = Convert.ToDateTime(sqlDataReader["xml_Procesado"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["xml_Enviado"]))
                                {
                                    caratula_caratula.xml_Enviado = Convert.ToDateTime(sqlDataReader["xml_Enviado"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["LoadComplete_Caratula"]))
                                {
                                    caratula_caratula.LoadComplete_Caratula = Convert.ToString(sqlDataReader["LoadComplete_Caratula"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["LoadComplete_Item"]))
                                {
                                    caratula_caratula.LoadComplete_Item = Convert.ToString(sqlDataReader["LoadComplete_Item"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["HostNameUserName"]))
                                {
                                    caratula_caratula.HostNameUserName = Convert.ToString(sqlDataReader["HostNameUserName"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["UbicacionPDF"]))
                                {
                                    caratula_caratula.UbicacionPDF = Convert.ToString(sqlDataReader["UbicacionPDF"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["NRO_LINEA"]))
                                {
                                    caratula_caratula.NRO_LINEA = Convert.ToString(sqlDataReader["NRO_LINEA"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["CODIGO"]))
                                {
                                    caratula_caratula.CODIGO = Convert.ToString(sqlDataReader["CODIGO"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["SUFIJO_DATO_COMP"]))
                                {
                                    caratula_caratula.SUFIJO_DATO_COMP = Convert.ToString(sqlDataReader["SUFIJO_DATO_COMP"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["VALOR"]))
                                {
                                    caratula_caratula.VALOR = Convert.ToString(sqlDataReader["VALOR"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["JURISDICCION"]))
                                {
                                    caratula_caratula.JURISDICCION = Convert.ToString(sqlDataReader["JURISDICCION"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["PORC_DISTRIBUCION"]))
                                {
                                    caratula_caratula.PORC_DISTRIBUCION = Convert.ToString(sqlDataReader["PORC_DISTRIBUCION"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["CODIGO_CONCEPTO"]))
                                {
                                    caratula_caratula.CODIGO_CONCEPTO = Convert.ToString(sqlDataReader["CODIGO_CONCEPTO"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["TIPO_OBLIGACION"]))
                                {
                                    caratula_caratula.TIPO_OBLIGACION = Convert.ToString(sqlDataReader["TIPO_OBLIGACION"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["MONTO_CONCEPTO"]))
                                {
                                    caratula_caratula.MONTO_CONCEPTO = Convert.ToString(sqlDataReader["MONTO_CONCEPTO"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["PRESENCIA"]))
                                {
                                    caratula_caratula.PRESENCIA = Convert.ToString(sqlDataReader["PRESENCIA"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["REFERENCIA"]))
                                {
                                    caratula_caratula.REFERENCIA = Convert.ToString(sqlDataReader["REFERENCIA"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["NRO_SUBITEM"]))
                                {
                                    caratula_caratula.NRO_SUBITEM = Convert.ToString(sqlDataReader["NRO_SUBITEM"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["CANTIDAD_DECLARADA"]))
                                {
                                    caratula_caratula.CANTIDAD_DECLARADA = Convert.ToString(sqlDataReader["CANTIDAD_DECLARADA"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["PRECIO_UNITARIO"]))
                                {
                                    caratula_caratula.PRECIO_UNITARIO = Convert.ToString(sqlDataReader["PRECIO_UNITARIO"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["CANTIDAD_DERECHO_ESPECIFICO"]))
                                {
                                    caratula_caratula.CANTIDAD_DERECHO_ESPECIFICO = Convert.ToString(sqlDataReader["CANTIDAD_DERECHO_ESPECIFICO"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["SUFIJOS_DE_VALOR"]))
                                {
                                    caratula_caratula.SUFIJOS_DE_VALOR = Convert.ToString(sqlDataReader["SUFIJOS_DE_VALOR"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["MONTO_FOB_DOL"]))
                                {
                                    caratula_caratula.MONTO_FOB_DOL = Convert.ToString(sqlDataReader["MONTO_FOB_DOL"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["CANTIDAD_ESTADISTICA"]))
                                {
                                    caratula_caratula.CANTIDAD_ESTADISTICA = Convert.ToString(sqlDataReader["CANTIDAD_ESTADISTICA"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["INDICADOR_PROPIO"]))
                                {
                                    caratula_caratula.INDICADOR_PROPIO = Convert.ToString(sqlDataReader["INDICADOR_PROPIO"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["MOTIVO_GARANTIA"]))
                                {
                                    caratula_caratula.MOTIVO_GARANTIA = Convert.ToString(sqlDataReader["MOTIVO_GARANTIA"]);
                                }
                                if (!Convert.IsDBNull(sqlDataReader["COEFICIENTE"]))
                                {
                                    caratula_caratula.COEFICIENTE = Convert.ToString(sqlDataReader["COEFICIENTE"]);
                                }
                            }


                            // Reached with null when the reader had no rows.
                            return caratula_caratula;
                        }
                        finally
                        {
                            if (command != null) command.Dispose();
                        }
                    }
                    finally
                    {
                        if (connection != null) connection.Dispose();
                    }
                }
                catch (Exception ex1)
                {
                    // This inner catch handles query, mapping and disposal errors. After it
                    // returns, the inner finally still runs and closes the reader.
                    Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex1.Message);
                    // The dialog title reads SelectByCARATULA_CARATULA, not this method's name, so
                    // searching the code for the title text will not lead to this method.
                    System.Windows.Forms.MessageBox.Show(ex1.Message, "CARATULA_CARATULADA->SelectByCARATULA_CARATULA");
                    return null;
                }
                finally
                {
                    // Close runs after the value to return has already been set. If Close throws,
                    // the outer catch replaces a found record with null.
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                    }
                }
            }
            catch (Exception ex1)
            {
                // Reached only when the inner catch or the inner finally throws. No dialog is
                // shown on this path, only a log line.
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex1.Message);
                return null;
            }
        }
        /// <summary>
        /// Lightweight lookup by dispatch number using inline SQL. The value goes in as a
        /// parameter, not concatenated into the text. Only the own identifier and PDF location are
        /// copied into the result. DESPACHO is selected but not mapped, so it stays at its default.
        /// </summary>
        public static CARATULA_CARATULA SelectByDespacho(string carpeta)
        {
            // As in SelectByDESPACHO, the outer try catches failures from the inner catch and
            // finally, and logs them without a dialog.
            try
            {
                // Declared inside the outer try, so only the inner finally can close it. The outer
                // catch never sees it.
                SqlDataReader sqlDataReader = null;

                SqlConnection connection;
                SqlCommand command;

                try
                {
                    connection = SeguimientoProcesoRet.ConfiguracionProcesoRet.Connection;
                    try
                    {
                        command = new SqlCommand();
                        try
                        {

                            // A failed Open goes to the inner catch, which logs under the _DA
                            // prefix, shows a dialog and returns null.
                            connection.Open();

                            command.Connection = connection;

                            // CommandType.Text is used here because this is a direct SELECT
                            // against the table, not a stored procedure call. The table and column
                            // names in the text must match the schema.
                            command.CommandType = CommandType.Text;
                            // SQL Server ignores trailing spaces when it compares strings with =,
                            // so "ABC " matches a stored "ABC". Case sensitivity follows the
                            // column's collation. If several rows share the value, all of them are
                            // returned but only the first is read.
                            command.CommandText = "SELECT IDENTIFICADOR_PROPIO, UbicacionPDF, DESPACHO FROM CARATULA_CARATULA Where Despacho = @Despacho ";
                            command.CommandTimeout = 90;

                            // The parameter name matches the @Despacho placeholder in the SQL
                            // text. SQL Server parameter names are case-insensitive, so it also
                            // lines up with the column name written as "Despacho".
                            command.Parameters.AddWithValue("@Despacho", carpeta);


                            // For a text command, a null carpeta leaves @Despacho without a value,
                            // and SQL Server rejects the query because the parameter was not
                            // supplied. The catch then returns null, the same value as for a
                            // missing row.
                            sqlDataReader = command.ExecuteReader();

                            // Only the first row is read, and the query has no ORDER BY, so when
                            // values are duplicated the server decides which row comes first.
                            if (sqlDataReader.Read())
                            {
                                CARATULA_CARATULA caratula = new CARATULA_CARATULA();

                                // Only these two columns are mapped. All other properties of the
                                // returned object keep their defaults and must not be read as
                                // database values.
                                if (!Convert.IsDBNull(sqlDataReader["IDENTIFICADOR_PROPIO"]))
                                    caratula.IDENTIFICADOR_PROPIO = Convert.ToString(sqlDataReader["IDENTIFICADOR_PROPIO"]);
                                // The two columns are checked separately. A row with a location
                                // but no identifier returns an object with only UbicacionPDF set.
                                if (!Convert.IsDBNull(sqlDataReader["UbicacionPDF"]))
                                    caratula.UbicacionPDF = Convert.ToString(sqlDataReader["UbicacionPDF"]);

                                return caratula;
                            }
                            else
                            {
                                // Returns null when no row matches, the same value the catch uses
                                // for errors. The dialog is what tells the two apart for the user.
                                return null;
                            }
                        }
                        finally
                        {
                            if (command != null) command.Dispose();
                        }
                    }
                    finally
                    {
                        if (connection != null) connection.Dispose();
                    }
                }
                catch (Exception ex1)
                {
                    // The log and dialog title here use a different prefix from the other methods
                    // in this class; searches of the log must account for it.
                    Privenex.Util.Log.MyLog.getLog().Error( "CARATULA_CARATULA_DA->SelectByDespacho " + ex1.Message);
                    System.Windows.Forms.MessageBox.Show(ex1.Message, "CARATULA_CARATULA_DA->SelectByDespacho");
                    return null;
                }
                finally
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                    }
                }
            }
            catch (Exception ex1)
            {
                Privenex.Util.Log.MyLog.getLog().Error("CARATULA_CARATULA_DA->SelectByDespacho: " + ex1.Message);
                return null;
            }
        }

    }
}
