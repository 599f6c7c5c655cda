/*
 * Moves SeguimientoPresupuesto records between SQL Server stored procedures and the program as
 * objects, lists, booleans, DataTables or a DataSet. The two inserts and the update send object
 * properties as named parameters, and the inserts read the new key back from an output parameter.
 * Most lookups call one filter procedure with its full parameter list, set one to three filter
 * values and send DBNull for the rest. Rows are mapped by loadSeguimientoPresupuesto or by two
 * inline copies of its mapping. The DataTable and DataSet methods leave reading to
 * SqlDataAdapter.Fill, and getDataSetPresupuestoPrinter adds two child tables to one DataSet
 * through private helpers. No field holds state between calls; everything lives in locals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.DAO;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Static data-access methods for SeguimientoPresupuesto rows. Every method disposes the
    /// connection it takes from Configuracion.Connection, so that property must hand out a new
    /// connection on each call. Failures are logged, usually shown in a modal MessageBox, and
    /// turned into a sentinel value (-1, null or true), so no exception normally reaches the
    /// caller.
    /// </summary>
    public static class SeguimientoPresupuestoDA
    {

        /// <summary>
        /// Insert a SeguimientoPresupuesto row
        /// </summary>
        public static int SeguimientoPresupuestoInsert(SeguimientoPresupuesto seguimientopresupuesto)
        {
            // Any exception ends in the catch below, including a failed Open, a procedure error,
            // or a failed conversion of the output @Id. The method then returns -1 once the user
            // has closed the message box.
            try
            {
                // The connection is read from Configuracion.Connection once and disposed when this
                // block ends. A using statement accepts a null resource, so if the property
                // returned null the block would still start, and Open on the next statement would
                // throw NullReferenceException. That exception goes to the catch below like any
                // other, so the caller would see -1.
                using (SqlConnection sqlConnection = Configuracion.Connection )

                using (SqlCommand sqlCommand = new SqlCommand() )

                {

                    // Open runs before the command is built, so an unreachable server or a bad
                    // connection string fails here, before any parameter is added. The resulting
                    // SqlException goes to the catch, and its message is the text the user sees in
                    // the dialog. If the property handed back a connection that was already open,
                    // Open would throw InvalidOperationException instead.
                    sqlConnection.Open();

                    // The command must be bound to an open connection before it runs.
                    // ExecuteNonQuery throws InvalidOperationException when the connection is
                    // closed, which is why Open comes first in this method.
                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    // With CommandType.StoredProcedure, CommandText holds only the procedure name.
                    // SqlClient calls the procedure directly and passes each value below as a
                    // typed parameter. None of the values is joined into the command text.
                    sqlCommand.CommandText = "proc_SeguimientoPresupuestoInsert";
                    // Uses a 90-second command timeout instead of the 30-second SqlCommand
                    // default. Every command in this class uses the same value.
                    sqlCommand.CommandTimeout = 90;

                    // @Id is an output parameter. The procedure supplies the new key, so any Id
                    // already on the object is not sent.
                    SqlParameter sqlParId = sqlCommand.Parameters.Add("@Id", SqlDbType.Int);
                    // Because the direction is Output and not InputOutput, no value goes in for
                    // @Id. Whatever the procedure assigns is the only source of the value read
                    // back after execution. SqlDbType.Int needs no size, so none is set.
                    sqlParId.Direction = ParameterDirection.Output;
                    
                    // With CommandType.StoredProcedure, SqlClient binds parameters by name. The
                    // order of these lines does not matter, but each name must match a parameter
                    // of the procedure. AddWithValue infers the SQL type from the runtime value. A
                    // property holding null leaves the parameter without a value, so the server
                    // treats it as not supplied, not as SQL NULL.
                    sqlCommand.Parameters.AddWithValue("@Carpeta", seguimientopresupuesto.Carpeta );
                    // IdSeguimiento and the other ids are read back with Convert.ToInt32 in
                    // loadSeguimientoPresupuesto. A value that fits the column but not a 32-bit
                    // int would be written here and then fail on the next read.
                    sqlCommand.Parameters.AddWithValue("@IdSeguimiento", seguimientopresupuesto.IdSeguimiento );
                    sqlCommand.Parameters.AddWithValue("@IdOperacion", seguimientopresupuesto.IdOperacion );
                    sqlCommand.Parameters.AddWithValue("@Despachante", seguimientopresupuesto.Despachante );
                    sqlCommand.Parameters.AddWithValue("@Cliente", seguimientopresupuesto.Cliente );
                    sqlCommand.Parameters.AddWithValue("@IdCliente", seguimientopresupuesto.IdCliente );
                    // AddWithValue maps a .NET string to SqlDbType.NVarChar. An empty string
                    // reaches the procedure as an empty value, which differs from a null property:
                    // the null is treated as not supplied.
                    sqlCommand.Parameters.AddWithValue("@eMail", seguimientopresupuesto.eMail );
                    sqlCommand.Parameters.AddWithValue("@Cuit", seguimientopresupuesto.Cuit );
                    sqlCommand.Parameters.AddWithValue("@VendedorComprador", seguimientopresupuesto.VendedorComprador) ;
                    sqlCommand.Parameters.AddWithValue("@Mercaderia", seguimientopresupuesto.Mercaderia );
                    sqlCommand.Parameters.AddWithValue("@Descripcion", seguimientopresupuesto.Descripcion );
                    sqlCommand.Parameters.AddWithValue("@OrigenDestino", seguimientopresupuesto.OrigenDestino );
                    sqlCommand.Parameters.AddWithValue("@Aduana", seguimientopresupuesto.Aduana );
                    sqlCommand.Parameters.AddWithValue("@Contacto", seguimientopresupuesto.Contacto );
                    sqlCommand.Parameters.AddWithValue("@Telefono", seguimientopresupuesto.Telefono );
                    sqlCommand.Parameters.AddWithValue("@IdCondicionVenta", seguimientopresupuesto.IdCondicionVenta );
                    // Costos and the other amounts are sent as decimals whose precision and scale
                    // come from the value itself. For example, 1500.50m travels with scale 2. The
                    // server then converts it to the procedure's declared parameter type, and any
                    // rounding to that type happens there, not in this method.
                    sqlCommand.Parameters.AddWithValue("@Costos", seguimientopresupuesto.Costos );
                    sqlCommand.Parameters.AddWithValue("@IdDivisasCostos", seguimientopresupuesto.IdDivisasCostos );
                    // PaseDolarCostos, PaseDolarSeguro and PaseDolarFlete are sent next to their
                    // currency ids. This method does not combine them with the amounts; each is
                    // passed through as it stands on the object.
                    sqlCommand.Parameters.AddWithValue("@PaseDolarCostos", seguimientopresupuesto.PaseDolarCostos );
                    sqlCommand.Parameters.AddWithValue("@Seguro", seguimientopresupuesto.Seguro );
                    sqlCommand.Parameters.AddWithValue("@IdDivisasSeguro", seguimientopresupuesto.IdDivisasSeguro );
                    sqlCommand.Parameters.AddWithValue("@PaseDolarSeguro", seguimientopresupuesto.PaseDolarSeguro );
                    sqlCommand.Parameters.AddWithValue("@Flete", seguimientopresupuesto.Flete );
                    sqlCommand.Parameters.AddWithValue("@IdDivisaFlete", seguimientopresupuesto.IdDivisaFlete );
                    sqlCommand.Parameters.AddWithValue("@PaseDolarFlete", seguimientopresupuesto.PaseDolarFlete );
                    sqlCommand.Parameters.AddWithValue("@BaseImponible", seguimientopresupuesto.BaseImponible );
                    sqlCommand.Parameters.AddWithValue("@BaseIva", seguimientopresupuesto.BaseIva );
                    sqlCommand.Parameters.AddWithValue("@AjusteIncluir", seguimientopresupuesto.AjusteIncluir );
                    sqlCommand.Parameters.AddWithValue("@AjusteDeducir", seguimientopresupuesto.AjusteDeducir );
                    sqlCommand.Parameters.AddWithValue("@Via", seguimientopresupuesto.Via );
                    sqlCommand.Parameters.AddWithValue("@MedioTransporte", seguimientopresupuesto.MedioTransporte );
                    // A DateTime is sent as SqlDbType.DateTime. A value below the range that type
                    // accepts, such as DateTime.MinValue, makes the call fail on execution. That
                    // failure ends in the catch, which returns -1.
                    sqlCommand.Parameters.AddWithValue("@FechaArribo", seguimientopresupuesto.FechaArribo );
                    sqlCommand.Parameters.AddWithValue("@Giro", seguimientopresupuesto.Giro );
                    sqlCommand.Parameters.AddWithValue("@TipoDeCambio", seguimientopresupuesto.TipoDeCambio );
                    sqlCommand.Parameters.AddWithValue("@Estado", seguimientopresupuesto.Estado );
                    // The creation and modification stamps are taken from the object exactly as
                    // the caller set them. Nothing in this method fills in the current time or the
                    // current user.
                    sqlCommand.Parameters.AddWithValue("@FechaCreacion", seguimientopresupuesto.FechaCreacion );
                    sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientopresupuesto.UsuarioIdCreacion );
                    sqlCommand.Parameters.AddWithValue("@FechaModificado", seguimientopresupuesto.FechaModificado );
                    sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientopresupuesto.UsuarioIdModificacion );
                    // GrupoId is a decimal on the object. The lookups below take a decimal grupoid
                    // for the same reason.
                    sqlCommand.Parameters.AddWithValue("@GrupoId", seguimientopresupuesto.GrupoId );
                    sqlCommand.Parameters.AddWithValue("@VuestraReferencia", seguimientopresupuesto.VuestraReferencia );
                    sqlCommand.Parameters.AddWithValue("@DatosTransporte", seguimientopresupuesto.DatosTransporte );
                    sqlCommand.Parameters.AddWithValue("@ValoresGarantizados", seguimientopresupuesto.ValoresGarantizados );
                    sqlCommand.Parameters.AddWithValue("@CodigoEstablecimiento", seguimientopresupuesto.CodigoEstablecimiento );
                    sqlCommand.Parameters.AddWithValue("@IdServicio", seguimientopresupuesto.IdServicio );
                    sqlCommand.Parameters.AddWithValue("@IdSubRegimen", seguimientopresupuesto.IdSubRegimen );
                    sqlCommand.Parameters.AddWithValue("@TipoDeCambio2", seguimientopresupuesto.TipoDeCambio2 );
                    // The procedure's RETURN code comes back through this ReturnValue parameter.
                    // It holds a value only after ExecuteNonQuery has completed.
                    SqlParameter sqlParReturn = sqlCommand.Parameters.Add("@Return", SqlDbType.Int);
                    // SqlClient fills a ReturnValue parameter from the procedure's RETURN
                    // statement. Its name, @Return here, is not sent to the server and does not
                    // have to match anything. A procedure that ends without an explicit RETURN
                    // reports 0, which passes the check below.
                    sqlParReturn.Direction = ParameterDirection.ReturnValue;
                    // Any result sets the procedure produces are discarded, because only the
                    // parameters are read. An error raised on the server with severity above 10
                    // throws a SqlException here. In that case the return-code check is never
                    // reached, and the catch handles the error.
                    sqlCommand.ExecuteNonQuery();

                    // Only a positive return code counts as failure. Zero or a negative code falls
                    // through, and the output @Id is read. This path logs without showing a
                    // message box, unlike the catch block.
                    if (Convert.ToInt32(sqlParReturn.Value) > 0)
                    {                        
                        // The logged text holds neither the return code nor any value from the
                        // object, so the log alone shows only that an insert was refused.
                        MyLog.getLog().Error("Error");
                        // On this path seguimientopresupuesto.Id keeps whatever value it had
                        // before the call, because the assignment below is never reached.
                        return -1;
                    }

                    // The new key is written back into the caller's object as well as returned. If
                    // the procedure leaves @Id unset, its Value is DBNull, Convert.ToInt32 throws,
                    // and the catch below returns -1.
                    seguimientopresupuesto.Id = Convert.ToInt32(sqlParId.Value);

                    // Worked case: the procedure returns 0 and sets @Id to 57. The check passes
                    // because 0 is not greater than 0, the object's Id becomes 57, and 57 is
                    // returned. Callers tell success from failure by comparing against -1.
                    return seguimientopresupuesto.Id;
                 }
            }
            catch (Exception e)
            {
                // Only the exception's Message is logged. Its type, inner exception and stack
                // trace are not recorded.
                MyLog.getLog().Error( "Error:" + e.Message) ;
                // MessageBox.Show is modal, so the method does not return until the dialog is
                // dismissed.
                MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SeguimientoPresupuestoInsert");
                // The object is not changed on this path, because Id is assigned only after both
                // the return check and the conversion have succeeded.
                return -1;
            }
        } //fin Insert 

        /// <summary>
        /// Update a SeguimientoPresupuesto
        /// </summary>
        public static int SeguimientoPresupuestoUpDate(SeguimientoPresupuesto seguimientopresupuesto)
        {
            // Sends every column, with @Id as the key of the row to change. No output or return
            // parameter is read.
            try
            {
                // Each update takes its own connection and disposes it at the end of the block. A
                // failure anywhere inside, Open included, becomes -1 through the catch.
                using (SqlConnection sqlConnection = Configuracion.Connection)

                using (SqlCommand sqlCommand = new SqlCommand())

                {
                    sqlConnection.Open();

                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    // The update procedure receives the same inputs as the insert, plus @Id as an
                    // ordinary input, and nothing is read back from it.
                    sqlCommand.CommandText = "proc_SeguimientoPresupuestoUpdate";
                    sqlCommand.CommandTimeout = 90;

                    // This method does not check that the Id exists. ExistById is the separate
                    // check for that, and an Id that matches nothing still runs the procedure.
                    sqlCommand.Parameters.AddWithValue("@Id", seguimientopresupuesto.Id );
                    sqlCommand.Parameters.AddWithValue("@Carpeta", seguimientopresupuesto.Carpeta );
                    sqlCommand.Parameters.AddWithValue("@IdSeguimiento", seguimientopresupuesto.IdSeguimiento );
                    sqlCommand.Parameters.AddWithValue("@IdOperacion", seguimientopresupuesto.IdOperacion );
                    sqlCommand.Parameters.AddWithValue("@Despachante", seguimientopresupuesto.Despachante );
                    sqlCommand.Parameters.AddWithValue("@Cliente", seguimientopresupuesto.Cliente );
                    sqlCommand.Parameters.AddWithValue("@IdCliente", seguimientopresupuesto.IdCliente );
                    sqlCommand.Parameters.AddWithValue("@eMail", seguimientopresupuesto.eMail );
                    sqlCommand.Parameters.AddWithValue("@Cuit", seguimientopresupuesto.Cuit );
                    sqlCommand.Parameters.AddWithValue("@VendedorComprador", seguimientopresupuesto.VendedorComprador) ;
                    sqlCommand.Parameters.AddWithValue("@Mercaderia", seguimientopresupuesto.Mercaderia );
                    sqlCommand.Parameters.AddWithValue("@Descripcion", seguimientopresupuesto.Descripcion );
                    sqlCommand.Parameters.AddWithValue("@OrigenDestino", seguimientopresupuesto.OrigenDestino );
                    sqlCommand.Parameters.AddWithValue("@Aduana", seguimientopresupuesto.Aduana );
                    sqlCommand.Parameters.AddWithValue("@Contacto", seguimientopresupuesto.Contacto );
                    sqlCommand.Parameters.AddWithValue("@Telefono", seguimientopresupuesto.Telefono );
                    sqlCommand.Parameters.AddWithValue("@IdCondicionVenta", seguimientopresupuesto.IdCondicionVenta );
                    sqlCommand.Parameters.AddWithValue("@Costos", seguimientopresupuesto.Costos );
                    sqlCommand.Parameters.AddWithValue("@IdDivisasCostos", seguimientopresupuesto.IdDivisasCostos );
                    sqlCommand.Parameters.AddWithValue("@PaseDolarCostos", seguimientopresupuesto.PaseDolarCostos );
                    sqlCommand.Parameters.AddWithValue("@Seguro", seguimientopresupuesto.Seguro );
                    sqlCommand.Parameters.AddWithValue("@IdDivisasSeguro", seguimientopresupuesto.IdDivisasSeguro );
                    sqlCommand.Parameters.AddWithValue("@PaseDolarSeguro", seguimientopresupuesto.PaseDolarSeguro );
                    sqlCommand.Parameters.AddWithValue("@Flete", seguimientopresupuesto.Flete );
                    sqlCommand.Parameters.AddWithValue("@IdDivisaFlete", seguimientopresupuesto.IdDivisaFlete );
                    sqlCommand.Parameters.AddWithValue("@PaseDolarFlete", seguimientopresupuesto.PaseDolarFlete );
                    sqlCommand.Parameters.AddWithValue("@BaseImponible", seguimientopresupuesto.BaseImponible );
                    sqlCommand.Parameters.AddWithValue("@BaseIva", seguimientopresupuesto.BaseIva );
                    sqlCommand.Parameters.AddWithValue("@AjusteIncluir", seguimientopresupuesto.AjusteIncluir );
                    sqlCommand.Parameters.AddWithValue("@AjusteDeducir", seguimientopresupuesto.AjusteDeducir );
                    sqlCommand.Parameters.AddWithValue("@Via", seguimientopresupuesto.Via );
                    sqlCommand.Parameters.AddWithValue("@MedioTransporte", seguimientopresupuesto.MedioTransporte );
                    sqlCommand.Parameters.AddWithValue("@FechaArribo", seguimientopresupuesto.FechaArribo );
                    sqlCommand.Parameters.AddWithValue("@Giro", seguimientopresupuesto.Giro );
                    sqlCommand.Parameters.AddWithValue("@TipoDeCambio", seguimientopresupuesto.TipoDeCambio );
                    // Every property is sent, Estado and the creation stamps included. A caller
                    // that changed only one field should therefore pass an object that was first
                    // loaded in full, for example through SeguimientoPresupuestoSelectById.
                    // Otherwise the other columns receive whatever the object happens to hold.
                    sqlCommand.Parameters.AddWithValue("@Estado", seguimientopresupuesto.Estado );
                    sqlCommand.Parameters.AddWithValue("@FechaCreacion", seguimientopresupuesto.FechaCreacion );
                    sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", seguimientopresupuesto.UsuarioIdCreacion );
                    sqlCommand.Parameters.AddWithValue("@FechaModificado", seguimientopresupuesto.FechaModificado );
                    sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", seguimientopresupuesto.UsuarioIdModificacion );
                    sqlCommand.Parameters.AddWithValue("@GrupoId", seguimientopresupuesto.GrupoId );
                    sqlCommand.Parameters.AddWithValue("@VuestraReferencia", seguimientopresupuesto.VuestraReferencia );
                    sqlCommand.Parameters.AddWithValue("@DatosTransporte", seguimientopresupuesto.DatosTransporte );
                    sqlCommand.Parameters.AddWithValue("@ValoresGarantizados", seguimientopresupuesto.ValoresGarantizados );
                    sqlCommand.Parameters.AddWithValue("@CodigoEstablecimiento", seguimientopresupuesto.CodigoEstablecimiento );
                    sqlCommand.Parameters.AddWithValue("@IdServicio", seguimientopresupuesto.IdServicio );
                    sqlCommand.Parameters.AddWithValue("@IdSubRegimen", seguimientopresupuesto.IdSubRegimen );
                    sqlCommand.Parameters.AddWithValue("@TipoDeCambio2", seguimientopresupuesto.TipoDeCambio2 );
                    // Returns the row count from ExecuteNonQuery. That count is -1 when the server
                    // reports none, for example under SET NOCOUNT ON. The catch block also returns
                    // -1 on error, so -1 by itself does not separate the two cases.
                    return sqlCommand.ExecuteNonQuery() ;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error( "Error:" + e.Message) ;
                // The dialog caption names this method, which is how a user can tell an update
                // failure from an insert failure when both show the same server message.
                MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SeguimientoPresupuestoUpDate");
                return -1;
            }
        } // fin  Update	

        /// <summary>
        /// Returns a SeguimientoPresupuesto
        /// </summary>
        public static SeguimientoPresupuesto SelectFirstById(int id)
        {
            // Declared outside the try so the finally block can close it even when ExecuteReader
            // or Read throws.
            SqlDataReader dr = null;

            // The outer try only catches what escapes the inner catch and finally, which in
            // practice means a failure in dr.Close(). That path logs without a message box and
            // returns null.
            try
            {
                // The inner try handles query failures with a dialog. Its finally closes the
                // reader whether the lookup found a row, found none or failed.
                try
                {

                    // Stays null unless Read finds a row. That null is what the caller receives
                    // when no row matches.
                    SeguimientoPresupuesto seguimientopresupuesto = null; 

                    using (SqlConnection sqlConnection = Configuracion.Connection )

                    using (SqlCommand sqlCommand = new SqlCommand() )

                    {

                        // Open comes before ExecuteReader can run. If it throws, dr is still null,
                        // which the null check in the finally relies on.
                        sqlConnection.Open();

                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        // proc_SeguimientoPresupuestoLoadDynamically gets its full parameter list
                        // in every lookup in this class. Only the parameters that carry a filter
                        // differ; all others are sent as DBNull.Value.
                        sqlCommand.CommandText = "proc_SeguimientoPresupuestoLoadDynamically";
                        sqlCommand.CommandTimeout = 90;

                        // Only @Id carries a value here.
                        sqlCommand.Parameters.AddWithValue("@Id", id);
                        sqlCommand.Parameters.AddWithValue("@Carpeta", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdOperacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Despachante", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@eMail", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cuit", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Mercaderia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@OrigenDestino", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Aduana", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Contacto", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Telefono", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Costos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Seguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Flete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseImponible", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseIva", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Via", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@MedioTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaArribo", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Giro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Estado", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaModificado", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@GrupoId", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@DatosTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@ValoresGarantizados", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value );
                        // Because every parameter of the procedure is listed by name, the list
                        // must stay in step with the procedure. A parameter the procedure does not
                        // declare, or a required one left out, makes the call fail with a
                        // SqlException.
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio2", DBNull.Value );
                        
                        // While the reader is open, the connection is busy and cannot run another
                        // command unless multiple active result sets are enabled. The mapping
                        // below therefore reads from this reader only.
                        dr = sqlCommand.ExecuteReader();
					
                        // Only the first row is used, and any further rows are ignored. Null comes
                        // back both when there is no row and on error.
                        if (dr.Read() )
                        {
                            seguimientopresupuesto = new SeguimientoPresupuesto();

                            // loadSeguimientoPresupuesto reads the current row, so it is called
                            // only after Read() has returned true.
                            seguimientopresupuesto = loadSeguimientoPresupuesto(dr);

                        }
                    }

                    // This return runs after the using block has disposed the connection. The
                    // reader is closed afterwards in the finally block.
                    return seguimientopresupuesto;

                }
                catch (Exception e)
                {

                    MyLog.getLog().Error( "Error:" + e.Message) ;
                    // The same caption is used by SelectFirstByEstado and SelectFirstByGrupoId, so
                    // the dialog alone does not show which of the three lookups failed.
                    MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SelectFirstBySeguimientoPresupuesto");
                    return null;
                }
                finally
                {

                    // If the failure happened before ExecuteReader returned, for example at Open,
                    // dr is still null. The check keeps the finally from throwing
                    // NullReferenceException on top of the original error.
                    if ( dr != null )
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

        } //fin  SeguimientoPresupuestoSelectFirstBy(PrimaryKey)


        /// <summary>
        /// Returns a Collection with all SeguimientoPresupuesto
        /// </summary>
        public static List<SeguimientoPresupuesto> SelectById(int id)
        {
            // Same two-level try structure as SelectFirstById; only the handling of rows differs.
            SqlDataReader dr = null;

            try
            {
                try
                {
                    // This variable is reassigned on each pass of the loop. Because
                    // loadSeguimientoPresupuesto returns a new object each time, every list entry
                    // is a separate instance, not one object added repeatedly.
                    SeguimientoPresupuesto seguimientopresupuesto = null;

                    using (SqlConnection sqlConnection = Configuracion.Connection )

                    using (SqlCommand sqlCommand = new SqlCommand() )

                    {

                        // No list exists until Open succeeds, so a connection failure can only
                        // ever produce null from this method.
                        sqlConnection.Open();

                        // The list is created before the query. A result with no rows gives an
                        // empty list, while null means an error.
                        List<SeguimientoPresupuesto> list =
                            new List<SeguimientoPresupuesto>();

                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_SeguimientoPresupuestoLoadDynamically";
                        sqlCommand.CommandTimeout = 90;
                       
                        // @Id is the only filter even though a list is returned. When Id is the
                        // table's key, the list holds zero or one entry, and SelectFirstById gives
                        // the same row without the list.
                        sqlCommand.Parameters.AddWithValue("@Id", id);
                        sqlCommand.Parameters.AddWithValue("@Carpeta", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdOperacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Despachante", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@eMail", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cuit", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Mercaderia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@OrigenDestino", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Aduana", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Contacto", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Telefono", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Costos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Seguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Flete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseImponible", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseIva", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Via", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@MedioTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaArribo", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Giro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Estado", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaModificado", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@GrupoId", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@DatosTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@ValoresGarantizados", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio2", DBNull.Value );
                        // The 90-second timeout also bounds this call. When it expires, a
                        // SqlException is thrown and the method returns null.
                        dr = sqlCommand.ExecuteReader();
					
                        // Every row is mapped, and the list keeps the order in which the procedure
                        // returns the rows.
                        while (dr.Read() )
                        {
                            seguimientopresupuesto = new SeguimientoPresupuesto();

                            // loadSeguimientoPresupuesto reads the row the reader is on now.
                            // Calling it once per successful Read maps each row exactly once.
                            seguimientopresupuesto = loadSeguimientoPresupuesto(dr);
                            
                            list.Add(seguimientopresupuesto);
                        }

                        // The list is returned from inside the using block. The connection is
                        // disposed before the caller receives it, and the objects in it hold no
                        // link to the reader or the connection.
                        return list;
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error( "Error:" + e.Message) ;
                    // This caption is shared with SelectByEstado, SelectByGrupoId and both
                    // SelectBy overloads that map rows inline.
                    MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SelectBySeguimientoPresupuesto");
                    return null;
                }
                finally
                {
                    // Same null check as in SelectFirstById: a failure before ExecuteReader leaves
                    // dr null.
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Anything caught here has already passed the inner catch and finally. The caller
                // gets null, the same value as for an error inside the query.
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }

        } //fin  SeguimientoPresupuestoSelectBy(PrimaryKey)


		/// <summary>
        /// Returns a SeguimientoPresupuesto
        /// </summary>
        public static SeguimientoPresupuesto SelectFirstByEstado(int estado)
        {
            SqlDataReader dr = null;

            try
            {
                try
                {

                    // Stays null when no row has the given Estado.
                    SeguimientoPresupuesto seguimientopresupuesto = null; 

                    using (SqlConnection sqlConnection = Configuracion.Connection )

                    using (SqlCommand sqlCommand = new SqlCommand() )

                    {

                        sqlConnection.Open();

                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_SeguimientoPresupuestoLoadDynamically";
                        sqlCommand.CommandTimeout = 90;

                        // DBNull.Value sends SQL NULL explicitly. That differs from leaving a
                        // parameter out: a NULL argument replaces any default the procedure
                        // declares for that parameter.
                        sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Carpeta", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdOperacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Despachante", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@eMail", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cuit", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Mercaderia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@OrigenDestino", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Aduana", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Contacto", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Telefono", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Costos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Seguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Flete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseImponible", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseIva", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Via", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@MedioTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaArribo", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Giro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value );
                        // Only @Estado carries a value. The first-row rule is the same as in
                        // SelectFirstById.
                        sqlCommand.Parameters.AddWithValue("@Estado", estado );
                        sqlCommand.Parameters.AddWithValue("@FechaCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaModificado", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@GrupoId", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@DatosTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@ValoresGarantizados", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio2", DBNull.Value );
                        
                        dr = sqlCommand.ExecuteReader();
					
                        // Which row is read first depends on the order in which the procedure
                        // returns rows. When several rows share the same Estado and that order is
                        // not fixed, the chosen row can differ from one call to the next.
                        if (dr.Read() )
                        {
                            seguimientopresupuesto = new SeguimientoPresupuesto();

                            seguimientopresupuesto = loadSeguimientoPresupuesto(dr);

                        }
                    }

                    // This return runs after the using block has disposed the connection, and the
                    // finally then closes the reader.
                    return seguimientopresupuesto;

                }
                catch (Exception e)
                {

                    MyLog.getLog().Error( "Error:" + e.Message) ;
                    // The caption names SelectFirstBySeguimientoPresupuesto, the same text as the
                    // two other single-row lookups.
                    MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SelectFirstBySeguimientoPresupuesto");
                    return null;
                }
                finally
                {

                    // A failure before ExecuteReader leaves dr null, and the check skips Close in
                    // that case.
                    if ( dr != null )
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // A failure while closing the reader is logged but not shown, and null is
                // returned.
                return null;
            }

        } //fin  SeguimientoPresupuestoSelectFirstByEstado(int estado)


        /// <summary>
        /// Returns a Collection with all SeguimientoPresupuesto
        /// </summary>
        public static List<SeguimientoPresupuesto> SelectByEstado(int estado)
        {
            SqlDataReader dr = null;

            try
            {
                try
                {
                    // Reassigned on each pass of the loop below; every list entry is a separate
                    // object.
                    SeguimientoPresupuesto seguimientopresupuesto = null;

                    using (SqlConnection sqlConnection = Configuracion.Connection )

                    using (SqlCommand sqlCommand = new SqlCommand() )

                    {

                        sqlConnection.Open();

                        // Created only after Open has succeeded, so no list exists on a connection
                        // failure.
                        List<SeguimientoPresupuesto> list =
                            new List<SeguimientoPresupuesto>();

                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_SeguimientoPresupuestoLoadDynamically";
                        sqlCommand.CommandTimeout = 90;
                       
                        sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Carpeta", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdOperacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Despachante", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@eMail", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cuit", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Mercaderia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@OrigenDestino", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Aduana", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Contacto", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Telefono", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Costos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Seguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Flete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseImponible", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseIva", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Via", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@MedioTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaArribo", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Giro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value );
                        // Only @Estado carries a value. No rows gives an empty list, and an error
                        // gives null.
                        sqlCommand.Parameters.AddWithValue("@Estado", estado );
                        sqlCommand.Parameters.AddWithValue("@FechaCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaModificado", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@GrupoId", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@DatosTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@ValoresGarantizados", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio2", DBNull.Value );
                        // Rows come back in whatever order the procedure returns them. This method
                        // does no sorting.
                        dr = sqlCommand.ExecuteReader();
					
                        // Rows are added as they are read, so memory use grows with the number of
                        // rows that have this Estado.
                        while (dr.Read() )
                        {
                            seguimientopresupuesto = new SeguimientoPresupuesto();

                            seguimientopresupuesto = loadSeguimientoPresupuesto(dr);
                            
                            list.Add(seguimientopresupuesto);
                        }

                        // An Estado that matches nothing gives an empty list with Count 0, so
                        // callers test Count rather than null to detect no rows.
                        return list;
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error( "Error:" + e.Message) ;
                    // Shared caption with SelectById and the other list lookups.
                    MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SelectBySeguimientoPresupuesto");
                    return null;
                }
                finally
                {
                    // A failure before ExecuteReader leaves dr null, and the check skips Close in
                    // that case.
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while closing the reader gives null without a dialog.
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }

        } //fin  SeguimientoPresupuestoSelectByByEstado(int estado)

		/// <summary>
        /// bool
        /// </summary>
        public static bool ExistByEstado(int estado)
        {
            // Reports whether the filtered lookup returns at least one row. On any error both
            // catch blocks return true, so a query that failed looks the same to the caller as an
            // existing row.
            SqlDataReader dr = null;

            try
            {
                try
                {

                    // One connection per check. A caller that checks and then loads pays for two
                    // round trips on two connections.
                    using (SqlConnection sqlConnection = Configuracion.Connection )

                    using (SqlCommand sqlCommand = new SqlCommand() )

                    {

                        sqlConnection.Open();

                        List<SeguimientoPresupuesto> list =
                            new List<SeguimientoPresupuesto>();

                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        // The existence check runs the full filter procedure, so the server builds
                        // the whole matching result even though only the first row is tested.
                        sqlCommand.CommandText = "proc_SeguimientoPresupuestoLoadDynamically";
                        sqlCommand.CommandTimeout = 90;

                       
                        sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Carpeta", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdOperacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Despachante", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@eMail", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cuit", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Mercaderia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@OrigenDestino", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Aduana", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Contacto", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Telefono", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Costos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Seguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Flete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseImponible", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseIva", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Via", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@MedioTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaArribo", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Giro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Estado", estado );
                        sqlCommand.Parameters.AddWithValue("@FechaCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaModificado", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@GrupoId", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@DatosTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@ValoresGarantizados", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio2", DBNull.Value );
                        // The reader is only advanced once. Any further rows are left unread until
                        // the finally closes the reader.
                        dr = sqlCommand.ExecuteReader();
					
                        // Only whether a first row exists matters; no column is read.
                        if (dr.Read())
                        {
                            // Returning from inside the using block disposes the command and
                            // connection first; the finally closes the reader afterwards.
                            return true;
                        }

                        // false is reached only when the query ran to completion and returned no
                        // rows. A failure never gives false.
                        return false;
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error( "Error:" + e.Message) ;
                    // ExistByGrupoId and ExistBy use the same caption, so the dialog does not say
                    // which existence check failed.
                    MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->ExistBySeguimientoPresupuesto");
                    return true;
                }
                finally
                {
                    // A failure before ExecuteReader leaves dr null, so Close is skipped.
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

        } //fin  SeguimientoPresupuestoSelectByBoolEstado(int estado)

		/// <summary>
        /// Returns a SeguimientoPresupuesto
        /// </summary>
        public static SeguimientoPresupuesto SelectFirstByGrupoId(decimal grupoid)
        {
            SqlDataReader dr = null;

            try
            {
                try
                {

                    // Stays null when no row has the given GrupoId.
                    SeguimientoPresupuesto seguimientopresupuesto = null; 

                    using (SqlConnection sqlConnection = Configuracion.Connection )

                    using (SqlCommand sqlCommand = new SqlCommand() )

                    {

                        sqlConnection.Open();

                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        // Same filter procedure as the other lookups; only @GrupoId carries a
                        // value in this call.
                        sqlCommand.CommandText = "proc_SeguimientoPresupuestoLoadDynamically";
                        sqlCommand.CommandTimeout = 90;

                        sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Carpeta", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdOperacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Despachante", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@eMail", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cuit", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Mercaderia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@OrigenDestino", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Aduana", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Contacto", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Telefono", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Costos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Seguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Flete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseImponible", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseIva", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Via", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@MedioTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaArribo", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Giro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Estado", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaModificado", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value );
                        // GrupoId is a decimal. AddWithValue sends it as SqlDbType.Decimal, with
                        // precision and scale taken from the value.
                        sqlCommand.Parameters.AddWithValue("@GrupoId", grupoid );
                        sqlCommand.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@DatosTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@ValoresGarantizados", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio2", DBNull.Value );
                        
                        dr = sqlCommand.ExecuteReader();
					
                        // Matching on a decimal is numeric on the server. For example, 12m and
                        // 12.0m have different scales but compare equal, so either finds the same
                        // rows.
                        if (dr.Read() )
                        {
                            seguimientopresupuesto = new SeguimientoPresupuesto();

                            seguimientopresupuesto = loadSeguimientoPresupuesto(dr);

                        }
                    }

                    // Returned after the connection has been disposed; the reader is closed in the
                    // finally.
                    return seguimientopresupuesto;

                }
                catch (Exception e)
                {

                    MyLog.getLog().Error( "Error:" + e.Message) ;
                    // The caption is the same one used by SelectFirstById and SelectFirstByEstado.
                    MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SelectFirstBySeguimientoPresupuesto");
                    return null;
                }
                finally
                {

                    // A failure before ExecuteReader leaves dr null, and Close is skipped.
                    if ( dr != null )
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // A failure while closing gives null with only a log entry.
                return null;
            }

        } //fin  SelectBySeguimientoPresupuestoGrupoId(decimal grupoid))



        /// <summary>
        /// Returns a Collection with all SeguimientoPresupuesto
        /// </summary>
        public static List<SeguimientoPresupuesto> SelectByGrupoId(decimal grupoid)
        {
            SqlDataReader dr = null;

            try
            {
                try
                {
                    // Reassigned on each pass of the loop below; each entry is a separate object.
                    SeguimientoPresupuesto seguimientopresupuesto = null;

                    using (SqlConnection sqlConnection = Configuracion.Connection )

                    using (SqlCommand sqlCommand = new SqlCommand() )

                    {

                        sqlConnection.Open();

                        // Created after Open, so a connection failure never produces an empty list
                        // here.
                        List<SeguimientoPresupuesto> list =
                            new List<SeguimientoPresupuesto>();

                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_SeguimientoPresupuestoLoadDynamically";
                        sqlCommand.CommandTimeout = 90;
                       
                        sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Carpeta", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdOperacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Despachante", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@eMail", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cuit", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Mercaderia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@OrigenDestino", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Aduana", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Contacto", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Telefono", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Costos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Seguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Flete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseImponible", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseIva", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Via", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@MedioTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaArribo", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Giro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Estado", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaModificado", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value );
                        // Filters on @GrupoId alone and returns every matching row.
                        sqlCommand.Parameters.AddWithValue("@GrupoId", grupoid );
                        sqlCommand.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@DatosTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@ValoresGarantizados", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio2", DBNull.Value );
                        // The reader returns every row matching this GrupoId, in the procedure's
                        // order.
                        dr = sqlCommand.ExecuteReader();
					
                        while (dr.Read() )
                        {
                            seguimientopresupuesto = new SeguimientoPresupuesto();

                            seguimientopresupuesto = loadSeguimientoPresupuesto(dr);
                            
                            // Each mapped row is appended, so the list grows with the number of
                            // rows in the group.
                            list.Add(seguimientopresupuesto);

                        }

                        // An unknown GrupoId gives an empty list, not null.
                        return list;
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error( "Error:" + e.Message) ;
                    // Caption shared with the other list lookups.
                    MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SelectBySeguimientoPresupuesto");
                    return null;
                }
                finally
                {
                    // A failure before ExecuteReader leaves dr null, so Close is skipped.
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // A failure while closing gives null without a dialog.
                return null;
            }

        } //fin  SeguimientoPresupuestoSelectByByGRUPOID( decimal grupoid )

		/// <summary>
        /// bool
        /// </summary>
        public static bool ExistByGrupoId(decimal grupoid)
        {
            // Same contract as ExistByEstado, filtered on @GrupoId: it returns true on any error.
            SqlDataReader dr = null;

            try
            {
                try
                {

                    using (SqlConnection sqlConnection = Configuracion.Connection )

                    using (SqlCommand sqlCommand = new SqlCommand() )

                    {

                        // Open failures go to the inner catch, which returns true.
                        sqlConnection.Open();

                        List<SeguimientoPresupuesto> list =
                            new List<SeguimientoPresupuesto>();

                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_SeguimientoPresupuestoLoadDynamically";
                        sqlCommand.CommandTimeout = 90;

                       
                        sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Carpeta", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdOperacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Despachante", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@eMail", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cuit", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Mercaderia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@OrigenDestino", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Aduana", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Contacto", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Telefono", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Costos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Seguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Flete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseImponible", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseIva", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Via", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@MedioTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaArribo", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Giro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Estado", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaModificado", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value );
                        // GrupoId is the only filter with a value. The procedure still builds its
                        // whole result for the group, of which only the first row is tested.
                        sqlCommand.Parameters.AddWithValue("@GrupoId", grupoid );
                        sqlCommand.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@DatosTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@ValoresGarantizados", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio2", DBNull.Value );
                        // Only one Read is made below, so the result is decided by the first row
                        // alone.
                        dr = sqlCommand.ExecuteReader();
					
                        if (dr.Read())
                        {
                            // The using block disposes the connection before this value reaches
                            // the caller, and the finally then closes the reader.
                            return true;
                        }

                        // Reached only when the query completed and returned no rows.
                        return false;
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error( "Error:" + e.Message) ;
                    // Same caption as ExistByEstado and ExistBy.
                    MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->ExistBySeguimientoPresupuesto");
                    return true;
                }
                finally
                {
                    // A failure before ExecuteReader leaves dr null, so Close is skipped.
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

        } //fin  SeguimientoPresupuestoSelectByBoolGRUPOID(decimal grupoid)

		/// <summary>
        /// Returns a SeguimientoPresupuesto
        /// </summary>
        public static SeguimientoPresupuesto SelectFirstBy(int id, int estado, decimal grupoid)
        {
            // Unlike the single-filter lookups, this method has only one try level. An exception
            // thrown by dr.Close() in the finally block reaches the caller.
            SqlDataReader dr = null;

            try
            {

                // Stays null when no row matches all three filters.
                SeguimientoPresupuesto seguimientopresupuesto = null; 

                using (SqlConnection sqlConnection = Configuracion.Connection )

                using (SqlCommand sqlCommand = new SqlCommand() )

                {

                    // Open failures are handled by the single catch below, which returns null
                    // after the dialog.
                    sqlConnection.Open();

                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.CommandText = "proc_SeguimientoPresupuestoLoadDynamically";
                    sqlCommand.CommandTimeout = 90;

                    // All three arguments are sent as values and none is turned into DBNull, so
                    // passing 0 sends 0 for that filter.
                    sqlCommand.Parameters.AddWithValue("@Id", id );
                    sqlCommand.Parameters.AddWithValue("@Carpeta", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@IdOperacion", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Despachante", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Cliente", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@IdCliente", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@eMail", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Cuit", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@Mercaderia", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@OrigenDestino", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Aduana", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Contacto", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Telefono", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Costos", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Seguro", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Flete", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@BaseImponible", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@BaseIva", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Via", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@MedioTransporte", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@FechaArribo", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Giro", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value );
                    // @Estado is set from the argument alongside @Id and @GrupoId. Which rows
                    // match the combination is decided inside the procedure.
                    sqlCommand.Parameters.AddWithValue("@Estado", estado );
                    sqlCommand.Parameters.AddWithValue("@FechaCreacion", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@FechaModificado", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value );
                    // grupoid is sent as a decimal, as in the single-filter GrupoId lookups.
                    sqlCommand.Parameters.AddWithValue("@GrupoId", grupoid );
                    sqlCommand.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@DatosTransporte", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@ValoresGarantizados", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@TipoDeCambio2", DBNull.Value );
                    
                    dr = sqlCommand.ExecuteReader();
					
                    // Only the first row is read. With @Id among the filters, a second row would
                    // normally only appear if Id were not unique.
                    if (dr.Read() )
                    {
                        seguimientopresupuesto = new SeguimientoPresupuesto();

                        seguimientopresupuesto = loadSeguimientoPresupuesto(dr);

                    }
                }

                // Returned after the using block has disposed the connection; the finally then
                // closes the reader.
                return seguimientopresupuesto;

            }
            catch (Exception e)
            {

                MyLog.getLog().Error( "Error:" + e.Message) ;
                // This caption is specific to SelectFirstBy, so a dialog with it can only come
                // from this method.
                MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SelectFirstBy");
                return null;
            }
            finally
            {

                // A failure before ExecuteReader leaves dr null, so Close is skipped.
                if ( dr != null )
                {
                    dr.Close();
                }
            }

        } //fin  SeguimientoPresupuestoSelectFirstByIDESTADOGRUOPID(int id, int estado, decimal grupoid)


        /// <summary>
        /// Returns a Collection with all SeguimientoPresupuesto
        /// </summary>
        public static List<SeguimientoPresupuesto> SelectBy(int id, int estado, decimal grupoid)
        {
            // Single try level, as in SelectFirstBy. No rows gives an empty list, an error gives
            // null, and an exception from dr.Close() reaches the caller.
            SqlDataReader dr = null;

            try
            {
                // Reassigned for each row read below; every list entry is a separate object.
                SeguimientoPresupuesto seguimientopresupuesto = null;

                using (SqlConnection sqlConnection = Configuracion.Connection )

                using (SqlCommand sqlCommand = new SqlCommand() )

                {

                    sqlConnection.Open();

                    // Created after Open, so it exists only when the connection opened.
                    List<SeguimientoPresupuesto> list =
                        new List<SeguimientoPresupuesto>();

                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.CommandText = "proc_SeguimientoPresupuestoLoadDynamically";
                    sqlCommand.CommandTimeout = 90;
                   
                    // The three arguments are sent as values. The same argument pattern as
                    // SelectFirstBy gives the same matching rows, all of them here instead of only
                    // the first.
                    sqlCommand.Parameters.AddWithValue("@Id", id );
                    sqlCommand.Parameters.AddWithValue("@Carpeta", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@IdOperacion", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Despachante", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Cliente", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@IdCliente", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@eMail", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Cuit", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@Mercaderia", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@OrigenDestino", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Aduana", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Contacto", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Telefono", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Costos", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Seguro", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Flete", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@BaseImponible", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@BaseIva", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Via", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@MedioTransporte", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@FechaArribo", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Giro", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@Estado", estado );
                    sqlCommand.Parameters.AddWithValue("@FechaCreacion", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@FechaModificado", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@GrupoId", grupoid );
                    sqlCommand.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@DatosTransporte", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@ValoresGarantizados", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value );
                    sqlCommand.Parameters.AddWithValue("@TipoDeCambio2", DBNull.Value );
                    dr = sqlCommand.ExecuteReader();
					
                    // Every row the procedure returns is mapped, so with @Id set the list usually
                    // holds zero or one entry.
                    while (dr.Read() )
                    {
                        seguimientopresupuesto = new SeguimientoPresupuesto();

                        seguimientopresupuesto = loadSeguimientoPresupuesto(dr);
                        
                        list.Add(seguimientopresupuesto);
                    }

                    // No match gives an empty list; a caught error gives null.
                    return list;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error( "Error:" + e.Message) ;
                // This caption is specific to this overload.
                MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SelectBy");
                return null;
            }
            finally
            {
                // A failure before ExecuteReader leaves dr null, so Close is skipped.
                if (dr != null)
                {
                    dr.Close();
                }
            }

        } //fin  SeguimientoPresupuestoSelectByByIDESTADOGRUPOID(int id, int estado, decimal grupoid)

		/// <summary>
        /// bool
        /// </summary>
        public static bool ExistBy(int id, int estado, decimal grupoid)
        {
            // Three-filter form of the existence check. It also returns true on any error.
            SqlDataReader dr = null;

            try
            {
                try
                {

                    using (SqlConnection sqlConnection = Configuracion.Connection )

                    using (SqlCommand sqlCommand = new SqlCommand() )

                    {

                        // Open failures go to the inner catch, which returns true.
                        sqlConnection.Open();

                        List<SeguimientoPresupuesto> list =
                            new List<SeguimientoPresupuesto>();

                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_SeguimientoPresupuestoLoadDynamically";
                        sqlCommand.CommandTimeout = 90;

                       
                        // Same three filter values as SelectFirstBy and SelectBy, so a true result
                        // here means SelectFirstBy with the same arguments would find a row, if
                        // nothing changes in between.
                        sqlCommand.Parameters.AddWithValue("@Id", id );
                        sqlCommand.Parameters.AddWithValue("@Carpeta", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdOperacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Despachante", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@eMail", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cuit", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Mercaderia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@OrigenDestino", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Aduana", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Contacto", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Telefono", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Costos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Seguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Flete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseImponible", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseIva", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Via", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@MedioTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaArribo", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Giro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Estado", estado );
                        sqlCommand.Parameters.AddWithValue("@FechaCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaModificado", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@GrupoId", grupoid );
                        sqlCommand.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@DatosTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@ValoresGarantizados", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio2", DBNull.Value );
                        // The server builds the full result for the three filters, of which only
                        // the first row is tested.
                        dr = sqlCommand.ExecuteReader();
					
                        if (dr.Read())
                        {
                            // The using block disposes the connection before this value reaches
                            // the caller, and the finally then closes the reader.
                            return true;
                        }

                        // false means the query completed and found no row with these three
                        // values.
                        return false;
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error( "Error:" + e.Message) ;
                    // Same caption as the other two existence checks.
                    MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->ExistBySeguimientoPresupuesto");
                    return true;
                }
                finally
                {
                    // A failure before ExecuteReader leaves dr null, so Close is skipped.
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // A failure while closing also gives true.
                return true;
            }

        } //fin  SeguimientoPresupuestoSelectByByBoolIDESTADOGRUPOID(int id, int estado, decimal grupoid)

		/// <summary>
        /// Returns a Collection with all SeguimientoPresupuesto
        /// </summary>
        public static List<SeguimientoPresupuesto> SelectAll()
        {
            SqlDataReader dr = null;

            try
            {
                // Reassigned for each row; each entry is a separate object.
                SeguimientoPresupuesto seguimientopresupuesto = null;

                using (SqlConnection sqlConnection = Configuracion.Connection )

                using (SqlCommand sqlCommand = new SqlCommand() )

                {

                    // A connection failure here gives null through the single catch.
                    sqlConnection.Open();

                    List<SeguimientoPresupuesto> list =
                        new List<SeguimientoPresupuesto>();

                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    // No parameters are sent. Every row the procedure returns is mapped, so the
                    // list grows with the table.
                    sqlCommand.CommandText = "proc_SeguimientoPresupuestoLoadAll";
                    sqlCommand.CommandTimeout = 90;
                    
                    // With no filters, the 90-second timeout has to cover reading the whole table.
                    // A timeout throws SqlException and gives null.
                    dr = sqlCommand.ExecuteReader();
					
                    while (dr.Read() )
                    {
                        seguimientopresupuesto = new SeguimientoPresupuesto();

                        seguimientopresupuesto = loadSeguimientoPresupuesto(dr);
                        
                        // Rows are kept in the order the procedure returns them; nothing is sorted
                        // here.
                        list.Add(seguimientopresupuesto);
                    }

                    // An empty table gives an empty list, not null.
                    return list;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error( "Error:" + e.Message) ;
                // This caption is specific to SelectAll.
                MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SelectAll");
                return null;
            }
            finally
            {
                // A failure before ExecuteReader leaves dr null, so Close is skipped.
                if (dr != null)
                {
                    dr.Close();
                }
            }

        } //fin  SeguimientoPresupuestoSelectAll()

        /// <summary>
        /// Delete a SeguimientoPresupuesto
        /// </summary>
        public static int SeguimientoPresupuestoDeleteById(int id)
        {
            try
            {
                // The connection and the command are both disposed when the block ends, whether
                // the delete succeeds or throws.
                using ( SqlConnection sqlConnection = Configuracion.Connection )
                using ( SqlCommand sqlCommand = new SqlCommand() )

                {
                    sqlConnection.Open();

                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    // Only the key is sent; nothing else about the row is checked before the
                    // procedure runs.
                    sqlCommand.CommandText = "proc_SeguimientoPresupuestoDelete";
                    sqlCommand.CommandTimeout = 90;

                    // Same return rule as the update: the ExecuteNonQuery row count, with -1 also
                    // standing for an error.
                    sqlCommand.Parameters.AddWithValue("@Id", id );
                    // Worked case: deleting an existing id usually returns 1, and deleting an id
                    // that is not there returns 0. Both results require the server to report row
                    // counts. If the procedure is blocked by a constraint, SqlException goes to
                    // the catch and -1 is returned.
                    return sqlCommand.ExecuteNonQuery() ;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error( "Error:" + e.Message) ;
                // The caption names this method, so a delete failure can be told apart from the
                // other calls.
                MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SeguimientoPresupuestoDeleteById");
                return -1;
            }
        } // fin Delete

	        /// <summary>
        /// Returns a SeguimientoPresupuesto
        /// </summary>
        public static SeguimientoPresupuesto SeguimientoPresupuestoSelectById(int id)
        {
            // Uses proc_SeguimientoPresupuestoLoadByPrimaryKey with @Id only, unlike
            // SelectFirstById, which goes through LoadDynamically. Returns null both when the id
            // is not found and on error. An exception from dr.Close() reaches the caller.
            SqlDataReader dr = null;

            try
            {
                // A single try handles query errors. The finally is not itself guarded.
                using (SqlConnection sqlConnection = Configuracion.Connection )

                using (SqlCommand sqlCommand = new SqlCommand() )

                {

                    // An Open failure is caught below and gives null after the dialog.
                    sqlConnection.Open();

                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.CommandText = "proc_SeguimientoPresupuestoLoadByPrimaryKey";
                    sqlCommand.CommandTimeout = 90;

                    // @Id is the only parameter this procedure takes in this call.
                    sqlCommand.Parameters.AddWithValue("@Id", id );
                    
                    // At most the first row is used below.
                    dr = sqlCommand.ExecuteReader();
					
                    if (dr.Read() )
                    {
                        // The new instance is replaced at once by the one
                        // loadSeguimientoPresupuesto builds from the row.
                        SeguimientoPresupuesto seguimientopresupuesto = new SeguimientoPresupuesto();

                        seguimientopresupuesto = loadSeguimientoPresupuesto(dr);

                        // Returning here disposes the command and connection first; the finally
                        // then closes the reader.
                        return seguimientopresupuesto;

                    }

                    // Reached when the id matches no row. This null and the null from the catch
                    // look the same to the caller.
                    return null;
                }


            }
            catch (Exception e)
            {

                MyLog.getLog().Error( "Error:" + e.Message) ;
                // ExistById uses the same caption, so the dialog does not say which of the two
                // primary-key calls failed.
                MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SeguimientoPresupuesto");
                return null;
            }
            finally
            {

                // A failure before ExecuteReader leaves dr null, so Close is skipped.
                if ( dr != null )
                {
                    dr.Close();
                }
            }
        } // SeguimientoPresupuestoSelectByPrimaryKey(PrimaryKey)

		/// <summary>
        /// bool
        /// </summary>
        public static bool ExistById(int id)
        {
            // Uses the primary-key procedure. It returns true on error as well as when the row
            // exists.
            SqlDataReader dr = null;

            try
            {

                // One connection per check, disposed at the end of the block.
                using (SqlConnection sqlConnection = Configuracion.Connection )

                using (SqlCommand sqlCommand = new SqlCommand() )

                {

                    sqlConnection.Open();

                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    // Same primary-key procedure as SeguimientoPresupuestoSelectById, so both
                    // agree on whether an id exists at the moment each runs.
                    sqlCommand.CommandText = "proc_SeguimientoPresupuestoLoadByPrimaryKey";
                    sqlCommand.CommandTimeout = 90;

                    sqlCommand.Parameters.AddWithValue("@Id", id );
                    
                    // The result is decided by whether a first row arrives; no column is read.
                    dr = sqlCommand.ExecuteReader();
					
                    if (dr.Read())
                    {
                        // The using block disposes the connection before this value reaches the
                        // caller, and the finally then closes the reader.
                        return true;
                    }

                    // Reached only when the query completed and no row carries this id.
                    return false;

                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error( "Error:" + e.Message) ;
                // Same caption as SeguimientoPresupuestoSelectById.
                MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SeguimientoPresupuesto");
                return true;
            }
            finally
            {
                // A failure before ExecuteReader leaves dr null, so Close is skipped.
                if (dr != null)
                {
                    dr.Close();
                }
            }

        } // SeguimientoPresupuestoSelectBoolByPrimaryKey(PrimaryKey)

        /// <summary>
        /// Insert a carpeta row
        /// </summary>
        public static int SeguimientoPresupuestoInsert(HeaderCarpeta headerCarpeta)
        {
            // Inserts through the same procedure as the other insert, but from a HeaderCarpeta.
            // @Carpeta, @IdSeguimiento and @TipoDeCambio2 are not added to this call. The new key
            // comes back through the output @Id.
            try
            {
                // A separate connection from any the caller holds, so this insert does not share a
                // transaction with other calls.
                using (SqlConnection sqlConnection = Configuracion.Connection)

                using (SqlCommand sqlCommand = new SqlCommand())

                {

                    sqlConnection.Open();

                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    // Same procedure as the SeguimientoPresupuesto overload, so the return-code
                    // and output-key rules are the same.
                    sqlCommand.CommandText = "proc_SeguimientoPresupuestoInsert";
                    sqlCommand.CommandTimeout = 90;

                    // @Id is again an output only; any Id already set on headerCarpeta is not
                    // sent.
                    SqlParameter sqlParId = sqlCommand.Parameters.Add("@Id", SqlDbType.Int);
                    sqlParId.Direction = ParameterDirection.Output;
                    // The values below come straight from the header's properties. A null property
                    // is not supplied, so the procedure's default or its own handling applies.
                    sqlCommand.Parameters.AddWithValue("@IdOperacion", headerCarpeta.IdOperacion);
                    sqlCommand.Parameters.AddWithValue("@Despachante", headerCarpeta.Despachante);
                    sqlCommand.Parameters.AddWithValue("@IdCliente", headerCarpeta.IdCliente);
                    sqlCommand.Parameters.AddWithValue("@Cliente", headerCarpeta.Cliente);
                    sqlCommand.Parameters.AddWithValue("@eMail", headerCarpeta.eMail);
                    sqlCommand.Parameters.AddWithValue("@Cuit", headerCarpeta.Cuit);
                    sqlCommand.Parameters.AddWithValue("@VendedorComprador", headerCarpeta.VendedorComprador);
                    sqlCommand.Parameters.AddWithValue("@Mercaderia", headerCarpeta.Mercaderia);
                    sqlCommand.Parameters.AddWithValue("@Descripcion", headerCarpeta.Descripcion);
                    sqlCommand.Parameters.AddWithValue("@OrigenDestino", headerCarpeta.OrigenDestino);
                    sqlCommand.Parameters.AddWithValue("@Aduana", headerCarpeta.Aduana);
                    sqlCommand.Parameters.AddWithValue("@Contacto", headerCarpeta.Contacto);
                    sqlCommand.Parameters.AddWithValue("@Telefono", headerCarpeta.Telefono);
                    // IdCondicionVenta and the amount columns go in as SQL NULL. The currency ids
                    // and PaseDolar values still come from the header.
                    sqlCommand.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@Costos", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@IdDivisasCostos", headerCarpeta.IdDivisasCostos);
                    sqlCommand.Parameters.AddWithValue("@PaseDolarCostos", headerCarpeta.PaseDolarCostos);
                    sqlCommand.Parameters.AddWithValue("@Seguro", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@IdDivisasSeguro", headerCarpeta.IdDivisasSeguro);
                    sqlCommand.Parameters.AddWithValue("@PaseDolarSeguro", headerCarpeta.PaseDolarSeguro);
                    sqlCommand.Parameters.AddWithValue("@Flete", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@IdDivisaFlete", headerCarpeta.IdDivisaFlete);
                    sqlCommand.Parameters.AddWithValue("@PaseDolarFlete", headerCarpeta.PaseDolarFlete);
                    sqlCommand.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@BaseIva", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@Via", headerCarpeta.Via);
                    sqlCommand.Parameters.AddWithValue("@MedioTransporte", headerCarpeta.MedioTransporte);
                    // A FechaArribo below the range of SQL datetime would make the call fail on
                    // execution, ending in the catch with -1.
                    sqlCommand.Parameters.AddWithValue("@FechaArribo", headerCarpeta.FechaArribo);
                    sqlCommand.Parameters.AddWithValue("@Giro", headerCarpeta.Giro);
                    sqlCommand.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
                    // Estado comes from the header, so the new row starts in whatever state the
                    // caller gave the header.
                    sqlCommand.Parameters.AddWithValue("@Estado", headerCarpeta.Estado);
                    sqlCommand.Parameters.AddWithValue("@FechaCreacion", headerCarpeta.FechaCreacion);
                    sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", headerCarpeta.UsuarioIdCreacion);
                    sqlCommand.Parameters.AddWithValue("@FechaModificado", headerCarpeta.FechaModificado);
                    sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", headerCarpeta.UsuarioIdModificacion);
                    // GrupoId comes from the header, which ties the new row to the same group the
                    // header carries.
                    sqlCommand.Parameters.AddWithValue("@GrupoId", headerCarpeta.GrupoId);
                    sqlCommand.Parameters.AddWithValue("@VuestraReferencia", headerCarpeta.VuestraReferencia);
                    // The right-hand property is spelled DatosTranporte on HeaderCarpeta; it feeds
                    // @DatosTransporte.
                    sqlCommand.Parameters.AddWithValue("@DatosTransporte", headerCarpeta.DatosTranporte);
                    sqlCommand.Parameters.AddWithValue("@ValoresGarantizados", headerCarpeta.ValoresGarantizados);
                    sqlCommand.Parameters.AddWithValue("@CodigoEstablecimiento", headerCarpeta.CodigoEstablecimiento);
                    sqlCommand.Parameters.AddWithValue("@IdServicio", headerCarpeta.IdServicio);
                    sqlCommand.Parameters.AddWithValue("@IdSubRegimen", headerCarpeta.IdSubRegimen);

                    // Declared before execution, as a ReturnValue parameter must be; its name is
                    // not sent.
                    SqlParameter sqlParReturn = sqlCommand.Parameters.Add("@Return", SqlDbType.Int);
                    sqlParReturn.Direction = ParameterDirection.ReturnValue;
                    // A server error with severity above 10 throws here, and the catch returns -1
                    // after the dialog.
                    sqlCommand.ExecuteNonQuery();

                    // Same rule as the other insert: only a positive return code is treated as
                    // failure.
                    if (Convert.ToInt32(sqlParReturn.Value) > 0)
                    {
                        // Logged without a dialog and without the return code.
                        MyLog.getLog().Error("Error");
                        // headerCarpeta.Id keeps its old value on this path.
                        return -1;
                    }

                    // The new key is stored in headerCarpeta.Id as well as returned.
                    headerCarpeta.Id = Convert.ToInt32(sqlParId.Value);

                    // Worked case: a return code of 0 with @Id set to 58 leaves headerCarpeta.Id
                    // at 58 and returns 58.
                    return headerCarpeta.Id;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                // The caption reads PresupuestoDA->PresupuestoInsert, which is the text a user
                // sees for a failure in this method.
                MessageBox.Show(e.Message, "PresupuestoDA->PresupuestoInsert");
                // headerCarpeta is left unchanged when this path is taken.
                return -1;
            }
        } //fin Insert 
        /// <summary>
        /// Returns a Collection with all SeguimientoPresupuesto
        /// </summary>
        public static List<SeguimientoPresupuesto> SelectBy(int estado, decimal grupoid)
        {
            // Maps each row inline instead of through loadSeguimientoPresupuesto. A column missing
            // from the result throws inside the loop and ends in the catch, which returns null.
            SqlDataReader dr = null;

            try
            {
                // The inner try reports query and mapping errors in a dialog, and the outer one
                // only logs.
                try
                {

                    using (SqlConnection sqlConnection = Configuracion.Connection )

                    using (SqlCommand sqlCommand = new SqlCommand() )

                    {

                        // An Open failure goes to the inner catch and gives null.
                        sqlConnection.Open();

                        List<SeguimientoPresupuesto> list =
                            new List<SeguimientoPresupuesto>();

                        // Declared without a value. Each pass of the loop assigns a new instance
                        // before any use.
                        SeguimientoPresupuesto seguimientopresupuesto;

                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_SeguimientoPresupuestoLoadDynamically";
                        sqlCommand.CommandTimeout = 90;
                       
                        sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Carpeta", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@IdSeguimiento", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Despachante", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Cliente", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@IdCliente", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@eMail", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Cuit", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Mercaderia", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@OrigenDestino", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Aduana", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Contacto", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Telefono", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Costos", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Seguro", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Flete", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@BaseImponible", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@BaseIva", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Via", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@MedioTransporte", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@FechaArribo", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Giro", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value);
                        // Estado and GrupoId are the two filters with values; all other listed
                        // parameters are sent as SQL NULL.
                        sqlCommand.Parameters.AddWithValue("@Estado", estado);
                        sqlCommand.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@FechaModificado", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@GrupoId", grupoid);
                        sqlCommand.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("DatosTransporte", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@ValoresGarantizados", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value);
                        // Rows are read and mapped one at a time while the reader stays open.
                        dr = sqlCommand.ExecuteReader();

                        while (dr.Read())
                        {
                            // A fresh object per row; its properties keep their constructor values
                            // for any column that is DBNull.
                            seguimientopresupuesto = new SeguimientoPresupuesto();

                            // Each column is looked up by name twice, once for the DBNull test and
                            // once for the conversion. SqlDataReader matches the name
                            // case-sensitively first and then case-insensitively.
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                seguimientopresupuesto.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["Carpeta"]))
                            {
                                seguimientopresupuesto.Carpeta = dr["Carpeta"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["IdSeguimiento"]))
                            {
                                seguimientopresupuesto.IdSeguimiento = Convert.ToInt32(dr["IdSeguimiento"]);
                            }
                            if (!Convert.IsDBNull(dr["IdOperacion"]))
                            {
                                seguimientopresupuesto.IdOperacion = Convert.ToInt32(dr["IdOperacion"]);
                            }
                            if (!Convert.IsDBNull(dr["Despachante"]))
                            {
                                seguimientopresupuesto.Despachante = dr["Despachante"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Cliente"]))
                            {
                                seguimientopresupuesto.Cliente = dr["Cliente"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["IdCliente"]))
                            {
                                seguimientopresupuesto.IdCliente = Convert.ToInt32(dr["IdCliente"]);
                            }
                            if (!Convert.IsDBNull(dr["eMail"]))
                            {
                                seguimientopresupuesto.eMail = dr["eMail"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Cuit"]))
                            {
                                seguimientopresupuesto.Cuit = dr["Cuit"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["VendedorComprador"]))
                            {
                                seguimientopresupuesto.VendedorComprador = dr["VendedorComprador"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Mercaderia"]))
                            {
                                seguimientopresupuesto.Mercaderia = dr["Mercaderia"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Descripcion"]))
                            {
                                seguimientopresupuesto.Descripcion = dr["Descripcion"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["OrigenDestino"]))
                            {
                                seguimientopresupuesto.OrigenDestino = dr["OrigenDestino"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Aduana"]))
                            {
                                seguimientopresupuesto.Aduana = dr["Aduana"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Contacto"]))
                            {
                                seguimientopresupuesto.Contacto = dr["Contacto"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Telefono"]))
                            {
                                seguimientopresupuesto.Telefono = dr["Telefono"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["IdCondicionVenta"]))
                            {
                                seguimientopresupuesto.IdCondicionVenta = Convert.ToInt32(dr["IdCondicionVenta"]);
                            }
                            if (!Convert.IsDBNull(dr["Costos"]))
                            {
                                // Convert.ToDecimal accepts any numeric column type. A string
                                // column would be parsed with the current culture's format.
                                seguimientopresupuesto.Costos = Convert.ToDecimal(dr["Costos"]);
                            }
                            if (!Convert.IsDBNull(dr["IdDivisasCostos"]))
                            {
                                seguimientopresupuesto.IdDivisasCostos = dr["IdDivisasCostos"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["PaseDolarCostos"]))
                            {
                                seguimientopresupuesto.PaseDolarCostos = Convert.ToDecimal(dr["PaseDolarCostos"]);
                            }
                            if (!Convert.IsDBNull(dr["Seguro"]))
                            {
                                seguimientopresupuesto.Seguro = Convert.ToDecimal(dr["Seguro"]);
                            }
                            if (!Convert.IsDBNull(dr["IdDivisasSeguro"]))
                            {
                                seguimientopresupuesto.IdDivisasSeguro = dr["IdDivisasSeguro"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["PaseDolarSeguro"]))
                            {
                                seguimientopresupuesto.PaseDolarSeguro = Convert.ToDecimal(dr["PaseDolarSeguro"]);
                            }
                            if (!Convert.IsDBNull(dr["Flete"]))
                            {
                                seguimientopresupuesto.Flete = Convert.ToDecimal(dr["Flete"]);
                            }
                            if (!Convert.IsDBNull(dr["IdDivisaFlete"]))
                            {
                                seguimientopresupuesto.IdDivisaFlete = dr["IdDivisaFlete"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["PaseDolarFlete"]))
                            {
                                seguimientopresupuesto.PaseDolarFlete = Convert.ToDecimal(dr["PaseDolarFlete"]);
                            }
                            if (!Convert.IsDBNull(dr["BaseImponible"]))
                            {
                                seguimientopresupuesto.BaseImponible = Convert.ToDecimal(dr["BaseImponible"]);
                            }
                            if (!Convert.IsDBNull(dr["BaseIva"]))
                            {
                                seguimientopresupuesto.BaseIva = Convert.ToDecimal(dr["BaseIva"]);
                            }
                            if (!Convert.IsDBNull(dr["AjusteIncluir"]))
                            {
                                seguimientopresupuesto.AjusteIncluir = Convert.ToDecimal(dr["AjusteIncluir"]);
                            }
                            if (!Convert.IsDBNull(dr["AjusteDeducir"]))
                            {
                                seguimientopresupuesto.AjusteDeducir = Convert.ToDecimal(dr["AjusteDeducir"]);
                            }
                            if (!Convert.IsDBNull(dr["Via"]))
                            {
                                seguimientopresupuesto.Via = dr["Via"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["MedioTransporte"]))
                            {
                                seguimientopresupuesto.MedioTransporte = dr["MedioTransporte"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["FechaArribo"]))
                            {
                                // The converted DateTime is assigned directly; C# converts it
                                // implicitly to the nullable property type.
                                seguimientopresupuesto.FechaArribo = Convert.ToDateTime(dr["FechaArribo"]);
                            }
                            if (!Convert.IsDBNull(dr["Giro"]))
                            {
                                seguimientopresupuesto.Giro = dr["Giro"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["TipoDeCambio"]))
                            {
                                seguimientopresupuesto.TipoDeCambio = Convert.ToDecimal(dr["TipoDeCambio"]);
                            }
                            if (!Convert.IsDBNull(dr["Estado"]))
                            {
                                seguimientopresupuesto.Estado = Convert.ToInt32(dr["Estado"]);
                            }
                            if (!Convert.IsDBNull(dr["FechaCreacion"]))
                            {
                                seguimientopresupuesto.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
                            }
                            if (!Convert.IsDBNull(dr["UsuarioIdCreacion"]))
                            {
                                // The user ids are read as decimals, matching how they are sent
                                // back on insert and update.
                                seguimientopresupuesto.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
                            }
                            if (!Convert.IsDBNull(dr["FechaModificado"]))
                            {
                                seguimientopresupuesto.FechaModificado = Convert.ToDateTime(dr["FechaModificado"]);
                            }
                            if (!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
                            {
                                seguimientopresupuesto.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
                            }
                            if (!Convert.IsDBNull(dr["GrupoId"]))
                            {
                                seguimientopresupuesto.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
                            }
                            if (!Convert.IsDBNull(dr["VuestraReferencia"]))
                            {
                                seguimientopresupuesto.VuestraReferencia = dr["VuestraReferencia"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["DatosTransporte"]))
                            {
                                seguimientopresupuesto.DatosTransporte = dr["DatosTransporte"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["ValoresGarantizados"]))
                            {
                                // If this column has a fractional numeric type, Convert.ToInt32
                                // rounds to the nearest even integer on ties. For example, 2.5
                                // becomes 2 and 3.5 becomes 4. A value outside the int range
                                // throws OverflowException and ends in the catch.
                                seguimientopresupuesto.ValoresGarantizados = Convert.ToInt32(dr["ValoresGarantizados"]);
                            }
                            if (!Convert.IsDBNull(dr["CodigoEstablecimiento"]))
                            {
                                seguimientopresupuesto.CodigoEstablecimiento = Convert.ToInt32(dr["CodigoEstablecimiento"]);
                            }
                            if (!Convert.IsDBNull(dr["IdServicio"]))
                            {
                                seguimientopresupuesto.IdServicio = Convert.ToInt32(dr["IdServicio"]);
                            }
                            if (!Convert.IsDBNull(dr["IdSubRegimen"]))
                            {
                                seguimientopresupuesto.IdSubRegimen = dr["IdSubRegimen"].ToString();
                            }                        
                            if (!Convert.IsDBNull(dr["TipoDeCambio2"]))
                            {
                                seguimientopresupuesto.TipoDeCambio2 = Convert.ToDecimal(dr["TipoDeCambio2"]);
                            }
                            // The object is added only after every column has been copied. A
                            // conversion failure part way through leaves no half-filled entry in
                            // the list, because the catch returns null.
                            list.Add(seguimientopresupuesto);
                        }

                        // No match gives an empty list; any caught error gives null.
                        return list;
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error:" + e.Message);
                    MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SelectBySeguimientoPresupuesto");
                    return null;
                }
                finally
                {
                    // A failure before ExecuteReader leaves dr null, so Close is skipped.
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // A failure while closing the reader gives null with only a log entry.
                return null;
            }

        } //fin  SelectBy(int estado, decimal grupoid)
        /// <summary>
        /// Returns a Collection with all SeguimientoPresupuesto
        /// </summary>
        public static List<SeguimientoPresupuesto> SelectBy(int estado, decimal grupoid,int idSeguimiento)
        {
            SqlDataReader dr = null;

            try
            {
                // The inner try reports query and mapping errors in a dialog; the outer try only
                // logs.
                try
                {

                    using (SqlConnection sqlConnection = Configuracion.Connection )

                    using (SqlCommand sqlCommand = new SqlCommand() )

                    {

                        // An Open failure goes to the inner catch and gives null.
                        sqlConnection.Open();

                        List<SeguimientoPresupuesto> list =
                            new List<SeguimientoPresupuesto>();

                        // Declared without a value and assigned a new instance on each pass of the
                        // loop.
                        SeguimientoPresupuesto seguimientopresupuesto;

                        sqlCommand.Connection = sqlConnection;
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = "proc_SeguimientoPresupuestoLoadDynamically";
                        sqlCommand.CommandTimeout = 90;
                       
                        sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Carpeta", DBNull.Value );
                        // @IdSeguimiento is sent together with @Estado and @GrupoId, so a row must
                        // match all three values.
                        sqlCommand.Parameters.AddWithValue("@IdSeguimiento", idSeguimiento);
                        sqlCommand.Parameters.AddWithValue("@IdOperacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Despachante", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCliente", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@eMail", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Cuit", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@VendedorComprador", DBNull.Value);
                        sqlCommand.Parameters.AddWithValue("@Mercaderia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@OrigenDestino", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Aduana", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Contacto", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Telefono", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdCondicionVenta", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Costos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarCostos", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Seguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisasSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarSeguro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Flete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdDivisaFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@PaseDolarFlete", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseImponible", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@BaseIva", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteIncluir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@AjusteDeducir", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Via", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@MedioTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaArribo", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@Giro", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio", DBNull.Value );
                        // Estado is one of the three filter values, together with GrupoId and
                        // IdSeguimiento.
                        sqlCommand.Parameters.AddWithValue("@Estado", estado );
                        sqlCommand.Parameters.AddWithValue("@FechaCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@FechaModificado", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@GrupoId", grupoid );
                        sqlCommand.Parameters.AddWithValue("@VuestraReferencia", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@DatosTransporte", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@ValoresGarantizados", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@CodigoEstablecimiento", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdServicio", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@IdSubRegimen", DBNull.Value );
                        sqlCommand.Parameters.AddWithValue("@TipoDeCambio2", DBNull.Value );
                        // All matching rows are returned, in the procedure's order.
                        dr = sqlCommand.ExecuteReader();
					
                        while (dr.Read() )
                        {
                            // Each row gets its own object. Columns that are DBNull leave the
                            // constructor's value in place.
                            seguimientopresupuesto = new SeguimientoPresupuesto();

                            // This inline mapping reads the same columns as
                            // loadSeguimientoPresupuesto, so a column change has to be made in
                            // both places.
                            if (!Convert.IsDBNull(dr["Id"]))
                            {
                                seguimientopresupuesto.Id = Convert.ToInt32(dr["Id"]);
                            }
                            if (!Convert.IsDBNull(dr["Carpeta"]))
                            {
                                seguimientopresupuesto.Carpeta = dr["Carpeta"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["IdSeguimiento"]))
                            {
                                seguimientopresupuesto.IdSeguimiento = Convert.ToInt32(dr["IdSeguimiento"]);
                            }
                            if (!Convert.IsDBNull(dr["IdOperacion"]))
                            {
                                seguimientopresupuesto.IdOperacion = Convert.ToInt32(dr["IdOperacion"]);
                            }
                            if (!Convert.IsDBNull(dr["Despachante"]))
                            {
                                seguimientopresupuesto.Despachante = dr["Despachante"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Cliente"]))
                            {
                                seguimientopresupuesto.Cliente = dr["Cliente"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["IdCliente"]))
                            {
                                seguimientopresupuesto.IdCliente = Convert.ToInt32(dr["IdCliente"]);
                            }
                            if (!Convert.IsDBNull(dr["eMail"]))
                            {
                                seguimientopresupuesto.eMail = dr["eMail"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Cuit"]))
                            {
                                seguimientopresupuesto.Cuit = dr["Cuit"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["VendedorComprador"]))
                            {
                                seguimientopresupuesto.VendedorComprador = dr["VendedorComprador"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Mercaderia"]))
                            {
                                seguimientopresupuesto.Mercaderia = dr["Mercaderia"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Descripcion"]))
                            {
                                seguimientopresupuesto.Descripcion = dr["Descripcion"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["OrigenDestino"]))
                            {
                                seguimientopresupuesto.OrigenDestino = dr["OrigenDestino"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Aduana"]))
                            {
                                seguimientopresupuesto.Aduana = dr["Aduana"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Contacto"]))
                            {
                                seguimientopresupuesto.Contacto = dr["Contacto"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["Telefono"]))
                            {
                                seguimientopresupuesto.Telefono = dr["Telefono"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["IdCondicionVenta"]))
                            {
                                seguimientopresupuesto.IdCondicionVenta = Convert.ToInt32(dr["IdCondicionVenta"]);
                            }
                            if (!Convert.IsDBNull(dr["Costos"]))
                            {
                                // Amounts are converted with Convert.ToDecimal, as in
                                // loadSeguimientoPresupuesto.
                                seguimientopresupuesto.Costos = Convert.ToDecimal(dr["Costos"]);
                            }
                            if (!Convert.IsDBNull(dr["IdDivisasCostos"]))
                            {
                                seguimientopresupuesto.IdDivisasCostos = dr["IdDivisasCostos"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["PaseDolarCostos"]))
                            {
                                seguimientopresupuesto.PaseDolarCostos = Convert.ToDecimal(dr["PaseDolarCostos"]);
                            }
                            if (!Convert.IsDBNull(dr["Seguro"]))
                            {
                                seguimientopresupuesto.Seguro = Convert.ToDecimal(dr["Seguro"]);
                            }
                            if (!Convert.IsDBNull(dr["IdDivisasSeguro"]))
                            {
                                seguimientopresupuesto.IdDivisasSeguro = dr["IdDivisasSeguro"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["PaseDolarSeguro"]))
                            {
                                seguimientopresupuesto.PaseDolarSeguro = Convert.ToDecimal(dr["PaseDolarSeguro"]);
                            }
                            if (!Convert.IsDBNull(dr["Flete"]))
                            {
                                seguimientopresupuesto.Flete = Convert.ToDecimal(dr["Flete"]);
                            }
                            if (!Convert.IsDBNull(dr["IdDivisaFlete"]))
                            {
                                seguimientopresupuesto.IdDivisaFlete = dr["IdDivisaFlete"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["PaseDolarFlete"]))
                            {
                                seguimientopresupuesto.PaseDolarFlete = Convert.ToDecimal(dr["PaseDolarFlete"]);
                            }
                            if (!Convert.IsDBNull(dr["BaseImponible"]))
                            {
                                seguimientopresupuesto.BaseImponible = Convert.ToDecimal(dr["BaseImponible"]);
                            }
                            if (!Convert.IsDBNull(dr["BaseIva"]))
                            {
                                seguimientopresupuesto.BaseIva = Convert.ToDecimal(dr["BaseIva"]);
                            }
                            if (!Convert.IsDBNull(dr["AjusteIncluir"]))
                            {
                                seguimientopresupuesto.AjusteIncluir = Convert.ToDecimal(dr["AjusteIncluir"]);
                            }
                            if (!Convert.IsDBNull(dr["AjusteDeducir"]))
                            {
                                seguimientopresupuesto.AjusteDeducir = Convert.ToDecimal(dr["AjusteDeducir"]);
                            }
                            if (!Convert.IsDBNull(dr["Via"]))
                            {
                                seguimientopresupuesto.Via = dr["Via"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["MedioTransporte"]))
                            {
                                seguimientopresupuesto.MedioTransporte = dr["MedioTransporte"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["FechaArribo"]))
                            {
                                // The DateTime is assigned directly; C# converts it implicitly to
                                // the nullable property.
                                seguimientopresupuesto.FechaArribo = Convert.ToDateTime(dr["FechaArribo"]);
                            }
                            if (!Convert.IsDBNull(dr["Giro"]))
                            {
                                seguimientopresupuesto.Giro = dr["Giro"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["TipoDeCambio"]))
                            {
                                seguimientopresupuesto.TipoDeCambio = Convert.ToDecimal(dr["TipoDeCambio"]);
                            }
                            if (!Convert.IsDBNull(dr["Estado"]))
                            {
                                seguimientopresupuesto.Estado = Convert.ToInt32(dr["Estado"]);
                            }
                            if (!Convert.IsDBNull(dr["FechaCreacion"]))
                            {
                                seguimientopresupuesto.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
                            }
                            if (!Convert.IsDBNull(dr["UsuarioIdCreacion"]))
                            {
                                seguimientopresupuesto.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
                            }
                            if (!Convert.IsDBNull(dr["FechaModificado"]))
                            {
                                seguimientopresupuesto.FechaModificado = Convert.ToDateTime(dr["FechaModificado"]);
                            }
                            if (!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
                            {
                                seguimientopresupuesto.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
                            }
                            if (!Convert.IsDBNull(dr["GrupoId"]))
                            {
                                // GrupoId is read as a decimal, the same type the filter argument
                                // has.
                                seguimientopresupuesto.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
                            }
                            if (!Convert.IsDBNull(dr["VuestraReferencia"]))
                            {
                                seguimientopresupuesto.VuestraReferencia = dr["VuestraReferencia"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["DatosTransporte"]))
                            {
                                seguimientopresupuesto.DatosTransporte = dr["DatosTransporte"].ToString();
                            }
                            if (!Convert.IsDBNull(dr["ValoresGarantizados"]))
                            {
                                seguimientopresupuesto.ValoresGarantizados = Convert.ToInt32(dr["ValoresGarantizados"]);
                            }
                            if (!Convert.IsDBNull(dr["CodigoEstablecimiento"]))
                            {
                                seguimientopresupuesto.CodigoEstablecimiento = Convert.ToInt32(dr["CodigoEstablecimiento"]);
                            }
                            if (!Convert.IsDBNull(dr["IdServicio"]))
                            {
                                seguimientopresupuesto.IdServicio = Convert.ToInt32(dr["IdServicio"]);
                            }
                            if (!Convert.IsDBNull(dr["IdSubRegimen"]))
                            {
                                seguimientopresupuesto.IdSubRegimen = dr["IdSubRegimen"].ToString();
                            }                        
                            if (!Convert.IsDBNull(dr["TipoDeCambio2"]))
                            {
                                seguimientopresupuesto.TipoDeCambio2 = Convert.ToDecimal(dr["TipoDeCambio2"]);
                            }
                            // The entry is added only after all columns were copied. A failed
                            // conversion returns null for the whole call, not a shorter list.
                            list.Add(seguimientopresupuesto);
                        }

                        // No matching row gives an empty list.
                        return list;
                    }
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error( "Error:" + e.Message) ;
                    MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SelectBySeguimientoPresupuesto");
                    return null;
                }
                finally
                {
                    // A failure before ExecuteReader leaves dr null, so Close is skipped.
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // A failure while closing gives null without a dialog.
                return null;
            }

        } //fin  SelectBy(int estado, decimal grupoid, int idSeguimiento)

        //CodigoStart step2
        public static List<SeguimientoPresupuesto> SelectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Builds a one-row table in memory from the arguments, with no database access and no
        /// calculation. For example, (12, 1500.00m, 80.00m, 2000.00m) gives one row with
        /// IdPresupuesto 12 and those three amounts unchanged. Errors are only logged, and null is
        /// returned.
        /// </summary>
        public static System.Data.DataTable getDTPresupuestTotales(int Id, decimal subTotalPesos, decimal subTotalDolares, decimal totalPesos)
        {
            try
            {
                // A new table on each call; the caller owns it and nothing else holds a reference.
                System.Data.DataTable dtTotales = new System.Data.DataTable();
                System.Data.DataRow dr = null;
                // These column names and types are the table's whole schema. Anything that reads
                // the row by name depends on these strings.
                dtTotales.Columns.Add("IdPresupuesto", typeof(Int32));
                dtTotales.Columns.Add("SubTotalPesos", typeof(Decimal));
                dtTotales.Columns.Add("SubTotalDolares", typeof(Decimal));
                dtTotales.Columns.Add("TotalPesos", typeof(Decimal));
                // NewRow returns a row with the table's four columns, not yet part of Rows. It
                // joins the table only at Rows.Add.
                dr = dtTotales.NewRow();
                // Id goes into an Int32 column, so it is stored unchanged.
                dr["IdPresupuesto"] = Id;
                dr["SubTotalPesos"] = subTotalPesos;
                dr["SubTotalDolares"] = subTotalDolares;
                dr["TotalPesos"] = totalPesos;
                // After this call the table holds exactly one row.
                dtTotales.Rows.Add(dr);
                return dtTotales;
            }
            catch(Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                // Null is returned without a dialog, unlike the database methods in this class.
                return null;
            }
        }

        /// <summary>
        /// Returns the concept lines for one budget id as a new DataTable filled from
        /// proc_SeguimientoPresuConceptosLoadDynamically. An unknown id gives an empty table, and
        /// an error gives null after a dialog.
        /// </summary>
        public static System.Data.DataTable getDTPresupuestoConceptos(int IdPresupuesto)
        {
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)

                using (SqlCommand sqlCommand = new SqlCommand())

                {
                    System.Data.DataTable dt = new System.Data.DataTable();
                    System.Data.SqlClient.SqlDataAdapter adaptador = new System.Data.SqlClient.SqlDataAdapter();
                    // Opened here so the Fill below runs on an open connection.
                    sqlConnection.Open();

                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.CommandText = "proc_SeguimientoPresuConceptosLoadDynamically";
                    sqlCommand.CommandTimeout = 90;

                    sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                    // @IdPresupuesto is the only filter with a value; the other listed parameters
                    // are sent as SQL NULL.
                    sqlCommand.Parameters.AddWithValue("@IdPresupuesto", IdPresupuesto);
                    sqlCommand.Parameters.AddWithValue("@Conceptos", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@ValorP", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@ValorD", DBNull.Value);
                    // Fill on a connection that is already open leaves it open; the using block
                    // closes it.
                    adaptador = new SqlDataAdapter(sqlCommand);
                    // Fill creates the table's columns from the result's schema, because dt starts
                    // empty. It then adds one DataRow per result row and reads only the first
                    // result set.
                    adaptador.Fill(dt);
                    // The table is returned from inside the using block, after which the
                    // connection is disposed. The table holds no link to it.
                    return dt;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                // The caption reads SetPresupuestoConceptos; SetPresupuestoConceptos shows the
                // same text.
                MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SetPresupuestoConceptos");
                return null;
            }

        }
        /// <summary>
        /// Fills ds under the table name "PresupuestoConceptos" and creates the table on the first
        /// fill. Fill appends rows, so calling this twice on the same DataSet without a primary key
        /// duplicates them. Errors are logged and shown, and ds is left without these rows.
        /// </summary>
        private static void SetPresupuestoConceptos(int IdPresupuesto, DataSet ds)
        {
            try
            {
                // The helper takes its own connection, separate from the one held by
                // getDataSetPresupuestoPrinter.
                using (SqlConnection sqlConnection = Configuracion.Connection)

                using (SqlCommand sqlCommand = new SqlCommand())

                {
                    sqlConnection.Open();
                    
                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    // Same procedure and filters as getDTPresupuestoConceptos, but the rows go
                    // into the caller's DataSet instead of a new table.
                    sqlCommand.CommandText = "proc_SeguimientoPresuConceptosLoadDynamically";
                    sqlCommand.CommandTimeout = 90;

                    sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@IdPresupuesto", IdPresupuesto);
                    sqlCommand.Parameters.AddWithValue("@Conceptos", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@ValorP", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@ValorD", DBNull.Value);
                    SqlDataAdapter Adapter = new SqlDataAdapter(sqlCommand);
                    // If the procedure returns more than one result set, Fill adds the extra ones
                    // as PresupuestoConceptos1, PresupuestoConceptos2 and so on.
                    Adapter.Fill(ds, "PresupuestoConceptos");
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                // The exception is not rethrown, so a caller cannot tell from this method alone
                // that the rows are missing.
                MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SetPresupuestoConceptos");
            }
        }
        /// <summary>
        /// Same pattern as SetPresupuestoConceptos, under the table name "PresupuestoLiquidacion".
        /// Repeated calls append rows, and errors leave ds without these rows.
        /// </summary>
        private static void SetPresupuestoLiquidacion(int IdPresupuesto, DataSet ds)
        {
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)

                using (SqlCommand sqlCommand = new SqlCommand())

                {
                    // Opened before Fill, so Fill leaves it open and the using block closes it.
                    sqlConnection.Open();

                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    // Settlement rows for one budget id; @Codigo, @Descripcion and @Value are sent
                    // as SQL NULL.
                    sqlCommand.CommandText = "proc_SeguimientoPresuLiquidacionLoadDynamically";
                    sqlCommand.CommandTimeout = 90;

                    sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@IdPresupuesto", IdPresupuesto);
                    sqlCommand.Parameters.AddWithValue("@Codigo", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@Value", DBNull.Value);
                    SqlDataAdapter Adapter = new SqlDataAdapter(sqlCommand);
                    // Extra result sets, if any, become PresupuestoLiquidacion1 and so on.
                    Adapter.Fill(ds, "PresupuestoLiquidacion");
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                // The error is logged and shown but not rethrown, so the DataSet is simply left
                // without these rows.
                MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SetPresupuestoLiquidacion");
            }
        }
        /// <summary>
        /// Standalone form of the settlement lookup, returning a new DataTable. An error gives
        /// null.
        /// </summary>
        public static DataTable getDTPresupuestoLiquidacion(int IdPresupuesto)
        {
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)

                using (SqlCommand sqlCommand = new SqlCommand())

                {
                    DataTable dt = new DataTable();
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    // Opened before Fill, so Fill does not open or close it itself.
                    sqlConnection.Open();

                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.CommandText = "proc_SeguimientoPresuLiquidacionLoadDynamically";
                    sqlCommand.CommandTimeout = 90;

                    sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@IdPresupuesto", IdPresupuesto);
                    sqlCommand.Parameters.AddWithValue("@Codigo", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@Value", DBNull.Value);
                    adapter = new SqlDataAdapter(sqlCommand);
                    // The columns come from the result's schema, since dt starts empty.
                    adapter.Fill(dt);
                    // Returned after the connection has been disposed; the table holds no link to
                    // it.
                    return dt;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                // The caption reads SetPresupuestoLiquidacion, the same text as the DataSet helper
                // shows.
                MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SetPresupuestoLiquidacion");
                return null;
            }
        }
        /// <summary>
        /// Same pattern as SetPresupuestoConceptos, under the table name "PresupuestoReferencias".
        /// getDataSetPresupuestoPrinter does not call it, so that table is present only if this
        /// method is called on the set.
        /// </summary>
        public static void SetPresupuestoReferencias(int IdPresupuesto, DataSet ds)
        {
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)

                using (SqlCommand sqlCommand = new SqlCommand())

                {
                    // Opened before Fill; the using block closes it.
                    sqlConnection.Open();

                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    // Reference rows for one budget id; @Referencia and @Descripcion are sent as
                    // SQL NULL.
                    sqlCommand.CommandText = "proc_SeguimientoPresuReferenciasLoadDynamically";
                    sqlCommand.CommandTimeout = 90;

                    sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@IdPresupuesto", IdPresupuesto);
                    sqlCommand.Parameters.AddWithValue("@Referencia", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                    SqlDataAdapter Adapter = new SqlDataAdapter(sqlCommand);
                    // Without a primary key on the table, each call appends another copy of the
                    // rows.
                    Adapter.Fill(ds, "PresupuestoReferencias");
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                // The error is not rethrown, so ds is left without these rows.
                MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SetPresupuestoReferencias");
            }
        }
        /// <summary>
        /// Standalone form of the references lookup. No rows gives an empty table, and an error
        /// gives null.
        /// </summary>
        public static DataTable getDTPresupuestoReferencias(int IdPresupuesto)
        {
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)

                using (SqlCommand sqlCommand = new SqlCommand())

                {
                    DataTable dt = new DataTable();
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    // Opened before Fill; the using block closes it.
                    sqlConnection.Open();

                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.CommandText = "proc_SeguimientoPresuReferenciasLoadDynamically";
                    sqlCommand.CommandTimeout = 90;

                    sqlCommand.Parameters.AddWithValue("@Id", DBNull.Value);
                    // Only @IdPresupuesto carries a value.
                    sqlCommand.Parameters.AddWithValue("@IdPresupuesto", IdPresupuesto);
                    sqlCommand.Parameters.AddWithValue("@Referencia", DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                    adapter = new SqlDataAdapter(sqlCommand);
                    adapter.Fill(dt);
                    // Returned after the connection has been disposed.
                    return dt;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                // The caption reads SetPresupuestoReferencias, the same text the DataSet helper
                // shows.
                MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SetPresupuestoReferencias");
                return null;
            }
        }
        /// <summary>
        /// The returned DataSet holds "Presupuesto" first, followed by "PresupuestoConceptos" and
        /// "PresupuestoLiquidacion". An error while filling "Presupuesto" returns null.
        /// </summary>
        public static System.Data.DataSet getDataSetPresupuestoPrinter(int IdPresupuesto)
        {
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)

                using (SqlCommand sqlCommand = new SqlCommand())

                {
                    // A new DataSet; the tables are added by the Fill and the two helper calls
                    // below.
                    DataSet ds = new DataSet();

                    // The connection is never opened here. SqlDataAdapter.Fill opens it for the
                    // fill and closes it again because it found it closed.
                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.CommandText = "proc_SeguimientoPresupuestoLoadByPrimaryKey";
                    sqlCommand.CommandTimeout = 90;

                    // The budget id is the key for all three tables, so the child rows belong to
                    // the header row loaded here.
                    sqlCommand.Parameters.AddWithValue("@Id", IdPresupuesto);
                    SqlDataAdapter Adapter = new SqlDataAdapter(sqlCommand);
                    // If the procedure returns more than one result set, Fill adds the extra ones
                    // as Presupuesto1, Presupuesto2 and so on. An unknown id leaves Presupuesto
                    // with no rows, and the child tables are still filled.
                    Adapter.Fill(ds, "Presupuesto");
                    // Each child table is filled on its own connection. If one helper fails, it
                    // logs and shows the error itself, and this method still returns the DataSet
                    // without that table's rows.
                    SetPresupuestoConceptos(IdPresupuesto, ds);
                    // Runs after SetPresupuestoConceptos, so the tables enter the set in the order
                    // the summary gives.
                    SetPresupuestoLiquidacion(IdPresupuesto, ds);
                    // The DataSet is returned even when a helper failed; only an error in the
                    // first Fill gives null.
                    return ds;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                // The caption reads SetPresupuestoReferencias.
                MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SetPresupuestoReferencias");
                return null;
            }
        }
        /// <summary>
        /// Single table from proc_SeguimientoPresupuestoLoadByPrimaryKey. Fill opens and closes the
        /// connection itself. An unknown id gives an empty table, and an error gives null.
        /// </summary>
        public static System.Data.DataTable getDTPresupuestoPrinter(int IdPresupuesto)
        {
            try
            {
                using (SqlConnection sqlConnection = Configuracion.Connection)

                using (SqlCommand sqlCommand = new SqlCommand())

                {
                   // Starts empty, so Fill builds its columns from the result's schema.
                   DataTable dt = new DataTable();

                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.CommandText = "proc_SeguimientoPresupuestoLoadByPrimaryKey";
                    sqlCommand.CommandTimeout = 90;

                    // @Id is the only parameter passed to the primary-key procedure.
                    sqlCommand.Parameters.AddWithValue("@Id", IdPresupuesto);
                    SqlDataAdapter Adapter = new SqlDataAdapter(sqlCommand);
                    // Only the first result set is loaded into dt.
                    Adapter.Fill(dt);
                    // An unknown id gives a table with columns but no rows.
                    return dt;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("Error:" + e.Message);
                // The caption reads SetPresupuestoReferencias.
                MessageBox.Show(e.Message, "SeguimientoPresupuestoDA->SetPresupuestoReferencias");
                return null;
            }
        }
        #region Metodos

        /// <summary>
        /// Create a SeguimientoPresupuestoDto from a SqlDataReader
        /// </summary>
        public static SeguimientoPresupuesto loadSeguimientoPresupuesto(SqlDataReader dr)
        {
            // Maps the reader's current row, so the caller must already have had Read() return
            // true. Every column named below must exist in the result, or the indexer throws
            // IndexOutOfRangeException. A value that Convert cannot turn into the target type also
            // throws. Both cases are caught by the calling method.
            SeguimientoPresupuesto seguimientopresupuesto = new SeguimientoPresupuesto();

            // Each column is copied only when it is not DBNull. A NULL column leaves the property
            // at the value the constructor gave it.
            if (!Convert.IsDBNull(dr["Id"]))
            {
                // Id is converted with Convert.ToInt32. A value outside the int range throws
                // OverflowException, which the calling method catches.
                seguimientopresupuesto.Id = Convert.ToInt32(dr["Id"]);
            }
            if (!Convert.IsDBNull(dr["Carpeta"]))
            {
                // String columns are copied with ToString, which returns a string value unchanged.
                seguimientopresupuesto.Carpeta = dr["Carpeta"].ToString();
            }
            if (!Convert.IsDBNull(dr["IdSeguimiento"]))
            {
                seguimientopresupuesto.IdSeguimiento = Convert.ToInt32(dr["IdSeguimiento"]);
            }
            if (!Convert.IsDBNull(dr["IdOperacion"]))
            {
                seguimientopresupuesto.IdOperacion = Convert.ToInt32(dr["IdOperacion"]);
            }
            if (!Convert.IsDBNull(dr["Despachante"]))
            {
                seguimientopresupuesto.Despachante = dr["Despachante"].ToString();
            }
            if (!Convert.IsDBNull(dr["Cliente"]))
            {
                seguimientopresupuesto.Cliente = dr["Cliente"].ToString();
            }
            if (!Convert.IsDBNull(dr["IdCliente"]))
            {
                seguimientopresupuesto.IdCliente = Convert.ToInt32(dr["IdCliente"]);
            }
            if (!Convert.IsDBNull(dr["eMail"]))
            {
                seguimientopresupuesto.eMail = dr["eMail"].ToString();
            }
            if (!Convert.IsDBNull(dr["Cuit"]))
            {
                seguimientopresupuesto.Cuit = dr["Cuit"].ToString();
            }
            if (!Convert.IsDBNull(dr["VendedorComprador"]))
            {
                seguimientopresupuesto.VendedorComprador = dr["VendedorComprador"].ToString();
            }
            if (!Convert.IsDBNull(dr["Mercaderia"]))
            {
                seguimientopresupuesto.Mercaderia = dr["Mercaderia"].ToString();
            }
            if (!Convert.IsDBNull(dr["Descripcion"]))
            {
                seguimientopresupuesto.Descripcion = dr["Descripcion"].ToString();
            }
            if (!Convert.IsDBNull(dr["OrigenDestino"]))
            {
                seguimientopresupuesto.OrigenDestino = dr["OrigenDestino"].ToString();
            }
            if (!Convert.IsDBNull(dr["Aduana"]))
            {
                seguimientopresupuesto.Aduana = dr["Aduana"].ToString();
            }
            if (!Convert.IsDBNull(dr["Contacto"]))
            {
                seguimientopresupuesto.Contacto = dr["Contacto"].ToString();
            }
            if (!Convert.IsDBNull(dr["Telefono"]))
            {
                seguimientopresupuesto.Telefono = dr["Telefono"].ToString();
            }
            if (!Convert.IsDBNull(dr["IdCondicionVenta"]))
            {
                seguimientopresupuesto.IdCondicionVenta = Convert.ToInt32(dr["IdCondicionVenta"]);
            }
            if (!Convert.IsDBNull(dr["Costos"]))
            {
                // Convert.ToDecimal accepts any numeric column type; a string column would be
                // parsed with the current culture.
                seguimientopresupuesto.Costos = Convert.ToDecimal(dr["Costos"]);
            }
            if (!Convert.IsDBNull(dr["IdDivisasCostos"]))
            {
                // The currency ids are copied as text with ToString, not converted to numbers.
                seguimientopresupuesto.IdDivisasCostos = dr["IdDivisasCostos"].ToString();
            }
            if (!Convert.IsDBNull(dr["PaseDolarCostos"]))
            {
                seguimientopresupuesto.PaseDolarCostos = Convert.ToDecimal(dr["PaseDolarCostos"]);
            }
            if (!Convert.IsDBNull(dr["Seguro"]))
            {
                seguimientopresupuesto.Seguro = Convert.ToDecimal(dr["Seguro"]);
            }
            if (!Convert.IsDBNull(dr["IdDivisasSeguro"]))
            {
                seguimientopresupuesto.IdDivisasSeguro = dr["IdDivisasSeguro"].ToString();
            }
            if (!Convert.IsDBNull(dr["PaseDolarSeguro"]))
            {
                seguimientopresupuesto.PaseDolarSeguro = Convert.ToDecimal(dr["PaseDolarSeguro"]);
            }
            if (!Convert.IsDBNull(dr["Flete"]))
            {
                seguimientopresupuesto.Flete = Convert.ToDecimal(dr["Flete"]);
            }
            if (!Convert.IsDBNull(dr["IdDivisaFlete"]))
            {
                seguimientopresupuesto.IdDivisaFlete = dr["IdDivisaFlete"].ToString();
            }
            if (!Convert.IsDBNull(dr["PaseDolarFlete"]))
            {
                seguimientopresupuesto.PaseDolarFlete = Convert.ToDecimal(dr["PaseDolarFlete"]);
            }
            if (!Convert.IsDBNull(dr["BaseImponible"]))
            {
                seguimientopresupuesto.BaseImponible = Convert.ToDecimal(dr["BaseImponible"]);
            }
            if (!Convert.IsDBNull(dr["BaseIva"]))
            {
                seguimientopresupuesto.BaseIva = Convert.ToDecimal(dr["BaseIva"]);
            }
            if (!Convert.IsDBNull(dr["AjusteIncluir"]))
            {
                seguimientopresupuesto.AjusteIncluir = Convert.ToDecimal(dr["AjusteIncluir"]);
            }
            if (!Convert.IsDBNull(dr["AjusteDeducir"]))
            {
                seguimientopresupuesto.AjusteDeducir = Convert.ToDecimal(dr["AjusteDeducir"]);
            }
            if (!Convert.IsDBNull(dr["Via"]))
            {
                seguimientopresupuesto.Via = dr["Via"].ToString();
            }
            if (!Convert.IsDBNull(dr["MedioTransporte"]))
            {
                seguimientopresupuesto.MedioTransporte = dr["MedioTransporte"].ToString();
            }
            if (!Convert.IsDBNull(dr["FechaArribo"]))
            {
                // FechaArribo is a nullable DateTime and stays null when the column is DBNull.
                seguimientopresupuesto.FechaArribo = new DateTime?( Convert.ToDateTime(dr["FechaArribo"]) );
            }
            if (!Convert.IsDBNull(dr["Giro"]))
            {
                seguimientopresupuesto.Giro = dr["Giro"].ToString();
            }
            if (!Convert.IsDBNull(dr["TipoDeCambio"]))
            {
                // TipoDeCambio is read as a decimal, the same type it is sent with on insert and
                // update.
                seguimientopresupuesto.TipoDeCambio = Convert.ToDecimal(dr["TipoDeCambio"]);
            }
            if (!Convert.IsDBNull(dr["Estado"]))
            {
                seguimientopresupuesto.Estado = Convert.ToInt32(dr["Estado"]);
            }
            if (!Convert.IsDBNull(dr["FechaCreacion"]))
            {
                // FechaCreacion is converted with Convert.ToDateTime, which returns a DateTime
                // value unchanged.
                seguimientopresupuesto.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
            }
            if (!Convert.IsDBNull(dr["UsuarioIdCreacion"]))
            {
                // User ids are read as decimals, matching how they are sent on insert and update.
                seguimientopresupuesto.UsuarioIdCreacion = Convert.ToDecimal(dr["UsuarioIdCreacion"]);
            }
            if (!Convert.IsDBNull(dr["FechaModificado"]))
            {
                seguimientopresupuesto.FechaModificado = Convert.ToDateTime(dr["FechaModificado"]);
            }
            if (!Convert.IsDBNull(dr["UsuarioIdModificacion"]))
            {
                seguimientopresupuesto.UsuarioIdModificacion = Convert.ToDecimal(dr["UsuarioIdModificacion"]);
            }
            if (!Convert.IsDBNull(dr["GrupoId"]))
            {
                // GrupoId is a decimal, matching the type of the grupoid filter arguments.
                seguimientopresupuesto.GrupoId = Convert.ToDecimal(dr["GrupoId"]);
            }
            if (!Convert.IsDBNull(dr["VuestraReferencia"]))
            {
                seguimientopresupuesto.VuestraReferencia = dr["VuestraReferencia"].ToString();
            }
            if (!Convert.IsDBNull(dr["DatosTransporte"]))
            {
                seguimientopresupuesto.DatosTransporte = dr["DatosTransporte"].ToString();
            }
            if (!Convert.IsDBNull(dr["ValoresGarantizados"]))
            {
                // If this column has a fractional numeric type, Convert.ToInt32 rounds ties to the
                // nearest even integer. For example, 2.5 becomes 2 and 3.5 becomes 4.
                seguimientopresupuesto.ValoresGarantizados = Convert.ToInt32(dr["ValoresGarantizados"]);
            }
            if (!Convert.IsDBNull(dr["CodigoEstablecimiento"]))
            {
                seguimientopresupuesto.CodigoEstablecimiento = Convert.ToInt32(dr["CodigoEstablecimiento"]);
            }
            if (!Convert.IsDBNull(dr["IdServicio"]))
            {
                seguimientopresupuesto.IdServicio = Convert.ToInt32(dr["IdServicio"]);
            }
            if (!Convert.IsDBNull(dr["IdSubRegimen"]))
            {
                // IdSubRegimen is copied as text, not converted to a number.
                seguimientopresupuesto.IdSubRegimen = dr["IdSubRegimen"].ToString();
            }                        
            if (!Convert.IsDBNull(dr["TipoDeCambio2"]))
            {
                seguimientopresupuesto.TipoDeCambio2 = Convert.ToDecimal(dr["TipoDeCambio2"]);
            }
            // The object returned is the one built in this method. Each call gives a new instance
            // that the caller owns.
            return seguimientopresupuesto;
        } // SeguimientoPresupuestoLoadDto

        #endregion Methods

        //CodigoEnd step2

    }// fin DA
}
