/*
 * Integration tests for the tracking data-access classes. They cover the parameters row,
 * folder-number counters, working-day arithmetic, report configuration, budget mail copies, agenda
 * tasks and colours, folder locks, backup, and the generated CRUD of the master tables. Every test
 * calls Db.Ready first and keys its rows on random or GUID-based values from NewEstablecimiento
 * and Unique, so counters start at 1 and tests do not meet each other's data.
 * ParametrosDA.Parametro is a cached object, so a test that changes it saves the row, calls
 * ReloadParamentros, and restores both in a finally block for the tests that follow. Calls that
 * may raise a message box run inside DialogCloser, whose Closed list records the captions it
 * closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
using Xunit;

namespace Privenex.Tests
{
    /// <summary>
    /// Part 004, files A to R directly in src/: parameters, folder numbering, working days, report
    /// configuration, mail copies of budgets, agenda data, folder locks, backup and the generated
    /// CRUD of the master tables, through the DA classes against the stand-in.
    /// </summary>
    public class Seguimiento004ATests
    {
        /// <summary>
        /// A single Random is shared by the class; System.Random is not thread-safe, hence the lock
        /// in NewEstablecimiento.
        /// </summary>
        private static readonly Random Rnd = new Random();

        // A fresh establishment code per test, so the counters start at 1.
        private static int NewEstablecimiento() { lock (Rnd) return Rnd.Next(100000, 900000000); }

        /// <summary>
        /// The prefix followed by the first 8 hex digits of a new GUID. Callers needing a shorter
        /// code cut it further, as the six-character origin code does.
        /// </summary>
        private static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8); }

        // ---- jobs ----

        [Fact]
        public void Parametros_row1_loads_reloads_and_saves()
        {
            Db.Ready();
            // The cached row 1, whose connection strings name each catalog and carry the server
            // address and port of the test database.
            Parametros p = ParametrosDA.Parametro;
            Assert.NotNull(p);
            Assert.Equal(1, p.Id);
            Assert.Contains("Initial Catalog=Contable", p.ConnectionStringContable);
            Assert.Contains("Initial Catalog=Zaltano", p.ConnectionStringZaltano);
            Assert.Contains("Initial Catalog=ProcesoRet", p.ConnectionStringProcesoRet);
            Assert.Contains("127.0.0.1," + Db.Port, p.ConnectionStringContable);

            // The old label is kept so the finally block can put the shared row back, whatever the
            // asserts do.
            string before = p.LabelCrearDefinitiva;
            string label = Unique("Definitiva ");
            p.LabelCrearDefinitiva = label;
            try
            {
                Assert.Equal(1, ParametrosDA.ParametrosUpDate(p));
                // The new label is checked three ways: by id, by column name through
                // getCampoString, and through the cached object after a reload.
                Assert.Equal(label, ParametrosDA.ParametrosSelectById(1).LabelCrearDefinitiva);
                Assert.Equal(label, ParametrosDA.getCampoString("LabelCrearDefinitiva"));
                // ReloadParamentros replaces the cached object instead of refreshing it in place,
                // which NotSame proves; a reference taken earlier keeps the old values.
                ParametrosDA.ReloadParamentros();
                Assert.NotSame(p, ParametrosDA.Parametro);
                Assert.Equal(label, ParametrosDA.Parametro.LabelCrearDefinitiva);
            }
            finally
            {
                // Writing the old label back and reloading keeps the table and the cache in step
                // for later tests.
                p.LabelCrearDefinitiva = before;
                ParametrosDA.ParametrosUpDate(p);
                ParametrosDA.ReloadParamentros();
            }
            // The typed helpers read the same columns as the cached object's properties.
            Assert.Equal(p.IsDebug, ParametrosDA.getIsDebug());
            Assert.Equal(p.ClickOnceEnable, ParametrosDA.getClickOnceEnable());
            Assert.Equal(p.TimerTareasSegundos, ParametrosDA.getCampoInt32("TimerTareasSegundos"));
            // The parameters table holds exactly one row.
            Assert.Single(ParametrosDA.SelectAll());
        }

        [Fact]
        public void Folder_numbers_count_per_establishment_and_service_in_each_scheme()
        {
            Db.Ready();
            // A random establishment has no counter rows yet, so each scheme's counter begins at
            // 1.
            int est = NewEstablecimiento();
            // Service 1's counter is shared by these five calls and by the last one below, so it
            // runs 1 to 5 and later 6. Only the format differs: nine zero-padded digits, five
            // digits, no padding, a two-digit year (current year minus 2000) plus five digits, and
            // a two-digit year, a slash and four digits.
            Assert.Equal("000000001", CarpetaDA.getNroCarpetaUnico(est, 1));
            Assert.Equal("00002", CarpetaDA.getNroCarpetaDravaRio(est, 1));
            Assert.Equal("3", CarpetaDA.getNroCarpetaSinCeros(est, null));
            Assert.Equal((DateTime.Now.Year - 2000) + "00004", CarpetaDA.getNroCarpetaICON(est, 1));
            Assert.Equal((DateTime.Now.Year - 2000) + "/0005", CarpetaDA.getNroCarpetaCls(est, new Servicios { ID = 1 }));
            // another service has its own counter
            Assert.Equal("001", CarpetaDA.getNroCarpetaSimiTorveNor(est, new Servicios { ID = 1 }));
            // Service 2's counter already gave its first number to the previous call, which the
            // test expects to count on service 2 although it is passed service 1. With service 2
            // this scheme writes the four-digit year.
            Assert.Equal(DateTime.Today.Year + "/0002", CarpetaDA.getNroCarpetaCls(est, new Servicios { ID = 2 }));
            // 011's case 5230 (getNroCarpetaCustomBrokers): service prefix and four digits
            Assert.Equal("AB0001", CarpetaDA.getNroCarpetaCustomBrokers(1, est, new Servicios { ID = 3, PrefijoCodigo = "AB" }));
            // Back on service 1's counter, which has reached 6; this scheme writes it without
            // padding.
            Assert.Equal("6", CarpetaDA.getNroCarpetaValneTix(est));
        }

        [Fact]
        public void A_RALVITIX_folder_number_of_branch_3_is_C_and_the_last_seven_digits_of_the_counter()
        {
            Db.Ready();
            using (DialogCloser closer = new DialogCloser())
            {
                // Branch 3 numbers do not depend on an establishment, so the first value depends
                // on earlier runs. The test checks the format, that the next call adds exactly 1
                // (C0000041 would be followed by C0000042), and that no message box came up.
                string first = CarpetaDA.getNroCarpetaRALVITIX(3);
                Assert.Matches("^C[0-9]{7}$", first);
                Assert.Equal("C" + (int.Parse(first.Substring(1)) + 1).ToString("0000000"), CarpetaDA.getNroCarpetaRALVITIX(3));
                Assert.Empty(closer.Closed);
            }
        }

        [Fact]
        public void Monthly_folder_numbers_and_the_counter_of_a_handed_out_number()
        {
            Db.Ready();
            int est = NewEstablecimiento();
            // Two digits of the year followed by two of the month, four characters that lead every
            // monthly number.
            string yymm = (DateTime.Now.Year - 2000).ToString() + DateTime.Now.Month.ToString("00");
            // The monthly counter is kept per month, establishment and service, so two calls give
            // the sequence numbers 0001 and 0002 after yymm.
            Assert.Equal(yymm + "0001", CarpetaDA.getNroCarpetaXMes(1, est, new Servicios { ID = 1 }));
            Assert.Equal(yymm + "0002", CarpetaDA.getNroCarpetaXMes(1, est, new Servicios { ID = 1 }));
            // the same monthly counter of the establishment and service: the third number of the month
            Assert.Equal("DESPACHO-" + est + "-3-" + DateTime.Now.Year + "-" + DateTime.Now.Month,
                CarpetaDA.getNroCarpetaTodo(1, est, new Servicios { ID = 1 }));
            // getNroCarpetaXMesTorveNor (011 cases 975/758) always counts on establishment 1 or 2:
            // year, month, service prefix and a three-digit counter; service 2 gives the counter only
            Assert.Matches("^" + yymm + "X[0-9]{3}$", CarpetaDA.getNroCarpetaXMesTorveNor(1, est, new Servicios { ID = 1, PrefijoCodigo = "X" }));
            // This scheme does not count on the random establishment, so its value depends on
            // earlier runs and only the shape is asserted.
            Assert.Matches("^[0-9]{3}$", CarpetaDA.getNroCarpetaXMesTorveNor(1, est, new Servicios { ID = 2 }));

            // A random year from 2100 to 2899 (Next(100, 900) gives 100 to 899) leaves no earlier
            // counter row for this key.
            int anio = 2000 + Rnd.Next(100, 900);
            // Each call hands out the next folder number for the key built from its arguments and
            // returns the detail row. IdCarpeta runs 1 then 2, and each detail row gets its own
            // Id.
            NroCarpetaDetalle d1 = CarpetaDA.getNroInternoXMesXAnioXEmpresaXServicio(1, anio, 1, est, 1);
            NroCarpetaDetalle d2 = CarpetaDA.getNroInternoXMesXAnioXEmpresaXServicio(1, anio, 1, est, 1);
            Assert.True(d1.Usar);
            Assert.Equal(new[] { 1, 2 }, new[] { d1.IdCarpeta, d2.IdCarpeta });
            Assert.Equal(anio, d2.Anio);
            // Every detail row has its own sub-counter: d1's gives 1 then 2, while d2's starts
            // again at 1.
            Assert.Equal(1, CarpetaDA.getProximoInternoXMesXAnioXEmpresaXServicioContador(d1.Id));
            Assert.Equal(2, CarpetaDA.getProximoInternoXMesXAnioXEmpresaXServicioContador(d1.Id));
            Assert.Equal(1, CarpetaDA.getProximoInternoXMesXAnioXEmpresaXServicioContador(d2.Id));
            // getNroCarpetaNeo numbers by the row Id: two digits of the year and six of the Id
            string neo = CarpetaDA.getNroCarpetaNeo(1, anio, 1, est, 1);
            // For a year such as 2345 the number begins with "45". The other six characters are
            // the row Id, which the test expects above d2.Id, the row made just before.
            Assert.Equal(anio.ToString().Substring(2, 2), neo.Substring(0, 2));
            Assert.Equal(8, neo.Length);
            Assert.True(int.Parse(neo.Substring(2)) > d2.Id);
        }

        [Fact]
        public void Sub_counters_of_a_folder_number_are_taken_and_peeked()
        {
            Db.Ready();
            int est = NewEstablecimiento();
            string carpeta = Unique("C");
            // getProximoContadorByCarpeta only peeks at the next value and
            // getContadorCarpetaInterno takes it. So the peek shows 1, the takes give 1 and 2, and
            // the next peek shows 3. A different last argument keeps a separate counter, starting
            // at 1.
            Assert.Equal(1, CarpetaDA.getProximoContadorByCarpeta(carpeta, est, 1));
            Assert.Equal(1, CarpetaDA.getContadorCarpetaInterno(carpeta, est, 1));
            Assert.Equal(2, CarpetaDA.getContadorCarpetaInterno(carpeta, est, 1));
            Assert.Equal(3, CarpetaDA.getProximoContadorByCarpeta(carpeta, est, 1));
            Assert.Equal(1, CarpetaDA.getContadorCarpetaInterno(carpeta, est, 2));
        }

        [Fact]
        public void Working_days_skip_weekends_and_holidays()
        {
            Db.Ready();
            // 2031-07-04 is a Friday; Monday 2031-07-07 and Tuesday 2031-07-08 follow.
            DateTime viernes = new DateTime(2031, 7, 4), lunes = new DateTime(2031, 7, 7);
            // The start day is not counted, so from Friday to the following Monday there is 1
            // working day.
            Assert.Equal(1, FuncionesUtiles.getDiasHabiles(viernes, lunes));
            Assert.Equal(lunes, FuncionesUtiles.getFechaMasDiasHabiles(viernes, 1));
            Assert.Equal(viernes, FuncionesUtiles.getFechaMenosDiasHabiles(lunes, 1));

            // A holiday on that Monday leaves the same span with no working day, and adding one
            // working day to Friday lands on Tuesday.
            int id = FeriadosDA.FeriadosInsert(new Feriados { Anio = 2031, Mes = 7, Dia = 7 });
            try
            {
                Assert.True(id > 0);
                Assert.Equal(0, FuncionesUtiles.getDiasHabiles(viernes, lunes));
                Assert.Equal(new DateTime(2031, 7, 8), FuncionesUtiles.getFechaMasDiasHabiles(viernes, 1));
                Assert.Contains(FeriadosDA.SelectByAnio(2031), f => f.ID == id && f.Mes == 7 && f.Dia == 7);
            }
            finally
            {
                // The holiday is deleted in finally because the next working-day test uses the
                // same week and would be shifted by it.
                FeriadosDA.FeriadosDeleteById(id);
            }
            Assert.False(FeriadosDA.ExistById(id));
        }

        [Fact]
        public void Report_tables_and_columns_are_registered_from_the_system_catalog()
        {
            Db.Ready();
            // system 1 (seed) reads the PrivenexSeguimiento catalog
            Assert.Equal("PrivenexSeguimiento", ReportesTablasDA.SelectNombreDBSistema(1));
            // The catalog's tables that are not yet registered as report tables for system 1; a
            // later test shows registration removes a table from this list.
            List<string> libres = ReportesTablasDA.SelectTablasDisponiblesSistema(1);
            Assert.Contains("Conceptos", libres);

            // A random number used as a report id with no columns yet.
            int idReporte = NewEstablecimiento();
            ReporteColumnas col = new ReporteColumnas { IdReporte = idReporte, IdColumna = 3, IdTipoColumna = 1, Orden = 1 };
            int idCol = ReporteColumnasDA.ReporteColumnasInsert(col);
            Assert.True(idCol > 0);
            ReporteColumnasDA.ReporteColumnasInsert(new ReporteColumnas { IdReporte = idReporte, IdColumna = 4, IdTipoColumna = 1, Orden = 2 });
            Assert.Equal(new[] { 3, 4 }, ReporteColumnasDA.SelectByIdReporte(idReporte).Select(c => c.IdColumna).OrderBy(i => i));
            // Deleting by report id removes every column of that report at once.
            ReporteColumnasDA.ReporteColumnasDeleteByIdReporte(idReporte);
            Assert.False(ReporteColumnasDA.ExistByIdReporte(idReporte));

            // The columns of a table not yet registered for the system: both are offered until
            // Referencia is registered, and then only Id remains.
            Assert.Equal(new[] { "Id", "Referencia" }, ReporteSistemasColumnaDA.SelectCamposDisponiblesTabla(1, "Referencias").OrderBy(c => c));
            int idCampo = ReporteSistemasColumnaDA.ReporteSistemasColumnaInsert(new ReporteSistemasColumna
            { IdSistema = 1, BaseDatos = "PrivenexSeguimiento", NombreTabla = "Referencias", NombreCampo = "Referencia", Nombre = "Referencia", IdTipoColumna = 1, IdTabla = 1, Visible = 1 });
            // The registration is undone in finally so both columns are offered again on the next
            // run.
            try
            {
                Assert.Equal("Referencia", ReporteSistemasColumnaDA.ReporteSistemasColumnaSelectById(idCampo).NombreCampo);
                Assert.Equal(new[] { "Id" }, ReporteSistemasColumnaDA.SelectCamposDisponiblesTabla(1, "Referencias"));
            }
            finally
            {
                ReporteSistemasColumnaDA.ReporteSistemasColumnaDeleteById(idCampo);
            }
        }

        [Fact]
        public void A_budget_sent_by_mail_is_copied_with_its_lines()
        {
            Db.Ready();
            string cliente = Unique("Cliente ");
            int idPresupuesto = SeguimientoPresupuestoDA.SeguimientoPresupuestoInsert(new SeguimientoPresupuesto
            {
                Cliente = cliente, Despachante = "Despachante", Mercaderia = "Repuestos", FechaCreacion = DateTime.Now,
                FechaModificado = DateTime.Now, FechaArribo = DateTime.Today, UsuarioIdCreacion = 1, GrupoId = 1, TipoDeCambio = 1
            });
            Assert.True(idPresupuesto > 0);
            SeguimientoPresuConceptosDA.SeguimientoPresuConceptosInsert(new SeguimientoPresuConceptos
            { IdPresupuesto = idPresupuesto, Conceptos = "Honorarios", ValorP = 100, Gravado = 1, Iva = 21 });

            // The arguments are the budget id, the HTML sent and three integers, and the call
            // returns the new mail id. The mail copies the client from the budget and its concept
            // lines into lines of its own. The budget has no references, so none are copied.
            int idMail = MailPresupuestoDA.MailPresupuestoInsert(idPresupuesto, "<html>presupuesto</html>", 1, 1, 1);
            Assert.True(idMail > 0);
            MailPresupuesto mail = MailPresupuestoDA.MailPresupuestoSelectById(idMail);
            Assert.Equal(cliente, mail.Cliente);
            Assert.Equal(idPresupuesto, mail.IdPresupuesto);
            Assert.Equal("<html>presupuesto</html>", mail.HtmlSend);
            Assert.Equal(1, mail.Enviado);
            // The copied lines are keyed by the mail id and keep the concept name and value of the
            // budget line.
            MailPresupuestoConceptos copia = Assert.Single(MailPresupuestoConceptosDA.SelectByIdPresupuestoMail(idMail));
            Assert.Equal("Honorarios", copia.Conceptos);
            Assert.Equal(100m, copia.ValorP);
            Assert.Empty(MailPresupuestoReferenciaDA.SelectByIdPresupuestoMail(idMail));
            Assert.Contains(MailPresupuestoDA.SelectByIdPresupuesto(idPresupuesto), m => m.ID == idMail);
        }

        [Fact]
        public void Agenda_colours_and_views_are_kept()
        {
            Db.Ready();
            // Colours are keyed by the day range (DiasINI, DiasFin); a random start keeps that key
            // unused.
            int ini = NewEstablecimiento(), fin = ini + 5;
            // Insert returns 0 on success, while the update below returns 1, the affected row
            // count.
            Assert.Equal(0, AgendaColorDA.AgendaColorInsert(new AgendaColor { DiasINI = ini, DiasFin = fin, Red = 255, Green = 0, Blue = 0, Finalizado = 0 }));
            AgendaColor c = AgendaColorDA.AgendaColorSelectById(ini, fin);
            Assert.Equal(255, c.Red);
            c.Green = 128;
            Assert.Equal(1, AgendaColorDA.AgendaColorUpDate(c));
            Assert.Equal(128, AgendaColorDA.AgendaColorSelectById(ini, fin).Green);
            Assert.Contains(AgendaColorDA.SelectAll(), a => a.DiasINI == ini);
            AgendaColorDA.AgendaColorDeleteById(ini, fin);
            Assert.DoesNotContain(AgendaColorDA.SelectAll(), a => a.DiasINI == ini);

            int idVista = NewEstablecimiento();
            // Views take their Id from the caller, so a random value avoids a clash.
            AgendaVistasDA.AgendaVistasInsert(new AgendaVistas { Id = idVista, Vista = "Semana", DatePart = "ww", Periodo = 1 });
            Assert.Equal("Semana", AgendaVistasDA.AgendaVistasSelectById(idVista).Vista);
            Assert.Single(AgendaVistasDA.SelectBy(idVista, null, null, 1));
        }

        [Fact]
        public void Agenda_of_a_folder_lists_its_tasks_and_the_overdue_ones()
        {
            Db.Ready();
            string carpeta = Unique("AG");
            // Creates a tracking folder for the text and returns its id. The task below hangs from
            // that id, and the agenda reads the folder text back through it.
            int idSeguimiento = SeguimientoDA.CreateCarpeta(carpeta, 0, 1, 1, null, null);
            Assert.True(idSeguimiento > 0);
            // The task ended yesterday and is not finished, which makes it overdue for
            // SelectVencidas. Setting Finalizado later takes it off that list.
            SeguimientoTareas tarea = new SeguimientoTareas
            {
                IdSeguimiento = idSeguimiento, IdEstado = 1, IDTipoTarea = 1, Nombre = "Presentar despacho", Descripcion = "Aduana",
                FechaCreacion = DateTime.Now, FechaInicio = DateTime.Today.AddDays(-3), FechaFin = DateTime.Today.AddDays(-1),
                FechaPospuesto = DateTime.Today
            };
            int id = AgendaDA_OLD.AgendaInsert(tarea);
            Assert.True(id > 0);
            SeguimientoTareas leida = Assert.Single(AgendaDA_OLD.SelectByIdSeguimiento(idSeguimiento));
            Assert.Equal(carpeta, leida.Carpeta);
            Assert.Equal("Presentar despacho", leida.Nombre);
            Assert.Contains(AgendaDA_OLD.SelectVencidas(), t => t.Id == id && t.Carpeta == carpeta);
            // The test passes -1 for the numeric filters and still finds the task by folder, date
            // and the text "despacho" from its name.
            Assert.Contains(AgendaDA_OLD.SelectBySearch(-1, -1, -1, carpeta, DateTime.Today, null, 0, "despacho", -1), t => t.Id == id);

            tarea.Id = id;
            tarea.Finalizado = 1;
            AgendaDA_OLD.AgendaUpDate(tarea);
            Assert.Equal(1, AgendaDA_OLD.AgendaSelectById(id, 1).Finalizado);
            Assert.DoesNotContain(AgendaDA_OLD.SelectVencidas(), t => t.Id == id);
            // Delete and select both take 1 alongside the id; after the delete the select returns
            // null.
            AgendaDA_OLD.AgendaDeleteById(id, 1);
            Assert.Null(AgendaDA_OLD.AgendaSelectById(id, 1));
        }

        [Fact]
        public void Folder_locks_hold_one_user_while_locking_is_on()
        {
            Db.Ready();
            // A random number as folder id, so no lock left by another run applies.
            int carpeta = NewEstablecimiento();
            Parametros p = ParametrosDA.Parametro;
            // off (seed): nothing is stored, Block says 1 and nothing is locked
            Assert.Equal(1, GestorOperaciones.Block(carpeta, 1, 1));
            Assert.False(GestorOperaciones.isBlock(carpeta, 1));
            // Locking is switched on through the shared parameters row. The row is saved and the
            // cache reloaded before GestorOperaciones reads the setting.
            p.UsarBloqueosEnable = 1;
            ParametrosDA.ParametrosUpDate(p);
            ParametrosDA.ReloadParamentros();
            try
            {
                // With locking on, Block gives 0 to the first user and -1 to another user on the
                // same folder. Only the holder can unBlock (0); after that, the other user can
                // take the folder.
                Assert.Equal(0, GestorOperaciones.Block(carpeta, 1, 1));
                Assert.True(GestorOperaciones.isBlock(carpeta, 1));
                Assert.False(GestorOperaciones.isBlock(carpeta, 2));
                Assert.Equal(-1, GestorOperaciones.Block(carpeta, 2, 1));
                Assert.Equal(-1, GestorOperaciones.unBlock(carpeta, 2, 1));
                Assert.Equal(0, GestorOperaciones.unBlock(carpeta, 1, 1));
                Assert.False(GestorOperaciones.isBlock(carpeta, 1));
                Assert.Equal(0, GestorOperaciones.Block(carpeta, 2, 1));
                GestorOperaciones.unBlock(carpeta, 2, 1);
            }
            finally
            {
                // Switched off again in finally because every later lock call reads this setting.
                p.UsarBloqueosEnable = 0;
                ParametrosDA.ParametrosUpDate(p);
                ParametrosDA.ReloadParamentros();
            }
        }

        [Fact]
        public void Backup_ends_in_the_error_path_on_the_stand_in()
        {
            Db.Ready();
            using (DialogCloser closer = new DialogCloser())
            {
                // doBackup reports the failure as false and shows its error message. DoEvents
                // pumps pending window messages before the closed captions are checked.
                Assert.False(BackupDA.doBackup());
                System.Windows.Forms.Application.DoEvents();
                // the stand-in refuses BACKUP DATABASE; the code shows its message under this caption
                Assert.Contains(closer.Closed, t => t.StartsWith("BackupDA->doBackup"));
            }
        }

        // ---- generated CRUD of the master tables (one per family) ----

        [Fact]
        public void Conceptos_crud_with_generated_id()
        {
            Db.Ready();
            string nombre = Unique("Concepto ");
            // ConceptosInsert returns the generated identity, which the reads below use.
            int id = ConceptosDA.ConceptosInsert(new Conceptos { Concepto = nombre, Gravado = 1, Iva = 21m, IdTipoDeCambio = 1 });
            Assert.True(id > 0);
            Conceptos c = ConceptosDA.ConceptosSelectById(id);
            Assert.Equal(nombre, c.Concepto);
            Assert.Equal(21m, c.Iva);
            c.Iva = 10.5m;
            Assert.Equal(1, ConceptosDA.ConceptosUpDate(c));
            // The name is unique to this run, so the first match by name is this row with its
            // updated rate.
            Assert.Equal(10.5m, ConceptosDA.SelectFirstByConcepto(nombre).Iva);
            Assert.True(ConceptosDA.ExistByConcepto(nombre));
            Assert.Contains(ConceptosDA.SelectAll(), x => x.Id == id);
            ConceptosDA.ConceptosDeleteById(id);
            Assert.False(ConceptosDA.ExistById(id));
        }

        [Fact]
        public void OrigenDestino_crud_with_a_code_key_and_search()
        {
            Db.Ready();
            // Six upper-case characters: "O" and five hex digits, since Substring(0, 6) cuts the
            // GUID part to five.
            string codigo = Unique("O").Substring(0, 6).ToUpper();
            string desc = Unique("Puerto ");
            OrigenDestinoDA.OrigenDestinoInsert(new OrigenDestino { ID = codigo, Descripcion = desc });
            Assert.Equal(desc, OrigenDestinoDA.OrigenDestinoSelectById(codigo).Descripcion);
            Assert.Single(OrigenDestinoDA.SelectBy(codigo, null));
            // Substring(7) drops "Puerto " and keeps the eight random characters, so SearchBy
            // matches on part of the description.
            Assert.Contains(OrigenDestinoDA.SearchBy(null, desc.Substring(7)), o => o.ID == codigo);
            OrigenDestinoDA.OrigenDestinoUpDate(new OrigenDestino { ID = codigo, Descripcion = desc + " Sur" });
            Assert.Equal(desc + " Sur", OrigenDestinoDA.OrigenDestinoSelectById(codigo).Descripcion);
            OrigenDestinoDA.OrigenDestinoDeleteById(codigo);
            Assert.Empty(OrigenDestinoDA.SelectBy(codigo, null));
        }

        [Fact]
        public void ListaNuevasCarpetas_offers_the_free_numbers()
        {
            Db.Ready();
            int libre = NewEstablecimiento(), usada = libre + 1;
            // Ids are given by the caller. Estado 0 marks a free number and 1 a used one, and
            // SelectDisponible returns only the free ones.
            ListaNuevasCarpetasDA.ListaNuevasCarpetasInsert(new ListaNuevasCarpetas { Id = libre, NroCarpeta = "N" + libre, Cuit = "20111111112", FechaCreacion = DateTime.Today, Estado = 0 });
            ListaNuevasCarpetasDA.ListaNuevasCarpetasInsert(new ListaNuevasCarpetas { Id = usada, NroCarpeta = "N" + usada, Cuit = "20111111112", FechaCreacion = DateTime.Today, Estado = 1 });
            List<ListaNuevasCarpetas> disponibles = ListaNuevasCarpetasDA.SelectDisponible();
            Assert.Contains(disponibles, l => l.Id == libre && l.NroCarpeta == "N" + libre);
            Assert.DoesNotContain(disponibles, l => l.Id == usada);
            Assert.Equal(1, ListaNuevasCarpetasDA.ListaNuevasCarpetasSelectById(usada).Estado);
        }

        [Fact]
        public void Imagenes_keep_their_bytes_and_write_them_to_a_document_file()
        {
            Db.Ready();
            // The bytes include 0 and 255, and they must come back unchanged from the table and
            // from the file.
            byte[] bytes = { 0x89, 0x50, 0x4E, 0x47, 0, 1, 2, 255 };
            string tag = Unique("logo");
            int id = ImagenesDA.ImagenesInsert(new Imagenes { Tag = tag, Nombre = "logo.png", Descripcion = "Logo", Imagen = bytes });
            Assert.True(id > 0);
            Imagenes img = ImagenesDA.SelectByTag(tag);
            Assert.Equal(bytes, img.Imagen);
            string file = Path.Combine(Path.GetTempPath(), tag + ".png");
            // ByteArrayToFile writes the bytes to the path and returns true; the file is then read
            // back byte for byte.
            Assert.True(ImagenesDA.ByteArrayToFile(file, img.Imagen));
            Assert.Equal(bytes, File.ReadAllBytes(file));
            // the document check that 006 frmCopiarDocumento uses
            using (var md5 = System.Security.Cryptography.MD5.Create())
                Assert.Equal(BitConverter.ToString(md5.ComputeHash(bytes)).Replace("-", "").ToLower(), MD5Generator.getMD5(file));
            File.Delete(file);
            ImagenesDA.ImagenesDeleteById(id);
            Assert.False(ImagenesDA.ExistById(id));
        }

        [Fact]
        public void CodigosExternos_crud_with_a_two_column_key()
        {
            Db.Ready();
            string id = Unique("E");
            // The key is ID plus IDTablaExterna, so one ID holds one code per external table, and
            // deleting one pair leaves the other.
            CodigosExternosDA.CodigosExternosInsert(new CodigosExternos { ID = id, IDTablaExterna = 7, IDExterno = "X-1" });
            CodigosExternosDA.CodigosExternosInsert(new CodigosExternos { ID = id, IDTablaExterna = 8, IDExterno = "Y-1" });
            Assert.Equal("Y-1", CodigosExternosDA.CodigosExternosSelectById(id, 8).IDExterno);
            Assert.Equal("X-1", Assert.Single(CodigosExternosDA.SelectBy(id, 7, null)).IDExterno);
            Assert.Equal(2, CodigosExternosDA.SelectAll().Count(c => c.ID == id));
            CodigosExternosDA.CodigosExternosDeleteById(id, 7);
            Assert.False(CodigosExternosDA.ExistById(id, 7));
            Assert.True(CodigosExternosDA.ExistById(id, 8));
        }

        // ---- rules the jobs rest on ----

        [Fact]
        public void Registered_report_tables_are_no_longer_offered_for_their_system()
        {
            Db.Ready();
            // Registering a table takes it off the available list, and deleting the registration
            // brings it back.
            Assert.Contains("Referencias", ReportesTablasDA.SelectTablasDisponiblesSistema(1));
            ReportesTablasDA.ReportesTablasInsert(new ReportesTablas { IdSistemas = 1, Tabla = "Referencias", NombreDescripcion = "Referencias" });
            // Single holds because the system and table pair is registered only once here.
            ReportesTablas t = ReportesTablasDA.SelectBy(1, "Referencias").Single();
            try
            {
                Assert.DoesNotContain("Referencias", ReportesTablasDA.SelectTablasDisponiblesSistema(1));
            }
            finally
            {
                ReportesTablasDA.ReportesTablasDeleteById(t.Id);
            }
            Assert.Contains("Referencias", ReportesTablasDA.SelectTablasDisponiblesSistema(1));
        }

        [Fact]
        public void Working_day_count_leaves_out_the_first_day_and_weekends()
        {
            Db.Ready();
            DateTime sabado = new DateTime(2031, 7, 5), domingo = new DateTime(2031, 7, 6), lunes = new DateTime(2031, 7, 7);
            // The start day is not counted. From a Saturday or a Sunday to Monday gives 0, Monday
            // to Friday gives 4, and Monday to the next Monday gives 5, with the weekend between
            // left out.
            Assert.Equal(0, FuncionesUtiles.getDiasHabiles(sabado, lunes));
            Assert.Equal(0, FuncionesUtiles.getDiasHabiles(domingo, lunes));
            Assert.Equal(4, FuncionesUtiles.getDiasHabiles(lunes, lunes.AddDays(4)));
            Assert.Equal(5, FuncionesUtiles.getDiasHabiles(lunes, lunes.AddDays(7)));
            // Friday 2031-07-04 plus 3 working days is Wednesday; Monday less 3 is the Wednesday before
            Assert.Equal(new DateTime(2031, 7, 9), FuncionesUtiles.getFechaMasDiasHabiles(new DateTime(2031, 7, 4), 3));
            Assert.Equal(new DateTime(2031, 7, 2), FuncionesUtiles.getFechaMenosDiasHabiles(lunes, 3));
        }

        [Fact]
        public void Numbering_failures_come_back_as_minus_one_or_the_empty_string()
        {
            Db.Ready();
            // These failures come back as values instead of exceptions; DialogCloser closes any
            // message box that appears on the way.
            using (DialogCloser closer = new DialogCloser())
            {
                // the sub-counter of a row that does not exist: -1
                Assert.Equal(-1, CarpetaDA.getProximoInternoXMesXAnioXEmpresaXServicioContador(-5));
                // no counter row for the scheme: getNroCarpetaNeo with a service outside 1 to 3 gives ""
                Assert.Equal("", CarpetaDA.getNroCarpetaNeo(1, 2031, 1, NewEstablecimiento(), 9));
            }
        }
    }
}
