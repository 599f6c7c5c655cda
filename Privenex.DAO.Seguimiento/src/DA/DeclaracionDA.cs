/*
 * Reads one row of the Declaracion table by its NroDespacho value and turns it into a Declaracion
 * entity. SelectByNroDespacho opens a connection from Configuracion.ConnectionString and runs a
 * parameterized SELECT *. It moves the reader to the first row and hands that positioned reader to
 * loadDeclaracion, which copies each expected column into a new entity and skips database nulls.
 * The two methods are linked only by column names: loadDeclaracion asks for each column by name,
 * so the result must contain every one of them. Any failure along the way, from connecting to
 * mapping, ends in a null result rather than an exception.
 */
using System;
using System.Data.SqlClient;
using TalsaNia.Dao;
using Privenex.Persistence.Connection;
using Privenex.Util;
using Privenex.DAO.Seguimiento.Entities;
using System.Data;
namespace Privenex.DAO.Seguimiento.DA
{
    /// <summary>
    /// SelectByNroDespacho uses no fields of its own; each call opens and disposes its own
    /// connection.
    /// </summary>
    public class DeclaracionDA : DaoBase
    {
        #region metodos
        /// <summary>
        /// Returns the first matching row as a Declaracion, or null when no row matches or anything
        /// throws, and callers cannot tell those cases apart. The query has no ORDER BY, so when
        /// several rows share a NroDespacho, the one returned depends on the order the server
        /// produces them.
        /// </summary>
        public Declaracion SelectByNroDespacho(string NroDespacho)
        {
            SqlDataReader dr = null;
            Declaracion rtaObj = null;
            try
            {
                // The connection lives only for this call: leaving the using block by return or by
                // exception disposes it, and that disposal runs before the catch below.
                using (SqlConnection cn = new SqlConnection(Configuracion.ConnectionString))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                        // The connection must be open before ExecuteReader runs. A failure to
                        // open, such as an unreachable server, throws into the catch and yields
                        // null.
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.Text;
                        // SELECT * brings back every column, and loadDeclaracion needs that
                        // because it reads over a hundred columns by name. A renamed or dropped
                        // column makes the indexer throw IndexOutOfRangeException, which the catch
                        // turns into null.
                        cmd.CommandText = "SELECT * FROM Declaracion WHERE NroDespacho = @NroDespacho";
                        // Ten seconds. A query that runs longer raises a SqlException, which the
                        // catch also turns into null, the same result as not found.
                        cmd.CommandTimeout = 10;
                        // The value is sent as a parameter, not as text in the SQL, and
                        // AddWithValue infers nvarchar from the .NET string. A null NroDespacho
                        // cannot produce a row: either the command rejects the unset parameter,
                        // which is caught, or nothing compares equal to NULL.
                        cmd.Parameters.AddWithValue("@NroDespacho", NroDespacho);

                        dr = cmd.ExecuteReader();
                        // Read moves to the first row and returns false on an empty result. Only
                        // that first row is used, and loadDeclaracion depends on being called
                        // after this Read has returned true.
                        if (dr.Read())
                        {
                            rtaObj = loadDeclaracion(dr);

                            return rtaObj;
                        }
                        // No row matched the parameter.
                        return null;
                    }
                }
            }
            catch (Exception)
            {
                // Every exception is swallowed here, including conversion errors thrown inside
                // loadDeclaracion. A row holding a value of the wrong type therefore comes back as
                // null, never as a partly filled object.
                return null;
            }
            finally
            {
            }

        }

        /// <summary>
        /// Maps the row the reader currently sits on to a new Declaracion, so the reader must
        /// already be positioned by a successful Read. It is public and static, so any reader whose
        /// result includes all these columns can reuse it. Each column is looked up by name twice,
        /// once for the null check and once for the value. A missing column or a value that cannot
        /// be converted throws, and nothing here catches it.
        /// </summary>
        public static Declaracion loadDeclaracion(SqlDataReader dr)
        {
            // Starts from defaults: a property whose column holds DBNull is never assigned, so it
            // keeps whatever value Declaracion gives it on construction.
            Declaracion rtaObj = new Declaracion();

            // Integer columns go through Convert.ToInt32, which accepts any convertible numeric
            // type. A decimal value is rounded to the nearest even number, so 2.5 becomes 2 and
            // 3.5 becomes 4, and a value outside the Int32 range throws OverflowException.
            if (!Convert.IsDBNull(dr["ID"])) rtaObj.ID = Convert.ToInt32(dr["ID"]);
            // Text properties take ToString of the stored value, so a non-text column would still
            // map, with numbers and dates formatted by the current culture.
            if (!Convert.IsDBNull(dr["CuitDespachante"])) rtaObj.CuitDespachante = dr["CuitDespachante"].ToString();
            if (!Convert.IsDBNull(dr["CuitImpoExpo"])) rtaObj.CuitImpoExpo = dr["CuitImpoExpo"].ToString();
            if (!Convert.IsDBNull(dr["Via"])) rtaObj.Via = dr["Via"].ToString();
            // Date columns use Convert.ToDateTime, which passes a stored DateTime through
            // unchanged; a text value would be parsed with the current culture.
            if (!Convert.IsDBNull(dr["FechaOficializacion"])) rtaObj.FechaOficializacion = Convert.ToDateTime(dr["FechaOficializacion"]);
            if (!Convert.IsDBNull(dr["NroDespacho"])) rtaObj.NroDespacho = dr["NroDespacho"].ToString();
            if (!Convert.IsDBNull(dr["Canal"])) rtaObj.Canal = dr["Canal"].ToString();
            if (!Convert.IsDBNull(dr["DescVendedor"])) rtaObj.DescVendedor = dr["DescVendedor"].ToString();
            // Each Importe is read as a decimal next to its own Moneda and MonedaDesc strings, and
            // no currency conversion happens here.
            if (!Convert.IsDBNull(dr["FobImporte"])) rtaObj.FobImporte = Convert.ToDecimal(dr["FobImporte"]);
            if (!Convert.IsDBNull(dr["FobMoneda"])) rtaObj.FobMoneda = dr["FobMoneda"].ToString();
            if (!Convert.IsDBNull(dr["FobMonedaDesc"])) rtaObj.FobMonedaDesc = dr["FobMonedaDesc"].ToString();
            if (!Convert.IsDBNull(dr["FleteImporte"])) rtaObj.FleteImporte = Convert.ToDecimal(dr["FleteImporte"]);
            if (!Convert.IsDBNull(dr["FleteMoneda"])) rtaObj.FleteMoneda = dr["FleteMoneda"].ToString();
            if (!Convert.IsDBNull(dr["FleteMonedaDesc"])) rtaObj.FleteMonedaDesc = dr["FleteMonedaDesc"].ToString();
            if (!Convert.IsDBNull(dr["SeguroImporte"])) rtaObj.SeguroImporte = Convert.ToDecimal(dr["SeguroImporte"]);
            if (!Convert.IsDBNull(dr["SeguroMoneda"])) rtaObj.SeguroMoneda = dr["SeguroMoneda"].ToString();
            if (!Convert.IsDBNull(dr["SeguroMonedaDesc"])) rtaObj.SeguroMonedaDesc = dr["SeguroMonedaDesc"].ToString();
            if (!Convert.IsDBNull(dr["AgenteTransporte"])) rtaObj.AgenteTransporte = dr["AgenteTransporte"].ToString();
            if (!Convert.IsDBNull(dr["Transporte"])) rtaObj.Transporte = dr["Transporte"].ToString();
            if (!Convert.IsDBNull(dr["DocumentoTransporte"])) rtaObj.DocumentoTransporte = dr["DocumentoTransporte"].ToString();
            if (!Convert.IsDBNull(dr["TotalBultos"])) rtaObj.TotalBultos = Convert.ToDecimal(dr["TotalBultos"]);
            if (!Convert.IsDBNull(dr["PesoBruto"])) rtaObj.PesoBruto = Convert.ToDecimal(dr["PesoBruto"]);
            if (!Convert.IsDBNull(dr["PesoGuia"])) rtaObj.PesoGuia = Convert.ToDecimal(dr["PesoGuia"]);
            if (!Convert.IsDBNull(dr["CondicionVenta"])) rtaObj.CondicionVenta = dr["CondicionVenta"].ToString();
            if (!Convert.IsDBNull(dr["DescripcionCondicionVenta"])) rtaObj.DescripcionCondicionVenta = dr["DescripcionCondicionVenta"].ToString();
            if (!Convert.IsDBNull(dr["DescripcionDespachante"])) rtaObj.DescripcionDespachante = dr["DescripcionDespachante"].ToString();
            if (!Convert.IsDBNull(dr["DescImpoExpo"])) rtaObj.DescImpoExpo = dr["DescImpoExpo"].ToString();
            // FechaEstado and Estado are read independently, and nothing checks that both are
            // present.
            if (!Convert.IsDBNull(dr["FechaEstado"])) rtaObj.FechaEstado = Convert.ToDateTime(dr["FechaEstado"]);
            if (!Convert.IsDBNull(dr["Estado"])) rtaObj.Estado = dr["Estado"].ToString();
            if (!Convert.IsDBNull(dr["Destinacion"])) rtaObj.Destinacion = dr["Destinacion"].ToString();
            if (!Convert.IsDBNull(dr["FechaArribo"])) rtaObj.FechaArribo = Convert.ToDateTime(dr["FechaArribo"]);
            if (!Convert.IsDBNull(dr["Manifiesto"])) rtaObj.Manifiesto = dr["Manifiesto"].ToString();
            if (!Convert.IsDBNull(dr["MedioTransporte"])) rtaObj.MedioTransporte = dr["MedioTransporte"].ToString();
            if (!Convert.IsDBNull(dr["VencimientoTemporal"])) rtaObj.VencimientoTemporal = Convert.ToDateTime(dr["VencimientoTemporal"]);
            if (!Convert.IsDBNull(dr["MontivoDeAnulacion"])) rtaObj.MontivoDeAnulacion = dr["MontivoDeAnulacion"].ToString();
            if (!Convert.IsDBNull(dr["IdUsuario"])) rtaObj.IdUsuario = Convert.ToInt32(dr["IdUsuario"]);
            if (!Convert.IsDBNull(dr["ConsultaID"])) rtaObj.ConsultaID = Convert.ToInt32(dr["ConsultaID"]);
            if (!Convert.IsDBNull(dr["FechaCreacion"])) rtaObj.FechaCreacion = Convert.ToDateTime(dr["FechaCreacion"]);
            if (!Convert.IsDBNull(dr["FechaModificado"])) rtaObj.FechaModificado = Convert.ToDateTime(dr["FechaModificado"]);
            if (!Convert.IsDBNull(dr["Tipo"])) rtaObj.Tipo = Convert.ToInt32(dr["Tipo"]);
            if (!Convert.IsDBNull(dr["AjusteIncluir"])) rtaObj.AjusteIncluir = Convert.ToDecimal(dr["AjusteIncluir"]);
            if (!Convert.IsDBNull(dr["AjusteDeducir"])) rtaObj.AjusteDeducir = Convert.ToDecimal(dr["AjusteDeducir"]);
            if (!Convert.IsDBNull(dr["FechaDeposito"])) rtaObj.FechaDeposito = Convert.ToDateTime(dr["FechaDeposito"]);
            if (!Convert.IsDBNull(dr["MontoDeposito"])) rtaObj.MontoDeposito = Convert.ToDecimal(dr["MontoDeposito"]);
            if (!Convert.IsDBNull(dr["FechaAfectacion"])) rtaObj.FechaAfectacion = Convert.ToDateTime(dr["FechaAfectacion"]);
            if (!Convert.IsDBNull(dr["MontoAfectado"])) rtaObj.MontoAfectado = Convert.ToDecimal(dr["MontoAfectado"]);
            if (!Convert.IsDBNull(dr["DescargarAjuste"])) rtaObj.DescargarAjuste = Convert.ToInt32(dr["DescargarAjuste"]);
            if (!Convert.IsDBNull(dr["DescargarFactura"])) rtaObj.DescargarFactura = Convert.ToInt32(dr["DescargarFactura"]);
            if (!Convert.IsDBNull(dr["DescargarLiquidaciones"])) rtaObj.DescargarLiquidaciones = Convert.ToInt32(dr["DescargarLiquidaciones"]);
            // One FechaEstado column per state code follows. The codes are only suffixes of column
            // names here, and this method does not interpret them.
            if (!Convert.IsDBNull(dr["FechaEstadoOFIC"])) rtaObj.FechaEstadoOFIC = Convert.ToDateTime(dr["FechaEstadoOFIC"]);
            if (!Convert.IsDBNull(dr["FechaEstadoSALI"])) rtaObj.FechaEstadoSALI = Convert.ToDateTime(dr["FechaEstadoSALI"]);
            if (!Convert.IsDBNull(dr["FechaEstadoPRES"])) rtaObj.FechaEstadoPRES = Convert.ToDateTime(dr["FechaEstadoPRES"]);
            if (!Convert.IsDBNull(dr["FechaEstadoDENU"])) rtaObj.FechaEstadoDENU = Convert.ToDateTime(dr["FechaEstadoDENU"]);
            if (!Convert.IsDBNull(dr["FechaEstadoOBSR"])) rtaObj.FechaEstadoOBSR = Convert.ToDateTime(dr["FechaEstadoOBSR"]);
            if (!Convert.IsDBNull(dr["FechaEstadoAUTO"])) rtaObj.FechaEstadoAUTO = Convert.ToDateTime(dr["FechaEstadoAUTO"]);
            if (!Convert.IsDBNull(dr["FechaEstadoBLOQ"])) rtaObj.FechaEstadoBLOQ = Convert.ToDateTime(dr["FechaEstadoBLOQ"]);
            if (!Convert.IsDBNull(dr["FechaEstadoCANC"])) rtaObj.FechaEstadoCANC = Convert.ToDateTime(dr["FechaEstadoCANC"]);
            if (!Convert.IsDBNull(dr["FechaEstadoVENC"])) rtaObj.FechaEstadoVENC = Convert.ToDateTime(dr["FechaEstadoVENC"]);
            if (!Convert.IsDBNull(dr["FechaEstadoANUL"])) rtaObj.FechaEstadoANUL = Convert.ToDateTime(dr["FechaEstadoANUL"]);
            if (!Convert.IsDBNull(dr["FechaVencimiento"])) rtaObj.FechaVencimiento = Convert.ToDateTime(dr["FechaVencimiento"]);
            if (!Convert.IsDBNull(dr["FechaEstadoPrevio"])) rtaObj.FechaEstadoPrevio = Convert.ToDateTime(dr["FechaEstadoPrevio"]);
            // EstadoPrevio and FechaEstadoPrevio are separate columns, with no check that they
            // agree.
            if (!Convert.IsDBNull(dr["EstadoPrevio"])) rtaObj.EstadoPrevio = dr["EstadoPrevio"].ToString();
            // Each Descargar integer is paired with a Fecha column of the same suffix, and each
            // member of the pair is filled or left at its default on its own.
            if (!Convert.IsDBNull(dr["DescargarDeclaracionItems"])) rtaObj.DescargarDeclaracionItems = Convert.ToInt32(dr["DescargarDeclaracionItems"]);
            if (!Convert.IsDBNull(dr["FechaDescargarDeclaracionItems"])) rtaObj.FechaDescargarDeclaracionItems = Convert.ToDateTime(dr["FechaDescargarDeclaracionItems"]);
            if (!Convert.IsDBNull(dr["DescargarDeclaracionVencimientos"])) rtaObj.DescargarDeclaracionVencimientos = Convert.ToInt32(dr["DescargarDeclaracionVencimientos"]);
            if (!Convert.IsDBNull(dr["FechaDescargarDeclaracionVencimientos"])) rtaObj.FechaDescargarDeclaracionVencimientos = Convert.ToDateTime(dr["FechaDescargarDeclaracionVencimientos"]);
            if (!Convert.IsDBNull(dr["FechaLiberacion"])) rtaObj.FechaLiberacion = Convert.ToDateTime(dr["FechaLiberacion"]);
            if (!Convert.IsDBNull(dr["CanalPrevio"])) rtaObj.CanalPrevio = dr["CanalPrevio"].ToString();
            if (!Convert.IsDBNull(dr["FechaCambioCanal"])) rtaObj.FechaCambioCanal = Convert.ToDateTime(dr["FechaCambioCanal"]);
            if (!Convert.IsDBNull(dr["DescargarDeclaracionWsDetalladaEstado"])) rtaObj.DescargarDeclaracionWsDetalladaEstado = Convert.ToInt32(dr["DescargarDeclaracionWsDetalladaEstado"]);
            if (!Convert.IsDBNull(dr["FechaDescargarDeclaracionWsDetalladaEstado"])) rtaObj.FechaDescargarDeclaracionWsDetalladaEstado = Convert.ToDateTime(dr["FechaDescargarDeclaracionWsDetalladaEstado"]);
            if (!Convert.IsDBNull(dr["FechaOficializacionPermisoEmbarqueOriginal"])) rtaObj.FechaOficializacionPermisoEmbarqueOriginal = Convert.ToDateTime(dr["FechaOficializacionPermisoEmbarqueOriginal"]);
            if (!Convert.IsDBNull(dr["FechaPresentacionPermisoEmbarqueOriginal"])) rtaObj.FechaPresentacionPermisoEmbarqueOriginal = Convert.ToDateTime(dr["FechaPresentacionPermisoEmbarqueOriginal"]);
            if (!Convert.IsDBNull(dr["FechaPrecumplido"])) rtaObj.FechaPrecumplido = Convert.ToDateTime(dr["FechaPrecumplido"]);
            if (!Convert.IsDBNull(dr["FechaRegistracionCumplido"])) rtaObj.FechaRegistracionCumplido = Convert.ToDateTime(dr["FechaRegistracionCumplido"]);
            if (!Convert.IsDBNull(dr["FechaLibramientoCumplido"])) rtaObj.FechaLibramientoCumplido = Convert.ToDateTime(dr["FechaLibramientoCumplido"]);
            if (!Convert.IsDBNull(dr["FechaVencimientoEmbarque"])) rtaObj.FechaVencimientoEmbarque = Convert.ToDateTime(dr["FechaVencimientoEmbarque"]);
            if (!Convert.IsDBNull(dr["IndicadorPrecumplido"])) rtaObj.IndicadorPrecumplido = dr["IndicadorPrecumplido"].ToString();
            if (!Convert.IsDBNull(dr["IndicadorCumplido"])) rtaObj.IndicadorCumplido = dr["IndicadorCumplido"].ToString();
            if (!Convert.IsDBNull(dr["IndicadorControlUnidadesConforme"])) rtaObj.IndicadorControlUnidadesConforme = dr["IndicadorControlUnidadesConforme"].ToString();
            // TipoCambio is read as a stored decimal; none of the amounts above are multiplied by
            // it here.
            if (!Convert.IsDBNull(dr["TipoCambio"])) rtaObj.TipoCambio = Convert.ToDecimal(dr["TipoCambio"]);
            if (!Convert.IsDBNull(dr["PaisOrigen"])) rtaObj.PaisOrigen = dr["PaisOrigen"].ToString();
            if (!Convert.IsDBNull(dr["PaisProcedencia"])) rtaObj.PaisProcedencia = dr["PaisProcedencia"].ToString();
            if (!Convert.IsDBNull(dr["FechaModificadoGlobal"])) rtaObj.FechaModificadoGlobal = Convert.ToDateTime(dr["FechaModificadoGlobal"]);
            if (!Convert.IsDBNull(dr["FechaModificadoGlobal2"])) rtaObj.FechaModificadoGlobal2 = Convert.ToDateTime(dr["FechaModificadoGlobal2"]);
            if (!Convert.IsDBNull(dr["FechaModificacionFechaLiberacion"])) rtaObj.FechaModificacionFechaLiberacion = Convert.ToDateTime(dr["FechaModificacionFechaLiberacion"]);
            if (!Convert.IsDBNull(dr["FechaEstadoANUC"])) rtaObj.FechaEstadoANUC = Convert.ToDateTime(dr["FechaEstadoANUC"]);
            if (!Convert.IsDBNull(dr["FechaSalidaTotal"])) rtaObj.FechaSalidaTotal = Convert.ToDateTime(dr["FechaSalidaTotal"]);
            if (!Convert.IsDBNull(dr["FechaEstadoRECH"])) rtaObj.FechaEstadoRECH = Convert.ToDateTime(dr["FechaEstadoRECH"]);
            // Column and property names such as FechaVencimiendoLNA must match the table exactly
            // as spelled, because the lookup uses that string.
            if (!Convert.IsDBNull(dr["FechaVencimiendoLNA"])) rtaObj.FechaVencimiendoLNA = Convert.ToDateTime(dr["FechaVencimiendoLNA"]);
            if (!Convert.IsDBNull(dr["FechaVencimientoDJCP"])) rtaObj.FechaVencimientoDJCP = Convert.ToDateTime(dr["FechaVencimientoDJCP"]);
            if (!Convert.IsDBNull(dr["FechaModificadoVencLNA"])) rtaObj.FechaModificadoVencLNA = Convert.ToDateTime(dr["FechaModificadoVencLNA"]);
            if (!Convert.IsDBNull(dr["FechaModificadoVencDJCP"])) rtaObj.FechaModificadoVencDJCP = Convert.ToDateTime(dr["FechaModificadoVencDJCP"]);
            if (!Convert.IsDBNull(dr["FechaVencimientoAnterior"])) rtaObj.FechaVencimientoAnterior = Convert.ToDateTime(dr["FechaVencimientoAnterior"]);
            if (!Convert.IsDBNull(dr["FechaModificadoVencimiento"])) rtaObj.FechaModificadoVencimiento = Convert.ToDateTime(dr["FechaModificadoVencimiento"]);
            if (!Convert.IsDBNull(dr["FechaVencimiendoLNAAnterior"])) rtaObj.FechaVencimiendoLNAAnterior = Convert.ToDateTime(dr["FechaVencimiendoLNAAnterior"]);
            if (!Convert.IsDBNull(dr["FechaVencimientoDJCPAnterior"])) rtaObj.FechaVencimientoDJCPAnterior = Convert.ToDateTime(dr["FechaVencimientoDJCPAnterior"]);
            if (!Convert.IsDBNull(dr["FechaVencimiendoLA"])) rtaObj.FechaVencimiendoLA = Convert.ToDateTime(dr["FechaVencimiendoLA"]);
            if (!Convert.IsDBNull(dr["FechaVencimiendoLAAnterior"])) rtaObj.FechaVencimiendoLAAnterior = Convert.ToDateTime(dr["FechaVencimiendoLAAnterior"]);
            if (!Convert.IsDBNull(dr["FechaModificadoVencLA"])) rtaObj.FechaModificadoVencLA = Convert.ToDateTime(dr["FechaModificadoVencLA"]);
            // The Prorroga and Lna SolicitudContacto fields are plain strings, each group followed
            // by its own modification date. Empty strings stay empty rather than becoming null,
            // because only DBNull is skipped.
            if (!Convert.IsDBNull(dr["TramiteProrrogaSolicitudContacto"])) rtaObj.TramiteProrrogaSolicitudContacto = dr["TramiteProrrogaSolicitudContacto"].ToString();
            if (!Convert.IsDBNull(dr["EstadoProrrogaSolicitudContacto"])) rtaObj.EstadoProrrogaSolicitudContacto = dr["EstadoProrrogaSolicitudContacto"].ToString();
            if (!Convert.IsDBNull(dr["ObservacionesProrrogaSolicitudContacto"])) rtaObj.ObservacionesProrrogaSolicitudContacto = dr["ObservacionesProrrogaSolicitudContacto"].ToString();
            if (!Convert.IsDBNull(dr["FechaModificadoProrrogaSC"])) rtaObj.FechaModificadoProrrogaSC = Convert.ToDateTime(dr["FechaModificadoProrrogaSC"]);
            if (!Convert.IsDBNull(dr["TramiteLnaSolicitudContacto"])) rtaObj.TramiteLnaSolicitudContacto = dr["TramiteLnaSolicitudContacto"].ToString();
            if (!Convert.IsDBNull(dr["CUDAPLnaSolicitudContacto"])) rtaObj.CUDAPLnaSolicitudContacto = dr["CUDAPLnaSolicitudContacto"].ToString();
            if (!Convert.IsDBNull(dr["ObservacionesLnaSolicitudContacto"])) rtaObj.ObservacionesLnaSolicitudContacto = dr["ObservacionesLnaSolicitudContacto"].ToString();
            if (!Convert.IsDBNull(dr["MensajeLnaSolicitudContacto"])) rtaObj.MensajeLnaSolicitudContacto = dr["MensajeLnaSolicitudContacto"].ToString();
            if (!Convert.IsDBNull(dr["AnexarComprobanteLnaSolicitudContacto"])) rtaObj.AnexarComprobanteLnaSolicitudContacto = dr["AnexarComprobanteLnaSolicitudContacto"].ToString();
            if (!Convert.IsDBNull(dr["FechaModificadoLnaSC"])) rtaObj.FechaModificadoLnaSC = Convert.ToDateTime(dr["FechaModificadoLnaSC"]);

            // The entity is returned even when every column was null, so a non-null result only
            // shows that a row existed.
            return rtaObj;
        }

        #endregion

    }
}
