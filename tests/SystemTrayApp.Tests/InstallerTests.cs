/*
 * Runs Installer1 through the calls installutil makes, against the current user's Run key in the
 * registry and the process list under /proc. The commit test first seeds two Run values and
 * records which copies of SystemTrayApp.exe are already running. It then installs and commits, and
 * checks that both values are gone and that a new copy has appeared; it kills that copy so it does
 * not outlive the test. The uninstall test passes when Install followed by Uninstall on a shared
 * state table throws nothing.
 */
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace SystemTrayApp.Tests
{
    /// <summary>
    /// Installer1 as installutil calls it: Install, then Commit or Uninstall.
    /// </summary>
    public class InstallerTests
    {
        const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// The process ids of running copies of SystemTrayApp.exe; Mono names every managed
        /// process mono-sgen, so they are told by their command lines.
        /// </summary>
        static int[] RunningCopies()
        {
            // Keeps only numeric /proc entries, which are process ids, and reads each one's
            // command line; a process that ends between the listing and the read throws, and the
            // catch skips it.
            return Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(p => p.All(char.IsDigit))
                .Where(p => { try { return File.ReadAllText("/proc/" + p + "/cmdline").Contains("SystemTrayApp.exe"); } catch { return false; } })
                .Select(int.Parse).ToArray();
        }

        [Fact]
        public void CommitRemovesTheRunValuesAndStartsTheNewCopy()
        {
            using (RegistryKey run = Registry.CurrentUser.CreateSubKey(RunKey))
            {
                run.SetValue("apex", "old copy");
                run.SetValue("ApplicationName", "old copy");
            }
            // Taken before Install so that copies started by the installer can be told apart from
            // copies that were already running.
            int[] running = RunningCopies();
            Hashtable state = new Hashtable();
            Installer1 installer = new Installer1();
            installer.Install(state);
            installer.Commit(state);

            using (RegistryKey run = Registry.CurrentUser.OpenSubKey(RunKey))
            {
                Assert.DoesNotContain("apex", run.GetValueNames());
                Assert.DoesNotContain("ApplicationName", run.GetValueNames());
            }
            int[] copies = new int[0];
            // Polls every 100 ms for up to 50 tries, about five seconds, and stops as soon as any
            // new process id appears.
            for (int i = 0; i < 50 && copies.Length == 0; i++)
            {
                Thread.Sleep(100);
                copies = RunningCopies().Except(running).ToArray();
            }
            Assert.NotEmpty(copies);
            foreach (int copy in copies)
            {
                Process.GetProcessById(copy).Kill();
            }
        }

        [Fact]
        public void UninstallCompletes()
        {
            Hashtable state = new Hashtable();
            Installer1 installer = new Installer1();
            installer.Install(state);
            installer.Uninstall(state);
        }
    }
}
