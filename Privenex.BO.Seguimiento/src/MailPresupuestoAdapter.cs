/*
 * Builds HTML quote documents from MiniTemplator template files, and sends quotes and task notices
 * through System.Net.Mail. Each layout method first resolves the default pesos and dollar labels
 * and reads the template. It then sets variables and adds blocks in order: header, client data,
 * references, declared values, tax base, settlement rows with their pay, guarantee and collect
 * subtotals, concept rows, and totals. Finally it writes the document to a fixed-name file and
 * returns that file's text. The mail senders read the shared static parameter record and the
 * current user record to pick the sender, SMTP server and credentials, and they build CC or To
 * lists from semicolon-, comma- or space-separated address lists. MailPresupuestoInsert stores an
 * HTML body and its sent flag through a stored procedure.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Mail;
using Privenex.Util.Log;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Mini.Templator;

namespace Privenex.BO.Seguimiento
{
    /// <summary>
    /// Every member is static, so the class keeps no instance state. Between calls, the layouts
    /// share only the parameter record, the current-user record and the output files they write and
    /// read back.
    /// </summary>
    public class MailPresupuestoAdapter
    {
        /// <summary>
        /// This returns the currency symbol when one is set, and otherwise the ISO code. If the
        /// currency id is not found, the id itself is returned, so a missing row shows as "PES" or
        /// "DOL" in the quote.
        /// </summary>
        private static string getCodigoMoneda(string idDivisa) {
             // The lookup runs on every call, so each layout makes two data-layer round trips for
             // "PES" and "DOL" before it touches the template.
             Divisas divisaS = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(idDivisa);
            if (divisaS != null) {
                // Only a null symbol falls back to ISOMoneda. An empty symbol string is returned
                // unchanged, so the label prints as nothing.
                if (divisaS.SimboloMoneda != null) {
                    return divisaS.SimboloMoneda;
                }
                else 
                    return divisaS.ISOMoneda;
            }
            else
                return idDivisa;
        }

        /// <summary>
        /// This picks the exchange rate for a concept. IdTipoDeCambio 1 uses TipoDeCambio, and
        /// every other value, including 0 or 3, falls back to TipoDeCambio2.
        /// </summary>
        public static decimal getTipoDeCambio(SeguimientoPresuConceptos prepGastos, SeguimientoPresupuesto presupuesto) {
            // The rate choice depends only on the concept's IdTipoDeCambio. Repeated calls for the
            // same concept within one loop iteration therefore return the same rate, so the net,
            // total and VAT of a row are converted consistently.
            if(prepGastos.IdTipoDeCambio==1)
                return presupuesto.TipoDeCambio;
            else
                return presupuesto.TipoDeCambio2;
        }

        #region Templates presu

        /// <summary>
        /// This builds the quote HTML for one client layout. Variables must be set before the
        /// AddBlock call of the block that uses them, because MiniTemplator copies the current
        /// variable values into the block when AddBlock runs. The result is written to a fixed file
        /// under the application folder and read back, so concurrent calls share that file.
        /// </summary>
        public static string getHtmlMailProARMidavo1186(SeguimientoPresupuesto presupuesto, List<SeguimientoPresuConceptos> _presupuestoconceptos, List<SeguimientoPresuLiquidacion> _presupuestoliquidacion, List<SeguimientoPresuReferencias> _presupuestoreferencias, string fullPathTemplate) {
            #region moneda default
            // Both labels are resolved once per call and reused for every tax-base currency column
            // below. When a currency row is missing, the label is the id itself.
            string monedaPesos = MailPresupuestoAdapter.getCodigoMoneda("PES");
            string monedaDolar = MailPresupuestoAdapter.getCodigoMoneda("DOL");
            #endregion

            // A new templator is created for each call, so block instances and variable values
            // never carry over from a previous quote. Only the output file on disk is shared.
            MiniTemplator template = new MiniTemplator();
            // The template path comes from the caller. Every variable and block name used below
            // has to match a marker in that file for its value to appear in the output.
            template.ReadTemplateFromFile(fullPathTemplate);
            // The date uses the current thread culture for the month name.
            template.SetVariable("Fecha", DateTime.Now.ToString("dd MMMM yyyy"));
            // Despachante and NroCarpeta are set before Encabezado is added, so the header
            // instance captures them together with Fecha.
            template.SetVariable("Despachante", presupuesto.Despachante);
            // An empty or null folder number is shown as "--" instead of leaving the placeholder
            // blank.
            if (presupuesto.Carpeta != null && presupuesto.Carpeta.Length > 0) template.SetVariable("NroCarpeta", presupuesto.Carpeta); else template.SetVariable("NroCarpeta", "--");
            // Once the header is added, its content is fixed. Setting Fecha, Despachante or
            // NroCarpeta again would only affect blocks added later that use those names.
            template.AddBlock("Encabezado");
            // Nombre and VsReferencia are copied from the quote without any fallback and are
            // captured by the DatosCliente block added next.
            template.SetVariable("Nombre", presupuesto.Cliente);
            template.SetVariable("VsReferencia", presupuesto.VuestraReferencia);
            
            template.AddBlock("DatosCliente");
            // The description goes into its own block, which is added exactly once, whether or not
            // the description has text.
            template.SetVariable("Observaciones", presupuesto.Descripcion);
            template.AddBlock("BlockObservaciones");
            // Each reference row sets its variables and then adds the block. Reordering the two
            // would render each row with the previous values.
            foreach (SeguimientoPresuReferencias referencias in _presupuestoreferencias) {
                template.SetVariable("Referencia", referencias.Referencia);
                template.SetVariable("ReferenciaDescripcion", referencias.Descripcion);
                // With an empty reference list, no DatosReferencias instance is added, so the
                // references section renders with no rows.
                template.AddBlock("DatosReferencias");
            }

            // A missing sale condition renders "---" rather than failing.
            DAO.Seguimiento.Entities.CondicionVenta condicionVenta = DAO.Seguimiento.Factory.SqlFactoryDA.getCondicionVentaDA().selectById(presupuesto.IdCondicionVenta);
            if(condicionVenta != null)
                template.SetVariable("CondicionVenta", condicionVenta.Codigo);
            else
                template.SetVariable("CondicionVenta", "---");

            // The cost, freight and insurance currencies resolve independently. A missing currency
            // row renders an empty currency label, but the amount is still printed.
            Divisas divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
            // Only a null symbol falls back to the ISO code. An empty symbol yields an empty cost
            // label while the amount still prints.
            if (divisaCosto != null) {
                if (divisaCosto.SimboloMoneda != null) {
                    template.SetVariable("MonedaCosto", divisaCosto.SimboloMoneda);
                }
                else 
                    template.SetVariable("MonedaCosto", divisaCosto.ISOMoneda);
                
            }
            else
                template.SetVariable("MonedaCosto", "");
            // F2 prints two decimals with the current culture's decimal separator and no thousands
            // grouping. For example, 1234.5 becomes 1234.50 when that separator is a period.
            template.SetVariable("Costo", presupuesto.Costos.ToString("F2"));

            // The freight currency id is checked for null before the lookup. A null id skips the
            // data-layer call and leaves the freight label empty.
            if (presupuesto.IdDivisaFlete != null) {
                // divisaCosto is reused for every currency lookup. It holds the freight currency
                // only until the insurance lookup below replaces it.
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisaFlete);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaFlete", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaFlete", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaFlete", "");
            }
            else
                template.SetVariable("MonedaFlete", "");
            // The freight amount prints whether or not a currency label was found, so a missing
            // label leaves a bare number on the page.
            template.SetVariable("Flete", presupuesto.Flete.ToString("F2"));

            // Insurance follows the same null-id and missing-row rules as freight. Both cases give
            // an empty label.
            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasSeguro);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaSeguro", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaSeguro", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaSeguro", "");
            }
            else
                template.SetVariable("MonedaSeguro", "");
            // Seguro uses the same F2 format as the other declared values, so all amounts in this
            // block share one decimal style.
            template.SetVariable("Seguro", presupuesto.Seguro.ToString("F2"));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaAjusteIncluir", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaAjusteIncluir", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaAjusteIncluir", "");
            }
            else
                template.SetVariable("MonedaAjusteIncluir", "");
            // AjusteIncluir prints even when its label is empty. The value is shown exactly as
            // stored, rounded to two decimals.
            template.SetVariable("AjusteIncluir", presupuesto.AjusteIncluir.ToString("F2"));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaAjusteDeducir", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaAjusteDeducir", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaAjusteDeducir", "");
            }
            else
                template.SetVariable("MonedaAjusteDeducir", "");
            // AjusteDeducir is printed as stored. No sign is applied here, so the template's
            // wording decides whether it reads as a deduction.
            template.SetVariable("AjusteDeducir", presupuesto.AjusteDeducir.ToString("F2"));

            // ValoresDespacho is added once, after all five amounts and their five currency labels
            // are in place.
            template.AddBlock("ValoresDespacho");

            // The tax-base columns use the default dollar and pesos labels, not the cost currency
            // chosen on the quote.
            template.SetVariable("MonedaBaseImponible", monedaDolar);
            // BaseImponible is treated as a dollar amount. Its pesos column is derived from it a
            // few lines below.
            template.SetVariable("BaseImponibleDolar", presupuesto.BaseImponible.ToString("F2"));
            template.SetVariable("MonedaBaseImponibleARS", monedaPesos);
            // Pesos values on this page always use TipoDeCambio, never TipoDeCambio2. For example,
            // a base of 1000 at 350.25 gives 350250.00.
            template.SetVariable("BaseImponiblePesos", (presupuesto.BaseImponible * presupuesto.TipoDeCambio).ToString("F2"));
            template.SetVariable("MonedaBaseIva", monedaDolar);
            // BaseIva is also taken as dollars and converted the same way. For example, 210 at
            // 350.25 gives 73552.50.
            template.SetVariable("BaseIva", presupuesto.BaseIva.ToString("F2"));
            template.SetVariable("MonedaBaseIvaARS", monedaPesos);
            template.SetVariable("BaseIvaPesos", (presupuesto.BaseIva * presupuesto.TipoDeCambio).ToString("F2"));
            // The rate is printed with two decimals, so a rate of 350.256 shows as 350.26. The
            // products above still use its full value.
            template.SetVariable("TipoCambioValue", presupuesto.TipoDeCambio.ToString("F2"));
            // Only this layout sets TipoCambioValue2, so only its template can show the second
            // rate next to the first.
            template.SetVariable("TipoCambioValue2", presupuesto.TipoDeCambio2.ToString("F2"));
            // BaseImponible is added once, after both currency pairs and both rates are set.
            template.AddBlock("BaseImponible");
            
            // auxDolar and auxPesos hold the current settlement row. The six subtotal variables
            // start at zero and only change inside the loop.
            decimal auxDolar = 0;
            decimal auxPesos = 0;
            decimal subTotalApagarDolar=0;
            decimal subTotalApagarPesos=0;
            decimal subTotalAcobrarDolar = 0;
            decimal subTotalAcobrarPesos = 0;
            decimal subTotalAgarantizarDolar = 0;
            decimal subTotalAgarantizarPesos = 0;
            // Settlement rows are converted at the first exchange rate. The type code puts each
            // row into one subtotal: "P" to pay, "G" to guarantee, "C" to collect. Rows with any
            // other code are listed but not counted in any subtotal.
            foreach (SeguimientoPresuLiquidacion liq in _presupuestoliquidacion) {
                // Each settlement row sets its description, both amounts and its type code before
                // the row block is added.
                template.SetVariable("LiquidacionDescripcion", liq.Descripcion);
                
                // liq.Value is taken as the dollar amount of the row and is printed unchanged in
                // the dollar column.
                auxDolar = liq.Value;
                template.SetVariable("LiquidacionValorD", auxDolar.ToString("F2"));
                // The pesos column multiplies the dollar value by TipoDeCambio. For example, Value
                // 120 at 350 gives 42000.00.
                auxPesos =auxDolar * presupuesto.TipoDeCambio;
                template.SetVariable("LiquidacionValorP", auxPesos.ToString("F2"));

                // The raw type code is printed as well, so a row with an unknown code still shows
                // that code even though it feeds no subtotal.
                template.SetVariable("LiquidacionTipo", liq.TipoLiquidacion);
                // The comparisons are ordinal and case-sensitive. A lowercase "p", or a code with
                // surrounding spaces such as "P ", counts in no subtotal.
                if (liq.TipoLiquidacion == "P") {
                    subTotalApagarDolar += auxDolar;
                    subTotalApagarPesos += auxPesos;
                }
                // The three checks are independent ifs. Because one string can equal only one of
                // the three codes, each row lands in at most one subtotal.
                if (liq.TipoLiquidacion == "G") {
                    subTotalAgarantizarDolar += auxDolar;
                    subTotalAgarantizarPesos += auxPesos;
                }
                if (liq.TipoLiquidacion == "C") {
                    subTotalAcobrarDolar += auxDolar;
                    subTotalAcobrarPesos += auxPesos;
                }
                // One Liquidacion instance is added per row. An empty list leaves the section
                // without rows and all six subtotals at zero.
                template.AddBlock("Liquidacion");
            }

            // The pay subtotals are set after the loop, so they belong to the LiquidacionTotal
            // block and not to any row.
            template.SetVariable("LiquidacionAPagarValorD", subTotalApagarDolar.ToString("F2"));
            template.SetVariable("LiquidacionAPagarValorP", subTotalApagarPesos.ToString("F2"));
            // A subtotal section is hidden by wrapping it in "<!--" and "-->". A subtotal of zero
            // or less hides the section. The values are still set, so the markup stays valid
            // inside the comment.
            if (subTotalApagarDolar > 0) {
                template.SetVariable("VisibleLiqAPagar", "");
                template.SetVariable("FinVisibleLiqAPagar", "");
            }
            else{
                template.SetVariable("VisibleLiqAPagar", "<!--");
                template.SetVariable("FinVisibleLiqAPagar", "-->");
            }

            // The visibility test looks only at the dollar subtotal. With a positive rate, the
            // pesos subtotal has the same sign, so both columns agree on whether the section
            // shows.
            if (subTotalAcobrarDolar > 0) {
                template.SetVariable("VisibleLiqACobrar", "");
                template.SetVariable("FinVisibleLiqACobrar", "");
            }
            else {
                template.SetVariable("VisibleLiqACobrar", "<!--");
                template.SetVariable("FinVisibleLiqACobrar", "-->");
            }
            // The collect values are set even when the section is hidden, so the commented-out
            // markup still contains its numbers.
            template.SetVariable("LiquidacionACobrarValorD", subTotalAcobrarDolar.ToString("F2"));
            template.SetVariable("LiquidacionACobrarValorP", subTotalAcobrarPesos.ToString("F2"));

            // A negative guarantee subtotal can only come from rows with negative values. It hides
            // the section exactly as zero does.
            if (subTotalAgarantizarDolar > 0) {
                template.SetVariable("VisibleLiqAGarantizar", "");
                template.SetVariable("FinVisibleLiqAGarantizar", "");
            }
            else {
                template.SetVariable("VisibleLiqAGarantizar", "<!--");
                template.SetVariable("FinVisibleLiqAGarantizar", "-->");
            }
            template.SetVariable("LiquidacionAGarantizarValorD", subTotalAgarantizarDolar.ToString("F2"));
            template.SetVariable("LiquidacionAGarantizarValorP", subTotalAgarantizarPesos.ToString("F2"));
            // LiquidacionTotal is added once and captures all three subtotal pairs together with
            // the six visibility markers.
            template.AddBlock("LiquidacionTotal");

            // These are the concept accumulators: taxed net, untaxed net and VAT totals, plus the
            // sum of row totals. All of them are in pesos after conversion.
            decimal auxTotalGral = 0;
            decimal auxTotalNoGravadoPesos = 0;
            decimal auxTotalGravadoPesos = 0;
            decimal totalGastos = 0;
            decimal auxTotalIvaPesos = 0;
            decimal auxValorNeto = 0;
            decimal auxValorP = 0;
            decimal auxValorIva = 0;
            // Each concept converts its dollar part at the rate chosen by getTipoDeCambio and adds
            // its pesos part. For example, ValorNetoP 100 plus ValorNetoD 10 at 350 gives 3600.00.
            foreach (SeguimientoPresuConceptos gasto in _presupuestoconceptos) {
                // The concept code is printed exactly as stored, without any character filtering.
                template.SetVariable("xxxCodigo", gasto.Conceptos);
                auxValorNeto = gasto.ValorNetoP + (gasto.ValorNetoD * getTipoDeCambio(gasto, presupuesto));
                // Gravado == 1 puts the net value in the taxed column. Any other value puts it in
                // the untaxed column, and the other column is left blank.
                if (gasto.Gravado == 1) {
                    // The taxed column gets the converted net value and the untaxed column gets an
                    // empty string, so each row shows its amount in exactly one net column.
                    template.SetVariable("xxxValorNeto", auxValorNeto.ToString("F2"));
                    template.SetVariable("xxxValorNoGravado", "");
                    // Only taxed rows feed auxTotalGravadoPesos. For example, taxed rows of 1000
                    // and 500 leave it at 1500.
                    auxTotalGravadoPesos += auxValorNeto;
                }
                else {
                    template.SetVariable("xxxValorNeto", "");
                    template.SetVariable("xxxValorNoGravado", auxValorNeto.ToString("F2"));
                    // Untaxed rows feed auxTotalNoGravadoPesos, which later enters TotalValorP
                    // together with the taxed total and the VAT total.
                    auxTotalNoGravadoPesos += auxValorNeto;
                }
                // The row total combines its pesos part with its converted dollar part. For
                // example, ValorP 50 and ValorD 2 at 350 give 750.00.
                auxValorP = gasto.ValorP + (gasto.ValorD * getTipoDeCambio(gasto, presupuesto));
                // VAT is converted at the same rate as the row's net and total. For example,
                // ValorIvaP 21 and ValorIvaD 1 at 350 give 371.00.
                auxValorIva = gasto.ValorIvaP + (gasto.ValorIvaD * getTipoDeCambio(gasto, presupuesto));
                template.SetVariable("xxxValorIva", auxValorIva.ToString("F2"));
                template.SetVariable("xxxValorP", auxValorP.ToString("F2"));
                // auxTotalGral sums the row totals and later becomes GastosTotalValorP.
                // TotalValorP is built from the net and VAT sums instead, so the two totals differ
                // when a row's ValorP is not its net plus VAT.
                auxTotalGral += auxValorP;
                auxTotalIvaPesos += auxValorIva;
                // BlockGastos is added once per concept, after all five row variables are set. An
                // empty concept list leaves every concept total at 0.00.
                template.AddBlock("BlockGastos");
            }
            // The total is untaxed plus taxed net plus VAT. For example, 1000 + 2000 + 420 =
            // 3420.00.
            totalGastos = auxTotalNoGravadoPesos + auxTotalGravadoPesos + auxTotalIvaPesos;
            // TotalValorP is set just before GastosTotal is added, so that block captures it.
            template.SetVariable("TotalValorP", totalGastos.ToString("F2"));
            
            template.AddBlock("GastosTotal");
            decimal subTotalGastosPesos = PresupuestoBO.GetSubTotalPesos(_presupuestoconceptos);    
            decimal subTotalGastosDolar = PresupuestoBO.GetSubTotalDolar(_presupuestoconceptos, _presupuestoliquidacion);
            decimal totalGral = PresupuestoBO.GetTotalPesos(_presupuestoconceptos, _presupuestoliquidacion, presupuesto.TipoDeCambio, presupuesto.TipoDeCambio2);
                

            // LiquidacionTotalValorP carries only the pay subtotal in pesos. Guarantee and collect
            // amounts are not part of it.
            template.SetVariable("LiquidacionTotalValorP", subTotalApagarPesos.ToString("F2"));
            // GastosTotalValorP is the sum of the row totals from the concept loop, each row being
            // ValorP plus converted ValorD.
            template.SetVariable("GastosTotalValorP", auxTotalGral.ToString("F2"));
            template.SetVariable("GastosTotalValorP", auxTotalGral.ToString("F2"));

            // The company name is only set when an establishment is found. Otherwise the
            // placeholder keeps whatever value it had.
            Establecimientos establecimiento = DAO.Seguimiento.Factory.SqlFactoryDA.getEstablecimientosDA().selectFirstByCodigo(presupuesto.CodigoEstablecimiento);
            // EmpresaNombreP is only assigned on a hit. On a miss, this call gives the
            // company-name field no value.
            if (establecimiento != null) {
                template.SetVariable("EmpresaNombreP", establecimiento.Razon_Social);
            }
            // Sumas3 is added last, so it sees the pay subtotal, the expense total and the company
            // name set above.
            template.AddBlock("Sumas3");
            // The output path is fixed and relative to the application folder. Each call
            // overwrites the previous quote file before reading it back.
            template.GenerateOutputToFile(Path.Combine(Configuracion.getAppPath(), "Presupuesto\\TemplatePresupuesto_ou2t.htm"));
            // File.ReadAllText detects a byte order mark and otherwise decodes as UTF-8. It
            // returns the whole file, which is the document this call wrote unless another call
            // has written over it.
            return File.ReadAllText(Path.Combine(Configuracion.getAppPath(), "Presupuesto\\TemplatePresupuesto_ou2t.htm"));

        }

        /// <summary>
        /// This layout is the same as the one above, except that every concept amount is converted
        /// at TipoDeCambio, whatever the concept's IdTipoDeCambio.
        /// </summary>
        public static string getHtmlMailFenrinex(SeguimientoPresupuesto presupuesto, List<SeguimientoPresuConceptos> _presupuestoconceptos, List<SeguimientoPresuLiquidacion> _presupuestoliquidacion, List<SeguimientoPresuReferencias> _presupuestoreferencias, string fullPathTemplate) {
            #region moneda default
            // The default labels are resolved the same way as in the first layout and are only
            // used in the tax-base section.
            string monedaPesos = MailPresupuestoAdapter.getCodigoMoneda("PES");
            string monedaDolar = MailPresupuestoAdapter.getCodigoMoneda("DOL");
            #endregion

            // This layout fills the same header, client, observation and reference blocks, in the
            // same order, as the first one.
            MiniTemplator template = new MiniTemplator();
            template.ReadTemplateFromFile(fullPathTemplate);
            // The day, the full month name and the four-digit year come from the current thread
            // culture at the moment of the call.
            template.SetVariable("Fecha", DateTime.Now.ToString("dd MMMM yyyy"));
            template.SetVariable("Despachante", presupuesto.Despachante);
            // A null or zero-length folder number prints "--". A value made only of spaces passes
            // the length test and prints as spaces.
            if (presupuesto.Carpeta != null && presupuesto.Carpeta.Length > 0) template.SetVariable("NroCarpeta", presupuesto.Carpeta); else template.SetVariable("NroCarpeta", "--");
            template.AddBlock("Encabezado");
            template.SetVariable("Nombre", presupuesto.Cliente);
            template.SetVariable("VsReferencia", presupuesto.VuestraReferencia);
            
            template.AddBlock("DatosCliente");
            template.SetVariable("Observaciones", presupuesto.Descripcion);
            template.AddBlock("BlockObservaciones");
            // References add one block per row. With no references, the section renders no rows.
            foreach (SeguimientoPresuReferencias referencias in _presupuestoreferencias) {
                template.SetVariable("Referencia", referencias.Referencia);
                template.SetVariable("ReferenciaDescripcion", referencias.Descripcion);
                template.AddBlock("DatosReferencias");
            }

            // A missing sale condition prints "---", the same fallback the first layout uses.
            DAO.Seguimiento.Entities.CondicionVenta condicionVenta = DAO.Seguimiento.Factory.SqlFactoryDA.getCondicionVentaDA().selectById(presupuesto.IdCondicionVenta);
            if (condicionVenta != null)
                template.SetVariable("CondicionVenta", condicionVenta.Codigo);
            else
                template.SetVariable("CondicionVenta", "---");

            // Unlike freight and insurance, the cost currency id is not checked for null before
            // this lookup.
            Divisas divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
            if (divisaCosto != null) {
                if (divisaCosto.SimboloMoneda != null) {
                    template.SetVariable("MonedaCosto", divisaCosto.SimboloMoneda);
                }
                else
                    template.SetVariable("MonedaCosto", divisaCosto.ISOMoneda);

            }
            else
                template.SetVariable("MonedaCosto", "");
            // Amounts in this layout use F2 with the current culture, with two decimals and no
            // grouping.
            template.SetVariable("Costo", presupuesto.Costos.ToString("F2"));

            if (presupuesto.IdDivisaFlete != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisaFlete);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaFlete", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaFlete", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaFlete", "");
            }
            else
                template.SetVariable("MonedaFlete", "");
            // Freight prints even when its label is empty.
            template.SetVariable("Flete", presupuesto.Flete.ToString("F2"));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasSeguro);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaSeguro", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaSeguro", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaSeguro", "");
            }
            else
                template.SetVariable("MonedaSeguro", "");
            // Insurance is shown with the same two-decimal format as cost and freight.
            template.SetVariable("Seguro", presupuesto.Seguro.ToString("F2"));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaAjusteIncluir", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaAjusteIncluir", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaAjusteIncluir", "");
            }
            else
                template.SetVariable("MonedaAjusteIncluir", "");
            template.SetVariable("AjusteIncluir", presupuesto.AjusteIncluir.ToString("F2"));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaAjusteDeducir", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaAjusteDeducir", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaAjusteDeducir", "");
            }
            else
                template.SetVariable("MonedaAjusteDeducir", "");
            template.SetVariable("AjusteDeducir", presupuesto.AjusteDeducir.ToString("F2"));

            // ValoresDespacho is added after all declared values. Anything set after this belongs
            // to later blocks.
            template.AddBlock("ValoresDespacho");

            template.SetVariable("MonedaBaseImponible", monedaDolar);
            template.SetVariable("BaseImponibleDolar", presupuesto.BaseImponible.ToString("F2"));
            template.SetVariable("MonedaBaseImponibleARS", monedaPesos);
            // The pesos tax base uses the first rate. For example, 2000 at 350 gives 700000.00.
            template.SetVariable("BaseImponiblePesos", (presupuesto.BaseImponible * presupuesto.TipoDeCambio).ToString("F2"));
            template.SetVariable("MonedaBaseIva", monedaDolar);
            template.SetVariable("BaseIva", presupuesto.BaseIva.ToString("F2"));
            template.SetVariable("MonedaBaseIvaARS", monedaPesos);
            // BaseIva in pesos uses the same rate. For example, 420 at 350 gives 147000.00.
            template.SetVariable("BaseIvaPesos", (presupuesto.BaseIva * presupuesto.TipoDeCambio).ToString("F2"));
            template.SetVariable("TipoCambioValue", presupuesto.TipoDeCambio.ToString("F2"));
            // This layout shows only the first rate. No second-rate variable is set before the
            // block is added.
            template.AddBlock("BaseImponible");

            decimal auxDolar = 0;
            decimal auxPesos = 0;
            decimal subTotalApagarDolar = 0;
            decimal subTotalApagarPesos = 0;
            decimal subTotalAcobrarDolar = 0;
            decimal subTotalAcobrarPesos = 0;
            decimal subTotalAgarantizarDolar = 0;
            decimal subTotalAgarantizarPesos = 0;
            // Settlement rows follow the same rules as the first layout: dollars from Value, pesos
            // at TipoDeCambio, and subtotals chosen by the type code.
            foreach (SeguimientoPresuLiquidacion liq in _presupuestoliquidacion) {
                template.SetVariable("LiquidacionDescripcion", liq.Descripcion);

                auxDolar = liq.Value;
                template.SetVariable("LiquidacionValorD", auxDolar.ToString("F2"));
                // For example, a row with Value 80 at 350 shows 28000.00 in the pesos column.
                auxPesos = auxDolar * presupuesto.TipoDeCambio;
                template.SetVariable("LiquidacionValorP", auxPesos.ToString("F2"));

                template.SetVariable("LiquidacionTipo", liq.TipoLiquidacion);
                // Only the exact codes "P", "G" and "C" reach a subtotal. Any other code is listed
                // but not summed.
                if (liq.TipoLiquidacion == "P") {
                    subTotalApagarDolar += auxDolar;
                    subTotalApagarPesos += auxPesos;
                }
                if (liq.TipoLiquidacion == "G") {
                    subTotalAgarantizarDolar += auxDolar;
                    subTotalAgarantizarPesos += auxPesos;
                }
                if (liq.TipoLiquidacion == "C") {
                    subTotalAcobrarDolar += auxDolar;
                    subTotalAcobrarPesos += auxPesos;
                }
                // One row instance is added per settlement, after its four variables are set.
                template.AddBlock("Liquidacion");
            }

            template.SetVariable("LiquidacionAPagarValorD", subTotalApagarDolar.ToString("F2"));
            template.SetVariable("LiquidacionAPagarValorP", subTotalApagarPesos.ToString("F2"));
            // A section shows only when its dollar subtotal is above zero. Otherwise the markers
            // wrap it in an HTML comment.
            if (subTotalApagarDolar > 0) {
                template.SetVariable("VisibleLiqAPagar", "");
                template.SetVariable("FinVisibleLiqAPagar", "");
            }
            else {
                template.SetVariable("VisibleLiqAPagar", "<!--");
                template.SetVariable("FinVisibleLiqAPagar", "-->");
            }

            if (subTotalAcobrarDolar > 0) {
                template.SetVariable("VisibleLiqACobrar", "");
                template.SetVariable("FinVisibleLiqACobrar", "");
            }
            else {
                template.SetVariable("VisibleLiqACobrar", "<!--");
                template.SetVariable("FinVisibleLiqACobrar", "-->");
            }
            template.SetVariable("LiquidacionACobrarValorD", subTotalAcobrarDolar.ToString("F2"));
            template.SetVariable("LiquidacionACobrarValorP", subTotalAcobrarPesos.ToString("F2"));

            if (subTotalAgarantizarDolar > 0) {
                template.SetVariable("VisibleLiqAGarantizar", "");
                template.SetVariable("FinVisibleLiqAGarantizar", "");
            }
            else {
                template.SetVariable("VisibleLiqAGarantizar", "<!--");
                template.SetVariable("FinVisibleLiqAGarantizar", "-->");
            }
            template.SetVariable("LiquidacionAGarantizarValorD", subTotalAgarantizarDolar.ToString("F2"));
            template.SetVariable("LiquidacionAGarantizarValorP", subTotalAgarantizarPesos.ToString("F2"));
            // LiquidacionTotal captures the subtotals and markers set since the loop ended.
            template.AddBlock("LiquidacionTotal");

            // Despite their names, auxTotalGravadoDolar sums row totals and auxTotalIvaDolar sums
            // VAT, and both are in pesos here.
            decimal auxTotalGravadoDolar = 0;
            decimal auxTotalGravadoPesos = 0;
            decimal auxTotalNoGravadoPesos = 0;
            decimal auxTotalIvaDolar = 0;

            decimal auxTotalGral = 0;
            decimal auxTotalGralDolar = 0;

            decimal auxTotalPesos = 0;
            // totalGastos becomes TotalValorP for the GastosTotal block.
            decimal totalGastos = 0;

            // auxTotalCaso2 holds the current row total in pesos and is reassigned on every
            // iteration.
            decimal auxTotalCaso2 = 0;
            foreach (SeguimientoPresuConceptos gasto in _presupuestoconceptos) {
                // The code is printed unchanged.
                template.SetVariable("xxxCodigo", gasto.Conceptos);
                // Despite the name, this holds the concept's net amount in pesos: ValorNetoP plus
                // ValorNetoD × TipoDeCambio.
                auxTotalGralDolar = (gasto.ValorNetoP + (gasto.ValorNetoD * presupuesto.TipoDeCambio));
                // Gravado equal to 1 fills the taxed column. Any other value, including 0 or 2,
                // fills the untaxed column.
                if (gasto.Gravado == 1) {
                    template.SetVariable("xxxValorNeto", auxTotalGralDolar.ToString("F2"));
                    template.SetVariable("xxxValorNoGravado", "");
                    // For example, ValorNetoP 100 and ValorNetoD 10 at 350 add 3600 to the taxed
                    // total.
                    auxTotalGravadoPesos += auxTotalGralDolar;
                }
                else {
                    template.SetVariable("xxxValorNeto", "");
                    template.SetVariable("xxxValorNoGravado", auxTotalGralDolar.ToString("F2"));
                    auxTotalNoGravadoPesos += auxTotalGralDolar;
                }
                // The row total is ValorP plus ValorD at the first rate. For example, 50 + 2 × 350
                // = 750.00.
                auxTotalCaso2 = (gasto.ValorP + (gasto.ValorD * presupuesto.TipoDeCambio));
                // Despite its name, auxTotalPesos holds the row's VAT in pesos, which is printed
                // as xxxValorIva.
                auxTotalPesos = (gasto.ValorIvaP + (gasto.ValorIvaD * presupuesto.TipoDeCambio));
                template.SetVariable("xxxValorIva", auxTotalPesos.ToString("F2"));
                template.SetVariable("xxxValorP", auxTotalCaso2.ToString("F2"));
                // Row totals feed auxTotalGravadoDolar, which becomes GastosTotalValorP after the
                // loop.
                auxTotalGravadoDolar += auxTotalCaso2;
                // The VAT of each row feeds the VAT term of TotalValorP.
                auxTotalIvaDolar += auxTotalPesos;
                template.AddBlock("BlockGastos");
            }
            // The printed total is untaxed net plus taxed net plus VAT, all in pesos.
            totalGastos = auxTotalNoGravadoPesos + auxTotalGravadoPesos + auxTotalIvaDolar;
            template.SetVariable("TotalValorP", totalGastos.ToString("F2"));
            // auxTotalGral takes the sum of row totals here, and that is what GastosTotalValorP
            // receives below.
            auxTotalGral = auxTotalGravadoDolar;

            // GastosTotal captures TotalValorP.
            template.AddBlock("GastosTotal");
            decimal subTotalGastosPesos = PresupuestoBO.GetSubTotalPesos(_presupuestoconceptos);
            decimal subTotalGastosDolar = PresupuestoBO.GetSubTotalDolar(_presupuestoconceptos, _presupuestoliquidacion);
            decimal totalGral = PresupuestoBO.GetTotalPesos(_presupuestoconceptos, _presupuestoliquidacion, presupuesto.TipoDeCambio, presupuesto.TipoDeCambio2);
            // The pesos settlement figure for Sumas3 is the pay subtotal alone.
            template.SetVariable("LiquidacionTotalValorP", subTotalApagarPesos.ToString("F2"));
            template.SetVariable("GastosTotalValorP", auxTotalGral.ToString("F2"));
            template.SetVariable("GastosTotalValorP", auxTotalGral.ToString("F2"));

            Establecimientos establecimiento = DAO.Seguimiento.Factory.SqlFactoryDA.getEstablecimientosDA().selectFirstByCodigo(presupuesto.CodigoEstablecimiento);
            // The company name is only set when an establishment matches the code.
            if (establecimiento != null) {
                template.SetVariable("EmpresaNombreP", establecimiento.Razon_Social);
            }
            // Sumas3 is the last block added before the output is written.
            template.AddBlock("Sumas3");
            // Output goes to the same application-folder file as the first layout, so calls to
            // either method overwrite each other's file.
            template.GenerateOutputToFile(Path.Combine(Configuracion.getAppPath(), "Presupuesto\\TemplatePresupuesto_ou2t.htm"));
            return File.ReadAllText(Path.Combine(Configuracion.getAppPath(), "Presupuesto\\TemplatePresupuesto_ou2t.htm"));
        }

        /// <summary>
        /// This layout renders every amount in "C2" with the customised es-ES format instead of
        /// "F2".
        /// </summary>
        public static string getHtmlJalriria(SeguimientoPresupuesto presupuesto, List<SeguimientoPresuConceptos> _presupuestoconceptos, List<SeguimientoPresuLiquidacion> _presupuestoliquidacion, List<SeguimientoPresuReferencias> _presupuestoreferencias, string fullPathTemplate) {
            #region moneda default
            // The tax-base currency labels come from these two default lookups, as in the other
            // layouts.
            string monedaPesos = MailPresupuestoAdapter.getCodigoMoneda("PES");
            string monedaDolar = MailPresupuestoAdapter.getCodigoMoneda("DOL");
           
			// A non-user-override "es-ES" culture is created here so its NumberFormat is writable.
			// The separators are then forced to "." for groups and "," for decimals, with no
			// symbol.
			System.Globalization.CultureInfo culturaPesos = new System.Globalization.CultureInfo("es-ES", false);

			// formatoPesos refers to the number format of the local culture object. Nothing
			// outside this call sees the changes made to it.
			System.Globalization.NumberFormatInfo formatoPesos = culturaPesos.NumberFormat;
			// The number group separator is set to "." along with the currency settings below.
			formatoPesos.NumberGroupSeparator = ".";
			// CurrencyDecimalDigits sets the default precision of the C format. The explicit C2
			// used below also asks for two digits.
			formatoPesos.CurrencyDecimalDigits = 2;
			// C uses the currency separators, so these settings decide how every amount below
			// prints. For example, 1234567.891 becomes "1.234.567,89" before the pattern's
			// spacing.
			formatoPesos.CurrencyDecimalSeparator = ",";
			formatoPesos.CurrencyGroupSeparator = ".";
			// With CurrencySymbol empty, "C2" renders only the grouped number. For example, 1234.5
			// becomes "1.234,50" with the culture's currency pattern spacing.
			formatoPesos.CurrencySymbol = "";
            #endregion

            // The templator is created after the format is ready, so every numeric SetVariable
            // below can use formatoPesos.
            MiniTemplator template = new MiniTemplator();
            template.ReadTemplateFromFile(fullPathTemplate);
            // Fecha still uses the thread culture. The es-ES format object is only applied to
            // numbers.
            template.SetVariable("Fecha", DateTime.Now.ToString("dd MMMM yyyy"));
            template.SetVariable("Despachante", presupuesto.Despachante);
            if (presupuesto.Carpeta != null && presupuesto.Carpeta.Length > 0) template.SetVariable("NroCarpeta", presupuesto.Carpeta); else template.SetVariable("NroCarpeta", "--");
            template.AddBlock("Encabezado");
            template.SetVariable("Nombre", presupuesto.Cliente);
            template.SetVariable("VsReferencia", presupuesto.VuestraReferencia);
            
            template.AddBlock("DatosCliente");
            template.SetVariable("Observaciones", presupuesto.Descripcion);
            template.AddBlock("BlockObservaciones");
            foreach (SeguimientoPresuReferencias referencias in _presupuestoreferencias) {
                template.SetVariable("Referencia", referencias.Referencia);
                template.SetVariable("ReferenciaDescripcion", referencias.Descripcion);
                template.AddBlock("DatosReferencias");
            }

            DAO.Seguimiento.Entities.CondicionVenta condicionVenta = DAO.Seguimiento.Factory.SqlFactoryDA.getCondicionVentaDA().selectById(presupuesto.IdCondicionVenta);
            if (condicionVenta != null)
                template.SetVariable("CondicionVenta", condicionVenta.Codigo);
            else
                template.SetVariable("CondicionVenta", "---");

            // Currency labels use the same lookup and fallbacks as the other layouts. Only the
            // number format differs.
            Divisas divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
            if (divisaCosto != null) {
                if (divisaCosto.SimboloMoneda != null) {
                    template.SetVariable("MonedaCosto", divisaCosto.SimboloMoneda);
                }
                else
                    template.SetVariable("MonedaCosto", divisaCosto.ISOMoneda);

            }
            else
                template.SetVariable("MonedaCosto", "");

            #region con formato para pesos
            // From here on every amount is formatted with C2 and formatoPesos. Dollar and pesos
            // columns therefore share the same separators and show no symbol, and the labels come
            // from the Moneda variables.
            template.SetVariable("Costo", presupuesto.Costos.ToString("C2", formatoPesos));
            #endregion

            if (presupuesto.IdDivisaFlete != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisaFlete);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaFlete", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaFlete", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaFlete", "");
            }
            else
                template.SetVariable("MonedaFlete", "");
            // Freight also uses C2. For example, 1500 prints as "1.500,00" followed by the
            // pattern's space.
            template.SetVariable("Flete", presupuesto.Flete.ToString("C2",formatoPesos));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasSeguro);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaSeguro", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaSeguro", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaSeguro", "");
            }
            else
                template.SetVariable("MonedaSeguro", "");
            // Negative amounts follow the culture's negative currency pattern, so the sign is
            // placed by that pattern and not by the format string.
            template.SetVariable("Seguro", presupuesto.Seguro.ToString("C2", formatoPesos));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaAjusteIncluir", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaAjusteIncluir", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaAjusteIncluir", "");
            }
            else
                template.SetVariable("MonedaAjusteIncluir", "");
            // Adjustments use the same format, so a zero adjustment prints as "0,00".
            template.SetVariable("AjusteIncluir", presupuesto.AjusteIncluir.ToString("C2", formatoPesos));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaAjusteDeducir", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaAjusteDeducir", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaAjusteDeducir", "");
            }
            else
                template.SetVariable("MonedaAjusteDeducir", "");
            // The deduction is printed as stored, without a sign.
            template.SetVariable("AjusteDeducir", presupuesto.AjusteDeducir.ToString("C2", formatoPesos));

            template.AddBlock("ValoresDespacho");

            template.SetVariable("MonedaBaseImponible", monedaDolar);
            // The dollar base uses the same es-ES style. Its currency label comes from
            // MonedaBaseImponible, not from the number.
            template.SetVariable("BaseImponibleDolar", presupuesto.BaseImponible.ToString("C2", formatoPesos));
            template.SetVariable("MonedaBaseImponibleARS", monedaPesos);
			// The pesos base is the dollar base times TipoDeCambio. For example, 1000 × 350.25 =
			// 350.250,00 in this format.
			template.SetVariable("BaseImponiblePesos", (presupuesto.BaseImponible * presupuesto.TipoDeCambio).ToString("C2", formatoPesos));
            template.SetVariable("MonedaBaseIva", monedaDolar);
			// BaseIva is printed in the same format as the base.
			template.SetVariable("BaseIva", presupuesto.BaseIva.ToString("C2", formatoPesos));
            template.SetVariable("MonedaBaseIvaARS", monedaPesos);
			// For example, a BaseIva of 210 at 350 prints as "73.500,00".
			template.SetVariable("BaseIvaPesos", (presupuesto.BaseIva * presupuesto.TipoDeCambio).ToString("C2", formatoPesos));
			// The exchange rate also goes through the currency format, so 350.25 is shown as
			// "350,25".
			template.SetVariable("TipoCambioValue", presupuesto.TipoDeCambio.ToString("C2", formatoPesos));        
            // BaseImponible captures both bases, both pesos conversions and the rate.
            template.AddBlock("BaseImponible");

            decimal auxDolar = 0;
            decimal auxPesos = 0;
            decimal subTotalApagarDolar = 0;
            decimal subTotalApagarPesos = 0;
            decimal subTotalAcobrarDolar = 0;
            decimal subTotalAcobrarPesos = 0;
            decimal subTotalAgarantizarDolar = 0;
            decimal subTotalAgarantizarPesos = 0;
            // Settlement rows follow the common rules. Only their format changes to C2.
            foreach (SeguimientoPresuLiquidacion liq in _presupuestoliquidacion) {
                template.SetVariable("LiquidacionDescripcion", liq.Descripcion);

                auxDolar = liq.Value;
                // For example, Value 1250 prints as "1.250,00" in the dollar column.
                template.SetVariable("LiquidacionValorD", auxDolar.ToString("C2", formatoPesos));
                auxPesos = auxDolar * presupuesto.TipoDeCambio;
				// At a rate of 350, that row becomes "437.500,00" in the pesos column.
				template.SetVariable("LiquidacionValorP", auxPesos.ToString("C2", formatoPesos));

                template.SetVariable("LiquidacionTipo", liq.TipoLiquidacion);
                if (liq.TipoLiquidacion == "P") {
                    subTotalApagarDolar += auxDolar;
                    subTotalApagarPesos += auxPesos;
                }
                if (liq.TipoLiquidacion == "G") {
                    subTotalAgarantizarDolar += auxDolar;
                    subTotalAgarantizarPesos += auxPesos;
                }
                if (liq.TipoLiquidacion == "C") {
                    subTotalAcobrarDolar += auxDolar;
                    subTotalAcobrarPesos += auxPesos;
                }
                template.AddBlock("Liquidacion");
            }

            // Subtotals are summed from unrounded values and only formatted at the end. A printed
            // subtotal can therefore differ by a cent from the sum of the printed rows.
            template.SetVariable("LiquidacionAPagarValorD", subTotalApagarDolar.ToString("C2", formatoPesos));
            template.SetVariable("LiquidacionAPagarValorP", subTotalApagarPesos.ToString("C2", formatoPesos));
            // Visibility depends on the raw dollar subtotal, not on its formatted text.
            if (subTotalApagarDolar > 0) {
                template.SetVariable("VisibleLiqAPagar", "");
                template.SetVariable("FinVisibleLiqAPagar", "");
            }
            else {
                template.SetVariable("VisibleLiqAPagar", "<!--");
                template.SetVariable("FinVisibleLiqAPagar", "-->");
            }

            if (subTotalAcobrarDolar > 0) {
                template.SetVariable("VisibleLiqACobrar", "");
                template.SetVariable("FinVisibleLiqACobrar", "");
            }
            else {
                template.SetVariable("VisibleLiqACobrar", "<!--");
                template.SetVariable("FinVisibleLiqACobrar", "-->");
            }
            template.SetVariable("LiquidacionACobrarValorD", subTotalAcobrarDolar.ToString("C2", formatoPesos));
            template.SetVariable("LiquidacionACobrarValorP", subTotalAcobrarPesos.ToString("C2", formatoPesos));

            if (subTotalAgarantizarDolar > 0) {
                template.SetVariable("VisibleLiqAGarantizar", "");
                template.SetVariable("FinVisibleLiqAGarantizar", "");
            }
            else {
                template.SetVariable("VisibleLiqAGarantizar", "<!--");
                template.SetVariable("FinVisibleLiqAGarantizar", "-->");
            }
            template.SetVariable("LiquidacionAGarantizarValorD", subTotalAgarantizarDolar.ToString("C2", formatoPesos));
            template.SetVariable("LiquidacionAGarantizarValorP", subTotalAgarantizarPesos.ToString("C2", formatoPesos));
            // LiquidacionTotal captures the formatted subtotals and the visibility markers.
            template.AddBlock("LiquidacionTotal");

            // auxTotalGravadoDolar sums row totals in pesos and ends up as GastosTotalValorP.
            // auxTotalIvaPesos sums VAT for TotalValorP.
            decimal auxTotalGravadoDolar = 0;
            decimal auxTotalGravadoPesos = 0;
            decimal auxTotalNoGravadoPesos = 0;
            decimal auxTotalIvaPesos = 0;

            decimal auxTotalGral = 0;
            decimal auxTotalGralDolar = 0;

            // auxTotalDolar holds the current row's VAT in pesos.
            decimal auxTotalDolar = 0;
            foreach (SeguimientoPresuConceptos gasto in _presupuestoconceptos) {
                template.SetVariable("xxxCodigo", gasto.Conceptos);
                // Each net amount is in pesos, converted at TipoDeCambio only.
                auxTotalGralDolar = (gasto.ValorNetoP + (gasto.ValorNetoD * presupuesto.TipoDeCambio));
                // Gravado equal to 1 fills the taxed column. Any other value fills the untaxed
                // one.
                if (gasto.Gravado == 1) {
                    template.SetVariable("xxxValorNeto", auxTotalGralDolar.ToString("C2", formatoPesos));
                    template.SetVariable("xxxValorNoGravado", "");
                    auxTotalGravadoPesos += auxTotalGralDolar;
                }
                else {
                    template.SetVariable("xxxValorNeto", "");
                    template.SetVariable("xxxValorNoGravado",  auxTotalGralDolar.ToString("C2", formatoPesos));
                    auxTotalNoGravadoPesos += auxTotalGralDolar;
                }

                // auxTotalGral first serves as the current row total. After the loop it is
                // replaced by the sum of row totals.
                auxTotalGral = (gasto.ValorP + (gasto.ValorD * presupuesto.TipoDeCambio));
                auxTotalDolar = (gasto.ValorIvaP + (gasto.ValorIvaD * presupuesto.TipoDeCambio));
                // For example, ValorIvaP 21 and ValorIvaD 1 at 350 print as "371,00".
                template.SetVariable("xxxValorIva", auxTotalDolar.ToString("C2", formatoPesos));
                template.SetVariable("xxxValorP", auxTotalGral.ToString("C2", formatoPesos));
                // Row totals accumulate separately from the taxed and untaxed net sums.
                auxTotalGravadoDolar += auxTotalGral;
                auxTotalIvaPesos += auxTotalDolar;
                template.AddBlock("BlockGastos");
            }
			// The total is untaxed plus taxed net plus VAT. For example, 500 + 1500 + 315 gives
			// "2.315,00".
			decimal auxTotalCaso2 = auxTotalNoGravadoPesos + auxTotalGravadoPesos + auxTotalIvaPesos;
			template.SetVariable("TotalValorP", auxTotalCaso2.ToString("C2", formatoPesos));
            // From here on, auxTotalGral is the sum of row totals, which GastosTotalValorP
            // receives.
            auxTotalGral = auxTotalGravadoDolar;

            // GastosTotal captures TotalValorP before the summary variables are set.
            template.AddBlock("GastosTotal");
            decimal subTotalGastosPesos = PresupuestoBO.GetSubTotalPesos(_presupuestoconceptos);    
            decimal subTotalGastosDolar = PresupuestoBO.GetSubTotalDolar(_presupuestoconceptos, _presupuestoliquidacion);
            decimal totalGral = PresupuestoBO.GetTotalPesos(_presupuestoconceptos, _presupuestoliquidacion, presupuesto.TipoDeCambio, presupuesto.TipoDeCambio2);
			// The pesos settlement figure is the pay subtotal, in the same C2 format.
			template.SetVariable("LiquidacionTotalValorP", subTotalApagarPesos.ToString("C2", formatoPesos));
			template.SetVariable("GastosTotalValorP", auxTotalGral.ToString("C2", formatoPesos));
			template.SetVariable("GastosTotalValorP", auxTotalGral.ToString("C2", formatoPesos));


            Establecimientos establecimiento = DAO.Seguimiento.Factory.SqlFactoryDA.getEstablecimientosDA().selectFirstByCodigo(presupuesto.CodigoEstablecimiento);
            if (establecimiento != null) {
                template.SetVariable("EmpresaNombreP", establecimiento.Razon_Social);
            }
            // Sumas3 is added after the company name, when one was found.
            template.AddBlock("Sumas3");
            // The output path is the same application-folder file used by the first two layouts.
            template.GenerateOutputToFile(Path.Combine(Configuracion.getAppPath(), "Presupuesto\\TemplatePresupuesto_ou2t.htm"));
            return File.ReadAllText(Path.Combine(Configuracion.getAppPath(), "Presupuesto\\TemplatePresupuesto_ou2t.htm"));
        }

        /// <summary>
        /// This layout adds the client's phone, fax and contact from the agent record. It shows
        /// each concept in both currencies instead of splitting it into taxed and untaxed columns.
        /// </summary>
        public static string getHtmlMailVelsarix(SeguimientoPresupuesto presupuesto, List<SeguimientoPresuConceptos> _presupuestoconceptos, List<SeguimientoPresuLiquidacion> _presupuestoliquidacion, List<SeguimientoPresuReferencias> _presupuestoreferencias, string fullPathTemplate) {
            #region moneda default
            string monedaPesos = MailPresupuestoAdapter.getCodigoMoneda("PES");
            string monedaDolar = MailPresupuestoAdapter.getCodigoMoneda("DOL");
            #endregion

            MiniTemplator template = new MiniTemplator();
            template.ReadTemplateFromFile(fullPathTemplate);
            // This layout sets no Despachante variable.
            template.SetVariable("Fecha", DateTime.Now.ToString("dd MMMM yyyy"));
            // Only NroCarpeta gets the "--" fallback. The contact fields below have none.
            if (presupuesto.Carpeta != null && presupuesto.Carpeta.Length > 0) template.SetVariable("NroCarpeta", presupuesto.Carpeta); else template.SetVariable("NroCarpeta", "--");
            
            
            TalsaNia.Dao.Agentes clientesAgente = null;
            // The client id is cast to decimal. A null IdCliente throws here before any output is
            // produced.
            clientesAgente = TalsaNia.Dao.AgentesDA.AgentesSelectById(presupuesto.IdCliente);
            // With no agent found, none of the three contact variables is set.
            if (clientesAgente != null) {
                // Each contact field is only set when present, so a null leaves the template
                // placeholder unset.
                if (clientesAgente.Telefonos != null) {
                    template.SetVariable("Telefono", clientesAgente.Telefonos);
                }
                if (clientesAgente.Faxes != null) {
                    template.SetVariable("Fax", clientesAgente.Faxes);
                }
                if (clientesAgente.Otros_Datos != null) {
                    template.SetVariable("Contacto", clientesAgente.Otros_Datos);
                }
            }

            // This layout has no DatosCliente block. Nombre and VsReferencia are set before
            // Encabezado, so the header carries them along with the contact data.
            template.SetVariable("Nombre", presupuesto.Cliente);
            template.SetVariable("VsReferencia", presupuesto.VuestraReferencia);

            // Encabezado captures the date, folder, contact fields, name and reference.
            template.AddBlock("Encabezado");
            // The observations block comes right after the header.
            template.SetVariable("Observaciones", presupuesto.Descripcion);
            template.AddBlock("BlockObservaciones");
            foreach (SeguimientoPresuReferencias referencias in _presupuestoreferencias) {
                template.SetVariable("Referencia", referencias.Referencia);
                template.SetVariable("ReferenciaDescripcion", referencias.Descripcion);
                template.AddBlock("DatosReferencias");
            }

            DAO.Seguimiento.Entities.CondicionVenta condicionVenta = DAO.Seguimiento.Factory.SqlFactoryDA.getCondicionVentaDA().selectById(presupuesto.IdCondicionVenta);
            if (condicionVenta != null)
                template.SetVariable("CondicionVenta", condicionVenta.Codigo);
            else
                template.SetVariable("CondicionVenta", "---");

            Divisas divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
            if (divisaCosto != null) {
                if (divisaCosto.SimboloMoneda != null) {
                    template.SetVariable("MonedaCosto", divisaCosto.SimboloMoneda);
                }
                else
                    template.SetVariable("MonedaCosto", divisaCosto.ISOMoneda);

            }
            else
                template.SetVariable("MonedaCosto", "");
            template.SetVariable("Costo", presupuesto.Costos.ToString("F2"));

            if (presupuesto.IdDivisaFlete != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisaFlete);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaFlete", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaFlete", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaFlete", "");
            }
            else
                template.SetVariable("MonedaFlete", "");
            template.SetVariable("Flete", presupuesto.Flete.ToString("F2"));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasSeguro);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaSeguro", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaSeguro", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaSeguro", "");
            }
            else
                template.SetVariable("MonedaSeguro", "");
            template.SetVariable("Seguro", presupuesto.Seguro.ToString("F2"));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaAjusteIncluir", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaAjusteIncluir", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaAjusteIncluir", "");
            }
            else
                template.SetVariable("MonedaAjusteIncluir", "");
            template.SetVariable("AjusteIncluir", presupuesto.AjusteIncluir.ToString("F2"));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaAjusteDeducir", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaAjusteDeducir", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaAjusteDeducir", "");
            }
            else
                template.SetVariable("MonedaAjusteDeducir", "");
            template.SetVariable("AjusteDeducir", presupuesto.AjusteDeducir.ToString("F2"));

            template.AddBlock("ValoresDespacho");

            template.SetVariable("MonedaBaseImponible", monedaDolar);
            template.SetVariable("BaseImponibleDolar", presupuesto.BaseImponible.ToString("F2"));
            template.SetVariable("MonedaBaseImponibleARS", monedaPesos);
            // For example, a base of 500 at 350 gives 175000.00 in pesos.
            template.SetVariable("BaseImponiblePesos", (presupuesto.BaseImponible * presupuesto.TipoDeCambio).ToString("F2"));
            template.SetVariable("MonedaBaseIva", monedaDolar);
            template.SetVariable("BaseIva", presupuesto.BaseIva.ToString("F2"));
            template.SetVariable("MonedaBaseIvaARS", monedaPesos);
            template.SetVariable("BaseIvaPesos", (presupuesto.BaseIva * presupuesto.TipoDeCambio).ToString("F2"));
            template.SetVariable("TipoCambioValue", presupuesto.TipoDeCambio.ToString("F2"));
            template.AddBlock("BaseImponible");

            //add liquidacion
            decimal auxDolar = 0;
            decimal auxPesos = 0;
            decimal subTotalApagarDolar = 0;
            decimal subTotalApagarPesos = 0;
            decimal subTotalAcobrarDolar = 0;
            decimal subTotalAcobrarPesos = 0;
            decimal subTotalAgarantizarDolar = 0;
            decimal subTotalAgarantizarPesos = 0;
            // Settlement handling is the common one: dollars from Value, pesos at the first rate,
            // and type codes P, G and C.
            foreach (SeguimientoPresuLiquidacion liq in _presupuestoliquidacion) {
                template.SetVariable("LiquidacionDescripcion", liq.Descripcion);

                auxDolar = liq.Value;
                template.SetVariable("LiquidacionValorD", auxDolar.ToString("F2"));
                auxPesos = auxDolar * presupuesto.TipoDeCambio;
                template.SetVariable("LiquidacionValorP", auxPesos.ToString("F2"));

                template.SetVariable("LiquidacionTipo", liq.TipoLiquidacion);
                if (liq.TipoLiquidacion == "P") {
                    subTotalApagarDolar += auxDolar;
                    subTotalApagarPesos += auxPesos;
                }
                if (liq.TipoLiquidacion == "G") {
                    subTotalAgarantizarDolar += auxDolar;
                    subTotalAgarantizarPesos += auxPesos;
                }
                if (liq.TipoLiquidacion == "C") {
                    subTotalAcobrarDolar += auxDolar;
                    subTotalAcobrarPesos += auxPesos;
                }
                template.AddBlock("Liquidacion");
            }

            template.SetVariable("LiquidacionAPagarValorD", subTotalApagarDolar.ToString("F2"));
            template.SetVariable("LiquidacionAPagarValorP", subTotalApagarPesos.ToString("F2"));
            if (subTotalApagarDolar > 0) {
                template.SetVariable("VisibleLiqAPagar", "");
                template.SetVariable("FinVisibleLiqAPagar", "");
            }
            else {
                template.SetVariable("VisibleLiqAPagar", "<!--");
                template.SetVariable("FinVisibleLiqAPagar", "-->");
            }

            if (subTotalAcobrarDolar > 0) {
                template.SetVariable("VisibleLiqACobrar", "");
                template.SetVariable("FinVisibleLiqACobrar", "");
            }
            else {
                template.SetVariable("VisibleLiqACobrar", "<!--");
                template.SetVariable("FinVisibleLiqACobrar", "-->");
            }
            template.SetVariable("LiquidacionACobrarValorD", subTotalAcobrarDolar.ToString("F2"));
            template.SetVariable("LiquidacionACobrarValorP", subTotalAcobrarPesos.ToString("F2"));

            if (subTotalAgarantizarDolar > 0) {
                template.SetVariable("VisibleLiqAGarantizar", "");
                template.SetVariable("FinVisibleLiqAGarantizar", "");
            }
            else {
                template.SetVariable("VisibleLiqAGarantizar", "<!--");
                template.SetVariable("FinVisibleLiqAGarantizar", "-->");
            }
            template.SetVariable("LiquidacionAGarantizarValorD", subTotalAgarantizarDolar.ToString("F2"));
            template.SetVariable("LiquidacionAGarantizarValorP", subTotalAgarantizarPesos.ToString("F2"));
            template.AddBlock("LiquidacionTotal");

            // sumaValorP and sumaValorD add the stored pesos and dollar fields of each concept,
            // whichever display branch the row took.
            decimal sumaValorP = 0;
            decimal sumaValorD = 0;
            foreach (SeguimientoPresuConceptos gasto in _presupuestoconceptos) {
                // The concept code is printed as stored.
                template.SetVariable("xxxCodigo", gasto.Conceptos);
                // A concept with a positive pesos value is shown from ValorP, with its dollar
                // column derived by dividing by the rate. Otherwise it is derived from ValorD
                // times the rate. For example, ValorP 700 at 350 shows 2.00 dollars. A zero rate
                // would throw DivideByZeroException here.
                if (gasto.ValorP > 0) {
                    template.SetVariable("xxxValorP", gasto.ValorP.ToString("F2"));
                    template.SetVariable("xxxValorD", (gasto.ValorP / presupuesto.TipoDeCambio).ToString("F2"));
                }
                else {
                    // With ValorP zero or negative, the pesos column is ValorD at the first rate.
                    // For example, ValorD 3 at 350 shows 1050.00.
                    template.SetVariable("xxxValorP", (gasto.ValorD * presupuesto.TipoDeCambio).ToString("F2"));
                    // In this branch the dollar column shows ValorD unchanged.
                    template.SetVariable("xxxValorD", gasto.ValorD.ToString("F2"));
                }
                // Both sums use the raw fields, so a row with values in both fields counts in each
                // sum. The totals below convert each sum into the other currency.
                sumaValorP += gasto.ValorP;
                sumaValorD += gasto.ValorD;
                // One BlockGastos is added per concept after both columns are set.
                template.AddBlock("BlockGastos");
            }
            // The pesos total converts every dollar value at TipoDeCambio and adds all pesos
            // values. For example, P=700 and D=2 at 350 gives 1400.00.
            template.SetVariable("TotalValorP", (sumaValorP + (sumaValorD * presupuesto.TipoDeCambio)).ToString("F2"));
            // The dollar total is the dollar values plus the pesos values divided by the rate. For
            // example, D=2 and P=700 at 350 gives 4.00.
            template.SetVariable("TotalValorD", (sumaValorD + (sumaValorP / presupuesto.TipoDeCambio)).ToString("F2"));
            // GastosTotal captures TotalValorP and TotalValorD.
            template.AddBlock("GastosTotal");
            decimal subTotalGastosPesos = PresupuestoBO.GetSubTotalPesos(_presupuestoconceptos);
            decimal subTotalGastosDolar = PresupuestoBO.GetSubTotalDolar(_presupuestoconceptos, _presupuestoliquidacion);
            decimal totalGral = PresupuestoBO.GetTotalPesos(_presupuestoconceptos, _presupuestoliquidacion, presupuesto.TipoDeCambio, presupuesto.TipoDeCambio2);

            // The pesos settlement figure is the pay subtotal.
            template.SetVariable("LiquidacionTotalValorP", subTotalApagarPesos.ToString("F2"));
            template.SetVariable("GastosTotalValorP", sumaValorP.ToString("F2"));
            // This replaces the value set on the previous line. Sumas3 receives pesos plus
            // converted dollars, for example 700 + 2 × 350 = 1400.00.
            template.SetVariable("GastosTotalValorP", (sumaValorP + (sumaValorD * presupuesto.TipoDeCambio)).ToString("F2"));

            // The company name is set only when an establishment matches.
            Establecimientos establecimiento = DAO.Seguimiento.Factory.SqlFactoryDA.getEstablecimientosDA().selectFirstByCodigo(presupuesto.CodigoEstablecimiento);
            if (establecimiento != null) {
                template.SetVariable("EmpresaNombreP", establecimiento.Razon_Social);
            }
            template.AddBlock("Sumas3");
            // The output goes to the application-folder file shared with the earlier layouts.
            template.GenerateOutputToFile(Path.Combine(Configuracion.getAppPath(), "Presupuesto\\TemplatePresupuesto_ou2t.htm"));
            return File.ReadAllText(Path.Combine(Configuracion.getAppPath(), "Presupuesto\\TemplatePresupuesto_ou2t.htm"));


        }

        /// <summary>
        /// This layout uses only the pesos columns of each concept, with no currency conversion.
        /// Its output file goes in the user's temp folder.
        /// </summary>
        public static string getHtmlMailNeo(SeguimientoPresupuesto presupuesto, List<SeguimientoPresuConceptos> _presupuestoconceptos, List<SeguimientoPresuLiquidacion> _presupuestoliquidacion, List<SeguimientoPresuReferencias> _presupuestoreferencias, string fullPathTemplate) {
            #region moneda default
            // The default labels are used only in the tax-base section of this layout.
            string monedaPesos = MailPresupuestoAdapter.getCodigoMoneda("PES");
            string monedaDolar = MailPresupuestoAdapter.getCodigoMoneda("DOL");
            #endregion

            MiniTemplator template = new MiniTemplator();
            template.ReadTemplateFromFile(fullPathTemplate);
            template.SetVariable("Fecha", DateTime.Now.ToString("dd MMMM yyyy"));
            // Despachante and the folder number go into the header.
            template.SetVariable("Despachante", presupuesto.Despachante);
            if (presupuesto.Carpeta != null && presupuesto.Carpeta.Length > 0) template.SetVariable("NroCarpeta", presupuesto.Carpeta); else template.SetVariable("NroCarpeta", "--");
            template.AddBlock("Encabezado");

            template.SetVariable("Nombre", presupuesto.Cliente);
            template.SetVariable("VsReferencia", presupuesto.VuestraReferencia);
            // DatosCliente takes Nombre and VsReferencia. This layout adds no observations block.
            template.AddBlock("DatosCliente");

            // References add one row each. An empty list leaves none.
            foreach (SeguimientoPresuReferencias referencias in _presupuestoreferencias) {
                template.SetVariable("Referencia", referencias.Referencia);
                template.SetVariable("ReferenciaDescripcion", referencias.Descripcion);
                template.AddBlock("DatosReferencias");
            }

            DAO.Seguimiento.Entities.CondicionVenta condicionV = DAO.Seguimiento.Factory.SqlFactoryDA.getCondicionVentaDA().selectById(presupuesto.IdCondicionVenta);
            if (condicionV != null)
                template.SetVariable("CondicionVenta", condicionV.Codigo);
            else
                template.SetVariable("CondicionVenta", "---");

            Divisas divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
            if (divisaCosto != null) {
                if (divisaCosto.SimboloMoneda != null) {
                    template.SetVariable("MonedaCosto", divisaCosto.SimboloMoneda);
                }
                else
                    template.SetVariable("MonedaCosto", divisaCosto.ISOMoneda);

            }
            else
                template.SetVariable("MonedaCosto", "");
            template.SetVariable("Costo", presupuesto.Costos.ToString("F2"));

            if (presupuesto.IdDivisaFlete != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisaFlete);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaFlete", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaFlete", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaFlete", "");
            }
            else
                template.SetVariable("MonedaFlete", "");
            template.SetVariable("Flete", presupuesto.Flete.ToString("F2"));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasSeguro);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaSeguro", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaSeguro", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaSeguro", "");
            }
            else
                template.SetVariable("MonedaSeguro", "");
            template.SetVariable("Seguro", presupuesto.Seguro.ToString("F2"));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaAjusteIncluir", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaAjusteIncluir", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaAjusteIncluir", "");
            }
            else
                template.SetVariable("MonedaAjusteIncluir", "");
            template.SetVariable("AjusteIncluir", presupuesto.AjusteIncluir.ToString("F2"));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaAjusteDeducir", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaAjusteDeducir", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaAjusteDeducir", "");
            }
            else
                template.SetVariable("MonedaAjusteDeducir", "");
            template.SetVariable("AjusteDeducir", presupuesto.AjusteDeducir.ToString("F2"));

            template.AddBlock("ValoresDespacho");

            template.SetVariable("MonedaBaseImponible", monedaDolar);
            template.SetVariable("BaseImponibleDolar", presupuesto.BaseImponible.ToString("F2"));
            template.SetVariable("MonedaBaseImponibleARS", monedaPesos);
            template.SetVariable("BaseImponiblePesos", (presupuesto.BaseImponible * presupuesto.TipoDeCambio).ToString("F2"));
            template.SetVariable("MonedaBaseIva", monedaDolar);
            template.SetVariable("BaseIva", presupuesto.BaseIva.ToString("F2"));
            template.SetVariable("MonedaBaseIvaARS", monedaPesos);
            template.SetVariable("BaseIvaPesos", (presupuesto.BaseIva * presupuesto.TipoDeCambio).ToString("F2"));
            template.SetVariable("TipoCambioValue", presupuesto.TipoDeCambio.ToString("F2"));
            template.AddBlock("BaseImponible");

            decimal auxDolar = 0;
            decimal auxPesos = 0;
            decimal subTotalApagarDolar = 0;
            decimal subTotalApagarPesos = 0;
            decimal subTotalAcobrarDolar = 0;
            decimal subTotalAcobrarPesos = 0;
            decimal subTotalAgarantizarDolar = 0;
            decimal subTotalAgarantizarPesos = 0;
            // Settlement rows follow the common conversion and subtotal rules.
            foreach (SeguimientoPresuLiquidacion liq in _presupuestoliquidacion) {
                template.SetVariable("LiquidacionDescripcion", liq.Descripcion);

                auxDolar = liq.Value;
                template.SetVariable("LiquidacionValorD", auxDolar.ToString("F2"));
                auxPesos = auxDolar * presupuesto.TipoDeCambio;
                template.SetVariable("LiquidacionValorP", auxPesos.ToString("F2"));

                template.SetVariable("LiquidacionTipo", liq.TipoLiquidacion);
                if (liq.TipoLiquidacion == "P") {
                    subTotalApagarDolar += auxDolar;
                    subTotalApagarPesos += auxPesos;
                }
                if (liq.TipoLiquidacion == "G") {
                    subTotalAgarantizarDolar += auxDolar;
                    subTotalAgarantizarPesos += auxPesos;
                }
                if (liq.TipoLiquidacion == "C") {
                    subTotalAcobrarDolar += auxDolar;
                    subTotalAcobrarPesos += auxPesos;
                }
                template.AddBlock("Liquidacion");
            }

            template.SetVariable("LiquidacionAPagarValorD", subTotalApagarDolar.ToString("F2"));
            template.SetVariable("LiquidacionAPagarValorP", subTotalApagarPesos.ToString("F2"));
            if (subTotalApagarDolar > 0) {
                template.SetVariable("VisibleLiqAPagar", "");
                template.SetVariable("FinVisibleLiqAPagar", "");
            }
            else {
                template.SetVariable("VisibleLiqAPagar", "<!--");
                template.SetVariable("FinVisibleLiqAPagar", "-->");
            }

            if (subTotalAcobrarDolar > 0) {
                template.SetVariable("VisibleLiqACobrar", "");
                template.SetVariable("FinVisibleLiqACobrar", "");
            }
            else {
                template.SetVariable("VisibleLiqACobrar", "<!--");
                template.SetVariable("FinVisibleLiqACobrar", "-->");
            }
            template.SetVariable("LiquidacionACobrarValorD", subTotalAcobrarDolar.ToString("F2"));
            template.SetVariable("LiquidacionACobrarValorP", subTotalAcobrarPesos.ToString("F2"));

            if (subTotalAgarantizarDolar > 0) {
                template.SetVariable("VisibleLiqAGarantizar", "");
                template.SetVariable("FinVisibleLiqAGarantizar", "");
            }
            else {
                template.SetVariable("VisibleLiqAGarantizar", "<!--");
                template.SetVariable("FinVisibleLiqAGarantizar", "-->");
            }
            template.SetVariable("LiquidacionAGarantizarValorD", subTotalAgarantizarDolar.ToString("F2"));
            template.SetVariable("LiquidacionAGarantizarValorP", subTotalAgarantizarPesos.ToString("F2"));
            template.AddBlock("LiquidacionTotal");

            // Concept values in this layout are read only from the pesos fields.
            decimal auxTotalGral = 0;
            decimal auxTotalNoGravadoPesos = 0;
            decimal auxTotalGravadoPesos = 0;
            decimal auxTotalPesos = 0;
            decimal auxTotalIvaDolar = 0;
            foreach (SeguimientoPresuConceptos gasto in _presupuestoconceptos) {
                template.SetVariable("xxxCodigo", gasto.Conceptos);
                // Only ValorNetoP is split into taxed and untaxed. A concept held only in dollars
                // contributes 0 to these columns.
                if (gasto.Gravado == 1) {
                    // The taxed column shows ValorNetoP as stored, without any conversion.
                    template.SetVariable("xxxValorNeto", gasto.ValorNetoP.ToString("F2"));
                    template.SetVariable("xxxValorNoGravado", "");
                    auxTotalGravadoPesos += gasto.ValorNetoP;
                }
                else {
                    template.SetVariable("xxxValorNeto","");
                    template.SetVariable("xxxValorNoGravado", gasto.ValorNetoP.ToString("F2"));
                    // Untaxed net values accumulate separately for TotalValorP.
                    auxTotalNoGravadoPesos += gasto.ValorNetoP;
                }

                // VAT and the row total come directly from ValorIvaP and ValorP.
                template.SetVariable("xxxValorIva", gasto.ValorIvaP.ToString("F2"));
                template.SetVariable("xxxValorP", gasto.ValorP.ToString("F2"));

                // auxTotalGral sums ValorP and becomes GastosTotalValorP. For example, rows of
                // 1210 and 500 give 1710.00.
                auxTotalGral += gasto.ValorP;
                // Despite its name, auxTotalIvaDolar sums VAT in pesos.
                auxTotalIvaDolar += gasto.ValorIvaP;
                template.AddBlock("BlockGastos");
            }
            // The total is untaxed plus taxed net plus VAT, all taken straight from the pesos
            // fields.
            auxTotalPesos = auxTotalNoGravadoPesos + auxTotalGravadoPesos + auxTotalIvaDolar;
            template.SetVariable("TotalValorP", auxTotalPesos.ToString("F2"));
            // GastosTotal captures TotalValorP.
            template.AddBlock("GastosTotal");
            decimal subTotalGastosPesos = PresupuestoBO.GetSubTotalPesos(_presupuestoconceptos);    
            decimal subTotalGastosDolar = PresupuestoBO.GetSubTotalDolar(_presupuestoconceptos, _presupuestoliquidacion);
            decimal totalGral = PresupuestoBO.GetTotalPesos(_presupuestoconceptos, _presupuestoliquidacion, presupuesto.TipoDeCambio, presupuesto.TipoDeCambio2);
            // The pesos settlement figure is the pay subtotal.
            template.SetVariable("LiquidacionTotalValorP", subTotalApagarPesos.ToString("F2"));
            // GastosTotalValorP is the plain ValorP sum. No company name is set in this layout.
            template.SetVariable("GastosTotalValorP", auxTotalGral.ToString("F2"));
            
            template.AddBlock("Sumas3");
            // The output goes in the temp folder under a fixed name, so concurrent generations
            // overwrite one another.
            string resultFile = Path.Combine(Path.GetTempPath(), "TemplatePresupuesto_ou2t.htm");
            // GenerateOutputToFile writes the whole document, and the next line reads that file
            // back as the result.
            template.GenerateOutputToFile(resultFile);
            return File.ReadAllText(resultFile);
        }

        /// <summary>
        /// Builds a layout with optional operation-data rows, a references section that can be
        /// hidden, category A and B expense sections, net settlement totals and optional
        /// bank-transfer data. Amounts mostly use the N format, and the output goes to the temp
        /// folder.
        /// </summary>
        public static string getHtml7786_Taltenor(SeguimientoPresupuesto presupuesto, List<SeguimientoPresuConceptos> _presupuestoconceptos, List<SeguimientoPresuLiquidacion> _presupuestoliquidacion, List<SeguimientoPresuReferencias> _presupuestoreferencias, string fullPathTemplate) {
            #region moneda default
            // The default labels feed the tax-base block, which this layout only adds for a
            // positive base.
            string monedaPesos = MailPresupuestoAdapter.getCodigoMoneda("PES");
            string monedaDolar = MailPresupuestoAdapter.getCodigoMoneda("DOL");
            #endregion

            MiniTemplator template = new MiniTemplator();
            template.ReadTemplateFromFile(fullPathTemplate);
            // The Mexican Spanish culture is only used for its TextInfo title-casing rules. The
            // month name in textoFecha is still formatted with the current thread culture.
            System.Globalization.CultureInfo  MyCI =new System.Globalization.CultureInfo("es-MX");
            MyCI = new System.Globalization.CultureInfo("es-MX");
            string month = DateTime.Now.ToString("MMMM", MyCI);
            Console.WriteLine(month);

            // Only the TextInfo of es-MX is used here. It capitalizes the first letter of each
            // word of the month name.
            System.Globalization.TextInfo CurCulture_TI = MyCI.TextInfo;
            // The date is built as day, title-cased month name and year. For example, "05 Marzo
            // 2024" when the current culture's month name is "marzo".
            string textoFecha = DateTime.Now.ToString("dd") + " " + CurCulture_TI.ToTitleCase(DateTime.Now.ToString("MMMM")) + " " + DateTime.Now.ToString("yyyy");
            // Fecha receives the composed string instead of a single ToString call.
            template.SetVariable("Fecha", textoFecha);
            template.SetVariable("Despachante", presupuesto.Despachante);
            // The "--" fallback goes into the header instance added next. The folder number is set
            // again afterwards for the client block.
            if (presupuesto.Carpeta != null && presupuesto.Carpeta.Length > 0) template.SetVariable("NroCarpeta", presupuesto.Carpeta); else template.SetVariable("NroCarpeta", "--");
            // Encabezado captures the date, the agent name and the fallback folder number.
            template.AddBlock("Encabezado");

            template.SetVariable("Nombre", presupuesto.Cliente);
            template.SetVariable("VsReferencia", presupuesto.VuestraReferencia);
            // This replaces the "--" fallback set above with the raw Carpeta value, including null
            // or empty, for any template occurrence read after this point.
            template.SetVariable("NroCarpeta", presupuesto.Carpeta);
            // CuitCliente, ContactoCliente and Proveedor are client fields that only this layout
            // fills.
            template.SetVariable("CuitCliente", presupuesto.Cuit);
            template.SetVariable("ContactoCliente", presupuesto.Contacto);
            template.SetVariable("Proveedor", presupuesto.VendedorComprador);
            // DatosCliente captures the name, reference, raw folder number and the three extra
            // fields.
            template.AddBlock("DatosCliente");

            //mercaderia,doctransporte,mediotransporte,aduana,giro,fecha de arribo
            if (presupuesto.Mercaderia != null && presupuesto.Mercaderia != "") {
                // Each optional row reuses the same two variables, so the label and text are set
                // just before each AddBlock. Null and empty values skip the row, while text of
                // only spaces still adds one.
                template.SetVariable("Datos", "MERCADERIA");
                template.SetVariable("DatosDescripcion", presupuesto.Mercaderia);
                template.AddBlock("DatosDatos");
            }

            if (presupuesto.DatosTransporte != null && presupuesto.DatosTransporte != "") {
                template.SetVariable("Datos", "DOC. DE TRANSPORTE");
                template.SetVariable("DatosDescripcion", presupuesto.DatosTransporte);
                template.AddBlock("DatosDatos");
            }

            if (presupuesto.MedioTransporte != null && presupuesto.MedioTransporte != "") {
                template.SetVariable("Datos", "MEDIO DE TRANSPORTE");
                template.SetVariable("DatosDescripcion", presupuesto.MedioTransporte);
                template.AddBlock("DatosDatos");
            }

            if (presupuesto.Aduana != null && presupuesto.Aduana != "") {
                template.SetVariable("Datos", "ADUANA");
                template.SetVariable("DatosDescripcion", presupuesto.Aduana);
                template.AddBlock("DatosDatos");
            }

            if (presupuesto.Giro != null && presupuesto.Giro != "") {
                template.SetVariable("Datos", "GIRO");
                template.SetVariable("DatosDescripcion", presupuesto.Giro);
                template.AddBlock("DatosDatos");
            }
            
            // The arrival-date row is only added when the nullable date has a value.
            if (presupuesto.FechaArribo.HasValue) {
                template.SetVariable("Datos", "FECHA ARRIBO");
                // The arrival date uses the thread culture's month name, like Fecha in the other
                // layouts.
                template.SetVariable("DatosDescripcion", presupuesto.FechaArribo.Value.ToString("dd MMMM yyyy"));
                template.AddBlock("DatosDatos");
            }

            // With at least one reference, the references section is shown. With none, it is
            // wrapped in an HTML comment. In both cases "VisibleDatosReferencia" is added exactly
            // once, so the section's markup is always emitted and the comment markers decide
            // whether it shows.
            if (_presupuestoreferencias.Count > 0) {
                // Each reference adds one row before the enclosing section is added.
                foreach (SeguimientoPresuReferencias referencias in _presupuestoreferencias) {
                    template.SetVariable("Referencia", referencias.Referencia);
                    template.SetVariable("ReferenciaDescripcion", referencias.Descripcion);
                    template.AddBlock("DatosReferencias");
                }
                // Empty markers leave the section visible.
                template.SetVariable("VisibleReferencia", "");
                template.SetVariable("FinVisibleReferencia", "");
                template.AddBlock("VisibleDatosReferencia");
            }
            else {
                // With no references, the comment markers hide the section's markup.
                template.SetVariable("VisibleReferencia", "<!--");
                template.SetVariable("FinVisibleReferencia", "-->");
                template.AddBlock("VisibleDatosReferencia");
            }

            DAO.Seguimiento.Entities.CondicionVenta condicionVenta = DAO.Seguimiento.Factory.SqlFactoryDA.getCondicionVentaDA().selectById(presupuesto.IdCondicionVenta);
            if (condicionVenta != null)
                template.SetVariable("CondicionVenta", condicionVenta.Codigo);
            else
                template.SetVariable("CondicionVenta", "---");

            Divisas divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
            if (divisaCosto != null) {
                if (divisaCosto.SimboloMoneda != null) {
                    template.SetVariable("MonedaCosto", divisaCosto.SimboloMoneda);
                }
                else
                    template.SetVariable("MonedaCosto", divisaCosto.ISOMoneda);

            }
            else
                template.SetVariable("MonedaCosto", "");




            #region para formatear la moneda a separador de miles con punto y con dos decimales
            // This copies the number format of the "es-AR" culture, which may be read-only. If so,
            // setting separators on it throws. The "N" format uses NumberGroupSeparator and
            // NumberDecimalSeparator, not the currency separators.
            System.Globalization.NumberFormatInfo formatoNumeros = new System.Globalization.CultureInfo("es-AR").NumberFormat;
	        formatoNumeros.CurrencyGroupSeparator=".";
		    formatoNumeros.NumberDecimalSeparator=",";
            #endregion
            // The "N" format takes the default decimal digits from the format info. With a group
            // separator "." and decimal separator ",", 1234.5 would render as 1.234,50.
            template.SetVariable("Costo", presupuesto.Costos.ToString("N", formatoNumeros));


            if (presupuesto.IdDivisaFlete != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisaFlete);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaFlete", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaFlete", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaFlete", "");
            }
            else
                template.SetVariable("MonedaFlete", "");
            // Freight uses the same N format and format info as the cost.
            template.SetVariable("Flete", presupuesto.Flete.ToString("N",formatoNumeros));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasSeguro);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaSeguro", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaSeguro", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaSeguro", "");
            }
            else
                template.SetVariable("MonedaSeguro", "");
            // This value is formatted with "F2" under the current culture, while its neighbours
            // use formatoNumeros. The separators can therefore differ from the other amounts on
            // the page.
            template.SetVariable("Seguro", presupuesto.Seguro.ToString("F2"));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaAjusteIncluir", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaAjusteIncluir", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaAjusteIncluir", "");
            }
            else
                template.SetVariable("MonedaAjusteIncluir", "");
            // The inclusion adjustment uses N with formatoNumeros.
            template.SetVariable("AjusteIncluir", presupuesto.AjusteIncluir.ToString("N",formatoNumeros));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaAjusteDeducir", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaAjusteDeducir", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaAjusteDeducir", "");
            }
            else
                template.SetVariable("MonedaAjusteDeducir", "");
            // The deduction is printed as stored, with no sign applied.
            template.SetVariable("AjusteDeducir", presupuesto.AjusteDeducir.ToString("N",formatoNumeros));

            // ValoresDespacho is added once all declared values are set.
            template.AddBlock("ValoresDespacho");
            // The base-imponible block is only emitted when the base is positive. With zero or a
            // negative base, the whole section is left out of the output.
            if (presupuesto.BaseImponible > 0) {
                template.SetVariable("MonedaBaseImponible", monedaDolar);
                template.SetVariable("BaseImponibleDolar", presupuesto.BaseImponible.ToString("N",formatoNumeros));
                template.SetVariable("MonedaBaseImponibleARS", monedaPesos);
                // For example, a base of 1000 at 350.5 gives 350500 before formatting.
                template.SetVariable("BaseImponiblePesos", (presupuesto.BaseImponible * presupuesto.TipoDeCambio).ToString("N",formatoNumeros));
                template.SetVariable("MonedaBaseIva", monedaDolar);
                template.SetVariable("BaseIva", presupuesto.BaseIva.ToString("N",formatoNumeros));
                template.SetVariable("MonedaBaseIvaARS", monedaPesos);
                template.SetVariable("BaseIvaPesos", (presupuesto.BaseIva * presupuesto.TipoDeCambio).ToString("N",formatoNumeros));
                // The rate is formatted with N as well, so its displayed decimals follow the
                // format info.
                template.SetVariable("TipoCambioValue", presupuesto.TipoDeCambio.ToString("N",formatoNumeros));
                // When the base is zero or negative, no BaseImponible instance is added, so
                // nothing set for that block, including the rate, reaches the page through it.
                template.AddBlock("BaseImponible");
            }
            decimal auxDolar = 0;
            decimal auxPesos = 0;
            decimal subTotalApagarDolar = 0;
            decimal subTotalApagarPesos = 0;
            decimal subTotalAcobrarDolar = 0;
            decimal subTotalAcobrarPesos = 0;
            decimal subTotalAgarantizarDolar = 0;
            decimal subTotalAgarantizarPesos = 0;
            // Settlement rows still build the three subtotals, but this layout shows only their
            // net result, not the per-type sections.
            foreach (SeguimientoPresuLiquidacion liq in _presupuestoliquidacion) {
                template.SetVariable("LiquidacionDescripcion", liq.Descripcion);

                auxDolar = liq.Value;
                template.SetVariable("LiquidacionValorD", auxDolar.ToString("N",formatoNumeros));
                auxPesos = auxDolar * presupuesto.TipoDeCambio;
                template.SetVariable("LiquidacionValorP", auxPesos.ToString("N",formatoNumeros));

                template.SetVariable("LiquidacionTipo", liq.TipoLiquidacion);
                // Only exact, case-sensitive "P", "G" and "C" codes reach the subtotals.
                if (liq.TipoLiquidacion == "P") {
                    subTotalApagarDolar += auxDolar;
                    subTotalApagarPesos += auxPesos;
                }
                if (liq.TipoLiquidacion == "G") {
                    subTotalAgarantizarDolar += auxDolar;
                    subTotalAgarantizarPesos += auxPesos;
                }
                if (liq.TipoLiquidacion == "C") {
                    subTotalAcobrarDolar += auxDolar;
                    subTotalAcobrarPesos += auxPesos;
                }
                template.AddBlock("Liquidacion");
            }

            // The net settlement shown is the amount to pay plus the amount to guarantee, minus
            // the amount to collect. For example, P=100, G=50 and C=30 gives 120.00.
            template.SetVariable("TotalLiquidacionValorPGCD", (subTotalApagarDolar + subTotalAgarantizarDolar - subTotalAcobrarDolar).ToString("N",formatoNumeros));
            // LiquidacionTotalPGC holds only the net dollar figure. Both net figures are set again
            // later for Sumas3.
            template.AddBlock("LiquidacionTotalPGC");

            // These two hold the parts of the current dollar row, not running totals.
            decimal auxTotalNoGravadoDolar = 0;
            decimal auxTotalIvaDolar = 0;

            decimal auxTotalGral = 0;
            decimal auxTotalGralDolar = 0;

            decimal auxValorP = 0;
            decimal auxValorIvaP = 0;
            // auxTotalDolar and auxTotalPesos are running totals shared by both passes, which is
            // why they are reset between the passes.
            decimal auxTotalDolar = 0;
            decimal auxTotalPesos = 0;

            // These keep the category A totals once the B pass reuses the running totals.
            decimal auxTotalGenerales = 0;
            decimal auxPesosGenerales = 0;

            // gasto is declared once and reassigned in both passes.
            SeguimientoPresuConceptos gasto;

            // The first pass over the concepts renders only category "A" rows into the
            // general-expenses block. A second pass below renders the category "B" rows. Concepts
            // in any other category appear in neither pass.
            foreach (SeguimientoPresuConceptos item in _presupuestoconceptos) {
                gasto = item;
                // The per-row values are zeroed for every item, including items that the category
                // test then skips.
                auxValorP = 0;
                auxValorIvaP = 0;
                auxTotalGral = 0;
                auxTotalGralDolar = 0;
                // The category test is an exact, case-sensitive match on "A".
                if (gasto.CategoriaConcepto == "A") {
                    // The general section uses its own variable names with the xxxGeneral prefix,
                    // separate from the B section's names.
                    template.SetVariable("xxxGeneralCodigo", gasto.Conceptos);
                    
                    // When Pesos is 0, the row is shown in dollars as ValorD plus ValorIvaD. The
                    // pesos column shows "-" and the row adds only to the dollar total.
                    if (gasto.Pesos == 0) {
                        // This is assigned per row instead of accumulated, so it only carries this
                        // row's dollar net value.
                        auxTotalNoGravadoDolar = gasto.ValorD;
                        auxTotalIvaDolar = gasto.ValorIvaD;
                        auxTotalGralDolar = auxTotalNoGravadoDolar + auxTotalIvaDolar;

                        // Only dollar rows add to auxTotalDolar, which becomes TotalGeneralValorD.
                        auxTotalDolar +=auxTotalGralDolar;

                        // A dollar row prints its gross amount in the dollar column.
                        template.SetVariable("xxxGeneralValorD", auxTotalGralDolar.ToString("N",formatoNumeros));
                        template.SetVariable("xxxGeneralValorP", "-");
                        // The taxed or untaxed column shows the gross amount including VAT, not
                        // the net alone.
                        if (gasto.Gravado == 1) {
                            template.SetVariable("xxxGeneralValorNeto", auxTotalGralDolar.ToString("N",formatoNumeros));
                            template.SetVariable("xxxGeneralValorNoGravado", "");
                        }
                        else {
                            template.SetVariable("xxxGeneralValorNeto", "");
                            template.SetVariable("xxxGeneralValorNoGravado", auxTotalGralDolar.ToString("N",formatoNumeros));
                        }        
                    }
                    else {
                        // In pesos, the row value is ValorP plus ValorIvaP. For example, 1000 plus
                        // 210 gives 1,210.00 with this formatting.
                        auxValorP = gasto.ValorP;
                        auxValorIvaP = gasto.ValorIvaP;
                        auxTotalGral = auxValorP + auxValorIvaP;

                        // Pesos rows add to auxTotalPesos, which becomes TotalGeneralValorP.
                        auxTotalPesos += auxTotalGral;

                        template.SetVariable("xxxGeneralValorD", "-");
                        template.SetVariable("xxxGeneralValorP", auxTotalGral.ToString("N",formatoNumeros));
                        // The gross pesos amount, net plus VAT, goes into the taxed or untaxed
                        // column according to Gravado.
                        if (gasto.Gravado == 1) {
                            template.SetVariable("xxxGeneralValorNeto", auxTotalGral.ToString("N",formatoNumeros));
                            template.SetVariable("xxxGeneralValorNoGravado", "");
                        }
                        else {
                            template.SetVariable("xxxGeneralValorNeto", "");
                            template.SetVariable("xxxGeneralValorNoGravado", auxTotalGral.ToString("N",formatoNumeros));
                        }
                        
                    }
                    // One general block is added per category A concept. With none, both totals
                    // stay 0.
                    template.AddBlock("BlockGeneralGastos");
                }
            }
            // General totals are kept per currency. No conversion between the two is made in this
            // layout.
            template.SetVariable("TotalGeneralValorD", auxTotalDolar.ToString("N",formatoNumeros));
            template.SetVariable("TotalGeneralValorP", auxTotalPesos.ToString("N",formatoNumeros));
            // GastosGeneralTotal captures both general totals.
            template.AddBlock("GastosGeneralTotal");

            // The category "A" totals are saved before the shared accumulators are reset for the
            // category "B" pass. That keeps the general totals available for the final "Sumas3"
            // variables.
            auxPesosGenerales = auxTotalPesos;
            auxTotalGenerales = auxTotalDolar;
            
            // Resetting here keeps the category B totals from starting at the general totals.
            auxTotalDolar = 0;
            auxTotalPesos = 0;
            foreach (SeguimientoPresuConceptos item in _presupuestoconceptos) {
                gasto = item;
                auxValorP = 0;
                auxValorIvaP = 0;
                auxTotalGral = 0;
                auxTotalGralDolar = 0;
                // Category B is also an exact, case-sensitive match.
                if (gasto.CategoriaConcepto == "B") {
                    // B rows use the plain xxx variable names of BlockGastos.
                    template.SetVariable("xxxCodigo", gasto.Conceptos);

                    // In the category "B" pass, Pesos == 1 selects the pesos branch. Any other
                    // value, including 0, is treated as a dollar row. This test is not the `Pesos
                    // == 0` test used for category "A".
                    if (gasto.Pesos == 1) {
                        auxValorP = gasto.ValorP;
                        auxValorIvaP = gasto.ValorIvaP;

                        // For example, ValorP 1000 and ValorIvaP 210 give 1210 for the row.
                        auxTotalGral = auxValorP + auxValorIvaP;                        
                        template.SetVariable("xxxValorD", "-");
                        template.SetVariable("xxxValorP", auxTotalGral.ToString("N",formatoNumeros));
                        if (gasto.Gravado == 1) {
                            template.SetVariable("xxxValorNeto", auxTotalGral.ToString("N",formatoNumeros));
                            // In this section the empty column shows "-", while the category A
                            // section leaves it as an empty string.
                            template.SetVariable("xxxValorNoGravado", "-");
                        }
                        else {
                            template.SetVariable("xxxValorNeto", "-");
                            template.SetVariable("xxxValorNoGravado", auxTotalGral.ToString("N",formatoNumeros));
                        }
                        // Pesos rows of category B feed TotalValorP.
                        auxTotalPesos += auxTotalGral;
                    }
                    else {
                        // Dollar rows in category "B" add ValorNetoD to ValorIvaD, while dollar
                        // rows in category "A" add ValorD to ValorIvaD.
                        auxTotalNoGravadoDolar = gasto.ValorNetoD;
                        auxTotalIvaDolar =  gasto.ValorIvaD;
                        auxTotalGralDolar = auxTotalNoGravadoDolar + auxTotalIvaDolar;

                        // This empty value is overwritten a few lines below, once the dollar
                        // amount is known. Only the later SetVariable is used when the block is
                        // added.
                        template.SetVariable("xxxValorD", "");
                        if (gasto.Gravado == 1) {
                            template.SetVariable("xxxValorNeto", auxTotalGralDolar.ToString("N",formatoNumeros));
                            template.SetVariable("xxxValorNoGravado", "-");
                        }
                        else {
                            template.SetVariable("xxxValorNeto", "-");
                            template.SetVariable("xxxValorNoGravado", auxTotalGralDolar.ToString("N",formatoNumeros));
                        }
                        template.SetVariable("xxxValorD", auxTotalGralDolar.ToString("N",formatoNumeros));
                        template.SetVariable("xxxValorP", "-");
                        // Dollar rows of category B feed TotalValorD.
                        auxTotalDolar += auxTotalGralDolar;
                    }//else
                    // One block is added per category B concept.
                    template.AddBlock("BlockGastos");
                }//if de categoria
            }
            // The B totals are set once after the loop, and GastosTotal captures them.
            template.SetVariable("TotalValorD", auxTotalDolar.ToString("N",formatoNumeros));
            template.SetVariable("TotalValorP", auxTotalPesos.ToString("N", formatoNumeros));
            template.AddBlock("GastosTotal");

            // The settlement totals apply the same rule in both currencies: pay plus guarantee
            // minus collect.
            template.SetVariable("LiquidacionTotalValorD", (subTotalApagarDolar + subTotalAgarantizarDolar - subTotalAcobrarDolar).ToString("N",formatoNumeros));
            // For example, pesos subtotals of pay 35000, guarantee 17500 and collect 10500 give
            // 42000.
            template.SetVariable("LiquidacionTotalValorP", (subTotalApagarPesos + subTotalAgarantizarPesos - subTotalAcobrarPesos).ToString("N",formatoNumeros));
            // The general totals saved before the B pass go to Sumas3 next to the B totals.
            template.SetVariable("GastosGeneralesTotalValorP", auxPesosGenerales.ToString("N",formatoNumeros));
            template.SetVariable("GastosGeneralesTotalValorD", auxTotalGenerales.ToString("N",formatoNumeros));
            // GastosTotalValorP and GastosTotalValorD repeat the category B totals.
            template.SetVariable("GastosTotalValorP", auxTotalPesos.ToString("N",formatoNumeros));
            template.SetVariable("GastosTotalValorD", auxTotalDolar.ToString("N",formatoNumeros));
            
            // Sumas3 captures the settlement, general and B totals set just above.
            template.AddBlock("Sumas3");
            
            decimal subTotalGastosPesos = PresupuestoBO.GetSubTotalPesos(_presupuestoconceptos);
            decimal subTotalGastosDolar = PresupuestoBO.GetSubTotalDolar(_presupuestoconceptos, _presupuestoliquidacion);
            decimal totalGral = PresupuestoBO.GetTotalPesos(_presupuestoconceptos, _presupuestoliquidacion, presupuesto.TipoDeCambio,presupuesto.TipoDeCambio2);

            
            // Bank-transfer details are only included when the quote references a transfer
            // request. The details are still looked up by the establishment code, not by that
            // request id.
            if (presupuesto.IdDatosTransferenciaSolicitud != null) {
                List<DAO.Seguimiento.DA.V_DatosTransferenciaSolicitud> datosTrans=DAO.Seguimiento.Factory.SqlFactoryDA.getV_DatosTransferenciaSolicitudDA().selectByCodigoEstablecimiento(presupuesto.CodigoEstablecimiento);
                // Each row overwrites the same variables, and "Transferencias" is added once after
                // the loop. Only the last row returned appears in the output.
                foreach (DAO.Seguimiento.DA.V_DatosTransferenciaSolicitud item in datosTrans) {
                    // These five variables belong to the Transferencias block added after the
                    // loop.
                    template.SetVariable("CuitCuenta", item.CuitCuenta);
                    template.SetVariable("TitulaCuenta", item.TitularCuenta);
                    template.SetVariable("BancoNombre", item.BancoNombre);
                    template.SetVariable("BancoCC", item.BancoCC);
                    template.SetVariable("CBU", item.CBU);
                }
                template.AddBlock("Transferencias");
            }

            // This temp-folder file name is shared with the other layouts that write to the temp
            // folder.
            string resultFile = Path.Combine(Path.GetTempPath(), "TemplatePresupuesto_ou2t.htm");
            template.GenerateOutputToFile(resultFile);
            return File.ReadAllText(resultFile);
        }

        /// <summary>
        /// This layout converts each dollar concept at the rate chosen by its own IdTipoDeCambio.
        /// Pesos concepts are shown as net plus VAT.
        /// </summary>
        public static string getHtml8633_Alritro(SeguimientoPresupuesto presupuesto, List<SeguimientoPresuConceptos> _presupuestoconceptos, List<SeguimientoPresuLiquidacion> _presupuestoliquidacion, List<SeguimientoPresuReferencias> _presupuestoreferencias, string fullPathTemplate) {
            #region moneda default
            // The default labels feed the tax-base block.
            string monedaPesos = MailPresupuestoAdapter.getCodigoMoneda("PES");
            string monedaDolar = MailPresupuestoAdapter.getCodigoMoneda("DOL");
            #endregion

            MiniTemplator template = new MiniTemplator();
            template.ReadTemplateFromFile(fullPathTemplate);
            
            // The date uses the thread culture.
            template.SetVariable("Fecha", DateTime.Now.ToString("dd MMMM yyyy"));
            template.SetVariable("Despachante", presupuesto.Despachante);
            if (presupuesto.Carpeta != null && presupuesto.Carpeta.Length > 0) template.SetVariable("NroCarpeta", presupuesto.Carpeta); else template.SetVariable("NroCarpeta", "--");

            template.AddBlock("Encabezado");
            template.SetVariable("Nombre", presupuesto.Cliente);
            template.SetVariable("VsReferencia", presupuesto.VuestraReferencia);
            // This layout adds no observations block. DatosCliente carries Nombre and
            // VsReferencia.
            template.AddBlock("DatosCliente");

            // References add one row each.
            foreach (SeguimientoPresuReferencias referencias in _presupuestoreferencias) {
                template.SetVariable("Referencia", referencias.Referencia);
                template.SetVariable("ReferenciaDescripcion", referencias.Descripcion);
                template.AddBlock("DatosReferencias");
            }

            DAO.Seguimiento.Entities.CondicionVenta condicionVenta = DAO.Seguimiento.Factory.SqlFactoryDA.getCondicionVentaDA().selectById(presupuesto.IdCondicionVenta);
            if (condicionVenta != null)
                template.SetVariable("CondicionVenta", condicionVenta.Codigo);
            else
                template.SetVariable("CondicionVenta", "---");

            Divisas divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
            if (divisaCosto != null) {
                if (divisaCosto.SimboloMoneda != null) {
                    template.SetVariable("MonedaCosto", divisaCosto.SimboloMoneda);
                }
                else
                    template.SetVariable("MonedaCosto", divisaCosto.ISOMoneda);

            }
            else
                template.SetVariable("MonedaCosto", "");
            // Declared values use F2 with the current culture.
            template.SetVariable("Costo", presupuesto.Costos.ToString("F2"));

            if (presupuesto.IdDivisaFlete != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisaFlete);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaFlete", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaFlete", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaFlete", "");
            }
            else
                template.SetVariable("MonedaFlete", "");
            template.SetVariable("Flete", presupuesto.Flete.ToString("F2"));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasSeguro);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaSeguro", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaSeguro", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaSeguro", "");
            }
            else
                template.SetVariable("MonedaSeguro", "");
            template.SetVariable("Seguro", presupuesto.Seguro.ToString("F2"));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaAjusteIncluir", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaAjusteIncluir", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaAjusteIncluir", "");
            }
            else
                template.SetVariable("MonedaAjusteIncluir", "");
            template.SetVariable("AjusteIncluir", presupuesto.AjusteIncluir.ToString("F2"));

            if (presupuesto.IdDivisasSeguro != null) {
                divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaAjusteDeducir", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaAjusteDeducir", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaAjusteDeducir", "");
            }
            else
                template.SetVariable("MonedaAjusteDeducir", "");
            template.SetVariable("AjusteDeducir", presupuesto.AjusteDeducir.ToString("F2"));

            template.AddBlock("ValoresDespacho");

            template.SetVariable("MonedaBaseImponible", monedaDolar);
            template.SetVariable("BaseImponibleDolar", presupuesto.BaseImponible.ToString("F2"));
            template.SetVariable("MonedaBaseImponibleARS", monedaPesos);
            // For example, a base of 1000 at 350 gives 350000.00.
            template.SetVariable("BaseImponiblePesos", (presupuesto.BaseImponible * presupuesto.TipoDeCambio).ToString("F2"));
            template.SetVariable("MonedaBaseIva", monedaDolar);
            template.SetVariable("BaseIva", presupuesto.BaseIva.ToString("F2"));
            template.SetVariable("MonedaBaseIvaARS", monedaPesos);
            template.SetVariable("BaseIvaPesos", (presupuesto.BaseIva * presupuesto.TipoDeCambio).ToString("F2"));
            template.SetVariable("TipoCambioValue", presupuesto.TipoDeCambio.ToString("F2"));
            template.AddBlock("BaseImponible");

            decimal auxDolar = 0;
            decimal auxPesos = 0;
            decimal subTotalApagarDolar = 0;
            decimal subTotalApagarPesos = 0;
            decimal subTotalAcobrarDolar = 0;
            decimal subTotalAcobrarPesos = 0;
            decimal subTotalAgarantizarDolar = 0;
            decimal subTotalAgarantizarPesos = 0;
            // Settlement rows follow the common conversion and subtotal rules.
            foreach (SeguimientoPresuLiquidacion liq in _presupuestoliquidacion) {
                template.SetVariable("LiquidacionDescripcion", liq.Descripcion);

                auxDolar = liq.Value;
                template.SetVariable("LiquidacionValorD", auxDolar.ToString("F2"));
                auxPesos = auxDolar * presupuesto.TipoDeCambio;
                template.SetVariable("LiquidacionValorP", auxPesos.ToString("F2"));

                template.SetVariable("LiquidacionTipo", liq.TipoLiquidacion);
                if (liq.TipoLiquidacion == "P") {
                    subTotalApagarDolar += auxDolar;
                    subTotalApagarPesos += auxPesos;
                }
                if (liq.TipoLiquidacion == "G") {
                    subTotalAgarantizarDolar += auxDolar;
                    subTotalAgarantizarPesos += auxPesos;
                }
                if (liq.TipoLiquidacion == "C") {
                    subTotalAcobrarDolar += auxDolar;
                    subTotalAcobrarPesos += auxPesos;
                }
                template.AddBlock("Liquidacion");
            }

            template.SetVariable("LiquidacionAPagarValorD", subTotalApagarDolar.ToString("F2"));
            template.SetVariable("LiquidacionAPagarValorP", subTotalApagarPesos.ToString("F2"));
            if (subTotalApagarDolar > 0) {
                template.SetVariable("VisibleLiqAPagar", "");
                template.SetVariable("FinVisibleLiqAPagar", "");
            }
            else {
                template.SetVariable("VisibleLiqAPagar", "<!--");
                template.SetVariable("FinVisibleLiqAPagar", "-->");
            }

            if (subTotalAcobrarDolar > 0) {
                template.SetVariable("VisibleLiqACobrar", "");
                template.SetVariable("FinVisibleLiqACobrar", "");
            }
            else {
                template.SetVariable("VisibleLiqACobrar", "<!--");
                template.SetVariable("FinVisibleLiqACobrar", "-->");
            }
            template.SetVariable("LiquidacionACobrarValorD", subTotalAcobrarDolar.ToString("F2"));
            template.SetVariable("LiquidacionACobrarValorP", subTotalAcobrarPesos.ToString("F2"));

            if (subTotalAgarantizarDolar > 0) {
                template.SetVariable("VisibleLiqAGarantizar", "");
                template.SetVariable("FinVisibleLiqAGarantizar", "");
            }
            else {
                template.SetVariable("VisibleLiqAGarantizar", "<!--");
                template.SetVariable("FinVisibleLiqAGarantizar", "-->");
            }
            template.SetVariable("LiquidacionAGarantizarValorD", subTotalAgarantizarDolar.ToString("F2"));
            template.SetVariable("LiquidacionAGarantizarValorP", subTotalAgarantizarPesos.ToString("F2"));
            template.AddBlock("LiquidacionTotal");


            // auxTipoCambio holds the rate picked for the current dollar row. The other per-row
            // values are set in one branch and stay 0 in the other.
            decimal auxTipoCambio = 0;
            decimal auxTotalDolaresSinIva = 0;
            decimal auxIvaDolares = 0;
            decimal auxTotalGravadoDolar = 0;
            decimal auxTotalPesosSinIva = 0;
            decimal auxIvaPesos = 0;
            decimal auxTotalIvaPesos = 0;
            decimal auxValorPesos = 0;
            decimal auxTotalGral = 0;
            // auxGastosTotal is the only running total of the concept loop.
            decimal auxGastosTotal = 0;
            foreach (SeguimientoPresuConceptos gasto in _presupuestoconceptos) {
                // All per-row values are reset, so the running total below adds only this row's
                // pesos value.
                auxTipoCambio = 0;
                auxTotalDolaresSinIva = 0;
                auxIvaDolares = 0;
                auxTotalGravadoDolar = 0;
                auxTotalPesosSinIva = 0;
                auxIvaPesos = 0;
                auxTotalIvaPesos = 0;
                auxValorPesos = 0;
                // Asterisks are removed from the concept code before display.
                template.SetVariable("xxxCodigo", gasto.Conceptos.Replace("*", ""));
                // Pesos equal to 0 marks a dollar concept. Any other value takes the pesos branch.
                if (gasto.Pesos == 0) {

                    // IdTipoDeCambio 1 or 2 selects the rate. Any other value leaves the rate at
                    // 0, so the row's pesos value becomes 0.
                    if (gasto.IdTipoDeCambio == 1)
                        auxTipoCambio = presupuesto.TipoDeCambio;
                    if (gasto.IdTipoDeCambio == 2)
                        auxTipoCambio = presupuesto.TipoDeCambio2;
                    // ValorD is the dollar net of the row.
                    auxTotalDolaresSinIva = gasto.ValorD;
                    auxIvaDolares = gasto.ValorIvaD;
                    // auxTotalGravadoDolar was reset to 0 at the start of the row, so after this
                    // line it equals ValorD.
                    auxTotalGravadoDolar = auxTotalDolaresSinIva + auxTotalGravadoDolar;
                    // The pesos value is ValorD times the selected rate. For example, 10 × 350 =
                    // 3500.00. ValorIvaD is read but not part of this value.
                    auxValorPesos = auxTotalGravadoDolar * auxTipoCambio;
                    // The dollar column shows ValorD alone.
                    template.SetVariable("xxxValorD", auxTotalGravadoDolar.ToString("F2"));

                    // Gravado equal to 1 puts the converted amount in the taxed column. Any other
                    // value puts it in the untaxed column.
                    if (gasto.Gravado == 1) {
                        template.SetVariable("xxxValorNeto", auxValorPesos.ToString("F2"));
                        template.SetVariable("xxxValorNoGravado", "");
                    }
                    else {
                        template.SetVariable("xxxValorNeto", "");
                        template.SetVariable("xxxValorNoGravado", auxValorPesos.ToString("F2"));
                    }
                    // The row-total column repeats the converted amount.
                    template.SetVariable("xxxValorP", auxValorPesos.ToString("F2"));
                }
                else {

                    // For pesos concepts, the displayed amount is net plus VAT. For example, 1000
                    // + 210 = 1210.00.
                    auxTotalPesosSinIva = gasto.ValorNetoP;
                    auxIvaPesos = gasto.ValorIvaP;
                    // auxTotalIvaPesos is the pesos row amount, used both for display and for the
                    // running total.
                    auxTotalIvaPesos = auxTotalPesosSinIva + auxIvaPesos;

                    // Pesos rows leave the dollar column empty.
                    template.SetVariable("xxxValorD","");
                    if (gasto.Gravado == 1) {
                        template.SetVariable("xxxValorNeto", auxTotalIvaPesos.ToString("F2"));
                        template.SetVariable("xxxValorNoGravado", "");
                    }
                    else {
                        template.SetVariable("xxxValorNeto", "");
                        template.SetVariable("xxxValorNoGravado", auxTotalIvaPesos.ToString("F2"));
                    }

                    // The row total equals the net-plus-VAT amount.
                    template.SetVariable("xxxValorP", auxTotalIvaPesos.ToString("F2"));
                }
                // One block is added per concept, whichever branch ran.
                template.AddBlock("BlockGastos");
                // Only one of the two terms is non-zero for a given row, because both are reset
                // per row and each branch sets just one.
                auxGastosTotal += auxValorPesos + auxTotalIvaPesos;
            }
            // For example, a dollar row of 10 at 350 and a pesos row of 1210 give 4710.00.
            template.SetVariable("TotalValorP", auxGastosTotal.ToString("F2"));
            // GastosTotalValorP receives the same figure as TotalValorP.
            auxTotalGral = auxGastosTotal;

            template.AddBlock("GastosTotal");
            decimal subTotalGastosPesos = PresupuestoBO.GetSubTotalPesos(_presupuestoconceptos);
            decimal subTotalGastosDolar = PresupuestoBO.GetSubTotalDolar(_presupuestoconceptos, _presupuestoliquidacion);
            decimal totalGral = PresupuestoBO.GetTotalPesos(_presupuestoconceptos, _presupuestoliquidacion, presupuesto.TipoDeCambio,presupuesto.TipoDeCambio2);
            // The pesos settlement figure is the pay subtotal.
            template.SetVariable("LiquidacionTotalValorP", subTotalApagarPesos.ToString("F2"));

            string nombreEmpresa = "";
            // This dereferences the establishment lookup directly, so an unknown establishment
            // code throws NullReferenceException.
            nombreEmpresa = DAO.Seguimiento.Factory.SqlFactoryDA.getEstablecimientosDA().selectFirstByCodigo(presupuesto.CodigoEstablecimiento).Razon_Social;
            // This layout fills NombreEmpresaTotales rather than the EmpresaNombreP variable the
            // other layouts use.
            template.SetVariable("NombreEmpresaTotales", nombreEmpresa);

            template.SetVariable("GastosTotalValorP", auxTotalGral.ToString("F2"));
            template.AddBlock("Sumas3");

            // Output goes to the shared temp-folder file.
            string resultFile = Path.Combine(Path.GetTempPath(), "TemplatePresupuesto_ou2t.htm");
            template.GenerateOutputToFile(resultFile);
            return File.ReadAllText(resultFile);

        }

        /// <summary>
        /// This layout renders concepts before settlements, adds the sub-regime and operation data,
        /// and fills Sumas1 to Sumas4. Its output file path is relative to the process working
        /// directory.
        /// </summary>
        public static string getHtmlMailNeo_Old(SeguimientoPresupuesto presupuesto, List<SeguimientoPresuConceptos> _presupuestoconceptos, List<SeguimientoPresuLiquidacion> _presupuestoliquidacion, List<SeguimientoPresuReferencias> _presupuestoreferencias, string fullPathTemplate) {
            #region moneda default
            // This layout uses the default dollar label for the adjustments and the tax base.
            string monedaPesos = MailPresupuestoAdapter.getCodigoMoneda("PES");
            string monedaDolar = MailPresupuestoAdapter.getCodigoMoneda("DOL");
            #endregion

            MiniTemplator template = new MiniTemplator();
            // The template path comes from the caller.
            template.ReadTemplateFromFile(fullPathTemplate);
            template.SetVariable("Fecha", DateTime.Now.ToString("dd MMMM yyyy"));
            template.SetVariable("Despachante", presupuesto.Despachante);
            if (presupuesto.Carpeta != null && presupuesto.Carpeta.Length > 0) template.SetVariable("NroCarpeta", presupuesto.Carpeta); else template.SetVariable("NroCarpeta", "--");
            template.AddBlock("Encabezado");

            template.SetVariable("Nombre", presupuesto.Cliente);
            // Direccion is filled from the quote's Contacto field.
            template.SetVariable("Direccion", presupuesto.Contacto);
            template.SetVariable("VsReferencia", presupuesto.VuestraReferencia);
            // A null description prints "-", while an empty one prints nothing.
            if (presupuesto.Descripcion != null) {
                template.SetVariable("Observacion", presupuesto.Descripcion);
            }
            else {
                template.SetVariable("Observacion", "-");
            }
            template.AddBlock("DatosCliente");

            DAO.Seguimiento.Entities.CondicionVenta condicionV = DAO.Seguimiento.Factory.SqlFactoryDA.getCondicionVentaDA().selectById(presupuesto.IdCondicionVenta);
            // A missing sale condition gives an empty value here, not the "---" used by the other
            // layouts.
            if (condicionV != null) {
                template.SetVariable("CondicionVenta", condicionV.Codigo);
            }
            else {
                // The empty value keeps the field blank in the operation block.
                template.SetVariable("CondicionVenta", "");
            }

            TalsaNia.Dao.subregimen subregimen;
            // The sub-regime description is empty when there is no id or the lookup finds nothing.
            if (presupuesto.IdSubRegimen != null) {
                // The sub-regime is looked up by IdSubRegimen through the agent data layer.
                subregimen=TalsaNia.Dao.subregimenDA.subregimenSelectById(presupuesto.IdSubRegimen);
                if (subregimen != null) {
                    template.SetVariable("SubRegimenDescripcion", subregimen.descripcion);
                }
                else {
                    template.SetVariable("SubRegimenDescripcion", "");
                }
            }
            else {
                template.SetVariable("SubRegimenDescripcion", "");
            }

            // A null seller or buyer prints empty.
            if (presupuesto.VendedorComprador != null) {
                template.SetVariable("VendedorComprador", presupuesto.VendedorComprador);
            }
            else {
                template.SetVariable("VendedorComprador", "");
            }

            if (presupuesto.FechaArribo.HasValue) {
                // In a custom format, "/" stands for the culture's date separator, so the printed
                // separator depends on the thread culture.
                template.SetVariable("FechaArribo", presupuesto.FechaArribo.Value.ToString("dd/MM/yyyy"));
            }
            else {
                template.SetVariable("FechaArribo", "");
            }

            // A null transport document prints empty.
            if (presupuesto.DatosTransporte != null) {
                template.SetVariable("DocumentoTransporte", presupuesto.DatosTransporte);
            }
            else {
                template.SetVariable("DocumentoTransporte", "");
            }

            // DatosOperacion is added once the operation fields are set.
            template.AddBlock("DatosOperacion");
            // The freight, insurance and cost currencies are each looked up only for a non-null
            // id.
            if (presupuesto.IdDivisaFlete != null) {
                Divisas divisaFlete = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisaFlete);
                if (divisaFlete != null) {
                    if (divisaFlete.SimboloMoneda != null) {
                        template.SetVariable("MonedaFlete", divisaFlete.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaFlete", divisaFlete.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaFlete", "");
            }
            else
                template.SetVariable("MonedaFlete", "");
            template.SetVariable("Flete", presupuesto.Flete.ToString("F2"));

            if (presupuesto.IdDivisasSeguro != null) {
                Divisas divisaSeguro = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasSeguro);
                if (divisaSeguro != null) {
                    if (divisaSeguro.SimboloMoneda != null) {
                        template.SetVariable("MonedaSeguro", divisaSeguro.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaSeguro", divisaSeguro.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaSeguro", "");
            }
            else
                template.SetVariable("MonedaSeguro", "");
            template.SetVariable("Seguro", presupuesto.Seguro.ToString("F2"));

            if (presupuesto.IdDivisasCostos != null) {
                Divisas divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaCosto", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaCosto", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaCosto", "");
            }
            else
                template.SetVariable("MonedaCosto", "");
            template.SetVariable("Costo", presupuesto.Costos.ToString("F2"));

            // The adjustments are labelled with the default dollar label, not with a currency read
            // from the quote.
            template.SetVariable("MonedaAjusteIncluir", monedaDolar);
            template.SetVariable("AjusteIncluir", presupuesto.AjusteIncluir.ToString("F2"));
            template.SetVariable("MonedaAjusteDeducir", monedaDolar);
            template.SetVariable("AjusteDeducir", presupuesto.AjusteDeducir.ToString("F2"));
            template.AddBlock("ValoresDespacho");
    
            // The rate gets its own TipoCambio block here instead of being part of the tax-base
            // block.
            template.SetVariable("TipoCambioValue", presupuesto.TipoDeCambio.ToString("F2"));
            template.AddBlock("TipoCambio");
            
            template.SetVariable("MonedaBaseImponible", monedaDolar);
            template.SetVariable("BaseImponibleDolar", presupuesto.BaseImponible.ToString("F2"));
            template.SetVariable("MonedaBaseImponibleARS", monedaPesos);
            template.SetVariable("BaseImponiblePesos", (presupuesto.BaseImponible * presupuesto.TipoDeCambio).ToString("F2"));
            template.SetVariable("MonedaBaseIva", monedaDolar);
            // This layout shows BaseIva in dollars only.
            template.SetVariable("BaseIva", presupuesto.BaseIva.ToString("F2"));
            template.AddBlock("BaseImponible");

            // References come after the tax base in this layout.
            foreach (SeguimientoPresuReferencias referencias in _presupuestoreferencias) {
                template.SetVariable("Referencia", referencias.Referencia);
                template.SetVariable("ReferenciaDescripcion", referencias.Descripcion);
                template.AddBlock("DatosReferencias");
            }

            // totalGral sums ValorP, while the taxed, untaxed and VAT totals build the separate
            // TotalValorP.
            decimal totalGral = 0;
            decimal totalGastosDolar = 0;
            decimal totalNoGravado = 0;
            decimal totalGravado = 0;
            decimal subTotalGral = 0;
            decimal subTotalIva = 0;
            foreach (SeguimientoPresuConceptos gasto in _presupuestoconceptos) {
                template.SetVariable("xxxCodigo", gasto.Conceptos);
                // Each concept prints its pesos net, VAT and total without conversion.
                template.SetVariable("xxxValorNeto", gasto.ValorNetoP.ToString("F2"));
                template.SetVariable("xxxValorIva", gasto.ValorIvaP.ToString("F2"));
                template.SetVariable("xxxValorP", gasto.ValorP.ToString("F2"));
                // The general total adds ValorP. The taxed, untaxed and VAT subtotals add the net
                // and VAT pesos fields.
                totalGral += gasto.ValorP;
                if (gasto.Gravado == 1) {
                    totalGravado += gasto.ValorNetoP;
                }
                else {
                    totalNoGravado += gasto.ValorNetoP;
                }
                // VAT accumulates for every concept, taxed or not.
                subTotalIva += gasto.ValorIvaP;
                template.AddBlock("BlockGastos");
            }
            // For example, untaxed 1000, taxed 2000 and VAT 420 give 3420.00.
            subTotalGral = totalNoGravado + totalGravado + subTotalIva;
            template.SetVariable("TotalNoGravado", totalNoGravado.ToString("F2"));
            template.SetVariable("TotalGravado", totalGravado.ToString("F2"));
            template.SetVariable("TotalValorIva", subTotalIva.ToString("F2"));
            template.SetVariable("TotalValorP", subTotalGral.ToString("F2"));
            // GastosTotal captures the four totals set just above.
            template.AddBlock("GastosTotal");
            
            decimal totalLiquidacionDolar = 0;
            decimal totalLiquidacionPesos = 0;
            foreach (SeguimientoPresuLiquidacion liq in _presupuestoliquidacion) {
                // Each settlement row prints its code, description and Value. This layout has no
                // split by type code.
                template.SetVariable("LiquidacionCodigo", liq.Codigo);
                template.SetVariable("LiquidacionDescripcion", liq.Descripcion);
                // LiquidacionValorP receives Value without conversion.
                template.SetVariable("LiquidacionValorP", liq.Value.ToString("F2"));
                totalLiquidacionDolar += liq.Value;
                template.AddBlock("Liquidacion");
            }
            // The settlement total is the sum of Value over all rows.
            template.SetVariable("LiquidacionTotalValord", totalLiquidacionDolar.ToString("F2"));
            // The pesos settlement total converts the dollar sum at TipoDeCambio. For example, 100
            // × 350 = 35000.00.
            totalLiquidacionPesos = totalLiquidacionDolar * presupuesto.TipoDeCambio;
            // LiquidacionTotal captures the dollar total.
            template.AddBlock("LiquidacionTotal");
            
            decimal subTotalGastosPesos = PresupuestoBO.GetSubTotalPesos(_presupuestoconceptos);
            decimal subTotalGastosDolar = PresupuestoBO.GetSubTotalDolar(_presupuestoconceptos, _presupuestoliquidacion);
            // totalGralPesos comes from PresupuestoBO.GetTotalPesos, given both lists and both
            // rates, and feeds Sumas4.
            decimal totalGralPesos = PresupuestoBO.GetTotalPesos(_presupuestoconceptos, _presupuestoliquidacion, presupuesto.TipoDeCambio, presupuesto.TipoDeCambio2);

            template.SetVariable("MonedaSubTotalLiquidacion", monedaDolar);
            template.SetVariable("SubTotalLiquidacionSIM", totalLiquidacionDolar.ToString("F2"));

            // Sumas1 shows the settlement total in dollars.
            template.AddBlock("Sumas1");

            template.SetVariable("MonedaSubTotalLiquidacionPesos", monedaPesos);
            // SumasLiquidacionPesos shows the settlement total converted at the first rate.
            template.SetVariable("SubTotalLiquidacionSIMPesos", totalLiquidacionPesos.ToString("F2"));
            template.AddBlock("SumasLiquidacionPesos");

            template.SetVariable("MonedaTotalGastosDolares", monedaDolar);
            // totalGastosDolar is never added to, so this always prints 0.00.
            template.SetVariable("SubTotalGastosDolares", totalGastosDolar.ToString("F2"));
            template.AddBlock("Sumas2");

            template.SetVariable("MonedaSubTotalGastosPesos", monedaPesos);
            // Sumas3 shows totalGral, the plain sum of ValorP.
            template.SetVariable("SubTotalGastosPesos", totalGral.ToString("F2"));
            template.AddBlock("Sumas3");

            template.SetVariable("MonedaTotalGeneralPesos", monedaPesos);
            // Sumas4 shows the total from PresupuestoBO.
            template.SetVariable("TotalGeneralPesos", totalGralPesos.ToString("F2"));
            template.AddBlock("Sumas4");

            // This relative path resolves against the current working directory, not the
            // application folder.
            template.GenerateOutputToFile("Presupuesto\\TemplatePresupuesto_ou2t.htm");
            return File.ReadAllText("Presupuesto\\TemplatePresupuesto_ou2t.htm");
        }

        
        #endregion

        #region Template Old

        /// <summary>
        /// This is the two-column layout: pesos and dollar totals of the concepts, settlements in
        /// dollars, and four summary blocks.
        /// </summary>
        public static string getHtmlMail(SeguimientoPresupuesto presupuesto, List<SeguimientoPresuConceptos> _presupuestoconceptos, List<SeguimientoPresuLiquidacion> _presupuestoliquidacion, List<SeguimientoPresuReferencias> _presupuestoreferencias, string fullPathTemplate) {
            #region moneda default
            // The default labels feed the tax base, the adjustments and the four summary blocks.
            string monedaPesos = MailPresupuestoAdapter.getCodigoMoneda("PES");
            string monedaDolar = MailPresupuestoAdapter.getCodigoMoneda("DOL");
            #endregion

            MiniTemplator template = new MiniTemplator();
            template.ReadTemplateFromFile(fullPathTemplate);
            // The date uses the thread culture.
            template.SetVariable("Fecha", DateTime.Now.ToString("dd MMMM yyyy"));
            template.SetVariable("Despachante", presupuesto.Despachante);
            if (presupuesto.Carpeta != null && presupuesto.Carpeta.Length > 0) template.SetVariable("NroCarpeta", presupuesto.Carpeta); else template.SetVariable("NroCarpeta", "--");
            template.AddBlock("Encabezado");

            template.SetVariable("Nombre", presupuesto.Cliente);
            // Direccion is filled from the quote's Contacto field.
            template.SetVariable("Direccion", presupuesto.Contacto);
            template.SetVariable("VsReferencia", presupuesto.VuestraReferencia);
            // A null description prints "-".
            if (presupuesto.Descripcion != null) {
                template.SetVariable("Observacion", presupuesto.Descripcion);
            }
            else {
                template.SetVariable("Observacion", "-");
            }
            template.AddBlock("DatosCliente");

            

            if (presupuesto.IdDivisaFlete != null) {
                Divisas divisaFlete = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisaFlete);
                if (divisaFlete != null) {
                    if (divisaFlete.SimboloMoneda != null) {
                        template.SetVariable("MonedaFlete", divisaFlete.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaFlete", divisaFlete.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaFlete", "");
            }
            else
                template.SetVariable("MonedaFlete", "");
            template.SetVariable("Flete", presupuesto.Flete.ToString("F2"));

            if (presupuesto.IdDivisasSeguro != null) {
                Divisas divisaSeguro = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasSeguro);
                if (divisaSeguro != null) {
                    if (divisaSeguro.SimboloMoneda != null) {
                        template.SetVariable("MonedaSeguro", divisaSeguro.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaSeguro", divisaSeguro.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaSeguro", "");
            }
            else
                template.SetVariable("MonedaSeguro", "");
            template.SetVariable("Seguro", presupuesto.Seguro.ToString("F2"));

            // In this layout, the cost currency id is checked for null like freight and insurance.
            if (presupuesto.IdDivisasCostos != null) {
                Divisas divisaCosto = DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(presupuesto.IdDivisasCostos);
                if (divisaCosto != null) {
                    if (divisaCosto.SimboloMoneda != null) {
                        template.SetVariable("MonedaCosto", divisaCosto.SimboloMoneda);
                    }
                    else
                        template.SetVariable("MonedaCosto", divisaCosto.ISOMoneda);
                }
                else
                    template.SetVariable("MonedaCosto", "");
            }
            else
                template.SetVariable("MonedaCosto", "");
            template.SetVariable("Costo", presupuesto.Costos.ToString("F2"));

            // The adjustments use the default dollar label.
            template.SetVariable("MonedaAjusteIncluir", monedaDolar);
            template.SetVariable("AjusteIncluir", presupuesto.AjusteIncluir.ToString("F2"));
            template.SetVariable("MonedaAjusteDeducir", monedaDolar);
            template.SetVariable("AjusteDeducir", presupuesto.AjusteDeducir.ToString("F2"));
            template.AddBlock("ValoresDespacho");

            // The rate has its own block.
            template.SetVariable("TipoCambioValue", presupuesto.TipoDeCambio.ToString("F2"));
            template.AddBlock("TipoCambio");
            
            template.SetVariable("MonedaBaseImponible", monedaDolar);
            template.SetVariable("BaseImponibleDolar", presupuesto.BaseImponible.ToString("F2"));
            template.SetVariable("MonedaBaseImponibleARS", monedaPesos);
            // For example, a base of 1000 at 350 gives 350000.00.
            template.SetVariable("BaseImponiblePesos", (presupuesto.BaseImponible * presupuesto.TipoDeCambio).ToString("F2"));
            template.SetVariable("MonedaBaseIva", monedaDolar);
            template.SetVariable("BaseIva", presupuesto.BaseIva.ToString("F2"));
            template.AddBlock("BaseImponible");

            // References come after the tax base.
            foreach (SeguimientoPresuReferencias referencias in _presupuestoreferencias) {
                template.SetVariable("Referencia", referencias.Referencia);
                template.SetVariable("ReferenciaDescripcion", referencias.Descripcion);
                template.AddBlock("DatosReferencias");
            }

            // The two subtotals add the stored pesos and dollar fields separately, without
            // conversion.
            decimal subTotalGastosPesos = 0;
            decimal subTotalGastosDolar = 0;
            foreach (SeguimientoPresuConceptos gasto in _presupuestoconceptos) {
                template.SetVariable("xxxCodigo", gasto.Conceptos);
                // Each concept row shows its pesos and dollar fields side by side.
                template.SetVariable("xxxValorP", gasto.ValorP.ToString("F2"));
                template.SetVariable("xxxValorD", gasto.ValorD.ToString("F2"));
                subTotalGastosPesos += gasto.ValorP;
                subTotalGastosDolar += gasto.ValorD;
                template.AddBlock("BlockGastos");
            }
            // GastosTotal captures both raw sums.
            template.SetVariable("GastosTotalValorP", subTotalGastosPesos.ToString("F2"));
            template.SetVariable("GastosTotalValorD", subTotalGastosDolar.ToString("F2"));
            template.AddBlock("GastosTotal");

            decimal subTotalLiquidacionDolar = 0;
            decimal subTotalLiquidacionPesos = 0;
            foreach (SeguimientoPresuLiquidacion liq in _presupuestoliquidacion) {
                template.SetVariable("LiquidacionCodigo", liq.Codigo);
                template.SetVariable("LiquidacionDescripcion", liq.Descripcion);
                // The settlement row prints Value in the variable named LiquidacionValorP.
                template.SetVariable("LiquidacionValorP", liq.Value.ToString("F2"));
                subTotalLiquidacionDolar += liq.Value;
                template.AddBlock("Liquidacion");
            }
            // The settlement total is the sum of Value over all rows.
            template.SetVariable("LiquidacionTotalValord", subTotalLiquidacionDolar.ToString("F2"));
            // The settlement total is converted to pesos at the first rate only.
            subTotalLiquidacionPesos = subTotalLiquidacionDolar * presupuesto.TipoDeCambio;
            // LiquidacionTotal captures that sum.
            template.AddBlock("LiquidacionTotal");

            decimal subTotalGastosPesos1 = PresupuestoBO.GetSubTotalPesos(_presupuestoconceptos);
            decimal subTotalGastosDolar1 = PresupuestoBO.GetSubTotalDolar(_presupuestoconceptos, _presupuestoliquidacion);
            decimal totalGral1 = PresupuestoBO.GetTotalPesos(_presupuestoconceptos, _presupuestoliquidacion, presupuesto.TipoDeCambio, presupuesto.TipoDeCambio2);
            template.SetVariable("MonedaSubTotalLiquidacion", monedaDolar);
            template.SetVariable("SubTotalLiquidacionSIM", subTotalLiquidacionDolar.ToString("F2"));
            template.AddBlock("Sumas1");

            template.SetVariable("MonedaSubTotalLiquidacionPesos", monedaPesos);
            // For example, a settlement sum of 100 at 350 prints 35000.00.
            template.SetVariable("SubTotalLiquidacionSIMPesos", subTotalLiquidacionPesos.ToString("F2"));
            template.AddBlock("SumasLiquidacionPesos");

            template.SetVariable("MonedaTotalGastosDolares", monedaDolar);
            // Sumas2 shows the raw dollar sum of the concepts.
            template.SetVariable("SubTotalGastosDolares", subTotalGastosDolar.ToString("F2"));
            template.AddBlock("Sumas2");

            template.SetVariable("MonedaSubTotalGastosPesos", monedaPesos);
            // Sumas3 shows the raw pesos sum of the concepts.
            template.SetVariable("SubTotalGastosPesos", subTotalGastosPesos.ToString("F2"));
            template.AddBlock("Sumas3");

            template.SetVariable("MonedaTotalGeneralPesos", monedaPesos);
            // Sumas4 gets the total computed by PresupuestoBO.GetTotalPesos with both rates.
            template.SetVariable("TotalGeneralPesos", totalGral1.ToString("F2"));
            template.AddBlock("Sumas4");

            // The relative output path resolves against the working directory.
            template.GenerateOutputToFile("Presupuesto\\TemplatePresupuesto_ou2t.htm");
            return File.ReadAllText("Presupuesto\\TemplatePresupuesto_ou2t.htm");
        }
        #endregion
        #region send mail
        /// <summary>
        /// This sends a generated quote to the client's e-mail when the client's settings allow it.
        /// It returns false and shows a message box when sending is disabled, the client no longer
        /// exists, or any step throws.
        /// </summary>
        public static bool sendMail(string msg, SeguimientoPresupuesto seguimientoPresupuesto) {
            // Everything runs inside one try, so any failure from the data layer, address parsing
            // or SMTP ends in the catch.
            try {
                //0) get cliente configuraciones
                decimal idCliente = Convert.ToDecimal(seguimientoPresupuesto.IdCliente);
                // The converted client id is the key for the client's mail settings.
                TalsaNia.Dao.AgenteDatosAdicionales agentesDA = TalsaNia.Dao.AgenteDatosAdicionalesDA.SelectFirstBy(idCliente);
                if (agentesDA != null) {
                    if (agentesDA.EnviarMailPresupuesto == 1) {
                        //1) get Email From y servidor smtp
                        string sendFrom = "";
                        // smtp is built in one of two branches according to the single-account
                        // setting.
                        SmtpClient smtp = null;
                        // With the single-account setting, the global sender and SMTP server are
                        // used. Otherwise the logged-in user's own account is used.
                        if (DAO.Seguimiento.ParametrosDA.Parametro.UsarUnicaCuentaEmail == 1) {
                            // In this branch, the sender and the server come from the global
                            // parameters.
                            sendFrom = DAO.Seguimiento.ParametrosDA.Parametro.EmailFrom;
                            smtp = new SmtpClient(DAO.Seguimiento.ParametrosDA.Parametro.SmtpServer);
                            // EnableSsl is true only when the stored value is 1.
                            smtp.EnableSsl = (DAO.Seguimiento.ParametrosDA.Parametro.SmtpEnableSsl == 1) ? true : false;
                            // The port is only set when SSL is enabled, so without SSL the
                            // SmtpClient keeps its default port.
                            if (smtp.EnableSsl) {
                                smtp.Port = DAO.Seguimiento.ParametrosDA.Parametro.SmtpPuerto;
                            }
                            // UseDefaultCredentials is set to false before the stored user and
                            // password are assigned.
                            smtp.UseDefaultCredentials = false;
                            smtp.Credentials = new System.Net.NetworkCredential(DAO.Seguimiento.ParametrosDA.Parametro.SmtpUsuario, DAO.Seguimiento.ParametrosDA.Parametro.SmtpPasword);
                        }
                        else {
                            // The per-user branch calls getUsuarios for each field. The sender,
                            // server, SSL flag, port and credentials all come from that user
                            // record.
                            sendFrom = TalsaNia.Dao.Factory.getUsuarios().Email;
                            smtp = new SmtpClient(TalsaNia.Dao.Factory.getUsuarios().SmtpServer);
                            smtp.EnableSsl = (TalsaNia.Dao.Factory.getUsuarios().SmtpEnableSsl == 1) ? true : false;
                            if (smtp.EnableSsl) {
                                // In the per-user branch, the port comes from the user record.
                                smtp.Port = TalsaNia.Dao.Factory.getUsuarios().SmtpPuerto;
                            }
                            smtp.Credentials = new System.Net.NetworkCredential(TalsaNia.Dao.Factory.getUsuarios().UsuarioSmtp, TalsaNia.Dao.Factory.getUsuarios().PasswordSmtp);
                        }
                        //2) get Email To
                        string sendTo = seguimientoPresupuesto.eMail;
                        //3) message
                        string message = msg;
                        //4) Subject
                        string subject = DAO.Seguimiento.ParametrosDA.Parametro.EmailAsunto;

                        // The message starts without a body. The HTML view is attached below.
                        MailMessage mail = new MailMessage();
                        // MailAddress parses the sender. An empty sender throws ArgumentException
                        // and a malformed one throws FormatException, and both end in the catch.
                        mail.From = new MailAddress(sendFrom);
                        // MailAddressCollection.Add parses the address. An empty or malformed
                        // client e-mail throws, and the catch reports it as a failed send.
                        mail.To.Add(sendTo);
                        // The subject is the global one, the same for every quote.
                        mail.Subject = subject;

                        //add CC
                        string[] tokens = DAO.Seguimiento.ParametrosDA.Parametro.MailsNotificaciones.Split(new char[] { ';', ',', ' ' });
                        // Splitting on semicolon, comma and space gives empty tokens for adjacent
                        // separators. The Trim test drops those, and isValidEmail filters the
                        // rest.
                        foreach (string direccion in tokens) {
                            MailAddress copy;
                            if (direccion.Trim().Length > 0) {
                                // Invalid tokens are skipped silently rather than failing the
                                // send.
                                if (TalsaNia.Dao.Helper.HelperValidation.isValidEmail(direccion)) {
                                    copy = new MailAddress(direccion);
                                    mail.CC.Add(copy);
                                }
                            }
                        }
                        // The current user's group members are copied when the client asks for it.
                        // Members whose e-mail fails validation are skipped.
                        if (agentesDA.EnviarMailPresupuestoGrupoUsuarios == 1) {
                            // The group copied is the current user's, not the client's.
                            List<TalsaNia.Dao.Usuarios> usuarios = TalsaNia.Dao.UsuariosDA.SelectByGrupoid(TalsaNia.Dao.Factory.getUsuarios().Grupoid);
                            foreach (TalsaNia.Dao.Usuarios usuario in usuarios) {
                                MailAddress copyUser;
                                // Group members with an invalid e-mail are left out.
                                if (TalsaNia.Dao.Helper.HelperValidation.isValidEmail(usuario.Email)) {
                                    copyUser = new MailAddress(usuario.Email, usuario.UsuarioNombre);
                                    mail.CC.Add(copyUser);
                                }
                            }
                        }
                        // The client's own extra list is copied only when its flag is 1.
                        if (agentesDA.EnvairMailPresupuestoDefinidos == 1) {
                            // The client-defined list uses the same separators and the same
                            // empty-token and validation checks as the global list.
                            string[] tokensUserDefinido = agentesDA.ListaMailPresupuestoDefinidos.Split(new char[] { ';', ',', ' ' });
                            foreach (string CCUserDefinido in tokensUserDefinido) {
                                string iUserDefinido = CCUserDefinido;
                                MailAddress copyUserDefinido;
                                if (iUserDefinido.Trim().Length > 0) {
                                    if (TalsaNia.Dao.Helper.HelperValidation.isValidEmail(iUserDefinido)) {
                                        copyUserDefinido = new MailAddress(iUserDefinido);
                                        mail.CC.Add(copyUserDefinido);
                                    }
                                }
                            }
                        }
                        // The body is sent as a UTF-8 HTML alternate view so the logo can be
                        // attached as a linked resource.
                        AlternateView avHtml = AlternateView.CreateAlternateViewFromString(message, System.Text.Encoding.UTF8, "text/html");
                        // The logo is looked up by the tag "Logo". When no row matches, the mail
                        // goes out without it.
                        Imagenes img = ImagenesDA.SelectByTag("Logo");
                        if (img != null) {
                            // The stream wraps the stored image bytes for the linked resource.
                            MemoryStream ms = new MemoryStream(img.Imagen);
                            LinkedResource theEmailImage = new LinkedResource(ms, "image/jpeg");
                            // The template must reference the logo as "cid:imagen" for the
                            // embedded image to display.
                            theEmailImage.ContentId = "imagen";
                            avHtml.LinkedResources.Add(theEmailImage);
                        }
                        // The HTML view is the only body of the message. mail.Body is not set.
                        mail.AlternateViews.Add(avHtml);
                        // This send is synchronous. Any SMTP failure drops to the catch, which
                        // logs it, shows the message and returns false.
                        smtp.Send(mail);
                        // true means only that Send returned without an exception.
                        return true;
                    }
                    else {
                        // A client setting other than 1 blocks the send, and the user is told.
                        MessageBox.Show("La configuracion del cliente no permite enviar presupuestos.", "Envio De Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }
                else {
                    // A client with no settings record is reported as no longer existing.
                    MessageBox.Show("El cliente seleccionado en el presupuesto ya no existe. No se podrá enviar el presupuesto.", "Envio De Presupuesto", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            catch (Exception exp) {
                // Only the exception message is logged before it is shown to the user.
                MyLog.getLog().Error("Error:" + exp.Message);
                MessageBox.Show(exp.Message, "MailPresupuestoAdapter->sendMail");
                return false;
            }
        }

        /// <summary>
        /// This sends an HTML message to one address, copying the global notification list and the
        /// current user's group. It ignores client settings.
        /// </summary>
        public static bool sendMail(string msg, string eMailTo) {
            try {
                string sendFrom ="";
                // The sender address follows the single-account setting.
                if (DAO.Seguimiento.ParametrosDA.Parametro.UsarUnicaCuentaEmail == 1) {
                    sendFrom = DAO.Seguimiento.ParametrosDA.Parametro.EmailFrom;
                }
                else {
                    sendFrom = TalsaNia.Dao.Factory.getUsuarios().Email;
                }
                string sendTo = eMailTo;
                string message = msg;
                string subject = DAO.Seguimiento.ParametrosDA.Parametro.EmailAsunto;

                MailMessage mail = new MailMessage();
                mail.From = new MailAddress(sendFrom);
                // The single To address is parsed here. A malformed address throws into the catch.
                mail.To.Add(sendTo);
                mail.Subject = subject;

                // The server always comes from the global parameters. The credentials below still
                // follow the single-account setting.
                SmtpClient smtp = new SmtpClient(DAO.Seguimiento.ParametrosDA.Parametro.SmtpServer);
                smtp.EnableSsl = (DAO.Seguimiento.ParametrosDA.Parametro.SmtpEnableSsl == 1) ? true : false;
                if (smtp.EnableSsl) {
                    smtp.Port = DAO.Seguimiento.ParametrosDA.Parametro.SmtpPuerto;
                }

                //add CC
                string[] tokens = DAO.Seguimiento.ParametrosDA.Parametro.MailsNotificaciones.Split(new char[] { ';', ',', ' ' });
                // The global notification list is copied after the same empty-token and validation
                // checks.
                foreach (string direccion in tokens) {
                    MailAddress copy;
                    if (direccion.Trim().Length > 0) {
                        if (TalsaNia.Dao.Helper.HelperValidation.isValidEmail(direccion)) {
                            copy = new MailAddress(direccion);
                            mail.CC.Add(copy);
                        }
                    }
                }

                // Unlike the quote overload, this one copies the current user's group every time.
                List<TalsaNia.Dao.Usuarios> usuarios = TalsaNia.Dao.UsuariosDA.SelectByGrupoid(TalsaNia.Dao.Factory.getUsuarios().Grupoid);
                foreach (TalsaNia.Dao.Usuarios usuario in usuarios) {
                    MailAddress copyUser;
                    if (TalsaNia.Dao.Helper.HelperValidation.isValidEmail(usuario.Email)) {
                        copyUser = new MailAddress(usuario.Email, usuario.UsuarioNombre);
                        mail.CC.Add(copyUser);
                    }
                }
                
                // Credentials are set explicitly in both branches.
                smtp.UseDefaultCredentials = false;
                // Only the credentials switch between the global account and the user's account
                // here.
                if (DAO.Seguimiento.ParametrosDA.Parametro.UsarUnicaCuentaEmail == 1) {
                    smtp.Credentials = new System.Net.NetworkCredential(DAO.Seguimiento.ParametrosDA.Parametro.SmtpUsuario, DAO.Seguimiento.ParametrosDA.Parametro.SmtpPasword);
                }
                else {
                    smtp.Credentials = new System.Net.NetworkCredential(TalsaNia.Dao.Factory.getUsuarios().UsuarioSmtp, TalsaNia.Dao.Factory.getUsuarios().PasswordSmtp);
                }

                // The HTML view and the logo are built as in the quote overload.
                AlternateView avHtml = AlternateView.CreateAlternateViewFromString(msg, System.Text.Encoding.UTF8, "text/html");
                Imagenes img = ImagenesDA.SelectByTag("Logo");
                if (img != null) {
                    MemoryStream ms = new MemoryStream(img.Imagen);
                    LinkedResource theEmailImage = new LinkedResource(ms, "image/jpeg");
                    theEmailImage.ContentId = "imagen";
                    avHtml.LinkedResources.Add(theEmailImage);
                }
                mail.AlternateViews.Add(avHtml);

                // A successful Send returns true.
                smtp.Send(mail);
                return true;
            }
            catch (Exception exp) {
                MyLog.getLog().Error("Error:" + exp.Message);
                MessageBox.Show(exp.Message, "MailPresupuestoAdapter->sendMail");
                return false;
            }
        }
        /// <summary>
        /// This sends the message as a plain HTML body with no embedded logo. No port is set, so
        /// the default port is used even with SSL.
        /// </summary>
        public static bool sendMail2(string msg, string eMailTo) {
            try {
                string sendFrom = "";
                if (DAO.Seguimiento.ParametrosDA.Parametro.UsarUnicaCuentaEmail == 1) {
                    sendFrom = DAO.Seguimiento.ParametrosDA.Parametro.EmailFrom;
                }
                else {
                    sendFrom = TalsaNia.Dao.Factory.getUsuarios().Email;
                }
                string sendTo = eMailTo;
                string message = msg;
                string subject = DAO.Seguimiento.ParametrosDA.Parametro.EmailAsunto;
                // This constructor parses both addresses and sets the body text. Malformed
                // addresses reach the same catch.
                MailMessage mail = new MailMessage(sendFrom, sendTo, subject, message);

                SmtpClient smtp = new SmtpClient(DAO.Seguimiento.ParametrosDA.Parametro.SmtpServer);
                // IsBodyHtml marks the constructor's body as HTML.
                mail.IsBodyHtml = true;
                // SSL follows the global flag.
                smtp.EnableSsl = (DAO.Seguimiento.ParametrosDA.Parametro.SmtpEnableSsl == 1) ? true : false;
                
                //add CC
                string[] tokens = DAO.Seguimiento.ParametrosDA.Parametro.MailsNotificaciones.Split(new char[] { ';', ',', ' ' });
                // The global list is copied as CC.
                foreach (string direccion in tokens) {
                    MailAddress copy;
                    if (direccion.Trim().Length > 0) {
                        if (TalsaNia.Dao.Helper.HelperValidation.isValidEmail(direccion)) {
                            copy = new MailAddress(direccion);
                            mail.CC.Add(copy);
                        }
                    }
                }

                // The current user's group is copied as CC.
                List<TalsaNia.Dao.Usuarios> usuarios = TalsaNia.Dao.UsuariosDA.SelectByGrupoid(TalsaNia.Dao.Factory.getUsuarios().Grupoid);
                foreach (TalsaNia.Dao.Usuarios usuario in usuarios) {
                    MailAddress copyUser;
                    if (TalsaNia.Dao.Helper.HelperValidation.isValidEmail(usuario.Email)) {
                        copyUser = new MailAddress(usuario.Email, usuario.UsuarioNombre);
                        mail.CC.Add(copyUser);
                    }
                }

                // Credentials follow the single-account setting.
                smtp.UseDefaultCredentials = false;
                if (DAO.Seguimiento.ParametrosDA.Parametro.UsarUnicaCuentaEmail == 1) {
                    smtp.Credentials = new System.Net.NetworkCredential(DAO.Seguimiento.ParametrosDA.Parametro.SmtpUsuario, DAO.Seguimiento.ParametrosDA.Parametro.SmtpPasword);
                }
                else {
                    smtp.Credentials = new System.Net.NetworkCredential(TalsaNia.Dao.Factory.getUsuarios().UsuarioSmtp, TalsaNia.Dao.Factory.getUsuarios().PasswordSmtp);
                }
                // Any SMTP failure ends in the catch, which returns false.
                smtp.Send(mail);
                return true;
            }
            catch (Exception exp) {
                MyLog.getLog().Error("Error:" + exp.Message);
                MessageBox.Show(exp.Message, "MailPresupuestoAdapter->sendMail");
                return false;
            }
        }
        #endregion
        #region

        /// <summary>
        /// This sends a task-finished notice to the given addresses as CC only, with no To
        /// recipient. The mail is only sent when at least one valid address was found. It returns
        /// true also when nothing was sent.
        /// </summary>
        public static bool sendMailNotificacion(ITareas tareas, string mailNotificacion, string Carpeta) {
            try {
                // The sender always comes from the global parameters, whatever the single-account
                // setting.
                string sendFrom = DAO.Seguimiento.ParametrosDA.Parametro.EmailFrom;

                MailMessage mail = new MailMessage();
                MailAddress FROM = new MailAddress(sendFrom);
                mail.From = FROM;
                // The subject carries the folder and task name in brackets. For example, "[123]
                // Tarea Finalizada: [Revision]".
                mail.Subject = "[" + Carpeta + "] Tarea Finalizada: [" + tareas.Nombre + "]";
                // The body is the task description, and IsBodyHtml below marks it as HTML.
                mail.Body = tareas.Descripcion;
                // A null list leaves CC empty, so nothing is sent and the method still returns
                // true.
                if (mailNotificacion != null) {
                    string[] tokens = mailNotificacion.Split(new char[] { ';', ',', ' ' });
                    foreach (string direccion in tokens) {
                        MailAddress copy;
                        if (direccion.Trim().Length > 0) {
                            if (TalsaNia.Dao.Helper.HelperValidation.isValidEmail(direccion)) {
                                copy = new MailAddress(direccion);
                                mail.CC.Add(copy);
                            }
                        }
                    }
                }

                // The server, SSL flag and credentials are the global ones. No port is set here.
                SmtpClient smtp = new SmtpClient(DAO.Seguimiento.ParametrosDA.Parametro.SmtpServer);
                mail.IsBodyHtml = true;
                smtp.EnableSsl = (DAO.Seguimiento.ParametrosDA.Parametro.SmtpEnableSsl == 1) ? true : false;
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = new System.Net.NetworkCredential(DAO.Seguimiento.ParametrosDA.Parametro.SmtpUsuario, DAO.Seguimiento.ParametrosDA.Parametro.SmtpPasword);
                // The send happens only with at least one CC address.
                if (mail.CC.Count > 0) smtp.Send(mail);
                return true;
            }
            catch (Exception exp) {
                MyLog.getLog().Error("Error:" + exp.Message);
                MessageBox.Show(exp.Message, "MailPresupuestoAdapter->sendMailNotificacion");
                return false;
            }
        }

        /// <summary>
        /// Sends a test message from the given address to itself, using the supplied server,
        /// credentials, SSL flag and port. Nothing is read from the stored parameters.
        /// </summary>
        public static bool sendMailTest(string user, string mailUser, string smtpServer, string smtpUser, string smtpPassUser,bool useSll,int portSll) {
            try {
                string sendFrom = mailUser;
                string sendTo = mailUser;
                string message = "Test mail usuario: "+user;
                string subject = "Test mail usuario: " + user;

                MailMessage mail = new MailMessage();
                // The sender is the user's own address.
                mail.From = new MailAddress(sendFrom);
                // The test goes back to the address it comes from.
                mail.To.Add(sendTo);
                mail.Subject = subject;

                SmtpClient smtp = new SmtpClient(smtpServer);
                // SSL follows the argument.
                smtp.EnableSsl = (useSll) ? true : false;
                if (smtp.EnableSsl) {
                    // The port argument is applied only with SSL.
                    smtp.Port = portSll;
                }
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = new System.Net.NetworkCredential(smtpUser, smtpPassUser);
                // A failure here is logged and shown, and the method returns false.
                smtp.Send(mail);
                return true;
            }
            catch (Exception exp) {
                MyLog.getLog().Error("Error:" + exp.Message);
                MessageBox.Show(exp.Message, "MailPresupuestoAdapter->sendMail");
                return false;
            }
        }
        /// <summary>
        /// This sends a due-date alert for one task and returns a log record describing the outcome
        /// instead of throwing. CodError 0 means success, and 1 to 5 map to configuration, argument
        /// and SMTP failures.
        /// </summary>
        public static DAO.Seguimiento.Entities.LogSendMailTarea sendMailTareaNotificacionVencimiento(ITareas tareas,bool MailGlobales) {
            // One result record is created up front and filled on whichever path the call takes.
            DAO.Seguimiento.Entities.LogSendMailTarea error = new DAO.Seguimiento.Entities.LogSendMailTarea();
            try {
                string sendFrom;
                MailMessage mail;
                SmtpClient smtp = null;
                // Both the due-date service flag and the alert-mail flag must be 1. Otherwise
                // nothing is sent and CodError 1 is returned.
                if (DAO.Seguimiento.ParametrosDA.Parametro.UsarTareaSvcVencimiento == 1 && DAO.Seguimiento.ParametrosDA.Parametro.SendAlertaTareasMails == 1) {
                    // The sender is the due-date service address.
                    sendFrom = DAO.Seguimiento.ParametrosDA.Parametro.EmailFromSvcVencimiento;
                    
                    // The server, SSL flag, port and user come from the due-date service settings.
                    smtp = new SmtpClient(DAO.Seguimiento.ParametrosDA.Parametro.SmtpServerSvcVencimiento);
                    smtp.EnableSsl = (DAO.Seguimiento.ParametrosDA.Parametro.SmtpEnableSslSvcVencimiento == 1) ? true : false;
                    if (smtp.EnableSsl) {
                        smtp.Port = DAO.Seguimiento.ParametrosDA.Parametro.SmtpPuertoSvcVencimiento;
                    }
                    smtp.UseDefaultCredentials = false;
                    // The user comes from the due-date service settings, while the password is the
                    // general SMTP password.
                    smtp.Credentials = new System.Net.NetworkCredential(DAO.Seguimiento.ParametrosDA.Parametro.SmtpUsuarioSvcVencimiento, DAO.Seguimiento.ParametrosDA.Parametro.SmtpPasword);

                    mail = new MailMessage();
                    MailAddress FROM = new MailAddress(sendFrom);
                    mail.From = FROM;

                    // For example, a task with folder 123 and name Revision gets "[123] Alerta
                    // Vencimiento: [Revision]".
                    mail.Subject = "[" + tareas.Carpeta + "] Alerta Vencimiento: [" + tareas.Nombre + "]";
                    // The body joins the folder, name and description with line breaks.
                    string cuerpo = "<hml><body>" + tareas.Carpeta + "<br>" + tareas.Nombre + "<br>" + tareas.Descripcion + "<br><br> </body></html>";
                    mail.Body = cuerpo;

                    MailAddress copy;
                    // With MailGlobales, the fixed notification list and the users of the tracking
                    // record's group are copied.
                    if (MailGlobales) {
                        string[] tokens = DAO.Seguimiento.ParametrosDA.Parametro.MailsNotificaciones.Split(new char[] { ';', ',', ' ' });
                        foreach (string direccion in tokens) {
                            if (direccion.Trim().Length > 0) {
                                if (TalsaNia.Dao.Helper.HelperValidation.isValidEmail(direccion)) {
                                    copy = new MailAddress(direccion);
                                    mail.CC.Add(copy);
                                }
                            }
                        }
                        // The tracking record supplies the group whose users are copied. With no
                        // record, no group user is added.
                        DAO.Seguimiento.SeguimientoEstado1 est = DAO.Seguimiento.SeguimientoEstado1DA.SeguimientoEstado1SelectById(tareas.IdSeguimiento);
                        if (est != null) {
                            List<TalsaNia.Dao.Usuarios> usuarios = TalsaNia.Dao.UsuariosDA.SelectByGrupoid(est.GrupoId);
                            foreach (TalsaNia.Dao.Usuarios usuario in usuarios) {
                                if (TalsaNia.Dao.Helper.HelperValidation.isValidEmail(usuario.Email)) {
                                    copy = new MailAddress(usuario.Email, usuario.UsuarioNombre);
                                    mail.CC.Add(copy);
                                }
                            }
                        }
                    }

                    // The client of the tracking record is copied only when that client opts in to
                    // due-date mails. Each lookup on the way may yield null, which skips the step.
                    DAO.Seguimiento.SeguimientoEstado1 est1SEV = DAO.Seguimiento.SeguimientoEstado1DA.SeguimientoEstado1SelectById(tareas.IdSeguimiento);
                    // cli stays null when the tracking record is missing.
                    TalsaNia.Dao.Agentes cli = null;
                    if (est1SEV != null) {
                        // The client is looked up from the tracking record's client id.
                        cli = TalsaNia.Dao.AgentesDA.AgentesSelectById(est1SEV.IdCliente);
                    }
                    TalsaNia.Dao.AgenteDatosAdicionales cliDatosAdic = null;
                    if (cli != null) {
                        // The additional data are looked up by the agent's Generadorid.
                        cliDatosAdic = TalsaNia.Dao.AgenteDatosAdicionalesDA.SelectByAgentes(cli.Generadorid);
                    }
                    if (cliDatosAdic != null) {
                        // The service flag is checked again together with the client's own opt-in.
                        if (DAO.Seguimiento.ParametrosDA.Parametro.UsarTareaSvcVencimiento == 1 && cliDatosAdic.EnviaMailVencimientoTareas == 1) {
                            // A null eMail on the tracking record throws here and is reported as
                            // CodError 5.
                            if (est1SEV.eMail.Trim().Length > 0) {
                                if (TalsaNia.Dao.Helper.HelperValidation.isValidEmail(est1SEV.eMail)) {
                                    copy = new MailAddress(est1SEV.eMail, est1SEV.Cliente);
                                    mail.CC.Add(copy);
                                }
                            }
                        }
                    }

                    mail.IsBodyHtml = true;
                    // The mail has only CC recipients and is sent only when there is at least one.
                    // A record with CodError 0 is returned even when nothing was sent.
                    if (mail.CC.Count > 0) smtp.Send(mail);


                    // IdSeguimientoTarea is only set on the success path. The catch paths leave it
                    // at the record's initial value.
                    error.IdSeguimientoTarea = tareas.Id;
                    error.CodError = 0;
                    error.DescripcionError = "OK";
                    error.Exception = "OK";
                    error.DescripcionException = "OK";
                    MyLog.getLog().Debug(error.ToString());
                    return error;
                }
                else {
                    // -1 marks a result that is not tied to a task.
                    error.IdSeguimientoTarea = -1;
                    error.CodError = 1;
                    error.DescripcionError = "NO esta habilitado el uso de envio de mail de vencimiento de tareas";
                    error.Exception = "Error configuracion";
                    error.DescripcionException = "Error configuracion";
                    MyLog.getLog().Debug(error.ToString());
                    return error;
                }
            }
            catch (System.ArgumentNullException exp) {
                // ArgumentNullException derives from ArgumentException, so it must be caught first
                // to keep its own code. It shares CodError 1 with the disabled-service result.
                error.CodError = 1;
                error.DescripcionError = @"El parámetro from es null.  O bien, El parámetro recipient es null.";
                error.Exception = "System.ArgumentNullException";
                error.DescripcionException = exp.Message;
                MyLog.getLog().Error("Error:" + error.ToString());
                return error;
            }
            catch (System.ArgumentException exp) {
                // Empty addresses reach this clause.
                error.CodError = 2;
                error.DescripcionError = @"El parámetro from es System.String.Empty.  O bien, El parámetro recipient es System.String.Empty";
                error.Exception = "System.ArgumentException";
                error.DescripcionException = exp.Message;
                MyLog.getLog().Error(error.ToString());
                return error;
            }
            catch (System.Net.Mail.SmtpFailedRecipientsException exp) {
                // SmtpFailedRecipientsException derives from SmtpException, so this clause has to
                // stay above the SmtpException one.
                error.CodError = 3;
                error.DescripcionError = "No se ha podido entregar el mensaje a uno o varios de los destinatarios de recipients.";
                error.Exception = "System.Net.Mail.SmtpFailedRecipientsException";
                error.DescripcionException = exp.Message;
                MyLog.getLog().Error(error.ToString());
                return error;
            }
            catch (System.Net.Mail.SmtpException exp) {
                // Connection, authentication and timeout failures reach this clause.
                error.CodError = 4;
                error.DescripcionError = "Se ha producido un error de conexión al servidor SMTP.  O bien, Se ha producido un error de autenticación.  O bien, Se ha agotado el tiempo de espera para la operación.";
                error.Exception = "System.Net.Mail.SmtpException";
                error.DescripcionException = exp.Message;
                MyLog.getLog().Error(error.ToString());
                return error;
            }
            catch (System.Exception exp) {
                // Any other exception, such as a null reference from a lookup, becomes CodError 5.
                error.CodError = 5;
                error.DescripcionError = "Exception";
                error.Exception = "Exception";
                error.DescripcionException = exp.Message;
                MyLog.getLog().Error(error.ToString());
                return error;
            }
        }


        /// <summary>
        /// This variant puts the fixed notification list in To instead of CC, requires
        /// EnviarNotificaciones, and adds the due date and client name to the message.
        /// </summary>
        public static DAO.Seguimiento.Entities.LogSendMailTarea sendMailTareaNotificacionVencimientoXX(ITareas tareas, bool MailGlobales) {
            DAO.Seguimiento.Entities.LogSendMailTarea error = new DAO.Seguimiento.Entities.LogSendMailTarea();
            try {
                string sendFrom;
                MailMessage mail;
                SmtpClient smtp = null;
                // Disabling the service returns CodError 1 with a configuration description.
                if (DAO.Seguimiento.ParametrosDA.Parametro.UsarTareaSvcVencimiento == 1) {
                    // The fixed-address flag is checked inside the service check.
                    if (DAO.Seguimiento.ParametrosDA.Parametro.EnviarNotificaciones == 1) {
                        sendFrom = DAO.Seguimiento.ParametrosDA.Parametro.EmailFromSvcVencimiento;
                        // The service settings are logged at debug level before the client is
                        // built. The password is not among them.
                        MyLog.getLog().Debug("ParametrosDA.Parametro.SmtpServerSvcVencimiento:" + DAO.Seguimiento.ParametrosDA.Parametro.SmtpServerSvcVencimiento);
                        MyLog.getLog().Debug("ParametrosDA.Parametro.EmailFromSvcVencimiento: " + DAO.Seguimiento.ParametrosDA.Parametro.EmailFromSvcVencimiento);
                        MyLog.getLog().Debug("ParametrosDA.Parametro.SmtpUsuarioSvcVencimiento: " + DAO.Seguimiento.ParametrosDA.Parametro.SmtpUsuarioSvcVencimiento);
                        MyLog.getLog().Debug("ParametrosDA.Parametro.SmtpEnableSslSvcVencimiento: " + DAO.Seguimiento.ParametrosDA.Parametro.SmtpEnableSslSvcVencimiento);
                        // The server comes from the service settings.
                        smtp = new SmtpClient(DAO.Seguimiento.ParametrosDA.Parametro.SmtpServerSvcVencimiento);

                        smtp.EnableSsl = (DAO.Seguimiento.ParametrosDA.Parametro.SmtpEnableSslSvcVencimiento == 1) ? true : false;
                        if (smtp.EnableSsl) {
                            smtp.Port = DAO.Seguimiento.ParametrosDA.Parametro.SmtpPuertoSvcVencimiento;
                        }
                        smtp.UseDefaultCredentials = false;
                        smtp.Credentials = new System.Net.NetworkCredential(DAO.Seguimiento.ParametrosDA.Parametro.SmtpUsuarioSvcVencimiento, DAO.Seguimiento.ParametrosDA.Parametro.SmtpPasword);

                        mail = new MailMessage();
                        MailAddress FROM = new MailAddress(sendFrom);
                        mail.From = FROM;
                        MyLog.getLog().Debug("Email.From =" + FROM);

                        // The tracking record only adds the client name to the subject. A miss
                        // leaves the subject without it.
                        DAO.Seguimiento.SeguimientoEstado1 est1SEV = DAO.Seguimiento.SeguimientoEstado1DA.SeguimientoEstado1SelectById(tareas.IdSeguimiento);
                        string subject = "[Seguimiento] - [" + tareas.Carpeta + "] Alerta Vencimiento: [" + tareas.Nombre + "] ";

                        if (est1SEV != null)
                            subject = subject + " [Cliente:" + est1SEV.Cliente + "]";

                        mail.Subject = subject;
                        MyLog.getLog().Debug("subj: " + subject);

                        string vencimiento;
                        // The due date uses DateTime.ToString with the thread culture. With no
                        // date, that body line is empty.
                        if (tareas.FechaFin.HasValue)
                            vencimiento = tareas.FechaFin.Value.ToString();
                        else
                            vencimiento = "";

                        string cuerpo = "<hml><body>" +
                        tareas.Carpeta + "<br>" +
                        tareas.Nombre + "<br>" +
                        tareas.Descripcion + "<br>"
                        + vencimiento
                        + "<br> </body></html>";

                        MyLog.getLog().Debug("body: " + cuerpo);
                       
                        mail.Body = cuerpo;

                        // The fixed list goes to To, so the send condition below counts To
                        // recipients.
                        string[] tokens = DAO.Seguimiento.ParametrosDA.Parametro.MailsNotificaciones.Split(new char[] { ';', ',', ' ' });
                        foreach (string direccion in tokens) {
                            
                            MailAddress copy;
                            if (direccion.Trim().Length > 0) {
                                if (TalsaNia.Dao.Helper.HelperValidation.isValidEmail(direccion)) {
                                    MyLog.getLog().Debug("to =" + direccion);
                                    copy = new MailAddress(direccion);
                                    // Each valid token becomes a To address.
                                    mail.To.Add(copy);
                                }
                            }
                        }

                        mail.IsBodyHtml = true;
                        // Nothing is sent without a To recipient.
                        if (mail.To.Count > 0) { 
                            MyLog.getLog().Debug("Email.To.Count=" + mail.To.Count);
                            smtp.Send(mail);
                        }
                        // The success record carries the task id.
                        error.IdSeguimientoTarea = tareas.Id;
                        error.CodError = 0;
                        error.DescripcionError = "OK";
                        error.Exception = "OK";
                        error.DescripcionException = "OK";
                        MyLog.getLog().Debug(error.ToString());
                        return error;
                    }
                    // This is reached when the service is enabled but EnviarNotificaciones is off.
                    // It is reported with the same CodError 1 as the disabled-service case.
                    error.IdSeguimientoTarea = -1;
                    // This code is the same as for a disabled service. The descriptions tell the
                    // two cases apart.
                    error.CodError = 1;
                    error.DescripcionError = "NO esta habilitado el envio de notificaciones a direcciones fijas.";
                    error.Exception = "NO esta habilitado el envio de notificaciones a direcciones fijas.";
                    error.DescripcionException = "NO esta habilitado el envio de notificaciones a direcciones fijas.";
                    MyLog.getLog().Debug(error.ToString());
                    return error;
                }
                else {
                    // -1 marks a result that is not tied to a task.
                    error.IdSeguimientoTarea = -1;
                    error.CodError = 1;
                    error.DescripcionError = "NO esta habilitado el uso de envio de mail de vencimiento de tareas";
                    error.Exception = "Error configuracion";
                    error.DescripcionException = "Error configuracion";
                    MyLog.getLog().Debug(error.ToString());
                    return error;
                }
            }
            catch (System.ArgumentNullException exp) {
                // The catch order matches the other due-date sender: ArgumentNullException before
                // ArgumentException, and the recipients exception before SmtpException.
                error.CodError = 1;
                error.DescripcionError = @"El parámetro from es null.  O bien, El parámetro recipient es null.";
                error.Exception = "System.ArgumentNullException";
                error.DescripcionException = exp.Message;
                MyLog.getLog().Error("Error:" + error.ToString());
                return error;
            }
            catch (System.ArgumentException exp) {
                error.CodError = 2;
                error.DescripcionError = @"El parámetro from es System.String.Empty.  O bien, El parámetro recipient es System.String.Empty";
                error.Exception = "System.ArgumentException";
                error.DescripcionException = exp.Message;
                MyLog.getLog().Error(error.ToString());
                return error;
            }
            catch (System.Net.Mail.SmtpFailedRecipientsException exp) {
                error.CodError = 3;
                error.DescripcionError = "No se ha podido entregar el mensaje a uno o varios de los destinatarios de recipients.";
                error.Exception = "System.Net.Mail.SmtpFailedRecipientsException";
                error.DescripcionException = exp.Message;
                MyLog.getLog().Error(error.ToString());
                return error;
            }
            catch (System.Net.Mail.SmtpException exp) {
                error.CodError = 4;
                error.DescripcionError = "Se ha producido un error de conexión al servidor SMTP.  O bien, Se ha producido un error de autenticación.  O bien, Se ha agotado el tiempo de espera para la operación.";
                error.Exception = "System.Net.Mail.SmtpException";
                error.DescripcionException = exp.Message;
                MyLog.getLog().Error(error.ToString());
                return error;
            }
            catch (System.Exception exp) {
                // Any other exception becomes CodError 5.
                error.CodError = 5;
                error.DescripcionError = "Exception";
                error.Exception = "Exception";
                error.DescripcionException = exp.Message;
                MyLog.getLog().Error(error.ToString());
                return error;
            }
        }

        /// <summary>
        /// This sends the daily summary body to the fixed notification list as To recipients.
        /// Nothing is sent when MailGlobales is false or the list is empty, yet the result is still
        /// CodError 0.
        /// </summary>
        public static DAO.Seguimiento.Entities.LogSendMailTarea sendMailResumenDeTareaNotificacionVencimiento(string body, bool MailGlobales) {
            // One result record is returned on every path.
            DAO.Seguimiento.Entities.LogSendMailTarea error = new DAO.Seguimiento.Entities.LogSendMailTarea();
            try {
                string sendFrom;
                MailMessage mail;
                SmtpClient smtp = null;
                // Both flags must be 1, as for the single-task alert.
                if (DAO.Seguimiento.ParametrosDA.Parametro.UsarTareaSvcVencimiento == 1 && DAO.Seguimiento.ParametrosDA.Parametro.SendAlertaTareasMails == 1) {
                    sendFrom = DAO.Seguimiento.ParametrosDA.Parametro.EmailFromSvcVencimiento;
                    
                    // The server comes from the service settings.
                    smtp = new SmtpClient(DAO.Seguimiento.ParametrosDA.Parametro.SmtpServerSvcVencimiento);

                    smtp.EnableSsl = (DAO.Seguimiento.ParametrosDA.Parametro.SmtpEnableSslSvcVencimiento == 1) ? true : false;
                    if (smtp.EnableSsl) {
                        smtp.Port = DAO.Seguimiento.ParametrosDA.Parametro.SmtpPuertoSvcVencimiento;
                    }
                    smtp.UseDefaultCredentials = false;
                    smtp.Credentials = new System.Net.NetworkCredential(DAO.Seguimiento.ParametrosDA.Parametro.SmtpUsuarioSvcVencimiento, DAO.Seguimiento.ParametrosDA.Parametro.SmtpPasword);

                    mail = new MailMessage();
                    MailAddress FROM = new MailAddress(sendFrom);
                    mail.From = FROM;

                    // The subject ends with the send time, formatted by the thread culture.
                    mail.Subject = "[Seguimiento] Resumen diario de alertas de tareas con fecha limite " + DateTime.Now.ToString();
                    
                    // The body is used unchanged and marked as HTML below.
                    mail.Body = body;

                    // Without MailGlobales, the To list stays empty.
                    if (MailGlobales) {
                        string[] tokens = DAO.Seguimiento.ParametrosDA.Parametro.MailsNotificaciones.Split(new char[] { ';', ',', ' ' });
                        foreach (string direccion in tokens) {
                            MailAddress copy;

                            if (direccion.Trim().Length > 0) {
                                if (TalsaNia.Dao.Helper.HelperValidation.isValidEmail(direccion)) {
                                    copy = new MailAddress(direccion);
                                    // Each valid token becomes a To address.
                                    mail.To.Add(copy);
                                }
                            }
                        }
                    }

                    mail.IsBodyHtml = true;
                    // Nothing is sent when the To list is empty, yet the success record follows.
                    if (mail.To.Count > 0) smtp.Send(mail); 
                    // The summary result always carries IdSeguimientoTarea 10, since it is not
                    // tied to a single task.
                    error.IdSeguimientoTarea = 10;
                    error.CodError = 0;
                    error.DescripcionError = "OK";
                    error.Exception = "OK";
                    error.DescripcionException = "OK";
                    MyLog.getLog().Debug(error.ToString());
                    return error;
                }
                else {
                    error.IdSeguimientoTarea = -1;
                    error.CodError = 1;
                    error.DescripcionError = "NO esta habilitado el uso de envio de mail de vencimiento de tareas";
                    error.Exception = "Error configuracion";
                    error.DescripcionException = "Error configuracion";
                    MyLog.getLog().Debug(error.ToString());
                    return error;
                }
            }
            catch (System.ArgumentNullException exp) {
                error.CodError = 1;
                error.DescripcionError = @"El parámetro from es null.  O bien, El parámetro recipient es null.";
                error.Exception = "System.ArgumentNullException";
                error.DescripcionException = exp.Message;
                MyLog.getLog().Error("Error:" + error.ToString());
                return error;
            }
            catch (System.ArgumentException exp) {
                error.CodError = 2;
                error.DescripcionError = @"El parámetro from es System.String.Empty.  O bien, El parámetro recipient es System.String.Empty";
                error.Exception = "System.ArgumentException";
                error.DescripcionException = exp.Message;
                MyLog.getLog().Error(error.ToString());
                return error;
            }
            catch (System.Net.Mail.SmtpFailedRecipientsException exp) {
                error.CodError = 3;
                error.DescripcionError = "No se ha podido entregar el mensaje a uno o varios de los destinatarios de recipients.";
                error.Exception = "System.Net.Mail.SmtpFailedRecipientsException";
                error.DescripcionException = exp.Message;
                MyLog.getLog().Error(error.ToString());
                return error;
            }
            catch (System.Net.Mail.SmtpException exp) {
                error.CodError = 4;
                error.DescripcionError = "Se ha producido un error de conexión al servidor SMTP.  O bien, Se ha producido un error de autenticación.  O bien, Se ha agotado el tiempo de espera para la operación.";
                error.Exception = "System.Net.Mail.SmtpException";
                error.DescripcionException = exp.Message;
                MyLog.getLog().Error(error.ToString());
                return error;
            }
            catch (System.Exception exp) {
                error.CodError = 5;
                error.DescripcionError = "Exception";
                error.Exception = "Exception";
                error.DescripcionException = exp.Message;
                MyLog.getLog().Error(error.ToString());
                return error;
            }

        }

        /// <summary>
        /// This sends a task-finished notice as CC to the fixed list, the client's addresses, the
        /// task's client, the administrators and the task group. Each set is gated by its own flag.
        /// It returns true even when no recipient was found.
        /// </summary>
        public static bool sendMailTareaFinalizada(ITareas tareas, bool MailGlobales, TalsaNia.Dao.AgenteDatosAdicionales _AgentesDatosAdicionales, int moduloId, string Carpeta) {
            // Any failure ends in the catch, which returns false.
            try {
                string sendFrom;
                SmtpClient smtp = null;
                // The sender and SMTP settings follow the single-account setting, as in the quote
                // sender.
                if (DAO.Seguimiento.ParametrosDA.Parametro.UsarUnicaCuentaEmail == 1) {
                    sendFrom = DAO.Seguimiento.ParametrosDA.Parametro.EmailFrom;
                    smtp = new SmtpClient(DAO.Seguimiento.ParametrosDA.Parametro.SmtpServer);
                    smtp.EnableSsl = (DAO.Seguimiento.ParametrosDA.Parametro.SmtpEnableSsl == 1) ? true : false;
                    if (smtp.EnableSsl) {
                        smtp.Port = DAO.Seguimiento.ParametrosDA.Parametro.SmtpPuerto;
                    }
                    smtp.UseDefaultCredentials = false;
                    smtp.Credentials = new System.Net.NetworkCredential(DAO.Seguimiento.ParametrosDA.Parametro.SmtpUsuario, DAO.Seguimiento.ParametrosDA.Parametro.SmtpPasword);
                }
                else {
                    sendFrom = TalsaNia.Dao.Factory.getUsuarios().Email;
                    smtp = new SmtpClient(TalsaNia.Dao.Factory.getUsuarios().SmtpServer);
                    smtp.EnableSsl = (TalsaNia.Dao.Factory.getUsuarios().SmtpEnableSsl == 1) ? true : false;
                    if (smtp.EnableSsl) {
                        // Like the quote sender, this branch takes the port from the user's own
                        // settings.
                        smtp.Port = TalsaNia.Dao.Factory.getUsuarios().SmtpPuerto;
                    }
                    smtp.UseDefaultCredentials = false;
                    smtp.Credentials = new System.Net.NetworkCredential(TalsaNia.Dao.Factory.getUsuarios().UsuarioSmtp, TalsaNia.Dao.Factory.getUsuarios().PasswordSmtp);
                }
                MailMessage mail = new MailMessage();
                MailAddress FROM = new MailAddress(sendFrom);
                mail.From = FROM;



                // The subject uses the Carpeta argument, while the body uses the task's own
                // Carpeta field.
                mail.Subject = "[Seguimiento Operaciones] ["+ Carpeta + "] Tarea Finalizada: [" + tareas.Nombre + "]";
                // The body lists the description, folder, name and finish time in that order.
                string cuerpo="<hml><body>" + tareas.Descripcion + "<br>" + tareas.Carpeta + "<br>"+tareas.Nombre+"<br>"+tareas.FechaFinalizado.ToString()+"<br> </body></html>";
                mail.Body = cuerpo;

                // The global list is copied only with MailGlobales.
                if (MailGlobales) {
                    string[] tokens = DAO.Seguimiento.ParametrosDA.Parametro.MailsNotificaciones.Split(new char[] { ';', ',', ' ' });
                    foreach (string direccion in tokens) {

                        MailAddress copy;
                        if (direccion.Trim().Length > 0) {
                            if (TalsaNia.Dao.Helper.HelperValidation.isValidEmail(direccion)) {
                                copy = new MailAddress(direccion);
                                mail.CC.Add(copy);
                            }
                        }
                    }
                }
                // All client-based recipients depend on the record passed in. A null record skips
                // these three sets.
                if (_AgentesDatosAdicionales != null) {
                    //lista de eMail
                    if (_AgentesDatosAdicionales.EnviaMailDefinidos == 1) {
                        // A null ListaMail throws here, and the method returns false.
                        string[] tokensCli = _AgentesDatosAdicionales.ListaMail.Split(new char[] { ';', ',', ' ' });
                        foreach (string direccion in tokensCli) {

                            MailAddress copy;
                            if (direccion.Trim().Length > 0) {
                                if (TalsaNia.Dao.Helper.HelperValidation.isValidEmail(direccion)) {
                                    copy = new MailAddress(direccion);
                                    mail.CC.Add(copy);
                                }
                            }
                        }
                    }
                    //eMail del cliente de la tarea
                    if (_AgentesDatosAdicionales.EnviaMailFinTareas == 1) {
                        // The tracking record gives the task's client address.
                        DAO.Seguimiento.SeguimientoEstado1 est1 = DAO.Seguimiento.SeguimientoEstado1DA.SeguimientoEstado1SelectById(tareas.IdSeguimiento);
                        if (est1 != null) {
                            // An empty client address is skipped.
                            if (est1.eMail.Trim().Length > 0) {
                                if (TalsaNia.Dao.Helper.HelperValidation.isValidEmail(est1.eMail)) {
                                    MailAddress copy = new MailAddress(est1.eMail, est1.Cliente);
                                    mail.CC.Add(copy);

                                }
                            }
                        }
                    }
                    //eMail de los administradores
                    if (_AgentesDatosAdicionales.EnviarMailFinTareasAdministradores == 1) {
                        // Group id 0 is taken to be the administrators group here.
                        List<TalsaNia.Dao.Usuarios> administrador = TalsaNia.Dao.UsuariosDA.SelectByGrupoid(0);
                        // Administrators with an invalid e-mail are skipped.
                        foreach (TalsaNia.Dao.Usuarios u in administrador) {
                            TalsaNia.Dao.Usuarios admin = u;
                            if (TalsaNia.Dao.Helper.HelperValidation.isValidEmail(admin.Email)) {
                                MailAddress copy = new MailAddress(admin.Email, admin.UsuarioNombre);
                                mail.CC.Add(copy);

                            }
                        }
                    }

                }
                // The parameter defaults to true, so the task group is copied unless that setting
                // is explicitly off. If the tracking record is not found, est is null and the next
                // line throws into the catch.
                if (DAO.Seguimiento.Factory.SqlFactoryDA.getParametrosConfiguracionDA().getBooleanValue("EnviaMailsFinDeTareasAlGrupoDeUsuarios", true) || (_AgentesDatosAdicionales != null && _AgentesDatosAdicionales.EnviaMailFinTareasGrupo == 1)) {
                    DAO.Seguimiento.SeguimientoEstado1 est = DAO.Seguimiento.SeguimientoEstado1DA.SeguimientoEstado1SelectById(tareas.IdSeguimiento);
                    // The group is the tracking record's group, not the current user's.
                    List<TalsaNia.Dao.Usuarios> usuarios = TalsaNia.Dao.UsuariosDA.SelectByGrupoid(est.GrupoId);
                    foreach (TalsaNia.Dao.Usuarios usuario in usuarios) {
                        MailAddress copyUser;
                        if (TalsaNia.Dao.Helper.HelperValidation.isValidEmail(usuario.Email)) {
                            copyUser = new MailAddress(usuario.Email, usuario.UsuarioNombre);
                            mail.CC.Add(copyUser);
                        }
                    }
                }

                // The body is marked as HTML.
                mail.IsBodyHtml = true;
                // An empty CC list skips the send but still returns true.
                if (mail.CC.Count > 0) smtp.Send(mail);
                return true;
            }
            catch (Exception exp) {
                MyLog.getLog().Error("Error:" + exp.Message);
                MessageBox.Show(exp.Message, "MailPresupuestoAdapter->sendMailTareaFinalizada");
                return false;
            }
        }


        #endregion
        #region presupuesto DA
        public static int MailPresupuestoInsert(int idPresupuesto, string htmlMail, int enviado) {
            try {
                // The using blocks dispose the command and the connection on every exit, including
                // the return inside them.
                using (SqlConnection Connection = Configuracion.Connection) {
                    using (SqlCommand Command = new SqlCommand()) {
                        // The connection is opened before the command is bound to it.
                        Connection.Open();

                        Command.Connection = Connection;
                        Command.CommandType = System.Data.CommandType.StoredProcedure;
                        // The procedure name is fixed.
                        Command.CommandText = "BO_PresupuestoMailInsert";
                        // CommandTimeout is in seconds, so the procedure can run for up to 90
                        // seconds before a timeout exception.
                        Command.CommandTimeout = 90;

                        // AddWithValue gives @Result the enum as its value. Only the direction
                        // matters, because the procedure overwrites it as an output.
                        SqlParameter param1 = Command.Parameters.AddWithValue("@Result", SqlDbType.SmallInt);
                        // @Result is output-only, so the procedure sets its value.
                        param1.Direction = ParameterDirection.Output;
                        // The quote id, HTML body and sent flag are passed as input parameters.
                        Command.Parameters.AddWithValue("@IdPresupuesto", idPresupuesto);
                        Command.Parameters.AddWithValue("@HtmlSend", htmlMail);
                        Command.Parameters.AddWithValue("@Enviado", enviado);

                        // ExecuteNonQuery runs the procedure and fills the output parameter.
                        Command.ExecuteNonQuery();
                        // The output value is read only after ExecuteNonQuery has completed. A
                        // DBNull result makes Convert throw, which returns -1.
                        return Convert.ToInt32(Command.Parameters["@Result"].Value);
                    }
                }
            }
            catch (Exception exp) {
                MyLog.getLog().Error("Error:" + exp.Message);
                MessageBox.Show(exp.Message, "MailPresupuestoAdapter->MailPresupuestoInsert");
                return -1;
            }
        }

        #endregion
    }
}
