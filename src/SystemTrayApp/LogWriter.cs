using System;
using System.IO;

namespace SystemTrayApp
{
    /// <summary>
    /// Appends dated lines to SystemTrayApp.log in the user's temp folder.
    /// </summary>
    public static class LogWriter
    {
        public static void WriteLog(string message, bool isError)
        {
            try
            {
                File.AppendAllText(Path.Combine(Path.GetTempPath(), "SystemTrayApp.log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + (isError ? " ERROR " : " ") + message + Environment.NewLine);
            }
            catch
            {
                // a log that cannot be written is not worth stopping the program for
            }
        }
    }
}
