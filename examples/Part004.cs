using System;
using System.Collections.Generic;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;

namespace Privenex.Examples
{
    /// <summary>
    /// Part 004 (Privenex.DAO.Seguimiento): reads the parameters, takes a folder number, records a
    /// budget, creates the folder from it and lists the folder's budgets, printing what each call
    /// returns.
    /// </summary>
    public static class Part004
    {
        public static void Run()
        {
            // Parameters: row 1, cached by ParametrosDA.Parametro.
            Parametros p = ParametrosDA.Parametro;
            if (p == null)
            {
                Console.WriteLine("Parametros row 1 not found");
                return;
            }
            Console.WriteLine("Parametros: NroCliente " + p.NroCliente + ", SMTP " + p.SmtpServer + ":" + p.SmtpPuerto
                + ", locks " + (p.UsarBloqueosEnable == 1 ? "on" : "off"));
            Console.WriteLine("  Contable:   " + p.ConnectionStringContable);
            Console.WriteLine("  Zaltano:    " + p.ConnectionStringZaltano);
            Console.WriteLine("  ProcesoRet: " + p.ConnectionStringProcesoRet);

            // Folder numbers of establishment 1, service 1 (the counter goes up on each call).
            string nro = CarpetaDA.getNroCarpetaDravaRio(1, 1);
            Console.WriteLine("Folder number (5 digits): " + nro);
            Console.WriteLine("Folder number of the month: " + CarpetaDA.getNroCarpetaXMes(1, 1, new Servicios { ID = 1 }));

            // A budget for group 1, then the folder created from it.
            SeguimientoPresupuesto presupuesto = new SeguimientoPresupuesto();
            presupuesto.Cliente = "Ejemplo Importaciones SA";
            presupuesto.Despachante = "Despachante de Ejemplo";
            presupuesto.Mercaderia = "Repuestos";
            presupuesto.Estado = 1;
            presupuesto.GrupoId = 1;
            presupuesto.UsuarioIdCreacion = 1;
            presupuesto.TipoDeCambio = 1;
            presupuesto.FechaCreacion = DateTime.Now;
            presupuesto.FechaModificado = DateTime.Now;
            int idPresupuesto = SeguimientoPresupuestoDA.SeguimientoPresupuestoInsert(presupuesto);
            Console.WriteLine("Budget inserted: Id " + idPresupuesto);

            int idSeguimiento = SeguimientoDA.CreateCarpeta("E-" + nro, idPresupuesto, 1, 1, null, null);
            Console.WriteLine("Folder E-" + nro + " created: Id " + idSeguimiento);
            if (idSeguimiento <= 0)
                return;

            // The budget now belongs to the folder; list the folder's budgets.
            presupuesto.Id = idPresupuesto;
            presupuesto.IdSeguimiento = idSeguimiento;
            presupuesto.Carpeta = "E-" + nro;
            Console.WriteLine("Budget linked to the folder: " + SeguimientoPresupuestoDA.SeguimientoPresupuestoUpDate(presupuesto) + " row(s)");
            List<SeguimientoPresupuesto> presupuestos = SeguimientoPresupuestoDA.SelectBy(1, 1m, idSeguimiento);
            Console.WriteLine("Budgets of folder " + idSeguimiento + ": " + (presupuestos == null ? "error" : presupuestos.Count.ToString()));
            if (presupuestos != null)
                foreach (SeguimientoPresupuesto b in presupuestos)
                    Console.WriteLine("  " + b.Id + " " + b.Carpeta + " - " + b.Cliente + " (" + b.Mercaderia + ")");
        }
    }
}
