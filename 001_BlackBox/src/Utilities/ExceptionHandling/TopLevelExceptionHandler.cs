using System;
using System.IO;

namespace BlackBox.Utilities.ExceptionHandling
{
    /// <summary>
    /// Runs code at the top of a thread and writes any exception it throws to a log file.
    /// </summary>
    public static class TopLevelExceptionHandler
    {
        /// <summary>
        /// Log file name used when none is given.
        /// </summary>
        public const string DefaultLogFileName = "Exceptions.log";

        /// <summary>
        /// Runs the action; an exception is logged and goes no further.
        /// </summary>
        /// <param name="logFileName">Name of the log file; <see cref="DefaultLogFileName"/> when null.</param>
        /// <param name="logDirectory">Folder of the log file; the program's folder when null or empty.</param>
        /// <param name="context">Text written in front of the exception, e.g. what was running.</param>
        public static void RunWithExceptionLogging(Action action, string logFileName = null, string logDirectory = null, string context = null)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                LogException(ex, logFileName, logDirectory, context);
            }
        }

        /// <summary>
        /// Runs the action; an exception is logged and then handed to the handler.
        /// </summary>
        public static void RunWithExceptionHandling(Action action, Action<Exception> handler, string logFileName = null, string logDirectory = null)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                LogException(ex, logFileName, logDirectory, null);
                handler(ex);
            }
        }

        private static void LogException(Exception ex, string logFileName, string logDirectory, string context)
        {
            if (string.IsNullOrEmpty(logDirectory))
            {
                logDirectory = AppDomain.CurrentDomain.BaseDirectory;
            }

            ILogger logger = new FileLogger(Path.Combine(logDirectory, logFileName ?? DefaultLogFileName));
            logger.Log((context == null ? string.Empty : context + ": ") + ex);
        }
    }
}
