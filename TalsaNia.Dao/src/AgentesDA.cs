/*
 * Runs SQL Server stored procedures for agent records. It maps their result sets into Agentes
 * entities and maps entity fields into procedure parameters. Each method that talks to the
 * database takes a connection from Configuracion.Connection, opens it, runs one procedure with a
 * 90-second timeout, and disposes the command and connection before returning. No state is shared
 * between calls, and no call order is required. The loaders check columns for DBNull before
 * converting them, so a missing value leaves the entity's default in place. Inside those methods
 * failures are caught: the catch logs through MyLog, shows a modal MessageBox and returns a
 * sentinel such as null, -1, true or the exception text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Privenex.Util.Crud;
using System.Data.OleDb;
using Privenex.Util.Log;
using TalsaNia.Dao.Helper;

namespace TalsaNia.Dao
{
    /// <summary>
	/// This class is used to perform database operations for the [dbo].[Agentes] table.	
	/// It inserts, selects, updates and deletes rows from the table and populates business entities.
	/// </summary>
    public static class AgentesDA
    {
        /*************************************************************/
        /// <summary>
        /// Llama a un SP especial para un buscar un Agente por CUIT
        /// </summary>
        /*************************************************************/
        public static Agentes SelectByCuit(
            string Cuit
            )
        {
            // Stays null until ExecuteReader succeeds. A failure in Open or while building
            // parameters therefore reaches the finally block with nothing to close, which is why
            // finally checks for null.
            SqlDataReader reader = null;
            try
            {
                // The two using statements share one scope. The command is disposed first and the
                // connection second, whether the block ends by returning the entity, by returning
                // null or by an exception that passes on to the catch.
                using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    // The connection is opened before any parameter is built. An unreachable
                    // server or a bad connection string fails here, the procedure is never
                    // executed, and the caller gets the dialog plus a null result.
                    conn.Open();

                    // This instance is not returned; the mapped row goes into a separate object
                    // below.
                    Agentes agentes = new Agentes();

                    cmd.Connection = conn;
                    // With CommandType.StoredProcedure, CommandText is treated as a procedure name
                    // and each SqlParameter is bound by its name. The order of the AddWithValue
                    // calls below therefore does not change which procedure argument receives
                    // which value.
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_AgentesLoadDynamically";
                    // The timeout is in seconds. 90 gives the procedure three times the SqlCommand
                    // default of 30 before SqlClient cancels it and throws, and this method then
                    // reports that as null.
                    cmd.CommandTimeout = 90;

                    // All parameters of proc_AgentesLoadDynamically must be listed even when
                    // unused. DBNull here means "no filter on this column" for the procedure.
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
                    // This is the only argument given a real value. Cuit is a string, so
                    // AddWithValue sends it as NVarChar. A null Cuit is not mapped to DBNull here,
                    // so the parameter would carry no value and the call fails unless the
                    // procedure declares a default for it.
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

                    // ExecuteReader runs the procedure and returns a forward-only reader
                    // positioned before the first row. No column is read until Read is called
                    // below.
                    reader = cmd.ExecuteReader();
                    // Only the first row is read. No match returns null, which is the same value
                    // returned after an exception.
                    if (reader.Read())
                    {
                        // A fresh entity is built for the matched row. A column that comes back
                        // DBNull is skipped by its check, so that property keeps whatever the
                        // Agentes constructor gave it instead of being cleared.
                        Agentes _agentes = new Agentes();

                        // Each column is looked up by name twice: once for the DBNull check and
                        // once for the conversion. If the procedure's result set lacks one of
                        // these names, the indexer throws IndexOutOfRangeException and the whole
                        // lookup ends in the catch with a null result.
                        if (!Convert.IsDBNull(reader["Generadorid"]))
                        {
                            // Convert.ToDecimal accepts any numeric SQL type the procedure
                            // returns. An int column holding 42 becomes 42m, and a decimal(18,2)
                            // column holding 12.50 stays 12.50m.
                            _agentes.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
                        }
                        if (!Convert.IsDBNull(reader["Creadopor"]))
                        {
                            _agentes.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
                        }
                        if (!Convert.IsDBNull(reader["Creadoel"]))
                        {
                            // A SQL datetime arrives as a boxed DateTime, so Convert.ToDateTime
                            // only unboxes it and no culture-dependent parsing takes place.
                            _agentes.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
                        }
                        if (!Convert.IsDBNull(reader["Modificadopor"]))
                        {
                            _agentes.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
                        }
                        if (!Convert.IsDBNull(reader["Modificadoel"]))
                        {
                            _agentes.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
                        }
                        if (!Convert.IsDBNull(reader["Codigo"]))
                        {
                            _agentes.Codigo = Convert.ToDecimal(reader["Codigo"]);
                        }
                        if (!Convert.IsDBNull(reader["Nombre"]))
                        {
                            // Text columns are copied with ToString, which returns the string
                            // unchanged. A fixed-length char column keeps its trailing padding
                            // because this path applies no trimming.
                            _agentes.Nombre = reader["Nombre"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Tipo"]))
                        {
                            _agentes.Tipo = reader["Tipo"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Direccion"]))
                        {
                            _agentes.Direccion = reader["Direccion"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Ciudad"]))
                        {
                            _agentes.Ciudad = reader["Ciudad"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_Provincia"]))
                        {
                            _agentes.Id_Provincia = Convert.ToDecimal(reader["Id_Provincia"]);
                        }
                        if (!Convert.IsDBNull(reader["Codigo_Postal"]))
                        {
                            _agentes.Codigo_Postal = reader["Codigo_Postal"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_Pais"]))
                        {
                            _agentes.Id_Pais = Convert.ToDecimal(reader["Id_Pais"]);
                        }
                        if (!Convert.IsDBNull(reader["Telefonos"]))
                        {
                            _agentes.Telefonos = reader["Telefonos"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Faxes"]))
                        {
                            _agentes.Faxes = reader["Faxes"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Celulares"]))
                        {
                            _agentes.Celulares = reader["Celulares"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Mails"]))
                        {
                            _agentes.Mails = reader["Mails"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["WebPage"]))
                        {
                            _agentes.WebPage = reader["WebPage"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Otros_Datos"]))
                        {
                            _agentes.Otros_Datos = reader["Otros_Datos"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_Documento"]))
                        {
                            _agentes.Id_Documento = Convert.ToDecimal(reader["Id_Documento"]);
                        }
                        if (!Convert.IsDBNull(reader["Documento_Numero"]))
                        {
                            // Holds the stored document number, which is the column the Cuit
                            // argument was sent for. Whether it equals Cuit exactly depends on how
                            // the procedure matches.
                            _agentes.Documento_Numero = reader["Documento_Numero"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_CondIVA"]))
                        {
                            _agentes.Id_CondIVA = Convert.ToDecimal(reader["Id_CondIVA"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Cond_Vta"]))
                        {
                            _agentes.Id_Cond_Vta = Convert.ToDecimal(reader["Id_Cond_Vta"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Cond_Comercial"]))
                        {
                            _agentes.Id_Cond_Comercial = Convert.ToDecimal(reader["Id_Cond_Comercial"]);
                        }
                        if (!Convert.IsDBNull(reader["Cod_Centro_TE_SRA"]))
                        {
                            _agentes.Cod_Centro_TE_SRA = reader["Cod_Centro_TE_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_IETS"]))
                        {
                            _agentes.Cod_IETS = reader["Cod_IETS"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_Centro_TE_SENASA"]))
                        {
                            _agentes.Cod_Centro_TE_SENASA = reader["Cod_Centro_TE_SENASA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SRA"]))
                        {
                            _agentes.Cod_Banco_Semen_SRA = reader["Cod_Banco_Semen_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SENASA"]))
                        {
                            _agentes.Cod_Banco_Semen_SENASA = reader["Cod_Banco_Semen_SENASA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_Centro_IA"]))
                        {
                            _agentes.Cod_Centro_IA = reader["Cod_Centro_IA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_CABIA"]))
                        {
                            _agentes.Cod_CABIA = reader["Cod_CABIA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["IB_Situacion"]))
                        {
                            _agentes.IB_Situacion = reader["IB_Situacion"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Jurisdiccion"]))
                        {
                            _agentes.Jurisdiccion = reader["Jurisdiccion"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["InsRg830"]))
                        {
                            // InsRg830 goes through Convert.ToDecimal like the numeric fields
                            // around it. The column must therefore hold a number: text that cannot
                            // be parsed throws FormatException, and the method returns null.
                            _agentes.InsRg830 = Convert.ToDecimal(reader["InsRg830"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Regimen_IG"]))
                        {
                            _agentes.Id_Regimen_IG = Convert.ToDecimal(reader["Id_Regimen_IG"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Servicio_Fijo"]))
                        {
                            _agentes.Id_Servicio_Fijo = Convert.ToDecimal(reader["Id_Servicio_Fijo"]);
                        }
                        if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo"]))
                        {
                            _agentes.Precio_Servicio_Fijo = Convert.ToDecimal(reader["Precio_Servicio_Fijo"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Servicio_Calculado"]))
                        {
                            _agentes.Id_Servicio_Calculado = Convert.ToDecimal(reader["Id_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(reader["Porcentaje_Servicio_Calculado"]))
                        {
                            // Percentages and prices use the same conversion as identifiers. A
                            // decimal column keeps its scale, so 21.00 stays 21.00m and is not
                            // rounded here.
                            _agentes.Porcentaje_Servicio_Calculado = Convert.ToDecimal(reader["Porcentaje_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(reader["Tipo_Calculo_Servicio_Calculado"]))
                        {
                            _agentes.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(reader["Tipo_Calculo_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(reader["Modo_Rendicion_Terceros"]))
                        {
                            _agentes.Modo_Rendicion_Terceros = Convert.ToDecimal(reader["Modo_Rendicion_Terceros"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Servicio_Fijo_B"]))
                        {
                            _agentes.Id_Servicio_Fijo_B = Convert.ToDecimal(reader["Id_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo_B"]))
                        {
                            _agentes.Precio_Servicio_Fijo_B = Convert.ToDecimal(reader["Precio_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Moneda_Precio_Minimo"]))
                        {
                            _agentes.Id_Moneda_Precio_Minimo = Convert.ToDecimal(reader["Id_Moneda_Precio_Minimo"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Cliente_Privenex"]))
                        {
                            _agentes.Id_Cliente_Privenex = Convert.ToDecimal(reader["Id_Cliente_Privenex"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_CLiente_Externo"]))
                        {
                            _agentes.Id_CLiente_Externo = Convert.ToDecimal(reader["Id_CLiente_Externo"]);
                        }
                        if (!Convert.IsDBNull(reader["NroCliente_DelCliente"]))
                        {
                            _agentes.NroCliente_DelCliente = Convert.ToDecimal(reader["NroCliente_DelCliente"]);
                        }
                        if (!Convert.IsDBNull(reader["EstadoActivoSN"]))
                        {
                            // EstadoActivoSN is copied as raw text. Nothing here interprets or
                            // normalizes its value.
                            _agentes.EstadoActivoSN = reader["EstadoActivoSN"].ToString();
                        }
                        // Returning from inside the using blocks still disposes the command and
                        // connection. The reader is closed in finally.
                        return _agentes;
                    }
                    else
                    {
                        // Reached when Read finds no row. The using blocks still dispose the
                        // command and connection, and the finally block closes the empty reader.
                        return null;
                    }
                }
            }
            catch (Exception exc)
            {
                // Every error is logged, shown in a modal dialog and then swallowed, so callers
                // must check for a null result instead of catching an exception.
                MyLog.getLog().Error("Error:" + exc.Message);
                // The dialog caption is the same text the SelectBy overloads use, so a reported
                // error does not by itself identify which lookup failed.
                System.Windows.Forms.MessageBox.Show(exc.Message, "AgentesDA->SelectBy");
                return null;
            }
            finally
            {
                // The reader is declared outside the using blocks so it can be closed on every
                // path, including after an exception.
                if (reader != null)
                    reader.Close();
            }
        }
        /***************************************************************/
        /// <summary>
        /// Borra un Agente
        /// </summary>
        /***************************************************************/
        public static decimal DeleteByGeneradorId(decimal generadorid)
        {
            // Deletes through sp_Agentes_Del and returns the count the procedure places in
            // @Cuantos. AgentesDeleteById deletes through proc_AgentesDelete and returns the
            // driver's row count instead. On any failure the result is -1, so a procedure that
            // itself set @Cuantos to -1 would look the same as an error.
            try
            {
                using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    // The connection is opened before the command is configured. An Open failure
                    // returns -1 without calling the procedure, so no row is removed.
                    conn.Open();

                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "sp_Agentes_Del";
                    cmd.CommandTimeout = 90;

                    // The output parameter is added before the input, so procedure parameters are
                    // matched by name, not by position.
                    SqlParameter param = cmd.Parameters.Add("@Cuantos", SqlDbType.Decimal);
                    // An Output parameter is written by the procedure, and its value can be read
                    // only after ExecuteNonQuery returns. Whatever Value holds beforehand is not
                    // sent.
                    param.Direction = ParameterDirection.Output;

                    // The key's SQL type is inferred from the decimal argument as
                    // SqlDbType.Decimal.
                    cmd.Parameters.AddWithValue("@generadorid", generadorid);

                    // The row count that ExecuteNonQuery returns is discarded. Only @Cuantos is
                    // reported, so the result reflects what the procedure chooses to count, not
                    // what the driver saw.
                    cmd.ExecuteNonQuery();
                    
                    // If the procedure leaves @Cuantos unset, its value is DBNull and
                    // Convert.ToDecimal throws. The catch block then turns that into -1.
                    return Convert.ToDecimal(param.Value);
                }
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                System.Windows.Forms.MessageBox.Show(exc.Message, "AgentesDA->AgentesDeleteById");
                // -1 is returned only after the log entry and the dialog. Any other value is
                // whatever the procedure wrote to @Cuantos.
                return -1;
            }
        }
        /***************************************************************/
        public static string AgentesInsert(
            Agentes agentes, decimal Ins_Upd)
        {
            // Saves an entity through sp_Agentes_Ins_Upd and returns text. On normal completion
            // that text is the procedure's @Control message; on failure it is the exception's full
            // text. This method sends the longer of the two parameter lists used with that
            // procedure; AgentesInsert2 sends a shorter one.
            try
            {
                using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();

                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // AgentesInsert2 calls the same procedure. Both rely on binding by name, so
                    // each can send a different subset of the procedure's parameters.
                    cmd.CommandText = "sp_Agentes_Ins_Upd";
                    cmd.CommandTimeout = 90;

                    // With a declared size of 255, SqlClient returns at most 255 characters of
                    // @Control. A longer message from the procedure comes back cut at that length.
                    SqlParameter param = cmd.Parameters.Add("@Control", SqlDbType.VarChar, 255);
                    param.Direction = ParameterDirection.Output;

                    // The key comes back through an output parameter with a declared size of 18.
                    // The procedure decides it, so the caller does not need to set Generadorid
                    // before calling.
                    SqlParameter param_gen = cmd.Parameters.Add("@generadorid", SqlDbType.Decimal, 18);
                    param_gen.Direction = ParameterDirection.Output;

                    // Ins_Upd is passed to the procedure unchanged. Which values mean insert and
                    // which mean update is decided inside sp_Agentes_Ins_Upd.
                    cmd.Parameters.AddWithValue("@Ins_Upd", Ins_Upd);
                    // Audit fields are passed exactly as the entity holds them, and no user or
                    // time is filled in here. AgentesInsert2, by contrast, supplies the
                    // modification time itself.
                    cmd.Parameters.AddWithValue("@CreadoPor", agentes.Creadopor);
                    // If Creadoel is a non-nullable DateTime still at its default of year 1,
                    // SqlClient infers SqlDbType.DateTime and rejects the value as below that
                    // type's 1753 minimum. The save then fails with exception text before the
                    // procedure runs.
                    cmd.Parameters.AddWithValue("@Creadoel", agentes.Creadoel);
                    cmd.Parameters.AddWithValue("@ModificadoPor", agentes.Modificadopor);
                    cmd.Parameters.AddWithValue("@ModificadoEl", agentes.Modificadoel);
                    // A null string becomes DBNull because AddWithValue given a null reference
                    // leaves the parameter without a value, and SQL Server then reports it as not
                    // supplied.
                    if (agentes.Tipo == null)
                        cmd.Parameters.AddWithValue("@Tipo", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@Tipo", agentes.Tipo);
                    
                    // Numeric fields go straight to AddWithValue with no DBNull mapping. A value
                    // the caller never set is sent as whatever default the entity holds.
                    cmd.Parameters.AddWithValue("@Codigo", agentes.Codigo);
                    
                    if (agentes.Nombre == null)
                        cmd.Parameters.AddWithValue("@Nombre", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@Nombre", agentes.Nombre);
                    
                    if (agentes.Direccion == null)
                        cmd.Parameters.AddWithValue("@Direccion", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@Direccion", agentes.Direccion);
                    
                    if (agentes.Ciudad == null)
                        cmd.Parameters.AddWithValue("@Ciudad", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@Ciudad", agentes.Ciudad);
                    
                    cmd.Parameters.AddWithValue("@Id_Provincia", agentes.Id_Provincia);
                    
                    if (agentes.Codigo_Postal == null)
                        cmd.Parameters.AddWithValue("@Codigo_Postal", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@Codigo_Postal", agentes.Codigo_Postal);
                    
                    cmd.Parameters.AddWithValue("@Id_Pais", agentes.Id_Pais);
                    
                    if (agentes.Telefonos == null)
                        cmd.Parameters.AddWithValue("@Telefonos", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@Telefonos", agentes.Telefonos);

                    if (agentes.Faxes == null)
                        cmd.Parameters.AddWithValue("@Faxes", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@Faxes", agentes.Faxes);
                    
                    if (agentes.Celulares == null)
                        cmd.Parameters.AddWithValue("@Celulares", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@Celulares", agentes.Celulares);
                    
                    if (agentes.Mails == null)
                        cmd.Parameters.AddWithValue("@Mails", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@Mails", agentes.Mails);
                    
                    if (agentes.WebPage == null) 
                        cmd.Parameters.AddWithValue("@WebPage", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@WebPage", agentes.WebPage);
                    
                    if (agentes.Otros_Datos == null)
                        cmd.Parameters.AddWithValue("@Otros_Datos", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@Otros_Datos", agentes.Otros_Datos);
                    
                    cmd.Parameters.AddWithValue("@Id_Documento", agentes.Id_Documento);
                    
                    if (agentes.Documento_Numero == null)
                        cmd.Parameters.AddWithValue("@Documento_Numero", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@Documento_Numero", agentes.Documento_Numero);
                    
                    // Id_Cond_Vta is not among the values this method sends, although the loaders
                    // read it and AgentesUpDate sends it. Changing it on the entity has no effect
                    // through this path.
                    cmd.Parameters.AddWithValue("@Id_CondIVA", agentes.Id_CondIVA);
                    cmd.Parameters.AddWithValue("@Id_Cond_Comercial", agentes.Id_Cond_Comercial);

                    if (agentes.Cod_Centro_TE_SRA == null)
                        cmd.Parameters.AddWithValue("@Cod_Centro_TE_SRA", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@Cod_Centro_TE_SRA", agentes.Cod_Centro_TE_SRA);

                    if (agentes.Cod_IETS == null)
                        cmd.Parameters.AddWithValue("@Cod_IETS", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@Cod_IETS", agentes.Cod_IETS);

                    if (agentes.Cod_Centro_TE_SENASA == null)
                        cmd.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", agentes.Cod_Centro_TE_SENASA);

                    if (agentes.Cod_Banco_Semen_SRA == null)
                        cmd.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", agentes.Cod_Banco_Semen_SRA);

                    if (agentes.Cod_Banco_Semen_SENASA == null)
                        cmd.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", agentes.Cod_Banco_Semen_SENASA);

                    if (agentes.Cod_Centro_IA == null)
                        cmd.Parameters.AddWithValue("@Cod_Centro_IA", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@Cod_Centro_IA", agentes.Cod_Centro_IA);

                    if (agentes.Cod_CABIA == null)
                        cmd.Parameters.AddWithValue("@Cod_CABIA", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@Cod_CABIA", agentes.Cod_CABIA);

                    if (agentes.IB_Situacion == null)
                        cmd.Parameters.AddWithValue("@IB_Situacion", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@IB_Situacion", agentes.IB_Situacion);

                    if (agentes.Jurisdiccion == null)
                        cmd.Parameters.AddWithValue("@Jurisdiccion", DBNull.Value);
                    else
                        cmd.Parameters.AddWithValue("@Jurisdiccion", agentes.Jurisdiccion);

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
                    // This is the last value sent. The client-number fields and EstadoActivoSN,
                    // which SelectAll and AgentesSelectById read back, are not passed to the
                    // procedure by this method.
                    cmd.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", agentes.Id_Moneda_Precio_Minimo);                    
                    
                    // The row count is not used. Success is judged only by the two output
                    // parameters read next.
                    cmd.ExecuteNonQuery();
                    // The key chosen by the procedure is written back into the caller's object, so
                    // after an insert the same instance can be used for later updates or deletes
                    // by key.
                    agentes.Generadorid = Convert.ToDecimal(param_gen.Value);

                    string msg_out = Convert.ToString(param.Value);
                    // An empty @Control means the procedure accepted the row. Any other text is a
                    // message from the procedure and is handed back to the caller as-is, without a
                    // dialog.
                    if (msg_out!="")
                    {
                        // A procedure message is written to the error log even though no exception
                        // occurred. The log therefore mixes these messages with real exceptions.
                        MyLog.getLog().Error(msg_out);
                        return msg_out;//En caso que devuelva algun msg.
                    }
                    else
                    {
                        return msg_out;//Graba correctamente
                    }
                }
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                System.Windows.Forms.MessageBox.Show(exc.Message, "AgentesDA->AgentesInsert");
                // An exception returns its full text, not an empty string. Callers that test for
                // an empty result therefore treat exceptions as failures, the same as procedure
                // messages.
                return exc.ToString();//Error en la ejecucion.
            }
        }
        /***************************************************************/
        public static string AgentesInsert2(
            Agentes agentes
            ,decimal Ins_Upd
            )
        {
            // Saves through sp_Agentes_Ins_Upd like the overload above, but sends only the fields
            // up to Documento_Numero. Id_CondIVA and every later field are not passed, so the
            // procedure only sees the defaults it declares for them. If it declares no default for
            // one of them, the call fails and the exception text is returned.
            try
            {
                using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();

                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "sp_Agentes_Ins_Upd";
                    cmd.CommandTimeout = 90;

                    SqlParameter param = cmd.Parameters.Add("@Control", SqlDbType.VarChar, 255);
                    param.Direction = ParameterDirection.Output;
                    // The output parameter starts as an empty string, so if the procedure never
                    // assigns @Control, the check after execution reads it as success.
                    param.Value = "";

                    // Unlike the first overload, no size is given for the decimal output key, so
                    // its precision and scale are left at the provider's default.
                    SqlParameter param_gen = cmd.Parameters.Add("@Generadorid", SqlDbType.Decimal);
                    param_gen.Direction = ParameterDirection.Output;

                    // Ins_Upd is forwarded unchanged, as in the other overload.
                    cmd.Parameters.AddWithValue("@Ins_Upd", Ins_Upd);
                    // Creation audit values and the modifying user come from the entity; only the
                    // modification time below is generated here.
                    cmd.Parameters.AddWithValue("@CreadoPor", agentes.Creadopor);
                    cmd.Parameters.AddWithValue("@Creadoel", agentes.Creadoel);
                    cmd.Parameters.AddWithValue("@ModificadoPor", agentes.Modificadopor);
                    // The modification time comes from the client clock at the moment of the call,
                    // not from the object. Any Modificadoel set on the entity is ignored here.
                    cmd.Parameters.AddWithValue("@ModificadoEl", DateTime.Now);
                    // Every row saved through this overload is stored with this fixed Tipo,
                    // whatever the entity holds.
                    cmd.Parameters.AddWithValue("@Tipo", "P. Juridica");
                    cmd.Parameters.AddWithValue("@Codigo", agentes.Codigo);
                    // As in the other insert path, null strings are sent as DBNull.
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
                    cmd.Parameters.AddWithValue("@Documento_Numero", (object)agentes.Documento_Numero ?? DBNull.Value);
                    
                    cmd.ExecuteNonQuery();

                    string msg_out = Convert.ToString(param.Value);
                    // Same result rule as the first overload: a message from the procedure is
                    // logged and returned to the caller.
                    if (msg_out != "")
                    {
                        MyLog.getLog().Error(msg_out);
                        return msg_out;//En caso que devuelva algun msg.
                    }
                    else
                        return msg_out;//Graba correctamente
                }
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                // The caption is the one used by all three AgentesInsert methods, so a dialog or
                // log line from here cannot be told apart from one raised by the other two.
                System.Windows.Forms.MessageBox.Show(exc.Message, "AgentesDA->AgentesInsert");
                // exc.ToString() includes the exception type, message and stack trace. Callers
                // therefore receive much more text than the one-line message shown in the dialog.
                return exc.ToString();//Error en la ejecucion.
            }
        }

        /*************************************************************/
        /// <summary>
        /// Llama a un SP especial para un buscar un Agente por Rol
        /// </summary>
        /*************************************************************/
        public static List<Agentes> SelectBy(
            decimal idRol
            )
        {
            // Loads the agents that BO_AgentesLoadByIdRol returns for one role id. SelectBy(ICRUD)
            // routes here with the form's id. Unlike SelectAll, this mapping reads blank Cod_CABIA
            // values as null.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();

                    // The list is created before execution, so a query with no rows gives an empty
                    // list rather than null.
                    List<Agentes> lista = new List<Agentes>();

                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The procedure takes a single @Id_Rol argument. Its result set must still
                    // carry every column name read below, or the indexer throws and the method
                    // returns null.
                    cmd.CommandText = "BO_AgentesLoadByIdRol";
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@Id_Rol", idRol);

                    reader = cmd.ExecuteReader();
                    // Each Read advances one row, and every row becomes a new entity appended in
                    // the order the procedure returns it. No sorting or de-duplication is done
                    // here.
                    while (reader.Read())
                    {
                        // The local variable has the same name as the Agentes class. C# resolves
                        // the declared type and the new expression to the class, and member
                        // accesses such as Agentes.Generadorid to this local instance.
                        Agentes Agentes = new Agentes();

                        if (!Convert.IsDBNull(reader["Generadorid"]))
                        {
                            Agentes.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
                        }
                        if (!Convert.IsDBNull(reader["Creadopor"]))
                        {
                            Agentes.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
                        }
                        if (!Convert.IsDBNull(reader["Creadoel"]))
                        {
                            Agentes.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
                        }
                        if (!Convert.IsDBNull(reader["Modificadopor"]))
                        {
                            Agentes.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
                        }
                        if (!Convert.IsDBNull(reader["Modificadoel"]))
                        {
                            Agentes.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
                        }
                        if (!Convert.IsDBNull(reader["Codigo"]))
                        {
                            Agentes.Codigo = Convert.ToDecimal(reader["Codigo"]);
                        }
                        if (!Convert.IsDBNull(reader["Nombre"]))
                        {
                            Agentes.Nombre = reader["Nombre"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Tipo"]))
                        {
                            Agentes.Tipo = reader["Tipo"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Direccion"]))
                        {
                            Agentes.Direccion = reader["Direccion"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Ciudad"]))
                        {
                            Agentes.Ciudad = reader["Ciudad"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_Provincia"]))
                        {
                            Agentes.Id_Provincia = Convert.ToDecimal(reader["Id_Provincia"]);
                        }
                        if (!Convert.IsDBNull(reader["Codigo_Postal"]))
                        {
                            Agentes.Codigo_Postal = reader["Codigo_Postal"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_Pais"]))
                        {
                            Agentes.Id_Pais = Convert.ToDecimal(reader["Id_Pais"]);
                        }
                        if (!Convert.IsDBNull(reader["Telefonos"]))
                        {
                            Agentes.Telefonos = reader["Telefonos"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Faxes"]))
                        {
                            Agentes.Faxes = reader["Faxes"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Celulares"]))
                        {
                            Agentes.Celulares = reader["Celulares"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Mails"]))
                        {
                            Agentes.Mails = reader["Mails"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["WebPage"]))
                        {
                            Agentes.WebPage = reader["WebPage"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Otros_Datos"]))
                        {
                            Agentes.Otros_Datos = reader["Otros_Datos"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_Documento"]))
                        {
                            Agentes.Id_Documento = Convert.ToDecimal(reader["Id_Documento"]);
                        }
                        if (!Convert.IsDBNull(reader["Documento_Numero"]))
                        {
                            Agentes.Documento_Numero = reader["Documento_Numero"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_CondIVA"]))
                        {
                            Agentes.Id_CondIVA = Convert.ToDecimal(reader["Id_CondIVA"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Cond_Vta"]))
                        {
                            Agentes.Id_Cond_Vta = Convert.ToDecimal(reader["Id_Cond_Vta"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Cond_Comercial"]))
                        {
                            Agentes.Id_Cond_Comercial = Convert.ToDecimal(reader["Id_Cond_Comercial"]);
                        }
                        if (!Convert.IsDBNull(reader["Cod_Centro_TE_SRA"]))
                        {
                            Agentes.Cod_Centro_TE_SRA = reader["Cod_Centro_TE_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_IETS"]))
                        {
                            Agentes.Cod_IETS = reader["Cod_IETS"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_Centro_TE_SENASA"]))
                        {
                            // An empty code is read back as null rather than as an empty string.
                            if (reader["Cod_Centro_TE_SENASA"].ToString() == "")
                                Agentes.Cod_Centro_TE_SENASA = null;
                            else
                                Agentes.Cod_Centro_TE_SENASA = reader["Cod_Centro_TE_SENASA"].ToString();
                        }
                        if (reader["Cod_Centro_TE_SENASA"].ToString() == "")
                            Agentes.Cod_Centro_TE_SENASA = null;
                        else
                            Agentes.Cod_Centro_TE_SENASA = reader["Cod_Centro_TE_SENASA"].ToString();
                        if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SRA"]))
                        {
                            Agentes.Cod_Banco_Semen_SRA = reader["Cod_Banco_Semen_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SENASA"]))
                        {
                            Agentes.Cod_Banco_Semen_SENASA = reader["Cod_Banco_Semen_SENASA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_Centro_IA"]))
                        {
                            Agentes.Cod_Centro_IA = reader["Cod_Centro_IA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_CABIA"]))
                        {
                            // An empty or whitespace-only code is stored as null, so later null
                            // checks on Cod_CABIA also cover blank values from the database.
                            if (reader["Cod_CABIA"].ToString().Trim() == "")
                                Agentes.Cod_CABIA = null;
                            else
                                Agentes.Cod_CABIA = reader["Cod_CABIA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["IB_Situacion"]))
                        {
                            Agentes.IB_Situacion = reader["IB_Situacion"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Jurisdiccion"]))
                        {
                            Agentes.Jurisdiccion = reader["Jurisdiccion"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["InsRg830"]))
                        {
                            Agentes.InsRg830 = Convert.ToDecimal(reader["InsRg830"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Regimen_IG"]))
                        {
                            Agentes.Id_Regimen_IG = Convert.ToDecimal(reader["Id_Regimen_IG"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Servicio_Fijo"]))
                        {
                            Agentes.Id_Servicio_Fijo = Convert.ToDecimal(reader["Id_Servicio_Fijo"]);
                        }
                        if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo"]))
                        {
                            Agentes.Precio_Servicio_Fijo = Convert.ToDecimal(reader["Precio_Servicio_Fijo"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Servicio_Calculado"]))
                        {
                            Agentes.Id_Servicio_Calculado = Convert.ToDecimal(reader["Id_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(reader["Porcentaje_Servicio_Calculado"]))
                        {
                            Agentes.Porcentaje_Servicio_Calculado = Convert.ToDecimal(reader["Porcentaje_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(reader["Tipo_Calculo_Servicio_Calculado"]))
                        {
                            Agentes.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(reader["Tipo_Calculo_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(reader["Modo_Rendicion_Terceros"]))
                        {
                            Agentes.Modo_Rendicion_Terceros = Convert.ToDecimal(reader["Modo_Rendicion_Terceros"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Servicio_Fijo_B"]))
                        {
                            Agentes.Id_Servicio_Fijo_B = Convert.ToDecimal(reader["Id_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo_B"]))
                        {
                            Agentes.Precio_Servicio_Fijo_B = Convert.ToDecimal(reader["Precio_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Moneda_Precio_Minimo"]))
                        {
                            Agentes.Id_Moneda_Precio_Minimo = Convert.ToDecimal(reader["Id_Moneda_Precio_Minimo"]);
                        }

                        // This result set does not map Id_Cliente_Privenex, Id_CLiente_Externo,
                        // NroCliente_DelCliente or EstadoActivoSN, so those fields keep their
                        // defaults on entities from this query.
                        lista.Add(Agentes);
                    }
                    // The list is returned from inside the using blocks. The connection is
                    // disposed first, and the reader is closed afterwards by finally.
                    return lista;
                }
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                System.Windows.Forms.MessageBox.Show(exc.Message, "AgentesDA->SelectBy");
                // Null here, as opposed to an empty list when there are no rows, is the only sign
                // of failure the caller gets. Iterating the result without a null check throws
                // after any error.
                return null;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        /***************************************************************/
        public static int AgentesInsert(Agentes agentes)
        {
            // Inserts through proc_AgentesInsert, sending the entity's own Generadorid as an
            // input. The caller supplies the key, and nothing is written back to the entity. The
            // result is the procedure's RETURN status; positive codes and exceptions are both
            // turned into -1.
            try
            {
                using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();

                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_AgentesInsert";
                    cmd.CommandTimeout = 90;

                    // Null string properties are sent as DBNull.
                    cmd.Parameters.AddWithValue("@Generadorid", agentes.Generadorid);
                    cmd.Parameters.AddWithValue("@Creadopor", agentes.Creadopor);
                    cmd.Parameters.AddWithValue("@Creadoel", agentes.Creadoel);
                    cmd.Parameters.AddWithValue("@Modificadopor", agentes.Modificadopor);
                    cmd.Parameters.AddWithValue("@Modificadoel", agentes.Modificadoel);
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
                    cmd.Parameters.AddWithValue("@WebPage", (object)agentes.WebPage ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Otros_Datos", (object)agentes.Otros_Datos ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_Documento", agentes.Id_Documento);
                    cmd.Parameters.AddWithValue("@Documento_Numero", (object)agentes.Documento_Numero ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Id_CondIVA", agentes.Id_CondIVA);
                    // Id_Cond_Vta is sent on this path, whereas the two methods that call
                    // sp_Agentes_Ins_Upd do not send it.
                    cmd.Parameters.AddWithValue("@Id_Cond_Vta", agentes.Id_Cond_Vta);
                    cmd.Parameters.AddWithValue("@Id_Cond_Comercial", agentes.Id_Cond_Comercial);
                    cmd.Parameters.AddWithValue("@Cod_Centro_TE_SRA", (object)agentes.Cod_Centro_TE_SRA ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_IETS", (object)agentes.Cod_IETS ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Centro_TE_SENASA", (object)agentes.Cod_Centro_TE_SENASA ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Banco_Semen_SRA", (object)agentes.Cod_Banco_Semen_SRA ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Banco_Semen_SENASA", (object)agentes.Cod_Banco_Semen_SENASA ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Cod_Centro_IA", (object)agentes.Cod_Centro_IA ?? DBNull.Value);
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
                    // This is the last field sent. As in the other save paths, the client-number
                    // fields and EstadoActivoSN are not passed to the insert.
                    cmd.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", agentes.Id_Moneda_Precio_Minimo);
                    
                    // A ReturnValue parameter picks up the procedure's RETURN status. Its position
                    // in the collection does not matter.
                    SqlParameter param = cmd.Parameters.Add("@Return", SqlDbType.Int);
                    param.Direction = ParameterDirection.ReturnValue;                
                    
                    cmd.ExecuteNonQuery();
                 
                    // A positive return value from the procedure is collapsed to -1, so callers
                    // only see zero or below. The procedure's own code is not kept beyond this
                    // check.
                    if (Convert.ToInt32(param.Value) > 0)
                    {
                        MyLog.getLog().Error("Error");
                        return -1;
                    }
                    else
                    {
                        // Worked values: a procedure that ends without a RETURN statement reports
                        // 0, so 0 comes back. RETURN -2 gives -2. RETURN 3 has already been turned
                        // into -1 above. Zero and negative codes therefore reach the caller
                        // unchanged.
                        return Convert.ToInt32(param.Value);
                    }
                }
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                System.Windows.Forms.MessageBox.Show(exc.Message, "AgentesDA->AgentesInsert");
                // A -1 from here has also shown a dialog. The -1 from a positive return code was
                // only logged, with the bare text Error.
                return -1;
            }
        }

        /***************************************************************/
        public static int AgentesUpDate(Agentes agentes)
        {
            // Sends every writable field, including Generadorid and Id_Cond_Vta, to
            // proc_AgentesUpdate and returns ExecuteNonQuery's row count. No field is stamped
            // here, so Modificadopor and Modificadoel reach the procedure exactly as the caller
            // left them on the entity.
            try
            {
                using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();

                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_AgentesUpdate";
                    cmd.CommandTimeout = 90;

                    cmd.Parameters.AddWithValue("@Generadorid", agentes.Generadorid);
                    cmd.Parameters.AddWithValue("@Creadopor", agentes.Creadopor);
                    cmd.Parameters.AddWithValue("@Creadoel", agentes.Creadoel);
                    cmd.Parameters.AddWithValue("@Modificadopor", agentes.Modificadopor);
                    cmd.Parameters.AddWithValue("@Modificadoel", agentes.Modificadoel);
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
                    cmd.Parameters.AddWithValue("@Id_Moneda_Precio_Minimo", agentes.Id_Moneda_Precio_Minimo);
                
                    // ExecuteNonQuery returns the total rows affected by the procedure's
                    // statements, including rows counted by triggers. It returns -1 when none are
                    // reported, for example under SET NOCOUNT ON. That -1 matches the failure
                    // value below, so only the dialog and the log tell the two apart; 0 is a
                    // successful call in which no counted statement touched a row.
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                System.Windows.Forms.MessageBox.Show(exc.Message, "AgentesDA->AgentesUpDate");
                return -1;
            }
        }

        /***************************************************************/
        public static List<Agentes> SelectBy(ICRUD form)
        {
            // A null form selects every agent through SelectAll. Otherwise, with the overloads
            // shown, the value from getID is passed as @Id_Rol to BO_AgentesLoadByIdRol, not used
            // as an agent key. getID runs outside any try block, so an exception from it reaches
            // the caller without a dialog.
            if (form == null)
                return SelectAll();
            else
                return SelectBy(form.getID());
        }

        /***************************************************************/

        public static List<Agentes> SelectBy(
            int id1,
            int id2
            )
        {
            return null;
        }
        /***************************************************************/

        /***************************************************************/
        public static List<Agentes> SelectBy(
            decimal generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, decimal codigo, string nombre, string tipo, string direccion, string ciudad, decimal id_provincia, string codigo_postal, decimal id_pais, string telefonos, string faxes, string celulares, string mails, string webpage, string otros_datos, decimal id_documento, string documento_numero, decimal id_condiva, decimal id_cond_vta, decimal id_cond_comercial, string cod_centro_te_sra, string cod_iets, string cod_centro_te_senasa, string cod_banco_semen_sra, string cod_banco_semen_senasa, string cod_centro_ia, string cod_cabia, string ib_situacion, string jurisdiccion, decimal insrg830, decimal id_regimen_ig, decimal id_servicio_fijo, decimal precio_servicio_fijo, decimal id_servicio_calculado, decimal porcentaje_servicio_calculado, decimal tipo_calculo_servicio_calculado, decimal modo_rendicion_terceros, decimal id_servicio_fijo_b, decimal precio_servicio_fijo_b, decimal id_moneda_precio_minimo, decimal id_cliente_privenex, decimal id_cliente_externo, decimal nrocliente_delcliente, string estadoactivosn
            )
        {
            // Queries proc_AgentesLoadDynamically with a value for every column and maps every
            // returned row, including the client and status fields. It is the list form of the
            // procedure that SelectByCuit calls with a single real value.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();

                    List<Agentes> lista_obj = new List<Agentes>();

                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_AgentesLoadDynamically";
                    cmd.CommandTimeout = 90;

                    // Numeric and date arguments are value types, so they are always sent as real
                    // values and never as DBNull. A caller cannot switch off a numeric or date
                    // filter here the way SelectByCuit does. Passing 0 sends 0, and the procedure
                    // decides how to treat it.
                    cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                    cmd.Parameters.AddWithValue("@Creadopor", creadopor);
                    // creadoel and modificadoel are bound as SqlDbType.DateTime. Passing
                    // default(DateTime), which is year 1, falls below that type's 1753 minimum, so
                    // SqlClient throws before the procedure runs and the method returns null after
                    // the dialog.
                    cmd.Parameters.AddWithValue("@Creadoel", creadoel);
                    cmd.Parameters.AddWithValue("@Modificadopor", modificadopor);
                    cmd.Parameters.AddWithValue("@Modificadoel", modificadoel);
                    cmd.Parameters.AddWithValue("@Codigo", codigo);
                    // A null string argument is passed as DBNull.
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
                    cmd.Parameters.AddWithValue("@Id_Cliente_Privenex", id_cliente_privenex);
                    cmd.Parameters.AddWithValue("@Id_CLiente_Externo", id_cliente_externo);
                    cmd.Parameters.AddWithValue("@NroCliente_DelCliente", nrocliente_delcliente);
                    // EstadoActivoSN is the only argument after the numeric client fields that can
                    // be left out, by passing null, which is sent as DBNull.
                    cmd.Parameters.AddWithValue("@EstadoActivoSN", (object)estadoactivosn ?? DBNull.Value);

                    reader = cmd.ExecuteReader();

                    // Every returned row becomes one entity. An empty result gives an empty list,
                    // and an exception gives null.
                    while (reader.Read())
                    {
                        Agentes Agentes = new Agentes();

                        if (!Convert.IsDBNull(reader["Generadorid"]))
                        {
                            Agentes.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
                        }
                        if (!Convert.IsDBNull(reader["Creadopor"]))
                        {
                            Agentes.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
                        }
                        if (!Convert.IsDBNull(reader["Creadoel"]))
                        {
                            Agentes.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
                        }
                        if (!Convert.IsDBNull(reader["Modificadopor"]))
                        {
                            Agentes.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
                        }
                        if (!Convert.IsDBNull(reader["Modificadoel"]))
                        {
                            Agentes.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
                        }
                        if (!Convert.IsDBNull(reader["Codigo"]))
                        {
                            Agentes.Codigo = Convert.ToDecimal(reader["Codigo"]);
                        }
                        if (!Convert.IsDBNull(reader["Nombre"]))
                        {
                            Agentes.Nombre = reader["Nombre"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Tipo"]))
                        {
                            Agentes.Tipo = reader["Tipo"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Direccion"]))
                        {
                            Agentes.Direccion = reader["Direccion"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Ciudad"]))
                        {
                            Agentes.Ciudad = reader["Ciudad"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_Provincia"]))
                        {
                            Agentes.Id_Provincia = Convert.ToDecimal(reader["Id_Provincia"]);
                        }
                        if (!Convert.IsDBNull(reader["Codigo_Postal"]))
                        {
                            Agentes.Codigo_Postal = reader["Codigo_Postal"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_Pais"]))
                        {
                            Agentes.Id_Pais = Convert.ToDecimal(reader["Id_Pais"]);
                        }
                        if (!Convert.IsDBNull(reader["Telefonos"]))
                        {
                            Agentes.Telefonos = reader["Telefonos"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Faxes"]))
                        {
                            Agentes.Faxes = reader["Faxes"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Celulares"]))
                        {
                            Agentes.Celulares = reader["Celulares"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Mails"]))
                        {
                            Agentes.Mails = reader["Mails"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["WebPage"]))
                        {
                            Agentes.WebPage = reader["WebPage"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Otros_Datos"]))
                        {
                            Agentes.Otros_Datos = reader["Otros_Datos"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_Documento"]))
                        {
                            Agentes.Id_Documento = Convert.ToDecimal(reader["Id_Documento"]);
                        }
                        if (!Convert.IsDBNull(reader["Documento_Numero"]))
                        {
                            Agentes.Documento_Numero = reader["Documento_Numero"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_CondIVA"]))
                        {
                            Agentes.Id_CondIVA = Convert.ToDecimal(reader["Id_CondIVA"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Cond_Vta"]))
                        {
                            Agentes.Id_Cond_Vta = Convert.ToDecimal(reader["Id_Cond_Vta"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Cond_Comercial"]))
                        {
                            Agentes.Id_Cond_Comercial = Convert.ToDecimal(reader["Id_Cond_Comercial"]);
                        }
                        if (!Convert.IsDBNull(reader["Cod_Centro_TE_SRA"]))
                        {
                            Agentes.Cod_Centro_TE_SRA = reader["Cod_Centro_TE_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_IETS"]))
                        {
                            Agentes.Cod_IETS = reader["Cod_IETS"].ToString();
                        }
                        // This path applies no blank-to-null rule, so an empty
                        // Cod_Centro_TE_SENASA stays an empty string. SelectAll turns the same
                        // value into null.
                        if (!Convert.IsDBNull(reader["Cod_Centro_TE_SENASA"]))
                        {
                            Agentes.Cod_Centro_TE_SENASA = reader["Cod_Centro_TE_SENASA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SRA"]))
                        {
                            Agentes.Cod_Banco_Semen_SRA = reader["Cod_Banco_Semen_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SENASA"]))
                        {
                            Agentes.Cod_Banco_Semen_SENASA = reader["Cod_Banco_Semen_SENASA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_Centro_IA"]))
                        {
                            Agentes.Cod_Centro_IA = reader["Cod_Centro_IA"].ToString();
                        }
                        // Cod_CABIA is copied untrimmed. Only the role query turns blank values of
                        // it into null.
                        if (!Convert.IsDBNull(reader["Cod_CABIA"]))
                        {
                            Agentes.Cod_CABIA = reader["Cod_CABIA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["IB_Situacion"]))
                        {
                            Agentes.IB_Situacion = reader["IB_Situacion"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Jurisdiccion"]))
                        {
                            Agentes.Jurisdiccion = reader["Jurisdiccion"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["InsRg830"]))
                        {
                            Agentes.InsRg830 = Convert.ToDecimal(reader["InsRg830"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Regimen_IG"]))
                        {
                            Agentes.Id_Regimen_IG = Convert.ToDecimal(reader["Id_Regimen_IG"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Servicio_Fijo"]))
                        {
                            Agentes.Id_Servicio_Fijo = Convert.ToDecimal(reader["Id_Servicio_Fijo"]);
                        }
                        if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo"]))
                        {
                            Agentes.Precio_Servicio_Fijo = Convert.ToDecimal(reader["Precio_Servicio_Fijo"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Servicio_Calculado"]))
                        {
                            Agentes.Id_Servicio_Calculado = Convert.ToDecimal(reader["Id_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(reader["Porcentaje_Servicio_Calculado"]))
                        {
                            Agentes.Porcentaje_Servicio_Calculado = Convert.ToDecimal(reader["Porcentaje_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(reader["Tipo_Calculo_Servicio_Calculado"]))
                        {
                            Agentes.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(reader["Tipo_Calculo_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(reader["Modo_Rendicion_Terceros"]))
                        {
                            Agentes.Modo_Rendicion_Terceros = Convert.ToDecimal(reader["Modo_Rendicion_Terceros"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Servicio_Fijo_B"]))
                        {
                            Agentes.Id_Servicio_Fijo_B = Convert.ToDecimal(reader["Id_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo_B"]))
                        {
                            Agentes.Precio_Servicio_Fijo_B = Convert.ToDecimal(reader["Precio_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Moneda_Precio_Minimo"]))
                        {
                            Agentes.Id_Moneda_Precio_Minimo = Convert.ToDecimal(reader["Id_Moneda_Precio_Minimo"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Cliente_Privenex"]))
                        {
                            Agentes.Id_Cliente_Privenex = Convert.ToDecimal(reader["Id_Cliente_Privenex"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_CLiente_Externo"]))
                        {
                            Agentes.Id_CLiente_Externo = Convert.ToDecimal(reader["Id_CLiente_Externo"]);
                        }
                        if (!Convert.IsDBNull(reader["NroCliente_DelCliente"]))
                        {
                            Agentes.NroCliente_DelCliente = Convert.ToDecimal(reader["NroCliente_DelCliente"]);
                        }
                        if (!Convert.IsDBNull(reader["EstadoActivoSN"]))
                        {
                            Agentes.EstadoActivoSN = reader["EstadoActivoSN"].ToString();
                        }

                        lista_obj.Add(Agentes);
                    }
                    return lista_obj;
                }
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                System.Windows.Forms.MessageBox.Show(exc.Message, "AgentesDA->SelectBy");
                return null;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        /***************************************************************/
        public static List<Agentes> SelectAll()
        {
            // Loads every row that proc_AgentesLoadAll returns; the procedure takes no arguments.
            // SelectBy(ICRUD) falls back to this method when no form is given. All rows are held
            // in memory in one list, so its size grows with the number of rows returned.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();

                    List<Agentes> lista_obj = new List<Agentes>();

                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_AgentesLoadAll";
                    cmd.CommandTimeout = 90;

                    // No parameters are added; the command runs with only its name and timeout.
                    reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        Agentes Agentes = new Agentes();

                        if (!Convert.IsDBNull(reader["Generadorid"]))
                        {
                            Agentes.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
                        }
                        if (!Convert.IsDBNull(reader["Creadopor"]))
                        {
                            Agentes.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
                        }
                        if (!Convert.IsDBNull(reader["Creadoel"]))
                        {
                            Agentes.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
                        }
                        if (!Convert.IsDBNull(reader["Modificadopor"]))
                        {
                            Agentes.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
                        }
                        if (!Convert.IsDBNull(reader["Modificadoel"]))
                        {
                            Agentes.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
                        }
                        if (!Convert.IsDBNull(reader["Codigo"]))
                        {
                            Agentes.Codigo = Convert.ToDecimal(reader["Codigo"]);
                        }
                        if (!Convert.IsDBNull(reader["Nombre"]))
                        {
                            Agentes.Nombre = reader["Nombre"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Tipo"]))
                        {
                            Agentes.Tipo = reader["Tipo"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Direccion"]))
                        {
                            Agentes.Direccion = reader["Direccion"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Ciudad"]))
                        {
                            Agentes.Ciudad = reader["Ciudad"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_Provincia"]))
                        {
                            Agentes.Id_Provincia = Convert.ToDecimal(reader["Id_Provincia"]);
                        }
                        if (!Convert.IsDBNull(reader["Codigo_Postal"]))
                        {
                            Agentes.Codigo_Postal = reader["Codigo_Postal"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_Pais"]))
                        {
                            Agentes.Id_Pais = Convert.ToDecimal(reader["Id_Pais"]);
                        }
                        if (!Convert.IsDBNull(reader["Telefonos"]))
                        {
                            Agentes.Telefonos = reader["Telefonos"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Faxes"]))
                        {
                            Agentes.Faxes = reader["Faxes"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Celulares"]))
                        {
                            Agentes.Celulares = reader["Celulares"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Mails"]))
                        {
                            Agentes.Mails = reader["Mails"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["WebPage"]))
                        {
                            Agentes.WebPage = reader["WebPage"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Otros_Datos"]))
                        {
                            Agentes.Otros_Datos = reader["Otros_Datos"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_Documento"]))
                        {
                            Agentes.Id_Documento = Convert.ToDecimal(reader["Id_Documento"]);
                        }
                        if (!Convert.IsDBNull(reader["Documento_Numero"]))
                        {
                            Agentes.Documento_Numero = reader["Documento_Numero"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_CondIVA"]))
                        {
                            Agentes.Id_CondIVA = Convert.ToDecimal(reader["Id_CondIVA"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Cond_Vta"]))
                        {
                            Agentes.Id_Cond_Vta = Convert.ToDecimal(reader["Id_Cond_Vta"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Cond_Comercial"]))
                        {
                            Agentes.Id_Cond_Comercial = Convert.ToDecimal(reader["Id_Cond_Comercial"]);
                        }
                        if (!Convert.IsDBNull(reader["Cod_Centro_TE_SRA"]))
                        {
                            Agentes.Cod_Centro_TE_SRA = reader["Cod_Centro_TE_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_IETS"]))
                        {
                            Agentes.Cod_IETS = reader["Cod_IETS"].ToString();
                        }
                        // Blank codes in this column are read back as null rather than as an empty
                        // string.
                        if (!Convert.IsDBNull(reader["Cod_Centro_TE_SENASA"]))
                        {
                            if (reader["Cod_Centro_TE_SENASA"].ToString() == "")
                                Agentes.Cod_Centro_TE_SENASA = null;
                            else
                                Agentes.Cod_Centro_TE_SENASA = reader["Cod_Centro_TE_SENASA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SRA"]))
                        {
                            Agentes.Cod_Banco_Semen_SRA = reader["Cod_Banco_Semen_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SENASA"]))
                        {
                            Agentes.Cod_Banco_Semen_SENASA = reader["Cod_Banco_Semen_SENASA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_Centro_IA"]))
                        {
                            Agentes.Cod_Centro_IA = reader["Cod_Centro_IA"].ToString();
                        }
                        // Unlike the role query, Cod_CABIA is copied as-is here, including
                        // whitespace-only values.
                        if (!Convert.IsDBNull(reader["Cod_CABIA"]))
                        {
                            Agentes.Cod_CABIA = reader["Cod_CABIA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["IB_Situacion"]))
                        {
                            Agentes.IB_Situacion = reader["IB_Situacion"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Jurisdiccion"]))
                        {
                            Agentes.Jurisdiccion = reader["Jurisdiccion"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["InsRg830"]))
                        {
                            Agentes.InsRg830 = Convert.ToDecimal(reader["InsRg830"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Regimen_IG"]))
                        {
                            Agentes.Id_Regimen_IG = Convert.ToDecimal(reader["Id_Regimen_IG"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Servicio_Fijo"]))
                        {
                            Agentes.Id_Servicio_Fijo = Convert.ToDecimal(reader["Id_Servicio_Fijo"]);
                        }
                        if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo"]))
                        {
                            Agentes.Precio_Servicio_Fijo = Convert.ToDecimal(reader["Precio_Servicio_Fijo"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Servicio_Calculado"]))
                        {
                            Agentes.Id_Servicio_Calculado = Convert.ToDecimal(reader["Id_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(reader["Porcentaje_Servicio_Calculado"]))
                        {
                            Agentes.Porcentaje_Servicio_Calculado = Convert.ToDecimal(reader["Porcentaje_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(reader["Tipo_Calculo_Servicio_Calculado"]))
                        {
                            Agentes.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(reader["Tipo_Calculo_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(reader["Modo_Rendicion_Terceros"]))
                        {
                            Agentes.Modo_Rendicion_Terceros = Convert.ToDecimal(reader["Modo_Rendicion_Terceros"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Servicio_Fijo_B"]))
                        {
                            Agentes.Id_Servicio_Fijo_B = Convert.ToDecimal(reader["Id_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo_B"]))
                        {
                            Agentes.Precio_Servicio_Fijo_B = Convert.ToDecimal(reader["Precio_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Moneda_Precio_Minimo"]))
                        {
                            Agentes.Id_Moneda_Precio_Minimo = Convert.ToDecimal(reader["Id_Moneda_Precio_Minimo"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Cliente_Privenex"]))
                        {
                            Agentes.Id_Cliente_Privenex = Convert.ToDecimal(reader["Id_Cliente_Privenex"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_CLiente_Externo"]))
                        {
                            Agentes.Id_CLiente_Externo = Convert.ToDecimal(reader["Id_CLiente_Externo"]);
                        }
                        if (!Convert.IsDBNull(reader["NroCliente_DelCliente"]))
                        {
                            Agentes.NroCliente_DelCliente = Convert.ToDecimal(reader["NroCliente_DelCliente"]);
                        }
                        if (!Convert.IsDBNull(reader["EstadoActivoSN"]))
                        {
                            Agentes.EstadoActivoSN = reader["EstadoActivoSN"].ToString();
                        }

                        // Entities are appended in the order the procedure returns rows; no
                        // ordering is applied here.
                        lista_obj.Add(Agentes);
                    }
                    // An empty list means the procedure returned no rows. Null, from the catch
                    // below, means the load failed.
                    return lista_obj;
                }
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                System.Windows.Forms.MessageBox.Show(exc.Message, "AgentesDA->SelectAll");
                return null;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        /***************************************************************/
        public static int AgentesDeleteById(decimal generadorid)
        {
            // Deletes through proc_AgentesDelete and returns ExecuteNonQuery's count.
            // DeleteByGeneradorId does the same job through sp_Agentes_Del and reports the
            // procedure's own count instead.
            try
            {
                using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();

                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_AgentesDelete";
                    cmd.CommandTimeout = 90;

                    cmd.Parameters.AddWithValue("@Generadorid", generadorid);

                    // The same count rule as in AgentesUpDate applies. Rows counted by the
                    // procedure's statements and triggers are returned, or -1 when none are
                    // counted, which coincides with the failure value below.
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                System.Windows.Forms.MessageBox.Show(exc.Message, "AgentesDA->AgentesDeleteById");
                return -1;
            }
        }

        /***************************************************************/
        public static Agentes AgentesSelectById(decimal generadorid)
        {
            // Loads one agent by key through proc_AgentesLoadByPrimaryKey, mapping every column
            // including the client and status fields. Null means either no row or a failure, and
            // the dialog is the only difference between the two.
            SqlDataReader reader = null;
            try
            {
                using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();

                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_AgentesLoadByPrimaryKey";
                    // ExistById runs this same procedure, so a change to its parameters or result
                    // set affects both methods.
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@Generadorid", generadorid);

                    reader = cmd.ExecuteReader();
                    // Only the first row is mapped. Any further rows from the procedure are left
                    // unread and discarded when the reader closes.
                    if (reader.Read())
                    {
                        Agentes _agentes = new Agentes();
                        
                        if (!Convert.IsDBNull(reader["Generadorid"]))
                        {
                            _agentes.Generadorid = Convert.ToDecimal(reader["Generadorid"]);
                        }
                        if (!Convert.IsDBNull(reader["Creadopor"]))
                        {
                            _agentes.Creadopor = Convert.ToDecimal(reader["Creadopor"]);
                        }
                        if (!Convert.IsDBNull(reader["Creadoel"]))
                        {
                            _agentes.Creadoel = Convert.ToDateTime(reader["Creadoel"]);
                        }
                        if (!Convert.IsDBNull(reader["Modificadopor"]))
                        {
                            _agentes.Modificadopor = Convert.ToDecimal(reader["Modificadopor"]);
                        }
                        if (!Convert.IsDBNull(reader["Modificadoel"]))
                        {
                            _agentes.Modificadoel = Convert.ToDateTime(reader["Modificadoel"]);
                        }
                        if (!Convert.IsDBNull(reader["Codigo"]))
                        {
                            _agentes.Codigo = Convert.ToDecimal(reader["Codigo"]);
                        }
                        if (!Convert.IsDBNull(reader["Nombre"]))
                        {
                            _agentes.Nombre = reader["Nombre"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Tipo"]))
                        {
                            _agentes.Tipo = reader["Tipo"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Direccion"]))
                        {
                            _agentes.Direccion = reader["Direccion"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Ciudad"]))
                        {
                            _agentes.Ciudad = reader["Ciudad"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_Provincia"]))
                        {
                            _agentes.Id_Provincia = Convert.ToDecimal(reader["Id_Provincia"]);
                        }
                        if (!Convert.IsDBNull(reader["Codigo_Postal"]))
                        {
                            _agentes.Codigo_Postal = reader["Codigo_Postal"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_Pais"]))
                        {
                            _agentes.Id_Pais = Convert.ToDecimal(reader["Id_Pais"]);
                        }
                        if (!Convert.IsDBNull(reader["Telefonos"]))
                        {
                            _agentes.Telefonos = reader["Telefonos"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Faxes"]))
                        {
                            _agentes.Faxes = reader["Faxes"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Celulares"]))
                        {
                            _agentes.Celulares = reader["Celulares"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Mails"]))
                        {
                            _agentes.Mails = reader["Mails"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["WebPage"]))
                        {
                            _agentes.WebPage = reader["WebPage"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Otros_Datos"]))
                        {
                            _agentes.Otros_Datos = reader["Otros_Datos"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_Documento"]))
                        {
                            _agentes.Id_Documento = Convert.ToDecimal(reader["Id_Documento"]);
                        }
                        if (!Convert.IsDBNull(reader["Documento_Numero"]))
                        {
                            _agentes.Documento_Numero = reader["Documento_Numero"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Id_CondIVA"]))
                        {
                            _agentes.Id_CondIVA = Convert.ToDecimal(reader["Id_CondIVA"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Cond_Vta"]))
                        {
                            _agentes.Id_Cond_Vta = Convert.ToDecimal(reader["Id_Cond_Vta"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Cond_Comercial"]))
                        {
                            _agentes.Id_Cond_Comercial = Convert.ToDecimal(reader["Id_Cond_Comercial"]);
                        }
                        if (!Convert.IsDBNull(reader["Cod_Centro_TE_SRA"]))
                        {
                            _agentes.Cod_Centro_TE_SRA = reader["Cod_Centro_TE_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_IETS"]))
                        {
                            _agentes.Cod_IETS = reader["Cod_IETS"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_Centro_TE_SENASA"]))
                        {
                            // This column is copied without the blank-to-null rule that SelectAll
                            // applies. An entity loaded by key can therefore hold an empty
                            // Cod_Centro_TE_SENASA where SelectAll gives null.
                            _agentes.Cod_Centro_TE_SENASA = reader["Cod_Centro_TE_SENASA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SRA"]))
                        {
                            _agentes.Cod_Banco_Semen_SRA = reader["Cod_Banco_Semen_SRA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_Banco_Semen_SENASA"]))
                        {
                            _agentes.Cod_Banco_Semen_SENASA = reader["Cod_Banco_Semen_SENASA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_Centro_IA"]))
                        {
                            _agentes.Cod_Centro_IA = reader["Cod_Centro_IA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Cod_CABIA"]))
                        {
                            _agentes.Cod_CABIA = reader["Cod_CABIA"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["IB_Situacion"]))
                        {
                            _agentes.IB_Situacion = reader["IB_Situacion"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["Jurisdiccion"]))
                        {
                            _agentes.Jurisdiccion = reader["Jurisdiccion"].ToString();
                        }
                        if (!Convert.IsDBNull(reader["InsRg830"]))
                        {
                            _agentes.InsRg830 = Convert.ToDecimal(reader["InsRg830"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Regimen_IG"]))
                        {
                            _agentes.Id_Regimen_IG = Convert.ToDecimal(reader["Id_Regimen_IG"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Servicio_Fijo"]))
                        {
                            _agentes.Id_Servicio_Fijo = Convert.ToDecimal(reader["Id_Servicio_Fijo"]);
                        }
                        if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo"]))
                        {
                            _agentes.Precio_Servicio_Fijo = Convert.ToDecimal(reader["Precio_Servicio_Fijo"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Servicio_Calculado"]))
                        {
                            _agentes.Id_Servicio_Calculado = Convert.ToDecimal(reader["Id_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(reader["Porcentaje_Servicio_Calculado"]))
                        {
                            _agentes.Porcentaje_Servicio_Calculado = Convert.ToDecimal(reader["Porcentaje_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(reader["Tipo_Calculo_Servicio_Calculado"]))
                        {
                            _agentes.Tipo_Calculo_Servicio_Calculado = Convert.ToDecimal(reader["Tipo_Calculo_Servicio_Calculado"]);
                        }
                        if (!Convert.IsDBNull(reader["Modo_Rendicion_Terceros"]))
                        {
                            _agentes.Modo_Rendicion_Terceros = Convert.ToDecimal(reader["Modo_Rendicion_Terceros"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Servicio_Fijo_B"]))
                        {
                            _agentes.Id_Servicio_Fijo_B = Convert.ToDecimal(reader["Id_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(reader["Precio_Servicio_Fijo_B"]))
                        {
                            _agentes.Precio_Servicio_Fijo_B = Convert.ToDecimal(reader["Precio_Servicio_Fijo_B"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Moneda_Precio_Minimo"]))
                        {
                            _agentes.Id_Moneda_Precio_Minimo = Convert.ToDecimal(reader["Id_Moneda_Precio_Minimo"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_Cliente_Privenex"]))
                        {
                            _agentes.Id_Cliente_Privenex = Convert.ToDecimal(reader["Id_Cliente_Privenex"]);
                        }
                        if (!Convert.IsDBNull(reader["Id_CLiente_Externo"]))
                        {
                            _agentes.Id_CLiente_Externo = Convert.ToDecimal(reader["Id_CLiente_Externo"]);
                        }
                        if (!Convert.IsDBNull(reader["NroCliente_DelCliente"]))
                        {
                            _agentes.NroCliente_DelCliente = Convert.ToDecimal(reader["NroCliente_DelCliente"]);
                        }
                        if (!Convert.IsDBNull(reader["EstadoActivoSN"]))
                        {
                            _agentes.EstadoActivoSN = reader["EstadoActivoSN"].ToString();
                        }
                        return _agentes;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                // The caption is shared with ExistById, which calls the same procedure.
                System.Windows.Forms.MessageBox.Show(exc.Message, "AgentesDA->Agentes");
                return null;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        /***************************************************************/
        public static bool ExistById(decimal generadorid)
        {
            // Reports whether proc_AgentesLoadByPrimaryKey returns any row for generadorid. It
            // runs the same query as AgentesSelectById but reads none of the columns.
            SqlDataReader reader = null;

            try
            {
                using (SqlConnection conn = TalsaNia.Dao.Helper.Configuracion.Connection)
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();

                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "proc_AgentesLoadByPrimaryKey";
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("@Generadorid", generadorid);

                    reader = cmd.ExecuteReader();

                    // Only the first row is checked, so a key that matches several rows still
                    // counts as a single existing record.
                    if (reader.Read())
                    {
                        // Returning here disposes the command and connection. The reader, still
                        // positioned on its first row, is closed afterwards by finally.
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                System.Windows.Forms.MessageBox.Show(exc.Message, "AgentesDA->Agentes");
                // The failure path returns the same value as a found row, so a caller cannot tell
                // a failed lookup from an existing key by the result alone.
                return true;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }
    }
}
