/*
 * Reads and writes a declaration header (caratula) and the values tied to it. It uses plain SQL
 * against the caratula, liqcero and version tables, and stored procedures to load, insert and copy
 * a folder. Readers return a default (0 or null) when no row matches, so a missing row and a
 * failure look the same. The insert methods reduce the procedure's return value to 1 or -1. Each
 * update method writes one caratula column matched on interno and ignores the affected-row count,
 * so an interno with no row changes nothing and reports nothing.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Privenex.Zaltano;
using Privenex.Util.Log;
using System.Windows.Forms;

namespace Privenex.Zaltano
{
    /// <summary>
    /// Static data access for the declaration header (caratula) and its related values, keyed by
    /// the internal folder number ("interno"/"carpeta"). Every method opens its own connection from
    /// ConfiguracionZaltano.Connection, and the using blocks close it on exit. Errors are logged and
    /// shown in a message box rather than rethrown, so callers only see a fallback value.
    /// </summary>
    public static class CaratulaDA
    {
        /// <summary>
        /// Returns the schema version as an int, read from the version row whose propiedad is
        /// 'version'. If no such row exists, or on any error, it returns 0, so a 0 result does not
        /// say which case happened. A valor that cannot be converted (text that is not a number, or
        /// DBNull, which Convert.ToInt32 rejects) throws and ends in the catch.
        /// </summary>
        public static int getVersionZaltanoDB()
        {
            SqlDataReader cursor = null;
            int versionZaltanoDB = 0;
            try
            {
                using (SqlConnection conn = ConfiguracionZaltano.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = "select valor from version where propiedad = 'version'";
                        cmd.CommandTimeout = 90;
                        cursor = cmd.ExecuteReader();

                        // Only the first matching row is read; any further rows with the same
                        // propiedad are ignored.
                        if (cursor.Read())
                            versionZaltanoDB = Convert.ToInt32(cursor["valor"]);
                    }
                }
                return versionZaltanoDB;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("CaratulaDA->getTipoDePase:" + ex.Message);
                MessageBox.Show(ex.Message, "CaratulaDA->getTipoDePase");
                return 0;
            }
        }

        /// <summary>
        /// Sets DATOCOMPRADOR on the caratula row whose interno matches. The value is cut to at
        /// most 40 characters, and null is stored as SQL NULL.
        /// </summary>
        public static void updateIdentificador_DatoComprador(string interno, string DATOCOMPRADOR)
        {
            try
            {
                using (SqlConnection conn = ConfiguracionZaltano.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = "UPDATE [dbo].[caratula] SET [DATOCOMPRADOR] = @DATOCOMPRADOR WHERE interno = @interno";
                        cmd.CommandTimeout = 90;

                        // SqlClient does not send a parameter whose Value is a null reference, so
                        // the statement would fail for a missing @DATOCOMPRADOR. DBNull.Value is
                        // sent as SQL NULL instead.
                        if (DATOCOMPRADOR != null)
                        {
                            // Values longer than 40 characters keep only their first 40. A
                            // 52-character string is sent as characters 0–39, and a string of
                            // exactly 40 is sent unchanged.
                            if (DATOCOMPRADOR.Length > 40)
                                cmd.Parameters.AddWithValue("@DATOCOMPRADOR", DATOCOMPRADOR.Substring(0, 40));
                            else
                                cmd.Parameters.AddWithValue("@DATOCOMPRADOR", DATOCOMPRADOR);
                        }
                        else
                            cmd.Parameters.AddWithValue("@DATOCOMPRADOR", DBNull.Value);


                        cmd.Parameters.AddWithValue("@interno", interno);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // The input value is logged before the exception message, so the log shows which
                // DATOCOMPRADOR led to the failure.
                MyLog.getLog().Error("DATOCOMPRADOR:" + DATOCOMPRADOR);
                MyLog.getLog().Error("CaratulaDA->updateIdentificador_Externo:" + ex.Message);
                MessageBox.Show(ex.Message, "CaratulaDA->updateIdentificador_Externo");
            }

        }

        /// <summary>
        /// Sets idvendedor on the caratula row whose interno matches. The value is passed exactly
        /// as given, with no length cut.
        /// </summary>
        public static void updateIdentificador_idvendedor(string interno, string idvendedor)
        {
            try
            {
                using (SqlConnection conn = ConfiguracionZaltano.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = "UPDATE [dbo].[caratula] SET [idvendedor] = @idvendedor WHERE interno = @interno";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@idvendedor", idvendedor);
                        cmd.Parameters.AddWithValue("@interno", interno);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CaratulaDA->updateIdentificador_Externo");
            }

        }

        /// <summary>
        /// Stores VuestraReferencia in identificador_externo for the given interno.
        /// </summary>
        public static void updateIdentificador_Externo(string interno, string VuestraReferencia)
        {
            try
            {
                using (SqlConnection conn = ConfiguracionZaltano.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = "UPDATE [dbo].[caratula] SET [identificador_externo] = @identificador_externo WHERE interno = @interno";
                        cmd.CommandTimeout = 90;
                        // The (object) cast gives both operands of ?? a common type, because
                        // string and DBNull have none. A null reference therefore becomes
                        // DBNull.Value and is written as SQL NULL.
                        cmd.Parameters.AddWithValue("@identificador_externo", (object)VuestraReferencia ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@interno", interno);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CaratulaDA->updateIdentificador_Externo");
            }
        }

        /// <summary>
        /// Returns the decimal valor of the liqcero row with idconcepto '###PASE' for the given
        /// folder. If no such row exists, or on error, it returns 0.
        /// </summary>
        public static Decimal getTipoDePase(string carpeta)
        {
            SqlDataReader cursor = null;
            Decimal tipoDePase = 0;
            try
            {

                using (SqlConnection conn = ConfiguracionZaltano.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = "select valor from liqcero where idconcepto = '###PASE' and interno = @Interno";
                        cmd.CommandTimeout = 90;
                        // The folder number is bound as @Interno, the same key the update methods
                        // call interno.
                        cmd.Parameters.AddWithValue("@Interno", carpeta);
                        cursor = cmd.ExecuteReader();

                        if (cursor.Read())
                        {
                            // Convert.ToDecimal throws on a DBNull valor, so a row with a NULL
                            // value also ends in the catch and yields 0.
                            tipoDePase = Convert.ToDecimal(cursor["valor"]);
                        }
                    }
                }
                return tipoDePase;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("CaratulaDA->getTipoDePase:" + ex.Message);
                MessageBox.Show(ex.Message, "CaratulaDA->getTipoDePase");
                return 0;
            }
        }

        /// <summary>
        /// Taxable base from the ObtenerBaseImponibleZaltano procedure, taken from the first row's
        /// "valor" column. It returns 0 if there is no row or an error occurs.
        /// </summary>
        public static Decimal getCaratulaBaseImponible(string carpeta)
        {
            SqlDataReader cursor = null;
            Decimal baseImponible = 0;
            try
            {
                using (SqlConnection conn = ConfiguracionZaltano.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        // With CommandType.StoredProcedure, CommandText holds only the procedure
                        // name. Parameters are matched by name, so @Interno must match the
                        // procedure's declared parameter.
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "ObtenerBaseImponibleZaltano";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Interno", carpeta);
                        cursor = cmd.ExecuteReader();

                        // Only the first row of the first result set is used.
                        if (cursor.Read())
                        {
                            baseImponible = Convert.ToDecimal(cursor["valor"]);
                        }
                    }
                }
                return baseImponible;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("getCaratulaBaseImponible:" + ex.Message);
                MessageBox.Show(ex.Message, "CaratulaDA->getCaratulaBaseImponible");
                return 0;
            }
        }

        /// <summary>
        /// VAT base from the ObtenerBaseIvaZaltano procedure. The zero-on-missing and zero-on-error
        /// rules match getCaratulaBaseImponible.
        /// </summary>
        public static Decimal getCaratulaBaseIva(string carpeta)
        {
            SqlDataReader cursor = null;
            Decimal caratulaBaseIva = 0;
            try
            {
                using (SqlConnection conn = ConfiguracionZaltano.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "ObtenerBaseIvaZaltano";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Interno", carpeta);
                        cursor = cmd.ExecuteReader();

                        // As in getCaratulaBaseImponible, only the first row is read. A DBNull
                        // valor throws in Convert.ToDecimal and is treated as an error.
                        if (cursor.Read())
                        {
                            caratulaBaseIva = Convert.ToDecimal(cursor["valor"]);
                        }
                    }
                }
                return caratulaBaseIva;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("CaratulaDA->getCaratulaBaseIva:" + ex.Message);
                MessageBox.Show(ex.Message, "CaratulaDA->getCaratulaBaseIva");
                return 0;
            }
        }

        /// <summary>
        /// Loads the declaration header through ObtenerCaratulaZALTANO. It returns null both when no
        /// row exists and when an error occurs, so callers must check for null.
        /// </summary>
        public static Caratula getCaratula(string carpeta)
        {
            SqlDataReader cursor = null;
            Caratula caratula = null;
            try
            {
                using (SqlConnection conn = ConfiguracionZaltano.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "ObtenerCaratulaZALTANO";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@Interno", carpeta);
                        // Logs the procedure name before it runs.
                        MyLog.getLog().Info("System.Data.CommandType.Text :" + cmd.CommandText);
                        // The Connection property is read a second time here only to build the log
                        // text. This object is separate from conn.
                        MyLog.getLog().Info("ConfiguracionZaltano.Connection" + ConfiguracionZaltano.Connection);
                        cursor = cmd.ExecuteReader();

                        // Only the first returned row is mapped. When there is no row, caratula
                        // stays null and the method returns null without an error.
                        if (cursor.Read())
                        {
                            caratula = new Caratula();
                            // Text columns use ToString without a null check. DBNull.ToString()
                            // gives an empty string, so a NULL column becomes "" rather than null.
                            caratula.CuitDespachante = cursor["cuitdespaduana"].ToString();
                            caratula.CuitCliente = cursor["cuitcliente"].ToString();

                            caratula.CSTAIMPEXP = cursor["CSTAIMPEXP"].ToString();
                            // Picks the country by operation type. When CSTAIMPEXP is "E",
                            // OrigenDestino comes from idpaisdestino. For any other value, such as
                            // "I" or an empty string, it comes from DCPaisOrigen.
                            if (caratula.CSTAIMPEXP == "E")
                            {
                                caratula.OrigenDestino = cursor["idpaisdestino"].ToString();                                
                            }
                            else
                            {
                                caratula.OrigenDestino = cursor["DCPaisOrigen"].ToString();
                            }

                            caratula.Via = cursor["via"].ToString();

                            caratula.IdAduana = cursor["idaduana"].ToString();

                            caratula.CodigoCondicionVenta = cursor["idcondiciondeventa"].ToString();

                            // Numeric columns are checked with IsDBNull before conversion, because
                            // Convert.ToDecimal and Convert.ToInt32 throw on DBNull. A NULL column
                            // leaves the property at whatever value a new Caratula holds.
                            if (!Convert.IsDBNull(cursor["fobdivisas"]))
                            {
                                caratula.Costos = Convert.ToDecimal(cursor["fobdivisas"]);
                            }
                            if (!Convert.IsDBNull(cursor["fobdivcambio"]))
                            {
                                caratula.PaseDolarCostos = Convert.ToDecimal(cursor["fobdivcambio"]);
                            }
                            // The currency codes (fobcoddivisas, fletecoddivisas,
                            // segurocoddivisas) are copied as text. Each amount/exchange-rate pair
                            // is read only when its column is not NULL.
                            caratula.IdDivisasCostos = cursor["fobcoddivisas"].ToString();


                            if (!Convert.IsDBNull(cursor["fletedivisas"]))
                            {
                                caratula.Flete = Convert.ToDecimal(cursor["fletedivisas"].ToString());
                            }
                            caratula.IdDivisaFlete = cursor["fletecoddivisas"].ToString();
                            if (!Convert.IsDBNull(cursor["fletedivcambio"]))
                            {
                                caratula.PaseDolarFlete = Convert.ToDecimal(cursor["fletedivcambio"]);
                            }

                            if (!Convert.IsDBNull(cursor["segurodivisas"]))
                            {
                                caratula.Seguro = Convert.ToDecimal(cursor["segurodivisas"]);
                            }
                            caratula.IdDivisasSeguro = cursor["segurocoddivisas"].ToString();
                            if (!Convert.IsDBNull(cursor["segurodivcambio"]))
                            {
                                caratula.PaseDolarSeguro = Convert.ToDecimal(cursor["segurodivcambio"]);
                            }

                            if (!Convert.IsDBNull(cursor["ajusteincluir"]))
                            {
                                caratula.AjusteIncluir = Convert.ToDecimal(cursor["ajusteincluir"]);
                            }
                            if (!Convert.IsDBNull(cursor["ajustededucir"]))
                            {
                                caratula.AjusteDeducir = Convert.ToDecimal(cursor["ajustededucir"]);
                            }

                            // factura2 is mapped to VendedorComprador only when it is not NULL.
                            // Otherwise the property keeps the value a new Caratula holds, unlike
                            // the unconditional ToString columns above.
                            if (!Convert.IsDBNull(cursor["factura2"]))
                            {
                                caratula.VendedorComprador = cursor["factura2"].ToString();
                            }

                            if (!Convert.IsDBNull(cursor["Identificador_Externo"]))
                            {
                                caratula.IdentificadorExterno = cursor["Identificador_Externo"].ToString();
                            }

                            if (!Convert.IsDBNull(cursor["IdEmpresa"]))
                            {
                                caratula.IdEmpresa = Convert.ToInt32(cursor["IdEmpresa"]);
                            }

                            if (!Convert.IsDBNull(cursor["Valoraprorratear"]))
                            {
                                caratula.Valoraprorratear = Convert.ToDecimal(cursor["Valoraprorratear"]);
                            }
                        }
                    }
                }
                return caratula;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CaratulaDA->getCaratula");
                return null;
            }
        }

        /// <summary>
        /// Inserts a full header through SP_CARATULA_INSERT from the fields of caratula. It returns
        /// 1 when the procedure's return value is 0 or negative. It returns -1 when that value is
        /// positive or when any exception is caught.
        /// </summary>
        public static int CaratulaInsertFull(Caratula caratula)
        {
            try
            {
                using (SqlConnection conn = ConfiguracionZaltano.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;

                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "SP_CARATULA_INSERT";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@interno", caratula.NumeroInterno);
                        cmd.Parameters.AddWithValue("@subreg", caratula.IdSubRegimen);

                        // An Aduana equal to the string "-1" is sent as SQL NULL instead of that
                        // literal. Any other value is sent as it is.
                        if (caratula.Aduana != "-1")
                        {
                            cmd.Parameters.AddWithValue("@aduana", caratula.Aduana);

                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@aduana", DBNull.Value);
                        }

                        cmd.Parameters.AddWithValue("@impoexpo", caratula.CuitCliente);
                        cmd.Parameters.AddWithValue("@despachante", caratula.CuitDespachante);
                        // Each optional text field (idvendedor and the three currency codes, plus
                        // the sale condition below) is replaced by DBNull.Value when null. This
                        // way the parameter is still sent and the column gets SQL NULL.
                        if (caratula.Idvendedor != null)
                        {
                            cmd.Parameters.AddWithValue("@idvendedor", caratula.Idvendedor);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@idvendedor", DBNull.Value);
                        }


                        // Amounts and exchange rates are sent as they are, with no null handling,
                        // since they are not mapped through DBNull.
                        cmd.Parameters.AddWithValue("@fobdivisas", caratula.Costos);
                        if (caratula.IdDivisasCostos != null)
                        {
                            cmd.Parameters.AddWithValue("@fobcoddivisas", caratula.IdDivisasCostos);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@fobcoddivisas", DBNull.Value);
                        }


                        cmd.Parameters.AddWithValue("@fobdivcambio", caratula.PaseDolarCostos);
                        cmd.Parameters.AddWithValue("@fletedivisas", caratula.Flete);
                        if (caratula.IdDivisaFlete != null)
                        {
                            cmd.Parameters.AddWithValue("@fletecoddivisas", caratula.IdDivisaFlete);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@fletecoddivisas", DBNull.Value);
                        }

                        cmd.Parameters.AddWithValue("@fletedivcambio", caratula.PaseDolarFlete);
                        cmd.Parameters.AddWithValue("@segurodivisas", caratula.Seguro);
                        if (caratula.IdDivisasSeguro != null)
                        {
                            cmd.Parameters.AddWithValue("@segurocoddivisas", caratula.IdDivisasSeguro);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@segurocoddivisas", DBNull.Value);
                        }

                        // @seguroporcentaje and @DCKgNeto are always sent as 0 on this path,
                        // whatever the Caratula holds.
                        cmd.Parameters.AddWithValue("@seguroporcentaje", 0);
                        cmd.Parameters.AddWithValue("@segurodivcambio", caratula.PaseDolarSeguro);
                        if (caratula.CodigoCondicionVenta != null)
                        {
                            cmd.Parameters.AddWithValue("@idcondiciondeventa", caratula.CodigoCondicionVenta);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@idcondiciondeventa", DBNull.Value);
                        }
                        cmd.Parameters.AddWithValue("@DCKgNeto", 0);
                        cmd.Parameters.AddWithValue("@idempresa", caratula.Idempresa);
                        // A null reference here is sent as SQL NULL.
                        cmd.Parameters.AddWithValue("@identificador_externo", (object)caratula.IdentificadorExterno ?? DBNull.Value);

                        // A ReturnValue parameter receives the procedure's RETURN code once
                        // ExecuteNonQuery has run. SQL Server returns 0 from a procedure that ends
                        // without an explicit RETURN.
                        SqlParameter returnParameter = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        returnParameter.Direction = ParameterDirection.ReturnValue;

                        cmd.ExecuteNonQuery();

                        // Example: RETURN 3 makes this method log and return -1, while RETURN 0 or
                        // RETURN -2 gives 1.
                        if (Convert.ToInt32(returnParameter.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }

                        return 1;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CaratulaDA->CaratulaInsert");
                return -1;
            }
        }

        /// <summary>
        /// Inserts a minimal header with only the folder number and the two CUITs, through
        /// sp_caratula_ins. Return values follow the same rule as CaratulaInsertFull: a positive
        /// RETURN code or an exception gives -1, anything else gives 1.
        /// </summary>
        public static int CaratulaInsert(Caratula caratula)
        {
            try
            {
                using (SqlConnection conn = ConfiguracionZaltano.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;

                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "sp_caratula_ins";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@NumeroInterno", caratula.NumeroInterno);
                        cmd.Parameters.AddWithValue("@cuitdespachante", caratula.CuitDespachante);
                        cmd.Parameters.AddWithValue("@CuitCliente", caratula.CuitCliente);
                        // @salida is registered as a 4-byte int output parameter so the procedure
                        // can write to it. Its value is not part of this method's result.
                        cmd.Parameters.Add("@salida", SqlDbType.Int, 4).Direction = ParameterDirection.Output;
                        SqlParameter returnParameter = cmd.Parameters.Add("@Return", SqlDbType.Int);

                        returnParameter.Direction = ParameterDirection.ReturnValue;

                        cmd.ExecuteNonQuery();

                        if (Convert.ToInt32(returnParameter.Value) > 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }

                        return 1;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CaratulaDA->CaratulaInsert");
                return -1;
            }
        }

        /// <summary>
        /// Runs sp_copiarInterno_subregimen with the source folder, the target folder and the
        /// sub-regime. Nothing is returned to the caller, so a failure is visible only through the
        /// log and the message box.
        /// </summary>
        public static void CopiarInternoSubregimen(string OrigenInterno, string InternoDestino,string SubRegimen)
        {
            try
            {
                using (SqlConnection conn = ConfiguracionZaltano.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;

                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "sp_copiarInterno_subregimen";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@InternoOrigen", OrigenInterno);
                        cmd.Parameters.AddWithValue("@InternoDestino", InternoDestino);
                        cmd.Parameters.AddWithValue("@SubRegimen", SubRegimen);

                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CaratulaDA->CaratulaInsert");
            }
        }

        /// <summary>
        /// Runs sp_copiarinterno to copy the source folder into the target folder, with no
        /// sub-regime argument. Like the other copy method, it returns nothing.
        /// </summary>
        public static void CopiarInterno(string OrigenInterno, string InternoDestino)
        {
            try
            {
                using (SqlConnection conn = ConfiguracionZaltano.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;

                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "sp_copiarinterno";
                        cmd.CommandTimeout = 90;

                        // The call and both folder numbers are written at Debug level, in quotes,
                        // before the parameters are bound. A failed copy can then be traced to its
                        // inputs.
                        MyLog.getLog().Debug("sp_copiarinterno @InternoOrigen='" + OrigenInterno + "' @InternoDestino = '" + InternoDestino + "'");

                        cmd.Parameters.AddWithValue("@InternoOrigen", OrigenInterno);
                        cmd.Parameters.AddWithValue("@InternoDestino", InternoDestino);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CaratulaDA->CaratulaInsert");
            }
        }

       

    }
}
