/*
 * Builds carpeta numbers and counters by calling SQL Server stored procedures, plus one text
 * query, and then formatting what comes back. Most string builders first draw a raw counter
 * through getNroCarpetaUnico and then add a year, a prefix or zero padding. Others read the first
 * row of a stored-procedure result and build the string from its columns. Each database call opens
 * its own connection from Configuracion.Connection, and nothing is kept between calls. On failure
 * a method logs through MyLog, shows a blocking Windows Forms message box and returns a sentinel:
 * "" for strings, -1 for counters or null for the detail object.
 */
using System;
using System.Data.SqlClient;
using Privenex.Util.Log;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Factory;
using Privenex.Util;

namespace Privenex.DAO.Seguimiento {
    /// <summary>
    /// Has only static methods and no fields, so calls share no in-memory state; any ordering
    /// between calls lives in the database procedures.
    /// </summary>
    public static class CarpetaDA {
        /// <summary>
        /// Service ID 2 draws the counter for service 2 and prefixes the full year; any other
        /// service draws service 1 and prefixes the year minus 2000. For example, with counter "17"
        /// in 2024 the result is "2024/0017" for ID 2 and "24/0017" otherwise. servicio must not be
        /// null. A non-numeric counter escapes as a FormatException.
        /// </summary>
        public static string getNroCarpetaCls(int codigoEstablecimiento, Servicios servicio) {
            string valor = null;
            string nro = null;
            int anioIN = 0;
            if (servicio.ID == 2) {
                nro = getNroCarpetaUnico(codigoEstablecimiento, 2);
                anioIN = DateTime.Today.Year;
                // An empty counter result is returned as "" before Convert.ToInt32 is reached,
                // since this method has no catch.
                if (nro == "") return "";
                // PadLeft only pads and never truncates, so counter 12345 gives "2024/12345".
                valor = anioIN.ToString() + "/" + Convert.ToInt32(nro).ToString().PadLeft(4, '0');
            } else {
                nro = getNroCarpetaUnico(codigoEstablecimiento, 1);
                if (nro == "") return "";
                // The short year is not zero padded, so a year from 2000 to 2009 would give one
                // digit, such as "5/0017".
                anioIN = DateTime.Today.Year - 2000;
                valor = anioIN.ToString() + "/" + Convert.ToInt32(nro).ToString().PadLeft(4, '0');
            }
            return valor;
        }

        /// <summary>
        /// The result is only servicio.PrefijoCodigo followed by the counter padded to four digits.
        /// For example, prefix "AB" and counter "7" give "AB0007". The counter comes from
        /// getNroCarpetaUnico for servicio.ID and codigoEstablecimiento.
        /// </summary>
        public static string getNroCarpetaCustomBrokers(decimal usuarioid, int codigoEstablecimiento, Servicios servicio) {
            string valor = null;
            string nro = null;
            int anioIN = 0;
            nro = getNroCarpetaUnico(codigoEstablecimiento, servicio.ID);
            if (nro == "") return "";
            anioIN = DateTime.Today.Year - 2000;

            Establecimientos establecimiento = SqlFactoryDA.getEstablecimientosDA().selectFirstBy(codigoEstablecimiento);
            // When PrefijoCodigo is null, valor stays null, so the caller gets null here and ""
            // when the counter could not be drawn.
            if (servicio.PrefijoCodigo!=null)
                valor = servicio.PrefijoCodigo + Convert.ToInt32(nro).ToString().PadLeft(4, '0');
            return valor;
        }

        /// <summary>
        /// Draws the counter for servicio.ID and formats it by service, using the two-digit year
        /// and the establishment's Prefijo. Service IDs other than 1, 2 or 3 fall through the
        /// switch and return null. For example, in 2024 with counter 35 and Prefijo "AB", service 1
        /// gives "24-0035-AB" and service 3 gives "24-V035-AB".
        /// </summary>
        public static string getNroCarpetaDorteRa(decimal usuarioid, int codigoEstablecimiento, Servicios servicio) {
            string valor = null;
            string nro = null;
            int servicioId = servicio.ID;
            int anioIN = 0;
            nro = getNroCarpetaUnico(codigoEstablecimiento, servicioId);
            if (nro == "") return "";
            anioIN = DateTime.Today.Year - 2000;
            // The establishment row is looked up only after a non-empty counter was obtained; its
            // Prefijo is appended in each of the three cases.
            Establecimientos establecimiento = SqlFactoryDA.getEstablecimientosDA().selectFirstBy(codigoEstablecimiento);
            switch (servicioId) {
                case 1:
                    valor = anioIN.ToString() + "-" + Convert.ToInt32(nro).ToString().PadLeft(4, '0') + "-" + establecimiento.Prefijo;
                    break;
                case 2://DJAI: 12DJ6140IM
                    valor = anioIN.ToString() + "DJ" + Convert.ToInt32(nro).ToString().PadLeft(4, '0') + establecimiento.Prefijo;
                    break;
                case 3:
                    // Service 3 pads to three digits instead of four, so counter 1234 stays "1234"
                    // and counter 5 becomes "005".
                    valor = anioIN.ToString() + "-V" + Convert.ToInt32(nro).ToString().PadLeft(3, '0') + "-" + establecimiento.Prefijo;
                    break;
            }
            return valor;
        }

        /// <summary>
        /// Runs BO_GetNroInternoXMesXAnioXEmpresaXServicio for one user, year, month, establishment
        /// and service, and copies the first result row into a NroCarpetaDetalle. Columns that come
        /// back as DBNull leave their property untouched. When no row is returned, the object comes
        /// back with only its defaults, because Usar is set only on the row path. Any exception
        /// yields null.
        /// </summary>
        public static NroCarpetaDetalle getNroInternoXMesXAnioXEmpresaXServicio(decimal usuarioid, int anio, int mes, int codigoEstablecimiento, int idServicio) {
            SqlDataReader dr = null;
            try {
                using (SqlConnection cn = Configuracion.Connection) {
                    using (SqlCommand cmd = new SqlCommand()) {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "BO_GetNroInternoXMesXAnioXEmpresaXServicio";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@usuarioId", usuarioid);
                        cmd.Parameters.AddWithValue("@anio", anio);
                        cmd.Parameters.AddWithValue("@mes", mes);
                        cmd.Parameters.AddWithValue("@codigoEstablecimiento", codigoEstablecimiento);
                        cmd.Parameters.AddWithValue("@IdServicio", idServicio);
                        dr = cmd.ExecuteReader();
                        NroCarpetaDetalle oNroCarpetaDetalle = new NroCarpetaDetalle();
                        // Only the first row is read; any further rows are ignored.
                        if (dr.Read()) {
                            if (!Convert.IsDBNull(dr["Id"]))
                                oNroCarpetaDetalle.Id = Convert.ToInt32(dr["Id"]);
                            if (!Convert.IsDBNull(dr["CodigoEstablecimiento"]))
                                oNroCarpetaDetalle.CodigoEstablecimiento = Convert.ToInt32(dr["CodigoEstablecimiento"]);
                            if (!Convert.IsDBNull(dr["IdServicio"]))
                                oNroCarpetaDetalle.IdServicio = Convert.ToInt32(dr["IdServicio"]);
                            // The GeneradorId column feeds IdCarpeta, while the Id column feeds
                            // Id, so the two are kept separate.
                            if (!Convert.IsDBNull(dr["GeneradorId"]))
                                oNroCarpetaDetalle.IdCarpeta = Convert.ToInt32(dr["GeneradorId"]);
                            if (!Convert.IsDBNull(dr["Anio"]))
                                oNroCarpetaDetalle.Anio = Convert.ToInt32(dr["Anio"]);
                            if (!Convert.IsDBNull(dr["Mes"]))
                                oNroCarpetaDetalle.Mes = Convert.ToInt32(dr["Mes"]);
                            if (!Convert.IsDBNull(dr["Contador"]))
                                oNroCarpetaDetalle.Contador = Convert.ToInt32(dr["Contador"]);
                            // Usar being set here is what tells a caller a row was actually found,
                            // as opposed to a blank default object.
                            oNroCarpetaDetalle.Usar = true;
                        }
                        return oNroCarpetaDetalle;
                    }
                }
            } catch (Exception ex) {
                // Connection, procedure and conversion failures all end here. They are logged,
                // then shown in a modal box that blocks the calling thread until dismissed, and
                // then null is returned.
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "CarpetaDA->getNroCarpetaTodo");
                return null;
            }
        }

        /// <summary>
        /// Uses the same procedure as getNroInternoXMesXAnioXEmpresaXServicio, but returns a
        /// string. It takes the last two digits of the anio argument, not of the row's Anio, and
        /// appends the row's Id padded to six digits. For example, anio 2024 and Id 123 give
        /// "24000123". With no row, Id stays 0 and the result is "24000000".
        /// </summary>
        public static string getNroCarpetaNeo(decimal usuarioid, int anio, int mes, int codigoEstablecimiento, int idServicio) {
            SqlDataReader dr = null;
            int codEst = 0;
            int idEmp = 0;
            int idCarpeta = 0;
            int anioIN=0;
            int mesIN=0;
            try {
                using (SqlConnection cn = Configuracion.Connection) {
                    using (SqlCommand cmd = new SqlCommand()) {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        // Square brackets are T-SQL identifier quoting, so this names the same
                        // procedure used by getNroInternoXMesXAnioXEmpresaXServicio.
                        cmd.CommandText = "[BO_GetNroInternoXMesXAnioXEmpresaXServicio]";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@usuarioId", usuarioid);
                        cmd.Parameters.AddWithValue("@anio", anio);
                        cmd.Parameters.AddWithValue("@mes", mes);
                        cmd.Parameters.AddWithValue("@codigoEstablecimiento", codigoEstablecimiento);
                        cmd.Parameters.AddWithValue("@IdServicio", idServicio);
                        dr = cmd.ExecuteReader();

                        if (dr.Read()) {
                            // Of the columns read, only Id feeds the returned string.
                            if (!Convert.IsDBNull(dr["CodigoEstablecimiento"]))
                                codEst = Convert.ToInt32(dr["CodigoEstablecimiento"]);
                            if (!Convert.IsDBNull(dr["IdServicio"]))
                                idEmp = Convert.ToInt32(dr["IdServicio"]);
                            if (!Convert.IsDBNull(dr["Id"]))
                                idCarpeta = Convert.ToInt32(dr["Id"]);
                            if (!Convert.IsDBNull(dr["Anio"]))
                                anioIN = Convert.ToInt32(dr["Anio"]);
                            if (!Convert.IsDBNull(dr["Mes"]))
                                mesIN = Convert.ToInt32(dr["Mes"]);

                        }

                        string anioFourYears = anio.ToString();
                        // Takes characters 2 and 3 of the year text. An anio with fewer than four
                        // digits, such as 99, makes Substring throw; the catch below then turns
                        // that into "".
                        anioFourYears = anioFourYears.Substring(2, 2);
                        string retorno = "";
                        // Services 1, 2 and 3 all build the same shape; any other idServicio
                        // leaves retorno as "".
                        switch (idServicio) {
                            case 1:
                                retorno = anioFourYears + idCarpeta.ToString().PadLeft(6, '0');
                                break;
                            case 2:
                                retorno = anioFourYears + idCarpeta.ToString().PadLeft(6, '0');
                                break;
                            case 3:
                                retorno = anioFourYears + idCarpeta.ToString().PadLeft(6, '0');
                                break;
                        }
                        return retorno;
                    }
                }
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "CarpetaDA->getNroCarpetaTodo");
                return "";
            }
        }

        /// <summary>
        /// Runs BO_GetNroInternoXMes and joins a service label with the first row's
        /// CodigoEstablecimiento, Id, Anio and Mes, separated by dashes and without padding. For
        /// example, service 1 with values 3, 57, 2024 and 6 gives "DESPACHO-3-57-2024-6". With no
        /// row every number stays 0, giving "DESPACHO-0-0-0-0".
        /// </summary>
        public static string getNroCarpetaTodo(decimal usuarioid, int codigoEstablecimiento, Servicios servicio) {
            SqlDataReader dr = null;
            int codEst = 0;
            int idEmp = 0;
            int idCarpeta = 0;
            int anioIN = 0;
            int mesIN = 0;
            // servicio.ID is read before the try block, so a null servicio throws to the caller
            // instead of returning "".
            int idServicio = servicio.ID;
            try {
                using (SqlConnection cn = Configuracion.Connection) {
                    using (SqlCommand cmd = new SqlCommand()) {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "[BO_GetNroInternoXMes]";
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@usuarioId", usuarioid);
                        cmd.Parameters.AddWithValue("@codigoEstablecimiento", codigoEstablecimiento);
                        cmd.Parameters.AddWithValue("@IdServicio", idServicio);
                        dr = cmd.ExecuteReader();

                        if (dr.Read()) {
                            if (!Convert.IsDBNull(dr["CodigoEstablecimiento"]))
                                codEst = Convert.ToInt32(dr["CodigoEstablecimiento"]);
                            if (!Convert.IsDBNull(dr["IdServicio"]))
                                idEmp = Convert.ToInt32(dr["IdServicio"]);
                            if (!Convert.IsDBNull(dr["Id"]))
                                idCarpeta = Convert.ToInt32(dr["Id"]);
                            if (!Convert.IsDBNull(dr["Anio"]))
                                anioIN = Convert.ToInt32(dr["Anio"]);
                            if (!Convert.IsDBNull(dr["Mes"]))
                                mesIN = Convert.ToInt32(dr["Mes"]);

                        }

                        string retorno = "";

                        // Only service IDs 1, 2 and 3 have a label; any other ID returns "".
                        switch (idServicio) {
                            case 1:
                                retorno = "DESPACHO-" + codEst + "-" + idCarpeta + "-" + anioIN + "-" + mesIN;
                                break;
                            case 2:
                                retorno = "DJAI-" + codEst + "-" + idCarpeta + "-" + anioIN + "-" + mesIN;
                                break;
                            case 3:
                                retorno = "OTROS-" + codEst + "-" + idCarpeta + "-" + anioIN + "-" + mesIN;
                                break;
                        }
                        return retorno;
                    }
                }
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "CarpetaDA->getNroCarpetaTodo");
                return "";
            }

        }

        /// <summary>
        /// Runs proc_GetNroCarpetaInternoXMesSeparado and builds the number from the first row's
        /// pieces. It uses the two-digit year, the month as two digits and GeneradorId as at least
        /// three digits. For service 2 the result is just the counter; otherwise it is year, month,
        /// servicio.PrefijoCodigo and counter. For example, 2024, month 3, prefix "AB" and
        /// GeneradorId 7 give "2403AB007", or "007" for service 2.
        /// </summary>
        public static string getNroCarpetaXMesTorveNor(decimal usuarioid, int codigoEstablecimiento, Servicios servicio) {
            SqlDataReader dr = null;
            string agencia = "";
            string annio = "";
            string mes = "";
            string contador = "";
            try {
                using (SqlConnection cn = Configuracion.Connection) {
                    using (SqlCommand cmd = new SqlCommand()) {
                        int idServicio = servicio.ID;
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_GetNroCarpetaInternoXMesSeparado";
                        cmd.CommandTimeout = 90;

                        SqlParameter parametroNroCarpeta = cmd.Parameters.Add("@NroCarpeta", System.Data.SqlDbType.NVarChar, 10);
                        parametroNroCarpeta.Direction = System.Data.ParameterDirection.Output;
                        cmd.Parameters.AddWithValue("@usuarioId", usuarioid);
                        // The establishment sent to the procedure is derived from the service ID,
                        // 2 for service 2 and 1 otherwise; the codigoEstablecimiento argument is
                        // not passed on.
                        if (servicio.ID == 2) {
                            cmd.Parameters.AddWithValue("@codigoEstablecimiento", 2);
                        } else {
                            cmd.Parameters.AddWithValue("@codigoEstablecimiento", 1);
                        }
                        // The service sent is always 1, whatever servicio holds.
                        cmd.Parameters.AddWithValue("@IdServicio", 1);
                        SqlParameter pRetorno = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                        pRetorno.Direction = System.Data.ParameterDirection.ReturnValue;


                        dr = cmd.ExecuteReader();

                        // With no row, annio, mes and contador stay empty strings, so a non-2
                        // service returns just PrefijoCodigo and service 2 returns "".
                        if (dr.Read()) {
                            if (!Convert.IsDBNull(dr["CodigoEstablecimiento"]))
                                agencia = dr["CodigoEstablecimiento"].ToString();
                            if (!Convert.IsDBNull(dr["anio"]))
                                annio = (Convert.ToInt32(dr["anio"]) - 2000).ToString();
                            if (!Convert.IsDBNull(dr["mes"]))
                                mes = Convert.ToInt32(dr["mes"]).ToString("00");
                            if (!Convert.IsDBNull(dr["GeneradorId"]))
                                contador = Convert.ToInt32(dr["GeneradorId"]).ToString("000");
                        }

                        // The return code is only available once the data reader is closed.
                        dr.Close();
                        // A positive procedure return code means failure and yields ""; zero or
                        // negative codes go on to build the number.
                        if (Convert.ToInt32(pRetorno.Value) > 0) {
                            MyLog.getLog().Error("Carpeta->getNroCarpetaUnico() Error");
                            return "";
                        }
                        string retorno;
                        if (servicio.ID == 2) {
                            retorno = contador;
                        } else {
                            retorno = annio + mes + servicio.PrefijoCodigo + contador;
                        }
                        return retorno;
                    }
                }
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "CarpetaDA->getNroCarpeta");
                return "";
            }
        }

        public static string getNroCarpetaXMes(decimal usuarioid, int codigoEstablecimiento, Servicios servicio) {
            try {
                using (SqlConnection cn = Configuracion.Connection) {
                    using (SqlCommand cmd = new SqlCommand()) {
                        int idServicio = servicio.ID;
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_GetNroCarpetaInternoXMes";
                        cmd.CommandTimeout = 90;

                        SqlParameter parametroNroCarpeta = cmd.Parameters.Add("@NroCarpeta", System.Data.SqlDbType.NVarChar, 10);
                        parametroNroCarpeta.Direction = System.Data.ParameterDirection.Output;
                        cmd.Parameters.AddWithValue("@usuarioId", usuarioid);
                        cmd.Parameters.AddWithValue("@codigoEstablecimiento", codigoEstablecimiento);
                        cmd.Parameters.AddWithValue("@IdServicio", idServicio);
                        SqlParameter pRetorno = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                        pRetorno.Direction = System.Data.ParameterDirection.ReturnValue;


                        cmd.ExecuteNonQuery();
                        // Both the output parameter and the return value are filled once
                        // ExecuteNonQuery returns, because no reader is open. A DBNull output
                        // turns into "" through ToString.
                        string nroInterno = cmd.Parameters["@NroCarpeta"].Value.ToString();

                        if (Convert.ToInt32(pRetorno.Value) > 0) {
                            MyLog.getLog().Error("Carpeta->getNroCarpetaUnico() Error");
                            return "";
                        }

                        return nroInterno;
                    }
                }
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "CarpetaDA->getNroCarpeta");
                return "";
            }
        }


        /// <summary>
        /// Draws the service 1 counter for the establishment. For establishment 3 it keeps the last
        /// seven characters and prefixes "C", so "000001234" becomes "C0001234". Otherwise it
        /// strips the leading zeros and pads to five digits, so "42" becomes "00042". An empty
        /// counter is returned as "" without formatting.
        /// </summary>
        public static string getNroCarpetaRALVITIX(int codigoEstablecimiento) {
            try {
                Logger.Debug("codigoEstablecimiento:" + codigoEstablecimiento);
                int nro = 0;
                string valor = getNroCarpetaUnico(codigoEstablecimiento, 1);
                if (valor != "") {
                    if (codigoEstablecimiento == 3) {
                        // A counter shorter than seven characters makes Substring throw, and the
                        // catch then returns "".
                        string ns = valor.Substring(valor.Length - 7, 7);
                        return "C" + ns;
                    }

                    nro = Convert.ToInt32(valor);
                    valor = nro.ToString().PadLeft(5, '0');
                }
                return valor;
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "CarpetaDA->getNroCarpeta");
                return "";
            }
        }

        /// <summary>
        /// Prefixes the current year minus 2000 to the counter padded to five digits, so counter
        /// "42" in 2024 gives "2400042". Longer counters are not truncated: 123456 gives
        /// "24123456". An empty counter passes through as "".
        /// </summary>
        public static string getNroCarpetaAnioServicio(int codigoEstablecimiento, int idServicio) {
            try {
                int nro = 0;
                string valor = getNroCarpetaUnico(codigoEstablecimiento, idServicio);
                if (valor != "") {
                    nro = Convert.ToInt32(valor);
                    valor = (DateTime.Now.Year - 2000).ToString() + nro.ToString("00000");
                }
                return valor;
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "CarpetaDA->getNroCarpeta");
                return "";
            }
        }

        /// <summary>
        /// Computes the same value as getNroCarpetaAnioServicio: the short year followed by the
        /// counter padded to five digits, with an empty counter returned as "" and a non-numeric
        /// one caught and returned as "".
        /// </summary>
        public static string getNroCarpetaICON(int codigoEstablecimiento, int idServicio) {
            try {
                int nro = 0;
                string valor = getNroCarpetaUnico(codigoEstablecimiento, idServicio);
                if (valor != "") {
                    nro = Convert.ToInt32(valor);
                    valor = (DateTime.Now.Year - 2000).ToString() + nro.ToString("00000");
                }
                return valor;
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "CarpetaDA->getNroCarpeta");
                return "";
            }
        }

        /// <summary>
        /// Pads the counter to five digits with no year, so "42" gives "00042". An empty counter is
        /// returned as "".
        /// </summary>
        public static string getNroCarpetaDravaRio(int codigoEstablecimiento, int idServicio) {
            try {
                int nro = 0;
                string valor = getNroCarpetaUnico(codigoEstablecimiento, idServicio);
                if (valor != "") {
                    nro = Convert.ToInt32(valor);
                    valor = nro.ToString("00000");
                }
                return valor;
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "CarpetaDA->getNroCarpeta");
                return "";
            }
        }

        /// <summary>
        /// Draws the service 1 counter and strips its leading zeros through an int round trip, so
        /// "00042" gives "42". An empty counter is returned as "".
        /// </summary>
        public static string getNroCarpetaValneTix(int codigoEstablecimiento) {
            try {
                int nro = 0;
                string valor = getNroCarpetaUnico(codigoEstablecimiento, 1);
                if (valor != "") {
                    nro = Convert.ToInt32(valor);
                    valor = nro.ToString();
                }
                return valor;
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "CarpetaDA->getNroCarpeta");
                return "";
            }
        }

        /// <summary>
        /// Always draws the service 2 counter; the servicio argument plays no part. Values up to
        /// 999 are padded to three digits (7 gives "007") and larger ones are printed as is (1234
        /// gives "1234").
        /// </summary>
        public static string getNroCarpetaSimiTorveNor(int codigoEstablecimiento, Servicios servicio) {
            try {
                int servicioId = 2;
                int nro = 0;
                string valor = getNroCarpetaUnico(codigoEstablecimiento, servicioId);
                // There is no empty check before converting, so an empty counter throws a
                // FormatException. That is logged and shown in the message box before "" is
                // returned.
                nro = Convert.ToInt32(valor);
                if (nro > 999)
                    valor = nro.ToString();
                else
                    valor = nro.ToString("000");
                return valor;
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "CarpetaDA->getNroCarpeta");
                return "";
            }
        }

        /// <summary>
        /// A null servicio falls back to service 1. The counter is returned without leading zeros,
        /// so "000123" gives "123".
        /// </summary>
        public static string getNroCarpetaSinCeros(int codigoEstablecimiento, Servicios servicio) {
            try {
                int servicioId;
                if (servicio == null) {
                    servicioId = 1;
                } else {
                    servicioId = servicio.ID;
                }
                int nro = 0;
                string valor = getNroCarpetaUnico(codigoEstablecimiento, servicioId);
                // As in getNroCarpetaSimiTorveNor, an empty counter reaches Convert.ToInt32 and
                // ends in the catch, with the message box, returning "".
                nro = Convert.ToInt32(valor);
                valor = nro.ToString();
                return valor;
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "CarpetaDA->getNroCarpeta");
                return "";
            }
        }


        public static int getContadorCarpetaInterno(string Carpeta, int codigoEstablecimiento, int idServicio) {
            MyLog.getLog().Debug("Carpeta->getContadorCarpetaInterno() Inicio");
            try {
                using (SqlConnection cn = Configuracion.Connection) {
                    using (SqlCommand cmd = new SqlCommand()) {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_GetNroCarpetaContador";
                        cmd.CommandTimeout = 90;

                        SqlParameter parametroNroCarpeta = cmd.Parameters.Add("@contador", System.Data.SqlDbType.Int);
                        parametroNroCarpeta.Direction = System.Data.ParameterDirection.Output;

                        cmd.Parameters.AddWithValue("@NroCarpeta", Carpeta);
                        cmd.Parameters.AddWithValue("@codigoEstablecimiento", codigoEstablecimiento);
                        cmd.Parameters.AddWithValue("@IdServicio", idServicio);
                        SqlParameter pRetorno = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                        pRetorno.Direction = System.Data.ParameterDirection.ReturnValue;

                        cmd.ExecuteNonQuery();

                        // The output is converted before the return code is checked, so a DBNull
                        // @contador throws InvalidCastException. That goes through the catch and
                        // message box rather than the quiet -1 path.
                        int nroContador = Convert.ToInt32(cmd.Parameters["@contador"].Value);

                        if (Convert.ToInt32(pRetorno.Value) > 0) {
                            MyLog.getLog().Error("Carpeta->getContadorCarpetaInterno() Error");
                            return -1;
                        }

                        return nroContador;
                    }
                }
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "CarpetaDA->getContadorCarpetaInterno");
                return -1;
            } finally {
                MyLog.getLog().Debug("CarpetaDA->getContadorCarpetaInterno Fin ");
            }
        }

        /// <summary>
        /// Counts distinct Carpeta values in SeguimientoEstado1 that start with the given text,
        /// using a parameterized text query. For example, "AB" matches "AB1" and "AB22". Only the
        /// Carpeta argument is sent; codigoEstablecimiento and idServicio do not affect the query.
        /// </summary>
        public static int getProximoContadorByCarpetaIC06(string Carpeta, int codigoEstablecimiento, int idServicio) {
            MyLog.getLog().Debug("Carpeta->getProximoContadorByCarpetaIC06() Inicio");
            SqlDataReader dr = null;
            try {
                using (SqlConnection cn = Configuracion.Connection) {
                    using (SqlCommand cmd = new SqlCommand()) {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        // The value is parameterized, but any % or _ inside Carpeta still acts as
                        // a LIKE wildcard in the prefix match.
                        cmd.CommandText = "SELECT COUNT(DISTINCT CARPETA) as Contador FROM SeguimientoEstado1 WHERE (Carpeta LIKE @NroCarpeta + '%')";
                        cmd.CommandTimeout = 90;

                        cmd.Parameters.AddWithValue("@NroCarpeta", Carpeta);

                        dr = cmd.ExecuteReader();

                        // COUNT without GROUP BY always yields one row, so the returned value is
                        // the count itself, 0 when nothing matches.
                        int nroContador = 1;
                        if (dr.Read()) {
                            nroContador = Convert.ToInt32(dr["Contador"]);
                        }

                        return nroContador;
                    }
                }
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "CarpetaDA->getProximoContadorByCarpetaIC06");
                return -1;
            } finally {
                MyLog.getLog().Debug("CarpetaDA->getProximoContadorByCarpetaIC06 Fin ");
            }
        }

        public static int getProximoInternoXMesXAnioXEmpresaXServicioContador(int id) {
            MyLog.getLog().Debug("Carpeta->getProximoInternoXMesXAnioXEmpresaXServicioContador() Inicio");
            try {
                using (SqlConnection cn = Configuracion.Connection) {
                    using (SqlCommand cmd = new SqlCommand()) {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "BO_GetNroInternoXMesXAnioXEmpresaXServicioContador";
                        cmd.CommandTimeout = 90;

                        SqlParameter parametroNroCarpeta = cmd.Parameters.Add("@contador", System.Data.SqlDbType.Int);
                        parametroNroCarpeta.Direction = System.Data.ParameterDirection.Output;
                        cmd.Parameters.AddWithValue("@Id", id);
                        SqlParameter pRetorno = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                        pRetorno.Direction = System.Data.ParameterDirection.ReturnValue;

                        cmd.ExecuteNonQuery();

                        var value = cmd.Parameters["@contador"].Value;
                        // Conversion happens before the return-code check, so a DBNull output ends
                        // in the catch with a message box instead of the plain -1 return.
                        int nroContador = Convert.ToInt32(cmd.Parameters["@contador"].Value);

                        if (Convert.ToInt32(pRetorno.Value) > 0) {
                            MyLog.getLog().Error("Carpeta->getContadorByCarpeta() Error");
                            return -1;
                        }

                        return nroContador;
                    }
                }
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "CarpetaDA->getProximoInternoXMesXAnioXEmpresaXServicioContador");
                return -1;
            } finally {
                MyLog.getLog().Debug("CarpetaDA->getProximoInternoXMesXAnioXEmpresaXServicioContador Fin ");
            }
        }


        public static int getProximoContadorByCarpeta(string Carpeta, int codigoEstablecimiento, int idServicio) {
            MyLog.getLog().Debug("Carpeta->getContadorByCarpeta() Inicio");
            try {
                using (SqlConnection cn = Configuracion.Connection) {
                    using (SqlCommand cmd = new SqlCommand()) {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_GetNroProximoContadorCarpetaInterno";
                        cmd.CommandTimeout = 90;

                        SqlParameter parametroNroCarpeta = cmd.Parameters.Add("@contador", System.Data.SqlDbType.Int);
                        parametroNroCarpeta.Direction = System.Data.ParameterDirection.Output;

                        cmd.Parameters.AddWithValue("@NroCarpeta", Carpeta);
                        cmd.Parameters.AddWithValue("@codigoEstablecimiento", codigoEstablecimiento);
                        cmd.Parameters.AddWithValue("@IdServicio", idServicio);
                        SqlParameter pRetorno = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                        pRetorno.Direction = System.Data.ParameterDirection.ReturnValue;

                        cmd.ExecuteNonQuery();

                        var value = cmd.Parameters["@contador"].Value;
                        // As above, a DBNull output is converted before the return code is looked
                        // at, so it is reported through the catch.
                        int nroContador = Convert.ToInt32(cmd.Parameters["@contador"].Value);

                        if (Convert.ToInt32(pRetorno.Value) > 0) {
                            MyLog.getLog().Error("Carpeta->getContadorByCarpeta() Error");
                            return -1;
                        }

                        return nroContador;
                    }
                }
            } catch (Exception ex) {
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "CarpetaDA->getContadorByCarpeta");
                return -1;
            } finally {
                MyLog.getLog().Debug("CarpetaDA->getContadorByCarpeta Fin ");
            }
        }

        public static string getNroCarpetaUnico(int codigoEstablecimiento, int idServicio) {
            try {
                using (SqlConnection cn = Configuracion.Connection) {
                    using (SqlCommand cmd = new SqlCommand()) {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "proc_GetNroCarpetaInterno";
                        cmd.CommandTimeout = 90;

                        SqlParameter parametroNroCarpeta = cmd.Parameters.Add("@NroCarpeta", System.Data.SqlDbType.NVarChar, 9);
                        parametroNroCarpeta.Direction = System.Data.ParameterDirection.Output;

                        cmd.Parameters.AddWithValue("@codigoEstablecimiento", codigoEstablecimiento);
                        cmd.Parameters.AddWithValue("@IdServicio", idServicio);
                        SqlParameter pRetorno = cmd.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                        pRetorno.Direction = System.Data.ParameterDirection.ReturnValue;

                        cmd.ExecuteNonQuery();
                        // The output is read first, but the number is returned only after the
                        // return code is checked and found not positive.
                        string nroInterno = cmd.Parameters["@NroCarpeta"].Value.ToString();

                        if (Convert.ToInt32(pRetorno.Value) > 0) {
                            MyLog.getLog().Error("Carpeta->getNroCarpetaUnico() Error");
                            return "";
                        }

                        return nroInterno;
                    }
                }
            } catch (Exception ex) {
                // Failures here are reported once, in this method; callers that see "" and stop
                // add no second message box.
                MyLog.getLog().Error("Error:" + ex.Message);
                System.Windows.Forms.MessageBox.Show(ex.Message, "CarpetaDA->getNroCarpeta");
                return "";
            }
        }
    }
}
