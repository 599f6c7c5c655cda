using System;
using System.Collections.Generic;
using Privenex.Zaltano;
using Privenex.Zaltano.DAL.DA;
using Privenex.Zaltano.DAL.Entities;
using Privenex.Zaltano.Forms;

namespace Privenex.Examples
{
    /// <summary>
    /// Part 007 (Privenex.Zaltano): against the Zaltano catalog (Parametros row 1,
    /// ConnectionStringZaltano) it opens the cover-sheet picker as 009 does (type part of an interno
    /// in the search box; Enter or double-click picks, Esc cancels), imports the header, bases,
    /// exchange rate, settlement, references and expenses of the picked cover sheet (ZA1001 when
    /// none is picked), lists TAX codes, budget concepts, package codes and the database version,
    /// reads one column as the report writer does, creates and copies a folder, and adds, searches
    /// and deletes a notice, printing what each call returns.
    /// </summary>
    public static class Part007
    {
        public static void Run()
        {
            caratula picked = new CRUDcaratula().selectcaratula();
            string interno = picked != null ? picked.interno : "ZA1001";
            Console.WriteLine("Picked: " + (picked != null ? picked.interno + " (" + picked.idsubreg + ", " + picked.cuitcliente + ")" : "none, using ZA1001"));

            Caratula c = CaratulaDA.getCaratula(interno);
            if (c != null)
                Console.WriteLine("Header: client " + c.CuitCliente + ", broker " + c.CuitDespachante + ", customs " + c.IdAduana
                    + ", origin/destination " + c.OrigenDestino + ", FOB " + c.Costos + " " + c.IdDivisasCostos + " at " + c.PaseDolarCostos
                    + ", freight " + c.Flete + ", insurance " + c.Seguro + ", sale condition " + c.CodigoCondicionVenta + ", reference " + c.IdentificadorExterno);
            Console.WriteLine("Taxable base " + CaratulaDA.getCaratulaBaseImponible(interno) + ", VAT base " + CaratulaDA.getCaratulaBaseIva(interno)
                + ", exchange rate " + CaratulaDA.getTipoDePase(interno));
            foreach (LiquidacionZaltano l in LiquidacionZaltanoDA.SelectByInterno(interno) ?? new List<LiquidacionZaltano>())
                Console.WriteLine("  settlement " + l.Idconcepto + " " + l.Concepto + " " + l.Valor + " " + l.PGC);
            foreach (ReferenciasZaltano r in ReferenciasZaltanoDA.SelectByInterno(interno) ?? new List<ReferenciasZaltano>())
                Console.WriteLine("  reference " + r.Referencia + " = " + r.Valor);
            foreach (ConceptosZaltano g in ConceptosZaltanoDA.SelectByInterno(interno) ?? new List<ConceptosZaltano>())
                Console.WriteLine("  expense " + g.Concepto + " $" + g.Valorpeso + " U$S" + g.Valordolar);

            foreach (TAX t in SqlFactoryDA.getTAXDA().selectAll())
                Console.WriteLine("  TAX " + t.CTAX + " " + t.LTAXABR + " " + t.CTAXTIPCTO + " " + t.CTAXPOG);
            foreach (conpresu p in SqlFactoryDA.getconpresuDA().selectAll())
                Console.WriteLine("  budget concept " + p.Concepto);
            foreach (codemb e in EmbDA.selectAllCodEmb())
                Console.WriteLine("  package code " + e.id + " " + e.descripcion);
            Console.WriteLine("Zaltano database version " + CaratulaDA.getVersionZaltanoDB());
            Console.WriteLine("Report column caratula.cuitcliente: " + ZaltanoCampos.getCampos("caratula", "cuitcliente", interno));

            string carpeta = "EJ" + DateTime.Now.ToString("HHmmss");
            Console.WriteLine("Create folder " + carpeta + ": " + CaratulaDA.CaratulaInsert(new Caratula { NumeroInterno = carpeta, CuitDespachante = "20-12345678-9", CuitCliente = "30-71000001-1" }));
            CaratulaDA.updateIdentificador_Externo(carpeta, "VREF-" + carpeta);
            Console.WriteLine("  its reference: " + CaratulaDA.getCaratula(carpeta).IdentificadorExterno);
            CaratulaDA.CopiarInterno(interno, carpeta + "C");
            Console.WriteLine("Copy of " + interno + " as " + carpeta + "C: " + LiquidacionZaltanoDA.SelectByInterno(carpeta + "C").Count + " settlement lines");

            AvisosHistoricosDA avisos = SqlFactoryDA.getAvisosHistoricosDA();
            AvisosHistoricos aviso = new AvisosHistoricos { Interno = interno, COD_aviso = "ALERTA", Descripcion_aviso = "Falta certificado de origen", Factura_nro = carpeta, FechaCreado = DateTime.Now, Estado = "PENDIENTE" };
            Console.WriteLine("Notice added: id " + avisos.insert(aviso));
            foreach (AvisosHistoricos a in avisos.selectSearch(new AvisosHistoricosSearch { Factura_nro = carpeta }))
                Console.WriteLine("  notice " + a.id + " " + a.Interno + " " + a.COD_aviso + " " + a.Estado);
            Console.WriteLine("Notices deleted: " + avisos.deleteHistoricosPorFactura(carpeta));
        }
    }
}
