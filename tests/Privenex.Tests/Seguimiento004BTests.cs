/*
 * Exercises the folder-tracking data-access classes against a live database. The areas covered are
 * folders built from budgets and task templates, stage tabs and history, budgets with their lines,
 * tasks and agenda searches, templates, per-computer settings and grid layouts, documents,
 * containers and small master tables. Most tests call Db.Ready first and then run inside
 * NoDialogs, so any dialog raised by a DA call fails the test. Names built by U keep each run's
 * rows apart, so lookups by name see only this test's data. NewBudget, NewTemplateTask and
 * NewFolderRow build the usual fixtures, and Query reads a column directly when no DA method
 * returns it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento.Factory;
using Xunit;

namespace Privenex.Tests
{
    /// <summary>
    /// Part 004, root files S-Z: folders (SeguimientoDA, SeguimientoEstado1..12 and history), budgets
    /// with their lines, tasks, task templates and per-PC settings, through the DA classes as 009 and
    /// 011 call them. Every test asserts that no error box was shown (the DA classes report failures
    /// with a MessageBox and return -1/null).
    /// </summary>
    public class Seguimiento004BTests
    {
        /// <summary>
        /// Appends the first eight characters of a fresh GUID to the prefix. The "N" format has no
        /// hyphens, so U("VR") is always ten characters long. Tests later cut these strings with
        /// Substring, so the fixed length of the suffix matters.
        /// </summary>
        private static string U(string p) { return p + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// Runs f while a DialogCloser is alive and asserts that its Closed list is empty before
        /// returning f's result. The assertion sits inside the using block, so it reads the list
        /// before the closer is disposed. Returning T lets callers hand back an id, as with
        /// NewFolderRow, or a dummy 0.
        /// </summary>
        private static T NoDialogs<T>(Func<T> f)
        {
            using (DialogCloser closer = new DialogCloser())
            {
                T r = f();
                Assert.Empty(closer.Closed);
                return r;
            }
        }

        /// <summary>
        /// Builds a budget with fixed values and returns what SeguimientoPresupuestoInsert gives,
        /// which callers check or use as the budget id. The values are client id 7, costs 1500.25,
        /// sub-regime IC04, group 1 and state 1. Later asserts depend on these constants: costs
        /// 1500.25 is read back on the folder, and client id 7 is a FilterBy argument. idOperacion
        /// selects the task template that SetTareas and SetTareasByEstado copy from.
        /// </summary>
        private static int NewBudget(string cliente, int idOperacion)
        {
            SeguimientoPresupuesto p = new SeguimientoPresupuesto();
            p.Cliente = cliente;
            p.IdCliente = 7;
            p.Mercaderia = "Repuestos";
            p.IdOperacion = idOperacion;
            p.Costos = 1500.25m;
            p.VuestraReferencia = U("REF");
            p.IdSubRegimen = "IC04";
            p.GrupoId = 1;
            p.UsuarioIdCreacion = 1;
            p.Estado = 1;
            return SeguimientoPresupuestoDA.SeguimientoPresupuestoInsert(p);
        }

        /// <summary>A task definition in the template of operation idOperacion (state idEstado).</summary>
        private static int NewTemplateTask(int idOperacion, int idEstado, string nombre, int orden)
        {
            // Task definition with a three-day term and a due date flag. It is created first
            // because the template row below needs its id.
            Tareas t = new Tareas();
            t.Nombre = nombre;
            t.Descripcion = "Tarea " + nombre;
            t.PlazoDias = 3;
            t.CantDiasParaInicio = 0;
            t.IdTipoTarea = 1;
            t.ConVencimiento = 1;
            // The id comes from the factory's TareasDA. It is asserted positive here so that a
            // failed insert stops the fixture instead of linking a bad id.
            int idTarea = SqlFactoryDA.getTareasDA().insert(t);
            Assert.True(idTarea > 0);
            TemplatesTareas tt = new TemplatesTareas();
            // The template id is set to the operation id. Later tests find these tasks through a
            // budget whose IdOperacion has the same value.
            tt.IdTemplate = idOperacion;
            tt.IdEstado = idEstado;
            tt.IdTarea = idTarea;
            tt.Orden = orden;
            // Links the task to the template under state idEstado at position orden. A
            // non-positive result fails the test at this point.
            Assert.True(TemplatesTareasDA.TemplatesTareasInsert(tt) > 0);
            return idTarea;
        }

        /// <summary>
        /// Inserts a folder header directly, with client id 7, group 1 and creation user 1. No
        /// budget is attached, and no stage tab or task rows are added by this helper. It returns
        /// the result of SeguimientoEstado1Insert, which the tests treat as the new folder id.
        /// </summary>
        private static int NewFolderRow(string carpeta, string vuestraReferencia, int estado)
        {
            SeguimientoEstado1 s = new SeguimientoEstado1();
            s.Carpeta = carpeta;
            s.VuestraReferencia = vuestraReferencia;
            s.Cliente = "Cliente " + carpeta;
            s.IdCliente = 7;
            s.Estado = estado;
            s.GrupoId = 1;
            s.UsuarioIdCreacion = 1;
            return SeguimientoEstado1DA.SeguimientoEstado1Insert(s);
        }

        // ---- jobs ----

        [Fact]
        public void CreateCarpeta_from_a_budget_makes_the_folder_its_stage_tabs_and_the_template_tasks()
        {
            // Db.Ready runs before any DA call in every test.
            Db.Ready();
            // Random.Next(999) returns 0 to 998, so this template id falls in 9000..9998. The
            // other template tests draw from 8000, 7000, 6000 and 5000 ranges.
            int idOperacion = 9000 + new Random().Next(999);
            // Two state-1 tasks are defined, the first with Orden 2 and the second with Orden 1.
            // The test checks only that both are copied.
            NewTemplateTask(idOperacion, 1, U("Documentacion"), 2);
            NewTemplateTask(idOperacion, 1, U("Oficializar"), 1);
            string carpeta = U("C");
            NoDialogs(() =>
            {
                int idPresupuesto = NewBudget("Importadora Norte", idOperacion);
                Assert.True(idPresupuesto > 0);

                // The asserts below show what CreateCarpeta builds. It writes a header row that
                // takes the budget's client and costs, with state activa and no parent. It also
                // writes a stage-4 row and a stage-12 row carrying the folder name, and links the
                // budget back to the new folder.
                int id = SeguimientoDA.CreateCarpeta(carpeta, idPresupuesto, 1, 1, null, null);
                Assert.True(id > 0);
                // SetTareas returns 0 here after copying the template's state-1 tasks into the
                // folder.
                Assert.Equal(0, SeguimientoDA.SetTareas(id, 1, 1));

                SeguimientoEstado1 s = SeguimientoEstado1DA.SeguimientoEstado1SelectById(id);
                Assert.Equal(carpeta, s.Carpeta);
                Assert.Equal((int)EstadoSeguimiento.activa, s.Estado);
                Assert.Equal("Importadora Norte", s.Cliente);
                Assert.Equal(1500.25m, s.Costos);
                Assert.Equal(idPresupuesto, s.IdPresupuesto);
                Assert.Null(s.ParentId);
                Assert.True(SeguimientoEstado4DA.ExistById(id));
                Assert.Equal(carpeta, SeguimientoEstado12DA.SeguimientoEstado12SelectById(id).Carpeta);
                Assert.Equal(id, SeguimientoPresupuestoDA.SeguimientoPresupuestoSelectById(idPresupuesto).IdSeguimiento);

                List<ITareas> tareas = SeguimientoTareasDA.SelectByIdSeguimiento(id);
                Assert.Equal(2, tareas.Count);
                // Each copied task carries the folder name, starts unfinished (Finalizado 0) and
                // has a due date set.
                Assert.All(tareas, t => { Assert.Equal(carpeta, t.Carpeta); Assert.Equal(0, t.Finalizado); Assert.NotNull(t.FechaFin); });
                // SetTareas twice adds nothing twice
                SeguimientoDA.SetTareas(id, 1, 1);
                Assert.Equal(2, SeguimientoTareasDA.SelectByIdSeguimiento(id).Count);
                return 0;
            });
        }

        [Fact]
        public void Folder_list_creates_a_folder_from_a_placeholder_budget_once_and_finds_it_again()
        {
            Db.Ready();
            string carpeta = U("L");
            NoDialogs(() =>
            {
                // as 009 frmSeguimientoListPresupuesto.frmLoad(carpeta): look up, else placeholder budget + folder
                Assert.Empty(SeguimientoEstado1DA.SelectByCarpeta(carpeta, 0, 1));
                // Placeholder budget with operation -1, state -1 and an empty client, as the list
                // form creates when a folder name is not found.
                HeaderCarpeta h = new HeaderCarpeta();
                h.IdOperacion = -1;
                h.Cliente = "";
                h.Estado = -1;
                h.IdServicio = 1;
                h.GrupoId = 1;
                int idPresupuesto = SeguimientoPresupuestoDA.SeguimientoPresupuestoInsert(h);
                Assert.True(idPresupuesto > 0);
                int id = SeguimientoDA.CreateCarpeta(carpeta, idPresupuesto, 1, 1, null, null);
                // After creation, the same lookup that came back empty now returns exactly this
                // folder.
                Assert.Equal(id, SeguimientoEstado1DA.SelectByCarpeta(carpeta, 0, 1).Single().Id);
                // SelectBy with operation -1 and the new folder id finds the placeholder budget
                // again, because CreateCarpeta linked it to the folder.
                Assert.Equal(idPresupuesto, SeguimientoPresupuestoDA.SelectBy(-1, 1m, id).Single().Id);
                return 0;
            });
        }

        [Fact]
        public void SetTareasByEstado_adds_only_the_tasks_of_that_state_and_CreateCarpetaFromParentId_makes_a_child()
        {
            Db.Ready();
            // Template ids for this test fall in 8000..8998.
            int idOperacion = 8000 + new Random().Next(999);
            NewTemplateTask(idOperacion, 1, U("Inicio"), 1);
            string estado2 = U("Retiro");
            // A second task is defined under state 2 of the same template, so state 1 and state 2
            // each hold one task.
            NewTemplateTask(idOperacion, 2, estado2, 1);
            NoDialogs(() =>
            {
                // The budget is created inline, and "SP1" is passed in CreateCarpeta's last
                // argument where other tests pass null.
                int id = SeguimientoDA.CreateCarpeta(U("C"), NewBudget("Cliente Estado", idOperacion), 1, 1, null, "SP1");
                // Only the state-2 task is copied, and the return value is the id of the task
                // added. With a single task, t.Id must equal it.
                int last = SeguimientoDA.SetTareasByEstado(id, 0, 2, 1, 1);
                Assert.True(last > 0);
                ITareas t = SeguimientoTareasDA.SelectByIdSeguimiento(id).Single();
                Assert.Equal(estado2, t.Nombre);
                Assert.Equal(last, t.Id);
                // A second call for the same state, once its task exists, is expected to return
                // -1.
                Assert.Equal(-1, SeguimientoDA.SetTareasByEstado(id, 0, 2, 1, 1));

                // The child folder keeps the parent id in ParentId and the parent's Carpeta in
                // CarpetaBase. It is also listed by SelectByParentId.
                int child = SeguimientoDA.CreateCarpetaFromParentId(id, 1, 1);
                SeguimientoEstado1 c = SeguimientoEstado1DA.SeguimientoEstado1SelectById(child);
                Assert.Equal(id, c.ParentId);
                Assert.Equal(SeguimientoEstado1DA.SeguimientoEstado1SelectById(id).Carpeta, c.CarpetaBase);
                Assert.Contains(SeguimientoEstado1DA.SelectByParentId(id), x => x.Id == child);
                return 0;
            });
        }

        [Fact]
        public void ImportarPresupuestoToCaratula_copies_the_budget_onto_the_folder_and_history_records_each_change()
        {
            Db.Ready();
            NoDialogs(() =>
            {
                // A bare folder row with no budget, so every budget value asserted below comes
                // from the import.
                int id = NewFolderRow(U("H"), null, 1);
                int idPresupuesto = NewBudget("Cliente Importado", 1);
                // Copies the budget's client onto the folder header and stores the budget id in
                // IdPresupuesto.
                SeguimientoDA.ImportarPresupuestoToCaratula(idPresupuesto, id, 1, 1);
                SeguimientoEstado1 s = SeguimientoEstado1DA.SeguimientoEstado1SelectById(id);
                Assert.Equal("Cliente Importado", s.Cliente);
                Assert.Equal(idPresupuesto, s.IdPresupuesto);

                // The second argument lands in IdNroInternoDetalle.
                SeguimientoDA.updateSeguimientoEstado1(id, 55);
                Assert.Equal(55, SeguimientoEstado1DA.SeguimientoEstado1SelectById(id).IdNroInternoDetalle);

                // Each call adds one row to SeguimientoEstado1History, the insert marked "A" and
                // the update "M". The query orders by Id so the expected array follows the order
                // of the calls.
                SeguimientoDA.InsertHistory(id);
                SeguimientoDA.UpdateHistory(id);
                Assert.Equal(new[] { "A", "M" }, Query("SELECT ABM FROM SeguimientoEstado1History WHERE IdSeguimientoEstado1 = " + id + " ORDER BY Id"));
                return 0;
            });
        }

        [Fact]
        public void Folder_header_insert_update_and_select_by_id_carpeta_reference_and_state()
        {
            Db.Ready();
            string carpeta = U("E1");
            string referencia = U("VR");
            NoDialogs(() =>
            {
                // The folder starts activa, and the update below moves it to finalizada. That
                // switch is what the active and finished lists are checked against.
                int id = NewFolderRow(carpeta, referencia, (int)EstadoSeguimiento.activa);
                Assert.True(id > 0);
                SeguimientoEstado1 s = SeguimientoEstado1DA.SeguimientoEstado1SelectById(id);
                s.Mercaderia = "Maquinas";
                s.Estado = (int)EstadoSeguimiento.finalizada;
                // The update returns the affected row count, which is 1 for an existing folder.
                Assert.Equal(1, SeguimientoEstado1DA.SeguimientoEstado1UpDate(s));

                Assert.Equal("Maquinas", SeguimientoEstado1DA.SelectByCarpeta(carpeta).Single().Mercaderia);
                Assert.Equal(id, SeguimientoEstado1DA.SelectByVuestraReferencia(referencia).Id);
                // The lookup matches on either the folder name or the reference. "none" fills the
                // other argument with a value no folder uses.
                Assert.Equal(id, SeguimientoEstado1DA.SelectByCarpetaOVuestraReferencia("none", referencia).Id);
                Assert.Equal(id, SeguimientoEstado1DA.SelectByCarpetaOVuestraReferencia(carpeta, "none").Id);
                Assert.Contains(SeguimientoEstado1DA.SelectFinalizadas(), x => x.Id == id);
                Assert.DoesNotContain(SeguimientoEstado1DA.SelectActiveAll(), x => x.Id == id);
                // The search filters on the folder name, the value 1m, a creation window from
                // yesterday to tomorrow and the finalizada state. All other criteria are null.
                Assert.Contains(SeguimientoEstado1DA.SearchBy(carpeta, null, null, null, null, null, null, null, 1m, null, null, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), (int)EstadoSeguimiento.finalizada), x => x.Id == id);
                // The report comes back as a DataTable whose first row holds this folder.
                Assert.Equal(carpeta, SeguimientoEstado1DA.getSeguimientoEstado1Reporte(id).Rows[0]["Carpeta"]);
                return 0;
            });
        }

        [Fact]
        public void SearchByAnuladas_lists_the_cancelled_folders_of_the_group_asked_for()
        {
            Db.Ready();
            string carpeta = U("AN");
            NoDialogs(() =>
            {
                // The first cancelled folder, anuladaCliente in group 1, shares its name prefix
                // with the second.
                int grupo1 = NewFolderRow(carpeta + "A", null, (int)EstadoSeguimiento.anuladaCliente);
                // The second folder is anuladaAduana in group 2 and is built inline without a
                // client.
                Assert.True(SeguimientoEstado1DA.SeguimientoEstado1Insert(new SeguimientoEstado1 { Carpeta = carpeta + "B", Estado = (int)EstadoSeguimiento.anuladaAduana, GrupoId = 2, UsuarioIdCreacion = 1 }) > 0);
                // Both folders match the name, but the 1m argument limits the result to group 1,
                // so the array holds only the first id.
                Assert.Equal(new[] { grupo1 }, SeguimientoEstado1DA.SearchByAnuladas(carpeta, null, null, null, null, null, null, null, 1m, null, null, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1)).Select(x => x.Id).ToArray());
                return 0;
            });
        }

        [Fact]
        public void Stage_tab_insert_update_select_and_delete_keyed_by_the_folder_id()
        {
            Db.Ready();
            string carpeta = U("E4");
            NoDialogs(() =>
            {
                int id = NewFolderRow(carpeta, null, 1);
                SeguimientoEstado4 e = new SeguimientoEstado4();
                // The stage-4 row uses the folder id as its own key instead of getting a new one.
                e.Id = id;
                e.Carpeta = carpeta;
                e.Canal = "VERDE";
                // This insert returns 0 on success, not a new id.
                Assert.Equal(0, SeguimientoEstado4DA.SeguimientoEstado4Insert(e));
                e.NumeroOficializacion = "24001IC04000123A";
                // Setting the officialisation number and updating returns one affected row. The
                // select below reads both the channel and that number back.
                Assert.Equal(1, SeguimientoEstado4DA.SeguimientoEstado4UpDate(e));
                SeguimientoEstado4 r = SeguimientoEstado4DA.SeguimientoEstado4SelectById(id);
                Assert.Equal("VERDE", r.Canal);
                Assert.Equal("24001IC04000123A", r.NumeroOficializacion);
                Assert.Contains(SeguimientoEstado4DA.SelectPsadUpdate(), x => x.Id == id);
                // with a despacho number the folder is due for the update from RET (through the SeguimientoOperaciones view)
                Assert.Contains(SeguimientoEstado1DA.SelectParaActualizarDesdeRet(), x => x.Id == id);
                // Deleting returns one row, after which ExistById reports the stage row gone.
                Assert.Equal(1, SeguimientoEstado4DA.SeguimientoEstado4DeleteById(id));
                Assert.False(SeguimientoEstado4DA.ExistById(id));
                return 0;
            });
        }

        [Fact]
        public void Budget_with_concepts_settlement_and_references_reads_back_and_prints()
        {
            Db.Ready();
            NoDialogs(() =>
            {
                int idPresupuesto = NewBudget("Cliente Presupuesto", 1);
                SeguimientoPresuConceptos c = new SeguimientoPresuConceptos();
                c.IdPresupuesto = idPresupuesto;
                c.Conceptos = "Honorarios";
                c.ValorP = 1000m;
                c.Iva = 21m;
                // The concepts and references inserts return new ids, while the settlement insert
                // returns 0 on success.
                Assert.True(SeguimientoPresuConceptosDA.SeguimientoPresuConceptosInsert(c) > 0);
                SeguimientoPresuLiquidacion l = new SeguimientoPresuLiquidacion();
                l.IdPresupuesto = idPresupuesto;
                l.Codigo = "DI";
                l.Descripcion = "Derechos de importacion";
                l.Value = 350.5m;
                Assert.Equal(0, SeguimientoPresuLiquidacionDA.SeguimientoPresuLiquidacionInsert(l));
                SeguimientoPresuReferencias r = new SeguimientoPresuReferencias();
                r.IdPresupuesto = idPresupuesto;
                r.Referencia = "OC-77";
                Assert.True(SeguimientoPresuReferenciasDA.SeguimientoPresuReferenciasInsert(r) > 0);

                Assert.Equal("Honorarios", SeguimientoPresuConceptosDA.SelectByIdPresupuesto(idPresupuesto).Single().Conceptos);
                Assert.Equal(350.5m, SeguimientoPresuLiquidacionDA.SelectByIdPresupuesto(idPresupuesto).Single().Value);
                Assert.Equal("OC-77", SeguimientoPresuReferenciasDA.SelectByIdPresupuesto(idPresupuesto).Single().Referencia);

                SeguimientoPresupuesto p = SeguimientoPresupuestoDA.SeguimientoPresupuestoSelectById(idPresupuesto);
                p.Mercaderia = "Textiles";
                // The update returns 1, and SelectFirstById reads the changed goods description
                // back.
                Assert.Equal(1, SeguimientoPresupuestoDA.SeguimientoPresupuestoUpDate(p));
                Assert.Equal("Textiles", SeguimientoPresupuestoDA.SelectFirstById(idPresupuesto).Mercaderia);

                // The budget was made with operation 1, so SelectBy(1, 1m) lists it. Adding a
                // folder id it is not linked to, 424242, excludes it.
                Assert.Contains(SeguimientoPresupuestoDA.SelectBy(1, 1m), x => x.Id == idPresupuesto);
                Assert.DoesNotContain(SeguimientoPresupuestoDA.SelectBy(1, 1m, 424242), x => x.Id == idPresupuesto);

                // The print data set holds the budget's client in the first row of its first
                // table.
                DataSet ds = SeguimientoPresupuestoDA.getDataSetPresupuestoPrinter(idPresupuesto);
                Assert.Equal("Cliente Presupuesto", ds.Tables[0].Rows[0]["Cliente"]);
                return 0;
            });
        }

        [Fact]
        public void Tasks_insert_update_search_and_overdue_for_the_agenda()
        {
            Db.Ready();
            string nombre = U("Tarea");
            NoDialogs(() =>
            {
                // TipoTareaInsert returns 0, not the id, so the new type is taken as the last
                // element of SelectAll.
                int tipo = TipoTareaDA.TipoTareaInsert(new TipoTarea { Nombre = U("Tipo"), Descripcion = "tipo de prueba" });
                Assert.Equal(0, tipo);
                TipoTarea tt = TipoTareaDA.SelectAll().Last();
                Assert.Equal("tipo de prueba", TipoTareaDA.TipoTareaSelectById(tt.Id).Descripcion);

                int id = NewFolderRow(U("T"), null, 1);
                SeguimientoTareas t = new SeguimientoTareas();
                t.IdSeguimiento = id;
                t.Nombre = nombre;
                t.Descripcion = "Presentar documentacion";
                t.IDTipoTarea = tt.Id;
                t.GrupoId = 1;
                t.ConVencimiento = 1;
                t.IdServicio = 3;
                // The task started five days ago and was due yesterday, so unfinished it counts as
                // overdue for group 1.
                t.FechaInicio = DateTime.Today.AddDays(-5);
                t.FechaFin = DateTime.Today.AddDays(-1);
                // The insert both returns the new id and writes it into t.Id, which the update
                // below relies on.
                int idTarea = SeguimientoTareasDA.SeguimientoTareasInsert(t);
                Assert.True(idTarea > 0);
                Assert.Equal(idTarea, t.Id);

                // nombre.Substring(3) drops "Tar" from "Tarea" plus eight characters, so the name
                // filter matches on an inner fragment. For example, it leaves "ea" followed by the
                // GUID part.
                List<ITareas> found = SeguimientoTareasDA.SelectBySearch(id, -1, -1, null, DateTime.Today, null, 0, nombre.Substring(3), -1, null);
                Assert.Equal(idTarea, found.Single().Id);
                Assert.Contains(SeguimientoTareasDA.SelectVencidas(1), x => x.Id == idTarea);

                // agenda views: a 3-day view from yesterday holds the task due yesterday, not one due in 10 days
                SeguimientoTareas later = new SeguimientoTareas { IdSeguimiento = id, Nombre = nombre + "b", GrupoId = 1, FechaFin = DateTime.Today.AddDays(10) };
                SeguimientoTareasDA.SeguimientoTareasInsert(later);
                List<ITareas> vista = SeguimientoTareasDA.SelectBySearch(id, -1, -1, null, DateTime.Today.AddDays(-1), "dd", 3, null, -1, null);
                Assert.Equal(new[] { idTarea }, vista.Select(x => x.Id).ToArray());
                // With "mm" and 1 the window starting yesterday spans a month. That reaches past
                // the ten-day due date, so both tasks are returned.
                Assert.Equal(2, SeguimientoTareasDA.SelectBySearch(id, -1, -1, null, DateTime.Today.AddDays(-1), "mm", 1, null, -1, null).Count);
                // the agenda (011 AgendaAdapter) searches the tasks of one service
                Assert.Equal(idTarea, SeguimientoTareasDA.TareasSelectBySearch(id, -1, -1, null, DateTime.Today, null, 0, null, -1, null, 3).Single().Id);
                Assert.Equal(2, SeguimientoTareasDA.TareasSelectBySearch(id, -1, -1, null, DateTime.Today, null, 0, null, -1, null, null).Count);

                // Marking the task finished and updating it returns one row and removes it from
                // the overdue list.
                t.Finalizado = 1;
                Assert.Equal(1, SeguimientoTareasDA.SeguimientoTareasUpDate(t));
                Assert.Equal(1, SeguimientoTareasDA.SeguimientoTareasSelectById(idTarea).Finalizado);
                Assert.DoesNotContain(SeguimientoTareasDA.SelectVencidas(1), x => x.Id == idTarea);
                // Passing 0 instead of -1 in the ninth argument leaves only the unfinished second
                // task.
                Assert.Equal(later.Id, SeguimientoTareasDA.SelectBySearch(id, -1, -1, null, DateTime.Today, null, 0, null, 0, null).Single().Id);
                return 0;
            });
        }

        [Fact]
        public void Task_templates_order_and_sub_regimes_of_an_operation()
        {
            Db.Ready();
            // Template ids for this test fall in 7000..7998.
            int idOperacion = 7000 + new Random().Next(999);
            NoDialogs(() =>
            {
                NewTemplateTask(idOperacion, 1, U("A"), 1);
                TemplatesTareas tt = TemplatesTareasDA.SelectByIdTemplate(idOperacion).Single();
                // Changing the position of the single template row returns one affected row, and
                // the new Orden of 5 reads back.
                Assert.Equal(1, TemplatesTareasDA.TemplatesTareasUpDateOrden(tt.Id, 5));
                Assert.Equal(5, TemplatesTareasDA.SelectByIdTemplate(idOperacion).Single().Orden);

                TemplateSubRegimenEx sr = new TemplateSubRegimenEx();
                sr.IdTemplate = idOperacion;
                sr.IdSubRegimen = "IC04";
                // The sub-regime insert returns 0. The select pairs the code with its description,
                // expected here as "IMPORTACION A CONSUMO" for IC04.
                Assert.Equal(0, TemplateSubRegimenExDA.TemplateSubRegimenInsert(sr));
                TemplateSubRegimenEx r = TemplateSubRegimenExDA.SelectByIdTemplate(idOperacion).Single();
                Assert.Equal("IC04", r.IdSubRegimen);
                Assert.Equal("IMPORTACION A CONSUMO", r.SubRegimen);
                return 0;
            });
        }

        [Fact]
        public void Settings_per_computer_and_form_insert_update_read_and_delete()
        {
            Db.Ready();
            string pc = U("PC");
            NoDialogs(() =>
            {
                // A setting is keyed by computer name, form name and key, and the unique computer
                // name isolates it.
                Settings s = new Settings { NameComputer = pc, FormName = "frmListAgentesV2", Key = "Columnas", Value = "Nombre;Cuit" };
                int id = SettingsDA.SettingsInsert(s);
                Assert.True(id > 0);
                // SelectByFirst reads the setting by that triple, and the update returns one
                // affected row.
                Settings r = SettingsDA.SelectByFirst(pc, "frmListAgentesV2", "Columnas");
                Assert.Equal("Nombre;Cuit", r.Value);
                r.Value = "Nombre";
                Assert.Equal(1, SettingsDA.SettingsUpDate(r));
                Assert.Equal("Nombre", SettingsDA.SelectByNameComputer(pc).Single().Value);
                // Deleting by id returns one row, after which ExistBy finds nothing for the
                // triple.
                Assert.Equal(1, SettingsDA.SettingsDeleteById(id));
                Assert.False(SettingsDA.ExistBy(pc, "frmListAgentesV2", "Columnas"));
                return 0;
            });
        }


        [Fact]
        public void SetTareasAcciones_adds_the_follow_up_task_of_an_action()
        {
            Db.Ready();
            // Template ids for this test fall in 6000..6998.
            int idOperacion = 6000 + new Random().Next(999);
            string siguiente = U("Siguiente");
            NoDialogs(() =>
            {
                int idTarea = NewTemplateTask(idOperacion, 1, U("Primera"), 1);
                // The follow-up task is defined under state 3 of template idOperacion+1000, not in
                // the folder's own template.
                int idSiguiente = NewTemplateTask(idOperacion + 1000, 3, siguiente, 1);
                TareasAcciones a = new TareasAcciones();
                a.IdTarea = idTarea;
                a.IdAccion = idSiguiente;
                a.IdEstado = 3;
                a.IdTipoAccion = 1;
                // The action links the first task (IdTarea) to the follow-up task (IdAccion), with
                // state 3 and action type 1.
                int idAccion = SqlFactoryDA.getTareasAccionesDA().insert(a);
                Assert.True(idAccion > 0);
                string carpeta = U("A");
                int id = SeguimientoDA.CreateCarpeta(carpeta, NewBudget("Cliente Acciones", idOperacion), 1, 1, null, null);
                // SetTareasAcciones adds the follow-up task to the folder and returns its new id.
                // The task carries the action's state 3 and the folder name.
                int nueva = SeguimientoDA.SetTareasAcciones(0, carpeta, id, idAccion, 1, 1);
                Assert.True(nueva > 0);
                SeguimientoTareas t = SeguimientoTareasDA.SeguimientoTareasSelectById(nueva);
                Assert.Equal(siguiente, t.Nombre);
                Assert.Equal(3, t.IdEstado);
                Assert.Equal(carpeta, t.Carpeta);
                // A nonexistent action id, -7, makes it return -1.
                Assert.Equal(-1, SeguimientoDA.SetTareasAcciones(0, carpeta, id, -7, 1, 1));
                return 0;
            });
        }

        [Fact]
        public void Folder_filters_and_task_reports_by_creation_date_and_group()
        {
            Db.Ready();
            // Template ids for this test fall in 5000..5998.
            int idOperacion = 5000 + new Random().Next(999);
            NoDialogs(() =>
            {
                string tarea = U("Rep");
                NewTemplateTask(idOperacion, 1, tarea, 1);
                string carpeta = U("F");
                int id = SeguimientoDA.CreateCarpeta(carpeta, NewBudget("Cliente Filtro", idOperacion), 1, 1, null, null);
                SeguimientoDA.SetTareas(id, 1, 1);
                DateTime ini = DateTime.Today.AddDays(-1), fin = DateTime.Today.AddDays(1);
                // FilterBy takes the creation window, group 1, the operation and client id 7, the
                // client id set by NewBudget. The folder is returned with false as the last
                // argument and not with true.
                Assert.Contains(SeguimientoEstado1DA.FilterBy(ini, fin, 1, idOperacion, 7, false), x => x.Id == id);
                Assert.DoesNotContain(SeguimientoEstado1DA.FilterBy(ini, fin, 1, idOperacion, 7, true), x => x.Id == id);
                Assert.Contains(SeguimientoEstado1DA.FilterByCreacion(ini, fin, 1), x => x.Id == id);
                // The task board, the tasks-by-operation report and the folder-state report are
                // each read as DataTables for the same window and group.
                Assert.Contains(SeguimientoTareasDA.getDataTableCartelera(ini, fin, 1).Rows.Cast<DataRow>(), r => (string)r["Carpeta"] == carpeta && (string)r["Tarea"] == tarea);
                Assert.Contains(SeguimientoTareasDA.getTareasXOperacion(ini, fin, 1).Rows.Cast<DataRow>(), r => Convert.ToInt32(r["IdOperacion"]) == idOperacion);
                Assert.Contains(SeguimientoTareasDA.getDataTableEstadoCarpetas(ini, fin, 1).Rows.Cast<DataRow>(), r => (string)r["Carpeta"] == carpeta);
                return 0;
            });
        }

        [Fact]
        public void Documents_and_references_of_a_folder_insert_select_find_and_delete()
        {
            Db.Ready();
            NoDialogs(() =>
            {
                int id = NewFolderRow(U("D"), null, 1);
                SeguimientoDocumentos d = new SeguimientoDocumentos();
                d.IdSeguimiento = id;
                d.Nombre = "factura.pdf";
                d.FullPath = "/docs/factura.pdf";
                // The md5 text is a fixed literal that the test only stores.
                d.md5 = "0cc175b9c0f1b6a831c399e269772661";
                d.IdTipoDocumento = 1;
                int idDoc = SeguimientoDocumentosDA.SeguimientoDocumentosInsert(d);
                Assert.True(idDoc > 0);
                Assert.Equal("/docs/factura.pdf", SeguimientoDocumentosDA.SelectByIdSeguimiento(id).Single().FullPath);
                // Deleting the only document returns one row, so no document is left for the
                // folder.
                Assert.Equal(1, SeguimientoDocumentosDA.SeguimientoDocumentosDeleteById(idDoc));
                Assert.False(SeguimientoDocumentosDA.ExistByIdSeguimiento(id));

                string referencia = U("BL");
                SeguimientoReferencias r = new SeguimientoReferencias();
                r.IdSeguimiento = id;
                r.Referencia = referencia;
                r.Descripcion = "Conocimiento de embarque";
                int idRef = SeguimientoReferenciasDA.SeguimientoReferenciasInsert(r);
                Assert.True(idRef > 0);
                Assert.Equal(referencia, SeguimientoReferenciasDA.SelectByIdSeguimiento(id).Single().Referencia);
                // For "BL" plus eight characters, Substring(2) leaves just the GUID part, so Find
                // matches the reference by a fragment.
                Assert.Equal(idRef, SeguimientoReferenciasDA.Find(referencia.Substring(2), null, 0).Single().Id);
                return 0;
            });
        }

        [Fact]
        public void Containers_of_a_folder_upsert_replaces_the_detail_rows()
        {
            Db.Ready();
            NoDialogs(() =>
            {
                int id = NewFolderRow(U("K"), null, 1);
                // The header is keyed by the folder id, and its Carpeta is the literal "K", not
                // the folder's unique name.
                SeguimientoContenedores c = new SeguimientoContenedores { Id = id, Carpeta = "K", NroBooking = "BK1", CantidadContenedores = 2 };
                DetalleSeguimientoContenedores a = new DetalleSeguimientoContenedores { Id = id, NroContenedor = "MSCU1234567", PesoBruto = 1200.5m };
                DetalleSeguimientoContenedores b = new DetalleSeguimientoContenedores { Id = id, NroContenedor = "MSCU7654321" };
                SeguimientoContenedoresDA.Upsert(c, new[] { a, b });
                c.NroBooking = "BK2";
                // The second Upsert changes the booking and passes only detail a. The detail rows
                // are replaced rather than merged, so a single container remains.
                SeguimientoContenedoresDA.Upsert(c, new[] { a });
                Assert.Equal("BK2", SeguimientoContenedoresDA.Select(id).NroBooking);
                DetalleSeguimientoContenedores d = SeguimientoContenedoresDA.SelectDetalle(id).Single();
                Assert.Equal("MSCU1234567", d.NroContenedor);
                Assert.Equal(1200.5m, d.PesoBruto);
                // getCampo reads one column of one table for the given id, here the "K" stored in
                // the container header.
                Assert.Equal("K", SeguimientoCampos.getCampo("SeguimientoContenedores", "Carpeta", id));
                return 0;
            });
        }

        [Fact]
        public void Grid_layouts_per_computer_form_and_view_save_rename_and_delete()
        {
            Db.Ready();
            string pc = U("PC");
            NoDialogs(() =>
            {
                // A grid layout is keyed by computer, form, view type and name.
                SeguimientoGridFavoritos g = new SeguimientoGridFavoritos { NameComputer = pc, FormName = "frmAgenda", TipoVista = "Grid", Nombre = "Mia", LayoutXml = "<layout/>" };
                int id = SeguimientoGridFavoritosDA.Insert(g);
                Assert.True(id > 0);
                g.Id = id;
                g.Nombre = "Renombrada";
                g.LayoutXml = null;
                // Update with false and a null LayoutXml renames the layout. The read-back shows
                // that the saved layout is unchanged.
                Assert.Equal(1, SeguimientoGridFavoritosDA.Update(g, false));
                SeguimientoGridFavoritos r = SeguimientoGridFavoritosDA.SelectByNombre(pc, "frmAgenda", "Grid", "Renombrada");
                Assert.Equal("<layout/>", r.LayoutXml);
                Assert.Single(SeguimientoGridFavoritosDA.SelectByUsuarioFormTipo(pc, "frmAgenda", "Grid"));
                // Deleting returns one row, after which the list for that computer, form and view
                // is empty.
                Assert.Equal(1, SeguimientoGridFavoritosDA.Delete(id));
                Assert.Empty(SeguimientoGridFavoritosDA.SelectByUsuarioFormTipo(pc, "frmAgenda", "Grid"));
                return 0;
            });
        }

        [Fact]
        public void Small_master_tables_add_edit_list_and_delete()
        {
            Db.Ready();
            NoDialogs(() =>
            {
                string doc = U("Doc");
                // The document type insert returns a new id, which is used for the select, update
                // and delete below.
                int idDoc = TiposDocumentosDA.TiposDocumentosInsert(new TiposDocumentos { Documento = doc });
                Assert.True(idDoc > 0);
                Assert.Equal(doc, TiposDocumentosDA.TiposDocumentosSelectById(idDoc).Documento);
                Assert.Equal(1, TiposDocumentosDA.TiposDocumentosUpDate(new TiposDocumentos { Id = idDoc, Documento = doc + "2" }));
                Assert.Contains(TiposDocumentosDA.SelectAll(), x => x.Documento == doc + "2");
                Assert.Equal(1, TiposDocumentosDA.TiposDocumentosDeleteById(idDoc));

                // U("V") is nine characters long, and the first six give a via id of "V" plus five
                // GUID characters.
                string via = U("V").Substring(0, 6);
                Assert.Equal(0, ViasDA.ViasInsert(new Vias { ID = via, Descripcion = "Maritima" }));
                Assert.Equal("Maritima", ViasDA.ViasSelectById(via).Descripcion);

                // A random value in 100000..199998 serves as the key for the postpone time, the
                // task duration and the operation-to-template row.
                int minutos = 100000 + new Random().Next(99999);
                Assert.Equal(0, TiempoPosponerDA.TiempoPosponerInsert(new TiempoPosponer { Minutos = minutos, Descripcion = "Un rato" }));
                Assert.Equal("Un rato", TiempoPosponerDA.TiempoPosponerSelectById(minutos).Descripcion);
                Assert.Equal(0, TareaDuracionMinutosDA.TareaDuracionMinutosInsert(new TareaDuracionMinutos { Minutos = minutos, Descripcion = "Larga" }));
                Assert.True(TareaDuracionMinutosDA.ExistById(minutos));

                // The operation maps to template minutos + 1, and SelectBy(minutos) returns that
                // template id.
                Assert.Equal(0, TemplatesOperacionesDA.TemplatesOperacionesInsert(new TemplatesOperaciones { IdOperacion = minutos, IdTemplate = minutos + 1 }));
                Assert.Equal(minutos + 1, TemplatesOperacionesDA.SelectBy(minutos).IdTemplate);
                Assert.Equal(0, TipoPersonaDA.TipoPersonaInsert(new TipoPersona { NombreCorto = "PJ", Nombre = "Persona juridica" }));
                Assert.Contains(TipoPersonaDA.SelectAll(), x => x.Nombre == "Persona juridica");
                return 0;
            });
        }

        [Fact]
        public void Top_level_folders_by_sub_regime_and_those_not_yet_officialised()
        {
            Db.Ready();
            string carpeta = U("P");
            NoDialogs(() =>
            {
                int id = NewFolderRow(carpeta, null, 1);
                SeguimientoEstado1 s = SeguimientoEstado1DA.SeguimientoEstado1SelectById(id);
                // The folder's sub-regime becomes IC05 and its stage-4 row starts with
                // EstadoOficializacion 0.
                s.IdSubRegimen = "IC05";
                SeguimientoEstado1DA.SeguimientoEstado1UpDate(s);
                SeguimientoEstado4DA.SeguimientoEstado4Insert(new SeguimientoEstado4 { Id = id, Carpeta = carpeta, EstadoOficializacion = 0 });
                // SelectAllPadres finds the parentless folder by name only when the sub-regime
                // argument matches. With IC05 it returns the folder, and with IC04 it returns
                // nothing.
                Assert.Equal(id, SeguimientoEstado1DA.SelectAllPadres(1m, carpeta, "IC05", null).Single().Id);
                Assert.Empty(SeguimientoEstado1DA.SelectAllPadres(1m, carpeta, "IC04", null));
                Assert.Contains(SeguimientoEstado1DA.SelectByICSinOficializar("IC05"), x => x.Id == id);
                SeguimientoEstado4 e4 = SeguimientoEstado4DA.SeguimientoEstado4SelectById(id);
                // Setting EstadoOficializacion to 1 drops the folder from
                // SelectByICSinOficializar.
                e4.EstadoOficializacion = 1;
                SeguimientoEstado4DA.SeguimientoEstado4UpDate(e4);
                Assert.DoesNotContain(SeguimientoEstado1DA.SelectByICSinOficializar("IC05"), x => x.Id == id);
                return 0;
            });
        }

        [Fact]
        public void Operations_not_yet_officialised_are_listed_by_parent_and_sub_regime()
        {
            Db.Ready();
            // This test runs outside NoDialogs.
            int id = NewFolderRow(U("P"), null, 1);
            SeguimientoEstado1 s = SeguimientoEstado1DA.SeguimientoEstado1SelectById(id);
            s.IdSubRegimen = "IC05";
            SeguimientoEstado1DA.SeguimientoEstado1UpDate(s);
            Privenex.DAO.Seguimiento.DA.SeguimientoOperacionesDA da = SqlFactoryDA.getSeguimientoOperacionesDA();
            // Parent id 0 covers this folder, which was created without a parent. The sub-regime
            // argument decides whether it is listed.
            Assert.Contains(da.SelectByParentIdOficializadas(0, "IC05"), o => o.Id == id);
            Assert.DoesNotContain(da.SelectByParentIdOficializadas(0, "IC04"), o => o.Id == id);
        }

        // ---- rules ----

        [Fact]
        public void Return_conventions_insert_gives_the_new_id_update_the_rows_and_missing_rows_null()
        {
            Db.Ready();
            NoDialogs(() =>
            {
                int a = NewFolderRow(U("R"), null, 1);
                int b = NewFolderRow(U("R"), null, 1);
                // Two back-to-back inserts are expected to get consecutive ids.
                Assert.Equal(a + 1, b);
                SeguimientoEstado7 e = new SeguimientoEstado7 { Id = -5, Carpeta = "none" };
                // Updating a missing stage-7 row returns 0 rows, and selecting a missing folder
                // returns null.
                Assert.Equal(0, SeguimientoEstado7DA.SeguimientoEstado7UpDate(e));
                Assert.Null(SeguimientoEstado1DA.SeguimientoEstado1SelectById(-5));
                Assert.False(SeguimientoEstado1DA.ExistById(-5));
                return 0;
            });
            // a stage row twice for the same folder: the procedure fails, the DA shows the error and returns -1
            int id = NewFolderRow(U("R"), null, 1);
            SeguimientoEstado6 s6 = new SeguimientoEstado6 { Id = id, Carpeta = "x" };
            // The first insert returns 0 with no dialog.
            Assert.Equal(0, NoDialogs(() => SeguimientoEstado6DA.SeguimientoEstado6Insert(s6)));
            using (DialogCloser closer = new DialogCloser())
            {
                // Repeating the same insert is expected to return -1 and show exactly one dialog.
                Assert.Equal(-1, SeguimientoEstado6DA.SeguimientoEstado6Insert(s6));
                Assert.Single(closer.Closed);
            }
        }

        [Fact]
        public void Folder_states_follow_EstadoSeguimiento_and_the_reference_list_skips_blank_references()
        {
            Db.Ready();
            NoDialogs(() =>
            {
                int activa = NewFolderRow(U("S"), U("VR"), (int)EstadoSeguimiento.activa);
                int anulada = NewFolderRow(U("S"), null, (int)EstadoSeguimiento.anuladaAduana);
                // A reference of only spaces counts as blank for SelectTopVuestraReferencia.
                int blanco = NewFolderRow(U("S"), "  ", (int)EstadoSeguimiento.activa);
                Assert.Contains(SeguimientoEstado1DA.SelectActiveAll(), x => x.Id == activa);
                Assert.Contains(SeguimientoEstado1DA.SelectAnulasAll(), x => x.Id == anulada);
                Assert.DoesNotContain(SeguimientoEstado1DA.SelectActiveAll(), x => x.Id == anulada);
                // SelectAll takes a state and returns folders in that state, including cancelled
                // ones.
                Assert.Contains(SeguimientoEstado1DA.SelectAll((int)EstadoSeguimiento.anuladaAduana), x => x.Id == anulada);

                List<SeguimientoEstado1> top = SeguimientoEstado1DA.SelectTopVuestraReferencia();
                Assert.Contains(top, x => x.Id == activa);
                // The reference list leaves out both the blank-reference folder and the cancelled
                // one.
                Assert.DoesNotContain(top, x => x.Id == blanco || x.Id == anulada);
                return 0;
            });
        }

        [Fact]
        public void Caratula_report_reads_the_folder_and_the_alritro_report_ends_in_its_error_path_on_the_stand_in()
        {
            Db.Ready();
            string carpeta = U("RP");
            // NoDialogs passes the new id out so it can be used after the block.
            int id = NoDialogs(() => NewFolderRow(carpeta, null, 1));
            Assert.Equal(carpeta, NoDialogs(() => SeguimientoEstado1DA.getCaratulaRPT(id)).Rows[0]["Carpeta"]);
            // its SQL uses STUFF(... FOR XML PATH('')), which the stand-in does not run: the DA logs, shows the error and returns null
            using (DialogCloser closer = new DialogCloser())
            {
                Assert.Null(SeguimientoEstado1DA.getSeguimientoReporteAlritro(id));
                Assert.Single(closer.Closed);
            }
        }

        /// <summary>
        /// Runs sql on a connection from Configuracion.Connection and returns the first column of
        /// every row as text. Both the connection and the reader are disposed when the method ends.
        /// </summary>
        private static List<string> Query(string sql)
        {
            List<string> r = new List<string>();
            using (SqlConnection c = Configuracion.Connection)
            using (SqlCommand cmd = new SqlCommand(sql, c))
            {
                c.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                    while (dr.Read()) r.Add(dr[0].ToString());
            }
            return r;
        }
    }
}
