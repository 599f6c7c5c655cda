using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Privenex.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in once for the test run, with a fresh data folder, on the port
    /// that the settings of the project's code name.
    /// </summary>
    public static class Db
    {
        public static readonly int Port;
        public static readonly string Root;
        private static readonly Process _server;

        static Db()
        {
            Root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(Root, "database"))) Root = Path.GetDirectoryName(Root);
            // scripts/build-and-test.sh picks the port and writes it into this assembly's .config.
            Port = int.Parse(Environment.GetEnvironmentVariable("PRIVENEX_DB_PORT"));
            string data = Path.Combine(Path.GetTempPath(), "privenex-tests-" + Guid.NewGuid().ToString("N"));
            ProcessStartInfo start = new ProcessStartInfo("python3",
                "stubs/SqlServer/server.py --port " + Port + " --data " + data + " --database database")
            { WorkingDirectory = Root, UseShellExecute = false, RedirectStandardOutput = true };
            _server = Process.Start(start);
            string line;
            while ((line = _server.StandardOutput.ReadLine()) != null && !line.StartsWith("listening")) { }
            if (line == null) throw new InvalidOperationException("the database stand-in did not start");
            AppDomain.CurrentDomain.DomainUnload += (s, e) => { if (!_server.HasExited) _server.Kill(); };
        }

        /// <summary>Makes sure the stand-in runs and the settings point at it.</summary>
        public static void Ready() { }
    }

    /// <summary>
    /// Closes the modal dialogs (MessageBox and the like) that a step opens, so a test never waits
    /// on one; returns the text of each closed dialog.
    /// </summary>
    public sealed class DialogCloser : IDisposable
    {
        public readonly System.Collections.Generic.List<string> Closed = new System.Collections.Generic.List<string>();
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 200 };

        public DialogCloser()
        {
            _timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Modal) { Closed.Add(f.Text + ": " + string.Join(" ", ControlTexts(f))); f.Close(); return; }
            };
            _timer.Start();
        }

        private static System.Collections.Generic.IEnumerable<string> ControlTexts(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child.Text;
                foreach (string t in ControlTexts(child)) yield return t;
            }
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }

    public static class Screens
    {
        /// <summary>
        /// Runs a program's Main on this thread; once a form of type T is open, inspect gets it and
        /// the form is closed, which ends Main. Modal dialogs on the way are closed and returned.
        /// </summary>
        public static System.Collections.Generic.List<string> RunMain<T>(Type program, string[] args, Action<T> inspect) where T : Form
        {
            using (DialogCloser closer = new DialogCloser())
            using (System.Windows.Forms.Timer watch = new System.Windows.Forms.Timer { Interval = 300 })
            {
                watch.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (f is T && f.Visible && !f.Modal) { watch.Stop(); inspect((T)f); f.Close(); return; }
                };
                watch.Start();
                System.Reflection.MethodInfo main = program.GetMethod("Main",
                    System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
                main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { args });
                return closer.Closed;
            }
        }
    }

    /// <summary>
    /// Drives nested modal forms: each step waits until a form of its type is the newest open
    /// form, then acts on it; MessageBoxes on the way are answered from Answers (a button text,
    /// e.g. "Yes") or closed, and their texts returned.
    /// </summary>
    public sealed class Driver
    {
        public readonly System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Type, Action<Form>>> Steps =
            new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Type, Action<Form>>>();
        public readonly System.Collections.Generic.Queue<string> Answers = new System.Collections.Generic.Queue<string>();
        public Action<int, Form> OnStep;
        private int _next;
        private Exception _error;
        private readonly System.Collections.Generic.List<string> _messages = new System.Collections.Generic.List<string>();
        private readonly System.Collections.Generic.HashSet<Form> _seen = new System.Collections.Generic.HashSet<Form>();

        public Driver Then<T>(Action<T> act) where T : Form
        {
            Steps.Add(new System.Collections.Generic.KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
            return this;
        }

        public Driver Answer(params string[] buttons)
        {
            foreach (string b in buttons) Answers.Enqueue(b);
            return this;
        }

        public System.Collections.Generic.List<string> Run(Action start)
        {
            DateTime until = DateTime.Now.AddSeconds(60);
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    System.Collections.Generic.List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                    _seen.UnionWith(open);
                    if (_error == null && DateTime.Now > until) _error = new TimeoutException("waiting for step " + _next + " (" + (_next < Steps.Count ? Steps[_next].Key.Name : "end") + "), open: " + string.Join(",", open.Select(f => f.GetType().Name)));
                    // Closed outside this Tick: a form may ask (MessageBox) while closing.
                    if (_error != null) { foreach (Form f in open) if (f.Modal) f.BeginInvoke((Action)f.Close); return; }
                    // The newest of WinForms' own dialogs (message boxes, or the "no printers" box
                    // over a print preview), unless it is the next step's form.
                    Form box = open.LastOrDefault(f => f.GetType().Assembly == typeof(Form).Assembly && f.GetType() != typeof(Form) && (_next >= Steps.Count || f.GetType() != Steps[_next].Key));
                    if (box != null)
                    {
                        _messages.Add(Text(box));
                        Button yes = Answers.Count == 0 ? null : Buttons(box).FirstOrDefault(b => b.Text.Replace("&", "") == Answers.Peek());
                        if (yes != null) { Answers.Dequeue(); yes.PerformClick(); } else box.Close();
                        return;
                    }
                    if (_next >= Steps.Count || open.Count == 0) return;
                    Form top = open[open.Count - 1];
                    if (top.GetType() != Steps[_next].Key) return;
                    int i = _next++;
                    // Run the step outside this Tick: the timer does not tick again while its
                    // handler runs, and a step may open a nested modal form.
                    top.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            if (OnStep != null) OnStep(i, top);
                            Steps[i].Value(top);
                        }
                        catch (Exception ex) { if (_error == null) _error = ex; }
                    }));
                };
                timer.Start();
                start();
                timer.Stop();
            }
            // Closed dialogs are disposed while their owner lives: under Mono a dialog finalized
            // later lays its owner out again and fails there.
            foreach (Form f in _seen) if (!f.Visible && !f.IsDisposed) f.Dispose();
            if (_error != null) throw new Exception("step failed; messages: " + string.Join(" | ", _messages), _error);
            Assert.True(_next == Steps.Count, "steps run " + _next + " of " + Steps.Count + "; messages: " + string.Join(" | ", _messages));
            return _messages;
        }

        private static System.Collections.Generic.IEnumerable<Button> Buttons(Control c)
        {
            foreach (Control child in c.Controls)
            {
                if (child is Button) yield return (Button)child;
                foreach (Button b in Buttons(child)) yield return b;
            }
        }

        private static string Text(Form box)
        {
            var parts = new System.Collections.Generic.List<string> { box.Text };
            for (Type t = box.GetType(); t != typeof(Form); t = t.BaseType)
                foreach (System.Reflection.FieldInfo f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                    if (f.FieldType == typeof(string) && f.GetValue(box) != null) parts.Add((string)f.GetValue(box));
            return string.Join(" ", parts);
        }
    }

    /// <summary>Drives forms as a user does: their fields, toolbar buttons, keys and grid rows.</summary>
    public static class Ui
    {
        /// <summary>A form's field (control) by name, declared on the form or a base class.</summary>
        public static T Field<T>(object o, string name) where T : class
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                System.Reflection.FieldInfo f = t.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new ArgumentException(o.GetType().Name + " has no field " + name);
        }

        public static DataGridView Grid(Form f, string name = "dgv") { return Field<DataGridView>(f, name); }

        /// <summary>Clicks a toolbar button as the user can: it must be on a strip and enabled.</summary>
        public static void Press(Form f, string name)
        {
            ToolStripButton b = Field<ToolStripButton>(f, name);
            if (b.Owner == null || !b.Enabled) throw new InvalidOperationException(f.Name + ": " + name + (b.Owner == null ? " is not on the toolbar" : " is disabled"));
            b.PerformClick();
        }

        /// <summary>A key pressed on the form, as its KeyDown handlers receive it.</summary>
        public static void Key(Form f, Keys k)
        {
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(f, new object[] { new KeyEventArgs(k) });
        }

        /// <summary>Opens a detail form on its record, changes one text box and presses F11.</summary>
        public static void EditOnF11<T>(T f, Action<T> open, string box, string text) where T : Form
        {
            using (f)
            {
                open(f);
                f.Show();
                Application.DoEvents();
                Field<TextBox>(f, box).Text = text;
                Key(f, Keys.F11);
            }
        }

        /// <summary>The first row of the list's grid with a cell holding text, or null.</summary>
        public static DataGridViewRow FindRow(Form list, string text, string grid = "dgv")
        {
            return Grid(list, grid).Rows.Cast<DataGridViewRow>().FirstOrDefault(x => x.Cells.Cast<DataGridViewCell>().Any(c => (c.Value ?? "").ToString() == text));
        }

        /// <summary>Makes that row current, as a click on it does.</summary>
        public static void PickRow(Form list, string text, string grid = "dgv")
        {
            DataGridViewRow r = FindRow(list, text, grid);
            if (r == null) throw new InvalidOperationException(list.Name + " does not list " + text);
            Grid(list, grid).CurrentCell = r.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        /// <summary>Chooses the combo's item with this text.</summary>
        public static void Choose(ComboBox c, string text)
        {
            c.SelectedIndex = c.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == text);
            Assert.NotEqual(-1, c.SelectedIndex);
        }

        /// <summary>Focuses the row of a list's DevExpress grid (gridView1) whose column holds value.</summary>
        public static void FocusRow(Form list, string column, string value)
        {
            DevExpress.XtraGrid.Views.Grid.GridView v = Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView1");
            for (int i = 0; i < v.RowCount; i++)
                if ((v.GetRowCellValue(i, v.Columns[column]) ?? "").ToString() == value) { v.FocusedRowHandle = i; return; }
            throw new ArgumentException(list.Name + " lists no " + column + " " + value);
        }

        /// <summary>Shows a (non-modal) form and lets it load; message boxes on the way are closed.</summary>
        public static System.Collections.Generic.List<string> Show(Form f)
        {
            return new Driver().Run(() => { f.Show(); Application.DoEvents(); });
        }
    }
}
