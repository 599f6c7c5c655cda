/*
 * Each step prints the raw return of a data-access call against the Contable catalog and makes no
 * checks of its own. A folder name unique to the run ties the inserted Facturacion row, advance
 * and settled expense together, so the reads and the final deletes find them by that name alone.
 * The movements question is asked before and after the inserts so the two answers can be compared.
 * CT-0001 is only read, never changed.
 */
using System;
using System.Collections.Generic;
using Privenex.DAO.Contable;

namespace Privenex.Examples
{
    /// <summary>
    /// Part 002 (Privenex.DAO.Contable): against the Contable catalog (Parametros row 1,
    /// ConnectionStringContable) it bills a folder, records an advance and a settled expense,
    /// lists the folder's movements, reads one column through ContableCampos, asks whether the
    /// folder has movements, reads the client and the cancelling receipts of the seeded folder
    /// CT-0001, and deletes what it added, printing what each call returns.
    /// </summary>
    public static class Part002
    {
        public static void Run()
        {
            // The name comes from the current time; at 14:05:09 it is "EJ-140509", so two runs in
            // the same second would share a folder.
            string carpeta = "EJ-" + DateTime.Now.ToString("HHmmss");
            // Asked before anything exists for this folder, to compare with the answer printed
            // after the inserts.
            Console.WriteLine("Folder " + carpeta + " has movements: " + Factura_CarpetaDA.tieneMovimientoContables(carpeta));

            // The Facturacion row is written first, before the advance and the settled expense
            // that carry the same folder.
            Console.WriteLine("Insert Facturacion: " + FacturacionDA.FacturacionInsert(new Facturacion { Carpeta = carpeta, Nombre = "Ejemplo Importaciones SA" }));
            Anticipos_Carpeta anticipo = new Anticipos_Carpeta();
            anticipo.Carpeta = carpeta;
            anticipo.N_Comprobante = 1001;
            anticipo.Total = 25000m;
            anticipo.IdMonedaOp = 1;
            anticipo.Moneda = "PES";
            anticipo.TipodeCambio = 1m;
            Console.WriteLine("Insert Anticipos_Carpeta: " + Anticipos_CarpetaDA.Anticipos_CarpetaInsert(anticipo));
            Rendicion_Gastos_Terceros gasto = new Rendicion_Gastos_Terceros();
            gasto.Carpeta_Numero = carpeta;
            gasto.Numero = 2001;
            gasto.Concepto = "Almacenaje";
            gasto.Total = 4300.75m;
            Console.WriteLine("Insert Rendicion_Gastos_Terceros: " + Rendicion_Gastos_TercerosDA.Rendicion_Gastos_TercerosInsert(gasto));

            // Both reads filter by the folder string, so they list only what this run inserted
            // under that name.
            foreach (Anticipos_Carpeta a in Anticipos_CarpetaDA.SelectByCarpeta(carpeta))
                Console.WriteLine("  advance " + a.N_Comprobante + " " + a.Moneda + " " + a.Total + " on " + a.F_Comprobante.ToString("yyyy-MM-dd"));
            foreach (Rendicion_Gastos_Terceros r in Rendicion_Gastos_TercerosDA.SelectByCarpeta_Numero(carpeta))
                Console.WriteLine("  settled expense " + r.Numero + " " + r.Concepto + " " + r.Total);
            Console.WriteLine("ContableCampos Facturacion.Nombre: " + ContableCampos.getCampos("Facturacion", "Nombre", carpeta));
            Console.WriteLine("Folder " + carpeta + " has movements: " + Factura_CarpetaDA.tieneMovimientoContables(carpeta));

            CarpetaMovimientoContable cliente = Rendicion_Gastos_TercerosDA.Carpeta_Cliente_mov_Consulta_SG("CT-0001");
            // A null result prints "none" instead of client fields.
            Console.WriteLine("Client of CT-0001: " + (cliente == null ? "none" : cliente.id_cliente + " " + cliente.Nombre + " (CUIT " + cliente.Cuit + ")"));
            List<Facturacion_Recibos_Cancelatorios> recibos = Recibos_CancelatoriosDA.getPorCarpeta("CT-0001");
            // ImporteCancelado is nullable; a receipt without a cancelled amount prints "-".
            foreach (Facturacion_Recibos_Cancelatorios r in recibos)
                Console.WriteLine("  receipt " + r.ReciboNumero + " for " + r.TipoComprobante + " " + r.ComprobanteNumero + ": total " + r.TotalRecibo + ", cancelled " + (r.ImporteCancelado.HasValue ? r.ImporteCancelado.ToString() : "-"));
            Console.WriteLine("Procedure sp_Anticipos_Carpeta_Consulta_SG exists: " + ContableUtil.existSP("sp_Anticipos_Carpeta_Consulta_SG"));

            // The three deletes run left to right within one concatenation, so advances and
            // settled expenses are removed before the Facturacion row, each by the folder string.
            Console.WriteLine("Delete advances: " + Anticipos_CarpetaDA.Anticipos_CarpetaDeleteById(carpeta)
                + ", settled expenses: " + Rendicion_Gastos_TercerosDA.Rendicion_Gastos_TercerosDeleteById(carpeta)
                + ", Facturacion: " + FacturacionDA.FacturacionDeleteById(carpeta));
        }
    }
}
