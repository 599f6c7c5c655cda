/*
 * Reads and writes SeguimientoPresupuesto records in SQL Server through stored procedures, one
 * static method per operation, with no state kept between calls. Each method that queries takes
 * its own connection from Configuracion.Connection, builds a stored-procedure command with a
 * 90-second timeout and runs it. For reads, it copies each result row column by column into a new
 * SeguimientoPresupuesto. Insert and update send the object's properties as parameters. The
 * filtered readers call proc_PresupuestoLoadDynamically with DBNull in every parameter they do not
 * filter on, while SelectAll, PresupuestoSelectById, ExistById and PresupuestoDeleteById use their
 * own procedures, and SelectBy(ICRUD) only chooses between SelectAll and SelectBy(int, decimal).
 * Query errors are logged through MyLog, in most methods shown in a MessageBox, and turned into
 * -1, null or true according to the return type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Privenex.Util.Log;
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento
{
    public static class HeaderCarpetaDA
    {

        /// <summary>
        /// Returns the new Id on success and -1 on any failure. On success the new Id is also
        /// written back into presupuesto.Id, so the caller's object carries its key after the call.
        /// </summary>
        public static int PresupuestoInsert(SeguimientoPresupuesto presupuesto)
        {
            // The try also covers obtaining and opening the connection. A bad connection setting
            // or an unreachable server therefore ends in the catch block and yields -1 rather than
            // an exception at the caller.
            try
            {
                // Whatever Configuracion.Connection returns is disposed when this block ends, so
                // each call needs its own connection object. The same holds for every method in
                // this class.
                using (SqlConnection conn = Configuracion.Connection)
                {
                    // The command sits in its own using block inside the connection's, so it is
                    // disposed before the connection on every exit path, including the early
                    // return on a failure code.
                    using (SqlCommand command = new SqlCommand())
                    {
                        // Opening inside the using blocks ties the connection's lifetime to this
                        // single call: each return path, including the -1 on a failure code,
                        // leaves the blocks and closes the connection.
                        conn.Open();
                        // Connection has to be set before the command runs. ExecuteNonQuery on a
                        // command without one throws InvalidOperationException, which would land
                        // in the catch and come back as -1.
                        command.Connection = conn;
                        // With CommandType.StoredProcedure, CommandText holds only the procedure
                        // name and SqlClient passes the parameters by name. The Add order below
                        // therefore need not follow the procedure's declaration order, but each
                        // name has to match one the procedure declares, or the call fails with a
                        // SqlException that the catch turns into -1.
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_PresupuestoInsert";
                        // Allows 90 seconds for the procedure before ADO.NET raises a timeout.
                        // That timeout lands in the catch block like any other error.
                        command.CommandTimeout = 90;
					//Parametros
                        SqlParameter param_Id = command.Parameters.Add("@Id", SqlDbType.Int);
                        // The procedure fills @Id with the key it generated. It can only be read
                        // from param_Id once ExecuteNonQuery has finished.
                        param_Id.Direction = ParameterDirection.Output;
                        // AddWithValue infers each parameter's SQL type from the property's
                        // runtime type: int becomes Int, decimal becomes Decimal, string becomes
                        // NVarChar and DateTime becomes DateTime. The server then converts each
                        // value to the type the procedure declares for that parameter.
                        command.Parameters.AddWithValue("@IdOperacion", presupuesto.IdOperacion);
                        command.Parameters.AddWithValue("@Despachante", presupuesto.Despachante);
                        // IdCliente and Cliente are sent independently from the object. Nothing in
                        // this method checks that the name goes with the id, so the pair is stored
                        // exactly as the caller set it.
                        command.Parameters.AddWithValue("@IdCliente", presupuesto.IdCliente);
                        command.Parameters.AddWithValue("@Cliente", presupuesto.Cliente);
                        command.Parameters.AddWithValue("@eMail", presupuesto.eMail);
                        command.Parameters.AddWithValue("@Cuit", presupuesto.Cuit);
                        command.Parameters.AddWithValue("@VendedorComprador", presupuesto.VendedorComprador);
                        command.Parameters.AddWithValue("@Mercaderia", presupuesto.Mercaderia);
                        command.Parameters.AddWithValue("@Descripcion", presupuesto.Descripcion);
                        command.Parameters.AddWithValue("@OrigenDestino", presupuesto.OrigenDestino);
                        command.Parameters.AddWithValue("@Aduana", presupuesto.Aduana);
                        command.Parameters.AddWithValue("@Contacto", presupuesto.Contacto);
                        command.Parameters.AddWithValue("@Telefono", presupuesto.Telefono);
                        command.Parameters.AddWithValue("@IdCondicionVenta", presupuesto.IdCondicionVenta);
                        // Costos, Seguro and Flete each come with their own currency field and
                        // PaseDolar value, sent as three separate parameters per amount. Nothing
                        // here converts or totals them, so any arithmetic between them happens in
                        // the caller or in the procedure.
                        command.Parameters.AddWithValue("@Costos", presupuesto.Costos);
                        command.Parameters.AddWithValue("@IdDivisasCostos", presupuesto.IdDivisasCostos);
                        command.Parameters.AddWithValue("@PaseDolarCostos", presupuesto.PaseDolarCostos);
                        command.Parameters.AddWithValue("@Seguro", presupuesto.Seguro);
                        command.Parameters.AddWithValue("@IdDivisasSeguro", presupuesto.IdDivisasSeguro);
                        command.Parameters.AddWithValue("@PaseDolarSeguro", presupuesto.PaseDolarSeguro);
                        command.Parameters.AddWithValue("@Flete", presupuesto.Flete);
                        command.Parameters.AddWithValue("@IdDivisaFlete", presupuesto.IdDivisaFlete);
                        command.Parameters.AddWithValue("@PaseDolarFlete", presupuesto.PaseDolarFlete);
                        // BaseImponible and BaseIva are taken from the object as they stand rather
                        // than derived from the amounts above. A caller that changes Costos,
                        // Seguro or Flete has to update these itself wherever they are meant to
                        // follow those amounts.
                        command.Parameters.AddWithValue("@BaseImponible", presupuesto.BaseImponible);
                        command.Parameters.AddWithValue("@BaseIva", presupuesto.BaseIva);
                        // AjusteIncluir and AjusteDeducir are sent as two separate decimals
                        // exactly as set. This method neither adds one nor subtracts the other
                        // anywhere.
                        command.Parameters.AddWithValue("@AjusteIncluir", presupuesto.AjusteIncluir);
                        command.Parameters.AddWithValue("@AjusteDeducir", presupuesto.AjusteDeducir);
                        command.Parameters.AddWithValue("@Via", presupuesto.Via);
                        command.Parameters.AddWithValue("@MedioTransporte", presupuesto.MedioTransporte);
                        // A FechaArribo of DateTime.MinValue cannot be sent as an SQL datetime. An
                        // object with an unset arrival date therefore makes the insert throw
                        // before the procedure runs, and the caller receives -1 after the message
                        // box.
                        command.Parameters.AddWithValue("@FechaArribo", presupuesto.FechaArribo);
                        command.Parameters.AddWithValue("@Giro", presupuesto.Giro);
                        // TipoDeCambio is stored alongside the PaseDolar values but is not
                        // combined with them here; each travels as its own decimal parameter.
                        command.Parameters.AddWithValue("@TipoDeCambio", presupuesto.TipoDeCambio);
                        // Estado is written as set on the object. SelectByEstado, ExistByEstado
                        // and SelectBy(int, decimal) later send their estado argument for this
                        // same field, so a record is looked up by the value stored here.
                        command.Parameters.AddWithValue("@Estado", presupuesto.Estado);
                        // Creation and modification dates and user ids are copied from the object,
                        // not stamped here with the current time or user. The caller fills them in
                        // before calling.
                        command.Parameters.AddWithValue("@FechaCreacion", presupuesto.FechaCreacion);
                        command.Parameters.AddWithValue("@UsuarioIdCreacion", presupuesto.UsuarioIdCreacion);
                        command.Parameters.AddWithValue("@FechaModificado", presupuesto.FechaModificado);
                        command.Parameters.AddWithValue("@UsuarioIdModificacion", presupuesto.UsuarioIdModificacion);
                        // GrupoId is the value that SelectByGrupoId, ExistByGrupoId and
                        // SelectBy(int, decimal) send as @GrupoId. It is a decimal, like the user
                        // ids, rather than an int like Id.
                        command.Parameters.AddWithValue("@GrupoId", presupuesto.GrupoId);
                        // VuestraReferencia is sent only by insert and update. None of the reading
                        // methods here passes a parameter of that name to the procedures they
                        // call.
                        command.Parameters.AddWithValue("@VuestraReferencia", presupuesto.VuestraReferencia);

                        // Captures the procedure's RETURN value. A value above zero is treated as
                        // a failure. Zero or a negative value counts as success.
                        SqlParameter param_ret = command.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                        // The name @Return is only a client-side label. A ReturnValue parameter
                        // receives the integer from the procedure's RETURN statement whatever it
                        // is called, and a procedure that ends without RETURN gives 0, which this
                        // method treats as success.
                        param_ret.Direction = ParameterDirection.ReturnValue;
                        // The row count from ExecuteNonQuery is discarded. Success is judged only
                        // by the return code and then by the @Id output, both of which are filled
                        // once this call completes.
                        command.ExecuteNonQuery();

                        // The return code has to be checked before reading @Id, because on a
                        // failed insert @Id may be empty, and Convert.ToInt32 of DBNull would
                        // throw.
                        if (Convert.ToInt32(param_ret.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            // A failure code goes to the log without the code itself and without a
                            // message box. This differs from the exception path below.
                            return -1;
                        }
                        // Example: the procedure returns 0 and sets @Id to 57, so presupuesto.Id
                        // becomes 57 and 57 is returned. If it returned 0 but left @Id unset,
                        // Convert.ToInt32 would throw, and the catch would report -1 with a
                        // message box rather than taking the quiet failure path above.
                        presupuesto.Id = Convert.ToInt32(param_Id.Value);
                        // Returning the property keeps the method's result and the object's Id
                        // identical, so callers can rely on either one.
                        return presupuesto.Id;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception becomes -1 after it is logged and shown in a message box. The
                // method is therefore safe to call only from the UI thread.
                MyLog.getLog().Error("Error:" + ex.Message);
                // MessageBox.Show is modal, so the -1 below reaches the caller only after the user
                // has closed the dialog.
                MessageBox.Show(ex.Message, "PresupuestoDA->PresupuestoInsert");
                return -1;
            }
        }

        /// <summary>
        /// Returns the row count reported by ExecuteNonQuery, or -1 on an exception.
        /// ExecuteNonQuery also yields -1 when the procedure turns row counts off, so a -1 here
        /// does not by itself prove that an error happened.
        /// </summary>
        public static int PresupuestoUpDate(SeguimientoPresupuesto presupuesto)
        {
            // As in PresupuestoInsert, the try spans connection setup, opening and execution, so a
            // failure in any of them comes back as -1 after the log entry and the dialog.
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        // proc_PresupuestoUpdate receives the same field list as the insert, plus
                        // @Id as an ordinary input that picks the row. No return value or output
                        // parameter is read, so the row count is the only feedback.
                        command.CommandText = "proc_PresupuestoUpdate";
                        command.CommandTimeout = 90;
					//Parametros
                        command.Parameters.AddWithValue("@Id", presupuesto.Id);
                        command.Parameters.AddWithValue("@IdOperacion", presupuesto.IdOperacion);
                        command.Parameters.AddWithValue("@Despachante", presupuesto.Despachante);
                        command.Parameters.AddWithValue("@IdCliente", presupuesto.IdCliente);
                        command.Parameters.AddWithValue("@Cliente", presupuesto.Cliente);
                        command.Parameters.AddWithValue("@eMail", presupuesto.eMail);
                        command.Parameters.AddWithValue("@Cuit", presupuesto.Cuit);
                        command.Parameters.AddWithValue("@VendedorComprador", presupuesto.VendedorComprador);
                        command.Parameters.AddWithValue("@Mercaderia", presupuesto.Mercaderia);
                        command.Parameters.AddWithValue("@Descripcion", presupuesto.Descripcion);
                        command.Parameters.AddWithValue("@OrigenDestino", presupuesto.OrigenDestino);
                        command.Parameters.AddWithValue("@Aduana", presupuesto.Aduana);
                        command.Parameters.AddWithValue("@Contacto", presupuesto.Contacto);
                        command.Parameters.AddWithValue("@Telefono", presupuesto.Telefono);
                        command.Parameters.AddWithValue("@IdCondicionVenta", presupuesto.IdCondicionVenta);
                        command.Parameters.AddWithValue("@Costos", presupuesto.Costos);
                        command.Parameters.AddWithValue("@IdDivisasCostos", presupuesto.IdDivisasCostos);
                        command.Parameters.AddWithValue("@PaseDolarCostos", presupuesto.PaseDolarCostos);
                        command.Parameters.AddWithValue("@Seguro", presupuesto.Seguro);
                        command.Parameters.AddWithValue("@IdDivisasSeguro", presupuesto.IdDivisasSeguro);
                        command.Parameters.AddWithValue("@PaseDolarSeguro", presupuesto.PaseDolarSeguro);
                        command.Parameters.AddWithValue("@Flete", presupuesto.Flete);
                        command.Parameters.AddWithValue("@IdDivisaFlete", presupuesto.IdDivisaFlete);
                        command.Parameters.AddWithValue("@PaseDolarFlete", presupuesto.PaseDolarFlete);
                        command.Parameters.AddWithValue("@BaseImponible", presupuesto.BaseImponible);
                        command.Parameters.AddWithValue("@BaseIva", presupuesto.BaseIva);
                        command.Parameters.AddWithValue("@AjusteIncluir", presupuesto.AjusteIncluir);
                        command.Parameters.AddWithValue("@AjusteDeducir", presupuesto.AjusteDeducir);
                        command.Parameters.AddWithValue("@Via", presupuesto.Via);
                        command.Parameters.AddWithValue("@MedioTransporte", presupuesto.MedioTransporte);
                        command.Parameters.AddWithValue("@FechaArribo", presupuesto.FechaArribo);
                        command.Parameters.AddWithValue("@Giro", presupuesto.Giro);
                        command.Parameters.AddWithValue("@TipoDeCambio", presupuesto.TipoDeCambio);
                        command.Parameters.AddWithValue("@Estado", presupuesto.Estado);
                        // FechaCreacion and UsuarioIdCreacion are sent on update as well. An
                        // object loaded through one of the readers and then edited should keep its
                        // loaded creation values; whether the procedure writes them back is
                        // decided on the server.
                        command.Parameters.AddWithValue("@FechaCreacion", presupuesto.FechaCreacion);
                        command.Parameters.AddWithValue("@UsuarioIdCreacion", presupuesto.UsuarioIdCreacion);
                        command.Parameters.AddWithValue("@FechaModificado", presupuesto.FechaModificado);
                        command.Parameters.AddWithValue("@UsuarioIdModificacion", presupuesto.UsuarioIdModificacion);
                        command.Parameters.AddWithValue("@GrupoId", presupuesto.GrupoId);
                        command.Parameters.AddWithValue("@VuestraReferencia", presupuesto.VuestraReferencia);

                        // Example: when the procedure updates the single row with that Id, the
                        // result is 1. When no row has that Id, the result is 0, which this method
                        // returns without logging or showing anything.
                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "PresupuestoDA->PresupuestoUpDate");
                return -1;
            }
        }


        /// <summary>
        /// A null form loads every record. Otherwise getID() is passed as the state and getID2() as
        /// the group id. The cast to decimal matches the grupoid parameter of SelectBy(int,
        /// decimal).
        /// </summary>
        public static List<SeguimientoPresupuesto> SelectBy(ICRUD form)
        {
            // Both branches pass the delegate's result straight through. This overload therefore
            // also yields an empty list when nothing matches and null after an error, and callers
            // need the same null check.
            if (form == null)
            {
                return SelectAll();
            }
            else
            {
                // Example: a form whose getID() returns 2 and getID2() returns 15 leads to
                // SelectBy(2, 15m). That call sends 2 as @Estado and 15 as @GrupoId, with every
                // other parameter DBNull.
                return SelectBy(form.getID(), (decimal)form.getID2());
            }
        }

        /// <summary>
        /// Returns an empty list when nothing matches and null when an error occurs, so callers
        /// must check for null before using the result.
        /// </summary>
        public static List<SeguimientoPresupuesto> SelectByEstado(int estado)
        {
            // Declared outside the try so the finally block can close the reader even when an
            // exception is thrown during reading.
            SqlDataReader SQLReader = null;
            try
            {
                // The inner try handles query errors by showing a message and returning null. The
                // outer try only logs, and it catches anything thrown by the finally block's Close
                // call.
                try
                {
                    // The connection is created inside the inner try, so a failure in
                    // Configuracion.Connection or in Open is handled there too, with the log
                    // entry, the dialog and a null return.
                    using (SqlConnection conn = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            conn.Open();
                            // The list is returned only after the last row is read. An exception
                            // part-way through the rows discards the objects already mapped, and
                            // the caller gets null instead of a partial list.
                            List<SeguimientoPresupuesto> ens = new List<SeguimientoPresupuesto>();
                            command.Connection = conn;
                            command.CommandType = CommandType.StoredProcedure;
                            // This method shares proc_PresupuestoLoadDynamically with the other
                            // filtered readers. All 39 parameters are present here, and only
                            // @Estado carries a value.
                            command.CommandText = "proc_PresupuestoLoadDynamically";
                            command.CommandTimeout = 90;
                            //Parametros
                            command.Parameters.AddWithValue("@Id", DBNull.Value);
                            command.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                            command.Parameters.AddWithValue("@Despachante", DBNull.Value);
                            command.Parameters.AddWithValue("@IdCliente", DBNull.Value);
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
                            // Example: estado 3 sends 3 here while the other 38 parameters go as
                            // NULL. Which rows come back for that combination is decided by the
                            // procedure.
                            command.Parameters.AddWithValue("@Estado", estado);
                            command.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                            command.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                            command.Parameters.AddWithValue("@FechaModificado", DBNull.Value);
                            command.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                            command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                            // ExecuteReader returns once the first result is ready, and later rows
                            // are fetched as Read advances. A failure in the middle of the result
                            // set therefore shows up inside the loop and is handled by the same
                            // catch.
                            SQLReader = command.ExecuteReader();

                            // Each row becomes a new object. A column holding DBNull leaves the
                            // matching property at its default value.
                            while (SQLReader.Read())
                            {
                                SeguimientoPresupuesto en = new SeguimientoPresupuesto();
                                // Columns are read by name, so renaming a column in the
                                // procedure's result set breaks this read at runtime.
                                // VuestraReferencia is never read here, so it stays at its default
                                // on loaded records.
                                if (!Convert.IsDBNull(SQLReader["Id"]))
                                {
                                    // Convert.ToInt32 throws OverflowException for a value outside
                                    // the Int32 range and InvalidCastException for a value it
                                    // cannot convert. Either one abandons the whole list, and the
                                    // method returns null.
                                    en.Id = Convert.ToInt32(SQLReader["Id"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["IdOperacion"]))
                                {
                                    en.IdOperacion = Convert.ToInt32(SQLReader["IdOperacion"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["Despachante"]))
                                {
                                    // Text fields go through ToString, which returns a string
                                    // column's value unchanged. A column of another type would
                                    // arrive as that value's text, formatted with the current
                                    // culture.
                                    en.Despachante = SQLReader["Despachante"].ToString();
                                }

                                if (!Convert.IsDBNull(SQLReader["IdCliente"]))
                                {
                                    en.IdCliente = Convert.ToInt32(SQLReader["IdCliente"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["Cliente"]))
                                {
                                    en.Cliente = SQLReader["Cliente"].ToString();
                                }

                                if (!Convert.IsDBNull(SQLReader["eMail"]))
                                {
                                    en.eMail = SQLReader["eMail"].ToString();
                                }

                                if (!Convert.IsDBNull(SQLReader["Cuit"]))
                                {
                                    // Cuit is kept as text, so the stored characters, including
                                    // any leading zeros or separators, reach the object unchanged.
                                    en.Cuit = SQLReader["Cuit"].ToString();
                                }

                                if (!Convert.IsDBNull(SQLReader["VendedorComprador"]))
                                {
                                    en.VendedorComprador = SQLReader["VendedorComprador"].ToString();
                                }

                                if (!Convert.IsDBNull(SQLReader["Mercaderia"]))
                                {
                                    en.Mercaderia = SQLReader["Mercaderia"].ToString();
                                }

                                if (!Convert.IsDBNull(SQLReader["Descripcion"]))
                                {
                                    en.Descripcion = SQLReader["Descripcion"].ToString();
                                }

                                if (!Convert.IsDBNull(SQLReader["OrigenDestino"]))
                                {
                                    en.OrigenDestino = SQLReader["OrigenDestino"].ToString();
                                }

                                if (!Convert.IsDBNull(SQLReader["Aduana"]))
                                {
                                    en.Aduana = SQLReader["Aduana"].ToString();
                                }

                                if (!Convert.IsDBNull(SQLReader["Contacto"]))
                                {
                                    en.Contacto = SQLReader["Contacto"].ToString();
                                }

                                if (!Convert.IsDBNull(SQLReader["Telefono"]))
                                {
                                    en.Telefono = SQLReader["Telefono"].ToString();
                                }

                                if (!Convert.IsDBNull(SQLReader["IdCondicionVenta"]))
                                {
                                    en.IdCondicionVenta = Convert.ToInt32(SQLReader["IdCondicionVenta"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["Costos"]))
                                {
                                    // Convert.ToDecimal copies a decimal column exactly and
                                    // converts any other numeric type. A value too large for
                                    // Decimal throws, which again ends the whole load with null.
                                    en.Costos = Convert.ToDecimal(SQLReader["Costos"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["IdDivisasCostos"]))
                                {
                                    // IdDivisasCostos, like IdDivisasSeguro and IdDivisaFlete, is
                                    // read with ToString, while IdCliente and IdCondicionVenta go
                                    // through Convert.ToInt32. Each conversion has to match the
                                    // property's type on SeguimientoPresupuesto, or the assignment
                                    // will not compile.
                                    en.IdDivisasCostos = SQLReader["IdDivisasCostos"].ToString();
                                }

                                if (!Convert.IsDBNull(SQLReader["PaseDolarCostos"]))
                                {
                                    en.PaseDolarCostos = Convert.ToDecimal(SQLReader["PaseDolarCostos"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["Seguro"]))
                                {
                                    en.Seguro = Convert.ToDecimal(SQLReader["Seguro"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["IdDivisasSeguro"]))
                                {
                                    en.IdDivisasSeguro = SQLReader["IdDivisasSeguro"].ToString();
                                }

                                if (!Convert.IsDBNull(SQLReader["PaseDolarSeguro"]))
                                {
                                    en.PaseDolarSeguro = Convert.ToDecimal(SQLReader["PaseDolarSeguro"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["Flete"]))
                                {
                                    en.Flete = Convert.ToDecimal(SQLReader["Flete"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["IdDivisaFlete"]))
                                {
                                    en.IdDivisaFlete = SQLReader["IdDivisaFlete"].ToString();
                                }

                                if (!Convert.IsDBNull(SQLReader["PaseDolarFlete"]))
                                {
                                    en.PaseDolarFlete = Convert.ToDecimal(SQLReader["PaseDolarFlete"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["BaseImponible"]))
                                {
                                    en.BaseImponible = Convert.ToDecimal(SQLReader["BaseImponible"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["BaseIva"]))
                                {
                                    en.BaseIva = Convert.ToDecimal(SQLReader["BaseIva"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["AjusteIncluir"]))
                                {
                                    en.AjusteIncluir = Convert.ToDecimal(SQLReader["AjusteIncluir"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["AjusteDeducir"]))
                                {
                                    en.AjusteDeducir = Convert.ToDecimal(SQLReader["AjusteDeducir"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["Via"]))
                                {
                                    en.Via = SQLReader["Via"].ToString();
                                }

                                if (!Convert.IsDBNull(SQLReader["MedioTransporte"]))
                                {
                                    en.MedioTransporte = SQLReader["MedioTransporte"].ToString();
                                }

                                if (!Convert.IsDBNull(SQLReader["FechaArribo"]))
                                {
                                    // Convert.ToDateTime hands back a DateTime column value
                                    // unchanged, and SqlClient gives such values
                                    // DateTimeKind.Unspecified. No time zone is attached to the
                                    // dates on the object.
                                    en.FechaArribo = Convert.ToDateTime(SQLReader["FechaArribo"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["Giro"]))
                                {
                                    en.Giro = SQLReader["Giro"].ToString();
                                }

                                if (!Convert.IsDBNull(SQLReader["TipoDeCambio"]))
                                {
                                    // TipoDeCambio is loaded as its own decimal. None of the
                                    // amounts on the object is recalculated from it while rows are
                                    // read.
                                    en.TipoDeCambio = Convert.ToDecimal(SQLReader["TipoDeCambio"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["Estado"]))
                                {
                                    // Estado is mapped from the row even though it was the filter.
                                    // Each object carries the state the database returned rather
                                    // than a copy of the estado argument.
                                    en.Estado = Convert.ToInt32(SQLReader["Estado"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["FechaCreacion"]))
                                {
                                    en.FechaCreacion = Convert.ToDateTime(SQLReader["FechaCreacion"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["UsuarioIdCreacion"]))
                                {
                                    // User and group ids are read as decimal, while Id,
                                    // IdOperacion, IdCliente and Estado are read as int. The types
                                    // used here have to match the property types on
                                    // SeguimientoPresupuesto.
                                    en.UsuarioIdCreacion = Convert.ToDecimal(SQLReader["UsuarioIdCreacion"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["FechaModificado"]))
                                {
                                    en.FechaModificado = Convert.ToDateTime(SQLReader["FechaModificado"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["UsuarioIdModificacion"]))
                                {
                                    en.UsuarioIdModificacion = Convert.ToDecimal(SQLReader["UsuarioIdModificacion"]);
                                }

                                if (!Convert.IsDBNull(SQLReader["GrupoId"]))
                                {
                                    // Columns are looked up by name on each row, so extra columns
                                    // in the result are ignored. A name the result does not
                                    // contain makes the indexer throw IndexOutOfRangeException,
                                    // and the method returns null.
                                    en.GrupoId = Convert.ToDecimal(SQLReader["GrupoId"]);
                                }

                                // Rows are appended in the order the reader delivers them. Nothing
                                // here sorts, so any ordering comes from the procedure.
                                ens.Add(en);
                            }
                            // Returning from inside the using blocks disposes the command and then
                            // the connection; only after that does the finally run and close the
                            // reader.
                            return ens;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "PresupuestoDA->SelectByPresupuesto");
                    // A null return after an error can be told apart from an empty list, which
                    // means no matching rows.
                    return null;
                }
                finally
                {
                    // SQLReader is still null when the failure happened before ExecuteReader
                    // returned, for example while opening the connection, and then there is
                    // nothing to close.
                    if (SQLReader != null)
                    {
                        SQLReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // This path is reached only when something fails outside the inner catch, such as
                // Close. It logs without showing a message box.
                return null;
            }
        }

        //Metodo para chequear la existencia de presupuestos por estado
        public static bool ExistByEstado(int estado)
        {
            // Runs the same query as SelectByEstado with the same single filter, but stops at the
            // first row and maps nothing. It only answers whether any row came back.
            SqlDataReader SQLReader = null;
            try
            {
                try
                {
                    using (SqlConnection conn = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            conn.Open();
                            // This list is never filled. The method only tests whether Read
                            // succeeds.
                            List<SeguimientoPresupuesto> ens = new List<SeguimientoPresupuesto>();
                            command.Connection = conn;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_PresupuestoLoadDynamically";
                            command.CommandTimeout = 90;
                            //Parametros
                            command.Parameters.AddWithValue("@Id", DBNull.Value);
                            command.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                            command.Parameters.AddWithValue("@Despachante", DBNull.Value);
                            command.Parameters.AddWithValue("@IdCliente", DBNull.Value);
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
                            // Example: with estado 3 and two matching rows, the first Read
                            // succeeds and the method returns true. With no rows, Read returns
                            // false and so does the method.
                            command.Parameters.AddWithValue("@Estado", estado);
                            command.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                            command.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                            command.Parameters.AddWithValue("@FechaModificado", DBNull.Value);
                            command.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                            command.Parameters.AddWithValue("@GrupoId", DBNull.Value);
                            SQLReader = command.ExecuteReader();

                            // Only one Read is made. The remaining rows are left unread, and the
                            // finally closes the reader after the return.
                            if (SQLReader.Read())
                            {
                                return true;
                            }
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "PresupuestoDA->ExistByPresupuesto");
                    // On any error the method reports true. A caller that treats true as "records
                    // exist" will act as if they do whenever the query fails.
                    return true;
                }
                finally
                {
                    if (SQLReader != null)
                    {
                        SQLReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // Same as the inner catch: an error outside the query also reports true.
                return true;
            }
        }

        public static List<SeguimientoPresupuesto> SelectByGrupoId(decimal grupoid)
        {
            SqlDataReader SQLReader = null;
            try
            {
                try
                {
                    using (SqlConnection conn = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            conn.Open();
                            List<SeguimientoPresupuesto> ens = new List<SeguimientoPresupuesto>();
                            command.Connection = conn;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_PresupuestoLoadDynamically";
                            command.CommandTimeout = 90;
                            //Parametros
                            command.Parameters.AddWithValue("@Id", DBNull.Value);
                            command.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                            command.Parameters.AddWithValue("@Despachante", DBNull.Value);
                            command.Parameters.AddWithValue("@IdCliente", DBNull.Value);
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
                            // @Estado is DBNull here, so records in any state are returned for the
                            // group.
                            command.Parameters.AddWithValue("@Estado", DBNull.Value);
                            command.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                            command.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                            command.Parameters.AddWithValue("@FechaModificado", DBNull.Value);
                            command.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                            // AddWithValue takes precision and scale from the decimal value
                            // itself, so 15m goes out with scale 0 and 15.0m with scale 1.
                            // Numerically both are 15.
                            command.Parameters.AddWithValue("@GrupoId", grupoid);
                            SQLReader = command.ExecuteReader();

                            // The mapping below repeats, column for column, the one in
                            // SelectByEstado. The same block appears in each of the six methods
                            // here that map result rows into objects, so a new column or a changed
                            // property type has to be carried into every copy.
                            while (SQLReader.Read())
                            {
                                SeguimientoPresupuesto en = new SeguimientoPresupuesto();
                                if (!Convert.IsDBNull(SQLReader["Id"]))
                                {
                                    en.Id = Convert.ToInt32(SQLReader["Id"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["IdOperacion"]))
                                {
                                    en.IdOperacion = Convert.ToInt32(SQLReader["IdOperacion"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["Despachante"]))
                                {
                                    en.Despachante = SQLReader["Despachante"].ToString();
                                }
                                if (!Convert.IsDBNull(SQLReader["IdCliente"]))
                                {
                                    en.IdCliente = Convert.ToInt32(SQLReader["IdCliente"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["Cliente"]))
                                {
                                    en.Cliente = SQLReader["Cliente"].ToString();
                                }
                                if (!Convert.IsDBNull(SQLReader["eMail"]))
                                {
                                    en.eMail = SQLReader["eMail"].ToString();
                                }
                                if (!Convert.IsDBNull(SQLReader["Cuit"]))
                                {
                                    en.Cuit = SQLReader["Cuit"].ToString();
                                }
                                if (!Convert.IsDBNull(SQLReader["VendedorComprador"]))
                                {
                                    en.VendedorComprador = SQLReader["VendedorComprador"].ToString();
                                }
                                if (!Convert.IsDBNull(SQLReader["Mercaderia"]))
                                {
                                    en.Mercaderia = SQLReader["Mercaderia"].ToString();
                                }
                                if (!Convert.IsDBNull(SQLReader["Descripcion"]))
                                {
                                    en.Descripcion = SQLReader["Descripcion"].ToString();
                                }
                                if (!Convert.IsDBNull(SQLReader["OrigenDestino"]))
                                {
                                    en.OrigenDestino = SQLReader["OrigenDestino"].ToString();
                                }
                                if (!Convert.IsDBNull(SQLReader["Aduana"]))
                                {
                                    en.Aduana = SQLReader["Aduana"].ToString();
                                }
                                if (!Convert.IsDBNull(SQLReader["Contacto"]))
                                {
                                    en.Contacto = SQLReader["Contacto"].ToString();
                                }
                                if (!Convert.IsDBNull(SQLReader["Telefono"]))
                                {
                                    en.Telefono = SQLReader["Telefono"].ToString();
                                }
                                if (!Convert.IsDBNull(SQLReader["IdCondicionVenta"]))
                                {
                                    en.IdCondicionVenta = Convert.ToInt32(SQLReader["IdCondicionVenta"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["Costos"]))
                                {
                                    en.Costos = Convert.ToDecimal(SQLReader["Costos"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["IdDivisasCostos"]))
                                {
                                    en.IdDivisasCostos = SQLReader["IdDivisasCostos"].ToString();
                                }
                                if (!Convert.IsDBNull(SQLReader["PaseDolarCostos"]))
                                {
                                    en.PaseDolarCostos = Convert.ToDecimal(SQLReader["PaseDolarCostos"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["Seguro"]))
                                {
                                    en.Seguro = Convert.ToDecimal(SQLReader["Seguro"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["IdDivisasSeguro"]))
                                {
                                    en.IdDivisasSeguro = SQLReader["IdDivisasSeguro"].ToString();
                                }
                                if (!Convert.IsDBNull(SQLReader["PaseDolarSeguro"]))
                                {
                                    en.PaseDolarSeguro = Convert.ToDecimal(SQLReader["PaseDolarSeguro"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["Flete"]))
                                {
                                    en.Flete = Convert.ToDecimal(SQLReader["Flete"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["IdDivisaFlete"]))
                                {
                                    en.IdDivisaFlete = SQLReader["IdDivisaFlete"].ToString();
                                }
                                if (!Convert.IsDBNull(SQLReader["PaseDolarFlete"]))
                                {
                                    en.PaseDolarFlete = Convert.ToDecimal(SQLReader["PaseDolarFlete"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["BaseImponible"]))
                                {
                                    en.BaseImponible = Convert.ToDecimal(SQLReader["BaseImponible"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["BaseIva"]))
                                {
                                    en.BaseIva = Convert.ToDecimal(SQLReader["BaseIva"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["AjusteIncluir"]))
                                {
                                    en.AjusteIncluir = Convert.ToDecimal(SQLReader["AjusteIncluir"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["AjusteDeducir"]))
                                {
                                    en.AjusteDeducir = Convert.ToDecimal(SQLReader["AjusteDeducir"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["Via"]))
                                {
                                    en.Via = SQLReader["Via"].ToString();
                                }
                                if (!Convert.IsDBNull(SQLReader["MedioTransporte"]))
                                {
                                    en.MedioTransporte = SQLReader["MedioTransporte"].ToString();
                                }
                                if (!Convert.IsDBNull(SQLReader["FechaArribo"]))
                                {
                                    en.FechaArribo = Convert.ToDateTime(SQLReader["FechaArribo"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["Giro"]))
                                {
                                    en.Giro = SQLReader["Giro"].ToString();
                                }
                                if (!Convert.IsDBNull(SQLReader["TipoDeCambio"]))
                                {
                                    en.TipoDeCambio = Convert.ToDecimal(SQLReader["TipoDeCambio"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["Estado"]))
                                {
                                    // Estado can differ between records in this list, because this
                                    // query sends no estado value. Each object gets the state
                                    // stored for its own row.
                                    en.Estado = Convert.ToInt32(SQLReader["Estado"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["FechaCreacion"]))
                                {
                                    en.FechaCreacion = Convert.ToDateTime(SQLReader["FechaCreacion"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["UsuarioIdCreacion"]))
                                {
                                    en.UsuarioIdCreacion = Convert.ToDecimal(SQLReader["UsuarioIdCreacion"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["FechaModificado"]))
                                {
                                    en.FechaModificado = Convert.ToDateTime(SQLReader["FechaModificado"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["UsuarioIdModificacion"]))
                                {
                                    en.UsuarioIdModificacion = Convert.ToDecimal(SQLReader["UsuarioIdModificacion"]);
                                }
                                if (!Convert.IsDBNull(SQLReader["GrupoId"]))
                                {
                                    en.GrupoId = Convert.ToDecimal(SQLReader["GrupoId"]);
                                }

                                ens.Add(en);
                            }
                            return ens;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    // The caption is the same as SelectByEstado's, so the message box alone cannot
                    // tell the two methods apart.
                    MessageBox.Show(ex.Message, "PresupuestoDA->SelectByPresupuesto");
                    return null;
                }
                finally
                {
                    if (SQLReader != null)
                    {
                        SQLReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        //Metodo para chequear existencia de grupoid
        public static bool ExistByGrupoId(decimal grupoid)
        {
            // Performs the same single-row check as ExistByEstado. Here @GrupoId is the only
            // parameter that carries a value, and @Estado is left NULL.
            SqlDataReader SQLReader = null;
            try
            {
                try
                {
                    using (SqlConnection conn = Configuracion.Connection)
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            conn.Open();
                            List<SeguimientoPresupuesto> ens = new List<SeguimientoPresupuesto>();
                            command.Connection = conn;
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "proc_PresupuestoLoadDynamically";
                            command.CommandTimeout = 90;
                            //Parametros
                            command.Parameters.AddWithValue("@Id", DBNull.Value);
                            command.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                            command.Parameters.AddWithValue("@Despachante", DBNull.Value);
                            command.Parameters.AddWithValue("@IdCliente", DBNull.Value);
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
                            command.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                            command.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                            command.Parameters.AddWithValue("@FechaModificado", DBNull.Value);
                            command.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                            // Example: a grupoid for which the procedure returns no row gives
                            // false. Any row at all, in any state, gives true.
                            command.Parameters.AddWithValue("@GrupoId", grupoid);
                            SQLReader = command.ExecuteReader();

                            if (SQLReader.Read())
                            {
                                return true;
                            }
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyLog.getLog().Error("Error:" + ex.Message);
                    MessageBox.Show(ex.Message, "PresupuestoDA->ExistByPresupuesto");
                    // A failed query is reported as "exists", matching the other Exist methods.
                    return true;
                }
                finally
                {
                    if (SQLReader != null)
                    {
                        SQLReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                return true;
            }
        }

        //Metodo para seleccionar un presupuesto por campos dinamicos
        public static List<SeguimientoPresupuesto> SelectBy(int estado, decimal grupoid)
        {
            // Called directly or through SelectBy(ICRUD). It combines the single filters of
            // SelectByEstado and SelectByGrupoId, sending both values in one call.
            SqlDataReader SQLReader = null;
            // Has no outer try. An exception thrown by Close in the finally block therefore
            // reaches the caller.
            try
            {
                // Every failure from opening the connection to the last Read ends in the single
                // catch below, which returns null. The finally then closes the reader.
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        List<SeguimientoPresupuesto> ens = new List<SeguimientoPresupuesto>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_PresupuestoLoadDynamically";
                        command.CommandTimeout = 90;
					//Parametros
                        command.Parameters.AddWithValue("@Id", DBNull.Value);
                        command.Parameters.AddWithValue("@IdOperacion", DBNull.Value);
                        command.Parameters.AddWithValue("@Despachante", DBNull.Value);
                        command.Parameters.AddWithValue("@IdCliente", DBNull.Value);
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
                        command.Parameters.AddWithValue("@Estado", estado);
                        command.Parameters.AddWithValue("@FechaCreacion", DBNull.Value);
                        command.Parameters.AddWithValue("@UsuarioIdCreacion", DBNull.Value);
                        command.Parameters.AddWithValue("@FechaModificado", DBNull.Value);
                        command.Parameters.AddWithValue("@UsuarioIdModificacion", DBNull.Value);
                        // Together with @Estado, these are the only two values that are not NULL;
                        // the other 37 parameters go as DBNull.
                        command.Parameters.AddWithValue("@GrupoId", grupoid);
                        SQLReader = command.ExecuteReader();

                        // An empty result never enters the loop, so the list is returned empty.
                        // Callers can tell that apart from the null of the catch block.
                        while (SQLReader.Read())
                        {
                            SeguimientoPresupuesto en = new SeguimientoPresupuesto();
                            if (!Convert.IsDBNull(SQLReader["Id"]))
                            {
                                en.Id = Convert.ToInt32(SQLReader["Id"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["IdOperacion"]))
                            {
                                en.IdOperacion = Convert.ToInt32(SQLReader["IdOperacion"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["Despachante"]))
                            {
                                en.Despachante = SQLReader["Despachante"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["IdCliente"]))
                            {
                                en.IdCliente = Convert.ToInt32(SQLReader["IdCliente"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["Cliente"]))
                            {
                                en.Cliente = SQLReader["Cliente"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["eMail"]))
                            {
                                en.eMail = SQLReader["eMail"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["Cuit"]))
                            {
                                en.Cuit = SQLReader["Cuit"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["VendedorComprador"]))
                            {
                                en.VendedorComprador = SQLReader["VendedorComprador"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["Mercaderia"]))
                            {
                                en.Mercaderia = SQLReader["Mercaderia"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["Descripcion"]))
                            {
                                en.Descripcion = SQLReader["Descripcion"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["OrigenDestino"]))
                            {
                                en.OrigenDestino = SQLReader["OrigenDestino"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["Aduana"]))
                            {
                                en.Aduana = SQLReader["Aduana"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["Contacto"]))
                            {
                                en.Contacto = SQLReader["Contacto"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["Telefono"]))
                            {
                                en.Telefono = SQLReader["Telefono"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["IdCondicionVenta"]))
                            {
                                en.IdCondicionVenta = Convert.ToInt32(SQLReader["IdCondicionVenta"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["Costos"]))
                            {
                                en.Costos = Convert.ToDecimal(SQLReader["Costos"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["IdDivisasCostos"]))
                            {
                                en.IdDivisasCostos = SQLReader["IdDivisasCostos"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["PaseDolarCostos"]))
                            {
                                en.PaseDolarCostos = Convert.ToDecimal(SQLReader["PaseDolarCostos"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["Seguro"]))
                            {
                                en.Seguro = Convert.ToDecimal(SQLReader["Seguro"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["IdDivisasSeguro"]))
                            {
                                en.IdDivisasSeguro = SQLReader["IdDivisasSeguro"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["PaseDolarSeguro"]))
                            {
                                en.PaseDolarSeguro = Convert.ToDecimal(SQLReader["PaseDolarSeguro"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["Flete"]))
                            {
                                en.Flete = Convert.ToDecimal(SQLReader["Flete"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["IdDivisaFlete"]))
                            {
                                en.IdDivisaFlete = SQLReader["IdDivisaFlete"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["PaseDolarFlete"]))
                            {
                                en.PaseDolarFlete = Convert.ToDecimal(SQLReader["PaseDolarFlete"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["BaseImponible"]))
                            {
                                en.BaseImponible = Convert.ToDecimal(SQLReader["BaseImponible"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["BaseIva"]))
                            {
                                en.BaseIva = Convert.ToDecimal(SQLReader["BaseIva"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["AjusteIncluir"]))
                            {
                                en.AjusteIncluir = Convert.ToDecimal(SQLReader["AjusteIncluir"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["AjusteDeducir"]))
                            {
                                en.AjusteDeducir = Convert.ToDecimal(SQLReader["AjusteDeducir"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["Via"]))
                            {
                                en.Via = SQLReader["Via"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["MedioTransporte"]))
                            {
                                en.MedioTransporte = SQLReader["MedioTransporte"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["FechaArribo"]))
                            {
                                en.FechaArribo = Convert.ToDateTime(SQLReader["FechaArribo"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["Giro"]))
                            {
                                en.Giro = SQLReader["Giro"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["TipoDeCambio"]))
                            {
                                en.TipoDeCambio = Convert.ToDecimal(SQLReader["TipoDeCambio"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["Estado"]))
                            {
                                en.Estado = Convert.ToInt32(SQLReader["Estado"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["FechaCreacion"]))
                            {
                                en.FechaCreacion = Convert.ToDateTime(SQLReader["FechaCreacion"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["UsuarioIdCreacion"]))
                            {
                                en.UsuarioIdCreacion = Convert.ToDecimal(SQLReader["UsuarioIdCreacion"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["FechaModificado"]))
                            {
                                en.FechaModificado = Convert.ToDateTime(SQLReader["FechaModificado"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["UsuarioIdModificacion"]))
                            {
                                en.UsuarioIdModificacion = Convert.ToDecimal(SQLReader["UsuarioIdModificacion"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["GrupoId"]))
                            {
                                en.GrupoId = Convert.ToDecimal(SQLReader["GrupoId"]);
                            }

                            ens.Add(en);
                        }
                        return ens;
                    }
                }
            }
            catch (Exception ex)
            {
                // The caption here is the same as in the long SelectBy overload, so the dialog
                // title alone does not say which overload failed.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "PresupuestoDA->SelectBy");
                return null;
            }
            finally
            {
                if (SQLReader != null)
                {
                    SQLReader.Close();
                }
            }
        }

        /// <summary>
        /// Sends every field as a filter value. The int, decimal and DateTime parameters cannot be
        /// null, so they are always sent with a real value (for example 0 or DateTime.MinValue)
        /// rather than DBNull.
        /// </summary>
        public static List<SeguimientoPresupuesto> SelectBy(int id, int idoperacion, string despachante, int idcliente, string cliente, string email, string cuit, string vendedorcomprador, string mercaderia, string descripcion, string origendestino, string aduana, string contacto, string telefono, int idcondicionventa, decimal costos, string iddivisascostos, decimal pasedolarcostos, decimal seguro, string iddivisasseguro, decimal pasedolarseguro, decimal flete, string iddivisaflete, decimal pasedolarflete, decimal baseimponible, decimal baseiva, decimal ajusteincluir, decimal ajustededucir, string via, string mediotransporte, DateTime fechaarribo, string giro, decimal tipodecambio, int estado, DateTime fechacreacion, decimal usuarioidcreacion, DateTime fechamodificado, decimal usuarioidmodificacion, decimal grupoid)
        {
            // The 39 arguments are passed positionally onto the 39 parameters below. Many
            // neighbours share a type, such as the run of strings from cliente to telefono or the
            // decimals from baseimponible to ajustededucir. Swapping two of them still compiles
            // and sends each value into the other field.
            SqlDataReader SQLReader = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        List<SeguimientoPresupuesto> ens = new List<SeguimientoPresupuesto>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_PresupuestoLoadDynamically";
                        command.CommandTimeout = 90;
					//Parametros
                        command.Parameters.AddWithValue("@Id", id);
                        // Example: passing id 0 sends @Id = 0, a real value rather than NULL.
                        // Whether that matches no row or is ignored is up to the procedure, so
                        // callers of this overload depend on how it handles such values.
                        command.Parameters.AddWithValue("@IdOperacion", idoperacion);
                        // AddWithValue with a null string creates a parameter with no value. SQL
                        // Server then reports it as not supplied unless the procedure declares a
                        // default for it.
                        command.Parameters.AddWithValue("@Despachante", despachante);
                        command.Parameters.AddWithValue("@IdCliente", idcliente);
                        command.Parameters.AddWithValue("@Cliente", cliente);
                        command.Parameters.AddWithValue("@eMail", email);
                        command.Parameters.AddWithValue("@Cuit", cuit);
                        command.Parameters.AddWithValue("@VendedorComprador", vendedorcomprador);
                        command.Parameters.AddWithValue("@Mercaderia", mercaderia);
                        command.Parameters.AddWithValue("@Descripcion", descripcion);
                        command.Parameters.AddWithValue("@OrigenDestino", origendestino);
                        command.Parameters.AddWithValue("@Aduana", aduana);
                        command.Parameters.AddWithValue("@Contacto", contacto);
                        command.Parameters.AddWithValue("@Telefono", telefono);
                        command.Parameters.AddWithValue("@IdCondicionVenta", idcondicionventa);
                        command.Parameters.AddWithValue("@Costos", costos);
                        command.Parameters.AddWithValue("@IdDivisasCostos", iddivisascostos);
                        command.Parameters.AddWithValue("@PaseDolarCostos", pasedolarcostos);
                        command.Parameters.AddWithValue("@Seguro", seguro);
                        command.Parameters.AddWithValue("@IdDivisasSeguro", iddivisasseguro);
                        command.Parameters.AddWithValue("@PaseDolarSeguro", pasedolarseguro);
                        command.Parameters.AddWithValue("@Flete", flete);
                        command.Parameters.AddWithValue("@IdDivisaFlete", iddivisaflete);
                        command.Parameters.AddWithValue("@PaseDolarFlete", pasedolarflete);
                        command.Parameters.AddWithValue("@BaseImponible", baseimponible);
                        command.Parameters.AddWithValue("@BaseIva", baseiva);
                        command.Parameters.AddWithValue("@AjusteIncluir", ajusteincluir);
                        command.Parameters.AddWithValue("@AjusteDeducir", ajustededucir);
                        command.Parameters.AddWithValue("@Via", via);
                        command.Parameters.AddWithValue("@MedioTransporte", mediotransporte);
                        // DateTime.MinValue is outside the SQL datetime range, so passing an unset
                        // date makes the call fail. That failure is handled by the catch block and
                        // returns null.
                        command.Parameters.AddWithValue("@FechaArribo", fechaarribo);
                        command.Parameters.AddWithValue("@Giro", giro);
                        command.Parameters.AddWithValue("@TipoDeCambio", tipodecambio);
                        command.Parameters.AddWithValue("@Estado", estado);
                        // fechacreacion and fechamodificado are bound by the same SQL datetime
                        // range as fechaarribo above. All three dates need a value inside that
                        // range for the call to run.
                        command.Parameters.AddWithValue("@FechaCreacion", fechacreacion);
                        // usuarioidcreacion, usuarioidmodificacion and grupoid are decimals. A
                        // caller holding them as ints gets an implicit int-to-decimal conversion
                        // at the call site.
                        command.Parameters.AddWithValue("@UsuarioIdCreacion", usuarioidcreacion);
                        command.Parameters.AddWithValue("@FechaModificado", fechamodificado);
                        command.Parameters.AddWithValue("@UsuarioIdModificacion", usuarioidmodificacion);
                        command.Parameters.AddWithValue("@GrupoId", grupoid);
                        // From here on, execution, mapping, error handling and reader cleanup are
                        // the same as in SelectBy(int, decimal).
                        SQLReader = command.ExecuteReader();

                        while (SQLReader.Read())
                        {
                            SeguimientoPresupuesto en = new SeguimientoPresupuesto();
                            if (!Convert.IsDBNull(SQLReader["Id"]))
                            {
                                en.Id = Convert.ToInt32(SQLReader["Id"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["IdOperacion"]))
                            {
                                en.IdOperacion = Convert.ToInt32(SQLReader["IdOperacion"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["Despachante"]))
                            {
                                en.Despachante = SQLReader["Despachante"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["IdCliente"]))
                            {
                                en.IdCliente = Convert.ToInt32(SQLReader["IdCliente"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["Cliente"]))
                            {
                                en.Cliente = SQLReader["Cliente"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["eMail"]))
                            {
                                en.eMail = SQLReader["eMail"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["Cuit"]))
                            {
                                en.Cuit = SQLReader["Cuit"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["VendedorComprador"]))
                            {
                                en.VendedorComprador = SQLReader["VendedorComprador"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["Mercaderia"]))
                            {
                                en.Mercaderia = SQLReader["Mercaderia"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["Descripcion"]))
                            {
                                en.Descripcion = SQLReader["Descripcion"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["OrigenDestino"]))
                            {
                                en.OrigenDestino = SQLReader["OrigenDestino"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["Aduana"]))
                            {
                                en.Aduana = SQLReader["Aduana"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["Contacto"]))
                            {
                                en.Contacto = SQLReader["Contacto"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["Telefono"]))
                            {
                                en.Telefono = SQLReader["Telefono"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["IdCondicionVenta"]))
                            {
                                en.IdCondicionVenta = Convert.ToInt32(SQLReader["IdCondicionVenta"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["Costos"]))
                            {
                                en.Costos = Convert.ToDecimal(SQLReader["Costos"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["IdDivisasCostos"]))
                            {
                                en.IdDivisasCostos = SQLReader["IdDivisasCostos"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["PaseDolarCostos"]))
                            {
                                en.PaseDolarCostos = Convert.ToDecimal(SQLReader["PaseDolarCostos"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["Seguro"]))
                            {
                                en.Seguro = Convert.ToDecimal(SQLReader["Seguro"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["IdDivisasSeguro"]))
                            {
                                en.IdDivisasSeguro = SQLReader["IdDivisasSeguro"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["PaseDolarSeguro"]))
                            {
                                en.PaseDolarSeguro = Convert.ToDecimal(SQLReader["PaseDolarSeguro"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["Flete"]))
                            {
                                en.Flete = Convert.ToDecimal(SQLReader["Flete"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["IdDivisaFlete"]))
                            {
                                en.IdDivisaFlete = SQLReader["IdDivisaFlete"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["PaseDolarFlete"]))
                            {
                                en.PaseDolarFlete = Convert.ToDecimal(SQLReader["PaseDolarFlete"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["BaseImponible"]))
                            {
                                en.BaseImponible = Convert.ToDecimal(SQLReader["BaseImponible"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["BaseIva"]))
                            {
                                en.BaseIva = Convert.ToDecimal(SQLReader["BaseIva"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["AjusteIncluir"]))
                            {
                                en.AjusteIncluir = Convert.ToDecimal(SQLReader["AjusteIncluir"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["AjusteDeducir"]))
                            {
                                en.AjusteDeducir = Convert.ToDecimal(SQLReader["AjusteDeducir"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["Via"]))
                            {
                                en.Via = SQLReader["Via"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["MedioTransporte"]))
                            {
                                en.MedioTransporte = SQLReader["MedioTransporte"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["FechaArribo"]))
                            {
                                en.FechaArribo = Convert.ToDateTime(SQLReader["FechaArribo"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["Giro"]))
                            {
                                en.Giro = SQLReader["Giro"].ToString();
                            }
                            if (!Convert.IsDBNull(SQLReader["TipoDeCambio"]))
                            {
                                en.TipoDeCambio = Convert.ToDecimal(SQLReader["TipoDeCambio"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["Estado"]))
                            {
                                en.Estado = Convert.ToInt32(SQLReader["Estado"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["FechaCreacion"]))
                            {
                                en.FechaCreacion = Convert.ToDateTime(SQLReader["FechaCreacion"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["UsuarioIdCreacion"]))
                            {
                                en.UsuarioIdCreacion = Convert.ToDecimal(SQLReader["UsuarioIdCreacion"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["FechaModificado"]))
                            {
                                en.FechaModificado = Convert.ToDateTime(SQLReader["FechaModificado"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["UsuarioIdModificacion"]))
                            {
                                en.UsuarioIdModificacion = Convert.ToDecimal(SQLReader["UsuarioIdModificacion"]);
                            }
                            if (!Convert.IsDBNull(SQLReader["GrupoId"]))
                            {
                                en.GrupoId = Convert.ToDecimal(SQLReader["GrupoId"]);
                            }

                            ens.Add(en);
                        }
                        return ens;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "PresupuestoDA->SelectBy");
                return null;
            }
            finally
            {
                if (SQLReader != null)
                {
                    SQLReader.Close();
                }
            }
        }

	//SelectAll
        public static List<SeguimientoPresupuesto> SelectAll()
        {
            // Calls proc_PresupuestoLoadAll with no parameters and maps every row it returns. The
            // whole result is held in memory as one list before the method returns.
            SqlDataReader SQLReader = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        List<SeguimientoPresupuesto> ens = new List<SeguimientoPresupuesto>();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_PresupuestoLoadAll";
                        command.CommandTimeout = 90;
                        SQLReader = command.ExecuteReader();

                        // Unlike the other list readers, the rows come from
                        // proc_PresupuestoLoadAll. The column names read below must also exist in
                        // that procedure's result set.
                        while (SQLReader.Read())
                        {
                            SeguimientoPresupuesto en = new SeguimientoPresupuesto();
                            if (!Convert.IsDBNull(SQLReader["Id"]))
                            {
                                en.Id = Convert.ToInt32(SQLReader["Id"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["IdOperacion"]))
                            {
                                en.IdOperacion = Convert.ToInt32(SQLReader["IdOperacion"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["Despachante"]))
                            {
                                en.Despachante = SQLReader["Despachante"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["IdCliente"]))
                            {
                                en.IdCliente = Convert.ToInt32(SQLReader["IdCliente"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["Cliente"]))
                            {
                                en.Cliente = SQLReader["Cliente"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["eMail"]))
                            {
                                en.eMail = SQLReader["eMail"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["Cuit"]))
                            {
                                en.Cuit = SQLReader["Cuit"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["VendedorComprador"]))
                            {
                                en.VendedorComprador = SQLReader["VendedorComprador"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["Mercaderia"]))
                            {
                                en.Mercaderia = SQLReader["Mercaderia"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["Descripcion"]))
                            {
                                en.Descripcion = SQLReader["Descripcion"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["OrigenDestino"]))
                            {
                                en.OrigenDestino = SQLReader["OrigenDestino"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["Aduana"]))
                            {
                                en.Aduana = SQLReader["Aduana"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["Contacto"]))
                            {
                                en.Contacto = SQLReader["Contacto"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["Telefono"]))
                            {
                                en.Telefono = SQLReader["Telefono"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["IdCondicionVenta"]))
                            {
                                en.IdCondicionVenta = Convert.ToInt32(SQLReader["IdCondicionVenta"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["Costos"]))
                            {
                                en.Costos = Convert.ToDecimal(SQLReader["Costos"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["IdDivisasCostos"]))
                            {
                                en.IdDivisasCostos = SQLReader["IdDivisasCostos"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["PaseDolarCostos"]))
                            {
                                en.PaseDolarCostos = Convert.ToDecimal(SQLReader["PaseDolarCostos"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["Seguro"]))
                            {
                                en.Seguro = Convert.ToDecimal(SQLReader["Seguro"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["IdDivisasSeguro"]))
                            {
                                en.IdDivisasSeguro = SQLReader["IdDivisasSeguro"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["PaseDolarSeguro"]))
                            {
                                en.PaseDolarSeguro = Convert.ToDecimal(SQLReader["PaseDolarSeguro"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["Flete"]))
                            {
                                en.Flete = Convert.ToDecimal(SQLReader["Flete"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["IdDivisaFlete"]))
                            {
                                en.IdDivisaFlete = SQLReader["IdDivisaFlete"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["PaseDolarFlete"]))
                            {
                                en.PaseDolarFlete = Convert.ToDecimal(SQLReader["PaseDolarFlete"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["BaseImponible"]))
                            {
                                en.BaseImponible = Convert.ToDecimal(SQLReader["BaseImponible"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["BaseIva"]))
                            {
                                en.BaseIva = Convert.ToDecimal(SQLReader["BaseIva"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["AjusteIncluir"]))
                            {
                                en.AjusteIncluir = Convert.ToDecimal(SQLReader["AjusteIncluir"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["AjusteDeducir"]))
                            {
                                en.AjusteDeducir = Convert.ToDecimal(SQLReader["AjusteDeducir"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["Via"]))
                            {
                                en.Via = SQLReader["Via"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["MedioTransporte"]))
                            {
                                en.MedioTransporte = SQLReader["MedioTransporte"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["FechaArribo"]))
                            {
                                en.FechaArribo = Convert.ToDateTime(SQLReader["FechaArribo"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["Giro"]))
                            {
                                en.Giro = SQLReader["Giro"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["TipoDeCambio"]))
                            {
                                en.TipoDeCambio = Convert.ToDecimal(SQLReader["TipoDeCambio"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["Estado"]))
                            {
                                en.Estado = Convert.ToInt32(SQLReader["Estado"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["FechaCreacion"]))
                            {
                                en.FechaCreacion = Convert.ToDateTime(SQLReader["FechaCreacion"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["UsuarioIdCreacion"]))
                            {
                                en.UsuarioIdCreacion = Convert.ToDecimal(SQLReader["UsuarioIdCreacion"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["FechaModificado"]))
                            {
                                en.FechaModificado = Convert.ToDateTime(SQLReader["FechaModificado"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["UsuarioIdModificacion"]))
                            {
                                en.UsuarioIdModificacion = Convert.ToDecimal(SQLReader["UsuarioIdModificacion"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["GrupoId"]))
                            {
                                en.GrupoId = Convert.ToDecimal(SQLReader["GrupoId"]);
                            }

                            ens.Add(en);
                        }
                        return ens;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "PresupuestoDA->SelectAll");
                return null;
            }
            finally
            {
                if (SQLReader != null)
                {
                    SQLReader.Close();
                }
            }
        }

        /// <summary>
        /// Returns the rows affected as reported by the procedure, or -1 on an exception. A result
        /// of 0 means no row had that Id, provided the procedure reports counts.
        /// </summary>
        public static int PresupuestoDeleteById(int id)
        {
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        // proc_PresupuestoDelete receives only @Id. Nothing here checks beforehand
                        // whether the record exists, so an unknown Id simply gives a count of 0
                        // when counts are reported.
                        command.CommandText = "proc_PresupuestoDelete";
                        command.CommandTimeout = 90;
					//Parametros
                        command.Parameters.AddWithValue("@Id", id);
                        // Example: deleting Id 57 returns 1 when that row is removed. Calling
                        // again with 57 returns 0, because the row is already gone.
                        return command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "PresupuestoDA->PresupuestoDeleteById");
                return -1;
            }
        }
        /// <summary>
        /// Only the first row returned is mapped. Null means either that no row has this Id or that
        /// an error occurred, and the caller cannot tell which.
        /// </summary>
        public static SeguimientoPresupuesto PresupuestoSelectById(int id)
        {
            SqlDataReader SQLReader = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        // proc_PresupuestoLoadByPrimaryKey is also used by ExistById, and both
                        // send @Id alone.
                        command.CommandText = "proc_PresupuestoLoadByPrimaryKey";
                        command.CommandTimeout = 90;
                        //Parametros
                        command.Parameters.AddWithValue("@Id", id);
                        SQLReader = command.ExecuteReader();
                        // Uses if rather than while, so any extra rows are ignored. The finally
                        // block still closes the reader after the early return.
                        if (SQLReader.Read())
                        {
                            // The mapping matches the list readers column for column. The object
                            // here holds the same values one of them would produce for the same
                            // row data.
                            SeguimientoPresupuesto en = new SeguimientoPresupuesto();
                            if (!Convert.IsDBNull(SQLReader["Id"]))
                            {
                                en.Id = Convert.ToInt32(SQLReader["Id"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["IdOperacion"]))
                            {
                                en.IdOperacion = Convert.ToInt32(SQLReader["IdOperacion"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["Despachante"]))
                            {
                                en.Despachante = SQLReader["Despachante"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["IdCliente"]))
                            {
                                en.IdCliente = Convert.ToInt32(SQLReader["IdCliente"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["Cliente"]))
                            {
                                en.Cliente = SQLReader["Cliente"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["eMail"]))
                            {
                                en.eMail = SQLReader["eMail"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["Cuit"]))
                            {
                                en.Cuit = SQLReader["Cuit"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["VendedorComprador"]))
                            {
                                en.VendedorComprador = SQLReader["VendedorComprador"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["Mercaderia"]))
                            {
                                en.Mercaderia = SQLReader["Mercaderia"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["Descripcion"]))
                            {
                                en.Descripcion = SQLReader["Descripcion"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["OrigenDestino"]))
                            {
                                en.OrigenDestino = SQLReader["OrigenDestino"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["Aduana"]))
                            {
                                en.Aduana = SQLReader["Aduana"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["Contacto"]))
                            {
                                en.Contacto = SQLReader["Contacto"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["Telefono"]))
                            {
                                en.Telefono = SQLReader["Telefono"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["IdCondicionVenta"]))
                            {
                                en.IdCondicionVenta = Convert.ToInt32(SQLReader["IdCondicionVenta"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["Costos"]))
                            {
                                en.Costos = Convert.ToDecimal(SQLReader["Costos"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["IdDivisasCostos"]))
                            {
                                en.IdDivisasCostos = SQLReader["IdDivisasCostos"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["PaseDolarCostos"]))
                            {
                                en.PaseDolarCostos = Convert.ToDecimal(SQLReader["PaseDolarCostos"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["Seguro"]))
                            {
                                en.Seguro = Convert.ToDecimal(SQLReader["Seguro"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["IdDivisasSeguro"]))
                            {
                                en.IdDivisasSeguro = SQLReader["IdDivisasSeguro"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["PaseDolarSeguro"]))
                            {
                                en.PaseDolarSeguro = Convert.ToDecimal(SQLReader["PaseDolarSeguro"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["Flete"]))
                            {
                                en.Flete = Convert.ToDecimal(SQLReader["Flete"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["IdDivisaFlete"]))
                            {
                                en.IdDivisaFlete = SQLReader["IdDivisaFlete"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["PaseDolarFlete"]))
                            {
                                en.PaseDolarFlete = Convert.ToDecimal(SQLReader["PaseDolarFlete"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["BaseImponible"]))
                            {
                                en.BaseImponible = Convert.ToDecimal(SQLReader["BaseImponible"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["BaseIva"]))
                            {
                                en.BaseIva = Convert.ToDecimal(SQLReader["BaseIva"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["AjusteIncluir"]))
                            {
                                en.AjusteIncluir = Convert.ToDecimal(SQLReader["AjusteIncluir"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["AjusteDeducir"]))
                            {
                                en.AjusteDeducir = Convert.ToDecimal(SQLReader["AjusteDeducir"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["Via"]))
                            {
                                en.Via = SQLReader["Via"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["MedioTransporte"]))
                            {
                                en.MedioTransporte = SQLReader["MedioTransporte"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["FechaArribo"]))
                            {
                                en.FechaArribo = Convert.ToDateTime(SQLReader["FechaArribo"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["Giro"]))
                            {
                                en.Giro = SQLReader["Giro"].ToString();
                            }

                            if (!Convert.IsDBNull(SQLReader["TipoDeCambio"]))
                            {
                                en.TipoDeCambio = Convert.ToDecimal(SQLReader["TipoDeCambio"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["Estado"]))
                            {
                                en.Estado = Convert.ToInt32(SQLReader["Estado"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["FechaCreacion"]))
                            {
                                en.FechaCreacion = Convert.ToDateTime(SQLReader["FechaCreacion"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["UsuarioIdCreacion"]))
                            {
                                en.UsuarioIdCreacion = Convert.ToDecimal(SQLReader["UsuarioIdCreacion"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["FechaModificado"]))
                            {
                                en.FechaModificado = Convert.ToDateTime(SQLReader["FechaModificado"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["UsuarioIdModificacion"]))
                            {
                                en.UsuarioIdModificacion = Convert.ToDecimal(SQLReader["UsuarioIdModificacion"]);
                            }

                            if (!Convert.IsDBNull(SQLReader["GrupoId"]))
                            {
                                en.GrupoId = Convert.ToDecimal(SQLReader["GrupoId"]);
                            }

                            // Returning from inside the if passes through the using blocks and
                            // then the finally. The connection, command and reader are all
                            // released before the caller receives the object.
                            return en;
                        }
                        // Reached when Read finds no row, for example after PresupuestoDeleteById
                        // has removed that Id.
                        return null;

                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "PresupuestoDA->Presupuesto");
                return null;
            }
            finally
            {
                if (SQLReader != null)
                {
                    SQLReader.Close();
                }
            }
        }

       /// <summary>
       /// True when proc_PresupuestoLoadByPrimaryKey returns a row. Errors also return true, so a
       /// failed lookup reads as an existing Id.
       /// </summary>
       public static bool ExistById(int id)
        {
            // No column is read, so only whether a first row arrives matters. A row whose every
            // field is NULL still counts as existing.
            SqlDataReader SQLReader = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        conn.Open();
                        command.Connection = conn;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "proc_PresupuestoLoadByPrimaryKey";
                        command.CommandTimeout = 90;
					//Parametros
                        command.Parameters.AddWithValue("@Id", id);
                        SQLReader = command.ExecuteReader();

                        if (SQLReader.Read())
                        {
                            // Example: after PresupuestoInsert returned 57, ExistById(57) gives
                            // true. Once PresupuestoDeleteById(57) has removed the row, it gives
                            // false.
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // Uses the same caption as PresupuestoSelectById.
                MessageBox.Show(ex.Message, "PresupuestoDA->Presupuesto");
                // Reporting true on failure means a caller using this check before an insert will
                // skip the insert whenever the lookup fails.
                return true;
            }
            finally
            {
                if (SQLReader != null)
                {
                    SQLReader.Close();
                }
            }
        }
    }
}
