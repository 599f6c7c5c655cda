using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Privenex.Users;
using Privenex.Users.Frm;
using Privenex.Util.Crud;
using TalsaNia.Dao;
using Xunit;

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
            string smart = Login("Admin", "Admin") + "add";
            using (Boxes boxes = new Boxes())
            {
                frmListUsuarios list = OpenUsersList(out Form mdi);
                Assert.Contains(Rows(list), u => u.UsuarioSmartID == "operador");

                OnOpen<frmUsuarios>(f => { FillUser(f, smart); Bar(f, "btiGuardar"); });
                Bar(list, "bbiAgregar");

                Usuarios u1 = User(smart);
                Assert.NotNull(u1);
                Assert.Equal(u1.Usuarioid, u1.Generadorid);
                List<AccesosPerfiles> rights = AccesosPerfilesDA.SelectByUsuarioid(u1.Usuarioid);
                Assert.Equal(ModulosDA.SelectAll().Count, rights.Count);
                Assert.All(rights, r => Assert.Equal("1", r.Alta));
                Assert.Contains(Rows(list), u => u.UsuarioSmartID == smart);
                Assert.Empty(boxes.Texts);
                mdi.Dispose();
            }
        }

        [Fact]
        public void Users_copy_clones_the_rights_of_the_focused_user()
        {
            string smart = Login("Admin", "Admin") + "copy";
            using (Boxes boxes = new Boxes())
            {
                frmListUsuarios list = OpenUsersList(out Form mdi);
                Focus(list, "operador");
                OnOpen<frmUsuarios>(f => { FillUser(f, smart); Bar(f, "btiGuardar"); });
                Bar(list, "bbiCopiar");

                Usuarios copy = User(smart);
                Assert.NotNull(copy);
                var from = AccesosPerfilesDA.SelectByUsuarioid(2).OrderBy(a => a.ModuloID).Select(a => a.ModuloID + a.Alta + a.Consulta).ToList();
                var to = AccesosPerfilesDA.SelectByUsuarioid(copy.Usuarioid).OrderBy(a => a.ModuloID).Select(a => a.ModuloID + a.Alta + a.Consulta).ToList();
                Assert.Equal(from, to);
                Assert.Empty(boxes.Texts);
                mdi.Dispose();
            }
        }

        [Fact]
        public void Users_edit_saves_the_fields_and_one_access_row_edited_in_frmAccesosPerfiles()
        {
            string smart = Login("Admin", "Admin") + "edit";
            Usuarios seed = NewUser(smart);
            using (Boxes boxes = new Boxes())
            {
                frmListUsuarios list = OpenUsersList(out Form mdi);
                Focus(list, smart);
                OnOpen<frmUsuarios>(f =>
                {
                    Ctl<TextBox>(f, "txtUsuarioNombre").Text = "Nombre editado";
                    DataGridView grid = Ctl<DataGridView>(f, "dgvAccesosPerfiles");
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    OnOpen<frmAccesosPerfiles>(a =>
                    {
                        Ctl<CheckBox>(a, "chkBaja").Checked = false;
                        Key(a, Keys.F11);
                    });
                    Ctl<Button>(f, "btnModificarAccesosPerfiles").PerformClick();
                    Assert.False((bool)grid.Rows[0].Cells[5].Value);
                    Bar(f, "btiGuardar");
                });
                Bar(list, "bbiEditar");

                Assert.Equal("Nombre editado", User(smart).UsuarioNombre);
                AccesosPerfiles row = AccesosPerfilesDA.SelectByUsuarioid(seed.Usuarioid).Single();
                Assert.Equal(100m, row.ModuloID);
                Assert.Equal("0", row.Baja);
                Assert.Equal("1", row.Alta);
                Assert.Empty(boxes.Texts);
                mdi.Dispose();
            }
        }

        [Fact]
        public void Users_delete_removes_the_user_and_its_rights()
        {
            string smart = Login("Admin", "Admin") + "del";
            Usuarios seed = NewUser(smart);
            using (Boxes boxes = new Boxes())
            {
                frmListUsuarios list = OpenUsersList(out Form mdi);
                Focus(list, smart);
                OnOpen<frmUsuarios>(f => Bar(f, "btiEliminar"));
                Bar(list, "bbiEliminar");

                Assert.Null(User(smart));
                Assert.Empty(AccesosPerfilesDA.SelectByUsuarioid(seed.Usuarioid));
                Assert.DoesNotContain(Rows(list), u => u.UsuarioSmartID == smart);
                Assert.Empty(boxes.Texts);
                mdi.Dispose();
            }
        }

        [Fact]
        public void Users_list_print_preview_and_export()
        {
            Login("Admin", "Admin");
            using (Boxes boxes = new Boxes())
            {
                frmListUsuarios list = OpenUsersList(out Form mdi);
                bool previewed = false;
                OnOpen<PrintPreviewDialog>(d => { previewed = d.Document != null; d.Close(); });
                Bar(list, "bbiPrintPreview");
                Assert.True(previewed);
                // Under Xvfb there is no printer; Mono's preview says so and still shows the pages.
                boxes.Texts.Remove("No printers are installed.");

                string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                DateTime before = DateTime.Now.AddSeconds(-1);
                Bar(list, "bbiExportar");
                FileInfo file = new DirectoryInfo(folder).GetFiles("Exp_Canales_*.XLS")
                    .Where(x => x.LastWriteTime >= before).OrderByDescending(x => x.LastWriteTime).FirstOrDefault();
                Assert.NotNull(file);
                string text = File.ReadAllText(file.FullName);
                file.Delete();
                Assert.Contains("operador", text);
                Assert.Empty(boxes.Texts);
                mdi.Dispose();
            }
        }

        [Fact]
        public void Users_test_mail_sends_through_the_users_smtp_settings()
        {
            string smart = Login("Admin", "Admin") + "mail";
            NewUser(smart);
            int port = FreePort();
            string python = File.Exists("/usr/bin/python3") ? "/usr/bin/python3" : "python3";
            ProcessStartInfo start = new ProcessStartInfo(python, "-u -m aiosmtpd -n -l 127.0.0.1:" + port)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process smtp = Process.Start(start))
            using (Boxes boxes = new Boxes())
            {
                var received = new System.Text.StringBuilder();
                smtp.OutputDataReceived += (s, e) => { lock (received) received.AppendLine(e.Data); };
                smtp.BeginOutputReadLine();
                WaitForPort(port);
                try
                {
                    frmListUsuarios list = OpenUsersList(out Form mdi);
                    Focus(list, smart);
                    OnOpen<frmUsuarios>(f =>
                    {
                        Ctl<TextBox>(f, "txtSmtpServer").Text = "127.0.0.1";
                        Ctl<TextBox>(f, "txtSmtpPuerto").Text = port.ToString();
                        Ctl<Button>(f, "btnTestMail").PerformClick();
                        Bar(f, "briCerrar");
                    });
                    Bar(list, "bbiEditar");
                    mdi.Dispose();
                    Assert.Equal(new[] { "Test Envio De Mails: Se pudo enviar el mail. " }, boxes.Captioned);
                    for (int i = 0; i < 50 && !received.ToString().Contains("Test mail usuario"); i++)
                        System.Threading.Thread.Sleep(100);
                    lock (received) Assert.Contains("Subject: Test mail usuario: Usuario " + smart, received.ToString());
                }
                finally
                {
                    smtp.Kill();
                }
            }
        }

        [Fact]
        public void Groups_list_add_edit_delete()
        {
            string name = Login("Admin", "Admin") + "grp";
            using (Boxes boxes = new Boxes())
            {
                OnOpen<frmListGrupos>(list =>
                {
                    Assert.Contains("Operaciones", GridTexts(list, 1));
                    OnOpen<frmGrupos>(f => { Ctl<TextBox>(f, "txtGrupoNombre").Text = name; Tool(f, "strBtnInsert"); });
                    Tool(list, "strBtnInsert");
                    Assert.Contains(name, GridTexts(list, 1));

                    SelectRow(list, 1, name);
                    OnOpen<frmGrupos>(f =>
                    {
                        Assert.Equal(name, Ctl<TextBox>(f, "txtGrupoNombre").Text);
                        Ctl<TextBox>(f, "txtGrupoNombre").Text = name + "2";
                        Key(f, Keys.F11);
                    });
                    Tool(list, "strBtnOpen");
                    Assert.Contains(name + "2", GruposDA.SelectAll().Select(g => g.GrupoNombre));
                    Assert.DoesNotContain(name, GruposDA.SelectAll().Select(g => g.GrupoNombre));

                    SelectRow(list, 1, name + "2");
                    OnOpen<frmGrupos>(f => Key(f, Keys.Delete));
                    Tool(list, "strBtnDelete");
                    Assert.DoesNotContain(name + "2", GridTexts(list, 1));
                    Key(list, Keys.Escape);
                });
                new CRUDGrupos().ABM();
                Assert.DoesNotContain(name + "2", GruposDA.SelectAll().Select(g => g.GrupoNombre));
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void Modules_list_add_edit_delete()
        {
            string name = Login("Admin", "Admin") + "mod";
            using (Boxes boxes = new Boxes())
            {
                OnOpen<frmListModulos>(list =>
                {
                    Assert.Contains("PERMISOS_USUARIO", GridTexts(list, 6));
                    OnOpen<frmModulos>(f => { Ctl<TextBox>(f, "txtModulo").Text = name; Key(f, Keys.F11); });
                    Key(list, Keys.Insert);
                    Assert.Contains(name, GridTexts(list, 6));
                    int count = ModulosDA.SelectAll().Count;

                    SelectRow(list, 6, name);
                    OnOpen<frmModulos>(f =>
                    {
                        Assert.Equal(name, Ctl<TextBox>(f, "txtModulo").Text);
                        Ctl<TextBox>(f, "txtModulo").Text = name + "2";
                        Key(f, Keys.F11);
                    });
                    Key(list, Keys.F6);
                    Assert.Equal(count, ModulosDA.SelectAll().Count);
                    Assert.Contains(name + "2", GridTexts(list, 6));

                    SelectRow(list, 6, name + "2");
                    OnOpen<frmModulos>(f => Key(f, Keys.Delete));
                    Key(list, Keys.Delete);
                    Assert.DoesNotContain(name + "2", GridTexts(list, 6));
                    Key(list, Keys.Escape);
                });
                new CRUDModulos().ABM();
                Assert.DoesNotContain(ModulosDA.SelectAll(), m => m.Modulo.StartsWith(name));
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void Change_password_saves_the_new_one_and_refuses_a_wrong_old_one()
        {
            string smart = Login("Admin", "Admin") + "pwd";
            NewUser(smart);
            Assert.NotNull(Factory.getLoginByUsuario(smart, "clave"));
            using (Boxes boxes = new Boxes())
            {
                OnOpen<frmCambiarClave>(f =>
                {
                    Assert.Equal(smart, Ctl<TextBox>(f, "txtUsuarioSmartID").Text);
                    Ctl<TextBox>(f, "txtUsuarioPassord").Text = "mala";
                    Ctl<TextBox>(f, "txtUsuarioNewPassword").Text = "nueva";
                    Ctl<TextBox>(f, "txtReUsuarioNewPassword").Text = "nueva";
                    Ctl<Button>(f, "btnAceptar").PerformClick();
                    Assert.True(f.Visible);
                    Ctl<TextBox>(f, "txtUsuarioPassord").Text = "clave";
                    Ctl<Button>(f, "btnAceptar").PerformClick();
                });
                new CRUDCambioDeClave().CambiarClave();
                Assert.Equal(new[] { "La contraseña actual no es correcta. Vuelva a escribir la contraseña actual.", "La clave se cambió con exito." }, boxes.Texts);
            }
            Assert.Equal("nueva", User(smart).UsuarioPassord);
        }

        [Fact]
        public void User_levels_list_add_edit_delete()
        {
            string name = Login("Admin", "Admin") + "niv";
            using (Boxes boxes = new Boxes())
            {
                frmListNivelUsuario list = new frmListNivelUsuario();
                list.setFormParent(new Caller(), CRUD.READ);
                OnOpen<frmListNivelUsuario>(l =>
                {
                    Assert.Contains("Operador", GridTexts(l, 2));
                    OnOpen<frmNivelUsuario>(f =>
                    {
                        Ctl<TextBox>(f, "txtNivel").Text = "9";
                        Ctl<TextBox>(f, "txtDescripcion").Text = name;
                        Key(f, Keys.F11);
                    });
                    Tool(l, "strBtnInsert");
                    Assert.Contains(name, GridTexts(l, 2));

                    SelectRow(l, 2, name);
                    OnOpen<frmNivelUsuario>(f =>
                    {
                        Assert.Equal(name, Ctl<TextBox>(f, "txtDescripcion").Text);
                        Ctl<TextBox>(f, "txtDescripcion").Text = name + "2";
                        Key(f, Keys.F11);
                    });
                    Tool(l, "strBtnOpen");
                    Assert.Contains(name + "2", GridTexts(l, 2));

                    SelectRow(l, 2, name + "2");
                    OnOpen<frmNivelUsuario>(f => Key(f, Keys.F11));
                    Tool(l, "strBtnDelete");
                    Assert.DoesNotContain(name + "2", GridTexts(l, 2));
                    Key(l, Keys.Escape);
                });
                list.ShowDialog();
                Assert.DoesNotContain(NivelUsuarioDA.SelectAll(), n => n.Descripcion != null && n.Descripcion.StartsWith(name));
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void Access_profiles_list_shows_the_rows_and_edits_one()
        {
            string smart = Login("Admin", "Admin") + "acc";
            Usuarios seed = NewUser(smart);
            AccesosPerfiles row = AccesosPerfilesDA.SelectByUsuarioid(seed.Usuarioid).Single();
            using (Boxes boxes = new Boxes())
            {
                frmListAccesosPerfiles list = new frmListAccesosPerfiles();
                list.setFormParent(new Caller(), CRUD.LIST);
                OnOpen<frmListAccesosPerfiles>(l =>
                {
                    SelectRow(l, 0, row.Generadorid.ToString());
                    OnOpen<frmAccesosPerfiles>(f =>
                    {
                        Assert.True(Ctl<CheckBox>(f, "chkAlta").Checked);
                        Ctl<CheckBox>(f, "chkAlta").Checked = false;
                        Key(f, Keys.F11);
                    });
                    Key(l, Keys.Return);
                    Key(l, Keys.Escape);
                });
                list.ShowDialog();
                Assert.Empty(boxes.Texts);
            }
            AccesosPerfiles saved = AccesosPerfilesDA.AccesosPerfilesSelectById(row.Generadorid);
            Assert.Equal("0", saved.Alta);
            Assert.Equal(100m, saved.ModuloID);
            Assert.Equal(seed.Usuarioid, saved.Usuarioid);
        }

        [Fact]
        public void Test_frmListDemoras_opens()
        {
            Login("Admin", "Admin");
            using (Boxes boxes = new Boxes())
            {
                bool shown = false;
                var demoras = new Privenex.Seguimiento.Test.frmListDemoras();
                demoras.setParent(null, CRUD.EDIT);
                OnOpen<Privenex.Seguimiento.Test.frmListDemoras>(f => { shown = f.Visible; f.Close(); });
                demoras.ShowDialog();
                Assert.True(shown);
                Assert.Empty(boxes.Texts);
            }
        }

        // ---- the rules the jobs rest on -------------------------------------------------------

        [Fact]
        public void Operador_without_rights_on_module_105_cannot_add_edit_or_delete_users()
        {
            Login("operador", "operador");
            int before = UsuariosDA.SelectAllEx().Count;
            using (Boxes boxes = new Boxes())
            {
                frmListUsuarios list = OpenUsersList(out Form mdi);
                Focus(list, "operador");
                foreach (string item in new[] { "bbiAgregar", "bbiCopiar", "bbiEditar", "bbiEliminar" })
                {
                    Bar(list, item);
                    Assert.Empty(Application.OpenForms.OfType<frmUsuarios>());
                }
                mdi.Dispose();
                Assert.Equal(new[]
                {
                    "Seguimiento: No posee permisos para agregar datos en el módulo seleccionado.",
                    "Seguimiento: No posee permisos para agregar datos en el módulo seleccionado.",
                    "Seguimiento: No posee permisos para modificar datos en el módulo seleccionado.",
                    "Seguimiento: No posee permisos para eliminar datos en el módulo seleccionado.",
                }, boxes.Captioned);
            }
            Assert.Equal(before, UsuariosDA.SelectAllEx().Count);
        }

        [Fact]
        public void Cancelling_a_dialog_leaves_lists_and_rights_as_they_were()
        {
            string smart = Login("Admin", "Admin") + "esc";
            Usuarios seed = NewUser(smart);
            using (Boxes boxes = new Boxes())
            {
                // Users list: Escape in the new-user dialog does not reload the list; a save does.
                frmListUsuarios list = OpenUsersList(out Form mdi);
                object shown = Ctl<DevExpress.XtraGrid.GridControl>(list, "gridControl1").DataSource;
                OnOpen<frmUsuarios>(f => Key(f, Keys.Escape));
                Bar(list, "bbiAgregar");
                Assert.Same(shown, Ctl<DevExpress.XtraGrid.GridControl>(list, "gridControl1").DataSource);

                // frmUsuarios: Escape in frmAccesosPerfiles keeps the access row as it was.
                Focus(list, smart);
                OnOpen<frmUsuarios>(f =>
                {
                    DataGridView grid = Ctl<DataGridView>(f, "dgvAccesosPerfiles");
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    OnOpen<frmAccesosPerfiles>(a => { Ctl<CheckBox>(a, "chkBaja").Checked = false; Key(a, Keys.Escape); });
                    Ctl<Button>(f, "btnModificarAccesosPerfiles").PerformClick();
                    Assert.True((bool)grid.Rows[0].Cells[5].Value);
                    Key(f, Keys.Escape);
                });
                Bar(list, "bbiEditar");
                mdi.Dispose();
                Assert.Empty(boxes.Texts);
            }
            Assert.Equal("1", AccesosPerfilesDA.SelectByUsuarioid(seed.Usuarioid).Single().Baja);
        }

        // ---- helpers --------------------------------------------------------------------------

        /// <summary>Logs in through 005's Factory as the programs do; returns a unique prefix for rows.</summary>
        private static string Login(string user, string password)
        {
            Db.Ready();
            Assert.NotNull(Factory.getLoginByUsuario(user, password));
            return "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>A user with one access row (module 100, all rights) written through 005's DA.</summary>
        private static Usuarios NewUser(string smart)
        {
            Usuarios u = new Usuarios
            {
                NivelId = 3, Grupoid = 2, UsuarioNombre = "Usuario " + smart, Email = smart + "@example.com",
                UsuarioSmartID = smart, UsuarioPassord = "clave", UsuarioSmtp = smart, PasswordSmtp = "smtp",
                SmtpServer = "127.0.0.1", SmtpPuerto = 0, SmtpEnableSsl = 0
            };
            decimal id = UsuariosDA.UsuariosInsert(u);
            AccesosPerfilesDA.AccesosPerfilesInsert(new AccesosPerfiles
            {
                ModuloID = 100, ModuloAcceso = "1", Alta = "1", Modificacion = "1", Baja = "1", Consulta = "1", Autorizacion = "1", Usuarioid = id
            });
            return UsuariosDA.UsuariosSelectById(id);
        }

        private static Usuarios User(string smart)
        {
            UsuariosEx ex = UsuariosDA.SelectAllEx().FirstOrDefault(u => u.UsuarioSmartID == smart);
            return ex == null ? null : UsuariosDA.UsuariosSelectById(ex.Usuarioid);
        }

        private static void FillUser(frmUsuarios f, string smart)
        {
            Ctl<TextBox>(f, "txtUsuarioNombre").Text = "Usuario " + smart;
            Ctl<TextBox>(f, "txtEmail").Text = smart + "@example.com";
            Ctl<TextBox>(f, "txtUsuarioSmartID").Text = smart;
            Ctl<TextBox>(f, "txtUsuarioPassord").Text = "clave";
            Ctl<ComboBox>(f, "cboNivelId").SelectedIndex = 2;
            Ctl<ComboBox>(f, "cboGrupoid").SelectedIndex = 1;
            Ctl<TextBox>(f, "txtUsuarioSmtp").Text = smart;
            Ctl<TextBox>(f, "txtPasswordSmtp").Text = "smtp";
        }

        /// <summary>Opens the users list as an MDI child of a host window (CRUDUsuarios.ABM(Form)).</summary>
        private static frmListUsuarios OpenUsersList(out Form mdi)
        {
            mdi = new Form { IsMdiContainer = true, Width = 1000, Height = 700 };
            mdi.Show();
            new CRUDUsuarios().ABM(mdi);
            Application.DoEvents();
            return mdi.MdiChildren.OfType<frmListUsuarios>().Single();
        }

        private static List<UsuariosEx> Rows(frmListUsuarios list)
        {
            return (List<UsuariosEx>)Ctl<DevExpress.XtraGrid.GridControl>(list, "gridControl1").DataSource;
        }

        private static void Focus(frmListUsuarios list, string smart)
        {
            int index = Rows(list).FindIndex(u => u.UsuarioSmartID == smart);
            Assert.True(index >= 0, smart + " is not in the list");
            var view = Ctl<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView1");
            view.FocusedRowHandle = view.GetRowHandle(index);
            Assert.Equal(smart, ((UsuariosEx)view.GetFocusedRow()).UsuarioSmartID);
        }

        private static List<string> GridTexts(Form list, int column)
        {
            DataGridView dgv = Ctl<DataGridView>(list, "dgv");
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        private static void SelectRow(Form list, int column, string text)
        {
            DataGridView dgv = Ctl<DataGridView>(list, "dgv");
            DataGridViewRow row = dgv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[column].Value) == text);
            dgv.CurrentCell = row.Cells[column];
        }

        private static T Ctl<T>(object form, string name) where T : class
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(form);
            }
            throw new ArgumentException(form.GetType().Name + " has no " + name);
        }

        private static void Bar(Form form, string item)
        {
            Ctl<BarItem>(form, item).PerformClick();
        }

        private static void Tool(Form form, string item)
        {
            Ctl<ToolStripItem>(form, item).PerformClick();
        }

        /// <summary>Presses a key on the form (KeyPreview is on in these forms).</summary>
        private static void Key(Form form, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>
        /// Once a form of type T is shown (a dialog opened by the next step), runs act on it, then
        /// closes it if act left it open. A failure inside act is kept and rethrown by the next
        /// Boxes.Dispose, so the test fails instead of hanging.
        /// </summary>
        private static void OnOpen<T>(Action<T> act) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                // A message box over the dialog goes first (Boxes closes it), then the dialog.
                if (Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm" && f.Visible)) return;
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                {
                    if (++ticks > 300) { timer.Stop(); Boxes.Fail(new TimeoutException(typeof(T).Name + " did not open")); }
                    return;
                }
                timer.Stop();
                timer.Dispose();
                Boxes.Opened.Add(form);
                try { act(form); }
                catch (Exception ex) { Boxes.Fail(ex); }
                if (!form.IsDisposed && form.Visible) form.Close();
            };
            timer.Start();
        }

        private static int FreePort()
        {
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static void WaitForPort(int port)
        {
            for (int i = 0; i < 100; i++)
            {
                try { using (new System.Net.Sockets.TcpClient("127.0.0.1", port)) return; }
                catch (System.Net.Sockets.SocketException) { System.Threading.Thread.Sleep(100); }
            }
            throw new TimeoutException("aiosmtpd did not start");
        }

        /// <summary>The screen that opens a list without a row of its own chosen (-1, -1).</summary>
        private class Caller : ICRUD
        {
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

        /// <summary>
        /// Closes the message boxes the code shows (only those: the dialogs under test stay open)
        /// and keeps their texts; Dispose rethrows a failure seen inside a dialog step.
        /// </summary>
        private sealed class Boxes : IDisposable
        {
            private static Exception _failure;
            /// <summary>The dialogs the steps met; the code never disposes them, so Dispose does.</summary>
            public static readonly List<Form> Opened = new List<Form>();
            public readonly List<string> Texts = new List<string>();
            public readonly List<string> Captioned = new List<string>();
            private readonly Timer _timer = new Timer { Interval = 150 };

            public Boxes()
            {
                _failure = null;
                _timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                        {
                            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                            string message = text != null ? (string)text.GetValue(f) : f.Text;
                            Texts.Add(message);
                            Captioned.Add(f.Text + ": " + message);
                            f.Close();
                        }
                        else if (f is System.Windows.Forms.ThreadExceptionDialog && f.Visible)
                        {
                            // An exception the code let through to the message loop: fail, don't hang.
                            Fail(new Exception(string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text))));
                            f.Close();
                        }
                };
                _timer.Start();
            }

            public static void Fail(Exception ex)
            {
                if (_failure == null) _failure = ex;
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal) f.Close();
            }

            public void Dispose()
            {
                _timer.Stop();
                _timer.Dispose();
                foreach (Form f in Opened) f.Dispose();
                Opened.Clear();
                if (_failure != null)
                {
                    Exception ex = _failure;
                    _failure = null;
                    throw new Exception("a dialog step failed: " + ex.Message, ex);
                }
            }
        }
    }
}
