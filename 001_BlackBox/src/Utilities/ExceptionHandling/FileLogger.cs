using System;
using System.IO;

namespace BlackBox.Utilities.ExceptionHandling
{
    /// <summary>
    /// Appends each message, with the time, to a log file; the folder is created when missing.
    /// </summary>
    internal class FileLogger : ILogger
    {
        private static readonly object fileLock = new object();
        private readonly string path;

        public FileLogger(string path)
        {
            this.path = path;
        }

        public void Log(string message)
        {
            lock (fileLock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.AppendAllText(path, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, message, Environment.NewLine));
            }
        }
    }
}
