using System;
using System.IO;

namespace clsLog
{
    /// <summary>
    /// Appends dated lines to the day's log file in the product's Log folder.
    /// </summary>
    public class main
    {
        public enum LogType
        {
            Information,
            Warning,
            Error
        }

        private static readonly object s_lock = new object();

        public void WriteLogFile(string szText, LogType logType)
        {
            try
            {
                string folder = clsGlobal.clsGlobal.g_LogFolder;
                if (folder.Length == 0)
                {
                    folder = Path.Combine(Path.GetTempPath(), clsGlobal.clsGlobal.g_ProductName, "Log");
                }
                Directory.CreateDirectory(folder);
                string file = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".log");
                lock (s_lock)
                {
                    File.AppendAllText(file, string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}{3}", DateTime.Now, logType, szText, Environment.NewLine));
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
