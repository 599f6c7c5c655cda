using System;
using System.Collections.Generic;
using System.IO;
using Privenex.BO.Seguimiento;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento.Factory;

namespace Privenex.Examples
{
    /// <summary>
    /// Part 011 (Privenex.BO.Seguimiento): budget totals, the budget HTML from the template that
    /// ships with the budget screens (Presupuesto\TemplatePresupuesto_x.htm), a folder number, the
    /// destination classifiers, the agenda of due tasks, a report written as .xls, and the import of
    /// the pending ProcesoRet declarations (the job of program 001), printing what each call returns.
    /// </summary>
    public static class Part011
    {
        public static void Run()
        {
            // Budget totals.
            List<SeguimientoPresuConceptos> conceptos = new List<SeguimientoPresuConceptos>
            {
                new SeguimientoPresuConceptos { Conceptos = "Honorarios", ValorP = 100, ValorD = 10, ValorNetoP = 100, ValorNetoD = 10, Gravado = 1, IdTipoDeCambio = 1 },
                new SeguimientoPresuConceptos { Conceptos = "Gastos", ValorP = 50, ValorNetoP = 50, IdTipoDeCambio = 2 }
            };
            List<SeguimientoPresuLiquidacion> liquidacion = new List<SeguimientoPresuLiquidacion>
            {
                new SeguimientoPresuLiquidacion { Descripcion = "Derechos", Value = 20, TipoLiquidacion = "P" }
            };
            Console.WriteLine("Subtotal pesos " + PresupuestoBO.GetSubTotalPesos(conceptos)
                + ", dollars " + PresupuestoBO.GetSubTotalDolar(conceptos, liquidacion)
                + ", total at 350/360 " + PresupuestoBO.GetTotalPesos(conceptos, liquidacion, 350, 360));

            // Budget HTML from the generic template.
            SeguimientoPresupuesto presupuesto = new SeguimientoPresupuesto
            {
                Cliente = "Cliente de ejemplo", Despachante = "Despachante SRL", Carpeta = "I-0001", IdCondicionVenta = 1,
                IdDivisasCostos = "DOL", Costos = 1000, TipoDeCambio = 350, TipoDeCambio2 = 360, BaseImponible = 1000, CodigoEstablecimiento = 1
            };
            string html = MailPresupuestoAdapter.getHtmlMailFenrinex(presupuesto, conceptos, liquidacion, new List<SeguimientoPresuReferencias>(),
                Configuracion.getAppPath() + "\\Presupuesto\\TemplatePresupuesto_x.htm");
            Console.WriteLine("Budget HTML: " + html.Length + " characters, written to "
                + Path.Combine(Configuracion.getAppPath(), "Presupuesto", "TemplatePresupuesto_ou2t.htm"));

            // Folder number for the first branch and the import service.
            Servicios servicio = SqlFactoryDA.getServiciosDA().selectById(1);
            Operaciones operacion = SqlFactoryDA.getOperacionesDA().selectById(1);
            TalsaNia.Dao.Factory.getLogin("Admin", "Admin");
            Console.WriteLine("Folder number (client scheme " + ParametrosDA.Parametro.NroCliente + "): "
                + CarpetasBO.getNroCarpetaDetalle(1, servicio, operacion).NroCapeta);

            // Destination classifiers.
            foreach (string d in new string[] { "IC04", "IC06", "IDA4", "IT04", "EC01", "SIMI" })
                Console.WriteLine(d + ": IC04 " + UtilSeguimiento.isIC04(d) + ", IC06 " + UtilSeguimiento.isIC06(d) + ", IDA " + UtilSeguimiento.isIDA(d)
                    + ", temporal " + UtilSeguimiento.isTemporal(d) + ", expo " + UtilSeguimiento.isExpo(d) + ", SIMI " + UtilSeguimiento.isSIMI(d));

            // Agenda: due tasks of group 1.
            List<AgendaBO> vencidas = AgendaAdapter.SelectByVencidas(1);
            Console.WriteLine("Due tasks of group 1: " + (vencidas == null ? 0 : vencidas.Count));

            // Report: a report with no extra column, written as .xls for two folders.
            Reportes rep = new Reportes { Nombre = "Ejemplo", Descripcion = "Reporte de ejemplo", IdServicio = 1 };
            int idReporte = SqlFactoryDA.getReportesDA().insert(rep);
            GenerarReportes reporte = new GenerarReportes();
            Console.WriteLine("Report SQL: " + reporte.getSql(new FiltroReporte { IdReporte = idReporte, GrupoId = 1, OperacionId = -1 }));
            reporte.IdReporte = idReporte;
            reporte.FullPath = Path.Combine(Path.GetTempPath(), "reporte-ejemplo.xls");
            reporte.ListSeguimiento = new List<SeguimientoEstado1> { new SeguimientoEstado1 { Carpeta = "I-0001" }, new SeguimientoEstado1 { Carpeta = "I-0002" } };
            reporte.xls();
            Console.WriteLine("Report written: " + reporte.FullPath + " (" + new FileInfo(reporte.FullPath).Length + " bytes)");

            // Import of the pending ProcesoRet declarations.
            int antes = SeguimientoProcesoRet.CaratulaDA.getListaCaratulaOficializadas().Count;
            UtilSeguimiento.doImportarDatosConsultaOperaciones();
            Console.WriteLine("ProcesoRet declarations pending: " + antes + " before the import, "
                + SeguimientoProcesoRet.CaratulaDA.getListaCaratulaOficializadas().Count + " after");
        }
    }
}
