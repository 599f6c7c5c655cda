using System;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using Privenex.Util.Log;

namespace Privenex.Util
{
    /// <summary>
    /// String helpers in the style of Visual Basic.
    /// </summary>
    public static class HelperString
    {
        /// <summary>
        /// 1-based position of find in s from position start (values below 1 count as 1), 0 when
        /// absent; caseSensitive false compares without regard to case.
        /// </summary>
        public static int InStr(int start, string s, string find, bool caseSensitive)
        {
            if (s == null || find == null) return 0;
            int from = Math.Max(start, 1) - 1;
            if (from > s.Length) return 0;
            return s.IndexOf(find, from, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) + 1;
        }

        /// <summary>
        /// Writes an amount with the decimal separator of the current culture, whichever of '.' or
        /// ',' the user typed.
        /// </summary>
        public static string CurrencyDecimalReplace(string value)
        {
            if (value == null) return value;
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            return value.Replace(".", sep).Replace(",", sep);
        }
    }

    /// <summary>
    /// Starts another program.
    /// </summary>
    public static class Shell
    {
        public static void execute(string file, string args)
        {
            try
            {
                Process.Start(file, args);
            }
            catch (Exception ex)
            {
                Logger.Error("Shell.execute(" + file + " " + args + ") " + ex.Message);
            }
        }
    }

    /// <summary>
    /// Reads values from the appSettings of the program's .config file.
    /// </summary>
    public class ConfiguracionBase
    {
        public static int getConfigInt32(string key, int defaultValue)
        {
            int value;
            return int.TryParse(ConfigurationManager.AppSettings[key], out value) ? value : defaultValue;
        }
    }
}
