using System;

namespace Privenex.Examples
{
    /// <summary>
    /// Runs the example of the part given as the only argument (e.g. "005" runs Part005.Run()).
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            Type part = args.Length >= 1 ? Type.GetType("Privenex.Examples.Part" + args[0]) : null;
            if (part == null)
            {
                Console.Error.WriteLine("usage: Examples.exe NNN (a library part: 002, 003, 004, 005, 007, 008, 009 [CARPETA], 011, 012)");
                return 2;
            }
            part.GetMethod("Run").Invoke(null, null);
            return 0;
        }
    }
}
