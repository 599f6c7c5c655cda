/*
 * Reads customs declaration headers (CARATULA_CARATULA) and their item lines (ITEMS_ARTICULOS)
 * from SQL Server, and updates two header fields. Each query method builds its SQL text, binds the
 * values it needs as parameters and runs the command with a 90-second timeout. Every row that
 * yields a Caratula goes through loadCaratula, so all those SELECTs must expose the same set of
 * column names. The lookups differ in their filters and in how item values are collapsed per
 * header: MAX, SUM, constant zeros, or one row per origin country. getCaratulasIDAS_IC06 chains
 * getCaratulasByIDAs with one getCaratulasIC06ByIDAs call per result, and loadCaratula relies on
 * getMedioTranstporte for transport labels. The class keeps no state between calls apart from
 * reading the connection from ConfiguracionProcesoRet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;

using Privenex.Util;
using Privenex.Util.Log;
using System.Globalization;

namespace SeguimientoProcesoRet
{
    /// <summary>
    /// Data access for declaration headers (CARATULA_CARATULA) and their item lines
    /// (ITEMS_ARTICULOS). Every public method opens and disposes its own connection. On any
    /// exception it logs, shows a blocking MessageBox and returns a fallback value (-1, null or the
    /// list built so far) instead of rethrowing. Callers therefore cannot tell an empty result from
    /// a failed one.
    /// </summary>
    public static class CaratulaDA
    {
        /// <summary>
        /// Maps a single transport code to its display label. Matching is exact and case-sensitive,
        /// so "a" or " 4" fall through. Any code not listed, including null, returns an empty
        /// string rather than throwing.
        /// </summary>
        public static string getMedioTranstporte(string codigo)
        {
            // Each code is tested in turn with string equality, and every branch returns
            // immediately. No two branches share a code, so reordering them changes no result. A
            // numeric code such as 4 must arrive as the string "4", which loadCaratula provides by
            // calling ToString on the column value.
            if (codigo == "8")
                return "Acuático";
            if (codigo == "5")
                return "Arreo";
            if (codigo == "2")
                return "Avión";
            if (codigo == "4")
                return "Camión";
            if (codigo == "9")
                return "Conductor eléctrico";
            if (codigo == "3")
                return "Ferrocarril";
            if (codigo == "6")
                return "Jangada";
            if (codigo == "7")
                return "Oleoducto / Gasoducto";
            if (codigo == "1")
                return "Propios Medios";
            if (codigo == "A")
                return "via Postal";

            // Unknown codes come back as an empty string. loadCaratula keeps the raw code in Via,
            // so the original value is never lost.
            return "";
        }

        /*Actualizo estado Caratula y Codigo DJAI
         */
        public static int UpdateEstadoDJAI(string despacho, decimal idEstadoDjai)
        {
            // Returns the number of rows updated: 0 when no header has that DESPACHO, more than 1
            // if DESPACHO is not unique, and -1 only when an exception was caught.
            try
            {
                // The using block disposes the connection on every way out: the return inside it,
                // or an exception. Disposal runs before the catch block below executes, so the
                // handler never holds an open connection.
                using (SqlConnection conexion = ConfiguracionProcesoRet.Connection)
                {
                    // The command starts empty and is filled step by step. Open and the Connection
                    // assignment must both happen before ExecuteNonQuery. The order of the
                    // remaining property assignments among themselves does not matter.
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // Opening happens inside the try. A failure to open, such as an
                        // unreachable server or a rejected login, lands in the catch and yields
                        // -1, like a failure of the update itself.
                        conexion.Open();
                        cmd.Connection = conexion;
                        cmd.CommandType = System.Data.CommandType.Text;
                        // Updates every row whose DESPACHO matches, not just the first.
                        cmd.CommandText = "UPDATE [CARATULA_CARATULA] SET [ID_ESTADO_DJAI] = @idEstadoDjai WHERE DESPACHO =  @despacho";
                        // CommandTimeout is in seconds. The update may therefore run 90 seconds,
                        // three times the SqlCommand default of 30, before a timeout exception is
                        // raised and turned into -1.
                        cmd.CommandTimeout = 90;
                        // AddWithValue infers the SQL type from the .NET value, so despacho is
                        // sent as nvarchar. A null despacho is not mapped to DBNull here, so
                        // SqlClient treats the parameter as not supplied, the command fails and
                        // the method returns -1.
                        cmd.Parameters.AddWithValue("@despacho ", despacho);
                        // The decimal argument makes this a SQL decimal parameter. Conversion to
                        // the column's own type happens on the server when the UPDATE runs.
                        cmd.Parameters.AddWithValue("@idEstadoDjai ", idEstadoDjai);

                        // The affected-row count goes straight back to the caller. A caller that
                        // expects exactly one updated header has to check for 1 itself, since 0
                        // and values above 1 are not treated as errors here.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception exc)
            {
                // The log line carries only the exception message. The despacho value is not part
                // of it, so the log alone does not say which declaration was being updated.
                MyLog.getLog().Error("Error:" + exc.Message);
                // MessageBox.Show blocks the calling thread until the user closes the dialog. A
                // loop that calls this method for many declarations pauses at every failure.
                MessageBox.Show("CaratulaDA->UpdateEstadoDJAI", exc.Message);
                return -1;
            }
        }
        /*Ajuste del proceso
         * Actualizo flag caratula procesada
         */
        public static int setFlagSeguimientoProcesada(string despacho)
        {
            // Same return contract as UpdateEstadoDJAI: rows affected, or -1 after logging and
            // showing the error.
            try
            {
                // After a successful match FlagSeguimiento is 1, which takes the header out of the
                // FlagSeguimiento = 0 filter used by getListaCaratulaOficializadas. Calling this
                // again for the same DESPACHO rewrites FechaFlagSeguimiento with the new server
                // time.
                using (SqlConnection conexion = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conexion.Open();
                        cmd.Connection = conexion;
                        cmd.CommandType = System.Data.CommandType.Text;
                        // The timestamp comes from the database server clock via getdate(), not
                        // from the client machine, so it stays consistent across workstations.
                        cmd.CommandText = "UPDATE [CARATULA_CARATULA] SET [FlagSeguimiento] = 1, [FechaFlagSeguimiento] = getdate() WHERE DESPACHO =  @despacho";
                        cmd.CommandTimeout = 90;
                        // despacho travels as an nvarchar parameter, so its text is never spliced
                        // into the SQL. As in UpdateEstadoDJAI, a null argument leaves the
                        // parameter without a value and ends in -1.
                        cmd.Parameters.AddWithValue("@despacho ", despacho);

                        // A DESPACHO that matches nothing returns 0. That case is not an error and
                        // shows no message box, so callers must inspect the count to notice it.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show("CaratulaDA->setFlagSeguimientoProcesada", exc.Message);
                return -1;
            }
        }
        /// <summary>
        /// Lists headers made official within the date range that have an IDENTIFICADOR_PROPIO and
        /// are not yet present in SeguimientoOperaciones. Rows whose DESPACHO contains "rjai" are
        /// left out. Results come newest first, then by IDENTIFICADOR_PROPIO.
        /// </summary>
        public static List<DespachoNoAsociados> getDepachosNOAsociados(DateTime? fechaInicio, DateTime? fechaFin)
        {
            // The reader is declared outside the try so the finally block can reach it. It stays
            // null when the failure happens before ExecuteReader, for example while opening the
            // connection.
            SqlDataReader dr = null;
            // The list is created before the try so the catch can return the rows added before a
            // failure instead of null. Callers get a non-null list from both the normal and the
            // error path.
            List<DespachoNoAsociados> list = new List<DespachoNoAsociados>();
            try
            {
                // The connection and command live only for this call. Each row is copied into a
                // new DespachoNoAsociados, so nothing returned depends on the reader after the
                // method ends.
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.Text;

                        // The "is not null" inside the NOT IN subquery is required. If that
                        // subquery returned even one NULL, NOT IN would evaluate to unknown for
                        // every row and the whole list would come back empty. Both dates are
                        // compared as smalldatetime, which rounds to the minute.
                        string query = "SELECT DESPACHO, IDENTIFICADOR_PROPIO, DESTINACION, FECHA_OFICIALIZACION, \r\n                                     NOMBRE_IMPO_EXPO, CUIT_IMPO_EXPO,       \r\n                                     HostNameUserName\r\n                                     FROM CARATULA_CARATULA \r\n                                     where (cast(FECHA_OFICIALIZACION as smalldatetime) >= @FechaInicio  \r\n                                     AND  cast(FECHA_OFICIALIZACION as smalldatetime) <= @FechaFin ) " +
                        @" AND        DESPACHO  not in (Select Despacho from PrivenexSeguimiento.dbo.SeguimientoOperaciones where DESPACHO is  not null) 
                                               AND        CARATULA_CARATULA.IDENTIFICADOR_PROPIO is not null
                                               and  not (DESPACHO like '%rjai%')
                                               ORDER BY cast(FECHA_OFICIALIZACION as smalldatetime) desc, CARATULA_CARATULA.IDENTIFICADOR_PROPIO ";

                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = query;
                        // At 90 seconds, a slow NOT IN against SeguimientoOperaciones over a wide
                        // date range ends in a timeout exception. That exception is caught like
                        // any other, and the list comes back empty.
                        cmd.CommandTimeout = 90;

                        // A null start date is sent as DBNull. Any comparison with NULL is unknown
                        // in SQL, so a missing start date yields no rows rather than an open-ended
                        // range. The same applies to a null end date.
                        if (fechaInicio != null)
                            cmd.Parameters.AddWithValue("@FechaInicio", fechaInicio);
                        else
                            cmd.Parameters.AddWithValue("@FechaInicio", DBNull.Value);

                        // The end date is moved to the start of the following day so the whole
                        // selected day is included whatever time the caller passed. For example,
                        // an end of day D at 15:30 becomes day D+1 at 00:00. Because the test is
                        // <=, a row stamped exactly at midnight of D+1 is also included.
                        if (fechaFin != null)
                        {
                            // Only the end date is truncated to midnight. The start date keeps
                            // whatever time the caller passed, so a start of day D at 15:30 still
                            // skips rows made official earlier on day D.
                            System.DateTime fechaFin2 =
                                new System.DateTime(fechaFin.Value.Year, fechaFin.Value.Month, fechaFin.Value.Day);

                            // AddDays works on the calendar, so month and year ends roll over: the
                            // 31st of a month becomes the 1st of the next month. An end date on
                            // the last day DateTime can hold would throw
                            // ArgumentOutOfRangeException here, which the catch turns into an
                            // empty list.
                            fechaFin2 = fechaFin2.AddDays(1);

                            // The value is built with Kind Unspecified and carries no offset. It
                            // is compared as a plain date-time against the smalldatetime cast of
                            // the column.
                            cmd.Parameters.AddWithValue("@FechaFin", fechaFin2);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@FechaFin", DBNull.Value);
                        }


                        cmd.CommandTimeout = 90;

                        // The reader is closed in finally. The using blocks already dispose the
                        // connection, which makes this close redundant but harmless.
                        dr = cmd.ExecuteReader();
                        // Columns are read by name, so the order of the columns in the SELECT does
                        // not matter, only their names. Each Read moves to the next row until the
                        // reader is exhausted.
                        while (dr.Read())
                        {
                            DespachoNoAsociados des = new DespachoNoAsociados();

                            // ToString turns DBNull into an empty string. Null text columns
                            // therefore reach DespachoNoAsociados as "" rather than null, and a
                            // header missing its importer name looks the same as one with an empty
                            // name.
                            des.DESPACHO = dr["DESPACHO"].ToString();
                            des.IDENTIFICADOR_PROPIO = dr["IDENTIFICADOR_PROPIO"].ToString();
                            des.DESTINACION = dr["DESTINACION"].ToString();
                            // Convert.ToDateTime on a DBNull throws InvalidCastException. A single
                            // header with a null FECHA_OFICIALIZACION aborts the loop, and the
                            // partial list is returned from the catch block.
                            des.FECHA_OFICIALIZACION = Convert.ToDateTime(dr["FECHA_OFICIALIZACION"]);
                            des.NOMBRE_IMPO_EXPO = dr["NOMBRE_IMPO_EXPO"].ToString();
                            des.CUIT_IMPO_EXPO = dr["CUIT_IMPO_EXPO"].ToString();
                            des.HostNameUserName = dr["HostNameUserName"].ToString();

                            // Rows are added in the order the query sorts them, newest official
                            // date first, so the list needs no further sorting.
                            list.Add(des);
                        }

                        return list;
                    }
                }
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                // Here the exception text is the dialog body and the fixed string is its title.
                // The two update methods pass them the other way round.
                MessageBox.Show(exc.Message, "CARATULA_CARATULADA->SelectBy");
                return list;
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
        /// Returns every header whose FlagSeguimiento is 0, that is, not yet marked by
        /// setFlagSeguimientoProcesada. Item-level columns are returned as constants (empty
        /// PAIS_PROCEDENCIA, zero amounts), so loadCaratula finds every column it reads but gets no
        /// item data. For an import row, the empty PAIS_PROCEDENCIA is not DBNull, so OrigenDestino
        /// ends up as "".
        /// </summary>
        public static List<Caratula> getListaCaratulaOficializadas()
        {
            SqlDataReader dr = null;
            List<Caratula> list = new List<Caratula>();
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        // Rows come back in no guaranteed order because the query has no ORDER BY.
                        cmd.CommandText = "SELECT CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE,        CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, CC.NRO_REG_MANIFIESTO, CC.COMPRADOR_VENDEDOR,        CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO, CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, CC.PESO_BRUTO_BULTOS,        CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE, CC.CUIT_TRANSPORTISTA,        CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS, CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE, CC.CONDICION_VENTA,       CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, CC.INSCRIPTO_EN_IVA, CC.COTIZACION_PAGOS,        CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO, "
                          + @"       CC.PAIS_DESTINO,
                                     '' as PAIS_PROCEDENCIA, 0 as MONTO_FOB_DIV, 0 as AJUSTE_A_INCLUIR, 0 as MONTO_FOB_DOL,        
                                     cast(CC.FECHA_OFICIALIZACION as datetime) as FechaOficializacion, CC.ADUANA_DESTINO FROM CARATULA_CARATULA AS CC WHERE (CC.FlagSeguimiento = 0) ";
                        // FlagSeguimiento = 0 also leaves out headers whose flag is NULL, because
                        // a NULL compared with = is unknown in SQL. Only rows explicitly set to 0
                        // count as pending.
                        cmd.CommandTimeout = 90;

                        // No parameters are bound because the query has no placeholders. The whole
                        // pending set is read in one pass, with no paging, whatever its size.
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            // loadCaratula also receives the constant columns. MONTO_FOB_DIV 0
                            // gives Costos and MontoFobDiv 0, and AJUSTE_A_INCLUIR and
                            // MONTO_FOB_DOL likewise become 0, never DBNull.
                            Caratula c = loadCaratula(dr);
                            list.Add(c);
                        }
                    }
                }

                // Reached only after both using blocks have disposed the command and connection.
                // If loadCaratula throws on one row, control jumps to the catch and the rows
                // already added are returned.
                return list;
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show("CaratulaDA->getCaratulaBy", exc.Message);
                return list;
            }
        }

        /// <summary>
        /// Returns the xml_Canal text of the first matching header. Returns null when no header
        /// matches or when an error occurs. A null DESPACHO is sent as DBNull, which never matches
        /// under "=", so it also returns null. A DBNull column value comes back as "" through
        /// ToString.
        /// </summary>
        public static string getCanal(string despacho)
        {
            SqlDataReader dr = null;
            List<Caratula> list = new List<Caratula>();
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        // The xml_Canal column is returned as stored. No XML parsing or validation
                        // happens here, so malformed content reaches the caller unchanged.
                        cmd.CommandText = "SELECT xml_Canal FROM CARATULA_CARATULA WHERE (DESPACHO = @despacho)";
                        cmd.CommandTimeout = 90;

                        // Null is mapped to DBNull explicitly. AddWithValue with a plain null
                        // would leave the parameter without a value, and the command would fail.
                        // With DBNull the query is valid and simply matches nothing.
                        if (despacho != null)
                        {
                            cmd.Parameters.AddWithValue("@despacho ", despacho);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@despacho ", DBNull.Value);
                        }

                        dr = cmd.ExecuteReader();
                        // Only the first row is read, even if several headers share the DESPACHO.
                        // Which of them comes first is not fixed, because the query has no ORDER
                        // BY.
                        if (dr.Read())
                        {
                            // Returning from inside the using blocks still runs both disposals, so
                            // the connection is closed before the caller receives the string.
                            return dr["xml_Canal"].ToString();
                        }
                    }
                }

                // Reached when the reader has no row. null covers both not found and failed, while
                // "" means the header exists with an empty or NULL xml_Canal.
                return null;
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show("CaratulaDA->getCaratulaBy", exc.Message);
                return null;
            }
        }
        /// <summary>
        /// Finds other declarations that share a DECLARACION_A_CANCELAR with the items selected by
        /// the given IDENTIFICADOR_PROPIO, excluding those already in SeguimientoOperaciones.
        /// Results are ordered oldest first by official date.
        /// </summary>
        public static List<Caratula> getCaratulaDefinitivaByIntencion(string Intencion)
        {
            SqlDataReader dr = null;
            List<Caratula> list = new List<Caratula>();
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        // Item columns are collapsed with MAX, so each header yields a single row.
                        // The amounts are the largest item values, not totals.
                        cmd.CommandText = "SELECT  CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE,        CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, CC.NRO_REG_MANIFIESTO, CC.COMPRADOR_VENDEDOR,        CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO, CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, CC.PESO_BRUTO_BULTOS,        CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE, CC.CUIT_TRANSPORTISTA,        CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS, CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE, CC.CONDICION_VENTA,       CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, CC.INSCRIPTO_EN_IVA, CC.COTIZACION_PAGOS,        CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO, "
                        + @"       CC.PAIS_DESTINO,
                                   MAX(IA.PAIS_PROCEDENCIA) AS PAIS_PROCEDENCIA, MAX(IA.MONTO_FOB_DIV) AS MONTO_FOB_DIV,
                                   MAX(IA.AJUSTE_A_INCLUIR) AS AJUSTE_A_INCLUIR, MAX(IA.MONTO_FOB_DOL) AS MONTO_FOB_DOL ,
                                   cast(CC.FECHA_OFICIALIZACION as datetime) as FechaOficializacion , CC.ADUANA_DESTINO FROM CARATULA_CARATULA AS CC INNER JOIN
                                   ITEMS_ARTICULOS AS IA ON CC.DESPACHO = IA.IDN_DESPACHO WHERE (IA.DECLARACION_A_CANCELAR IN 
                                   (
                                       SELECT DECLARACION_A_CANCELAR FROM CARATULA_CARATULA INNER JOIN ITEMS_ARTICULOS ON CARATULA_CARATULA.DESPACHO = ITEMS_ARTICULOS.IDN_DESPACHO
                                       WHERE (CARATULA_CARATULA.IDENTIFICADOR_PROPIO = @IDENTIFICADOR_PROPIO) 
                                   ) )
                                   AND (CC.DESPACHO NOT IN 
                                       (Select so.Despacho 
                                       from  alphaseguimiento.dbo.SeguimientoOperaciones as so 
                                       where so.despacho is not null))  
                                   GROUP BY CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE,  
		                                    CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, 
		                                    CC.NRO_REG_MANIFIESTO, CC.COMPRADOR_VENDEDOR,
                                            CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO,
                                            CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, CC.PESO_BRUTO_BULTOS,        
                                            CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE, 
                                            CC.CUIT_TRANSPORTISTA,
                                            CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS,
                                            CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE, CC.CONDICION_VENTA,   
                                            CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, 
                                            CC.INSCRIPTO_EN_IVA, CC.COTIZACION_PAGOS,       
                                            CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO,                                  
                                            CC.PAIS_DESTINO,
                                                cast(CC.FECHA_OFICIALIZACION as datetime), CC.ADUANA_DESTINO 
                                    ORDER BY FechaOficializacion ASC ";
                        // The IN condition filters item rows before grouping. MAX(IA.…) is
                        // therefore taken only over items whose DECLARACION_A_CANCELAR is in the
                        // subquery set, not over every item of the header. Items with a NULL
                        // DECLARACION_A_CANCELAR never satisfy IN and are left out.
                        cmd.CommandTimeout = 90;
                        // Intencion is matched exactly against IDENTIFICADOR_PROPIO in the
                        // subquery. The headers that carry this identifier also satisfy the outer
                        // IN through their own items, so they are returned too unless
                        // SeguimientoOperaciones already lists them.
                        cmd.Parameters.AddWithValue("@IDENTIFICADOR_PROPIO", Intencion);

                        // Every non-aggregated SELECT column is repeated in the GROUP BY, and SQL
                        // Server rejects the query otherwise. A column added to the SELECT list
                        // must also be added there, or wrapped in an aggregate, in this and every
                        // sibling query.
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            // The grouping leaves one row per header, so each Caratula here stands
                            // for one declaration. Its item amounts are the largest among the
                            // matching items.
                            Caratula c = loadCaratula(dr);
                            list.Add(c);
                        }
                    }
                }

                return list;
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show("CaratulaDA->getCaratulaBy", exc.Message);
                return list;
            }
        }
        /// <summary>
        /// Returns the DECLARACION_A_CANCELAR of the first item row of the declaration, or null
        /// when it has no items. When the items reference several different declarations, only one
        /// is returned, and which one is unspecified because the query has no ORDER BY.
        /// </summary>
        public static string getDespachoACancelar(string declaracion)
        {
            SqlDataReader dr = null;
            List<Caratula> list = new List<Caratula>();
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        // DISTINCT works on the pair (DECLARACION_A_CANCELAR, IDN_DESPACHO).
                        // IDN_DESPACHO is fixed by the filter, so one row is left per distinct
                        // declaration to cancel, however many items name it.
                        cmd.CommandText = "SELECT  DISTINCT ITEMS_ARTICULOS.DECLARACION_A_CANCELAR , IDN_DESPACHO FROM "
                                          + "      ITEMS_ARTICULOS WHERE IDN_DESPACHO = @DECLARACION";
                        cmd.CommandTimeout = 90;
                        // The argument is matched against the item's IDN_DESPACHO, so the caller
                        // passes a DESPACHO value, not a DECLARACION_A_CANCELAR.
                        cmd.Parameters.AddWithValue("@DECLARACION", declaracion);

                        dr = cmd.ExecuteReader();
                        // The loop body returns on the first row, so this behaves as an "if".
                        while (dr.Read())
                        {
                            // If the first row's DECLARACION_A_CANCELAR is NULL, ToString returns
                            // "" rather than null. "" therefore means the items exist but that row
                            // names no declaration.
                            return dr["DECLARACION_A_CANCELAR"].ToString();
                        }
                    }
                }
                // Reached only when the reader returned no row at all, which means the declaration
                // has no item lines.
                return null;
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show("CaratulaDA->getDespachoACancelar", exc.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns all headers with at least one item that cancels the given declaration, one row
        /// per header, oldest first.
        /// </summary>
        public static List<Caratula> getCaratulaByDeclaracionACancelar(string DeclaracionACancelar)
        {
            SqlDataReader dr = null;
            List<Caratula> list = new List<Caratula>();
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = "SELECT  CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE,        CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, CC.NRO_REG_MANIFIESTO, CC.COMPRADOR_VENDEDOR,        CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO, CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, CC.PESO_BRUTO_BULTOS,        CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE, CC.CUIT_TRANSPORTISTA,        CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS, CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE, CC.CONDICION_VENTA,       CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, CC.INSCRIPTO_EN_IVA, CC.COTIZACION_PAGOS,        CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO, "
                       + @"        CC.PAIS_DESTINO,
                                   MAX(IA.PAIS_PROCEDENCIA) AS PAIS_PROCEDENCIA, MAX(IA.MONTO_FOB_DIV) AS MONTO_FOB_DIV,
                                   MAX(IA.AJUSTE_A_INCLUIR) AS AJUSTE_A_INCLUIR, MAX(IA.MONTO_FOB_DOL) AS MONTO_FOB_DOL ,
                                   cast(CC.FECHA_OFICIALIZACION as datetime) as FechaOficializacion, CC.ADUANA_DESTINO FROM CARATULA_CARATULA AS CC INNER JOIN
                                   ITEMS_ARTICULOS AS IA ON CC.DESPACHO = IA.IDN_DESPACHO WHERE IA.DECLARACION_A_CANCELAR = @DECLARACION_A_CANCELAR GROUP BY CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE,  
		                                   CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, 
		                                   CC.NRO_REG_MANIFIESTO, CC.COMPRADOR_VENDEDOR,
                                           CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO,
                                           CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, CC.PESO_BRUTO_BULTOS,        
                                               CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE, 
                                               CC.CUIT_TRANSPORTISTA,
                                               CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS,
                                               CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE, CC.CONDICION_VENTA,   
                                               CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, 
                                               CC.INSCRIPTO_EN_IVA, CC.COTIZACION_PAGOS,       
                                               CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO,   
                                               CC.PAIS_DESTINO,
                                                cast(CC.FECHA_OFICIALIZACION as datetime), CC.ADUANA_DESTINO ORDER BY FechaOficializacion ASC ";
                        // The WHERE keeps only the items that cancel the given declaration. The
                        // MAX amounts therefore describe those items alone, and other items of the
                        // same header do not count.
                        cmd.CommandTimeout = 90;
                        // The value is compared with = against IA.DECLARACION_A_CANCELAR. It must
                        // match exactly, except for trailing blanks, which SQL Server ignores in =
                        // comparisons between strings.
                        cmd.Parameters.AddWithValue("@DECLARACION_A_CANCELAR", DeclaracionACancelar);

                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            // The result of getDespachoACancelar can be passed here to list every
                            // header that cancels the same declaration. A "" from that method
                            // matches only items whose DECLARACION_A_CANCELAR is itself empty.
                            Caratula c = loadCaratula(dr);
                            list.Add(c);
                        }
                    }
                }

                return list;
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show("CaratulaDA->getCaratulaBy", exc.Message);
                return list;
            }
        }

        /// <summary>
        /// Exact match on both IDENTIFICADOR_PROPIO and DESTINACION. The INNER JOIN means a header
        /// without item lines is never returned.
        /// </summary>
        public static List<Caratula> getCaratulaBy(string NroInterno, string Destinacion)
        {
            SqlDataReader dr = null;
            List<Caratula> list = new List<Caratula>();
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = "SELECT  CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE,        CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, CC.NRO_REG_MANIFIESTO, CC.COMPRADOR_VENDEDOR,        CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO, CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, CC.PESO_BRUTO_BULTOS,        CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE, CC.CUIT_TRANSPORTISTA,        CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS, CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE, CC.CONDICION_VENTA,       CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, CC.INSCRIPTO_EN_IVA, CC.COTIZACION_PAGOS,        CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO, "
                       + @"        CC.PAIS_DESTINO,
                                   MAX(IA.PAIS_PROCEDENCIA) AS PAIS_PROCEDENCIA, MAX(IA.MONTO_FOB_DIV) AS MONTO_FOB_DIV,
                                   MAX(IA.AJUSTE_A_INCLUIR) AS AJUSTE_A_INCLUIR, MAX(IA.MONTO_FOB_DOL) AS MONTO_FOB_DOL ,
                                   cast(CC.FECHA_OFICIALIZACION as datetime) as FechaOficializacion, ADUANA_DESTINO FROM CARATULA_CARATULA AS CC INNER JOIN
                                   ITEMS_ARTICULOS AS IA ON CC.DESPACHO = IA.IDN_DESPACHO WHERE (CC.IDENTIFICADOR_PROPIO = @IDENTIFICADOR_PROPIO) AND (CC.DESTINACION = @DESTINACION) GROUP BY CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE,  
		                                   CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, 
		                                   CC.NRO_REG_MANIFIESTO, CC.COMPRADOR_VENDEDOR,
                                           CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO,
                                           CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, CC.PESO_BRUTO_BULTOS,        
                                               CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE, 
                                               CC.CUIT_TRANSPORTISTA,
                                               CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS,
                                               CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE, CC.CONDICION_VENTA,   
                                               CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, 
                                               CC.INSCRIPTO_EN_IVA, CC.COTIZACION_PAGOS,       
                                               CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO,   
                                               CC.PAIS_DESTINO,
                                                cast(CC.FECHA_OFICIALIZACION as datetime), ADUANA_DESTINO ORDER BY FechaOficializacion ASC ";
                        // ADUANA_DESTINO appears without the CC prefix in both the SELECT and the
                        // GROUP BY. It resolves to the header column only while ITEMS_ARTICULOS
                        // has no column of that name; otherwise the query would fail as ambiguous.
                        cmd.CommandTimeout = 90;
                        // NroInterno is bound to IDENTIFICADOR_PROPIO and Destinacion to
                        // DESTINACION. Both are compared with =, so partial values return nothing,
                        // unlike the LIKE matching in searchBy.
                        cmd.Parameters.AddWithValue("@IDENTIFICADOR_PROPIO ", NroInterno);
                        cmd.Parameters.AddWithValue("@DESTINACION ", Destinacion);


                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            // Because of the grouping, a header with several items still yields
                            // one Caratula, holding the largest item value for each aggregated
                            // column.
                            Caratula c = loadCaratula(dr);
                            list.Add(c);
                        }
                    }
                }

                return list;
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show("CaratulaDA->getCaratulaBy", exc.Message);
                return list;
            }
        }
        /// <summary>
        /// Looks up by exact DESPACHO. The result is a list for uniformity, normally with zero or
        /// one element. Item amounts are MAX values, unlike GetCaratula, which sums them.
        /// </summary>
        public static List<Caratula> getCaratulaByDESPACHO(string DESPACHO)
        {
            SqlDataReader dr = null;
            List<Caratula> list = new List<Caratula>();
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = "SELECT  CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE,        CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, CC.NRO_REG_MANIFIESTO, CC.COMPRADOR_VENDEDOR,        CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO, CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, CC.PESO_BRUTO_BULTOS,        CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE, CC.CUIT_TRANSPORTISTA,        CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS, CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE, CC.CONDICION_VENTA,       CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, CC.INSCRIPTO_EN_IVA, CC.COTIZACION_PAGOS,        CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO, "
                       + @"        CC.PAIS_DESTINO,
                                   MAX(IA.PAIS_PROCEDENCIA) AS PAIS_PROCEDENCIA, MAX(IA.MONTO_FOB_DIV) AS MONTO_FOB_DIV,
                                   MAX(IA.AJUSTE_A_INCLUIR) AS AJUSTE_A_INCLUIR, MAX(IA.MONTO_FOB_DOL) AS MONTO_FOB_DOL ,
                                   cast(CC.FECHA_OFICIALIZACION as datetime) as FechaOficializacion, ADUANA_DESTINO FROM CARATULA_CARATULA AS CC INNER JOIN
                                   ITEMS_ARTICULOS AS IA ON CC.DESPACHO = IA.IDN_DESPACHO WHERE (CC.DESPACHO = @DESPACHO)   GROUP BY CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE,  
		                                   CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, 
		                                   CC.NRO_REG_MANIFIESTO, CC.COMPRADOR_VENDEDOR,
                                           CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO,
                                           CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, CC.PESO_BRUTO_BULTOS,        
                                               CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE, 
                                               CC.CUIT_TRANSPORTISTA,
                                               CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS,
                                               CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE, CC.CONDICION_VENTA,   
                                               CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, 
                                               CC.INSCRIPTO_EN_IVA, CC.COTIZACION_PAGOS,       
                                               CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO,   
                                               CC.PAIS_DESTINO,
                                                cast(CC.FECHA_OFICIALIZACION as datetime), ADUANA_DESTINO ORDER BY FechaOficializacion ASC ";
                        // The filter normally leaves a single header, so the ORDER BY mainly
                        // matters when DESPACHO repeats. In that case the rows still come back
                        // oldest first.
                        cmd.CommandTimeout = 90;
                        // A DESPACHO that exists with no item lines gives an empty list, the same
                        // result as one that does not exist. GetCaratula shares this behaviour
                        // through its own INNER JOIN.
                        cmd.Parameters.AddWithValue("@DESPACHO ", DESPACHO);

                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            Caratula c = loadCaratula(dr);
                            list.Add(c);
                        }
                    }
                }

                return list;
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show("CaratulaDA->getCaratulaBy", exc.Message);
                return list;
            }
        }

        /// <summary>
        /// Restricts results to the DJAI, SIMI and SIRA destinations, which are fixed in the SQL.
        /// Adding a destination requires editing the IN list.
        /// </summary>
        public static List<Caratula> getCaratulasByDJAIs(string NroInterno)
        {
            SqlDataReader dr = null;
            List<Caratula> list = new List<Caratula>();
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = "SELECT  CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE,        CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, CC.NRO_REG_MANIFIESTO, CC.COMPRADOR_VENDEDOR,        CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO, CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, CC.PESO_BRUTO_BULTOS,        CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE, CC.CUIT_TRANSPORTISTA,        CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS, CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE, CC.CONDICION_VENTA,       CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, CC.INSCRIPTO_EN_IVA, CC.COTIZACION_PAGOS,        CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO, "
                       + @"        CC.PAIS_DESTINO,
                                   MAX(IA.PAIS_PROCEDENCIA) AS PAIS_PROCEDENCIA, MAX(IA.MONTO_FOB_DIV) AS MONTO_FOB_DIV,
                                   MAX(IA.AJUSTE_A_INCLUIR) AS AJUSTE_A_INCLUIR, MAX(IA.MONTO_FOB_DOL) AS MONTO_FOB_DOL ,
                                   cast(CC.FECHA_OFICIALIZACION as datetime) as FechaOficializacion, CC.ADUANA_DESTINO FROM CARATULA_CARATULA AS CC INNER JOIN
                                   ITEMS_ARTICULOS AS IA ON CC.DESPACHO = IA.IDN_DESPACHO WHERE (CC.IDENTIFICADOR_PROPIO = @IDENTIFICADOR_PROPIO) AND (CC.DESTINACION IN ('DJAI', 'SIMI', 'SIRA')) GROUP BY CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE,  
		                                   CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, 
		                                   CC.NRO_REG_MANIFIESTO, CC.COMPRADOR_VENDEDOR,
                                           CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO,
                                           CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, CC.PESO_BRUTO_BULTOS,        
                                               CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE, 
                                               CC.CUIT_TRANSPORTISTA,
                                               CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS,
                                               CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE, CC.CONDICION_VENTA,   
                                               CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, 
                                               CC.INSCRIPTO_EN_IVA, CC.COTIZACION_PAGOS,       
                                               CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO,   
                                               CC.PAIS_DESTINO,
                                                cast(CC.FECHA_OFICIALIZACION as datetime) , CC.ADUANA_DESTINO  ORDER BY FechaOficializacion ASC ";
                        // The three destinations are literal text inside the SQL, so they are
                        // compared exactly and no parameter is involved.
                        cmd.CommandTimeout = 90;
                        // NroInterno must equal IDENTIFICADOR_PROPIO exactly. Headers with the
                        // same identifier but other destinations are not returned here;
                        // getCaratulaBy or getCaratulasByICs reach those.
                        cmd.Parameters.AddWithValue("@IDENTIFICADOR_PROPIO", NroInterno);


                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            // Headers from the three destinations come back interleaved by
                            // official date, not grouped by destination.
                            Caratula c = loadCaratula(dr);
                            list.Add(c);
                        }
                    }
                }

                return list;
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show("CaratulaDA->getCaratulaBy", exc.Message);
                return list;
            }
        }

        /// <summary>
        /// Accepts a comma-separated list of destinations and binds one parameter per entry, so no
        /// value is concatenated into the SQL.
        /// </summary>
        public static List<Caratula> getCaratulasByICs(string NroInterno, string subRegimen)
        {
            SqlDataReader dr = null;
            List<Caratula> list = new List<Caratula>();
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.Text;

                        // Each entry is trimmed of blanks and then of single quotes. For example,
                        // "'IC04', IC05" binds @subRegimen0 = IC04 and @subRegimen1 = IC05. A null
                        // or empty input still produces one parameter holding "", and "IC04," adds
                        // a second empty entry.
                        string[] regimenes = (subRegimen ?? "").Split(',');
                        // The placeholder names and their values are filled in the same loop, so
                        // name i always pairs with the value bound as @subRegimen followed by i.
                        List<string> nombresRegimen = new List<string>();
                        for (int i = 0; i < regimenes.Length; i++)
                        {
                            nombresRegimen.Add("@subRegimen" + i);
                            // Blanks are removed first and quotes second, so " 'IC04' " becomes
                            // IC04. A quote before an inner blank survives differently: "' IC04'"
                            // becomes " IC04", which then matches no destination.
                            cmd.Parameters.AddWithValue("@subRegimen" + i, regimenes[i].Trim().Trim('\''));
                        }

                        // string.Join inserts only the generated names into the SQL. For two
                        // entries the clause reads CC.DESTINACION IN (@subRegimen0, @subRegimen1),
                        // and the user text reaches the server only as parameter values.
                        cmd.CommandText = "SELECT  CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE,        CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, CC.NRO_REG_MANIFIESTO, CC.COMPRADOR_VENDEDOR,        CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO, CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, CC.PESO_BRUTO_BULTOS,        CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE, CC.CUIT_TRANSPORTISTA,        CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS, CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE, CC.CONDICION_VENTA,       CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, CC.INSCRIPTO_EN_IVA, CC.COTIZACION_PAGOS,        CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO, "
                       + @"        CC.PAIS_DESTINO,
                                   MAX(IA.PAIS_PROCEDENCIA) AS PAIS_PROCEDENCIA, MAX(IA.MONTO_FOB_DIV) AS MONTO_FOB_DIV,
                                   MAX(IA.AJUSTE_A_INCLUIR) AS AJUSTE_A_INCLUIR, MAX(IA.MONTO_FOB_DOL) AS MONTO_FOB_DOL ,
                                   cast(CC.FECHA_OFICIALIZACION as datetime) as FechaOficializacion, CC.ADUANA_DESTINO  FROM CARATULA_CARATULA AS CC INNER JOIN
                                   ITEMS_ARTICULOS AS IA ON CC.DESPACHO = IA.IDN_DESPACHO WHERE (CC.IDENTIFICADOR_PROPIO = @IDENTIFICADOR_PROPIO) AND
                                   (CC.DESTINACION IN (" + string.Join(", ", nombresRegimen) + ")) GROUP BY CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE,  " +
                                          @"CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, 
		                                   CC.NRO_REG_MANIFIESTO, CC.COMPRADOR_VENDEDOR,
                                           CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO,
                                           CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, CC.PESO_BRUTO_BULTOS,        
                                               CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE, 
                                               CC.CUIT_TRANSPORTISTA,
                                               CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS,
                                               CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE, CC.CONDICION_VENTA,   
                                               CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, 
                                               CC.INSCRIPTO_EN_IVA, CC.COTIZACION_PAGOS,       
                                               CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO,   
                                               CC.PAIS_DESTINO,
                                                cast(CC.FECHA_OFICIALIZACION as datetime), CC.ADUANA_DESTINO  ORDER BY FechaOficializacion ASC ";
                        // The destination parameters were added before CommandText was set. That
                        // is fine, because SqlCommand sends the text and its parameters together
                        // only when the command executes.
                        cmd.CommandTimeout = 90;
                        // The order of the Parameters collection does not matter, because SQL
                        // Server matches each value to its placeholder by name.
                        cmd.Parameters.AddWithValue("@IDENTIFICADOR_PROPIO ", NroInterno);


                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            Caratula c = loadCaratula(dr);
                            list.Add(c);
                        }
                    }
                }

                return list;
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show("CaratulaDA->getCaratulaBy", exc.Message);
                return list;
            }
        }

        /// <summary>
        /// Looks up headers whose DEP_ALMACENAMIENTO equals the given DESPACHO. This method is only
        /// used by getCaratulasIDAS_IC06.
        /// </summary>
        private static List<Caratula> getCaratulasIC06ByIDAs(string despacho_ida4)
        {
            SqlDataReader dr = null;
            List<Caratula> list = new List<Caratula>();
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = "SELECT  CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE,        CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, CC.NRO_REG_MANIFIESTO, CC.COMPRADOR_VENDEDOR,        CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO, CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, CC.PESO_BRUTO_BULTOS,        CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE, CC.CUIT_TRANSPORTISTA,        CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS, CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE, CC.CONDICION_VENTA,       CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, CC.INSCRIPTO_EN_IVA, CC.COTIZACION_PAGOS,        CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO, "
                       + @"        CC.PAIS_DESTINO,
                                   MAX(IA.PAIS_PROCEDENCIA) AS PAIS_PROCEDENCIA, MAX(IA.MONTO_FOB_DIV) AS MONTO_FOB_DIV,
                                   MAX(IA.AJUSTE_A_INCLUIR) AS AJUSTE_A_INCLUIR, MAX(IA.MONTO_FOB_DOL) AS MONTO_FOB_DOL ,
                                   cast(CC.FECHA_OFICIALIZACION as datetime) as FechaOficializacion, CC.ADUANA_DESTINO FROM CARATULA_CARATULA AS CC INNER JOIN
                                   ITEMS_ARTICULOS AS IA ON CC.DESPACHO = IA.IDN_DESPACHO WHERE (CC.DEP_ALMACENAMIENTO = @DEP_ALMACENAMIENTO) GROUP BY CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE,  
		                                   CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, 
		                                   CC.NRO_REG_MANIFIESTO, CC.COMPRADOR_VENDEDOR,
                                           CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO,
                                           CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, CC.PESO_BRUTO_BULTOS,        
                                               CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE, 
                                               CC.CUIT_TRANSPORTISTA,
                                               CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS,
                                               CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE, CC.CONDICION_VENTA,   
                                               CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, 
                                               CC.INSCRIPTO_EN_IVA, CC.COTIZACION_PAGOS,       
                                               CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO,   
                                               CC.PAIS_DESTINO,
                                                cast(CC.FECHA_OFICIALIZACION as datetime), CC.ADUANA_DESTINO ORDER BY FechaOficializacion ASC ";
                        // MONTO_FOB_DIV is a MAX here, while getCaratulasByIDAs sums it. In the
                        // combined list from getCaratulasIDAS_IC06, a parent and its linked
                        // headers carry amounts computed differently.
                        cmd.CommandTimeout = 90;
                        // The caller passes Caratula.Despacho, which loadCaratula sets to "" when
                        // DESPACHO is NULL. An empty value matches only headers whose
                        // DEP_ALMACENAMIENTO is itself empty.
                        cmd.Parameters.AddWithValue("@DEP_ALMACENAMIENTO", despacho_ida4);


                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            Caratula c = loadCaratula(dr);
                            list.Add(c);
                        }
                    }
                }

                return list;
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show("CaratulaDA->getCaratulaBy", exc.Message);
                return list;
            }
        }
        /// <summary>
        /// Returns the IDA4 headers for the IDENTIFICADOR_PROPIO followed by the headers linked to
        /// each of them. Linked rows are appended in the same order as their IDA4 parents, after
        /// all the parents. The total cost is one query plus one query per IDA4 header.
        /// </summary>
        public static List<Caratula> getCaratulasIDAS_IC06(string NroInterno)
        {
            // If the IDA4 query fails, it has already shown its own message box and returns an
            // empty or partial list. The loop below runs over whatever that list holds, so this
            // method still returns normally.
            List<Caratula> list = getCaratulasByIDAs(NroInterno);
            List<Caratula> vinculadas = new List<Caratula>();

            foreach (Caratula caratula in list)
            {
                // Each call opens its own connection and shows its own message box on failure.
                // With 3 IDA4 parents the method issues 4 queries in total: one for the parents
                // and one per parent.
                List<Caratula> temp = getCaratulasIC06ByIDAs(caratula.Despacho);
                foreach (Caratula item in temp)
                {
                    // Linked headers are not checked against the parents. A header that is an IDA4
                    // parent and also has another parent's DESPACHO as its DEP_ALMACENAMIENTO
                    // appears twice.
                    vinculadas.Add(item);
                }
            }

            // Linked rows are collected separately first so that the list being iterated is not
            // modified inside its own foreach, which would throw.
            foreach (var item in vinculadas)
            {
                // For parents P1 and P2, with link L1a under P1 and links L2a and L2b under P2,
                // the result reads P1, P2, L1a, L2a, L2b. Within each parent's group, order
                // follows that query's official-date sort.
                list.Add(item);
            }


            // The returned list is the same instance that getCaratulasByIDAs produced, extended in
            // place with the linked headers.
            return list;
        }

        /// <summary>
        /// Unlike the other lookups, MONTO_FOB_DIV is summed across items here, casting to
        /// DECIMAL(18,2). The two figures are not comparable: with two items of 100.50 and 200,
        /// this method gives 300.50 while the MAX queries give 200.
        /// </summary>
        public static List<Caratula> getCaratulasByIDAs(string NroInterno)
        {
            SqlDataReader dr = null;
            List<Caratula> list = new List<Caratula>();
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = "SELECT  CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE,        CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, CC.NRO_REG_MANIFIESTO, CC.COMPRADOR_VENDEDOR,        CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO, CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, CC.PESO_BRUTO_BULTOS,        CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE, CC.CUIT_TRANSPORTISTA,        CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS, CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE, CC.CONDICION_VENTA,       CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, CC.INSCRIPTO_EN_IVA, CC.COTIZACION_PAGOS,        CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO, "
                           + @"        CC.PAIS_DESTINO,
                                   MAX(IA.PAIS_PROCEDENCIA) AS PAIS_PROCEDENCIA, SUM(CAST(IA.MONTO_FOB_DIV AS DECIMAL(18,2))) AS MONTO_FOB_DIV,
                                   MAX(IA.AJUSTE_A_INCLUIR) AS AJUSTE_A_INCLUIR, MAX(IA.MONTO_FOB_DOL) AS MONTO_FOB_DOL ,
                                   cast(CC.FECHA_OFICIALIZACION as datetime) as FechaOficializacion, CC.ADUANA_DESTINO  FROM CARATULA_CARATULA AS CC INNER JOIN
                                   ITEMS_ARTICULOS AS IA ON CC.DESPACHO = IA.IDN_DESPACHO WHERE (CC.IDENTIFICADOR_PROPIO = @IDENTIFICADOR_PROPIO) AND (CC.DESTINACION IN ('IDA4'))GROUP BY CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE,  
		                                   CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, 
		                                   CC.NRO_REG_MANIFIESTO, CC.COMPRADOR_VENDEDOR,
                                           CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO,
                                           CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, CC.PESO_BRUTO_BULTOS,        
                                               CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE, 
                                               CC.CUIT_TRANSPORTISTA,
                                               CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS,
                                               CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE, CC.CONDICION_VENTA,   
                                               CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, 
                                               CC.INSCRIPTO_EN_IVA, CC.COTIZACION_PAGOS,       
                                               CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO,   
                                               CC.PAIS_DESTINO,
                                                cast(CC.FECHA_OFICIALIZACION as datetime), CC.ADUANA_DESTINO  ORDER BY FechaOficializacion ASC ";
                        // A single-value IN ('IDA4') behaves exactly like DESTINACION = 'IDA4'.
                        cmd.CommandTimeout = 90;
                        // Only MONTO_FOB_DIV is summed. AJUSTE_A_INCLUIR and MONTO_FOB_DOL are
                        // still MAX here and keep the largest item value, unlike GetCaratula,
                        // which sums all three.
                        cmd.Parameters.AddWithValue("@IDENTIFICADOR_PROPIO ", NroInterno);


                        // If any item's MONTO_FOB_DIV cannot be cast to DECIMAL(18,2), the server
                        // raises a conversion error. The catch then shows it and returns the rows
                        // read so far, usually none.
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            Caratula c = loadCaratula(dr);
                            list.Add(c);
                        }
                    }
                }

                return list;
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show("CaratulaDA->getCaratulaBy", exc.Message);
                return list;
            }
        }
        /// <summary>
        /// Maps one reader row to a Caratula. Every query whose reader is passed here must expose
        /// all the column names read below, including aliased ones such as FechaOficializacion,
        /// MONTO_FOB_DIV and ADUANA_DESTINO. A missing column throws IndexOutOfRangeException. Null
        /// strings become "", null amounts become 0, and null dates stay null.
        /// </summary>
        private static Caratula loadCaratula(SqlDataReader dr)
        {
            // Properties not set below keep the defaults of a new Caratula. OrigenDestino in
            // particular is assigned only when the country column chosen by the type has a value.
            Caratula car = new Caratula();

            // Amounts are parsed with a fixed en-US culture so the result does not depend on the
            // workstation's regional settings.
            CultureInfo culture = new CultureInfo("en-US");
            // temp holds the normalised text of each amount just before parsing. It is reused for
            // every numeric column and has no meaning between them.
            string temp;
            // For text columns both branches give the same string, because DBNull.ToString()
            // returns "". The IsDBNull tests only make the empty default explicit; for the amounts
            // and dates below they are what prevents a conversion error.
            if (Convert.IsDBNull(dr["DESPACHO"]))
            {
                car.Despacho = "";
            }
            else
            {
                car.Despacho = dr["DESPACHO"].ToString();
            }

            if (Convert.IsDBNull(dr["DESTINACION"]))
            {
                car.Destinacion = "";
            }
            else
            {
                car.Destinacion = dr["DESTINACION"].ToString();
            }

            if (Convert.IsDBNull(dr["IDENTIFICADOR_PROPIO"]))
            {
                car.IdentificadorPropio = "";
            }
            else
            {
                car.IdentificadorPropio = dr["IDENTIFICADOR_PROPIO"].ToString();
            }

            if (Convert.IsDBNull(dr["CUIT_DESPACHANTE"]))
            {
                car.CuitDespachante = "";
            }
            else
            {
                car.CuitDespachante = dr["CUIT_DESPACHANTE"].ToString();
            }

            if (Convert.IsDBNull(dr["CUIT_IMPO_EXPO"]))
            {
                car.CuitCliente = "";
            }
            else
            {
                car.CuitCliente = dr["CUIT_IMPO_EXPO"].ToString();
            }

            if (Convert.IsDBNull(dr["COMPRADOR_VENDEDOR"]))
            {
                car.VendedorComprador = "";
            }
            else
            {
                car.VendedorComprador = dr["COMPRADOR_VENDEDOR"].ToString();
            }

            // A null TIPO_IMPO_EXPO is treated as "E", so it follows the PAIS_DESTINO branch
            // below. The TIPO_IMPO_EXPO property set further down keeps the raw null.
            if (Convert.IsDBNull(dr["TIPO_IMPO_EXPO"]))
            {
                car.CSTAIMPEXP = "E";
            }
            else
            {
                // Any value other than exactly "E", such as "I" or a lower-case "e", takes the
                // PAIS_PROCEDENCIA branch below.
                car.CSTAIMPEXP = dr["TIPO_IMPO_EXPO"].ToString();
            }


            // The country comes from PAIS_DESTINO when the type is "E", and from PAIS_PROCEDENCIA
            // for any other type. When the chosen column is null, CSTAIMPEXP is cleared to "" and
            // OrigenDestino is left unset. An empty CSTAIMPEXP therefore signals a missing
            // country, not a missing type.
            if (car.CSTAIMPEXP == "E")
            {
                if (Convert.IsDBNull(dr["PAIS_DESTINO"]))
                {
                    car.CSTAIMPEXP = "";
                }
                else
                {
                    car.OrigenDestino = dr["PAIS_DESTINO"].ToString();
                }
            }
            else
            {
                // In the aggregated lookups PAIS_PROCEDENCIA is MAX over the items, and MAX
                // ignores NULLs. It is therefore NULL only when no item has an origin country.
                if (Convert.IsDBNull(dr["PAIS_PROCEDENCIA"]))
                {
                    car.CSTAIMPEXP = "";
                }
                else
                {
                    // In searchBy and its variants PAIS_PROCEDENCIA is the raw item value, one per
                    // grouped row. OrigenDestino can then differ between the rows of the same
                    // declaration.
                    car.OrigenDestino = dr["PAIS_PROCEDENCIA"].ToString();
                }
            }

            if (Convert.IsDBNull(dr["COD_ADUANA"]))
            {
                car.Aduana = "";
            }
            else
            {
                car.Aduana = dr["COD_ADUANA"].ToString();
            }




            if (Convert.IsDBNull(dr["CONDICION_VENTA"]))
            {
                car.CodigoCondicionVenta = "";
            }
            else
            {
                car.CodigoCondicionVenta = dr["CONDICION_VENTA"].ToString();
            }


            // MONTO_FOB_DIV comes from the items, and its meaning depends on the query: a MAX in
            // most lookups, a SUM in getCaratulasByIDAs and GetCaratula, and a constant 0 in the
            // searches and the pending list.
            if (Convert.IsDBNull(dr["MONTO_FOB_DIV"]))
            {
                car.Costos = 0;
            }
            else
            {
                // Decimal commas are turned into points before parsing with en-US. For example,
                // "1234,56" becomes 1234.56. A value that already uses a point parses unchanged.
                // This same conversion is applied to every amount below.
                temp = dr["MONTO_FOB_DIV"].ToString().Replace(',', '.');
                // ToString on a numeric column formats with the current culture, so a workstation
                // whose decimal separator is a comma yields "1234,56". After the Replace this
                // parses to 1234.56 on any workstation. Text that also holds thousands separators,
                // such as "1.234,56", becomes "1.234.56" and throws FormatException, which ends
                // the caller's row loop.
                car.Costos = Convert.ToDecimal(temp, culture);
            }

            if (Convert.IsDBNull(dr["COTIZACION_PAGOS"]))
            {
                car.TipoDeCambio = 0;
            }
            else
            {
                temp = dr["COTIZACION_PAGOS"].ToString().Replace(',', '.');
                // A NULL COTIZACION_PAGOS gives 0, so a TipoDeCambio of 0 means the rate was
                // missing. It does not distinguish a stored zero.
                car.TipoDeCambio = Convert.ToDecimal(temp, culture);
            }

            // PaseDolarCostos, PaseDolarFlete and PaseDolarSeguro are always 0 here. No dollar
            // conversion is done at load time.
            car.PaseDolarCostos = 0;





            if (Convert.IsDBNull(dr["DIVISA_FOB"]))
            {
                // DIVISA_FOB is read twice, into IdDivisasCostos here and into DivisasFob further
                // down, so both always hold the same currency code.
                car.IdDivisasCostos = "";
            }
            else
            {
                car.IdDivisasCostos = dr["DIVISA_FOB"].ToString();
            }

            // MONTO_FLETE and MONTO_SEGURO are header columns. Every query returns the same
            // freight and insurance amounts for a declaration, however its items are aggregated.
            if (Convert.IsDBNull(dr["MONTO_FLETE"]))
            {
                car.Flete = 0;
            }
            else
            {
                temp = dr["MONTO_FLETE"].ToString().Replace(',', '.');
                car.Flete = Convert.ToDecimal(temp, culture);
            }

            if (Convert.IsDBNull(dr["DIVISA_FLETE"]))
            {
                car.IdDivisaFlete = "";
            }
            else
            {
                car.IdDivisaFlete = dr["DIVISA_FLETE"].ToString();
            }

            car.PaseDolarFlete = 0;

            if (Convert.IsDBNull(dr["MONTO_SEGURO"]))
            {
                car.Seguro = 0;
            }
            else
            {
                temp = dr["MONTO_SEGURO"].ToString().Replace(',', '.');
                car.Seguro = Convert.ToDecimal(temp, culture);
            }

            if (Convert.IsDBNull(dr["DIVISA_SEGURO"]))
            {
                car.IdDivisasSeguro = "";
            }
            else
            {
                car.IdDivisasSeguro = dr["DIVISA_SEGURO"].ToString();
            }

            car.PaseDolarSeguro = 0;

            // AJUSTE_A_INCLUIR is a MAX over items in most lookups, a SUM in GetCaratula, and the
            // constant 0 in the searches and in getListaCaratulaOficializadas.
            if (Convert.IsDBNull(dr["AJUSTE_A_INCLUIR"]))
            {
                car.AjusteIncluir = 0;
            }
            else
            {
                temp = dr["AJUSTE_A_INCLUIR"].ToString().Replace(',', '.');
                car.AjusteIncluir = Convert.ToDecimal(temp, culture);
            }

            if (Convert.IsDBNull(dr["MATRICULA_MEDIO_TRANSPORTE"]))
            {
                car.NombreTransporte = "";
            }
            else
            {
                car.NombreTransporte = dr["MATRICULA_MEDIO_TRANSPORTE"].ToString();
            }

            if (Convert.IsDBNull(dr["DOC_TRANSPORTE"]))
            {
                car.NroDocTransporte = "";
            }
            else
            {
                car.NroDocTransporte = dr["DOC_TRANSPORTE"].ToString();
            }

            if (Convert.IsDBNull(dr["NRO_GUIA"]))
            {
                car.NroReferencia = "";
            }
            else
            {
                car.NroReferencia = dr["NRO_GUIA"].ToString();
            }

            if (Convert.IsDBNull(dr["NRO_REG_MANIFIESTO"]))
            {
                car.NroOrdenCompra = "";
            }
            else
            {
                car.NroOrdenCompra = dr["NRO_REG_MANIFIESTO"].ToString();
            }

            if (Convert.IsDBNull(dr["BASE_IMPONIBLE"]))
            {
                car.BaseImponible = 0;
            }
            else
            {
                temp = dr["BASE_IMPONIBLE"].ToString().Replace(',', '.');
                car.BaseImponible = Convert.ToDecimal(temp, culture);
            }

            if (Convert.IsDBNull(dr["FECHA_LLEGADA_TRANSPORTE"]))
            {
                car.FechaArribo = null;
            }
            else
            {
                car.FechaArribo = Convert.ToDateTime(dr["FECHA_LLEGADA_TRANSPORTE"]);
            }

            if (Convert.IsDBNull(dr["MEDIO_TRANSPORTE"]))
            {
                // A NULL transport code gives "" for both fields. That matches the label
                // getMedioTranstporte returns for an unknown code, and Via tells the two cases
                // apart: "" versus the raw code.
                car.MedioTransporte = "";
                car.Via = "";
            }
            else
            {
                // MedioTransporte gets the readable label while Via keeps the raw code. For
                // example, "4" gives "Camión" and "4".
                car.MedioTransporte = getMedioTranstporte(dr["MEDIO_TRANSPORTE"].ToString());
                car.Via = dr["MEDIO_TRANSPORTE"].ToString();
            }

            // Reads MONTO_FOB_DIV a second time. Costos and MontoFobDiv always hold the same
            // value.
            if (Convert.IsDBNull(dr["MONTO_FOB_DIV"]))
            {
                car.MontoFobDiv = 0;
            }
            else
            {
                temp = dr["MONTO_FOB_DIV"].ToString().Replace(',', '.');
                car.MontoFobDiv = Convert.ToDecimal(temp, culture);
            }

            if (Convert.IsDBNull(dr["MONTO_FOB_DOL"]))
            {
                car.MontoFobDol = 0;
            }
            else
            {
                temp = dr["MONTO_FOB_DOL"].ToString().Replace(',', '.');
                // MONTO_FOB below is read from the header rather than the items. MontoFob is
                // unaffected by the aggregation choice, while MontoFobDol follows it.
                car.MontoFobDol = Convert.ToDecimal(temp, culture);
            }

            if (Convert.IsDBNull(dr["DIVISA_FOB"]))
            {
                car.DivisasFob = "";
            }
            else
            {
                car.DivisasFob = dr["DIVISA_FOB"].ToString();
            }

            if (Convert.IsDBNull(dr["MONTO_FOB"]))
            {
                car.MontoFob = 0;
            }
            else
            {
                temp = dr["MONTO_FOB"].ToString().Replace(',', '.');
                car.MontoFob = Convert.ToDecimal(temp, culture);
            }

            // The aliased cast column is read here, not FECHA_OFICIALIZACION. The raw column is
            // selected by every query but never read in this method.
            if (Convert.IsDBNull(dr["FechaOficializacion"]))
            {
                car.FechaOficializacion = null;
            }
            else
            {
                car.FechaOficializacion = Convert.ToDateTime(dr["FechaOficializacion"]);
            }
            // Unlike the other text fields, a null ADUANA_DESTINO stays null rather than becoming
            // "".
            if (Convert.IsDBNull(dr["ADUANA_DESTINO"]))
            {
                car.AduanaDestino = null;
            }
            else
            {

                car.AduanaDestino = dr["ADUANA_DESTINO"].ToString();
            }
            // TIPO_IMPO_EXPO is read again to keep the raw value. Some search queries select the
            // column twice; the lookup by name returns the first occurrence, which holds the same
            // value.
            if (Convert.IsDBNull(dr["TIPO_IMPO_EXPO"]))
            {
                car.TIPO_IMPO_EXPO = null;
            }
            else
            {
                car.TIPO_IMPO_EXPO = dr["TIPO_IMPO_EXPO"].ToString();
            }
            // Nothing is read beyond the current row, so the caller's Read loop keeps control of
            // the cursor.
            return car;
        }
        /// <summary>
        /// Returns one header with item amounts summed, or null when no header matches, when the
        /// declaration has no item lines (because of the INNER JOIN), or on error. The SUM casts
        /// every item value to DECIMAL(18,2), so a non-numeric item value makes the whole query
        /// fail.
        /// </summary>
        public static Caratula GetCaratula(string despacho)
        {
            SqlDataReader dr = null;
            // car stays null unless a row is read, so null doubles as the not-found result.
            Caratula car = null;
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = "SELECT CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE,        CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, CC.NRO_REG_MANIFIESTO, CC.COMPRADOR_VENDEDOR,        CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO, CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, CC.PESO_BRUTO_BULTOS,        CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE, CC.CUIT_TRANSPORTISTA,        CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS, CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE, CC.CONDICION_VENTA,       CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, CC.INSCRIPTO_EN_IVA, CC.COTIZACION_PAGOS,        CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO, "
                      + @"        CC.PAIS_DESTINO, CAST(CC.FECHA_OFICIALIZACION as datetime) as FechaOficializacion, 
                                  MAX(IA.PAIS_PROCEDENCIA) as PAIS_PROCEDENCIA, SUM(CAST(IA.MONTO_FOB_DIV AS DECIMAL(18,2))) as MONTO_FOB_DIV ,
                                  SUM(CAST(IA.AJUSTE_A_INCLUIR AS DECIMAL(18,2))) as AJUSTE_A_INCLUIR, SUM(CAST(IA.MONTO_FOB_DOL AS DECIMAL(18,2))) as MONTO_FOB_DOL, CC.ADUANA_DESTINO FROM CARATULA_CARATULA AS CC INNER JOIN
                                  ITEMS_ARTICULOS AS IA ON CC.DESPACHO = IA.IDN_DESPACHO WHERE (CC.DESPACHO = @despacho) GROUP BY CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE,        CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, CC.NRO_REG_MANIFIESTO, CC.COMPRADOR_VENDEDOR,        CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO, CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, CC.PESO_BRUTO_BULTOS,        CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE, CC.CUIT_TRANSPORTISTA,        CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS, CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE, CC.CONDICION_VENTA,       CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, CC.INSCRIPTO_EN_IVA, CC.COTIZACION_PAGOS,        CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO, "
                      + @"        CC.PAIS_DESTINO,
                                 CC.FECHA_OFICIALIZACION, CC.ADUANA_DESTINO ";
                        // SUM skips NULL items. Item MONTO_FOB_DIV values of 100.50, NULL and 200
                        // give the header 300.50. When every item is NULL the SUM is NULL, and
                        // loadCaratula turns it into 0.
                        cmd.CommandTimeout = 90;
                        // despacho is compared with =, so the header must match exactly. A null
                        // argument leaves the parameter unset, the command fails and the method
                        // returns null through the catch.
                        cmd.Parameters.AddWithValue("@despacho ", despacho);



                        dr = cmd.ExecuteReader();
                        // Only the first row is mapped, and any further rows are ignored.
                        if (dr.Read())
                        {
                            car = loadCaratula(dr);
                        }
                    }
                }
                return car;
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show("CaratulaDA->getCaratula", exc.Message);
                MessageBox.Show(ConfiguracionProcesoRet.Connection.ConnectionString);
                return null;
            }

        }
        /// <summary>
        /// Filters optionally by exact DESTINACION and by an official-date range. The date filter
        /// applies only when both dates are given; if either is null, no date restriction is
        /// applied. Results come oldest first.
        /// </summary>
        public static List<Caratula> searchByDestinacion(string DESTINACION, DateTime? FECHA_OFICIALIZACION_INI, DateTime? FECHA_OFICIALIZACION_FIN)
        {
            SqlDataReader dr = null;
            // car is reassigned for every row, and each assignment is a new Caratula from
            // loadCaratula, so the list entries are distinct objects.
            Caratula car = null;
            List<Caratula> list = new List<Caratula>();
            // This starts as null, which is fine because C# string concatenation treats null as
            // empty.
            string where = null;
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // isFiltro is decided once and used twice: for the SQL text and for the
                        // binding below. The date clause and its two parameters therefore always
                        // appear together.
                        bool isFiltro = false;
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        // The date range is applied only when both bounds are present. A single
                        // bound is silently ignored.
                        if (FECHA_OFICIALIZACION_INI != null && FECHA_OFICIALIZACION_FIN != null)
                        {
                            isFiltro = true;
                        }

                        // The amount columns are the string '0', which loadCaratula parses to 0.
                        // Search results carry no item amounts, only header values such as
                        // MONTO_FOB and MONTO_FLETE.
                        string query = @"SELECT CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE, 
                        CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, CC.NRO_REG_MANIFIESTO, 
                        CC.COMPRADOR_VENDEDOR, CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO, CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, 
                        CC.PESO_BRUTO_BULTOS, CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE,
                        CC.CUIT_TRANSPORTISTA, CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS, CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE,
                        CC.CONDICION_VENTA, CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, CC.INSCRIPTO_EN_IVA,
                        CC.COTIZACION_PAGOS, CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO, " +
                        @" CC.PAIS_DESTINO, 
                        IA.PAIS_PROCEDENCIA, '0' AS MONTO_FOB_DIV, '0' AS AJUSTE_A_INCLUIR, '0' AS MONTO_FOB_DOL, CAST(CC.FECHA_OFICIALIZACION AS datetime) 
                        AS FechaOficializacion, CC.ADUANA_DESTINO, CC.TIPO_IMPO_EXPO FROM CARATULA_CARATULA AS CC INNER JOIN
                        ITEMS_ARTICULOS AS IA ON CC.DESPACHO = IA.IDN_DESPACHO WHERE ";

                        // "(1=1)" keeps the SQL valid when no destination is given, so the
                        // optional AND clause can always be appended.
                        if (DESTINACION != null)
                        {
                            where += "(CC.DESTINACION = @DESTINACION ) ";
                        }
                        else
                        {
                            where += "(1=1) ";
                        }

                        // BETWEEN is inclusive at both ends, and the cast rounds to the minute. An
                        // end bound at 00:00 on a day therefore excludes later rows from that same
                        // day.
                        if (isFiltro)
                        {
                            where += @"       AND cast(CC.FECHA_OFICIALIZACION as smalldatetime) between  @FECHA_INI AND @FECHA_FIN ";
                        }



                        // IA.PAIS_PROCEDENCIA is in the GROUP BY, so a declaration whose items
                        // have different origin countries appears once per country.
                        query = query + where +
                                @"GROUP BY CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE, 
                        CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, CC.NRO_REG_MANIFIESTO, 
                        CC.COMPRADOR_VENDEDOR, CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO, CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, 
                        CC.PESO_BRUTO_BULTOS, CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE,
                        CC.CUIT_TRANSPORTISTA, CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS, CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE,
                        CC.CONDICION_VENTA, CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, CC.INSCRIPTO_EN_IVA,
                        CC.COTIZACION_PAGOS, CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO, CC.PAIS_DESTINO, " +
                                    @"IA.PAIS_PROCEDENCIA, CAST(CC.FECHA_OFICIALIZACION AS datetime), CC.ADUANA_DESTINO, CC.TIPO_IMPO_EXPO 
                                                        ORDER BY cast(CC.FECHA_OFICIALIZACION as smalldatetime) ASC ";

                        // Destination "IDA4" with both dates gives WHERE (CC.DESTINACION =
                        // @DESTINACION ) AND cast(...) between @FECHA_INI AND @FECHA_FIN. A null
                        // destination with no dates gives just WHERE (1=1), which returns every
                        // header that has items.
                        cmd.CommandText = query;
                        cmd.CommandTimeout = 90;
                        // The parameter is added under the same condition that put it into the
                        // WHERE text, so the SQL never references an unbound name.
                        if (DESTINACION != null)
                        {
                            cmd.Parameters.AddWithValue("@DESTINACION", DESTINACION);
                        }


                        if (isFiltro)
                        {
                            // Both bounds are passed with their time of day. A caller wanting a
                            // whole end day has to pass a later end time, since nothing here
                            // adjusts it the way getDepachosNOAsociados does.
                            cmd.Parameters.AddWithValue("@FECHA_INI", FECHA_OFICIALIZACION_INI.Value);
                            cmd.Parameters.AddWithValue("@FECHA_FIN", FECHA_OFICIALIZACION_FIN.Value);
                        }

                        dr = cmd.ExecuteReader();
                        // The log entry is written after the reader is already executing, so it
                        // records only queries that did not fail to start.
                        MyLog.getLog().Info("System.Data.CommandType.Text :" + cmd.CommandText);
                        // Concatenating the connection object calls its ToString. For
                        // SqlConnection that gives the type name rather than the connection
                        // string.
                        MyLog.getLog().Info("ConfiguracionProcesoRet.Connection" + ConfiguracionProcesoRet.Connection);

                        while (dr.Read())
                        {
                            car = loadCaratula(dr);
                            list.Add(car);
                        }
                    }
                }
                return list;
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show("CaratulaDA->getCaratula", exc.Message);
                return list;
            }

        }
        /// <summary>
        /// Both dates are required. Calling .Value on a null date throws InvalidOperationException,
        /// which is caught, logged and turned into an empty list. The fixed list of DESPACHO values
        /// is ORed outside the parenthesised filter, so those rows are returned whatever their
        /// dates, CUIT or IDENTIFICADOR_PROPIO.
        /// </summary>
        public static List<Caratula> searchByDestinacionNWC_Borrar(DateTime? FECHA_OFICIALIZACION_INI, DateTime?
            FECHA_OFICIALIZACION_FIN)
        {
            SqlDataReader dr = null;
            Caratula car = null;
            List<Caratula> list = new List<Caratula>();
            string where = null;
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        bool isFiltro = false;
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.Text;

                        // Headers with the CUIT_DESPACHANTE value given in this condition are
                        // excluded from the date-filtered part only.
                        string query = @"SELECT CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE, 
                        CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, CC.NRO_REG_MANIFIESTO, 
                        CC.COMPRADOR_VENDEDOR, CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO, CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, 
                        CC.PESO_BRUTO_BULTOS, CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE,
                        CC.CUIT_TRANSPORTISTA, CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS, CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE,
                        CC.CONDICION_VENTA, CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, CC.INSCRIPTO_EN_IVA,
                        CC.COTIZACION_PAGOS, CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO, " +
                                    @" CC.PAIS_DESTINO, 
                        IA.PAIS_PROCEDENCIA, '0' AS MONTO_FOB_DIV, '0' AS AJUSTE_A_INCLUIR, '0' AS MONTO_FOB_DOL, CAST(CC.FECHA_OFICIALIZACION AS datetime) 
                        AS FechaOficializacion, CC.ADUANA_DESTINO, CC.TIPO_IMPO_EXPO FROM CARATULA_CARATULA AS CC INNER JOIN
                        ITEMS_ARTICULOS AS IA ON CC.DESPACHO = IA.IDN_DESPACHO WHERE ( (CC.IDENTIFICADOR_PROPIO IS NOT NULL) AND " +
                                        @" ( CC.CUIT_DESPACHANTE <> '20000000000' ) AND " +
                                @"  cast(CC.FECHA_OFICIALIZACION as smalldatetime) between  @FECHA_INI AND @FECHA_FIN )";

                        where += " OR CC.Despacho IN " +
                                 @"
                                                        ('21001SIMI208397Z',
                                                        '21001SIMI243018F',
                                                        '21001SIMI253273J',
                                                        '21001SIMI254491M',
                                                        '21001SIMI255710H',
                                                        '21001SIMI257639T',
                                                        '21001SIMI257656S',
                                                        '21001SIMI258538S',
                                                        '21001SIMI261762L',
                                                        '21001SIMI261889V',
                                                        '21001SIMI265090J',
                                                        '21001SIMI265927S',
                                                        '21001SIMI266571Y',
                                                        '21001SIMI273598V',
                                                        '21001SIMI278949D',
                                                        '21001SIMI279702Y',
                                                        '21001SIMI280076K',
                                                        '21001SIMI281191J',
                                                        '21001SIMI287059S',
                                                        '21001SIMI287083P',
                                                        '21001SIMI287264Z',
                                                        '21001SIMI289440Y',
                                                        '21001SIMI289598F',
                                                        '21001SIMI289760T',
                                                        '21001SIMI292488U',
                                                        '21073SIMI086580A',
                                                        '21073SIMI091956D',
                                                        '21073SIMI092578E',
                                                        '21073SIMI093115P',
                                                        '21073SIMI094058W',
                                                        '21073SIMI094285B',
                                                        '21073SIMI094616W')

";

                        // where holds only the OR list here. The final text is the parenthesised
                        // filter, then OR CC.Despacho IN (...), then the GROUP BY. SQL evaluates
                        // AND before OR, and the outer parentheses already group the three
                        // conditions.
                        query = query + where +
                                @"GROUP BY CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE, 
                        CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, CC.NRO_REG_MANIFIESTO, 
                        CC.COMPRADOR_VENDEDOR, CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO, CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, 
                        CC.PESO_BRUTO_BULTOS, CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE,
                        CC.CUIT_TRANSPORTISTA, CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS, CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE,
                        CC.CONDICION_VENTA, CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, CC.INSCRIPTO_EN_IVA,
                        CC.COTIZACION_PAGOS, CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO, CC.PAIS_DESTINO, " +
                                    @"IA.PAIS_PROCEDENCIA, CAST(CC.FECHA_OFICIALIZACION AS datetime), CC.ADUANA_DESTINO, CC.TIPO_IMPO_EXPO 
                                                        ORDER BY cast(CC.FECHA_OFICIALIZACION as smalldatetime) ASC ";

                        cmd.CommandText = query;
                        cmd.CommandTimeout = 90;


                        // The dates are bound as DateTime values and compared with the column cast
                        // to smalldatetime. This code does not round or truncate the bound values.
                        cmd.Parameters.AddWithValue("@FECHA_INI", FECHA_OFICIALIZACION_INI.Value);
                        cmd.Parameters.AddWithValue("@FECHA_FIN", FECHA_OFICIALIZACION_FIN.Value);


                        // The listed DESPACHO values still need at least one item line, because
                        // the INNER JOIN applies to the OR branch as well.
                        dr = cmd.ExecuteReader();
                        MyLog.getLog().Info("System.Data.CommandType.Text :" + cmd.CommandText);
                        MyLog.getLog().Info("ConfiguracionProcesoRet.Connection" + ConfiguracionProcesoRet.Connection);

                        while (dr.Read())
                        {
                            // As in searchByDestinacion, each row is one header paired with one
                            // item origin country, and its amounts are parsed from the constant
                            // '0' columns.
                            car = loadCaratula(dr);
                            list.Add(car);
                        }
                    }
                }
                return list;
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show("CaratulaDA->getCaratula", exc.Message);
                return list;
            }

        }

        /// <summary>
        /// Same filters as searchBy, but declarations already present in SeguimientoOperaciones are
        /// excluded. DESPACHO, IDENTIFICADOR_PROPIO and CUIT_DESPACHANTE must not be null, because
        /// Trim is called on each of them. Pass "" to skip a filter. The result has no ORDER BY.
        /// </summary>
        public static List<Caratula> searchByNotInSeguimiento(string DESPACHO, string IDENTIFICADOR_PROPIO,
            string CUIT_DESPACHANTE,
            DateTime? FECHA_OFICIALIZACION_INI, DateTime? FECHA_OFICIALIZACION_FIN)
        {
            SqlDataReader dr = null;
            Caratula car = null;
            List<Caratula> list = new List<Caratula>();
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        bool isFiltro = false;
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        if (FECHA_OFICIALIZACION_INI != null && FECHA_OFICIALIZACION_FIN != null)
                        {
                            isFiltro = true;
                        }

                        string query = @"SELECT CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE, 
                        CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, CC.NRO_REG_MANIFIESTO, 
                        CC.COMPRADOR_VENDEDOR, CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO, CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, 
                        CC.PESO_BRUTO_BULTOS, CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE,
                        CC.CUIT_TRANSPORTISTA, CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS, CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE,
                        CC.CONDICION_VENTA, CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, CC.INSCRIPTO_EN_IVA,
                        CC.COTIZACION_PAGOS, CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO, " +
                                   @" CC.PAIS_DESTINO, 
                        IA.PAIS_PROCEDENCIA, '0' AS MONTO_FOB_DIV, '0' AS AJUSTE_A_INCLUIR, '0' AS MONTO_FOB_DOL, CAST(CC.FECHA_OFICIALIZACION AS datetime) 
                        AS FechaOficializacion, CC.ADUANA_DESTINO FROM CARATULA_CARATULA AS CC INNER JOIN
                        ITEMS_ARTICULOS AS IA ON CC.DESPACHO = IA.IDN_DESPACHO WHERE ";

                        // The subquery drops nulls for the same reason as in
                        // getDepachosNOAsociados: a single NULL in a NOT IN list would make the
                        // filter exclude every row.
                        query += @"  CC.DESPACHO NOT IN (Select so.Despacho from  alphaseguimiento.dbo.SeguimientoOperaciones as so where so.despacho is not null) and ";
                        // where starts as "" here rather than null. The concatenations below build
                        // the same text either way.
                        string where = "";
                        // Each text filter is a substring match. The '%' wildcards are
                        // concatenated in SQL around the parameter, so the typed value stays
                        // parameterized. Any % or _ typed by the user still acts as a wildcard.
                        // Whitespace-only input counts as empty.
                        if (DESPACHO.Trim().Length > 0)
                        {
                            where = where + " (CC.DESPACHO LIKE '%' + @DESPACHO + '%' ) AND ";
                            // The pattern is assembled on the server: for DESPACHO "123" the
                            // condition behaves as CC.DESPACHO LIKE '%123%' and matches the text
                            // anywhere in the column.
                            cmd.Parameters.AddWithValue("@DESPACHO", DESPACHO);
                        }
                        else
                        {
                            where += " (1=1) AND ";
                        }
                        if (IDENTIFICADOR_PROPIO.Trim().Length > 0)
                        {
                            where = where + " (CC.IDENTIFICADOR_PROPIO  LIKE '%' + @IDENTIFICADOR_PROPIO + '%') AND ";
                            // Matching on IDENTIFICADOR_PROPIO is substring-based here, unlike the
                            // exact = used by getCaratulaBy and the other lookups by identifier.
                            cmd.Parameters.AddWithValue("@IDENTIFICADOR_PROPIO", IDENTIFICADOR_PROPIO);
                        }
                        else
                        {
                            where += " (1=1) AND ";
                        }
                        // The last text filter adds no trailing AND, so the optional date clause
                        // below can begin with its own AND.
                        if (CUIT_DESPACHANTE.Trim().Length > 0)
                        {
                            where = where + "  (CC.CUIT_DESPACHANTE LIKE '%' + @CUIT_DESPACHANTE + '%')  ";
                            cmd.Parameters.AddWithValue("@CUIT_DESPACHANTE", CUIT_DESPACHANTE);
                        }
                        else
                        {
                            where += " (1=1) ";
                        }
                        if (isFiltro)
                        {
                            where += @"       AND cast(CC.FECHA_OFICIALIZACION as smalldatetime) between  @FECHA_INI AND @FECHA_FIN ";
                        }

                        // With DESPACHO "123", the other two arguments "" and both dates given,
                        // the text reads NOT IN (...) and (CC.DESPACHO LIKE ...) AND (1=1) AND
                        // (1=1) AND cast(...) between @FECHA_INI AND @FECHA_FIN, then GROUP BY.
                        query = query + where +
                                @"GROUP BY CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE, 
                        CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, CC.NRO_REG_MANIFIESTO, 
                        CC.COMPRADOR_VENDEDOR, CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO, CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, 
                        CC.PESO_BRUTO_BULTOS, CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE,
                        CC.CUIT_TRANSPORTISTA, CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS, CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE,
                        CC.CONDICION_VENTA, CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, CC.INSCRIPTO_EN_IVA,
                        CC.COTIZACION_PAGOS, CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO, CC.PAIS_DESTINO, " +
                                  @"IA.PAIS_PROCEDENCIA, CAST(CC.FECHA_OFICIALIZACION AS datetime), CC.ADUANA_DESTINO  ";

                        cmd.CommandText = query;
                        cmd.CommandTimeout = 90;
                        if (isFiltro)
                        {
                            cmd.Parameters.AddWithValue("@FECHA_INI", FECHA_OFICIALIZACION_INI.Value);
                            cmd.Parameters.AddWithValue("@FECHA_FIN", FECHA_OFICIALIZACION_FIN.Value);
                        }


                        dr = cmd.ExecuteReader();
                        // CommandText is logged with its placeholders, not the bound values, so
                        // the log does not show what the user searched for.
                        MyLog.getLog().Info("System.Data.CommandType.Text :" + cmd.CommandText);
                        MyLog.getLog().Info("ConfiguracionProcesoRet.Connection" + ConfiguracionProcesoRet.Connection);

                        while (dr.Read())
                        {
                            car = loadCaratula(dr);
                            list.Add(car);
                        }
                    }
                }
                return list;
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show("CaratulaDA->getCaratula", exc.Message);
                return list;
            }

        }
        /// <summary>
        /// Substring search on DESPACHO, IDENTIFICADOR_PROPIO and CUIT_DESPACHANTE, with an
        /// optional date range that applies only when both bounds are given. None of the text
        /// arguments may be null; pass "" to skip one. A declaration whose items have several
        /// origin countries appears once per country, in no guaranteed order.
        /// </summary>
        public static List<Caratula> searchBy(string DESPACHO, string IDENTIFICADOR_PROPIO, string CUIT_DESPACHANTE,
            DateTime? FECHA_OFICIALIZACION_INI, DateTime? FECHA_OFICIALIZACION_FIN)
        {
            SqlDataReader dr = null;
            Caratula car = null;
            List<Caratula> list = new List<Caratula>();
            try
            {
                using (SqlConnection cn = ConfiguracionProcesoRet.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        bool isFiltro = false;
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        if (FECHA_OFICIALIZACION_INI != null && FECHA_OFICIALIZACION_FIN != null)
                        {
                            isFiltro = true;
                        }

                        // This SELECT matches the one in searchByNotInSeguimiento; the only
                        // difference is that this method has no SeguimientoOperaciones exclusion.
                        // Both produce rows of the same shape for loadCaratula.
                        string query = @"SELECT CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE, 
                        CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, CC.NRO_REG_MANIFIESTO, 
                        CC.COMPRADOR_VENDEDOR, CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO, CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, 
                        CC.PESO_BRUTO_BULTOS, CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE,
                        CC.CUIT_TRANSPORTISTA, CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS, CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE,
                        CC.CONDICION_VENTA, CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, CC.INSCRIPTO_EN_IVA,
                        CC.COTIZACION_PAGOS, CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO, " +
                                   @" CC.PAIS_DESTINO, 
                        IA.PAIS_PROCEDENCIA, '0' AS MONTO_FOB_DIV, '0' AS AJUSTE_A_INCLUIR, '0' AS MONTO_FOB_DOL, CAST(CC.FECHA_OFICIALIZACION AS datetime) 
                        AS FechaOficializacion, CC.ADUANA_DESTINO FROM CARATULA_CARATULA AS CC INNER JOIN
                        ITEMS_ARTICULOS AS IA ON CC.DESPACHO = IA.IDN_DESPACHO WHERE ";
                        string where = "";
                        // Whitespace-only input counts as empty. When a value is given, its
                        // untrimmed form is what gets bound to the parameter.
                        if (DESPACHO.Trim().Length > 0)
                        {
                            where = where + " (CC.DESPACHO LIKE '%' + @DESPACHO + '%' ) AND ";
                            cmd.Parameters.AddWithValue("@DESPACHO", DESPACHO);
                        }
                        else
                        {
                            where += " (1=1) AND ";
                        }
                        if (IDENTIFICADOR_PROPIO.Trim().Length > 0)
                        {
                            where = where + " (CC.IDENTIFICADOR_PROPIO  LIKE '%' + @IDENTIFICADOR_PROPIO + '%') AND ";
                            // The value reaches the server only as a parameter, so a quote typed
                            // in the identifier is ordinary data inside the LIKE pattern.
                            cmd.Parameters.AddWithValue("@IDENTIFICADOR_PROPIO", IDENTIFICADOR_PROPIO);
                        }
                        else
                        {
                            where += " (1=1) AND ";
                        }
                        if (CUIT_DESPACHANTE.Trim().Length > 0)
                        {
                            where = where + "  (CC.CUIT_DESPACHANTE LIKE '%' + @CUIT_DESPACHANTE + '%')  ";
                            cmd.Parameters.AddWithValue("@CUIT_DESPACHANTE", CUIT_DESPACHANTE);
                        }
                        else
                        {
                            where += " (1=1) ";
                        }
                        if (isFiltro)
                        {
                            where += @"       AND cast(CC.FECHA_OFICIALIZACION as smalldatetime) between  @FECHA_INI AND @FECHA_FIN ";
                        }

                        // With all three text arguments "" and no dates, the WHERE is (1=1) AND
                        // (1=1) AND (1=1). Every header with at least one item line is returned,
                        // once per origin country.
                        query = query + where +
                                @"GROUP BY CC.DESPACHO, CC.DESTINACION, CC.DECLARACION_SUMARIA, CC.DOC_TRANSPORTE, CC.COD_ADUANA, CC.CUIT_DESPACHANTE, 
                        CC.ESTADO_DECLARACION, CC.TIPO_IMPO_EXPO, CC.PUERTO_COMPANIA_AEREA, CC.NRO_GUIA, CC.NRO_REG_MANIFIESTO, 
                        CC.COMPRADOR_VENDEDOR, CC.CUIT_IMPO_EXPO, CC.NOMBRE_IMPO_EXPO, CC.DIVISA_SEGURO, CC.DIVISA_FLETE, CC.DIVISA_FOB, 
                        CC.PESO_BRUTO_BULTOS, CC.CANTIDAD_BULTOS, CC.MONTO_SEGURO, CC.MONTO_FLETE, CC.MONTO_FOB, CC.BASE_IMPONIBLE,
                        CC.CUIT_TRANSPORTISTA, CC.MEDIO_TRANSPORTE, CC.MARCA_BULTOS, CC.PAIS_MEDIO_TRANSPORTE, CC.MATRICULA_MEDIO_TRANSPORTE,
                        CC.CONDICION_VENTA, CC.CODIGO_DEPOSITO, CC.FECHA_OFICIALIZACION, CC.FECHA_LLEGADA_TRANSPORTE, CC.INSCRIPTO_EN_IVA,
                        CC.COTIZACION_PAGOS, CC.PESO_GUIA, CC.IDENTIFICADOR_PROPIO, CC.PAIS_DESTINO, " +
                                  @"IA.PAIS_PROCEDENCIA, CAST(CC.FECHA_OFICIALIZACION AS datetime), CC.ADUANA_DESTINO ";

                        cmd.CommandText = query;
                        cmd.CommandTimeout = 90;
                        if (isFiltro)
                        {
                            cmd.Parameters.AddWithValue("@FECHA_INI", FECHA_OFICIALIZACION_INI.Value);
                            cmd.Parameters.AddWithValue("@FECHA_FIN", FECHA_OFICIALIZACION_FIN.Value);
                        }


                        dr = cmd.ExecuteReader();
                        MyLog.getLog().Info("System.Data.CommandType.Text :" + cmd.CommandText);
                        MyLog.getLog().Info("ConfiguracionProcesoRet.Connection" + ConfiguracionProcesoRet.Connection);

                        while (dr.Read())
                        {
                            car = loadCaratula(dr);
                            list.Add(car);
                        }
                    }
                }
                // Every row has been copied into the list before the connection closes, so the
                // caller can use the results after the method returns.
                return list;
            }
            catch (Exception exc)
            {
                MyLog.getLog().Error("Error:" + exc.Message);
                MessageBox.Show("CaratulaDA->getCaratula", exc.Message);
                return list;
            }

        }

    }
}
