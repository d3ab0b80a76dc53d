// Stand-in for murrayju.ProcessExtensions, a Windows library that starts a process in the
// signed-in user's session from a service. Here the installer already runs as that user, so the
// process is simply started.
using System.Diagnostics;

namespace murrayju.ProcessExtensions
{
    public static class ProcessExtensions
    {
        public static void StartProcessAsCurrentUser(string appPath)
        {
            Process.Start(appPath);
        }
    }
}
