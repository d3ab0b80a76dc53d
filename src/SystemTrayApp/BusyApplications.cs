using System;
using System.ComponentModel;
using System.Diagnostics;

namespace SystemTrayApp
{
    class BusyApplications
    {
        /// <summary>
        /// Opens url in the default browser. Mono on Linux cannot open a URL through
        /// Process.Start(url) and throws Win32Exception, so xdg-open is asked instead.
        /// </summary>
        public static void GoToURL(string url)
        {
            try
            {
                try
                {
                    Process.Start(url);
                }
                catch (Win32Exception)
                {
                    Process.Start("xdg-open", url);
                }
            }
            catch (Exception e)
            {
                LogWriter.WriteLog("GoToURL(" + url + ") " + e.Message, true);
            }
        }
    }
}
