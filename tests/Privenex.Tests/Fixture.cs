using System;
using System.Diagnostics;
using System.IO;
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
}
