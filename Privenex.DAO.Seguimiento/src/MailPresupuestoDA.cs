/*
 * Static data access for MailPresupuesto rows. Each method opens its own connection from
 * Configuracion.Connection, runs one stored procedure, and maps procedure parameters or result
 * columns to and from MailPresupuesto properties. Writes go through the insert, update and delete
 * procedures. Reads go through proc_MailPresupuestoLoadDynamically filtered by IdPresupuesto,
 * proc_MailPresupuestoLoadByPrimaryKey filtered by ID, or proc_MailPresupuestoLoadAll. Nothing is
 * kept between calls, so methods can run in any order, although an update or a by-ID lookup needs
 * an ID such as the one the entity insert writes back. Each method that opens a connection catches
 * its own exceptions, logs the message and returns a sentinel (-1 for writes, null for reads, true
 * for existence checks); all but the five-argument insert also show a Windows Forms message box.
 */
using System;
using System.Collections.Generic;
using Privenex.Util.Crud;
using System.Data.SqlClient;
using System.Data;
namespace Privenex.DAO.Seguimiento
{
	/// <summary>
	/// Class Data Access Component. 
	/// Tabla mailpresupuesto
	/// 
	/// </summary>
	/// 

    public static class MailPresupuestoDA
    {
        public static String getHtmlMail(int idPresupuesto)
        {
            return "<html></html>";
        }


        public static int MailPresupuestoInsert(int idPresupuesto, String htmlMail, int enviado, decimal usuarioIdCreacion, decimal grupoId)
        {

            // Connection, command, execution and the read of @Result all sit inside this try. A
            // SqlException, a command timeout or a failed conversion therefore ends in the single
            // catch below and never reaches the caller as an exception.
            try
            {
                // Configuracion.Connection is read once per call, and the using block disposes
                // what it returns on exit. That property must therefore hand out a connection this
                // method may open and dispose by itself. Every other method in the class relies on
                // the same rule.
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {    //declara commando
                        // Opening inside the using means a failed Open still disposes the
                        // connection on the way to the catch. The command is attached after
                        // opening. The relative order of these two steps does not matter, as long
                        // as both happen before ExecuteNonQuery.
                        connection.Open();
                        //abre conexion
                        command.Connection = connection;
                        //asigna conexion a commando
                        command.CommandType = CommandType.StoredProcedure;
                        //indica que el tipo de comando seria un SP
                        command.CommandText = "BO_PresupuestoMailInsert";
                        //indica el nombre del procedimiento

                        command.CommandTimeout = 90;
                        var resultParam = command.Parameters.AddWithValue("@Result", SqlDbType.SmallInt);
                        resultParam.Direction = ParameterDirection.Output;

                        // With CommandType.StoredProcedure, SqlClient binds parameters by name,
                        // not by position, so each name must match one the procedure declares. A
                        // name the procedure does not declare makes the server reject the call
                        // with a SqlException, which ends in the catch as -1. AddWithValue infers
                        // the SQL type from the CLR value, so idPresupuesto travels as Int.
                        command.Parameters.AddWithValue("@IdPresupuesto", idPresupuesto);
                        // htmlMail goes as NVarChar sized to the string. If htmlMail is null
                        // rather than DBNull.Value, SqlClient treats the parameter as not
                        // supplied. The procedure then uses its declared default, or fails with a
                        // missing-parameter error that lands in the catch.
                        command.Parameters.AddWithValue("@HtmlSend", htmlMail);
                        command.Parameters.AddWithValue("@Enviado", enviado);
                        // usuarioIdCreacion and grupoId are decimals, so they are sent as SQL
                        // Decimal. The server converts them to whatever type the procedure
                        // declares for these parameters. A value that does not fit that type
                        // raises an arithmetic overflow, which comes back here as -1.
                        command.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioIdCreacion);
                        command.Parameters.AddWithValue("@GrupoId", grupoId);


                        // The 0 is never returned as such. Either the conversion below replaces
                        // it, or an exception sends control to the catch, which returns -1
                        // instead.
                        int result = 0;


                        // ExecuteNonQuery runs the procedure to completion. Output parameters such
                        // as @Result are only populated once it has returned, which is why @Result
                        // is read after this line and not before it.
                        command.ExecuteNonQuery();

                        // Reads @Result by name from the parameter collection after execution. If
                        // the procedure set it to 3, the method returns 3. If the procedure left
                        // it NULL, the value is DBNull, Convert.ToInt32 throws
                        // InvalidCastException, and the catch turns that into -1 even though the
                        // insert itself already ran.
                        result = Convert.ToInt32(command.Parameters["@Result"].Value);

                        return result;
                    }//cierre using command
                }//cierre using cnn
            } //cierre try
            catch (Exception ex)
            {
                // Only ex.Message is logged, prefixed with "Error:", so the exception type and
                // stack trace are not kept. After a command timeout, for example, the entry holds
                // just the SqlClient timeout text.
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                return -1;
            }
        }

        public static int MailPresupuestoInsert(MailPresupuesto mailpresupuesto)
        {
            
            // Any exception lands in the single catch below, where it is logged, shown in a dialog
            // and turned into -1. This includes one from a property getter while the parameters
            // are built, or one from converting @ID afterwards.
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {    //declara commando
                        connection.Open();
                        //abre conexion
                        command.Connection = connection;
                        //asigna conexion a commando
                        command.CommandType = CommandType.StoredProcedure;
                        //indica que el tipo de comando seria un SP
                        command.CommandText = "proc_MailPresupuestoInsert";
                        //indica el nombre del procedimiento

                        command.CommandTimeout = 90;

                        // @ID is an output Int parameter added without a value; the procedure is
                        // expected to fill it with the key of the inserted row. It is read only
                        // after the return value has passed the check further down.
                        var ParamId = command.Parameters.Add("@ID", SqlDbType.Int);
                        ParamId.Direction = System.Data.ParameterDirection.Output;

                        // Each input comes straight from a property of mailpresupuesto and is
                        // bound by name. A new column therefore needs a new property plus matching
                        // parameters here, in the update, and in each LoadDynamically call. The
                        // names must match the procedure's parameter list exactly, or the call
                        // fails with a SqlException and returns -1.
                        command.Parameters.AddWithValue("@IdPresupuesto", mailpresupuesto.IdPresupuesto);
                        command.Parameters.AddWithValue("@IdOperacion", mailpresupuesto.IdOperacion);
                        command.Parameters.AddWithValue("@Despachante", mailpresupuesto.Despachante);
                        command.Parameters.AddWithValue("@Cliente", mailpresupuesto.Cliente);
                        // A string property such as eMail or Cuit that is null is left unsent
                        // instead of being sent as SQL NULL, because AddWithValue stores the null
                        // CLR value as is. The procedure then applies its declared default, if it
                        // has one. Otherwise the call fails and the method returns -1.
                        command.Parameters.AddWithValue("@eMail", mailpresupuesto.eMail);
                        command.Parameters.AddWithValue("@Cuit", mailpresupuesto.Cuit);
                        command.Parameters.AddWithValue("@VendedorComprador", mailpresupuesto.VendedorComprador);
                        command.Parameters.AddWithValue("@Mercaderia", mailpresupuesto.Mercaderia);
                        command.Parameters.AddWithValue("@Descripcion", mailpresupuesto.Descripcion);
                        command.Parameters.AddWithValue("@OrigenDestino", mailpresupuesto.OrigenDestino);
                        command.Parameters.AddWithValue("@Aduana", mailpresupuesto.Aduana);
                        command.Parameters.AddWithValue("@Contacto", mailpresupuesto.Contacto);
                        command.Parameters.AddWithValue("@Telefono", mailpresupuesto.Telefono);
                        command.Parameters.AddWithValue("@IdCondicionVenta", mailpresupuesto.IdCondicionVenta);
                        // Decimal properties such as Costos and the PaseDolar values travel as SQL
                        // Decimal taken from the in-memory value. The server converts each one to
                        // the parameter type the procedure declares. A value too large for that
                        // type raises an arithmetic overflow, which ends in the catch.
                        command.Parameters.AddWithValue("@Costos", mailpresupuesto.Costos);
                        command.Parameters.AddWithValue("@IdDivisasCostos", mailpresupuesto.IdDivisasCostos);
                        command.Parameters.AddWithValue("@PaseDolarCostos", mailpresupuesto.PaseDolarCostos);
                        command.Parameters.AddWithValue("@Seguro", mailpresupuesto.Seguro);
                        command.Parameters.AddWithValue("@IdDivisasSeguro", mailpresupuesto.IdDivisasSeguro);
                        command.Parameters.AddWithValue("@PaseDolarSeguro", mailpresupuesto.PaseDolarSeguro);
                        command.Parameters.AddWithValue("@Flete", mailpresupuesto.Flete);
                        command.Parameters.AddWithValue("@IdDivisaFlete", mailpresupuesto.IdDivisaFlete);
                        command.Parameters.AddWithValue("@PaseDolarFlete", mailpresupuesto.PaseDolarFlete);
                        command.Parameters.AddWithValue("@BaseImponible", mailpresupuesto.BaseImponible);
                        command.Parameters.AddWithValue("@BaseIva", mailpresupuesto.BaseIva);
                        command.Parameters.AddWithValue("@AjusteIncluir", mailpresupuesto.AjusteIncluir);
                        command.Parameters.AddWithValue("@AjusteDeducir", mailpresupuesto.AjusteDeducir);
                        command.Parameters.AddWithValue("@Via", mailpresupuesto.Via);
                        command.Parameters.AddWithValue("@MedioTransporte", mailpresupuesto.MedioTransporte);
                        // AddWithValue maps a DateTime to the SQL datetime type, whose range does
                        // not reach the year-1 value of default(DateTime). A date property never
                        // set on the object therefore throws a SqlDateTime overflow before the
                        // procedure runs, and the method returns -1.
                        command.Parameters.AddWithValue("@FechaArribo", mailpresupuesto.FechaArribo);
                        command.Parameters.AddWithValue("@Giro", mailpresupuesto.Giro);
                        command.Parameters.AddWithValue("@TipoDeCambio", mailpresupuesto.TipoDeCambio);
                        command.Parameters.AddWithValue("@Estado", mailpresupuesto.Estado);
                        // HtmlSend carries the whole HTML body. AddWithValue sizes the NVarChar
                        // parameter from the string's length, so a long body goes in full, and the
                        // procedure's declared parameter length then decides how much of it is
                        // kept.
                        command.Parameters.AddWithValue("@HtmlSend", mailpresupuesto.HtmlSend);
                        command.Parameters.AddWithValue("@Enviado", mailpresupuesto.Enviado);
                        command.Parameters.AddWithValue("@FechaEnviado", mailpresupuesto.FechaEnviado);
                        command.Parameters.AddWithValue("@FechaCreacion", mailpresupuesto.FechaCreacion);
                        command.Parameters.AddWithValue("@UsuarioIdCreacion", mailpresupuesto.UsuarioIdCreacion);
                        command.Parameters.AddWithValue("@FechaModificado", mailpresupuesto.FechaModificado);
                        command.Parameters.AddWithValue("@UsuarioIdModificacion", mailpresupuesto.UsuarioIdModificacion);
                        command.Parameters.AddWithValue("@GrupoId", mailpresupuesto.GrupoId);
                        command.Parameters.AddWithValue("@VuestraReferencia", mailpresupuesto.VuestraReferencia);
                        command.Parameters.AddWithValue("@DatosTransporte", mailpresupuesto.DatosTransporte);
                        command.Parameters.AddWithValue("@ValoresGarantizados", mailpresupuesto.ValoresGarantizados);
                        command.Parameters.AddWithValue("@CodigoEstablecimiento", mailpresupuesto.CodigoEstablecimiento);
                        command.Parameters.AddWithValue("@IdServicio", mailpresupuesto.IdServicio);
                        command.Parameters.AddWithValue("@TipoDeCambio2", mailpresupuesto.TipoDeCambio2);
                        // The ReturnValue parameter captures the integer the procedure passes to
                        // RETURN, separately from the @ID output. It is the only success signal
                        // this method checks; the rows-affected count from ExecuteNonQuery is
                        // ignored.
                        var returnCommand = command.Parameters.Add("@Return", SqlDbType.Int);
                        returnCommand.Direction = ParameterDirection.ReturnValue;
                        command.ExecuteNonQuery();

                        // A T-SQL procedure that ends without an explicit RETURN yields 0. After a
                        // normal run, this conversion therefore reads an int, not DBNull.
                        int resultado = Convert.ToInt32(returnCommand.Value);

                        // Only a positive return value counts as failure; 0 and any negative value
                        // fall through to the success path. A return of 1 gives -1 here with
                        // mailpresupuesto.ID untouched. A return of 0 with @ID set to 57 stores 57
                        // in ID and returns 57.
                        if (resultado > 0)
                        {
                            // The log entry holds only the fixed word Error, not the return code,
                            // and no dialog is shown on this path, unlike the exception path
                            // below.
                            Privenex.Util.Log.MyLog.getLog().Error("Error");
                            return -1;
                        }
                        // Overwrites the caller's object with the generated key. If the procedure
                        // returned 0 but left @ID NULL, Convert.ToInt32 on DBNull throws
                        // InvalidCastException, and the catch returns -1 after the row was already
                        // inserted.
                        mailpresupuesto.ID = Convert.ToInt32(ParamId.Value);

                        return mailpresupuesto.ID;
                    }//cierre using command
                }//cierre using cnn
            } //cierre try
            catch (Exception ex)
            {
                // Logs the message text only, then calls MessageBox.Show directly from this data
                // layer. The calling thread waits on the modal dialog until it is dismissed, and
                // only then does the method return.
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoDA->MailPresupuestoInsert");
                // -1 is returned after the dialog closes. The caller's object keeps whatever ID it
                // held before the call, because the assignment above was never reached.
                return -1;
            }
        }

        /// <summary>
        /// Sends every property of mailpresupuesto to proc_MailPresupuestoUpdate for the row named
        /// by its ID. Returns ExecuteNonQuery's count, or -1 after logging and a dialog when
        /// anything throws. Every column parameter is sent, so a property left at its default
        /// reaches the procedure like any other value. Loading the record first, for example with
        /// MailPresupuestoSelectById, gives an object whose untouched properties carry the stored
        /// values.
        /// </summary>
        public static int MailPresupuestoUpDate(MailPresupuesto mailpresupuesto)
        {
     
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {    //declara commando
                        connection.Open();
                        //abre conexion
                        command.Connection = connection;
                        //asigna conexion a commando
                        command.CommandType = CommandType.StoredProcedure;
                        //indica que el tipo de comando seria un SP
                        command.CommandText = "proc_MailPresupuestoUpdate";
                        //indica el nombre del procedimiento

                        command.CommandTimeout = 90;

                        // @ID picks the row and must be an existing key, such as the value
                        // MailPresupuestoInsert wrote into the object. A fresh object with ID 0
                        // matches nothing, so the count is 0 when the procedure reports row
                        // counts. The parameters after this one follow the same null, decimal and
                        // date rules as in the insert.
                        command.Parameters.AddWithValue("@ID", mailpresupuesto.ID);
                        command.Parameters.AddWithValue("@IdPresupuesto", mailpresupuesto.IdPresupuesto);
                        command.Parameters.AddWithValue("@IdOperacion", mailpresupuesto.IdOperacion);
                        command.Parameters.AddWithValue("@Despachante", mailpresupuesto.Despachante);
                        command.Parameters.AddWithValue("@Cliente", mailpresupuesto.Cliente);
                        command.Parameters.AddWithValue("@eMail", mailpresupuesto.eMail);
                        command.Parameters.AddWithValue("@Cuit", mailpresupuesto.Cuit);
                        command.Parameters.AddWithValue("@VendedorComprador", mailpresupuesto.VendedorComprador);
                        command.Parameters.AddWithValue("@Mercaderia", mailpresupuesto.Mercaderia);
                        command.Parameters.AddWithValue("@Descripcion", mailpresupuesto.Descripcion);
                        command.Parameters.AddWithValue("@OrigenDestino", mailpresupuesto.OrigenDestino);
                        command.Parameters.AddWithValue("@Aduana", mailpresupuesto.Aduana);
                        command.Parameters.AddWithValue("@Contacto", mailpresupuesto.Contacto);
                        command.Parameters.AddWithValue("@Telefono", mailpresupuesto.Telefono);
                        command.Parameters.AddWithValue("@IdCondicionVenta", mailpresupuesto.IdCondicionVenta);
                        command.Parameters.AddWithValue("@Costos", mailpresupuesto.Costos);
                        command.Parameters.AddWithValue("@IdDivisasCostos", mailpresupuesto.IdDivisasCostos);
                        command.Parameters.AddWithValue("@PaseDolarCostos", mailpresupuesto.PaseDolarCostos);
                        command.Parameters.AddWithValue("@Seguro", mailpresupuesto.Seguro);
                        command.Parameters.AddWithValue("@IdDivisasSeguro", mailpresupuesto.IdDivisasSeguro);
                        command.Parameters.AddWithValue("@PaseDolarSeguro", mailpresupuesto.PaseDolarSeguro);
                        command.Parameters.AddWithValue("@Flete", mailpresupuesto.Flete);
                        command.Parameters.AddWithValue("@IdDivisaFlete", mailpresupuesto.IdDivisaFlete);
                        command.Parameters.AddWithValue("@PaseDolarFlete", mailpresupuesto.PaseDolarFlete);
                        command.Parameters.AddWithValue("@BaseImponible", mailpresupuesto.BaseImponible);
                        command.Parameters.AddWithValue("@BaseIva", mailpresupuesto.BaseIva);
                        command.Parameters.AddWithValue("@AjusteIncluir", mailpresupuesto.AjusteIncluir);
                        command.Parameters.AddWithValue("@AjusteDeducir", mailpresupuesto.AjusteDeducir);
                        command.Parameters.AddWithValue("@Via", mailpresupuesto.Via);
                        command.Parameters.AddWithValue("@MedioTransporte", mailpresupuesto.MedioTransporte);
                        command.Parameters.AddWithValue("@FechaArribo", mailpresupuesto.FechaArribo);
                        command.Parameters.AddWithValue("@Giro", mailpresupuesto.Giro);
                        command.Parameters.AddWithValue("@TipoDeCambio", mailpresupuesto.TipoDeCambio);
                        command.Parameters.AddWithValue("@Estado", mailpresupuesto.Estado);
                        command.Parameters.AddWithValue("@HtmlSend", mailpresupuesto.HtmlSend);
                        command.Parameters.AddWithValue("@Enviado", mailpresupuesto.Enviado);
                        command.Parameters.AddWithValue("@FechaEnviado", mailpresupuesto.FechaEnviado);
                        command.Parameters.AddWithValue("@FechaCreacion", mailpresupuesto.FechaCreacion);
                        command.Parameters.AddWithValue("@UsuarioIdCreacion", mailpresupuesto.UsuarioIdCreacion);
                        command.Parameters.AddWithValue("@FechaModificado", mailpresupuesto.FechaModificado);
                        command.Parameters.AddWithValue("@UsuarioIdModificacion", mailpresupuesto.UsuarioIdModificacion);
                        command.Parameters.AddWithValue("@GrupoId", mailpresupuesto.GrupoId);
                        command.Parameters.AddWithValue("@VuestraReferencia", mailpresupuesto.VuestraReferencia);
                        command.Parameters.AddWithValue("@DatosTransporte", mailpresupuesto.DatosTransporte);
                        command.Parameters.AddWithValue("@ValoresGarantizados", mailpresupuesto.ValoresGarantizados);
                        command.Parameters.AddWithValue("@CodigoEstablecimiento", mailpresupuesto.CodigoEstablecimiento);
                        command.Parameters.AddWithValue("@IdServicio", mailpresupuesto.IdServicio);
                        command.Parameters.AddWithValue("@TipoDeCambio2", mailpresupuesto.TipoDeCambio2);

                        // The count comes from the statements the procedure runs. Under SET
                        // NOCOUNT ON, SqlClient returns -1 even on success, which is the same
                        // number the catch uses for failure. Only a positive count proves that a
                        // row changed; 0 means no row matched the ID.
                        return command.ExecuteNonQuery();
                    }//cierre using command
                }//cierre using cnn
            } //cierre try
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                // The second argument is the dialog caption and carries the class and method name.
                // The method returns -1 once the user closes the box.
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoDA->MailPresupuestoUpDate");
                return -1;
            }
        }

        /// <summary>
        /// Both branches call SelectAll, so the form argument does not change the result. A null or
        /// non-null ICRUD yields the full table, or null when SelectAll fails.
        /// </summary>
        public static List<MailPresupuesto> SelectBy(ICRUD form)
        {

            if (form == null)
            {
                return SelectAll();
            }
            else
            {
                return SelectAll();
            }


        }

        /// <summary>
        /// Returns the first row proc_MailPresupuestoLoadDynamically yields for the given
        /// IdPresupuesto as a MailPresupuesto. Returns null when no row comes back or when anything
        /// fails. Which row counts as first depends only on the order the procedure returns;
        /// nothing here sorts. It works like SelectFirstBy, apart from the extra outer try and a
        /// different dialog caption.
        /// </summary>
        public static MailPresupuesto SelectFirstByIdPresupuesto(int idpresupuesto)
        {
            // Declared before the try so the finally can reach it. It is still null if the failure
            // happens before ExecuteReader, which is why the finally checks for null before
            // closing.
            SqlDataReader reader = null;
            // The outer try catches what escapes the inner handlers: an exception thrown while
            // logging or showing the dialog, or one thrown by reader.Close in the finally. It logs
            // a second time and returns null without another dialog.
            try
            {
            try
            {
                reader = null;
                // Stays null unless Read finds a row. This is how an empty result becomes a null
                // return without any separate check.
                MailPresupuesto mailpresupuesto = null;

                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {    //declara commando
                        connection.Open();
                        //abre conexion
                        command.Connection = connection;
                        //asigna conexion a commando
                        command.CommandType = CommandType.StoredProcedure;
                        //indica que el tipo de comando seria un SP
                        command.CommandText = "proc_MailPresupuestoLoadDynamically";
                        //indica el nombre del procedimiento
                        command.CommandTimeout = 90;

                        // The procedure takes one parameter per column, and every one except
                        // @IdPresupuesto is passed as DBNull.Value, so the id argument is the only
                        // filter value this call supplies. DBNull.Value is used rather than null
                        // because SqlClient sends DBNull.Value as SQL NULL, whereas a null Value
                        // would leave the parameter unsent.
                        command.Parameters.AddWithValue("@ID", DBNull.Value);
                        command.Parameters.AddWithValue("@IdPresupuesto", idpresupuesto);
                        command.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                        command.Parameters.AddWithValue("@Despachante", DBNull.Value);
                        command.Parameters.AddWithValue("@Cliente", DBNull.Value);
                        command.Parameters.AddWithValue("@eMail", DBNull.Value);
                        command.Parameters.AddWithValue("@Cuit", DBNull.Value);
                        command.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        command.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
                        command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                        command.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
                        command.Parameters.AddWithValue("@Aduana", DBNull.Value);
                        command.Parameters.AddWithValue("@Contacto", DBNull.Value);
                        command.Parameters.AddWithValue("@Telefono", DBNull.Value);
                        command.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
                        command.Parameters.AddWithValue("@Costos", DBNull.Value);
                        command.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value);
                        command.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
                        command.Parameters.AddWithValue("@Seguro", DBNull.Value);
                        command.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value);
                        command.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
                        command.Parameters.AddWithValue("@Flete", DBNull.Value);
                        command.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value);
                        command.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value);
                        command.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
                        command.Parameters.AddWithValue("@BaseIva", DBNull.Value);
                        command.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
                        command.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
                        command.Parameters.AddWithValue("@Via", DBNull.Value);
                        command.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaArribo", DBNull.Value);
                        command.Parameters.AddWithValue("@Giro", DBNull.Value);
                        command.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
                        command.Parameters.AddWithValue("@Estado", DBNull.Value);
                        command.Parameters.AddWithValue("@HtmlSend", DBNull.Value);
                        command.Parameters.AddWithValue("@Enviado", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaEnviado", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                        command.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaModificado", DBNull.Value);
                        command.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                        command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                        command.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
                        command.Parameters.AddWithValue("@DatosTransporte", DBNull.Value);
                        command.Parameters.AddWithValue("@ValoresGarantizados", DBNull.Value);
                        command.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value);
                        command.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                        command.Parameters.AddWithValue("@TipoDeCambio2", DBNull.Value);

                        // ExecuteReader keeps the connection busy until the reader closes. The
                        // reader is closed in the finally, which runs after the using blocks have
                        // already disposed the command and the connection.
                        reader = command.ExecuteReader();

                        // A single Read takes at most one row. Any further rows stay unread and
                        // are discarded when the reader closes.
                        if (reader.Read())
                        {
                            // Each column is copied only when it is not DBNull, so a NULL column
                            // leaves the property at whatever value MailPresupuesto starts with.
                            // Columns are looked up by name. A result set that lacks one of these
                            // names throws IndexOutOfRangeException, and the method then returns
                            // null rather than a partly filled object.
                            mailpresupuesto = new MailPresupuesto();
                            // Convert.ToInt32 accepts any numeric column type. If a column value
                            // exceeds int.MaxValue, for example 3000000000, it throws
                            // OverflowException, and the whole call ends with null.
                            if (!Convert.IsDBNull(reader["ID"])) mailpresupuesto.ID = Convert.ToInt32(reader["ID"]);
                            if (!Convert.IsDBNull(reader["IdPresupuesto"])) mailpresupuesto.IdPresupuesto = Convert.ToInt32(reader["IdPresupuesto"]);
                            if (!Convert.IsDBNull(reader["IdOperacion"])) mailpresupuesto.IdOperacion = Convert.ToInt32(reader["IdOperacion"]);
                            // Text columns are taken with ToString, which returns a string value
                            // unchanged. An empty string in the column becomes an empty string
                            // property, while NULL skips the assignment altogether.
                            if (!Convert.IsDBNull(reader["Despachante"])) mailpresupuesto.Despachante = (reader["Despachante"].ToString());
                            if (!Convert.IsDBNull(reader["Cliente"])) mailpresupuesto.Cliente = (reader["Cliente"].ToString());
                            if (!Convert.IsDBNull(reader["eMail"])) mailpresupuesto.eMail = (reader["eMail"].ToString());
                            if (!Convert.IsDBNull(reader["Cuit"])) mailpresupuesto.Cuit = (reader["Cuit"].ToString());
                            if (!Convert.IsDBNull(reader["VendedorComprador"])) mailpresupuesto.VendedorComprador = (reader["VendedorComprador"].ToString());
                            if (!Convert.IsDBNull(reader["Mercaderia"])) mailpresupuesto.Mercaderia = (reader["Mercaderia"].ToString());
                            if (!Convert.IsDBNull(reader["Descripcion"])) mailpresupuesto.Descripcion = (reader["Descripcion"].ToString());
                            if (!Convert.IsDBNull(reader["OrigenDestino"])) mailpresupuesto.OrigenDestino = (reader["OrigenDestino"].ToString());
                            if (!Convert.IsDBNull(reader["Aduana"])) mailpresupuesto.Aduana = (reader["Aduana"].ToString());
                            if (!Convert.IsDBNull(reader["Contacto"])) mailpresupuesto.Contacto = (reader["Contacto"].ToString());
                            if (!Convert.IsDBNull(reader["Telefono"])) mailpresupuesto.Telefono = (reader["Telefono"].ToString());
                            if (!Convert.IsDBNull(reader["IdCondicionVenta"])) mailpresupuesto.IdCondicionVenta = Convert.ToInt32(reader["IdCondicionVenta"]);
                            // Decimal columns go through Convert.ToDecimal, so a value such as
                            // 1520.75 arrives with its digits and scale intact. A non-numeric
                            // value in the column would throw, and the method would return null.
                            if (!Convert.IsDBNull(reader["Costos"])) mailpresupuesto.Costos = Convert.ToDecimal(reader["Costos"]);
                            // IdDivisasCostos is assigned from ToString, unlike the Id columns
                            // converted with ToInt32 above. Whatever the column holds is therefore
                            // kept in its string form, for example 2 becomes "2".
                            if (!Convert.IsDBNull(reader["IdDivisasCostos"])) mailpresupuesto.IdDivisasCostos = (reader["IdDivisasCostos"].ToString());
                            if (!Convert.IsDBNull(reader["PaseDolarCostos"])) mailpresupuesto.PaseDolarCostos = Convert.ToDecimal(reader["PaseDolarCostos"]);
                            if (!Convert.IsDBNull(reader["Seguro"])) mailpresupuesto.Seguro = Convert.ToDecimal(reader["Seguro"]);
                            if (!Convert.IsDBNull(reader["IdDivisasSeguro"])) mailpresupuesto.IdDivisasSeguro = (reader["IdDivisasSeguro"].ToString());
                            if (!Convert.IsDBNull(reader["PaseDolarSeguro"])) mailpresupuesto.PaseDolarSeguro = Convert.ToDecimal(reader["PaseDolarSeguro"]);
                            if (!Convert.IsDBNull(reader["Flete"])) mailpresupuesto.Flete = Convert.ToDecimal(reader["Flete"]);
                            if (!Convert.IsDBNull(reader["IdDivisaFlete"])) mailpresupuesto.IdDivisaFlete = (reader["IdDivisaFlete"].ToString());
                            if (!Convert.IsDBNull(reader["PaseDolarFlete"])) mailpresupuesto.PaseDolarFlete = Convert.ToDecimal(reader["PaseDolarFlete"]);
                            if (!Convert.IsDBNull(reader["BaseImponible"])) mailpresupuesto.BaseImponible = Convert.ToDecimal(reader["BaseImponible"]);
                            if (!Convert.IsDBNull(reader["BaseIva"])) mailpresupuesto.BaseIva = Convert.ToDecimal(reader["BaseIva"]);
                            if (!Convert.IsDBNull(reader["AjusteIncluir"])) mailpresupuesto.AjusteIncluir = Convert.ToDecimal(reader["AjusteIncluir"]);
                            if (!Convert.IsDBNull(reader["AjusteDeducir"])) mailpresupuesto.AjusteDeducir = Convert.ToDecimal(reader["AjusteDeducir"]);
                            if (!Convert.IsDBNull(reader["Via"])) mailpresupuesto.Via = (reader["Via"].ToString());
                            if (!Convert.IsDBNull(reader["MedioTransporte"])) mailpresupuesto.MedioTransporte = (reader["MedioTransporte"].ToString());
                            // Convert.ToDateTime on a datetime column returns the stored value
                            // with DateTimeKind.Unspecified. No time-zone conversion takes place
                            // in this mapping.
                            if (!Convert.IsDBNull(reader["FechaArribo"])) mailpresupuesto.FechaArribo = Convert.ToDateTime(reader["FechaArribo"]);
                            if (!Convert.IsDBNull(reader["Giro"])) mailpresupuesto.Giro = (reader["Giro"].ToString());
                            if (!Convert.IsDBNull(reader["TipoDeCambio"])) mailpresupuesto.TipoDeCambio = Convert.ToDecimal(reader["TipoDeCambio"]);
                            if (!Convert.IsDBNull(reader["Estado"])) mailpresupuesto.Estado = Convert.ToInt32(reader["Estado"]);
                            if (!Convert.IsDBNull(reader["HtmlSend"])) mailpresupuesto.HtmlSend = (reader["HtmlSend"].ToString());
                            // Enviado is read as an int. If the column is a bit, the reader
                            // supplies a bool, and Convert.ToInt32 turns true into 1 and false
                            // into 0.
                            if (!Convert.IsDBNull(reader["Enviado"])) mailpresupuesto.Enviado = Convert.ToInt32(reader["Enviado"]);
                            if (!Convert.IsDBNull(reader["FechaEnviado"])) mailpresupuesto.FechaEnviado = Convert.ToDateTime(reader["FechaEnviado"]);
                            if (!Convert.IsDBNull(reader["FechaCreacion"])) mailpresupuesto.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]);
                            // UsuarioIdCreacion, UsuarioIdModificacion and GrupoId map to decimals
                            // here. This matches the decimal arguments the five-argument insert
                            // takes for the same names.
                            if (!Convert.IsDBNull(reader["UsuarioIdCreacion"])) mailpresupuesto.UsuarioIdCreacion = Convert.ToDecimal(reader["UsuarioIdCreacion"]);
                            if (!Convert.IsDBNull(reader["FechaModificado"])) mailpresupuesto.FechaModificado = Convert.ToDateTime(reader["FechaModificado"]);
                            if (!Convert.IsDBNull(reader["UsuarioIdModificacion"])) mailpresupuesto.UsuarioIdModificacion = Convert.ToDecimal(reader["UsuarioIdModificacion"]);
                            if (!Convert.IsDBNull(reader["GrupoId"])) mailpresupuesto.GrupoId = Convert.ToDecimal(reader["GrupoId"]);
                            if (!Convert.IsDBNull(reader["VuestraReferencia"])) mailpresupuesto.VuestraReferencia = (reader["VuestraReferencia"].ToString());
                            if (!Convert.IsDBNull(reader["DatosTransporte"])) mailpresupuesto.DatosTransporte = (reader["DatosTransporte"].ToString());
                            if (!Convert.IsDBNull(reader["ValoresGarantizados"])) mailpresupuesto.ValoresGarantizados = Convert.ToInt32(reader["ValoresGarantizados"]);
                            if (!Convert.IsDBNull(reader["CodigoEstablecimiento"])) mailpresupuesto.CodigoEstablecimiento = Convert.ToInt32(reader["CodigoEstablecimiento"]);
                            if (!Convert.IsDBNull(reader["IdServicio"])) mailpresupuesto.IdServicio = Convert.ToInt32(reader["IdServicio"]);
                            if (!Convert.IsDBNull(reader["TipoDeCambio2"])) mailpresupuesto.TipoDeCambio2 = Convert.ToDecimal(reader["TipoDeCambio2"]);
                        }

                        // Returning from inside both using blocks disposes the command and the
                        // connection first, and then the finally closes the reader. The object
                        // handed back holds plain values and has no tie to the database.
                        return mailpresupuesto;
                    }//cierre using command
                }//cierre using cnn
            } //cierre try
            catch (Exception ex)
            {
                // Any error, including a failed column conversion, logs the message and shows a
                // dialog. The object being filled is dropped, and the caller gets null, the same
                // value as for an id with no rows.
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoDA->SelectFirstByMailPresupuesto");
                return null;
            }
            finally
            {
                // Covers both the normal return and the error path. The null test skips the close
                // when the failure came before ExecuteReader assigned the reader.
                if (reader != null) { reader.Close(); }
            }
            }
            catch (Exception ex)
            {
                // Reached only when the inner catch or the finally throws. It logs and returns
                // null without showing a dialog.
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns every MailPresupuesto row that proc_MailPresupuestoLoadDynamically yields for
        /// the given IdPresupuesto, in the order the procedure returns them. An empty list means no
        /// rows; null means an error was caught, so callers that iterate must test for null first.
        /// SelectBy(int) does the same work, but with a single try.
        /// </summary>
        public static List<MailPresupuesto> SelectByIdPresupuesto(int idpresupuesto)
        {
            SqlDataReader reader = null;
            try
            {
            try
            {
                reader = null;
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {    //declara commando
                        // The list is created only after Open succeeds. From that point a query
                        // with no rows returns a non-null empty list, while any failure, before or
                        // after this point, still returns null.
                        connection.Open();
                        //abre conexion
                        List<MailPresupuesto> list = new List<MailPresupuesto>();
                        command.Connection = connection;
                        //asigna conexion a commando
                        command.CommandType = CommandType.StoredProcedure;
                        //indica que el tipo de comando seria un SP
                        command.CommandText = "proc_MailPresupuestoLoadDynamically";
                        //indica el nombre del procedimiento
                        command.CommandTimeout = 90;

                        command.Parameters.AddWithValue("@ID", DBNull.Value);
                        // idpresupuesto is passed through as given, including 0 or a negative
                        // number. Such a value simply matches whatever rows the procedure finds
                        // for it, often none, giving an empty list.
                        command.Parameters.AddWithValue("@IdPresupuesto", idpresupuesto);
                        command.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                        command.Parameters.AddWithValue("@Despachante", DBNull.Value);
                        command.Parameters.AddWithValue("@Cliente", DBNull.Value);
                        command.Parameters.AddWithValue("@eMail", DBNull.Value);
                        command.Parameters.AddWithValue("@Cuit", DBNull.Value);
                        command.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        command.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
                        command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                        command.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
                        command.Parameters.AddWithValue("@Aduana", DBNull.Value);
                        command.Parameters.AddWithValue("@Contacto", DBNull.Value);
                        command.Parameters.AddWithValue("@Telefono", DBNull.Value);
                        command.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
                        command.Parameters.AddWithValue("@Costos", DBNull.Value);
                        command.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value);
                        command.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
                        command.Parameters.AddWithValue("@Seguro", DBNull.Value);
                        command.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value);
                        command.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
                        command.Parameters.AddWithValue("@Flete", DBNull.Value);
                        command.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value);
                        command.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value);
                        command.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
                        command.Parameters.AddWithValue("@BaseIva", DBNull.Value);
                        command.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
                        command.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
                        command.Parameters.AddWithValue("@Via", DBNull.Value);
                        command.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaArribo", DBNull.Value);
                        command.Parameters.AddWithValue("@Giro", DBNull.Value);
                        command.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
                        command.Parameters.AddWithValue("@Estado", DBNull.Value);
                        command.Parameters.AddWithValue("@HtmlSend", DBNull.Value);
                        command.Parameters.AddWithValue("@Enviado", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaEnviado", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                        command.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaModificado", DBNull.Value);
                        command.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                        command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                        command.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
                        command.Parameters.AddWithValue("@DatosTransporte", DBNull.Value);
                        command.Parameters.AddWithValue("@ValoresGarantizados", DBNull.Value);
                        command.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value);
                        command.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                        command.Parameters.AddWithValue("@TipoDeCambio2", DBNull.Value);

                        reader = command.ExecuteReader();

                        // Reads until the result set is exhausted, creating a fresh object for
                        // each row so that no instance is shared between list entries. Two rows
                        // with identical values still give two separate objects.
                        while (reader.Read())
                        {
                            MailPresupuesto mailpresupuesto = new MailPresupuesto();
                            if (!Convert.IsDBNull(reader["ID"])) mailpresupuesto.ID = Convert.ToInt32(reader["ID"]);
                            if (!Convert.IsDBNull(reader["IdPresupuesto"])) mailpresupuesto.IdPresupuesto = Convert.ToInt32(reader["IdPresupuesto"]);
                            if (!Convert.IsDBNull(reader["IdOperacion"])) mailpresupuesto.IdOperacion = Convert.ToInt32(reader["IdOperacion"]);
                            if (!Convert.IsDBNull(reader["Despachante"])) mailpresupuesto.Despachante = (reader["Despachante"].ToString());
                            if (!Convert.IsDBNull(reader["Cliente"])) mailpresupuesto.Cliente = (reader["Cliente"].ToString());
                            if (!Convert.IsDBNull(reader["eMail"])) mailpresupuesto.eMail = (reader["eMail"].ToString());
                            if (!Convert.IsDBNull(reader["Cuit"])) mailpresupuesto.Cuit = (reader["Cuit"].ToString());
                            if (!Convert.IsDBNull(reader["VendedorComprador"])) mailpresupuesto.VendedorComprador = (reader["VendedorComprador"].ToString());
                            if (!Convert.IsDBNull(reader["Mercaderia"])) mailpresupuesto.Mercaderia = (reader["Mercaderia"].ToString());
                            if (!Convert.IsDBNull(reader["Descripcion"])) mailpresupuesto.Descripcion = (reader["Descripcion"].ToString());
                            if (!Convert.IsDBNull(reader["OrigenDestino"])) mailpresupuesto.OrigenDestino = (reader["OrigenDestino"].ToString());
                            if (!Convert.IsDBNull(reader["Aduana"])) mailpresupuesto.Aduana = (reader["Aduana"].ToString());
                            if (!Convert.IsDBNull(reader["Contacto"])) mailpresupuesto.Contacto = (reader["Contacto"].ToString());
                            if (!Convert.IsDBNull(reader["Telefono"])) mailpresupuesto.Telefono = (reader["Telefono"].ToString());
                            if (!Convert.IsDBNull(reader["IdCondicionVenta"])) mailpresupuesto.IdCondicionVenta = Convert.ToInt32(reader["IdCondicionVenta"]);
                            if (!Convert.IsDBNull(reader["Costos"])) mailpresupuesto.Costos = Convert.ToDecimal(reader["Costos"]);
                            if (!Convert.IsDBNull(reader["IdDivisasCostos"])) mailpresupuesto.IdDivisasCostos = (reader["IdDivisasCostos"].ToString());
                            if (!Convert.IsDBNull(reader["PaseDolarCostos"])) mailpresupuesto.PaseDolarCostos = Convert.ToDecimal(reader["PaseDolarCostos"]);
                            if (!Convert.IsDBNull(reader["Seguro"])) mailpresupuesto.Seguro = Convert.ToDecimal(reader["Seguro"]);
                            if (!Convert.IsDBNull(reader["IdDivisasSeguro"])) mailpresupuesto.IdDivisasSeguro = (reader["IdDivisasSeguro"].ToString());
                            if (!Convert.IsDBNull(reader["PaseDolarSeguro"])) mailpresupuesto.PaseDolarSeguro = Convert.ToDecimal(reader["PaseDolarSeguro"]);
                            if (!Convert.IsDBNull(reader["Flete"])) mailpresupuesto.Flete = Convert.ToDecimal(reader["Flete"]);
                            if (!Convert.IsDBNull(reader["IdDivisaFlete"])) mailpresupuesto.IdDivisaFlete = (reader["IdDivisaFlete"].ToString());
                            if (!Convert.IsDBNull(reader["PaseDolarFlete"])) mailpresupuesto.PaseDolarFlete = Convert.ToDecimal(reader["PaseDolarFlete"]);
                            if (!Convert.IsDBNull(reader["BaseImponible"])) mailpresupuesto.BaseImponible = Convert.ToDecimal(reader["BaseImponible"]);
                            if (!Convert.IsDBNull(reader["BaseIva"])) mailpresupuesto.BaseIva = Convert.ToDecimal(reader["BaseIva"]);
                            if (!Convert.IsDBNull(reader["AjusteIncluir"])) mailpresupuesto.AjusteIncluir = Convert.ToDecimal(reader["AjusteIncluir"]);
                            if (!Convert.IsDBNull(reader["AjusteDeducir"])) mailpresupuesto.AjusteDeducir = Convert.ToDecimal(reader["AjusteDeducir"]);
                            if (!Convert.IsDBNull(reader["Via"])) mailpresupuesto.Via = (reader["Via"].ToString());
                            if (!Convert.IsDBNull(reader["MedioTransporte"])) mailpresupuesto.MedioTransporte = (reader["MedioTransporte"].ToString());
                            if (!Convert.IsDBNull(reader["FechaArribo"])) mailpresupuesto.FechaArribo = Convert.ToDateTime(reader["FechaArribo"]);
                            if (!Convert.IsDBNull(reader["Giro"])) mailpresupuesto.Giro = (reader["Giro"].ToString());
                            if (!Convert.IsDBNull(reader["TipoDeCambio"])) mailpresupuesto.TipoDeCambio = Convert.ToDecimal(reader["TipoDeCambio"]);
                            if (!Convert.IsDBNull(reader["Estado"])) mailpresupuesto.Estado = Convert.ToInt32(reader["Estado"]);
                            if (!Convert.IsDBNull(reader["HtmlSend"])) mailpresupuesto.HtmlSend = (reader["HtmlSend"].ToString());
                            if (!Convert.IsDBNull(reader["Enviado"])) mailpresupuesto.Enviado = Convert.ToInt32(reader["Enviado"]);
                            if (!Convert.IsDBNull(reader["FechaEnviado"])) mailpresupuesto.FechaEnviado = Convert.ToDateTime(reader["FechaEnviado"]);
                            if (!Convert.IsDBNull(reader["FechaCreacion"])) mailpresupuesto.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]);
                            if (!Convert.IsDBNull(reader["UsuarioIdCreacion"])) mailpresupuesto.UsuarioIdCreacion = Convert.ToDecimal(reader["UsuarioIdCreacion"]);
                            if (!Convert.IsDBNull(reader["FechaModificado"])) mailpresupuesto.FechaModificado = Convert.ToDateTime(reader["FechaModificado"]);
                            if (!Convert.IsDBNull(reader["UsuarioIdModificacion"])) mailpresupuesto.UsuarioIdModificacion = Convert.ToDecimal(reader["UsuarioIdModificacion"]);
                            if (!Convert.IsDBNull(reader["GrupoId"])) mailpresupuesto.GrupoId = Convert.ToDecimal(reader["GrupoId"]);
                            if (!Convert.IsDBNull(reader["VuestraReferencia"])) mailpresupuesto.VuestraReferencia = (reader["VuestraReferencia"].ToString());
                            if (!Convert.IsDBNull(reader["DatosTransporte"])) mailpresupuesto.DatosTransporte = (reader["DatosTransporte"].ToString());
                            if (!Convert.IsDBNull(reader["ValoresGarantizados"])) mailpresupuesto.ValoresGarantizados = Convert.ToInt32(reader["ValoresGarantizados"]);
                            if (!Convert.IsDBNull(reader["CodigoEstablecimiento"])) mailpresupuesto.CodigoEstablecimiento = Convert.ToInt32(reader["CodigoEstablecimiento"]);
                            if (!Convert.IsDBNull(reader["IdServicio"])) mailpresupuesto.IdServicio = Convert.ToInt32(reader["IdServicio"]);
                            if (!Convert.IsDBNull(reader["TipoDeCambio2"])) mailpresupuesto.TipoDeCambio2 = Convert.ToDecimal(reader["TipoDeCambio2"]);
                            // An object is added only after all of its columns have been mapped. A
                            // conversion error partway through a row discards the whole list, not
                            // just that row, because control jumps to the catch.
                            list.Add(mailpresupuesto);
                        }

                        // Three matching rows come back as a list with Count 3, in reader order.
                        // An id with no rows gives Count 0.
                        return list;
                    }//cierre using command
                }//cierre using cnn
            } //cierre try
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoDA->SelectByMailPresupuesto");
                // A null here, against an empty list for no matches, is the only way the caller
                // learns that the load failed.
                return null;
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
            }
            catch (Exception ex)
            {
                // The second handler logs again and also returns null, so both failure paths look
                // the same to the caller.
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Reports whether proc_MailPresupuestoLoadDynamically returns at least one row for the
        /// given IdPresupuesto. It sends the full parameter set but reads no columns. Any failure,
        /// inner or outer, returns true, the same answer as a match, so true on its own does not
        /// prove that a row exists.
        /// </summary>
        public static bool ExistByIdPresupuesto(int idpresupuesto)
        {
            SqlDataReader reader = null;
            try
            {
            try
            {
                reader = null;
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {    //declara commando
                        connection.Open();
                        //abre conexion
                        List<MailPresupuesto> list = new List<MailPresupuesto>();
                        command.Connection = connection;
                        //asigna conexion a commando
                        command.CommandType = CommandType.StoredProcedure;
                        //indica que el tipo de comando seria un SP
                        command.CommandText = "proc_MailPresupuestoLoadDynamically";
                        //indica el nombre del procedimiento
                        command.CommandTimeout = 90;

                        command.Parameters.AddWithValue("@ID", DBNull.Value);
                        // The same filter as in the loading methods: only the id argument carries
                        // a value, and every other parameter goes as SQL NULL.
                        command.Parameters.AddWithValue("@IdPresupuesto", idpresupuesto);
                        command.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                        command.Parameters.AddWithValue("@Despachante", DBNull.Value);
                        command.Parameters.AddWithValue("@Cliente", DBNull.Value);
                        command.Parameters.AddWithValue("@eMail", DBNull.Value);
                        command.Parameters.AddWithValue("@Cuit", DBNull.Value);
                        command.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        command.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
                        command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                        command.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
                        command.Parameters.AddWithValue("@Aduana", DBNull.Value);
                        command.Parameters.AddWithValue("@Contacto", DBNull.Value);
                        command.Parameters.AddWithValue("@Telefono", DBNull.Value);
                        command.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
                        command.Parameters.AddWithValue("@Costos", DBNull.Value);
                        command.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value);
                        command.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
                        command.Parameters.AddWithValue("@Seguro", DBNull.Value);
                        command.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value);
                        command.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
                        command.Parameters.AddWithValue("@Flete", DBNull.Value);
                        command.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value);
                        command.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value);
                        command.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
                        command.Parameters.AddWithValue("@BaseIva", DBNull.Value);
                        command.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
                        command.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
                        command.Parameters.AddWithValue("@Via", DBNull.Value);
                        command.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaArribo", DBNull.Value);
                        command.Parameters.AddWithValue("@Giro", DBNull.Value);
                        command.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
                        command.Parameters.AddWithValue("@Estado", DBNull.Value);
                        command.Parameters.AddWithValue("@HtmlSend", DBNull.Value);
                        command.Parameters.AddWithValue("@Enviado", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaEnviado", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                        command.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaModificado", DBNull.Value);
                        command.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                        command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                        command.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
                        command.Parameters.AddWithValue("@DatosTransporte", DBNull.Value);
                        command.Parameters.AddWithValue("@ValoresGarantizados", DBNull.Value);
                        command.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value);
                        command.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                        command.Parameters.AddWithValue("@TipoDeCambio2", DBNull.Value);

                        reader = command.ExecuteReader();

                        // One successful Read is enough. The row's contents are ignored and any
                        // remaining rows are never read.
                        if (reader.Read())
                        {
                            return true;
                        }

                        // false comes back only when the query ran to completion and produced no
                        // rows.
                        return false;
                    }//cierre using command
                }//cierre using cnn
            } //cierre try
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoDA->ExistByMailPresupuesto");
                // A failure answers true. A caller that inserts only when this returns false will
                // therefore skip the insert when the database cannot be reached, and a caller
                // acting on true cannot tell an error from a match.
                return true;
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                // The outer handler keeps the same convention and also returns true, after logging
                // without a dialog.
                return true;
            }
        }

        /// <summary>
        /// Single-row lookup by IdPresupuesto, with the same query, mapping and null results as
        /// SelectFirstByIdPresupuesto but only one try. An exception thrown inside this catch, or
        /// from reader.Close in the finally, is not caught here and reaches the caller.
        /// </summary>
        public static MailPresupuesto SelectFirstBy(int idpresupuesto)
        {
            SqlDataReader reader = null;
            try
            {
                reader = null;
                MailPresupuesto mailpresupuesto = null;

                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {    //declara commando
                        connection.Open();
                        //abre conexion
                        command.Connection = connection;
                        //asigna conexion a commando
                        command.CommandType = CommandType.StoredProcedure;
                        //indica que el tipo de comando seria un SP
                        command.CommandText = "proc_MailPresupuestoLoadDynamically";
                        //indica el nombre del procedimiento
                        command.CommandTimeout = 90;

                        command.Parameters.AddWithValue("@ID", DBNull.Value);
                        command.Parameters.AddWithValue("@IdPresupuesto", idpresupuesto);
                        command.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                        command.Parameters.AddWithValue("@Despachante", DBNull.Value);
                        command.Parameters.AddWithValue("@Cliente", DBNull.Value);
                        command.Parameters.AddWithValue("@eMail", DBNull.Value);
                        command.Parameters.AddWithValue("@Cuit", DBNull.Value);
                        command.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        command.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
                        command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                        command.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
                        command.Parameters.AddWithValue("@Aduana", DBNull.Value);
                        command.Parameters.AddWithValue("@Contacto", DBNull.Value);
                        command.Parameters.AddWithValue("@Telefono", DBNull.Value);
                        command.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
                        command.Parameters.AddWithValue("@Costos", DBNull.Value);
                        command.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value);
                        command.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
                        command.Parameters.AddWithValue("@Seguro", DBNull.Value);
                        command.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value);
                        command.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
                        command.Parameters.AddWithValue("@Flete", DBNull.Value);
                        command.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value);
                        command.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value);
                        command.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
                        command.Parameters.AddWithValue("@BaseIva", DBNull.Value);
                        command.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
                        command.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
                        command.Parameters.AddWithValue("@Via", DBNull.Value);
                        command.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaArribo", DBNull.Value);
                        command.Parameters.AddWithValue("@Giro", DBNull.Value);
                        command.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
                        command.Parameters.AddWithValue("@Estado", DBNull.Value);
                        command.Parameters.AddWithValue("@HtmlSend", DBNull.Value);
                        command.Parameters.AddWithValue("@Enviado", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaEnviado", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                        command.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaModificado", DBNull.Value);
                        command.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                        command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                        command.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
                        command.Parameters.AddWithValue("@DatosTransporte", DBNull.Value);
                        command.Parameters.AddWithValue("@ValoresGarantizados", DBNull.Value);
                        command.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value);
                        command.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                        command.Parameters.AddWithValue("@TipoDeCambio2", DBNull.Value);

                        reader = command.ExecuteReader();

                        // Only the first row is mapped. With two rows for the same IdPresupuesto,
                        // the second is ignored, and which one comes first is decided by the
                        // procedure.
                        if (reader.Read())
                        {
                            mailpresupuesto = new MailPresupuesto();
                            if (!Convert.IsDBNull(reader["ID"])) mailpresupuesto.ID = Convert.ToInt32(reader["ID"]);
                            if (!Convert.IsDBNull(reader["IdPresupuesto"])) mailpresupuesto.IdPresupuesto = Convert.ToInt32(reader["IdPresupuesto"]);
                            if (!Convert.IsDBNull(reader["IdOperacion"])) mailpresupuesto.IdOperacion = Convert.ToInt32(reader["IdOperacion"]);
                            if (!Convert.IsDBNull(reader["Despachante"])) mailpresupuesto.Despachante = (reader["Despachante"].ToString());
                            if (!Convert.IsDBNull(reader["Cliente"])) mailpresupuesto.Cliente = (reader["Cliente"].ToString());
                            if (!Convert.IsDBNull(reader["eMail"])) mailpresupuesto.eMail = (reader["eMail"].ToString());
                            if (!Convert.IsDBNull(reader["Cuit"])) mailpresupuesto.Cuit = (reader["Cuit"].ToString());
                            if (!Convert.IsDBNull(reader["VendedorComprador"])) mailpresupuesto.VendedorComprador = (reader["VendedorComprador"].ToString());
                            if (!Convert.IsDBNull(reader["Mercaderia"])) mailpresupuesto.Mercaderia = (reader["Mercaderia"].ToString());
                            if (!Convert.IsDBNull(reader["Descripcion"])) mailpresupuesto.Descripcion = (reader["Descripcion"].ToString());
                            if (!Convert.IsDBNull(reader["OrigenDestino"])) mailpresupuesto.OrigenDestino = (reader["OrigenDestino"].ToString());
                            if (!Convert.IsDBNull(reader["Aduana"])) mailpresupuesto.Aduana = (reader["Aduana"].ToString());
                            if (!Convert.IsDBNull(reader["Contacto"])) mailpresupuesto.Contacto = (reader["Contacto"].ToString());
                            if (!Convert.IsDBNull(reader["Telefono"])) mailpresupuesto.Telefono = (reader["Telefono"].ToString());
                            if (!Convert.IsDBNull(reader["IdCondicionVenta"])) mailpresupuesto.IdCondicionVenta = Convert.ToInt32(reader["IdCondicionVenta"]);
                            if (!Convert.IsDBNull(reader["Costos"])) mailpresupuesto.Costos = Convert.ToDecimal(reader["Costos"]);
                            if (!Convert.IsDBNull(reader["IdDivisasCostos"])) mailpresupuesto.IdDivisasCostos = (reader["IdDivisasCostos"].ToString());
                            if (!Convert.IsDBNull(reader["PaseDolarCostos"])) mailpresupuesto.PaseDolarCostos = Convert.ToDecimal(reader["PaseDolarCostos"]);
                            if (!Convert.IsDBNull(reader["Seguro"])) mailpresupuesto.Seguro = Convert.ToDecimal(reader["Seguro"]);
                            if (!Convert.IsDBNull(reader["IdDivisasSeguro"])) mailpresupuesto.IdDivisasSeguro = (reader["IdDivisasSeguro"].ToString());
                            if (!Convert.IsDBNull(reader["PaseDolarSeguro"])) mailpresupuesto.PaseDolarSeguro = Convert.ToDecimal(reader["PaseDolarSeguro"]);
                            if (!Convert.IsDBNull(reader["Flete"])) mailpresupuesto.Flete = Convert.ToDecimal(reader["Flete"]);
                            if (!Convert.IsDBNull(reader["IdDivisaFlete"])) mailpresupuesto.IdDivisaFlete = (reader["IdDivisaFlete"].ToString());
                            if (!Convert.IsDBNull(reader["PaseDolarFlete"])) mailpresupuesto.PaseDolarFlete = Convert.ToDecimal(reader["PaseDolarFlete"]);
                            if (!Convert.IsDBNull(reader["BaseImponible"])) mailpresupuesto.BaseImponible = Convert.ToDecimal(reader["BaseImponible"]);
                            if (!Convert.IsDBNull(reader["BaseIva"])) mailpresupuesto.BaseIva = Convert.ToDecimal(reader["BaseIva"]);
                            if (!Convert.IsDBNull(reader["AjusteIncluir"])) mailpresupuesto.AjusteIncluir = Convert.ToDecimal(reader["AjusteIncluir"]);
                            if (!Convert.IsDBNull(reader["AjusteDeducir"])) mailpresupuesto.AjusteDeducir = Convert.ToDecimal(reader["AjusteDeducir"]);
                            if (!Convert.IsDBNull(reader["Via"])) mailpresupuesto.Via = (reader["Via"].ToString());
                            if (!Convert.IsDBNull(reader["MedioTransporte"])) mailpresupuesto.MedioTransporte = (reader["MedioTransporte"].ToString());
                            if (!Convert.IsDBNull(reader["FechaArribo"])) mailpresupuesto.FechaArribo = Convert.ToDateTime(reader["FechaArribo"]);
                            if (!Convert.IsDBNull(reader["Giro"])) mailpresupuesto.Giro = (reader["Giro"].ToString());
                            if (!Convert.IsDBNull(reader["TipoDeCambio"])) mailpresupuesto.TipoDeCambio = Convert.ToDecimal(reader["TipoDeCambio"]);
                            if (!Convert.IsDBNull(reader["Estado"])) mailpresupuesto.Estado = Convert.ToInt32(reader["Estado"]);
                            if (!Convert.IsDBNull(reader["HtmlSend"])) mailpresupuesto.HtmlSend = (reader["HtmlSend"].ToString());
                            if (!Convert.IsDBNull(reader["Enviado"])) mailpresupuesto.Enviado = Convert.ToInt32(reader["Enviado"]);
                            if (!Convert.IsDBNull(reader["FechaEnviado"])) mailpresupuesto.FechaEnviado = Convert.ToDateTime(reader["FechaEnviado"]);
                            if (!Convert.IsDBNull(reader["FechaCreacion"])) mailpresupuesto.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]);
                            if (!Convert.IsDBNull(reader["UsuarioIdCreacion"])) mailpresupuesto.UsuarioIdCreacion = Convert.ToDecimal(reader["UsuarioIdCreacion"]);
                            if (!Convert.IsDBNull(reader["FechaModificado"])) mailpresupuesto.FechaModificado = Convert.ToDateTime(reader["FechaModificado"]);
                            if (!Convert.IsDBNull(reader["UsuarioIdModificacion"])) mailpresupuesto.UsuarioIdModificacion = Convert.ToDecimal(reader["UsuarioIdModificacion"]);
                            if (!Convert.IsDBNull(reader["GrupoId"])) mailpresupuesto.GrupoId = Convert.ToDecimal(reader["GrupoId"]);
                            if (!Convert.IsDBNull(reader["VuestraReferencia"])) mailpresupuesto.VuestraReferencia = (reader["VuestraReferencia"].ToString());
                            if (!Convert.IsDBNull(reader["DatosTransporte"])) mailpresupuesto.DatosTransporte = (reader["DatosTransporte"].ToString());
                            if (!Convert.IsDBNull(reader["ValoresGarantizados"])) mailpresupuesto.ValoresGarantizados = Convert.ToInt32(reader["ValoresGarantizados"]);
                            if (!Convert.IsDBNull(reader["CodigoEstablecimiento"])) mailpresupuesto.CodigoEstablecimiento = Convert.ToInt32(reader["CodigoEstablecimiento"]);
                            if (!Convert.IsDBNull(reader["IdServicio"])) mailpresupuesto.IdServicio = Convert.ToInt32(reader["IdServicio"]);
                            if (!Convert.IsDBNull(reader["TipoDeCambio2"])) mailpresupuesto.TipoDeCambio2 = Convert.ToDecimal(reader["TipoDeCambio2"]);
                        }

                        // A null here means the procedure returned no rows. An error also yields
                        // null, through the catch, so the caller cannot tell the two apart.
                        return mailpresupuesto;
                    }//cierre using command
                }//cierre using cnn
            } //cierre try
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoDA->SelectFirstBy");
                return null;
            }
            finally
            {
                // This finally has no outer handler around it, so an exception from Close leaves
                // the method instead of being logged a second time.
                if (reader != null) { reader.Close(); }
            }
        }

        /// <summary>
        /// List form of the IdPresupuesto query with a single try. It keeps the same rule as
        /// SelectByIdPresupuesto, an empty list for no matches and null for an error, but an
        /// exception from the catch or the finally propagates to the caller.
        /// </summary>
        public static List<MailPresupuesto> SelectBy(int idpresupuesto)
        {
            SqlDataReader reader = null;
            try
            {
                reader = null;
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {    //declara commando
                        connection.Open();
                        //abre conexion
                        List<MailPresupuesto> list = new List<MailPresupuesto>();
                        command.Connection = connection;
                        //asigna conexion a commando
                        command.CommandType = CommandType.StoredProcedure;
                        //indica que el tipo de comando seria un SP
                        command.CommandText = "proc_MailPresupuestoLoadDynamically";
                        //indica el nombre del procedimiento
                        command.CommandTimeout = 90;

                        command.Parameters.AddWithValue("@ID", DBNull.Value);
                        command.Parameters.AddWithValue("@IdPresupuesto", idpresupuesto);
                        command.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                        command.Parameters.AddWithValue("@Despachante", DBNull.Value);
                        command.Parameters.AddWithValue("@Cliente", DBNull.Value);
                        command.Parameters.AddWithValue("@eMail", DBNull.Value);
                        command.Parameters.AddWithValue("@Cuit", DBNull.Value);
                        command.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        command.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
                        command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                        command.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
                        command.Parameters.AddWithValue("@Aduana", DBNull.Value);
                        command.Parameters.AddWithValue("@Contacto", DBNull.Value);
                        command.Parameters.AddWithValue("@Telefono", DBNull.Value);
                        command.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
                        command.Parameters.AddWithValue("@Costos", DBNull.Value);
                        command.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value);
                        command.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
                        command.Parameters.AddWithValue("@Seguro", DBNull.Value);
                        command.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value);
                        command.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
                        command.Parameters.AddWithValue("@Flete", DBNull.Value);
                        command.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value);
                        command.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value);
                        command.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
                        command.Parameters.AddWithValue("@BaseIva", DBNull.Value);
                        command.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
                        command.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
                        command.Parameters.AddWithValue("@Via", DBNull.Value);
                        command.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaArribo", DBNull.Value);
                        command.Parameters.AddWithValue("@Giro", DBNull.Value);
                        command.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
                        command.Parameters.AddWithValue("@Estado", DBNull.Value);
                        command.Parameters.AddWithValue("@HtmlSend", DBNull.Value);
                        command.Parameters.AddWithValue("@Enviado", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaEnviado", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                        command.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaModificado", DBNull.Value);
                        command.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                        command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                        command.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
                        command.Parameters.AddWithValue("@DatosTransporte", DBNull.Value);
                        command.Parameters.AddWithValue("@ValoresGarantizados", DBNull.Value);
                        command.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value);
                        command.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                        command.Parameters.AddWithValue("@TipoDeCambio2", DBNull.Value);

                        reader = command.ExecuteReader();

                        // Each pass builds one object from the current row. The loop ends when
                        // Read returns false, after the last row of the first result set.
                        while (reader.Read())
                        {
                            MailPresupuesto mailpresupuesto = new MailPresupuesto();
                            if (!Convert.IsDBNull(reader["ID"])) mailpresupuesto.ID = Convert.ToInt32(reader["ID"]);
                            if (!Convert.IsDBNull(reader["IdPresupuesto"])) mailpresupuesto.IdPresupuesto = Convert.ToInt32(reader["IdPresupuesto"]);
                            if (!Convert.IsDBNull(reader["IdOperacion"])) mailpresupuesto.IdOperacion = Convert.ToInt32(reader["IdOperacion"]);
                            if (!Convert.IsDBNull(reader["Despachante"])) mailpresupuesto.Despachante = (reader["Despachante"].ToString());
                            if (!Convert.IsDBNull(reader["Cliente"])) mailpresupuesto.Cliente = (reader["Cliente"].ToString());
                            if (!Convert.IsDBNull(reader["eMail"])) mailpresupuesto.eMail = (reader["eMail"].ToString());
                            if (!Convert.IsDBNull(reader["Cuit"])) mailpresupuesto.Cuit = (reader["Cuit"].ToString());
                            if (!Convert.IsDBNull(reader["VendedorComprador"])) mailpresupuesto.VendedorComprador = (reader["VendedorComprador"].ToString());
                            if (!Convert.IsDBNull(reader["Mercaderia"])) mailpresupuesto.Mercaderia = (reader["Mercaderia"].ToString());
                            if (!Convert.IsDBNull(reader["Descripcion"])) mailpresupuesto.Descripcion = (reader["Descripcion"].ToString());
                            if (!Convert.IsDBNull(reader["OrigenDestino"])) mailpresupuesto.OrigenDestino = (reader["OrigenDestino"].ToString());
                            if (!Convert.IsDBNull(reader["Aduana"])) mailpresupuesto.Aduana = (reader["Aduana"].ToString());
                            if (!Convert.IsDBNull(reader["Contacto"])) mailpresupuesto.Contacto = (reader["Contacto"].ToString());
                            if (!Convert.IsDBNull(reader["Telefono"])) mailpresupuesto.Telefono = (reader["Telefono"].ToString());
                            if (!Convert.IsDBNull(reader["IdCondicionVenta"])) mailpresupuesto.IdCondicionVenta = Convert.ToInt32(reader["IdCondicionVenta"]);
                            if (!Convert.IsDBNull(reader["Costos"])) mailpresupuesto.Costos = Convert.ToDecimal(reader["Costos"]);
                            if (!Convert.IsDBNull(reader["IdDivisasCostos"])) mailpresupuesto.IdDivisasCostos = (reader["IdDivisasCostos"].ToString());
                            if (!Convert.IsDBNull(reader["PaseDolarCostos"])) mailpresupuesto.PaseDolarCostos = Convert.ToDecimal(reader["PaseDolarCostos"]);
                            if (!Convert.IsDBNull(reader["Seguro"])) mailpresupuesto.Seguro = Convert.ToDecimal(reader["Seguro"]);
                            if (!Convert.IsDBNull(reader["IdDivisasSeguro"])) mailpresupuesto.IdDivisasSeguro = (reader["IdDivisasSeguro"].ToString());
                            if (!Convert.IsDBNull(reader["PaseDolarSeguro"])) mailpresupuesto.PaseDolarSeguro = Convert.ToDecimal(reader["PaseDolarSeguro"]);
                            if (!Convert.IsDBNull(reader["Flete"])) mailpresupuesto.Flete = Convert.ToDecimal(reader["Flete"]);
                            if (!Convert.IsDBNull(reader["IdDivisaFlete"])) mailpresupuesto.IdDivisaFlete = (reader["IdDivisaFlete"].ToString());
                            if (!Convert.IsDBNull(reader["PaseDolarFlete"])) mailpresupuesto.PaseDolarFlete = Convert.ToDecimal(reader["PaseDolarFlete"]);
                            if (!Convert.IsDBNull(reader["BaseImponible"])) mailpresupuesto.BaseImponible = Convert.ToDecimal(reader["BaseImponible"]);
                            if (!Convert.IsDBNull(reader["BaseIva"])) mailpresupuesto.BaseIva = Convert.ToDecimal(reader["BaseIva"]);
                            if (!Convert.IsDBNull(reader["AjusteIncluir"])) mailpresupuesto.AjusteIncluir = Convert.ToDecimal(reader["AjusteIncluir"]);
                            if (!Convert.IsDBNull(reader["AjusteDeducir"])) mailpresupuesto.AjusteDeducir = Convert.ToDecimal(reader["AjusteDeducir"]);
                            if (!Convert.IsDBNull(reader["Via"])) mailpresupuesto.Via = (reader["Via"].ToString());
                            if (!Convert.IsDBNull(reader["MedioTransporte"])) mailpresupuesto.MedioTransporte = (reader["MedioTransporte"].ToString());
                            if (!Convert.IsDBNull(reader["FechaArribo"])) mailpresupuesto.FechaArribo = Convert.ToDateTime(reader["FechaArribo"]);
                            if (!Convert.IsDBNull(reader["Giro"])) mailpresupuesto.Giro = (reader["Giro"].ToString());
                            if (!Convert.IsDBNull(reader["TipoDeCambio"])) mailpresupuesto.TipoDeCambio = Convert.ToDecimal(reader["TipoDeCambio"]);
                            if (!Convert.IsDBNull(reader["Estado"])) mailpresupuesto.Estado = Convert.ToInt32(reader["Estado"]);
                            if (!Convert.IsDBNull(reader["HtmlSend"])) mailpresupuesto.HtmlSend = (reader["HtmlSend"].ToString());
                            if (!Convert.IsDBNull(reader["Enviado"])) mailpresupuesto.Enviado = Convert.ToInt32(reader["Enviado"]);
                            if (!Convert.IsDBNull(reader["FechaEnviado"])) mailpresupuesto.FechaEnviado = Convert.ToDateTime(reader["FechaEnviado"]);
                            if (!Convert.IsDBNull(reader["FechaCreacion"])) mailpresupuesto.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]);
                            if (!Convert.IsDBNull(reader["UsuarioIdCreacion"])) mailpresupuesto.UsuarioIdCreacion = Convert.ToDecimal(reader["UsuarioIdCreacion"]);
                            if (!Convert.IsDBNull(reader["FechaModificado"])) mailpresupuesto.FechaModificado = Convert.ToDateTime(reader["FechaModificado"]);
                            if (!Convert.IsDBNull(reader["UsuarioIdModificacion"])) mailpresupuesto.UsuarioIdModificacion = Convert.ToDecimal(reader["UsuarioIdModificacion"]);
                            if (!Convert.IsDBNull(reader["GrupoId"])) mailpresupuesto.GrupoId = Convert.ToDecimal(reader["GrupoId"]);
                            if (!Convert.IsDBNull(reader["VuestraReferencia"])) mailpresupuesto.VuestraReferencia = (reader["VuestraReferencia"].ToString());
                            if (!Convert.IsDBNull(reader["DatosTransporte"])) mailpresupuesto.DatosTransporte = (reader["DatosTransporte"].ToString());
                            if (!Convert.IsDBNull(reader["ValoresGarantizados"])) mailpresupuesto.ValoresGarantizados = Convert.ToInt32(reader["ValoresGarantizados"]);
                            if (!Convert.IsDBNull(reader["CodigoEstablecimiento"])) mailpresupuesto.CodigoEstablecimiento = Convert.ToInt32(reader["CodigoEstablecimiento"]);
                            if (!Convert.IsDBNull(reader["IdServicio"])) mailpresupuesto.IdServicio = Convert.ToInt32(reader["IdServicio"]);
                            if (!Convert.IsDBNull(reader["TipoDeCambio2"])) mailpresupuesto.TipoDeCambio2 = Convert.ToDecimal(reader["TipoDeCambio2"]);
                            list.Add(mailpresupuesto);
                        }

                        // Returned even when empty, so callers may iterate without a count check
                        // as long as they test for null.
                        return list;
                    }//cierre using command
                }//cierre using cnn
            } //cierre try
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoDA->SelectBy");
                // null is returned after the dialog closes. Any rows already collected into the
                // list are lost.
                return null;
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
        }
        /// <summary>
        /// Dependency Methods ExistBy
        /// </summary>
        public static bool ExistBy(int idpresupuesto)
        {
            // Same existence check as ExistByIdPresupuesto, with the nested try. Every failure
            // path, inner or outer, returns true, and a successful query returns true only when at
            // least one row came back.
            SqlDataReader reader = null;
            try
            {
            try
            {
                reader = null;
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {    //declara commando
                        connection.Open();
                        //abre conexion
                        List<MailPresupuesto> list = new List<MailPresupuesto>();
                        command.Connection = connection;
                        //asigna conexion a commando
                        command.CommandType = CommandType.StoredProcedure;
                        //indica que el tipo de comando seria un SP
                        command.CommandText = "proc_MailPresupuestoLoadDynamically";
                        //indica el nombre del procedimiento
                        command.CommandTimeout = 90;

                        command.Parameters.AddWithValue("@ID", DBNull.Value);
                        command.Parameters.AddWithValue("@IdPresupuesto", idpresupuesto);
                        command.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                        command.Parameters.AddWithValue("@Despachante", DBNull.Value);
                        command.Parameters.AddWithValue("@Cliente", DBNull.Value);
                        command.Parameters.AddWithValue("@eMail", DBNull.Value);
                        command.Parameters.AddWithValue("@Cuit", DBNull.Value);
                        command.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        command.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
                        command.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                        command.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
                        command.Parameters.AddWithValue("@Aduana", DBNull.Value);
                        command.Parameters.AddWithValue("@Contacto", DBNull.Value);
                        command.Parameters.AddWithValue("@Telefono", DBNull.Value);
                        command.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
                        command.Parameters.AddWithValue("@Costos", DBNull.Value);
                        command.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value);
                        command.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
                        command.Parameters.AddWithValue("@Seguro", DBNull.Value);
                        command.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value);
                        command.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
                        command.Parameters.AddWithValue("@Flete", DBNull.Value);
                        command.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value);
                        command.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value);
                        command.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
                        command.Parameters.AddWithValue("@BaseIva", DBNull.Value);
                        command.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
                        command.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
                        command.Parameters.AddWithValue("@Via", DBNull.Value);
                        command.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaArribo", DBNull.Value);
                        command.Parameters.AddWithValue("@Giro", DBNull.Value);
                        command.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
                        command.Parameters.AddWithValue("@Estado", DBNull.Value);
                        command.Parameters.AddWithValue("@HtmlSend", DBNull.Value);
                        command.Parameters.AddWithValue("@Enviado", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaEnviado", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                        command.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaModificado", DBNull.Value);
                        command.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                        command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                        command.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
                        command.Parameters.AddWithValue("@DatosTransporte", DBNull.Value);
                        command.Parameters.AddWithValue("@ValoresGarantizados", DBNull.Value);
                        command.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value);
                        command.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                        command.Parameters.AddWithValue("@TipoDeCambio2", DBNull.Value);

                        reader = command.ExecuteReader();

                        // The first row alone decides the answer; its columns are not read.
                        if (reader.Read())
                        {
                            return true;
                        }

                        return false;
                    }//cierre using command
                }//cierre using cnn
            } //cierre try
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoDA->ExistByMailPresupuesto");

                // Returns true after the dialog, the same value as a match.
                return true;
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                // Reached only when logging, the dialog or the reader close throws. It keeps the
                // true-on-failure convention.
                return true;
            }
        }

        /// <summary>
        /// Metodo que devuelve una lista de objetos MailPresupuesto
        /// </summary>
        /// <returns> Lista de objetos MailPresupuesto</returns>
        public static List<MailPresupuesto> SelectAll()
        {
            // Loads every row through proc_MailPresupuestoLoadAll. The whole result is built into
            // one in-memory list before returning, so memory use and time grow with the table. An
            // empty table gives an empty list; an error gives null.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {    //declara commando
                        connection.Open();
                        //abre conexion
                        List<MailPresupuesto> list = new List<MailPresupuesto>();
                        command.Connection = connection;
                        //asigna conexion a commando
                        command.CommandType = CommandType.StoredProcedure;
                        //indica que el tipo de comando seria un SP
                        command.CommandText = "proc_MailPresupuestoLoadAll";
                        //indica el nombre del procedimiento
                        command.CommandTimeout = 90;



                        // No parameters are added to the command. Row order is whatever the
                        // procedure returns, and the mapping below is the same column-by-column
                        // copy used by the other readers.
                        reader = command.ExecuteReader();

                        // Each row becomes a new MailPresupuesto. A conversion failure on any row
                        // abandons the whole list.
                        while (reader.Read())
                        {
                            MailPresupuesto mailpresupuesto = new MailPresupuesto();
                            if (!Convert.IsDBNull(reader["ID"])) mailpresupuesto.ID = Convert.ToInt32(reader["ID"]);
                            if (!Convert.IsDBNull(reader["IdPresupuesto"])) mailpresupuesto.IdPresupuesto = Convert.ToInt32(reader["IdPresupuesto"]);
                            if (!Convert.IsDBNull(reader["IdOperacion"])) mailpresupuesto.IdOperacion = Convert.ToInt32(reader["IdOperacion"]);
                            if (!Convert.IsDBNull(reader["Despachante"])) mailpresupuesto.Despachante = (reader["Despachante"].ToString());
                            if (!Convert.IsDBNull(reader["Cliente"])) mailpresupuesto.Cliente = (reader["Cliente"].ToString());
                            if (!Convert.IsDBNull(reader["eMail"])) mailpresupuesto.eMail = (reader["eMail"].ToString());
                            if (!Convert.IsDBNull(reader["Cuit"])) mailpresupuesto.Cuit = (reader["Cuit"].ToString());
                            if (!Convert.IsDBNull(reader["VendedorComprador"])) mailpresupuesto.VendedorComprador = (reader["VendedorComprador"].ToString());
                            if (!Convert.IsDBNull(reader["Mercaderia"])) mailpresupuesto.Mercaderia = (reader["Mercaderia"].ToString());
                            if (!Convert.IsDBNull(reader["Descripcion"])) mailpresupuesto.Descripcion = (reader["Descripcion"].ToString());
                            if (!Convert.IsDBNull(reader["OrigenDestino"])) mailpresupuesto.OrigenDestino = (reader["OrigenDestino"].ToString());
                            if (!Convert.IsDBNull(reader["Aduana"])) mailpresupuesto.Aduana = (reader["Aduana"].ToString());
                            if (!Convert.IsDBNull(reader["Contacto"])) mailpresupuesto.Contacto = (reader["Contacto"].ToString());
                            if (!Convert.IsDBNull(reader["Telefono"])) mailpresupuesto.Telefono = (reader["Telefono"].ToString());
                            if (!Convert.IsDBNull(reader["IdCondicionVenta"])) mailpresupuesto.IdCondicionVenta = Convert.ToInt32(reader["IdCondicionVenta"]);
                            if (!Convert.IsDBNull(reader["Costos"])) mailpresupuesto.Costos = Convert.ToDecimal(reader["Costos"]);
                            if (!Convert.IsDBNull(reader["IdDivisasCostos"])) mailpresupuesto.IdDivisasCostos = (reader["IdDivisasCostos"].ToString());
                            if (!Convert.IsDBNull(reader["PaseDolarCostos"])) mailpresupuesto.PaseDolarCostos = Convert.ToDecimal(reader["PaseDolarCostos"]);
                            if (!Convert.IsDBNull(reader["Seguro"])) mailpresupuesto.Seguro = Convert.ToDecimal(reader["Seguro"]);
                            if (!Convert.IsDBNull(reader["IdDivisasSeguro"])) mailpresupuesto.IdDivisasSeguro = (reader["IdDivisasSeguro"].ToString());
                            if (!Convert.IsDBNull(reader["PaseDolarSeguro"])) mailpresupuesto.PaseDolarSeguro = Convert.ToDecimal(reader["PaseDolarSeguro"]);
                            if (!Convert.IsDBNull(reader["Flete"])) mailpresupuesto.Flete = Convert.ToDecimal(reader["Flete"]);
                            if (!Convert.IsDBNull(reader["IdDivisaFlete"])) mailpresupuesto.IdDivisaFlete = (reader["IdDivisaFlete"].ToString());
                            if (!Convert.IsDBNull(reader["PaseDolarFlete"])) mailpresupuesto.PaseDolarFlete = Convert.ToDecimal(reader["PaseDolarFlete"]);
                            if (!Convert.IsDBNull(reader["BaseImponible"])) mailpresupuesto.BaseImponible = Convert.ToDecimal(reader["BaseImponible"]);
                            if (!Convert.IsDBNull(reader["BaseIva"])) mailpresupuesto.BaseIva = Convert.ToDecimal(reader["BaseIva"]);
                            if (!Convert.IsDBNull(reader["AjusteIncluir"])) mailpresupuesto.AjusteIncluir = Convert.ToDecimal(reader["AjusteIncluir"]);
                            if (!Convert.IsDBNull(reader["AjusteDeducir"])) mailpresupuesto.AjusteDeducir = Convert.ToDecimal(reader["AjusteDeducir"]);
                            if (!Convert.IsDBNull(reader["Via"])) mailpresupuesto.Via = (reader["Via"].ToString());
                            if (!Convert.IsDBNull(reader["MedioTransporte"])) mailpresupuesto.MedioTransporte = (reader["MedioTransporte"].ToString());
                            if (!Convert.IsDBNull(reader["FechaArribo"])) mailpresupuesto.FechaArribo = Convert.ToDateTime(reader["FechaArribo"]);
                            if (!Convert.IsDBNull(reader["Giro"])) mailpresupuesto.Giro = (reader["Giro"].ToString());
                            if (!Convert.IsDBNull(reader["TipoDeCambio"])) mailpresupuesto.TipoDeCambio = Convert.ToDecimal(reader["TipoDeCambio"]);
                            if (!Convert.IsDBNull(reader["Estado"])) mailpresupuesto.Estado = Convert.ToInt32(reader["Estado"]);
                            if (!Convert.IsDBNull(reader["HtmlSend"])) mailpresupuesto.HtmlSend = (reader["HtmlSend"].ToString());
                            if (!Convert.IsDBNull(reader["Enviado"])) mailpresupuesto.Enviado = Convert.ToInt32(reader["Enviado"]);
                            if (!Convert.IsDBNull(reader["FechaEnviado"])) mailpresupuesto.FechaEnviado = Convert.ToDateTime(reader["FechaEnviado"]);
                            if (!Convert.IsDBNull(reader["FechaCreacion"])) mailpresupuesto.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]);
                            if (!Convert.IsDBNull(reader["UsuarioIdCreacion"])) mailpresupuesto.UsuarioIdCreacion = Convert.ToDecimal(reader["UsuarioIdCreacion"]);
                            if (!Convert.IsDBNull(reader["FechaModificado"])) mailpresupuesto.FechaModificado = Convert.ToDateTime(reader["FechaModificado"]);
                            if (!Convert.IsDBNull(reader["UsuarioIdModificacion"])) mailpresupuesto.UsuarioIdModificacion = Convert.ToDecimal(reader["UsuarioIdModificacion"]);
                            if (!Convert.IsDBNull(reader["GrupoId"])) mailpresupuesto.GrupoId = Convert.ToDecimal(reader["GrupoId"]);
                            if (!Convert.IsDBNull(reader["VuestraReferencia"])) mailpresupuesto.VuestraReferencia = (reader["VuestraReferencia"].ToString());
                            if (!Convert.IsDBNull(reader["DatosTransporte"])) mailpresupuesto.DatosTransporte = (reader["DatosTransporte"].ToString());
                            if (!Convert.IsDBNull(reader["ValoresGarantizados"])) mailpresupuesto.ValoresGarantizados = Convert.ToInt32(reader["ValoresGarantizados"]);
                            if (!Convert.IsDBNull(reader["CodigoEstablecimiento"])) mailpresupuesto.CodigoEstablecimiento = Convert.ToInt32(reader["CodigoEstablecimiento"]);
                            if (!Convert.IsDBNull(reader["IdServicio"])) mailpresupuesto.IdServicio = Convert.ToInt32(reader["IdServicio"]);
                            if (!Convert.IsDBNull(reader["TipoDeCambio2"])) mailpresupuesto.TipoDeCambio2 = Convert.ToDecimal(reader["TipoDeCambio2"]);
                            list.Add(mailpresupuesto);
                        }

                        // The list holds one entry per row the procedure returned, with no
                        // de-duplication, so identical rows appear once each.
                        return list;
                    }//cierre using command
                }//cierre using cnn
            } //cierre try
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoDA->SelectAll");
                // null, not an empty list, tells the caller that the load failed.
                return null;
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
        }

        /// <summary>
        /// Metodo para eliminar un registro de la tabla MailPresupuesto, indicando su codigo.
        /// </summary>
        /// <param name="id">Codigo del registro a eliminar.</param>
        /// <returns>Entero</returns>
        public static int MailPresupuestoDeleteById(int id)
        {
            
            // Deletes by primary key and returns the row count the procedure reports. That count
            // is 0 for an unknown ID, and -1 both when SET NOCOUNT ON hides the count and when the
            // catch handles an error.
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {    //declara commando
                        connection.Open();
                        //abre conexion
                        command.Connection = connection;
                        //asigna conexion a commando
                        command.CommandType = CommandType.StoredProcedure;
                        //indica que el tipo de comando seria un SP
                        command.CommandText = "proc_MailPresupuestoDelete";
                        //indica el nombre del procedimiento
                        command.CommandTimeout = 90;
                        // Only @ID is sent, so rows are never deleted by IdPresupuesto here. To
                        // clear every row for one IdPresupuesto, a caller would have to load them
                        // and delete each by its ID.
                        command.Parameters.AddWithValue("@ID", id);

                        // The count is returned as reported. A value greater than 1 would mean the
                        // procedure's statements touched several rows.
                        return command.ExecuteNonQuery();
                    }//cierre using command
                }//cierre using cnn
            } //cierre try
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoDA->MailPresupuestoDeleteById");
                // Returns -1 after the dialog. This is the same value a successful delete can
                // produce under SET NOCOUNT ON.
                return -1;
            }
        }

        /// <summary>
        /// Metodo para recuperar un registro de la tabla MailPresupuesto, indicando su codigo.
        /// </summary>
        /// <param name="id">Codigo de un MailPresupuesto.</param>
        /// <returns>Un objeto de la clase MailPresupuesto.</returns>
        public static MailPresupuesto MailPresupuestoSelectById(int id)
        {
            // Loads one record by its primary key through proc_MailPresupuestoLoadByPrimaryKey.
            // Returns the mapped object, or null when the key is not found or when anything fails.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {    //declara commando
                        connection.Open();
                        //abre conexion
                        command.Connection = connection;
                        //asigna conexion a commando
                        command.CommandType = CommandType.StoredProcedure;
                        //indica que el tipo de comando seria un SP
                        command.CommandText = "proc_MailPresupuestoLoadByPrimaryKey";
                        //indica el nombre del procedimiento
                        command.CommandTimeout = 90;
                        // The key is the ID column, as returned by MailPresupuestoInsert, not
                        // IdPresupuesto.
                        command.Parameters.AddWithValue("@ID", id);
                        //Este procedimiento recibe la clave primaria como parametro
                        //y devuelve un registro

                        reader = command.ExecuteReader();

                        // Only one Read is attempted; an unknown id makes it return false and
                        // leads straight to the null below.
                        if (reader.Read())
                        {
                            MailPresupuesto mailpresupuesto = new MailPresupuesto();
                            if (!Convert.IsDBNull(reader["ID"])) mailpresupuesto.ID = Convert.ToInt32(reader["ID"]);
                            if (!Convert.IsDBNull(reader["IdPresupuesto"])) mailpresupuesto.IdPresupuesto = Convert.ToInt32(reader["IdPresupuesto"]);
                            if (!Convert.IsDBNull(reader["IdOperacion"])) mailpresupuesto.IdOperacion = Convert.ToInt32(reader["IdOperacion"]);
                            if (!Convert.IsDBNull(reader["Despachante"])) mailpresupuesto.Despachante = (reader["Despachante"].ToString());
                            if (!Convert.IsDBNull(reader["Cliente"])) mailpresupuesto.Cliente = (reader["Cliente"].ToString());
                            if (!Convert.IsDBNull(reader["eMail"])) mailpresupuesto.eMail = (reader["eMail"].ToString());
                            if (!Convert.IsDBNull(reader["Cuit"])) mailpresupuesto.Cuit = (reader["Cuit"].ToString());
                            if (!Convert.IsDBNull(reader["VendedorComprador"])) mailpresupuesto.VendedorComprador = (reader["VendedorComprador"].ToString());
                            if (!Convert.IsDBNull(reader["Mercaderia"])) mailpresupuesto.Mercaderia = (reader["Mercaderia"].ToString());
                            if (!Convert.IsDBNull(reader["Descripcion"])) mailpresupuesto.Descripcion = (reader["Descripcion"].ToString());
                            if (!Convert.IsDBNull(reader["OrigenDestino"])) mailpresupuesto.OrigenDestino = (reader["OrigenDestino"].ToString());
                            if (!Convert.IsDBNull(reader["Aduana"])) mailpresupuesto.Aduana = (reader["Aduana"].ToString());
                            if (!Convert.IsDBNull(reader["Contacto"])) mailpresupuesto.Contacto = (reader["Contacto"].ToString());
                            if (!Convert.IsDBNull(reader["Telefono"])) mailpresupuesto.Telefono = (reader["Telefono"].ToString());
                            if (!Convert.IsDBNull(reader["IdCondicionVenta"])) mailpresupuesto.IdCondicionVenta = Convert.ToInt32(reader["IdCondicionVenta"]);
                            if (!Convert.IsDBNull(reader["Costos"])) mailpresupuesto.Costos = Convert.ToDecimal(reader["Costos"]);
                            if (!Convert.IsDBNull(reader["IdDivisasCostos"])) mailpresupuesto.IdDivisasCostos = (reader["IdDivisasCostos"].ToString());
                            if (!Convert.IsDBNull(reader["PaseDolarCostos"])) mailpresupuesto.PaseDolarCostos = Convert.ToDecimal(reader["PaseDolarCostos"]);
                            if (!Convert.IsDBNull(reader["Seguro"])) mailpresupuesto.Seguro = Convert.ToDecimal(reader["Seguro"]);
                            if (!Convert.IsDBNull(reader["IdDivisasSeguro"])) mailpresupuesto.IdDivisasSeguro = (reader["IdDivisasSeguro"].ToString());
                            if (!Convert.IsDBNull(reader["PaseDolarSeguro"])) mailpresupuesto.PaseDolarSeguro = Convert.ToDecimal(reader["PaseDolarSeguro"]);
                            if (!Convert.IsDBNull(reader["Flete"])) mailpresupuesto.Flete = Convert.ToDecimal(reader["Flete"]);
                            if (!Convert.IsDBNull(reader["IdDivisaFlete"])) mailpresupuesto.IdDivisaFlete = (reader["IdDivisaFlete"].ToString());
                            if (!Convert.IsDBNull(reader["PaseDolarFlete"])) mailpresupuesto.PaseDolarFlete = Convert.ToDecimal(reader["PaseDolarFlete"]);
                            if (!Convert.IsDBNull(reader["BaseImponible"])) mailpresupuesto.BaseImponible = Convert.ToDecimal(reader["BaseImponible"]);
                            if (!Convert.IsDBNull(reader["BaseIva"])) mailpresupuesto.BaseIva = Convert.ToDecimal(reader["BaseIva"]);
                            if (!Convert.IsDBNull(reader["AjusteIncluir"])) mailpresupuesto.AjusteIncluir = Convert.ToDecimal(reader["AjusteIncluir"]);
                            if (!Convert.IsDBNull(reader["AjusteDeducir"])) mailpresupuesto.AjusteDeducir = Convert.ToDecimal(reader["AjusteDeducir"]);
                            if (!Convert.IsDBNull(reader["Via"])) mailpresupuesto.Via = (reader["Via"].ToString());
                            if (!Convert.IsDBNull(reader["MedioTransporte"])) mailpresupuesto.MedioTransporte = (reader["MedioTransporte"].ToString());
                            if (!Convert.IsDBNull(reader["FechaArribo"])) mailpresupuesto.FechaArribo = Convert.ToDateTime(reader["FechaArribo"]);
                            if (!Convert.IsDBNull(reader["Giro"])) mailpresupuesto.Giro = (reader["Giro"].ToString());
                            if (!Convert.IsDBNull(reader["TipoDeCambio"])) mailpresupuesto.TipoDeCambio = Convert.ToDecimal(reader["TipoDeCambio"]);
                            if (!Convert.IsDBNull(reader["Estado"])) mailpresupuesto.Estado = Convert.ToInt32(reader["Estado"]);
                            if (!Convert.IsDBNull(reader["HtmlSend"])) mailpresupuesto.HtmlSend = (reader["HtmlSend"].ToString());
                            if (!Convert.IsDBNull(reader["Enviado"])) mailpresupuesto.Enviado = Convert.ToInt32(reader["Enviado"]);
                            if (!Convert.IsDBNull(reader["FechaEnviado"])) mailpresupuesto.FechaEnviado = Convert.ToDateTime(reader["FechaEnviado"]);
                            if (!Convert.IsDBNull(reader["FechaCreacion"])) mailpresupuesto.FechaCreacion = Convert.ToDateTime(reader["FechaCreacion"]);
                            if (!Convert.IsDBNull(reader["UsuarioIdCreacion"])) mailpresupuesto.UsuarioIdCreacion = Convert.ToDecimal(reader["UsuarioIdCreacion"]);
                            if (!Convert.IsDBNull(reader["FechaModificado"])) mailpresupuesto.FechaModificado = Convert.ToDateTime(reader["FechaModificado"]);
                            if (!Convert.IsDBNull(reader["UsuarioIdModificacion"])) mailpresupuesto.UsuarioIdModificacion = Convert.ToDecimal(reader["UsuarioIdModificacion"]);
                            if (!Convert.IsDBNull(reader["GrupoId"])) mailpresupuesto.GrupoId = Convert.ToDecimal(reader["GrupoId"]);
                            if (!Convert.IsDBNull(reader["VuestraReferencia"])) mailpresupuesto.VuestraReferencia = (reader["VuestraReferencia"].ToString());
                            if (!Convert.IsDBNull(reader["DatosTransporte"])) mailpresupuesto.DatosTransporte = (reader["DatosTransporte"].ToString());
                            if (!Convert.IsDBNull(reader["ValoresGarantizados"])) mailpresupuesto.ValoresGarantizados = Convert.ToInt32(reader["ValoresGarantizados"]);
                            if (!Convert.IsDBNull(reader["CodigoEstablecimiento"])) mailpresupuesto.CodigoEstablecimiento = Convert.ToInt32(reader["CodigoEstablecimiento"]);
                            if (!Convert.IsDBNull(reader["IdServicio"])) mailpresupuesto.IdServicio = Convert.ToInt32(reader["IdServicio"]);
                            if (!Convert.IsDBNull(reader["TipoDeCambio2"])) mailpresupuesto.TipoDeCambio2 = Convert.ToDecimal(reader["TipoDeCambio2"]);

                            // Returning inside the if still passes through both using blocks and
                            // then the finally, so the reader closes after the object is complete.
                            return mailpresupuesto;
                        }
                        // Reached when the key matched nothing. The caller sees the same null as
                        // after an error.
                        return null;
                    }//cierre using command
                }//cierre using cnn
            } //cierre try
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoDA->MailPresupuesto");

                // Returns null after the dialog closes, the same value as for a missing key.
                return null;
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
        }

        /// <summary>
        /// Dependency Methods ExistById
        /// </summary>
        public static bool ExistById(int id)
        {
            // Checks whether proc_MailPresupuestoLoadByPrimaryKey returns a row for the given ID.
            // It returns true on a hit, false on a miss, and true after any error, with the error
            // logged and shown in a dialog first.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection connection = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {    //declara commando
                        connection.Open();
                        //abre conexion
                        command.Connection = connection;
                        //asigna conexion a commando
                        command.CommandType = CommandType.StoredProcedure;
                        //indica que el tipo de comando seria un SP
                        command.CommandText = "proc_MailPresupuestoLoadByPrimaryKey";
                        //indica el nombre del procedimiento
                        command.CommandTimeout = 90;
                        command.Parameters.AddWithValue("@ID", id);
                        //Este procedimiento recibe la clave primaria como parametro
                        //y devuelve un registro

                        reader = command.ExecuteReader();

                        // A row's existence is all that is checked; none of its columns are read.
                        if (reader.Read())
                        {
                            return true;
                        }
                        return false;
                    }//cierre using command
                }//cierre using cnn
            } //cierre try
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "MailPresupuestoDA->MailPresupuesto");

                // Failure answers true, the same as an existing key, so a caller guarding an
                // insert on false will not insert while the database is failing.
                return true;
            }
            finally
            {
                // Closes the reader after the using blocks have disposed the connection. Unlike
                // the nested-try methods, an exception here propagates to the caller.
                if (reader != null) { reader.Close(); }
            }
        }



    }


}
