using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SystemTrayApp.Tests
{
    /// <summary>
    /// The tray program as Program joins it: a ProcessIcon shown with its menu, against the
    /// ServiceNow stand-in, with the stand-in browser (stubs/browser) on PATH.
    /// </summary>
    public abstract class TrayFixture : IDisposable
    {
        internal ProcessIcon icon = new ProcessIcon();
        static readonly string browserLog = Path.Combine(Path.GetTempPath(), "xdg-open.log");

        protected TrayFixture()
        {
            Globals.ServiceNow_URL = "localhost";
            File.Delete(browserLog);
            ProcessIcon.ignoreTime = DateTime.Now;
            // Only what is new from here on, as a program that polled a moment ago.
            ProcessIcon.GetSoap.last_updated = DateTime.UtcNow.AddSeconds(-1);
            icon.Display();
        }

        public void Dispose()
        {
            icon.Dispose();
        }

        /// <summary>
        /// Inserts a record into the messages table through the stand-in's REST insert, with a
        /// title of its own; fields are more JSON members. Returns the title.
        /// </summary>
        internal static string InsertMessage(string fields = "")
        {
            string title = "Message-" + Guid.NewGuid().ToString("N");
            Assert.Equal("ok", JSONRequest.SN_WebRequest_create("x_norbebex_desktop_not_messages", "insert",
                "{\"title\":\"" + title + "\",\"description\":\"About " + title + "\",\"url\":\"https://localhost/" + title + "\"" + fields + "}"));
            return title;
        }

        /// <summary>
        /// The poll timer's tick, asking again for the last second, so that a record inserted
        /// in the second of the last one seen is not passed over.
        /// </summary>
        internal void Poll()
        {
            ProcessIcon.GetSoap.last_updated = DateTime.UtcNow.AddSeconds(-1);
            icon.Poll(null, null);
        }

        internal ToolStripMenuItem Item(string text)
        {
            return icon.ni.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
        }

        internal void Click(string text)
        {
            Item(text).PerformClick();
        }

        /// <summary>
        /// The URLs the stand-in browser was handed, once it has been given count of them.
        /// </summary>
        internal static string[] OpenedUrls(int count = 1)
        {
            for (int i = 0; i < 50 && (!File.Exists(browserLog) || File.ReadAllLines(browserLog).Length < count); i++)
            {
                Thread.Sleep(100);
            }
            return File.Exists(browserLog) ? File.ReadAllLines(browserLog) : new string[0];
        }

        /// <summary>
        /// Runs action when the message loop of the modal dialog that opens next is running.
        /// </summary>
        internal static void WhenDialogShows(Action<Form> action)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 300;
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    timer.Stop();
                    action(dialog);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Exit's timers end the process, and here that would be the test host: Mono keeps them
        /// in each thread's message queue, and they are stopped there.
        /// </summary>
        internal static void StopExitTimers()
        {
            BindingFlags hidden = BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic;
            Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            foreach (object queue in ((Hashtable)x11.GetField("MessageQueues", hidden).GetValue(null)).Values)
            {
                ArrayList timers = (ArrayList)queue.GetType().GetField("timer_list", hidden).GetValue(queue);
                foreach (System.Windows.Forms.Timer timer in timers.ToArray())
                {
                    timer.Stop();
                }
            }
        }
    }
}
