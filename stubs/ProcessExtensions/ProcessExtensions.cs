// Stand-in for murrayju.ProcessExtensions, a Windows library that starts a process in the
// signed-in user's session from a service. Here the installer already runs as that user, so the
// process is simply started.
using System.Diagnostics;
using System.IO;

namespace murrayju.ProcessExtensions
{
    public static class ProcessExtensions
    {
        public static void StartProcessAsCurrentUser(string appPath)
        {
            // The caller builds a Windows path; Mono finds the program beside its .config only
            // under this machine's separator.
            Process.Start(appPath.Replace('\\', Path.DirectorySeparatorChar));
        }
    }
}
