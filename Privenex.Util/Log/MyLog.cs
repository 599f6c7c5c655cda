using System;
using log4net;
using log4net.Config;

namespace Privenex.Util.Log
{
    /// <summary>
    /// Hands out log4net loggers. The first call reads the log4net section of the program's .config
    /// file; without one, log4net's basic console setup is used.
    /// </summary>
    public static class MyLog
    {
        private static bool _configured = false;

        private static void configure()
        {
            if (_configured) return;
            _configured = true;
            if (System.Configuration.ConfigurationManager.GetSection("log4net") != null)
                XmlConfigurator.Configure();
            else
                BasicConfigurator.Configure();
        }

        public static ILog getLog()
        {
            return getLog("Privenex");
        }

        public static ILog getLog(string name)
        {
            configure();
            return LogManager.GetLogger(name);
        }
    }

    /// <summary>
    /// Short form of MyLog for the two levels the code writes.
    /// </summary>
    public static class Logger
    {
        public static void Error(string message)
        {
            MyLog.getLog().Error(message);
        }

        public static void Error(string message, Exception ex)
        {
            MyLog.getLog().Error(message, ex);
        }

        public static void Debug(string message)
        {
            MyLog.getLog().Debug(message);
        }
    }
}
