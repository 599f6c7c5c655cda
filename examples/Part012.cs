/*
 * Runs two passes over the ProcesoRet data-access classes. The first reads against seeded
 * declaration numbers and the second writes to a declaration the method creates itself. Every
 * query that returns a list of Caratula goes through Print, so each shows as a count and then one
 * line per header. The write pass runs in a fixed order. The insert creates the row that the state
 * update, the DJAI movement and the tracking flag then find by despacho. Each change is read back
 * as a raw column through ProcesoRetCampos.getCampos, and the delete comes last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SeguimientoProcesoRet;

namespace Privenex.Examples
{
    /// <summary>
    /// Part 012 (SeguimientoProcesoRet): against the ProcesoRet catalog (Parametros row 1,
    /// ConnectionStringProcesoRet) it reads the seeded declarations (a header, its DJAI chain and
    /// its warehouse release, the searches), the state history, the DJAI stock, the reports and the
    /// field lookups, then loads a declaration of its own, moves its DJAI state and tracking flag,
    /// and deletes it, printing what each call returns.
    /// </summary>
    public static class Part012
    {
        /// <summary>
        /// Prints the count first, then one line per header. A header with no FechaOficializacion
        /// prints "-" in place of a date. A null list would throw at list.Count before anything is
        /// written.
        /// </summary>
        private static void Print(string title, List<Caratula> list)
        {
            Console.WriteLine(title + ": " + list.Count);
            foreach (Caratula c in list)
                Console.WriteLine("  " + c.Despacho + " " + c.Destinacion + " " + c.IdentificadorPropio + ", FOB " + c.MontoFob + " " + c.DivisasFob
                    + ", costos " + c.Costos + ", oficializado " + (c.FechaOficializacion.HasValue ? c.FechaOficializacion.Value.ToString("yyyy-MM-dd HH:mm") : "-"));
        }

        public static void Run()
        {
            Console.WriteLine("ProcesoRet: " + ConfiguracionProcesoRet.ConnectionString);
            // The canal is not a field of the returned header: it comes from a second lookup keyed
            // by the header's own Despacho.
            Caratula c = CaratulaDA.GetCaratula("24001IC04000101A");
            Console.WriteLine("GetCaratula 24001IC04000101A: " + c.Destinacion + ", folder " + c.IdentificadorPropio + ", client " + c.CuitCliente
                + ", origin " + c.OrigenDestino + ", via " + c.MedioTransporte + ", FOB " + c.MontoFob + " " + c.DivisasFob
                + ", freight " + c.Flete + ", insurance " + c.Seguro + ", exchange rate " + c.TipoDeCambio + ", canal " + CaratulaDA.getCanal(c.Despacho));
            Print("DJAIs of PX-1001", CaratulaDA.getCaratulasByDJAIs("PX-1001"));
            Print("ICs of PX-1001", CaratulaDA.getCaratulasByICs("PX-1001", "IC04,IC05"));
            Console.WriteLine("Declaration cancelled by 24001IC04000101A: " + CaratulaDA.getDespachoACancelar("24001IC04000101A"));
            Print("Declarations cancelling 24001SIMI000050X", CaratulaDA.getCaratulaByDeclaracionACancelar("24001SIMI000050X"));
            Print("Definitive declarations for PX-1001 not yet tracked", CaratulaDA.getCaratulaDefinitivaByIntencion("PX-1001"));
            Print("IDA4 of PX-1002 and their IC06", CaratulaDA.getCaratulasIDAS_IC06("PX-1002"));
            // The two empty strings leave those filters blank, so only the folder text is given.
            // new DateTime(2024, 3, 31) is midnight at the start of that day.
            Print("Search 'PX-100' in March 2024", CaratulaDA.searchBy("", "PX-100", "", new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)));
            foreach (DespachoNoAsociados d in CaratulaDA.getDepachosNOAsociados(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)))
                Console.WriteLine("  not in tracking: " + d.DESPACHO + " " + d.DESTINACION + " " + d.NOMBRE_IMPO_EXPO);

            foreach (MovimientoEstado m in MovimientoEstadoDA.getListaEstados("24001IC04000101A"))
                Console.WriteLine("  state " + m.Id_Estado + " " + m.Descripcion + " " + m.FechaMovEstado);
            Console.WriteLine("Invoices of 24001IC04000101A: " + CARATULA_DOCUMENTOSDA.getNroFactura("24001IC04000101A"));
            Console.WriteLine("DJAI 24001SIMI000050X available: " + MovimientoEstadosDJAIDA.disponiblidad("24001SIMI000050X"));

            // "I" is the same code the new header gets as TIPO_IMPO_EXPO below. The result is a
            // plain DataTable, so only its row count is shown.
            DataTable status = ReporteStatus.select("I", 1, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), 1, null);
            Console.WriteLine("Status report, imports official in March 2024: " + status.Rows.Count + " row(s)");
            foreach (DespachosOficializados o in CantidadCarpetasOficializadasDA.getListaEstados(null, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31)))
                Console.WriteLine("  " + o.Despachante + " / " + o.Cliente + ": SIMI " + o.TotalSimi + ", impo " + o.TotalImpo + ", expo " + o.TotalExpo + ", total " + o.Total);

            ITEMS_ARTICULOS ajustes = ITEMS_ARTICULOSDA.getITEMS_ARTICULOS("24001IC04000101A");
            Console.WriteLine("Adjustments of 24001IC04000101A: +" + ajustes.AJUSTE_A_INCLUIR + " -" + ajustes.AJUSTE_A_DEDUCIR + " = " + ajustes.AJUSTE);
            Console.WriteLine("Field NOMBRE_IMPO_EXPO: " + ProcesoRetCampos.getCampos("CARATULA_CARATULA", "NOMBRE_IMPO_EXPO", "24001IC04000101A"));
            Console.WriteLine("PDF output folder: " + TablaSistemasDA.getSalidaPdf());

            // Builds a 16-character number of the same shape as the seeded ones from the time of
            // day: 14:05:09 gives 24001IC04140509Z. Two runs within the same second build the same
            // number.
            string despacho = "24001IC04" + DateTime.Now.ToString("HHmmss") + "Z";
            CARATULA_CARATULA nueva = new CARATULA_CARATULA();
            nueva.DESPACHO = despacho;
            nueva.DESTINACION = "IC04";
            nueva.IDENTIFICADOR_PROPIO = "PX-EJEMPLO";
            nueva.TIPO_IMPO_EXPO = "I";
            // The insert has to come first, since each later call finds the row only by this
            // despacho.
            Console.WriteLine("Insert " + despacho + ": " + CARATULA_CARATULADA.CARATULA_CARATULAInsert(nueva));
            // Each change is followed by getCampos on the same row, so the line shows both what
            // the call returned and what the column now holds.
            Console.WriteLine("UpdateEstadoDJAI: " + CaratulaDA.UpdateEstadoDJAI(despacho, 3m) + " row(s), ID_ESTADO_DJAI " + ProcesoRetCampos.getCampos("CARATULA_CARATULA", "ID_ESTADO_DJAI", despacho));
            Console.WriteLine("DJAI movement: " + MovimientoEstadosDJAIDA.Insert(despacho, "OFICIALIZADA", "ejemplo.txt", "ESTADO")
                + ", ESTADO_DECLARACION " + ProcesoRetCampos.getCampos("CARATULA_CARATULA", "ESTADO_DECLARACION", despacho));
            Console.WriteLine("setFlagSeguimientoProcesada: " + CaratulaDA.setFlagSeguimientoProcesada(despacho) + " row(s), FlagSeguimiento " + ProcesoRetCampos.getCampos("CARATULA_CARATULA", "FlagSeguimiento", despacho));
            // Deleting last removes the row this run created. If any call above throws, this line
            // is never reached and the row stays in the catalog.
            Console.WriteLine("Delete: " + CARATULA_CARATULADA.CARATULA_CARATULADeleteById(despacho));
        }
    }
}
