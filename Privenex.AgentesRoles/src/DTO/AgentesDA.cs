/*
 * Moves agent records between the Agentes entity and SQL Server stored procedures. Write methods
 * send every column as a named parameter and turn the procedure's reply (return code, row count or
 * output parameter) into a number or a string. Load methods run one procedure and copy each result
 * row into a new Agentes, column by column. Each method uses its own connection and command, so
 * calls share no state and may run in any order. The row mapping is written out separately in
 * every reader method, and each copy must agree with the column names its procedure returns. Each
 * catch logs only the exception message and shows a modal message box before it returns the
 * method's sentinel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Privenex.AgentesRoles.Helper;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace Privenex.AgentesRoles.DTO
{
    /// <summary>
    /// Static data-access helpers for agent records. Each call opens its own connection from
    /// Configuracion.Connection and disposes it before returning. None of them throw to the caller:
    /// on an exception they log, show a message box, and return a sentinel value (-1, null, or the
    /// exception text, depending on the method).
    /// </summary>
    public static class AgentesDA
    {
        /// <summary>
        /// Calls proc_AgentesInsert with every column of the entity and reads the procedure's
        /// integer return value. A return value above zero is logged and turned into -1, and -1 is
        /// also what the catch block returns. A string property left null is sent as SQL NULL.
        /// </summary>
        public static int AgentesInsert(Agentes agentes)
        {
            // The try wraps both using blocks. An exception from conn.Open, from parameter
            // conversion or from the procedure itself reaches the catch only after the command and
            // the connection have been disposed.
            try
            {
                // Configuracion.Connection is read once per call. The using statement disposes
                // whatever connection it returns when control leaves the block, whether it leaves
                // by return or by exception.
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {

                    // The connection must be open before ExecuteNonQuery. The using blocks close
                    // and dispose it on every path, including early returns and exceptions.
                    conn.Open();

                    // The command is attached after the connection is opened. ADO.NET only needs
                    // both in place before ExecuteNonQuery, so this order carries no meaning.
                    cmd.Connection = conn;
                    // StoredProcedure makes CommandText a procedure name and not SQL text. The
                    // values travel as RPC arguments, so no SQL string is built from the entity's
                    // contents.
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The name is resolved on the server only when the command executes. If no
                    // procedure has this name, a SqlException is raised there, and the catch turns
                    // it into -1.
                    cmd.CommandText = "proc_AgentesInsert";
                    // The timeout is in seconds. A procedure that runs longer raises a
                    // SqlException, which the catch block turns into -1.
                    cmd.CommandTimeout = 10;
                    // With CommandType.StoredProcedure, parameters bind by name. Each "@" name
                    // must match the procedure's declaration exactly, while the order of Add calls
                    // does not matter.
                    cmd.Parameters.AddWithValue("@Generadorid", agentes.Generadorid);
                    // Creadopor is sent without the DBNull substitution used for the string
                    // columns below. Whatever value the entity holds reaches the procedure as it
                    // is.
                    cmd.Parameters.AddWithValue("@Creadopor", agentes.Creadopor);
                    // AddWithValue types a DateTime as SqlDbType.DateTime, whose range begins far
                    // later than DateTime.MinValue. A DateTime still at its default value makes
                    // ExecuteNonQuery throw an overflow exception, and the method returns -1.
                    cmd.Parameters.AddWithValue("@Creadoel", agentes.Creadoel);
                    cmd.Parameters.AddWithValue("@Modificadopor", agentes.Modificadopor);
                    // Modificadoel is taken from the entity here. AgentesInsert2 stamps
                    // DateTime.Now instead, so the two insert paths record the modification time
                    // differently.
                    cmd.Parameters.AddWithValue("@Modificadoel", agentes.Modificadoel);
                    // Codigo is sent as it is. If the procedure or a table constraint rejects the
                    // value, the resulting SqlException is caught and the caller sees -1.
                    cmd.Parameters.AddWithValue("@Codigo", agentes.Codigo);
                    // The (object) cast gives both operands of ?? a common type. Without it,
                    // string and DBNull share no type, and the expression would not compile.
                    cmd.Parameters.AddWithValue("@Nombre", (object)agentes.Nombre ?? DBNull.Value);
                    // A null Tipo goes out as SQL NULL, while an empty string goes out as an empty
                    // string. The procedure receives two different values for these two cases.
                    cmd.Parameters.AddWithValue("@Tipo", (object)agentes.Tipo ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Direccion", (object)agentes.Direccion ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Ciudad", (object)agentes.Ciudad ?? DBNull.Value);
                    // For a decimal value, AddWithValue infers SqlDbType.Decimal and takes
                    // precision and scale from the value itself. For example, 12m is sent with
                    // scale 0 and 12.50m with scale 2, and the server converts either one to the
                    // declared type.
                    cmd.Parameters.AddWithValue("@Id_Provincia", agentes.Id_Provincia);
                    // Strings are sent as NVarChar sized to the value. Text longer than the
                    // procedure parameter's declared length is truncated by SQL Server without an
                    // error, and nothing here checks the length beforehand.
                    cmd.Parameters.AddWithValue("@Codigo_Postal", (object)agentes.Codigo_Postal ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Pais", agentes.Id_Pais);
                    cmd.Parameters.AddWithValue("@Telefonos", (object)agentes.Telefonos ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Faxes", (object)agentes.Faxes ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Celulares", (object)agentes.Celulares ?? DBNull.Value);
                    // Mails is sent exactly as the entity holds it. No format or separator check
                    // is made before the call.
                    cmd.Parameters.AddWithValue("@Mails", (object)agentes.Mails ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@WebPage", (object)agentes.WebPage ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Otros_Datos", (object)agentes.Otros_Datos ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Documento", agentes.Id_Documento);
                    // Documento_Numero is the column SelectByCuit filters on. The text stored
                    // through this insert is what a later SelectByCuit call has to match.
                    cmd.Parameters.AddWithValue("@Documento_Numero", (object)agentes.Documento_Numero ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_CondIVA", agentes.Id_CondIVA);
                    // Id_Cond_Vta is sent by this insert and by AgentesUpDate, but not by the two
                    // sp_Agentes_Ins_Upd methods further down.
                    cmd.Parameters.AddWithValue("@Id_Cond_Vta", agentes.Id_Cond_Vta);
                    cmd.Parameters.AddWithValue("@Id_Cond_Comercial", agentes.Id_Cond_Comercial);
                    // The Cod_ columns are all sent as text with the same null-to-DBNull rule. An
                    // empty string is stored as an empty string, not as NULL.
                    cmd.Parameters.AddWithValue("@Cod_Centro_TE_SRA", (object)agentes.Cod_Centro_TE_SRA ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_IETS", (object)agentes.Cod_IETS ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", (object)agentes.Cod_Centro_TE_SENASA ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", (object)agentes.Cod_Banco_Semen_SRA ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", (object)agentes.Cod_Banco_Semen_SENASA ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Centro_IA", (object)agentes.Cod_Centro_IA ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_CABIA", (object)agentes.Cod_CABIA ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@IB_Situacion", (object)agentes.IB_Situacion ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Jurisdiccion", (object)agentes.Jurisdiccion ?? DBNull.Value);
                    // InsRg830 is sent as its numeric value and read back with Convert.ToDecimal
                    // by every loader in this class. It is handled as a number on both the write
                    // side and the read side.
                    cmd.Parameters.AddWithValue("@InsRg830", agentes.InsRg830);
                    cmd.Parameters.AddWithValue("@Id_Regimen_IG", agentes.Id_Regimen_IG);
                    cmd.Parameters.AddWithValue("@Id_Servicio_Fijo", agentes.Id_Servicio_Fijo);
                    // Prices keep their scale through AddWithValue. The server rounds extra
                    // decimal places to the declared scale and raises an overflow for too many
                    // integer digits, and that error comes back as -1.
                    cmd.Parameters.AddWithValue("@Precio_Servicio_Fijo", agentes.Precio_Servicio_Fijo);
                    cmd.Parameters.AddWithValue("@Id_Servicio_Calculado", agentes.Id_Servicio_Calculado);
                    // The percentage is sent exactly as stored on the entity. No conversion
                    // between a fraction and a percentage happens in this class.
                    cmd.Parameters.AddWithValue("@Porcentaje_Servicio_Calculado", agentes.Porcentaje_Servicio_Calculado);
                    // Tipo_Calculo_Servicio_Calculado travels as a plain number in both
                    // directions, so any meaning attached to its values lives outside this class.
                    cmd.Parameters.AddWithValue("@Tipo_Calculo_Servicio_Calculado", agentes.Tipo_Calculo_Servicio_Calculado);
                    cmd.Parameters.AddWithValue("@Modo_Rendicion_Terceros", agentes.Modo_Rendicion_Terceros);
                    // The _B service columns are separate parameters with their own entity values.
                    // Nothing here copies them from, or derives them from, the Id_Servicio_Fijo
                    // and Precio_Servicio_Fijo pair.
                    cmd.Parameters.AddWithValue("@Id_Servicio_Fijo_B", agentes.Id_Servicio_Fijo_B);
                    cmd.Parameters.AddWithValue("@Precio_Servicio_Fijo_B", agentes.Precio_Servicio_Fijo_B);
                    // This is the last column sent on insert. Id_Cliente_Privenex,
                    // Id_CLiente_Externo, NroCliente_DelCliente and EstadoActivoSN are read by the
                    // loaders but are not passed to proc_AgentesInsert.
                    cmd.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", agentes.Id_Moneda_Precio_Minimo);

                    // The ReturnValue parameter receives the procedure's RETURN code. It is only
                    // filled in after ExecuteNonQuery completes, so it must not be read any
                    // earlier.
                    SqlParameter returnValue = cmd.Parameters.Add("@Return", SqlDbType.Int);
                    // SqlClient identifies a ReturnValue parameter by its direction, not by its
                    // name. "@Return" therefore does not have to be declared in the procedure; it
                    // receives the value of the RETURN statement.
                    returnValue.Direction = ParameterDirection.ReturnValue;

                    // The row count returned by ExecuteNonQuery is discarded. Only the procedure's
                    // RETURN code decides what this method returns.
                    cmd.ExecuteNonQuery();
                    // Convert.ToInt32 treats a null Value as 0. A procedure that returns nothing
                    // is therefore reported as 0, not as -1.
                    if (Convert.ToInt32(returnValue.Value) > 0)
                    {
                        // The log entry for a positive code is written before returning, so a
                        // procedure-side rejection leaves a trace even though the caller only sees
                        // -1.
                        MyLog.getLog().Error("Error");
                        return -1;
                    }
                    // At this point the code is zero or negative, and it is passed through
                    // unchanged. RETURN 0 yields 0 and RETURN -2 yields -2, while RETURN 3 has
                    // already been turned into -1 above.
                    return Convert.ToInt32(returnValue.Value);


                }

            }
            catch (Exception ex)
            {
                // The message box is shown from inside the data layer. Any caller therefore gets
                // UI feedback as a side effect, and also gets the -1 return value.
                MyLog.getLog().Error("Error:" + ex.Message);
                // MessageBox.Show is modal. The method does not return its -1 until the user
                // closes the box, so a caller waiting on this insert also waits on the user.
                MessageBox.Show(ex.Message, "AgentesDA->AgentesInsert");
                // This -1 cannot be told apart from a procedure that itself returned -1, because
                // negative RETURN codes are passed through unchanged above.
                return -1;
            }
        }

        /// <summary>
        /// Sends the full entity to proc_AgentesUpdate and returns ExecuteNonQuery's affected-row
        /// count. When the procedure sets NOCOUNT ON, that count is -1, which is the same value the
        /// catch block returns on failure.
        /// </summary>
        public static int AgentesUpDate(Agentes agentes)
        {
            // The parameter list mirrors AgentesInsert one for one. A column added to one
            // procedure needs the matching AddWithValue added in the other method as well.
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {

                    // Opening the connection is the first step that can fail, for example on an
                    // unreachable server or rejected credentials. That failure also arrives in the
                    // catch and becomes -1.
                    conn.Open();

                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The entity's Generadorid is sent along with every other column. Which row
                    // changes, if any, is decided inside proc_AgentesUpdate.
                    cmd.CommandText = "proc_AgentesUpdate";
                    cmd.CommandTimeout = 10;
                    cmd.Parameters.AddWithValue("@Generadorid", agentes.Generadorid);
                    // Creadopor and Creadoel are sent on update as well. An entity loaded through
                    // SelectAll or AgentesSelectById carries its stored values back unchanged
                    // unless the caller edits them.
                    cmd.Parameters.AddWithValue("@Creadopor", agentes.Creadopor);
                    cmd.Parameters.AddWithValue("@Creadoel", agentes.Creadoel);
                    // Modificadopor and Modificadoel are copied from the entity and are not
                    // stamped here. The caller has to set them before calling if they should
                    // change.
                    cmd.Parameters.AddWithValue("@Modificadopor", agentes.Modificadopor);
                    cmd.Parameters.AddWithValue("@Modificadoel", agentes.Modificadoel);
                    // Codigo is re-sent on every update, so a changed Codigo on the entity is
                    // passed to the procedure with the rest of the row.
                    cmd.Parameters.AddWithValue("@Codigo", agentes.Codigo);
                    cmd.Parameters.AddWithValue("@Nombre", (object)agentes.Nombre ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Tipo", (object)agentes.Tipo ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Direccion", (object)agentes.Direccion ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Ciudad", (object)agentes.Ciudad ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Provincia", agentes.Id_Provincia);
                    cmd.Parameters.AddWithValue("@Codigo_Postal", (object)agentes.Codigo_Postal ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Pais", agentes.Id_Pais);
                    cmd.Parameters.AddWithValue("@Telefonos", (object)agentes.Telefonos ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Faxes", (object)agentes.Faxes ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Celulares", (object)agentes.Celulares ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Mails", (object)agentes.Mails ?? DBNull.Value);
                    // The null-to-DBNull rule for strings is the same as on insert. Clearing a
                    // field by setting the property to null sends SQL NULL, and setting it to ""
                    // sends an empty string.
                    cmd.Parameters.AddWithValue("@WebPage", (object)agentes.WebPage ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Otros_Datos", (object)agentes.Otros_Datos ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Documento", agentes.Id_Documento);
                    cmd.Parameters.AddWithValue("@Documento_Numero", (object)agentes.Documento_Numero ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_CondIVA", agentes.Id_CondIVA);
                    cmd.Parameters.AddWithValue("@Id_Cond_Vta", agentes.Id_Cond_Vta);
                    cmd.Parameters.AddWithValue("@Id_Cond_Comercial", agentes.Id_Cond_Comercial);
                    cmd.Parameters.AddWithValue("@Cod_Centro_TE_SRA", (object)agentes.Cod_Centro_TE_SRA ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_IETS", (object)agentes.Cod_IETS ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", (object)agentes.Cod_Centro_TE_SENASA ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", (object)agentes.Cod_Banco_Semen_SRA ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", (object)agentes.Cod_Banco_Semen_SENASA ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Centro_IA", (object)agentes.Cod_Centro_IA ?? DBNull.Value);
                    // The Cod_ text columns are all sent in full on each update, so an untouched
                    // property still overwrites the column with its current value if the procedure
                    // assigns it.
                    cmd.Parameters.AddWithValue("@Cod_CABIA", (object)agentes.Cod_CABIA ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@IB_Situacion", (object)agentes.IB_Situacion ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Jurisdiccion", (object)agentes.Jurisdiccion ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@InsRg830", agentes.InsRg830);
                    cmd.Parameters.AddWithValue("@Id_Regimen_IG", agentes.Id_Regimen_IG);
                    cmd.Parameters.AddWithValue("@Id_Servicio_Fijo", agentes.Id_Servicio_Fijo);
                    cmd.Parameters.AddWithValue("@Precio_Servicio_Fijo", agentes.Precio_Servicio_Fijo);
                    cmd.Parameters.AddWithValue("@Id_Servicio_Calculado", agentes.Id_Servicio_Calculado);
                    cmd.Parameters.AddWithValue("@Porcentaje_Servicio_Calculado", agentes.Porcentaje_Servicio_Calculado);
                    cmd.Parameters.AddWithValue("@Tipo_Calculo_Servicio_Calculado", agentes.Tipo_Calculo_Servicio_Calculado);
                    cmd.Parameters.AddWithValue("@Modo_Rendicion_Terceros", agentes.Modo_Rendicion_Terceros);
                    cmd.Parameters.AddWithValue("@Id_Servicio_Fijo_B", agentes.Id_Servicio_Fijo_B);
                    cmd.Parameters.AddWithValue("@Precio_Servicio_Fijo_B", agentes.Precio_Servicio_Fijo_B);
                    // As on insert, the four trailing columns that the loaders read are not part
                    // of the update parameters.
                    cmd.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", agentes.Id_Moneda_Precio_Minimo);

                    // The value returned here is the row count reported by SQL Server, not a
                    // return code from the procedure.
                    return cmd.ExecuteNonQuery();


                }

            }
            catch (Exception ex)
            {
                // Only ex.Message is logged. The stack trace and any inner exception are not
                // written to the log.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AgentesDA->AgentesUpDate");
                return -1;
            }
        }

        /// <summary>
        /// A null form means no selection, so the full list comes back. Otherwise the form's
        /// getID() is passed to the SelectBy overload that best matches its return type.
        /// </summary>
        public static List<Agentes> SelectBy(ICRUD form)
        {
            // A null form falls back to the unfiltered load.
            if (form == null)
                return AgentesDA.SelectAll();
            // Among the one-argument overloads, only SelectBy(decimal idRol) accepts a number. A
            // numeric getID() result is therefore converted to decimal, and the role-based
            // BO_AgentesLoadByIdRol query runs.
            return SelectBy(form.getID());
        }

        public static List<Agentes> SelectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Passes one filter value per column to proc_AgentesLoadDynamically and maps every
        /// returned row. Value-type arguments such as decimal and DateTime are always sent as real
        /// values; a null string is sent as SQL NULL.
        /// </summary>
        public static List<Agentes> SelectBy(decimal generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, decimal codigo, string nombre, string tipo, string direccion, string ciudad, decimal id_provincia, string codigo_postal, decimal id_pais, string telefonos, string faxes, string celulares, string mails, string webpage, string otros_datos, decimal id_documento, string documento_numero, decimal id_condiva, decimal id_cond_vta, decimal id_cond_comercial, string cod_centro_te_sra, string cod_iets, string cod_centro_te_senasa, string cod_banco_semen_sra, string cod_banco_semen_senasa, string cod_centro_ia, string cod_cabia, string ib_situacion, string jurisdiccion, decimal insrg830, decimal id_regimen_ig, decimal id_servicio_fijo, decimal precio_servicio_fijo, decimal id_servicio_calculado, decimal porcentaje_servicio_calculado, decimal tipo_calculo_servicio_calculado, decimal modo_rendicion_terceros, decimal id_servicio_fijo_b, decimal precio_servicio_fijo_b, decimal id_moneda_precio_minimo, decimal id_cliente_privenex, decimal id_cliente_externo, decimal nrocliente_delcliente, string estadoactivosn)
        {
            // Declared outside the try block so the finally clause can close the reader even when
            // mapping a row throws partway through.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    // The list is created before the query runs, so a query that matches nothing
                    // returns an empty list, not null. Null comes back only from the catch block.
                    List<Agentes> lstReturn = new List<Agentes>();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // proc_AgentesLoadDynamically also serves SelectByCuit, which sends DBNull for
                    // every argument except @Documento_Numero. Both callers rely on the same set
                    // of parameter names.
                    cmd.CommandText = "proc_AgentesLoadDynamically";
                    cmd.CommandTimeout = 10;
                    // Each value-type filter always carries a concrete number here, so this
                    // overload cannot send NULL for it. How the procedure treats a particular
                    // number, such as 0, is decided on the server.
                    cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                    cmd.Parameters.AddWithValue("@Creadopor", creadopor);
                    // AddWithValue types a DateTime as SqlDbType.DateTime, whose range begins far
                    // later than DateTime.MinValue. Passing default(DateTime) for creadoel or
                    // modificadoel makes ExecuteReader throw, and the method returns null.
                    cmd.Parameters.AddWithValue("@Creadoel", creadoel);
                    cmd.Parameters.AddWithValue("@Modificadopor", modificadopor);
                    cmd.Parameters.AddWithValue("@Modificadoel", modificadoel);
                    cmd.Parameters.AddWithValue("@Codigo", codigo);
                    // A null string reaches the procedure as SQL NULL, while "" is sent as an
                    // empty string. The procedure sees these as two different filter values.
                    cmd.Parameters.AddWithValue("@Nombre", (object)nombre ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Tipo", (object)tipo ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Direccion", (object)direccion ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Ciudad", (object)ciudad ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Provincia", id_provincia);
                    cmd.Parameters.AddWithValue("@Codigo_Postal", (object)codigo_postal ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Pais", id_pais);
                    cmd.Parameters.AddWithValue("@Telefonos", (object)telefonos ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Faxes", (object)faxes ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Celulares", (object)celulares ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Mails", (object)mails ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@WebPage", (object)webpage ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Otros_Datos", (object)otros_datos ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Documento", id_documento);
                    cmd.Parameters.AddWithValue("@Documento_Numero", (object)documento_numero ?? DBNull.Value);
                    // Decimal filters keep the scale of the value passed, so 3m and 3.0m are the
                    // same number to the server.
                    cmd.Parameters.AddWithValue("@Id_CondIVA", id_condiva);
                    cmd.Parameters.AddWithValue("@Id_Cond_Vta", id_cond_vta);
                    cmd.Parameters.AddWithValue("@Id_Cond_Comercial", id_cond_comercial);
                    cmd.Parameters.AddWithValue("@Cod_Centro_TE_SRA", (object)cod_centro_te_sra ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_IETS", (object)cod_iets ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", (object)cod_centro_te_senasa ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", (object)cod_banco_semen_sra ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", (object)cod_banco_semen_senasa ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Centro_IA", (object)cod_centro_ia ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_CABIA", (object)cod_cabia ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@IB_Situacion", (object)ib_situacion ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Jurisdiccion", (object)jurisdiccion ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@InsRg830", insrg830);
                    cmd.Parameters.AddWithValue("@Id_Regimen_IG", id_regimen_ig);
                    cmd.Parameters.AddWithValue("@Id_Servicio_Fijo", id_servicio_fijo);
                    cmd.Parameters.AddWithValue("@Precio_Servicio_Fijo", precio_servicio_fijo);
                    cmd.Parameters.AddWithValue("@Id_Servicio_Calculado", id_servicio_calculado);
                    cmd.Parameters.AddWithValue("@Porcentaje_Servicio_Calculado", porcentaje_servicio_calculado);
                    cmd.Parameters.AddWithValue("@Tipo_Calculo_Servicio_Calculado", tipo_calculo_servicio_calculado);
                    cmd.Parameters.AddWithValue("@Modo_Rendicion_Terceros", modo_rendicion_terceros);
                    cmd.Parameters.AddWithValue("@Id_Servicio_Fijo_B", id_servicio_fijo_b);
                    cmd.Parameters.AddWithValue("@Precio_Servicio_Fijo_B", precio_servicio_fijo_b);
                    cmd.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", id_moneda_precio_minimo);
                    // These last four filters exist only on the load procedures. The insert and
                    // update methods above never send them.
                    cmd.Parameters.AddWithValue("@Id_Cliente_Privenex", id_cliente_privenex);
                    // The name keeps the capital "L" in "CLiente". It has to match the procedure
                    // parameter and the result column spelled the same way.
                    cmd.Parameters.AddWithValue("@Id_CLiente_Externo", id_cliente_externo);
                    cmd.Parameters.AddWithValue("@NroCliente_DelCliente", nrocliente_delcliente);
                    // EstadoActivoSN follows the same null rule as the other strings, so passing
                    // null sends SQL NULL.
                    cmd.Parameters.AddWithValue("@EstadoActivoSN", (object)estadoactivosn ?? DBNull.Value);
                    // SqlClient sends every parameter in the collection, and the server rejects a
                    // name the procedure does not declare. Every name added above must therefore
                    // exist in proc_AgentesLoadDynamically.
                    dr = cmd.ExecuteReader();
                    // The result set must contain every column read below. The reader indexer
                    // throws IndexOutOfRangeException for a missing column name, and that throw
                    // aborts the whole list.
                    while (dr.Read())
                    {
                        // A column that comes back as DBNull is skipped, so its property keeps
                        // whatever default the Agentes constructor gives it.
                        Agentes entityAgentes = new Agentes();
                        // Each column is looked up by name twice, once for the DBNull test and
                        // once for the conversion. Both lookups read the same current row, so the
                        // test and the value always agree.
                        if (!Convert.IsDBNull(dr["Generadorid"]))
                        {
                            // Convert.ToDecimal accepts any numeric column type (int, bigint,
                            // numeric). A schema change to another numeric type still maps without
                            // any edit here.
                            entityAgentes.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
                        }
                        if (!Convert.IsDBNull(dr["Creadopor"]))
                        {
                            entityAgentes.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
                        }
                        // Convert.ToDateTime returns a datetime column's value as it is. A string
                        // column would instead be parsed with the current culture, so its format
                        // would start to matter.
                        if (!Convert.IsDBNull(dr["Creadoel"]))
                        {
                            entityAgentes.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
                        }
                        if (!Convert.IsDBNull(dr["Modificadopor"]))
                        {
                            entityAgentes.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
                        }
                        if (!Convert.IsDBNull(dr["Modificadoel"]))
                        {
                            entityAgentes.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
                        }
                        if (!Convert.IsDBNull(dr["Codigo"]))
                        {
                            // Convert.ToDecimal throws OverflowException for a float value outside
                            // decimal's range. That aborts the whole list, just like an absent
                            // column does.
                            entityAgentes.Codigo = Convert.ToDecimal(dr["Codigo"]);
                        }
                        if (!Convert.IsDBNull(dr["Nombre"]))
                        {
                            // ToString is used on text columns. A non-text column would still map,
                            // just as its default string form.
                            entityAgentes.Nombre = dr["Nombre"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Tipo"]))
                        {
                            entityAgentes.Tipo = dr["Tipo"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Direccion"]))
                        {
                            entityAgentes.Direccion = dr["Direccion"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Ciudad"]))
                        {
                            entityAgentes.Ciudad = dr["Ciudad"].ToString();
                        }
                        // An int column holding 7 arrives here as 7m. The entity never sees the
                        // SQL type of the column.
                        if (!Convert.IsDBNull(dr["Id_Provincia"]))
                        {
                            entityAgentes.Id_Provincia = Convert.ToDecimal(dr["Id_Provincia"]);
                        }
                        // Codigo_Postal is mapped as text, so a code with leading zeros keeps them
                        // as long as the column is a character type.
                        if (!Convert.IsDBNull(dr["Codigo_Postal"]))
                        {
                            entityAgentes.Codigo_Postal = dr["Codigo_Postal"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Id_Pais"]))
                        {
                            entityAgentes.Id_Pais = Convert.ToDecimal(dr["Id_Pais"]);
                        }
                        if (!Convert.IsDBNull(dr["Telefonos"]))
                        {
                            entityAgentes.Telefonos = dr["Telefonos"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Faxes"]))
                        {
                            entityAgentes.Faxes = dr["Faxes"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Celulares"]))
                        {
                            entityAgentes.Celulares = dr["Celulares"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Mails"]))
                        {
                            entityAgentes.Mails = dr["Mails"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["WebPage"]))
                        {
                            entityAgentes.WebPage = dr["WebPage"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Otros_Datos"]))
                        {
                            entityAgentes.Otros_Datos = dr["Otros_Datos"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Id_Documento"]))
                        {
                            entityAgentes.Id_Documento = Convert.ToDecimal(dr["Id_Documento"]);
                        }
                        // Documento_Numero is copied as the stored text. It is what SelectByCuit
                        // matches against when the same procedure runs there.
                        if (!Convert.IsDBNull(dr["Documento_Numero"]))
                        {
                            entityAgentes.Documento_Numero = dr["Documento_Numero"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Id_CondIVA"]))
                        {
                            entityAgentes.Id_CondIVA = Convert.ToDecimal(dr["Id_CondIVA"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Cond_Vta"]))
                        {
                            entityAgentes.Id_Cond_Vta = Convert.ToDecimal(dr["Id_Cond_Vta"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Cond_Comercial"]))
                        {
                            entityAgentes.Id_Cond_Comercial = Convert.ToDecimal(dr["Id_Cond_Comercial"]);
                        }
                        if (!Convert.IsDBNull(dr["Cod_Centro_TE_SRA"]))
                        {
                            entityAgentes.Cod_Centro_TE_SRA = dr["Cod_Centro_TE_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_IETS"]))
                        {
                            entityAgentes.Cod_IETS = dr["Cod_IETS"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Centro_TE_SENASA"]))
                        {
                            entityAgentes.Cod_Centro_TE_SENASA = dr["Cod_Centro_TE_SENASA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SRA"]))
                        {
                            entityAgentes.Cod_Banco_Semen_SRA = dr["Cod_Banco_Semen_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SENASA"]))
                        {
                            entityAgentes.Cod_Banco_Semen_SENASA = dr["Cod_Banco_Semen_SENASA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Centro_IA"]))
                        {
                            entityAgentes.Cod_Centro_IA = dr["Cod_Centro_IA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_CABIA"]))
                        {
                            entityAgentes.Cod_CABIA = dr["Cod_CABIA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["IB_Situacion"]))
                        {
                            entityAgentes.IB_Situacion = dr["IB_Situacion"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Jurisdiccion"]))
                        {
                            entityAgentes.Jurisdiccion = dr["Jurisdiccion"].ToString();
                        }
                        // InsRg830 is converted with Convert.ToDecimal like the id columns, so a
                        // bit column would come back as 1m or 0m.
                        if (!Convert.IsDBNull(dr["InsRg830"]))
                        {
                            entityAgentes.InsRg830 = Convert.ToDecimal(dr["InsRg830"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Regimen_IG"]))
                        {
                            entityAgentes.Id_Regimen_IG = Convert.ToDecimal(dr["Id_Regimen_IG"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Servicio_Fijo"]))
                        {
                            entityAgentes.Id_Servicio_Fijo = Convert.ToDecimal(dr["Id_Servicio_Fijo"]);
                        }
                        // A price stored as numeric with two decimals, for example 1500.50,
                        // arrives as 1500.50m with its scale kept.
                        if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo"]))
                        {
                            entityAgentes.Precio_Servicio_Fijo = Convert.ToDecimal(dr["Precio_Servicio_Fijo"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Servicio_Calculado"]))
                        {
                            entityAgentes.Id_Servicio_Calculado = Convert.ToDecimal(dr["Id_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(dr["Porcentaje_Servicio_Calculado"]))
                        {
                            entityAgentes.Porcentaje_Servicio_Calculado = Convert.ToDecimal(dr["Porcentaje_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(dr["Tipo_Calculo_Servicio_Calculado"]))
                        {
                            entityAgentes.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(dr["Tipo_Calculo_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(dr["Modo_Rendicion_Terceros"]))
                        {
                            entityAgentes.Modo_Rendicion_Terceros = Convert.ToDecimal(dr["Modo_Rendicion_Terceros"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Servicio_Fijo_B"]))
                        {
                            entityAgentes.Id_Servicio_Fijo_B = Convert.ToDecimal(dr["Id_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo_B"]))
                        {
                            entityAgentes.Precio_Servicio_Fijo_B = Convert.ToDecimal(dr["Precio_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Moneda_Precio_Minimo"]))
                        {
                            entityAgentes.Id_Moneda_Precio_Minimo = Convert.ToDecimal(dr["Id_Moneda_Precio_Minimo"]);
                        }
                        // Id_Cliente_Privenex through EstadoActivoSN have to be in this
                        // procedure's result set. BO_AgentesLoadByIdRol, by contrast, is not asked
                        // for them.
                        if (!Convert.IsDBNull(dr["Id_Cliente_Privenex"]))
                        {
                            entityAgentes.Id_Cliente_Privenex = Convert.ToDecimal(dr["Id_Cliente_Privenex"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_CLiente_Externo"]))
                        {
                            entityAgentes.Id_CLiente_Externo = Convert.ToDecimal(dr["Id_CLiente_Externo"]);
                        }
                        if (!Convert.IsDBNull(dr["NroCliente_DelCliente"]))
                        {
                            entityAgentes.NroCliente_DelCliente = Convert.ToDecimal(dr["NroCliente_DelCliente"]);
                        }
                        // EstadoActivoSN is kept as the raw column text. No trimming or case
                        // change is applied, so a padded char value arrives with its padding.
                        if (!Convert.IsDBNull(dr["EstadoActivoSN"]))
                        {
                            entityAgentes.EstadoActivoSN = dr["EstadoActivoSN"].ToString();
                        }
                        // The entity is added only after all of its columns have been mapped, so a
                        // conversion failure partway through a row never puts a half-filled entity
                        // into the list.
                        lstReturn.Add(entityAgentes);
                    }
                    // The list is fully built before it is returned. Nothing is read lazily, so
                    // callers can use it after the connection is gone.
                    return lstReturn;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AgentesDA->SelectBy");
                // Null here means failure. An empty list means no matches, so callers have to
                // check for null separately from Count == 0.
                return null;
            }
            finally
            {
                // dr is still null when the failure happened before ExecuteReader, for example at
                // conn.Open. The null check keeps the finally from throwing a
                // NullReferenceException that would replace the method's result.
                if (dr != null)
                {
                    // For SqlDataReader, Close and Dispose release the same result set, so calling
                    // Close is enough here.
                    dr.Close();
                }
            }
        }

        /// <summary>
        /// Loads every row through proc_AgentesLoadAll with the same column mapping as the dynamic
        /// search. It returns an empty list when the table is empty and null on failure.
        /// </summary>
        public static List<Agentes> SelectAll()
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    List<Agentes> lstReturn = new List<Agentes>();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // proc_AgentesLoadAll takes no arguments, so the parameter collection stays
                    // empty.
                    cmd.CommandText = "proc_AgentesLoadAll";
                    cmd.CommandTimeout = 10;
                    // ExecuteReader needs the open connection that the using block keeps alive.
                    // The list has to be fully built before the block ends, because the rows
                    // cannot be read after the connection is disposed.
                    dr = cmd.ExecuteReader();
                    // Rows are added in the order the procedure returns them. No sorting happens
                    // on this side.
                    while (dr.Read())
                    {
                        Agentes entityAgentes = new Agentes();
                        // The mapping blocks below repeat those of the dynamic search column for
                        // column. A column added to Agentes has to be added to every copy in this
                        // class, and each procedure must return it.
                        if (!Convert.IsDBNull(dr["Generadorid"]))
                        {
                            entityAgentes.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
                        }
                        if (!Convert.IsDBNull(dr["Creadopor"]))
                        {
                            entityAgentes.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
                        }
                        if (!Convert.IsDBNull(dr["Creadoel"]))
                        {
                            entityAgentes.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
                        }
                        if (!Convert.IsDBNull(dr["Modificadopor"]))
                        {
                            entityAgentes.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
                        }
                        if (!Convert.IsDBNull(dr["Modificadoel"]))
                        {
                            entityAgentes.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
                        }
                        if (!Convert.IsDBNull(dr["Codigo"]))
                        {
                            entityAgentes.Codigo = Convert.ToDecimal(dr["Codigo"]);
                        }
                        if (!Convert.IsDBNull(dr["Nombre"]))
                        {
                            entityAgentes.Nombre = dr["Nombre"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Tipo"]))
                        {
                            entityAgentes.Tipo = dr["Tipo"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Direccion"]))
                        {
                            entityAgentes.Direccion = dr["Direccion"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Ciudad"]))
                        {
                            entityAgentes.Ciudad = dr["Ciudad"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Id_Provincia"]))
                        {
                            entityAgentes.Id_Provincia = Convert.ToDecimal(dr["Id_Provincia"]);
                        }
                        if (!Convert.IsDBNull(dr["Codigo_Postal"]))
                        {
                            entityAgentes.Codigo_Postal = dr["Codigo_Postal"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Id_Pais"]))
                        {
                            entityAgentes.Id_Pais = Convert.ToDecimal(dr["Id_Pais"]);
                        }
                        if (!Convert.IsDBNull(dr["Telefonos"]))
                        {
                            entityAgentes.Telefonos = dr["Telefonos"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Faxes"]))
                        {
                            entityAgentes.Faxes = dr["Faxes"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Celulares"]))
                        {
                            entityAgentes.Celulares = dr["Celulares"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Mails"]))
                        {
                            entityAgentes.Mails = dr["Mails"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["WebPage"]))
                        {
                            entityAgentes.WebPage = dr["WebPage"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Otros_Datos"]))
                        {
                            entityAgentes.Otros_Datos = dr["Otros_Datos"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Id_Documento"]))
                        {
                            entityAgentes.Id_Documento = Convert.ToDecimal(dr["Id_Documento"]);
                        }
                        if (!Convert.IsDBNull(dr["Documento_Numero"]))
                        {
                            entityAgentes.Documento_Numero = dr["Documento_Numero"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Id_CondIVA"]))
                        {
                            entityAgentes.Id_CondIVA = Convert.ToDecimal(dr["Id_CondIVA"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Cond_Vta"]))
                        {
                            entityAgentes.Id_Cond_Vta = Convert.ToDecimal(dr["Id_Cond_Vta"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Cond_Comercial"]))
                        {
                            entityAgentes.Id_Cond_Comercial = Convert.ToDecimal(dr["Id_Cond_Comercial"]);
                        }
                        if (!Convert.IsDBNull(dr["Cod_Centro_TE_SRA"]))
                        {
                            entityAgentes.Cod_Centro_TE_SRA = dr["Cod_Centro_TE_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_IETS"]))
                        {
                            entityAgentes.Cod_IETS = dr["Cod_IETS"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Centro_TE_SENASA"]))
                        {
                            entityAgentes.Cod_Centro_TE_SENASA = dr["Cod_Centro_TE_SENASA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SRA"]))
                        {
                            entityAgentes.Cod_Banco_Semen_SRA = dr["Cod_Banco_Semen_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SENASA"]))
                        {
                            entityAgentes.Cod_Banco_Semen_SENASA = dr["Cod_Banco_Semen_SENASA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Centro_IA"]))
                        {
                            entityAgentes.Cod_Centro_IA = dr["Cod_Centro_IA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_CABIA"]))
                        {
                            entityAgentes.Cod_CABIA = dr["Cod_CABIA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["IB_Situacion"]))
                        {
                            entityAgentes.IB_Situacion = dr["IB_Situacion"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Jurisdiccion"]))
                        {
                            entityAgentes.Jurisdiccion = dr["Jurisdiccion"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["InsRg830"]))
                        {
                            entityAgentes.InsRg830 = Convert.ToDecimal(dr["InsRg830"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Regimen_IG"]))
                        {
                            entityAgentes.Id_Regimen_IG = Convert.ToDecimal(dr["Id_Regimen_IG"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Servicio_Fijo"]))
                        {
                            entityAgentes.Id_Servicio_Fijo = Convert.ToDecimal(dr["Id_Servicio_Fijo"]);
                        }
                        if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo"]))
                        {
                            entityAgentes.Precio_Servicio_Fijo = Convert.ToDecimal(dr["Precio_Servicio_Fijo"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Servicio_Calculado"]))
                        {
                            entityAgentes.Id_Servicio_Calculado = Convert.ToDecimal(dr["Id_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(dr["Porcentaje_Servicio_Calculado"]))
                        {
                            entityAgentes.Porcentaje_Servicio_Calculado = Convert.ToDecimal(dr["Porcentaje_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(dr["Tipo_Calculo_Servicio_Calculado"]))
                        {
                            entityAgentes.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(dr["Tipo_Calculo_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(dr["Modo_Rendicion_Terceros"]))
                        {
                            entityAgentes.Modo_Rendicion_Terceros = Convert.ToDecimal(dr["Modo_Rendicion_Terceros"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Servicio_Fijo_B"]))
                        {
                            entityAgentes.Id_Servicio_Fijo_B = Convert.ToDecimal(dr["Id_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo_B"]))
                        {
                            entityAgentes.Precio_Servicio_Fijo_B = Convert.ToDecimal(dr["Precio_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Moneda_Precio_Minimo"]))
                        {
                            entityAgentes.Id_Moneda_Precio_Minimo = Convert.ToDecimal(dr["Id_Moneda_Precio_Minimo"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Cliente_Privenex"]))
                        {
                            entityAgentes.Id_Cliente_Privenex = Convert.ToDecimal(dr["Id_Cliente_Privenex"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_CLiente_Externo"]))
                        {
                            entityAgentes.Id_CLiente_Externo = Convert.ToDecimal(dr["Id_CLiente_Externo"]);
                        }
                        if (!Convert.IsDBNull(dr["NroCliente_DelCliente"]))
                        {
                            entityAgentes.NroCliente_DelCliente = Convert.ToDecimal(dr["NroCliente_DelCliente"]);
                        }
                        if (!Convert.IsDBNull(dr["EstadoActivoSN"]))
                        {
                            entityAgentes.EstadoActivoSN = dr["EstadoActivoSN"].ToString();
                        }
                        lstReturn.Add(entityAgentes);
                    }
                    // The whole table is held in memory before returning, so the caller receives
                    // every row at once.
                    return lstReturn;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AgentesDA->SelectAll");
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
        /// Deletes by Generadorid via proc_AgentesDelete and returns the affected-row count. It
        /// returns 0 when no row matched and -1 on an exception (or when the procedure suppresses
        /// row counts).
        /// </summary>
        public static int AgentesDeleteById(decimal generadorid)
        {
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // proc_AgentesDelete reports its result as a row count. DeleteByGeneradorId
                    // calls sp_Agentes_Del instead and reads its count from an output parameter.
                    cmd.CommandText = "proc_AgentesDelete";
                    cmd.CommandTimeout = 10;
                    // The decimal id is compared numerically on the server, so 15m and 15.0m
                    // select the same row.
                    cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                    // As a worked case, deleting one existing row returns 1, and an id with no row
                    // returns 0.
                    return cmd.ExecuteNonQuery();
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AgentesDA->AgentesDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Returns the first row from proc_AgentesLoadByPrimaryKey, or null when there is none.
        /// Null is also what comes back on failure, so "not found" and "error" look the same to the
        /// caller.
        /// </summary>
        public static Agentes AgentesSelectById(decimal generadorid)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // proc_AgentesLoadByPrimaryKey is shared with ExistById, and both methods send
                    // only @Generadorid.
                    cmd.CommandText = "proc_AgentesLoadByPrimaryKey";
                    cmd.CommandTimeout = 10;
                    cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                    dr = cmd.ExecuteReader();
                    // Only the first row is read. Any further rows the procedure returns are
                    // ignored.
                    if (dr.Read())
                    {
                        Agentes entityAgentes = new Agentes();
                        // This single-row mapping is another copy of the list mapping and has to
                        // stay in step with it when columns change.
                        if (!Convert.IsDBNull(dr["Generadorid"]))
                        {
                            entityAgentes.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
                        }
                        if (!Convert.IsDBNull(dr["Creadopor"]))
                        {
                            entityAgentes.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
                        }
                        if (!Convert.IsDBNull(dr["Creadoel"]))
                        {
                            entityAgentes.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
                        }
                        if (!Convert.IsDBNull(dr["Modificadopor"]))
                        {
                            entityAgentes.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
                        }
                        if (!Convert.IsDBNull(dr["Modificadoel"]))
                        {
                            entityAgentes.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
                        }
                        if (!Convert.IsDBNull(dr["Codigo"]))
                        {
                            entityAgentes.Codigo = Convert.ToDecimal(dr["Codigo"]);
                        }
                        if (!Convert.IsDBNull(dr["Nombre"]))
                        {
                            entityAgentes.Nombre = dr["Nombre"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Tipo"]))
                        {
                            entityAgentes.Tipo = dr["Tipo"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Direccion"]))
                        {
                            entityAgentes.Direccion = dr["Direccion"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Ciudad"]))
                        {
                            entityAgentes.Ciudad = dr["Ciudad"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Id_Provincia"]))
                        {
                            entityAgentes.Id_Provincia = Convert.ToDecimal(dr["Id_Provincia"]);
                        }
                        if (!Convert.IsDBNull(dr["Codigo_Postal"]))
                        {
                            entityAgentes.Codigo_Postal = dr["Codigo_Postal"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Id_Pais"]))
                        {
                            entityAgentes.Id_Pais = Convert.ToDecimal(dr["Id_Pais"]);
                        }
                        if (!Convert.IsDBNull(dr["Telefonos"]))
                        {
                            entityAgentes.Telefonos = dr["Telefonos"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Faxes"]))
                        {
                            entityAgentes.Faxes = dr["Faxes"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Celulares"]))
                        {
                            entityAgentes.Celulares = dr["Celulares"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Mails"]))
                        {
                            entityAgentes.Mails = dr["Mails"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["WebPage"]))
                        {
                            entityAgentes.WebPage = dr["WebPage"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Otros_Datos"]))
                        {
                            entityAgentes.Otros_Datos = dr["Otros_Datos"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Id_Documento"]))
                        {
                            entityAgentes.Id_Documento = Convert.ToDecimal(dr["Id_Documento"]);
                        }
                        if (!Convert.IsDBNull(dr["Documento_Numero"]))
                        {
                            entityAgentes.Documento_Numero = dr["Documento_Numero"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Id_CondIVA"]))
                        {
                            entityAgentes.Id_CondIVA = Convert.ToDecimal(dr["Id_CondIVA"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Cond_Vta"]))
                        {
                            entityAgentes.Id_Cond_Vta = Convert.ToDecimal(dr["Id_Cond_Vta"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Cond_Comercial"]))
                        {
                            entityAgentes.Id_Cond_Comercial = Convert.ToDecimal(dr["Id_Cond_Comercial"]);
                        }
                        if (!Convert.IsDBNull(dr["Cod_Centro_TE_SRA"]))
                        {
                            entityAgentes.Cod_Centro_TE_SRA = dr["Cod_Centro_TE_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_IETS"]))
                        {
                            entityAgentes.Cod_IETS = dr["Cod_IETS"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Centro_TE_SENASA"]))
                        {
                            entityAgentes.Cod_Centro_TE_SENASA = dr["Cod_Centro_TE_SENASA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SRA"]))
                        {
                            entityAgentes.Cod_Banco_Semen_SRA = dr["Cod_Banco_Semen_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SENASA"]))
                        {
                            entityAgentes.Cod_Banco_Semen_SENASA = dr["Cod_Banco_Semen_SENASA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Centro_IA"]))
                        {
                            entityAgentes.Cod_Centro_IA = dr["Cod_Centro_IA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_CABIA"]))
                        {
                            entityAgentes.Cod_CABIA = dr["Cod_CABIA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["IB_Situacion"]))
                        {
                            entityAgentes.IB_Situacion = dr["IB_Situacion"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Jurisdiccion"]))
                        {
                            entityAgentes.Jurisdiccion = dr["Jurisdiccion"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["InsRg830"]))
                        {
                            entityAgentes.InsRg830 = Convert.ToDecimal(dr["InsRg830"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Regimen_IG"]))
                        {
                            entityAgentes.Id_Regimen_IG = Convert.ToDecimal(dr["Id_Regimen_IG"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Servicio_Fijo"]))
                        {
                            entityAgentes.Id_Servicio_Fijo = Convert.ToDecimal(dr["Id_Servicio_Fijo"]);
                        }
                        if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo"]))
                        {
                            entityAgentes.Precio_Servicio_Fijo = Convert.ToDecimal(dr["Precio_Servicio_Fijo"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Servicio_Calculado"]))
                        {
                            entityAgentes.Id_Servicio_Calculado = Convert.ToDecimal(dr["Id_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(dr["Porcentaje_Servicio_Calculado"]))
                        {
                            entityAgentes.Porcentaje_Servicio_Calculado = Convert.ToDecimal(dr["Porcentaje_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(dr["Tipo_Calculo_Servicio_Calculado"]))
                        {
                            entityAgentes.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(dr["Tipo_Calculo_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(dr["Modo_Rendicion_Terceros"]))
                        {
                            entityAgentes.Modo_Rendicion_Terceros = Convert.ToDecimal(dr["Modo_Rendicion_Terceros"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Servicio_Fijo_B"]))
                        {
                            entityAgentes.Id_Servicio_Fijo_B = Convert.ToDecimal(dr["Id_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo_B"]))
                        {
                            entityAgentes.Precio_Servicio_Fijo_B = Convert.ToDecimal(dr["Precio_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Moneda_Precio_Minimo"]))
                        {
                            entityAgentes.Id_Moneda_Precio_Minimo = Convert.ToDecimal(dr["Id_Moneda_Precio_Minimo"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Cliente_Privenex"]))
                        {
                            entityAgentes.Id_Cliente_Privenex = Convert.ToDecimal(dr["Id_Cliente_Privenex"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_CLiente_Externo"]))
                        {
                            entityAgentes.Id_CLiente_Externo = Convert.ToDecimal(dr["Id_CLiente_Externo"]);
                        }
                        if (!Convert.IsDBNull(dr["NroCliente_DelCliente"]))
                        {
                            entityAgentes.NroCliente_DelCliente = Convert.ToDecimal(dr["NroCliente_DelCliente"]);
                        }
                        if (!Convert.IsDBNull(dr["EstadoActivoSN"]))
                        {
                            entityAgentes.EstadoActivoSN = dr["EstadoActivoSN"].ToString();
                        }
                        // Returning from inside the using block still runs the finally clause and
                        // then disposes the command and the connection.
                        return entityAgentes;
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AgentesDA->Agentes");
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
        /// Reports whether proc_AgentesLoadByPrimaryKey yields at least one row for the id. No
        /// columns are read.
        /// </summary>
        public static bool ExistById(decimal generadorid)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The full row is fetched by the same procedure as AgentesSelectById, even
                    // though this method only checks whether a row is present.
                    cmd.CommandText = "proc_AgentesLoadByPrimaryKey";
                    cmd.CommandTimeout = 10;
                    cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                    dr = cmd.ExecuteReader();
                    // Reading the first row is the whole test. No column is accessed, so a change
                    // to the result set's columns does not affect this method.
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
                MessageBox.Show(ex.Message, "AgentesDA->Agentes");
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
        /// Finds an agent by Documento_Numero through proc_AgentesLoadDynamically, with SQL NULL
        /// for every other filter. The first returned row is mapped and returned, and both "no row"
        /// and any exception give null.
        /// </summary>
        public static Agentes SelectByCuit(string Cuit)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    // This instance is never returned. The method returns the entity built from
                    // the reader instead.
                    Agentes LoAgenteE = new Agentes();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The dynamic search procedure is reused instead of a dedicated lookup.
                    // Whether Documento_Numero must match exactly is whatever that procedure
                    // implements.
                    cmd.CommandText = "proc_AgentesLoadDynamically";
                    cmd.CommandTimeout = 10;

                    // DBNull.Value is passed explicitly so that each parameter reaches the
                    // procedure as SQL NULL. A parameter with no value at all would be omitted,
                    // and the call would fail unless the procedure declares a default for it.
                    cmd.Parameters.AddWithValue("@Generadorid", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Creadopor", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Creadoel", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Modificadopor", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Modificadoel", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Codigo", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Tipo", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Direccion", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Ciudad", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Provincia", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Codigo_Postal", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Pais", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Telefonos", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Faxes", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Celulares", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Mails", DBNull.Value);
                    cmd.Parameters.AddWithValue("@WebPage", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Otros_Datos", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Documento", DBNull.Value);
                    // A null Cuit leaves this parameter with no value, unlike the explicit DBNull
                    // filters around it.
                    cmd.Parameters.AddWithValue("@Documento_Numero", Cuit);
                    cmd.Parameters.AddWithValue("@Id_CondIVA", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Cond_Vta", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Cond_Comercial", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Centro_TE_SRA", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_IETS", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Centro_IA", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_CABIA", DBNull.Value);
                    cmd.Parameters.AddWithValue("@IB_Situacion", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Jurisdiccion", DBNull.Value);
                    cmd.Parameters.AddWithValue("@InsRg830", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Regimen_IG", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Servicio_Fijo", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Precio_Servicio_Fijo", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Servicio_Calculado", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Porcentaje_Servicio_Calculado", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Tipo_Calculo_Servicio_Calculado", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Modo_Rendicion_Terceros", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Servicio_Fijo_B", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Precio_Servicio_Fijo_B", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Cliente_Privenex", DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_CLiente_Externo", DBNull.Value);
                    cmd.Parameters.AddWithValue("@NroCliente_DelCliente", DBNull.Value);
                    cmd.Parameters.AddWithValue("@EstadoActivoSN", DBNull.Value);

                    // Cuit is sent as NVarChar exactly as passed. No normalisation happens here,
                    // so its text has to match the stored Documento_Numero for the procedure to
                    // find it.
                    dr = cmd.ExecuteReader();

                    // Only the first match is returned. If several agents share the document
                    // number, which one comes back depends on the procedure's row order.
                    if (dr.Read())
                    {
                        // The mapping mirrors AgentesSelectById, so a lookup by document and a
                        // lookup by id return entities filled the same way.
                        Agentes entityAgentes = new Agentes();
                        if (!Convert.IsDBNull(dr["Generadorid"]))
                        {
                            entityAgentes.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
                        }
                        if (!Convert.IsDBNull(dr["Creadopor"]))
                        {
                            entityAgentes.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
                        }
                        if (!Convert.IsDBNull(dr["Creadoel"]))
                        {
                            entityAgentes.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
                        }
                        if (!Convert.IsDBNull(dr["Modificadopor"]))
                        {
                            entityAgentes.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
                        }
                        if (!Convert.IsDBNull(dr["Modificadoel"]))
                        {
                            entityAgentes.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
                        }
                        if (!Convert.IsDBNull(dr["Codigo"]))
                        {
                            entityAgentes.Codigo = Convert.ToDecimal(dr["Codigo"]);
                        }
                        if (!Convert.IsDBNull(dr["Nombre"]))
                        {
                            entityAgentes.Nombre = dr["Nombre"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Tipo"]))
                        {
                            entityAgentes.Tipo = dr["Tipo"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Direccion"]))
                        {
                            entityAgentes.Direccion = dr["Direccion"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Ciudad"]))
                        {
                            entityAgentes.Ciudad = dr["Ciudad"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Id_Provincia"]))
                        {
                            entityAgentes.Id_Provincia = Convert.ToDecimal(dr["Id_Provincia"]);
                        }
                        if (!Convert.IsDBNull(dr["Codigo_Postal"]))
                        {
                            entityAgentes.Codigo_Postal = dr["Codigo_Postal"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Id_Pais"]))
                        {
                            entityAgentes.Id_Pais = Convert.ToDecimal(dr["Id_Pais"]);
                        }
                        if (!Convert.IsDBNull(dr["Telefonos"]))
                        {
                            entityAgentes.Telefonos = dr["Telefonos"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Faxes"]))
                        {
                            entityAgentes.Faxes = dr["Faxes"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Celulares"]))
                        {
                            entityAgentes.Celulares = dr["Celulares"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Mails"]))
                        {
                            entityAgentes.Mails = dr["Mails"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["WebPage"]))
                        {
                            entityAgentes.WebPage = dr["WebPage"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Otros_Datos"]))
                        {
                            entityAgentes.Otros_Datos = dr["Otros_Datos"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Id_Documento"]))
                        {
                            entityAgentes.Id_Documento = Convert.ToDecimal(dr["Id_Documento"]);
                        }
                        if (!Convert.IsDBNull(dr["Documento_Numero"]))
                        {
                            entityAgentes.Documento_Numero = dr["Documento_Numero"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Id_CondIVA"]))
                        {
                            entityAgentes.Id_CondIVA = Convert.ToDecimal(dr["Id_CondIVA"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Cond_Vta"]))
                        {
                            entityAgentes.Id_Cond_Vta = Convert.ToDecimal(dr["Id_Cond_Vta"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Cond_Comercial"]))
                        {
                            entityAgentes.Id_Cond_Comercial = Convert.ToDecimal(dr["Id_Cond_Comercial"]);
                        }
                        if (!Convert.IsDBNull(dr["Cod_Centro_TE_SRA"]))
                        {
                            entityAgentes.Cod_Centro_TE_SRA = dr["Cod_Centro_TE_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_IETS"]))
                        {
                            entityAgentes.Cod_IETS = dr["Cod_IETS"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Centro_TE_SENASA"]))
                        {
                            entityAgentes.Cod_Centro_TE_SENASA = dr["Cod_Centro_TE_SENASA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SRA"]))
                        {
                            entityAgentes.Cod_Banco_Semen_SRA = dr["Cod_Banco_Semen_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SENASA"]))
                        {
                            entityAgentes.Cod_Banco_Semen_SENASA = dr["Cod_Banco_Semen_SENASA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Centro_IA"]))
                        {
                            entityAgentes.Cod_Centro_IA = dr["Cod_Centro_IA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_CABIA"]))
                        {
                            entityAgentes.Cod_CABIA = dr["Cod_CABIA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["IB_Situacion"]))
                        {
                            entityAgentes.IB_Situacion = dr["IB_Situacion"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Jurisdiccion"]))
                        {
                            entityAgentes.Jurisdiccion = dr["Jurisdiccion"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["InsRg830"]))
                        {
                            entityAgentes.InsRg830 = Convert.ToDecimal(dr["InsRg830"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Regimen_IG"]))
                        {
                            entityAgentes.Id_Regimen_IG = Convert.ToDecimal(dr["Id_Regimen_IG"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Servicio_Fijo"]))
                        {
                            entityAgentes.Id_Servicio_Fijo = Convert.ToDecimal(dr["Id_Servicio_Fijo"]);
                        }
                        if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo"]))
                        {
                            entityAgentes.Precio_Servicio_Fijo = Convert.ToDecimal(dr["Precio_Servicio_Fijo"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Servicio_Calculado"]))
                        {
                            entityAgentes.Id_Servicio_Calculado = Convert.ToDecimal(dr["Id_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(dr["Porcentaje_Servicio_Calculado"]))
                        {
                            entityAgentes.Porcentaje_Servicio_Calculado = Convert.ToDecimal(dr["Porcentaje_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(dr["Tipo_Calculo_Servicio_Calculado"]))
                        {
                            entityAgentes.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(dr["Tipo_Calculo_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(dr["Modo_Rendicion_Terceros"]))
                        {
                            entityAgentes.Modo_Rendicion_Terceros = Convert.ToDecimal(dr["Modo_Rendicion_Terceros"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Servicio_Fijo_B"]))
                        {
                            entityAgentes.Id_Servicio_Fijo_B = Convert.ToDecimal(dr["Id_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo_B"]))
                        {
                            entityAgentes.Precio_Servicio_Fijo_B = Convert.ToDecimal(dr["Precio_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Moneda_Precio_Minimo"]))
                        {
                            entityAgentes.Id_Moneda_Precio_Minimo = Convert.ToDecimal(dr["Id_Moneda_Precio_Minimo"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Cliente_Privenex"]))
                        {
                            entityAgentes.Id_Cliente_Privenex = Convert.ToDecimal(dr["Id_Cliente_Privenex"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_CLiente_Externo"]))
                        {
                            entityAgentes.Id_CLiente_Externo = Convert.ToDecimal(dr["Id_CLiente_Externo"]);
                        }
                        if (!Convert.IsDBNull(dr["NroCliente_DelCliente"]))
                        {
                            entityAgentes.NroCliente_DelCliente = Convert.ToDecimal(dr["NroCliente_DelCliente"]);
                        }
                        if (!Convert.IsDBNull(dr["EstadoActivoSN"]))
                        {
                            entityAgentes.EstadoActivoSN = dr["EstadoActivoSN"].ToString();
                        }
                        return entityAgentes;
                    }
                    // No matching row gives null, which is the same value returned on an
                    // exception.
                    return null;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AgentesDA->SelectBy");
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

        public static decimal DeleteByGeneradorId(decimal generadorid)
        {
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "sp_Agentes_Del";
                    cmd.CommandTimeout = 10;

                    // Output parameters are filled in only after ExecuteNonQuery returns.
                    // Cuantos.Value is read afterwards for that reason.
                    SqlParameter Cuantos = cmd.Parameters.Add("@Cuantos", SqlDbType.Decimal);
                    Cuantos.Direction = ParameterDirection.Output;


                    // The lowercase name "@generadorid" has to match the procedure's declaration.
                    // Binding by name does not ignore case on case-sensitive server collations.
                    cmd.Parameters.AddWithValue("@generadorid", generadorid);
                    // The row count from ExecuteNonQuery is ignored; only @Cuantos is reported.
                    cmd.ExecuteNonQuery();

                    // Convert.ToDecimal turns a null output into 0, and throws on DBNull. That
                    // throw lands in the catch block and becomes -1.
                    return Convert.ToDecimal(Cuantos.Value);


                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AgentesDA->AgentesDeleteById");
                // The -1 is returned as a decimal here, so callers compare it as -1m, while
                // AgentesDeleteById returns an int -1.
                return -1;
            }
        }

        public static string AgentesInsert(Agentes agentes, decimal Ins_Upd)
        {
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {

                    conn.Open();

                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "sp_Agentes_Ins_Upd";
                    cmd.CommandTimeout = 10;

                    // The size 255 has to be given for an output varchar. Without it, ADO.NET has
                    // no buffer length for the returned text.
                    SqlParameter Control = cmd.Parameters.Add("@Control", SqlDbType.VarChar, 255);
                    Control.Direction = ParameterDirection.Output;

                    // @generadorid is output-only. The id already on the entity is never sent, and
                    // the procedure's value overwrites it after the call.
                    SqlParameter generadorid = cmd.Parameters.Add("@generadorid", SqlDbType.Decimal, 18);
                    generadorid.Direction = ParameterDirection.Output;

                    // Ins_Upd is forwarded without any check. What each value does is decided
                    // inside sp_Agentes_Ins_Upd.
                    cmd.Parameters.AddWithValue("@Ins_Upd", Ins_Upd);
                    // The names here use different casing (@CreadoPor, @ModificadoPor,
                    // @ModificadoEl) from the proc_ methods. They have to match this procedure's
                    // own declarations.
                    cmd.Parameters.AddWithValue("@CreadoPor", agentes.Creadopor);
                    cmd.Parameters.AddWithValue("@Creadoel", agentes.Creadoel);
                    cmd.Parameters.AddWithValue("@ModificadoPor", agentes.Modificadopor);
                    cmd.Parameters.AddWithValue("@ModificadoEl", agentes.Modificadoel);

                    // Null strings are swapped for DBNull here. AddWithValue with a null reference
                    // would leave the parameter without a value, and the procedure would treat it
                    // as missing rather than NULL.
                    if (agentes.Tipo == null)
                    {
                        cmd.Parameters.AddWithValue("@Tipo", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Tipo", agentes.Tipo);
                    }
                    cmd.Parameters.AddWithValue("@Codigo", agentes.Codigo);
                    // Each if/else pair has the same effect as the (object)x ?? DBNull.Value form
                    // used elsewhere in the class.
                    if (agentes.Nombre == null)
                    {
                        cmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Nombre", agentes.Nombre);
                    }

                    if (agentes.Direccion == null)
                    {
                        cmd.Parameters.AddWithValue("@Direccion", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Direccion", agentes.Direccion);
                    }
                    if (agentes.Ciudad == null)
                    {
                        cmd.Parameters.AddWithValue("@Ciudad", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Ciudad", agentes.Ciudad);
                    }

                    cmd.Parameters.AddWithValue("@Id_Provincia", agentes.Id_Provincia);

                    if (agentes.Codigo_Postal == null)
                    {
                        cmd.Parameters.AddWithValue("@Codigo_Postal", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Codigo_Postal", agentes.Codigo_Postal);
                    }

                    cmd.Parameters.AddWithValue("@Id_Pais", agentes.Id_Pais);

                    if (agentes.Telefonos == null)
                    {
                        cmd.Parameters.AddWithValue("@Telefonos", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Telefonos", agentes.Telefonos);
                    }
                    if (agentes.Faxes == null)
                    {
                        cmd.Parameters.AddWithValue("@Faxes", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Faxes", agentes.Faxes);
                    }
                    if (agentes.Celulares == null)
                    {
                        cmd.Parameters.AddWithValue("@Celulares", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Celulares", agentes.Celulares);
                    }
                    if (agentes.Mails == null)
                    {
                        cmd.Parameters.AddWithValue("@Mails", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Mails", agentes.Mails);
                    }
                    if (agentes.WebPage == null)
                    {
                        cmd.Parameters.AddWithValue("@WebPage", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@WebPage", agentes.WebPage);
                    }
                    if (agentes.Otros_Datos == null)
                    {
                        cmd.Parameters.AddWithValue("@Otros_Datos", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Otros_Datos", agentes.Otros_Datos);
                    }
                    cmd.Parameters.AddWithValue("@Id_Documento", agentes.Id_Documento);
                    if (agentes.Documento_Numero == null)
                    {
                        cmd.Parameters.AddWithValue("@Documento_Numero", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Documento_Numero", agentes.Documento_Numero);
                    }
                    // Id_Cond_Vta is not sent by this overload, so whatever the procedure does
                    // with it on insert or update is decided on the server side.
                    cmd.Parameters.AddWithValue("@Id_CondIVA", agentes.Id_CondIVA);
                    cmd.Parameters.AddWithValue("@Id_Cond_Comercial", agentes.Id_Cond_Comercial);

                    if (agentes.Cod_Centro_TE_SRA == null)
                    {
                        cmd.Parameters.AddWithValue("@Cod_Centro_TE_SRA", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Cod_Centro_TE_SRA", agentes.Cod_Centro_TE_SRA);
                    }
                    if (agentes.Cod_IETS == null)
                    {
                        cmd.Parameters.AddWithValue("@Cod_IETS", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Cod_IETS", agentes.Cod_IETS);
                    }
                    if (agentes.Cod_Centro_TE_SENASA == null)
                    {
                        cmd.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", agentes.Cod_Centro_TE_SENASA);
                    }
                    if (agentes.Cod_Banco_Semen_SRA == null)
                    {
                        cmd.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", agentes.Cod_Banco_Semen_SRA);
                    }
                    if (agentes.Cod_Banco_Semen_SENASA == null)
                    {
                        cmd.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", agentes.Cod_Banco_Semen_SENASA);
                    }
                    if (agentes.Cod_Centro_IA == null)
                    {
                        cmd.Parameters.AddWithValue("@Cod_Centro_IA", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Cod_Centro_IA", agentes.Cod_Centro_IA);
                    }
                    if (agentes.Cod_CABIA == null)
                    {
                        cmd.Parameters.AddWithValue("@Cod_CABIA", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Cod_CABIA", agentes.Cod_CABIA);
                    }
                    if (agentes.IB_Situacion == null)
                    {
                        cmd.Parameters.AddWithValue("@IB_Situacion", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@IB_Situacion", agentes.IB_Situacion);
                    }
                    if (agentes.Jurisdiccion == null)
                    {
                        cmd.Parameters.AddWithValue("@Jurisdiccion", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@Jurisdiccion", agentes.Jurisdiccion);
                    }
                    // The numeric service and price columns match those sent to
                    // proc_AgentesInsert. The four client and state columns read by the loaders
                    // are not sent.
                    cmd.Parameters.AddWithValue("@InsRg830", agentes.InsRg830);
                    cmd.Parameters.AddWithValue("@Id_Regimen_IG", agentes.Id_Regimen_IG);
                    cmd.Parameters.AddWithValue("@Id_Servicio_Fijo", agentes.Id_Servicio_Fijo);
                    cmd.Parameters.AddWithValue("@Precio_Servicio_Fijo", agentes.Precio_Servicio_Fijo);
                    cmd.Parameters.AddWithValue("@Id_Servicio_Calculado", agentes.Id_Servicio_Calculado);
                    cmd.Parameters.AddWithValue("@Porcentaje_Servicio_Calculado", agentes.Porcentaje_Servicio_Calculado);
                    cmd.Parameters.AddWithValue("@Tipo_Calculo_Servicio_Calculado", agentes.Tipo_Calculo_Servicio_Calculado);
                    cmd.Parameters.AddWithValue("@Modo_Rendicion_Terceros", agentes.Modo_Rendicion_Terceros);
                    cmd.Parameters.AddWithValue("@Id_Servicio_Fijo_B", agentes.Id_Servicio_Fijo_B);
                    cmd.Parameters.AddWithValue("@Precio_Servicio_Fijo_B", agentes.Precio_Servicio_Fijo_B);
                    cmd.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", agentes.Id_Moneda_Precio_Minimo);

                    // The row count is ignored. The two output parameters carry the whole result
                    // and are read only after this call returns.
                    cmd.ExecuteNonQuery();
                    // The id is copied back into the caller's entity before @Control is checked.
                    // The entity's Generadorid changes even when the procedure also reports a
                    // control message. Convert.ToDecimal throws on a DBNull output, and the catch
                    // block then returns the exception text.
                    agentes.Generadorid = Convert.ToDecimal(generadorid.Value);

                    // Convert.ToString maps a null Value to an empty string, so a procedure that
                    // never sets @Control counts as success.
                    string RetControl = Convert.ToString(Control.Value);
                    // Both branches return RetControl, so the test only decides whether to log. An
                    // empty @Control returns "" with no log entry, while any text is logged and
                    // handed back unchanged.
                    if (RetControl != "")
                    {
                        MyLog.getLog().Error(RetControl);
                        return RetControl;
                    }

                    return RetControl;
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AgentesDA->AgentesInsert");
                // The whole exception, including the stack trace, is returned, not only the
                // message. Any non-empty string therefore signals failure to callers that compare
                // against "".
                return ex.ToString();

            }
        }
        public static string AgentesInsert2(Agentes agentes, decimal Ins_Upd)
        {
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "sp_Agentes_Ins_Upd";
                    cmd.CommandTimeout = 10;
                    SqlParameter Control = cmd.Parameters.Add("@Control", SqlDbType.VarChar, 255);
                    Control.Direction = ParameterDirection.Output;
                    // @Control starts as an empty string, so if the procedure leaves it untouched
                    // the result still reads as success.
                    Control.Value = "";
                    // No size is given for this decimal output, so the returned value relies on
                    // ADO.NET's default precision and scale.
                    SqlParameter generadorid = cmd.Parameters.Add("@Generadorid", SqlDbType.Decimal);
                    generadorid.Direction = ParameterDirection.Output;
                    cmd.Parameters.AddWithValue("@Ins_Upd", Ins_Upd);
                    cmd.Parameters.AddWithValue("@CreadoPor", agentes.Creadopor);
                    cmd.Parameters.AddWithValue("@Creadoel", agentes.Creadoel);
                    cmd.Parameters.AddWithValue("@ModificadoPor", agentes.Modificadopor);
                    // DateTime.Now is the client machine's local time, not the server's, and it
                    // replaces whatever Modificadoel the entity holds.
                    cmd.Parameters.AddWithValue("@ModificadoEl", DateTime.Now);
                    // Every call through this method stores the literal "P. Juridica" as Tipo. The
                    // entity's Tipo property is not read.
                    cmd.Parameters.AddWithValue("@Tipo", "P. Juridica");
                    cmd.Parameters.AddWithValue("@Codigo", agentes.Codigo);
                    // As in the other overload, null strings here are swapped for DBNull so the
                    // procedure receives SQL NULL.
                    cmd.Parameters.AddWithValue("@Nombre", (object)agentes.Nombre ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Direccion", (object)agentes.Direccion ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Ciudad", (object)agentes.Ciudad ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Provincia", agentes.Id_Provincia);
                    cmd.Parameters.AddWithValue("@Codigo_Postal", (object)agentes.Codigo_Postal ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Pais", agentes.Id_Pais);
                    cmd.Parameters.AddWithValue("@Telefonos", (object)agentes.Telefonos ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Faxes", (object)agentes.Faxes ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Celulares", (object)agentes.Celulares ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Mails", (object)agentes.Mails ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@WebPage", (object)agentes.WebPage ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Otros_Datos", (object)agentes.Otros_Datos ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Documento", agentes.Id_Documento);
                    // This is the last argument sent. Id_CondIVA through Id_Moneda_Precio_Minimo
                    // are left to the procedure's defaults, and the call fails if the procedure
                    // declares any of them without a default.
                    cmd.Parameters.AddWithValue("@Documento_Numero", (object)agentes.Documento_Numero ?? DBNull.Value);
                    cmd.ExecuteNonQuery();

                    string RetControl = Convert.ToString(Control.Value);
                    if (RetControl != "")
                    {
                        MyLog.getLog().Error(RetControl);
                        return RetControl;
                    }

                    return RetControl;
                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AgentesDA->AgentesInsert");
                return ex.ToString();

            }
        }

        /// <summary>
        /// Loads the agents linked to a role through BO_AgentesLoadByIdRol. The result set only has
        /// to supply the columns mapped below. Id_Cliente_Privenex, Id_CLiente_Externo,
        /// NroCliente_DelCliente and EstadoActivoSN are not read, so they stay at their defaults on
        /// every returned entity.
        /// </summary>
        public static List<Agentes> SelectBy(decimal idRol)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    List<Agentes> lstReturn = new List<Agentes>();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "BO_AgentesLoadByIdRol";
                    cmd.CommandTimeout = 10;
                    // A decimal role id is sent as-is. An int passed by a caller binds to this
                    // overload only through implicit conversion when no better-matching overload
                    // exists.
                    cmd.Parameters.AddWithValue("@Id_Rol", idRol);
                    dr = cmd.ExecuteReader();
                    // Rows are mapped in the order the procedure returns them. An agent that
                    // appears twice for the role is added twice, since nothing here removes
                    // duplicates.
                    while (dr.Read())
                    {
                        Agentes entityAgentes = new Agentes();
                        // This mapping copy ends at Id_Moneda_Precio_Minimo. Any further columns
                        // the procedure returns are left unread.
                        if (!Convert.IsDBNull(dr["Generadorid"]))
                        {
                            entityAgentes.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
                        }
                        if (!Convert.IsDBNull(dr["Creadopor"]))
                        {
                            entityAgentes.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
                        }
                        if (!Convert.IsDBNull(dr["Creadoel"]))
                        {
                            entityAgentes.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
                        }
                        if (!Convert.IsDBNull(dr["Modificadopor"]))
                        {
                            entityAgentes.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
                        }
                        if (!Convert.IsDBNull(dr["Modificadoel"]))
                        {
                            entityAgentes.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
                        }
                        if (!Convert.IsDBNull(dr["Codigo"]))
                        {
                            entityAgentes.Codigo = Convert.ToDecimal(dr["Codigo"]);
                        }
                        if (!Convert.IsDBNull(dr["Nombre"]))
                        {
                            entityAgentes.Nombre = dr["Nombre"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Tipo"]))
                        {
                            entityAgentes.Tipo = dr["Tipo"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Direccion"]))
                        {
                            entityAgentes.Direccion = dr["Direccion"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Ciudad"]))
                        {
                            entityAgentes.Ciudad = dr["Ciudad"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Id_Provincia"]))
                        {
                            entityAgentes.Id_Provincia = Convert.ToDecimal(dr["Id_Provincia"]);
                        }
                        if (!Convert.IsDBNull(dr["Codigo_Postal"]))
                        {
                            entityAgentes.Codigo_Postal = dr["Codigo_Postal"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Id_Pais"]))
                        {
                            entityAgentes.Id_Pais = Convert.ToDecimal(dr["Id_Pais"]);
                        }
                        if (!Convert.IsDBNull(dr["Telefonos"]))
                        {
                            entityAgentes.Telefonos = dr["Telefonos"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Faxes"]))
                        {
                            entityAgentes.Faxes = dr["Faxes"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Celulares"]))
                        {
                            entityAgentes.Celulares = dr["Celulares"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Mails"]))
                        {
                            entityAgentes.Mails = dr["Mails"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["WebPage"]))
                        {
                            entityAgentes.WebPage = dr["WebPage"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Otros_Datos"]))
                        {
                            entityAgentes.Otros_Datos = dr["Otros_Datos"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Id_Documento"]))
                        {
                            entityAgentes.Id_Documento = Convert.ToDecimal(dr["Id_Documento"]);
                        }
                        if (!Convert.IsDBNull(dr["Documento_Numero"]))
                        {
                            entityAgentes.Documento_Numero = dr["Documento_Numero"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Id_CondIVA"]))
                        {
                            entityAgentes.Id_CondIVA = Convert.ToDecimal(dr["Id_CondIVA"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Cond_Vta"]))
                        {
                            entityAgentes.Id_Cond_Vta = Convert.ToDecimal(dr["Id_Cond_Vta"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Cond_Comercial"]))
                        {
                            entityAgentes.Id_Cond_Comercial = Convert.ToDecimal(dr["Id_Cond_Comercial"]);
                        }
                        if (!Convert.IsDBNull(dr["Cod_Centro_TE_SRA"]))
                        {
                            entityAgentes.Cod_Centro_TE_SRA = dr["Cod_Centro_TE_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_IETS"]))
                        {
                            entityAgentes.Cod_IETS = dr["Cod_IETS"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Centro_TE_SENASA"]))
                        {
                            entityAgentes.Cod_Centro_TE_SENASA = dr["Cod_Centro_TE_SENASA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SRA"]))
                        {
                            entityAgentes.Cod_Banco_Semen_SRA = dr["Cod_Banco_Semen_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Banco_Semen_SENASA"]))
                        {
                            entityAgentes.Cod_Banco_Semen_SENASA = dr["Cod_Banco_Semen_SENASA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_Centro_IA"]))
                        {
                            entityAgentes.Cod_Centro_IA = dr["Cod_Centro_IA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cod_CABIA"]))
                        {
                            entityAgentes.Cod_CABIA = dr["Cod_CABIA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["IB_Situacion"]))
                        {
                            entityAgentes.IB_Situacion = dr["IB_Situacion"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Jurisdiccion"]))
                        {
                            entityAgentes.Jurisdiccion = dr["Jurisdiccion"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["InsRg830"]))
                        {
                            entityAgentes.InsRg830 = Convert.ToDecimal(dr["InsRg830"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Regimen_IG"]))
                        {
                            entityAgentes.Id_Regimen_IG = Convert.ToDecimal(dr["Id_Regimen_IG"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Servicio_Fijo"]))
                        {
                            entityAgentes.Id_Servicio_Fijo = Convert.ToDecimal(dr["Id_Servicio_Fijo"]);
                        }
                        if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo"]))
                        {
                            entityAgentes.Precio_Servicio_Fijo = Convert.ToDecimal(dr["Precio_Servicio_Fijo"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Servicio_Calculado"]))
                        {
                            entityAgentes.Id_Servicio_Calculado = Convert.ToDecimal(dr["Id_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(dr["Porcentaje_Servicio_Calculado"]))
                        {
                            entityAgentes.Porcentaje_Servicio_Calculado = Convert.ToDecimal(dr["Porcentaje_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(dr["Tipo_Calculo_Servicio_Calculado"]))
                        {
                            entityAgentes.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(dr["Tipo_Calculo_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(dr["Modo_Rendicion_Terceros"]))
                        {
                            entityAgentes.Modo_Rendicion_Terceros = Convert.ToDecimal(dr["Modo_Rendicion_Terceros"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Servicio_Fijo_B"]))
                        {
                            entityAgentes.Id_Servicio_Fijo_B = Convert.ToDecimal(dr["Id_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(dr["Precio_Servicio_Fijo_B"]))
                        {
                            entityAgentes.Precio_Servicio_Fijo_B = Convert.ToDecimal(dr["Precio_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(dr["Id_Moneda_Precio_Minimo"]))
                        {
                            entityAgentes.Id_Moneda_Precio_Minimo = Convert.ToDecimal(dr["Id_Moneda_Precio_Minimo"]);
                        }
                        // As in the other list loaders, an empty list means no agents hold the
                        // role, and null means the query failed.
                        lstReturn.Add(entityAgentes);
                    }
                    return lstReturn;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "AgentesDA->SelectBy");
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
