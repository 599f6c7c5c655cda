/*
 * Drives the user-administration screens the way a host program would and checks the stored rows
 * through the DA classes, so a test fails if either the screen or the database goes wrong. Each
 * test logs in, opens a list, and scripts the dialogs that follow with a Driver chain: Run
 * performs the starting action, each Then step acts on the next form of its type in order, and Run
 * returns the message-box texts collected on the way. Most tests expect that list to be empty.
 * Rows are made unique with the prefix that Login returns, and most tests create their own user
 * with NewUser, so no test depends on another's data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Privenex.Users;
using Privenex.Users.Frm;
using Privenex.Util.Crud;
using TalsaNia.Dao;
using Xunit;
using static Privenex.Tests.Ui;

namespace Privenex.Tests
{
    /// <summary>
    /// Part 003 (Privenex.Users): the user-administration screens driven as a host program does
    /// (log in through 005's Factory, open the launcher or list, press the toolbar buttons and keys),
    /// with the outcome checked through 005's DA classes.
    /// </summary>
    public class UsersTests
    {
        // ---- the jobs ------------------------------------------------------------------------

        [Fact]
        public void Users_list_shows_the_users_and_adds_one_with_rights_for_every_module()
        {
            // Login returns "t" plus eight hex digits, for example "t3f2a9c01". Adding "add" gives
            // a smart ID that no other test writes.
            string smart = Login("Admin", "Admin") + "add";
            List<string> messages = new List<string>();
            // The list must already be open here because the Driver's starting action clicks one
            // of its bar items.
            frmListUsuarios list = OpenUsersList(out Form mdi, messages);
            Assert.Contains(Rows(list), u => u.UsuarioSmartID == "operador");

            // Run clicks Agregar on the list, and the Then step fills and saves the new-user
            // dialog that this opens.
            messages.AddRange(new Driver()
                .Then<frmUsuarios>(f => { FillUser(f, smart); Bar(f, "btiGuardar"); })
                .Run(() => Bar(list, "bbiAgregar")));

            Usuarios u1 = User(smart);
            Assert.NotNull(u1);
            // A freshly inserted user is expected to carry its own Usuarioid as Generadorid.
            Assert.Equal(u1.Usuarioid, u1.Generadorid);
            List<AccesosPerfiles> rights = AccesosPerfilesDA.SelectByUsuarioid(u1.Usuarioid);
            // The new user gets one access row per module, each with Alta "1". Comparing the count
            // against ModulosDA.SelectAll ties the check to whatever modules the database holds.
            Assert.Equal(ModulosDA.SelectAll().Count, rights.Count);
            Assert.All(rights, r => Assert.Equal("1", r.Alta));
            // Rows reads the grid's data source again, so finding the new user here shows that the
            // save reloaded the list.
            Assert.Contains(Rows(list), u => u.UsuarioSmartID == smart);
            Assert.Empty(messages);
            mdi.Dispose();
        }

        [Fact]
        public void Users_edit_of_each_seed_users_row_opens_that_user()
        {
            Login("Admin", "Admin");
            List<string> messages = new List<string>();
            frmListUsuarios list = OpenUsersList(out Form mdi, messages);
            // ToList takes the seed rows (Usuarioid up to 4) once, before any dialog opens, so the
            // loop walks a fixed set.
            foreach (UsuariosEx row in Rows(list).Where(u => u.Usuarioid <= 4).ToList())
            {
                // FocusRow focuses the grid row whose Usuarioid column holds this text, so
                // bbiEditar opens that user and no other.
                FocusRow(list, "Usuarioid", row.Usuarioid.ToString());
                string shown = null;
                messages.AddRange(new Driver()
                    .Then<frmUsuarios>(f => { shown = Field<TextBox>(f, "txtUsuarioPassord").Text; Key(f, Keys.Escape); })
                    .Run(() => Bar(list, "bbiEditar")));
                // The password box must show the focused row's stored password, which proves the
                // dialog loaded the right user. Escape closes it without saving.
                Assert.Equal(row.UsuarioPassord, shown);
            }
            Assert.Empty(messages);
            mdi.Dispose();
        }

        [Fact]
        public void Users_copy_clones_the_rights_of_the_focused_user()
        {
            string smart = Login("Admin", "Admin") + "copy";
            List<string> messages = new List<string>();
            frmListUsuarios list = OpenUsersList(out Form mdi, messages);
            // Focusing "operador" makes it the copy source. At 174 the test reads the source's
            // rights as Usuarioid 2, so it relies on operador having that id in the seed.
            FocusRow(list, "UsuarioSmartID", "operador");
            messages.AddRange(new Driver()
                .Then<frmUsuarios>(f => { FillUser(f, smart); Bar(f, "btiGuardar"); })
                .Run(() => Bar(list, "bbiCopiar")));

            Usuarios copy = User(smart);
            Assert.NotNull(copy);
            // Each access row is flattened to ModuloID + Alta + Consulta and sorted by module.
            // Equal lists mean the copy received the same modules with the same add and query
            // rights.
            var from = AccesosPerfilesDA.SelectByUsuarioid(2).OrderBy(a => a.ModuloID).Select(a => a.ModuloID + a.Alta + a.Consulta).ToList();
            var to = AccesosPerfilesDA.SelectByUsuarioid(copy.Usuarioid).OrderBy(a => a.ModuloID).Select(a => a.ModuloID + a.Alta + a.Consulta).ToList();
            Assert.Equal(from, to);
            Assert.Empty(messages);
            mdi.Dispose();
        }

        [Fact]
        public void Users_edit_saves_the_fields_and_one_access_row_edited_in_frmAccesosPerfiles()
        {
            string smart = Login("Admin", "Admin") + "edit";
            // NewUser gives the user exactly one access row: module 100 with Baja, Alta and the
            // other rights all "1".
            Usuarios seed = NewUser(smart);
            List<string> messages = new List<string>();
            frmListUsuarios list = OpenUsersList(out Form mdi, messages);
            FocusRow(list, "UsuarioSmartID", smart);
            messages.AddRange(new Driver()
                .Then<frmUsuarios>(f =>
                {
                    Field<TextBox>(f, "txtUsuarioNombre").Text = "Nombre editado";
                    DataGridView grid = Grid(f, "dgvAccesosPerfiles");
                    // Making the first row current is what tells btnModificarAccesosPerfiles which
                    // access row to open.
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    Field<Button>(f, "btnModificarAccesosPerfiles").PerformClick();
                })
                .Then<frmAccesosPerfiles>(a =>
                {
                    // Clearing chkBaja and pressing F11 saves inside frmAccesosPerfiles and
                    // returns to frmUsuarios, which is the next Then step.
                    Field<CheckBox>(a, "chkBaja").Checked = false;
                    Key(a, Keys.F11);
                })
                .Then<frmUsuarios>(f =>
                {
                    // Column 5 shows Baja as a bool. Seeing false there shows the edit reached the
                    // user's grid before the user is saved.
                    Assert.False((bool)Grid(f, "dgvAccesosPerfiles").Rows[0].Cells[5].Value);
                    Bar(f, "btiGuardar");
                })
                .Run(() => Bar(list, "bbiEditar")));

            Assert.Equal("Nombre editado", User(smart).UsuarioNombre);
            // Single requires that the edit updated the one existing access row rather than adding
            // one. Only Baja changed to "0"; Alta stays "1".
            AccesosPerfiles row = AccesosPerfilesDA.SelectByUsuarioid(seed.Usuarioid).Single();
            Assert.Equal(100m, row.ModuloID);
            Assert.Equal("0", row.Baja);
            Assert.Equal("1", row.Alta);
            Assert.Empty(messages);
            mdi.Dispose();
        }

        [Fact]
        public void Users_delete_removes_the_user_and_its_rights()
        {
            string smart = Login("Admin", "Admin") + "del";
            // bbiEliminar on the list opens frmUsuarios, and btiEliminar inside it carries out the
            // delete.
            Usuarios seed = NewUser(smart);
            List<string> messages = new List<string>();
            frmListUsuarios list = OpenUsersList(out Form mdi, messages);
            FocusRow(list, "UsuarioSmartID", smart);
            messages.AddRange(new Driver()
                .Then<frmUsuarios>(f => Bar(f, "btiEliminar"))
                .Run(() => Bar(list, "bbiEliminar")));

            Assert.Null(User(smart));
            // Deleting the user also removes its access rows, and the list no longer shows it.
            Assert.Empty(AccesosPerfilesDA.SelectByUsuarioid(seed.Usuarioid));
            Assert.DoesNotContain(Rows(list), u => u.UsuarioSmartID == smart);
            Assert.Empty(messages);
            mdi.Dispose();
        }

        [Fact]
        public void Users_list_print_preview_and_export()
        {
            Login("Admin", "Admin");
            List<string> messages = new List<string>();
            frmListUsuarios list = OpenUsersList(out Form mdi, messages);
            bool previewed = false;
            // Under Xvfb there is no printer: Mono's preview says so in a box over it, left out here.
            messages.AddRange(new Driver().Then<PrintPreviewDialog>(d => { previewed = d.Document != null; d.Close(); })
                .Run(() => Bar(list, "bbiPrintPreview")).Where(m => !m.EndsWith("No printers are installed.")));
            Assert.True(previewed);

            // The export is looked for in the user's Personal folder. Starting one second early
            // lets a file whose timestamp is rounded down still match. The newest
            // Exp_Canales_*.XLS written after that point is taken as this export.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            DateTime before = DateTime.Now.AddSeconds(-1);
            messages.AddRange(new Driver().Run(() => Bar(list, "bbiExportar")));
            FileInfo file = new DirectoryInfo(folder).GetFiles("Exp_Canales_*.XLS")
                .Where(x => x.LastWriteTime >= before).OrderByDescending(x => x.LastWriteTime).FirstOrDefault();
            Assert.NotNull(file);
            string text = File.ReadAllText(file.FullName);
            // The file is deleted before the content check, so a failed assert does not leave it
            // behind.
            file.Delete();
            Assert.Contains("operador", text);
            Assert.Empty(messages);
            mdi.Dispose();
        }

        [Fact]
        public void Users_test_mail_sends_through_the_users_smtp_settings()
        {
            string smart = Login("Admin", "Admin") + "mail";
            NewUser(smart);
            // The SMTP host comes from the BOSeguimiento tests and is disposed by the using block.
            // The test expects it to receive mail sent to the server and port typed below.
            using (BOSeguimientoTests.SmtpHost smtp = new BOSeguimientoTests.SmtpHost())
            {
                List<string> messages = new List<string>();
                frmListUsuarios list = OpenUsersList(out Form mdi, messages);
                FocusRow(list, "UsuarioSmartID", smart);
                messages.AddRange(new Driver()
                    .Then<frmUsuarios>(f =>
                    {
                        Field<TextBox>(f, "txtSmtpServer").Text = "127.0.0.1";
                        Field<TextBox>(f, "txtSmtpPuerto").Text = "25";
                        Field<Button>(f, "btnTestMail").PerformClick();
                        // briCerrar closes frmUsuarios after the test mail; the SMTP values typed
                        // here are not checked in storage.
                        Bar(f, "briCerrar");
                    })
                    .Run(() => Bar(list, "bbiEditar")));
                mdi.Dispose();
                // Exactly one message must appear: the success box, with its caption and text
                // joined by a space.
                Assert.Equal(new[] { "Test Envio De Mails Se pudo enviar el mail. " }, messages);
                // The subject carries UsuarioNombre, which NewUser set to "Usuario " plus the
                // smart ID.
                Assert.Contains(smtp.Mails(), m => m.Contains("Subject: Test mail usuario: Usuario " + smart));
            }
        }

        [Fact]
        public void Groups_list_add_edit_delete()
        {
            string name = Login("Admin", "Admin") + "grp";
            // Each Then handles the next appearance of its form type. The list comes back after
            // every dialog closes, so the chain runs insert, open and rename, then delete
            // confirmed with the Delete key, and finally Escape closes the list and ends ABM.
            List<string> messages = new Driver()
                .Then<frmListGrupos>(list => { Assert.Contains("Operaciones", GridTexts(list, 1)); Press(list, "strBtnInsert"); })
                .Then<frmGrupos>(f => { Field<TextBox>(f, "txtGrupoNombre").Text = name; Press(f, "strBtnInsert"); })
                .Then<frmListGrupos>(list => { Assert.Contains(name, GridTexts(list, 1)); PickRow(list, name); Press(list, "strBtnOpen"); })
                .Then<frmGrupos>(f =>
                {
                    Assert.Equal(name, Field<TextBox>(f, "txtGrupoNombre").Text);
                    Field<TextBox>(f, "txtGrupoNombre").Text = name + "2";
                    Key(f, Keys.F11);
                })
                .Then<frmListGrupos>(list =>
                {
                    // Checking the database while the list is still open shows that F11 renamed
                    // the group rather than adding a second one.
                    Assert.Contains(name + "2", GruposDA.SelectAll().Select(g => g.GrupoNombre));
                    Assert.DoesNotContain(name, GruposDA.SelectAll().Select(g => g.GrupoNombre));
                    PickRow(list, name + "2");
                    Press(list, "strBtnDelete");
                })
                .Then<frmGrupos>(f => Key(f, Keys.Delete))
                .Then<frmListGrupos>(list => { Assert.DoesNotContain(name + "2", GridTexts(list, 1)); Key(list, Keys.Escape); })
                .Run(() => new CRUDGrupos().ABM());
            Assert.DoesNotContain(name + "2", GruposDA.SelectAll().Select(g => g.GrupoNombre));
            Assert.Empty(messages);
        }

        [Fact]
        public void Modules_list_add_edit_delete()
        {
            string name = Login("Admin", "Admin") + "mod";
            int count = 0;
            // The same cycle as for groups, driven by keys: Insert adds, F11 saves, F6 opens the
            // picked row, and Delete deletes. Column 6 holds the module name.
            List<string> messages = new Driver()
                .Then<frmListModulos>(list => { Assert.Contains("PERMISOS_USUARIO", GridTexts(list, 6)); Key(list, Keys.Insert); })
                .Then<frmModulos>(f => { Field<TextBox>(f, "txtModulo").Text = name; Key(f, Keys.F11); })
                .Then<frmListModulos>(list =>
                {
                    Assert.Contains(name, GridTexts(list, 6));
                    // The module count is taken before the edit and compared again at 338, so an
                    // F11 that inserted instead of updating would fail.
                    count = ModulosDA.SelectAll().Count;
                    PickRow(list, name);
                    Key(list, Keys.F6);
                })
                .Then<frmModulos>(f =>
                {
                    Assert.Equal(name, Field<TextBox>(f, "txtModulo").Text);
                    Field<TextBox>(f, "txtModulo").Text = name + "2";
                    Key(f, Keys.F11);
                })
                .Then<frmListModulos>(list =>
                {
                    Assert.Equal(count, ModulosDA.SelectAll().Count);
                    Assert.Contains(name + "2", GridTexts(list, 6));
                    PickRow(list, name + "2");
                    Key(list, Keys.Delete);
                })
                .Then<frmModulos>(f => Key(f, Keys.Delete))
                .Then<frmListModulos>(list => { Assert.DoesNotContain(name + "2", GridTexts(list, 6)); Key(list, Keys.Escape); })
                .Run(() => new CRUDModulos().ABM());
            // StartsWith covers both the first name and the renamed one, so neither may remain.
            Assert.DoesNotContain(ModulosDA.SelectAll(), m => m.Modulo.StartsWith(name));
            Assert.Empty(messages);
        }

        [Fact]
        public void Modules_toolbar_save_with_a_wrong_number_keeps_the_form_open_and_select_mode_F11_updates()
        {
            string name = Login("Admin", "Admin") + "modn";
            List<string> messages = new Driver()
                .Then<frmListModulos>(list => Key(list, Keys.Insert))
                .Then<frmModulos>(f => { Field<TextBox>(f, "txtModulo").Text = name; Key(f, Keys.F11); })
                .Then<frmListModulos>(list => { PickRow(list, name); Key(list, Keys.F6); })
                .Then<frmModulos>(f =>
                {
                    // The error is shown and the typed values stay for correction.
                    Field<TextBox>(f, "txtCreadopor").Text = "x";
                    // txtCreadopor holds "x", and neither Update nor Insert on the toolbar closes
                    // the form. Each one shows a message, which is why 370 expects exactly two.
                    Press(f, "strBtnUpdate");
                    Assert.True(f.Visible);
                    Press(f, "strBtnInsert");
                    Assert.True(f.Visible);
                    Key(f, Keys.Escape);
                })
                .Then<frmListModulos>(list => Key(list, Keys.Escape))
                .Run(() => new CRUDModulos().ABM());
            Assert.Equal(2, messages.Count);
            // Single shows that neither failed save inserted a copy or changed the stored name.
            Assert.Single(ModulosDA.SelectAll(), m => m.Modulo == name);
            // Opened in SELECT mode, titled as modifying, F11 saves onto the selected module.
            int count = ModulosDA.SelectAll().Count;
            // The list is disposed by using. It only supplies the selected module that the form
            // edits in SELECT mode.
            using (frmListModulos list = new frmListModulos())
            {
                list.setSelectedObject(ModulosDA.SelectAll().Single(m => m.Modulo == name));
                // EditOnF11 receives the form, how to attach it to the list in SELECT mode, the
                // text box to change and the new text "name" + "s".
                EditOnF11(new frmModulos(), f => f.setParent(list, CRUD.SELECT), "txtModulo", name + "s");
            }
            // An unchanged count shows that F11 updated the selected module rather than inserting
            // one.
            Assert.Equal(count, ModulosDA.SelectAll().Count);
            name += "s";
            // The renamed module is removed by its Id, so no rows from this test stay behind.
            ModulosDA.ModulosDeleteById(ModulosDA.SelectAll().Single(m => m.Modulo == name).Id_Modulo);
        }

        [Fact]
        public void Change_password_saves_the_new_one_and_refuses_a_wrong_old_one()
        {
            string smart = Login("Admin", "Admin") + "pwd";
            NewUser(smart);
            // NewUser stored the password "clave", so logging in with it succeeds before the
            // change.
            Assert.NotNull(Factory.getLoginByUsuario(smart, "clave"));
            List<string> messages = new Driver()
                .Then<frmCambiarClave>(f =>
                {
                    Assert.Equal(smart, Field<TextBox>(f, "txtUsuarioSmartID").Text);
                    Field<TextBox>(f, "txtUsuarioPassord").Text = "mala";
                    Field<TextBox>(f, "txtUsuarioNewPassword").Text = "nueva";
                    Field<TextBox>(f, "txtReUsuarioNewPassword").Text = "nueva";
                    // A wrong current password keeps the form open. The second click, with the
                    // right one, saves and closes it, so the two messages arrive in this order.
                    Field<Button>(f, "btnAceptar").PerformClick();
                    Assert.True(f.Visible);
                    Field<TextBox>(f, "txtUsuarioPassord").Text = "clave";
                    Field<Button>(f, "btnAceptar").PerformClick();
                })
                .Run(() => new CRUDCambioDeClave().CambiarClave());
            Assert.Equal(new[]
            {
                "Cambio De Contraseña La contraseña actual no es correcta. Vuelva a escribir la contraseña actual.",
                "Cambio De Contraseña La clave se cambió con exito.",
            }, messages);
            // UsuarioPassord then holds the new password exactly as it was typed.
            Assert.Equal("nueva", User(smart).UsuarioPassord);
        }

        [Fact]
        public void User_levels_list_add_edit_delete()
        {
            string name = Login("Admin", "Admin") + "niv";
            frmListNivelUsuario list = new frmListNivelUsuario();
            // The level list gets a Caller as parent in READ mode, and ShowDialog in Run then
            // drives it like any other list.
            list.setFormParent(new Caller(), CRUD.READ);
            List<string> messages = new Driver()
                .Then<frmListNivelUsuario>(l => { Assert.Contains("Operador", GridTexts(l, 2)); Press(l, "strBtnInsert"); })
                .Then<frmNivelUsuario>(f =>
                {
                    Field<TextBox>(f, "txtNivel").Text = "9";
                    Field<TextBox>(f, "txtDescripcion").Text = name;
                    Key(f, Keys.F11);
                })
                .Then<frmListNivelUsuario>(l => { Assert.Contains(name, GridTexts(l, 2)); PickRow(l, name); Press(l, "strBtnOpen"); })
                .Then<frmNivelUsuario>(f =>
                {
                    Assert.Equal(name, Field<TextBox>(f, "txtDescripcion").Text);
                    Field<TextBox>(f, "txtDescripcion").Text = name + "2";
                    Key(f, Keys.F11);
                })
                .Then<frmListNivelUsuario>(l => { Assert.Contains(name + "2", GridTexts(l, 2)); PickRow(l, name + "2"); Press(l, "strBtnDelete"); })
                .Then<frmNivelUsuario>(f => Key(f, Keys.F11))
                .Then<frmListNivelUsuario>(l => { Assert.DoesNotContain(name + "2", GridTexts(l, 2)); Key(l, Keys.Escape); })
                .Run(() => list.ShowDialog());
            // The null check skips levels without a description before StartsWith is called.
            Assert.DoesNotContain(NivelUsuarioDA.SelectAll(), n => n.Descripcion != null && n.Descripcion.StartsWith(name));
            Assert.Empty(messages);
        }

        [Fact]
        public void User_level_Delete_and_Insert_keys_edit_the_text_and_Delete_deletes_in_delete_mode()
        {
            string name = Login("Admin", "Admin") + "key";
            // The level is written directly through the DA with Nivel "8", so the list already
            // holds it when it opens.
            NivelUsuarioDA.NivelUsuarioInsert(new NivelUsuario { Nivel = "8", Descripcion = name });
            frmListNivelUsuario list = new frmListNivelUsuario();
            list.setFormParent(new Caller(), CRUD.READ);
            List<string> messages = new Driver()
                .Then<frmListNivelUsuario>(l => { PickRow(l, name); Press(l, "strBtnOpen"); })
                .Then<frmNivelUsuario>(f =>
                {
                    TextBox text = Field<TextBox>(f, "txtDescripcion");
                    // With the text box focused, Delete and Insert go to the text instead of
                    // deleting or inserting the record, so the form stays open. Escape then drops
                    // the typed "x", and the next step still finds the old name.
                    f.ActiveControl = text;
                    text.Text = name + "x";
                    Key(f, Keys.Delete);
                    Key(f, Keys.Insert);
                    Assert.True(f.Visible);
                    Key(f, Keys.Escape);
                })
                .Then<frmListNivelUsuario>(l => { Assert.Contains(name, GridTexts(l, 2)); PickRow(l, name); Press(l, "strBtnDelete"); })
                .Then<frmNivelUsuario>(f => { f.ActiveControl = Field<TextBox>(f, "txtDescripcion"); Key(f, Keys.Delete); })
                .Then<frmListNivelUsuario>(l => { Assert.DoesNotContain(name, GridTexts(l, 2)); Key(l, Keys.Escape); })
                .Run(() => list.ShowDialog());
            // In delete mode, Delete does delete the level even though the text box has focus.
            Assert.DoesNotContain(NivelUsuarioDA.SelectAll(), n => n.Descripcion != null && n.Descripcion.StartsWith(name));
            Assert.Empty(messages);
        }

        [Fact]
        public void Access_profiles_list_shows_the_rows_and_edits_one()
        {
            string smart = Login("Admin", "Admin") + "acc";
            Usuarios seed = NewUser(smart);
            // Single holds because NewUser writes exactly one access row.
            AccesosPerfiles row = AccesosPerfilesDA.SelectByUsuarioid(seed.Usuarioid).Single();
            frmListAccesosPerfiles list = new frmListAccesosPerfiles();
            list.setFormParent(new Caller(), CRUD.LIST);
            List<string> messages = new Driver()
                .Then<frmListAccesosPerfiles>(l =>
                {
                    DataGridView dgv = Grid(l);
                    // Column 0 holds Generadorid. The row is located by that value and Return
                    // opens it.
                    dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value) == row.Generadorid.ToString()).Cells[0];
                    Key(l, Keys.Return);
                })
                .Then<frmAccesosPerfiles>(f =>
                {
                    // Alta starts checked because NewUser stored "1".
                    Assert.True(Field<CheckBox>(f, "chkAlta").Checked);
                    Field<CheckBox>(f, "chkAlta").Checked = false;
                    Key(f, Keys.F11);
                })
                .Then<frmListAccesosPerfiles>(l => Key(l, Keys.Escape))
                .Run(() => list.ShowDialog());
            Assert.Empty(messages);
            // Reading the row back by Generadorid shows that only Alta changed; module and user
            // stay as they were.
            AccesosPerfiles saved = AccesosPerfilesDA.AccesosPerfilesSelectById(row.Generadorid);
            Assert.Equal("0", saved.Alta);
            Assert.Equal(100m, saved.ModuloID);
            Assert.Equal(seed.Usuarioid, saved.Usuarioid);
        }

        [Fact]
        public void Test_frmListDemoras_opens()
        {
            Login("Admin", "Admin");
            bool shown = false;
            var demoras = new Privenex.Seguimiento.Test.frmListDemoras();
            // The form is opened without a parent, in EDIT mode, and the test only checks that it
            // becomes visible.
            demoras.setParent(null, CRUD.EDIT);
            List<string> messages = new Driver()
                .Then<Privenex.Seguimiento.Test.frmListDemoras>(f => { shown = f.Visible; f.Close(); })
                .Run(() => demoras.ShowDialog());
            Assert.True(shown);
            Assert.Empty(messages);
        }

        // ---- the rules the jobs rest on -------------------------------------------------------

        [Fact]
        public void Operador_without_rights_on_module_105_cannot_add_edit_or_delete_users()
        {
            // operador has no rights on module 105, so each toolbar action must refuse.
            Login("operador", "operador");
            int before = UsuariosDA.SelectAllEx().Count;
            List<string> messages = new List<string>();
            frmListUsuarios list = OpenUsersList(out Form mdi, messages);
            FocusRow(list, "UsuarioSmartID", "operador");
            // Every refused button must leave no frmUsuarios open. Copiar gives the same "agregar"
            // message as Agregar, so a copy counts as an add.
            foreach (string item in new[] { "bbiAgregar", "bbiCopiar", "bbiEditar", "bbiEliminar" })
            {
                messages.AddRange(new Driver().Run(() => Bar(list, item)));
                Assert.Empty(Application.OpenForms.OfType<frmUsuarios>());
            }
            mdi.Dispose();
            Assert.Equal(new[]
            {
                "Seguimiento No posee permisos para agregar datos en el módulo seleccionado.",
                "Seguimiento No posee permisos para agregar datos en el módulo seleccionado.",
                "Seguimiento No posee permisos para modificar datos en el módulo seleccionado.",
                "Seguimiento No posee permisos para eliminar datos en el módulo seleccionado.",
            }, messages);
            // The user count is compared again after the refusals, so nothing was written.
            Assert.Equal(before, UsuariosDA.SelectAllEx().Count);
        }

        [Fact]
        public void Cancelling_a_dialog_leaves_lists_and_rights_as_they_were()
        {
            string smart = Login("Admin", "Admin") + "esc";
            Usuarios seed = NewUser(smart);
            // Users list: Escape in the new-user dialog does not reload the list; a save does.
            List<string> messages = new List<string>();
            frmListUsuarios list = OpenUsersList(out Form mdi, messages);
            // The data source reference is kept so that Same can show that Escape did not reassign
            // it, while a save would.
            object shown = Field<DevExpress.XtraGrid.GridControl>(list, "gridControl1").DataSource;
            messages.AddRange(new Driver().Then<frmUsuarios>(f => Key(f, Keys.Escape)).Run(() => Bar(list, "bbiAgregar")));
            Assert.Same(shown, Field<DevExpress.XtraGrid.GridControl>(list, "gridControl1").DataSource);

            // frmUsuarios: Escape in frmAccesosPerfiles keeps the access row as it was.
            FocusRow(list, "UsuarioSmartID", smart);
            messages.AddRange(new Driver()
                .Then<frmUsuarios>(f =>
                {
                    DataGridView grid = Grid(f, "dgvAccesosPerfiles");
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    Field<Button>(f, "btnModificarAccesosPerfiles").PerformClick();
                })
                .Then<frmAccesosPerfiles>(a => { Field<CheckBox>(a, "chkBaja").Checked = false; Key(a, Keys.Escape); })
                .Then<frmUsuarios>(f =>
                {
                    // Baja is still true after Escape in frmAccesosPerfiles, and 567 shows the
                    // stored value is still "1".
                    Assert.True((bool)Grid(f, "dgvAccesosPerfiles").Rows[0].Cells[5].Value);
                    Key(f, Keys.Escape);
                })
                .Run(() => Bar(list, "bbiEditar")));
            mdi.Dispose();
            Assert.Empty(messages);
            Assert.Equal("1", AccesosPerfilesDA.SelectByUsuarioid(seed.Usuarioid).Single().Baja);
        }

        // ---- helpers --------------------------------------------------------------------------

        /// <summary>Logs in through 005's Factory as the programs do; returns a unique prefix for rows.</summary>
        private static string Login(string user, string password)
        {
            // A null from getLoginByUsuario fails the test before any screen opens.
            Db.Ready();
            Assert.NotNull(Factory.getLoginByUsuario(user, password));
            // The "N" format gives 32 hex digits without dashes, and only the first eight are
            // kept.
            return "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>A user with one access row (module 100 unless given, all rights but the given modify right) written through 005's DA.</summary>
        internal static Usuarios NewUser(string smart, int modulo = 100, string modificacion = "1")
        {
            // The level, group and SMTP values are fixed; SmtpPuerto 0 and SmtpEnableSsl 0 go into
            // storage as given.
            Usuarios u = new Usuarios
            {
                NivelId = 3, Grupoid = 2, UsuarioNombre = "Usuario " + smart, Email = smart + "@example.com",
                UsuarioSmartID = smart, UsuarioPassord = "clave", UsuarioSmtp = smart, PasswordSmtp = "smtp",
                SmtpServer = "127.0.0.1", SmtpPuerto = 0, SmtpEnableSsl = 0
            };
            // The id returned by UsuariosInsert links the access row to the new user.
            decimal id = UsuariosDA.UsuariosInsert(u);
            AccesosPerfilesDA.AccesosPerfilesInsert(new AccesosPerfiles
            {
                ModuloID = modulo, ModuloAcceso = "1", Alta = "1", Modificacion = modificacion, Baja = "1", Consulta = "1", Autorizacion = "1", Usuarioid = id
            });
            // The user is read back so the caller gets what the database holds, ids included.
            return UsuariosDA.UsuariosSelectById(id);
        }

        private static Usuarios User(string smart)
        {
            // SelectAllEx finds the user by smart ID and UsuariosSelectById loads the full row.
            // The result is null when no user matches.
            UsuariosEx ex = UsuariosDA.SelectAllEx().FirstOrDefault(u => u.UsuarioSmartID == smart);
            return ex == null ? null : UsuariosDA.UsuariosSelectById(ex.Usuarioid);
        }

        private static void FillUser(frmUsuarios f, string smart)
        {
            Field<TextBox>(f, "txtUsuarioNombre").Text = "Usuario " + smart;
            Field<TextBox>(f, "txtEmail").Text = smart + "@example.com";
            Field<TextBox>(f, "txtUsuarioSmartID").Text = smart;
            Field<TextBox>(f, "txtUsuarioPassord").Text = "clave";
            // SelectedIndex picks combo positions, not ids.
            Field<ComboBox>(f, "cboNivelId").SelectedIndex = 2;
            Field<ComboBox>(f, "cboGrupoid").SelectedIndex = 1;
            Field<TextBox>(f, "txtUsuarioSmtp").Text = smart;
            Field<TextBox>(f, "txtPasswordSmtp").Text = "smtp";
        }

        /// <summary>
        /// Opens the users list as an MDI child of a host window (CRUDUsuarios.ABM(Form)); message
        /// boxes on the way are closed and added to messages.
        /// </summary>
        private static frmListUsuarios OpenUsersList(out Form mdi, List<string> messages)
        {
            // A local copy of the form is needed because a lambda cannot capture an out parameter.
            // ABM(Form) opens the list as an MDI child of this host.
            Form host = mdi = new Form { IsMdiContainer = true, Width = 1000, Height = 700 };
            // DoEvents processes pending window messages before Run returns, so the child is in
            // MdiChildren when it is read.
            messages.AddRange(new Driver().Run(() => { host.Show(); new CRUDUsuarios().ABM(host); Application.DoEvents(); }));
            // Single fails if ABM opened no list or more than one.
            return mdi.MdiChildren.OfType<frmListUsuarios>().Single();
        }

        private static List<UsuariosEx> Rows(frmListUsuarios list)
        {
            // The cast assumes the grid is bound to a List<UsuariosEx>; any other source would
            // throw here.
            return (List<UsuariosEx>)Field<DevExpress.XtraGrid.GridControl>(list, "gridControl1").DataSource;
        }

        private static List<string> GridTexts(Form list, int column)
        {
            // Convert.ToString turns a null cell into an empty string, so rows with blank cells
            // can still be compared.
            return Grid(list).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        /// <summary>Clicks a DevExpress bar item (ribbon button) of the form.</summary>
        private static void Bar(Form form, string item)
        {
            // PerformClick raises the bar item's click as a user click would.
            Field<BarItem>(form, item).PerformClick();
        }

        /// <summary>The screen that opens a list without a row of its own chosen (-1, -1).</summary>
        private class Caller : ICRUD
        {
            /// <summary>
            /// getID and getID2 both return -1, which the lists read as no row chosen.
            /// setFormParent ignores its arguments.
            /// </summary>
            private int _ret = -1;
            private bool _cancel;
            public int getID() { return -1; }
            public int getID2() { return -1; }
            public int getRet() { return _ret; }
            public void setRet(int ret) { _ret = ret; }
            public bool getCancel() { return _cancel; }
            public void setCancel(bool cancel) { _cancel = cancel; }
            public void setFormParent(ICRUD f, CRUD modo) { }
        }
    }
}
