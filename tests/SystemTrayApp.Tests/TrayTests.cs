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
    public class TrayTests : IDisposable
    {
        internal ProcessIcon icon = new ProcessIcon();
        static readonly string browserLog = Path.Combine(Path.GetTempPath(), "xdg-open.log");

        public TrayTests()
        {
            Globals.ServiceNow_URL = "localhost";
            File.Delete(browserLog);
            icon.Display();
        }

        public void Dispose()
        {
            icon.Dispose();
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

        [Fact]
        public void StartShowsTheTrayIconWithItsMenu()
        {
            Assert.True(icon.ni.Visible);
            Assert.NotNull(icon.ni.Icon);
            string[] entries = { "Request support", "Chat with support", "Previous messages", "Functions", "Connection test",
                "Prevent popups for 1 hour", "Toggle Crash Detection", "Syvavik Homepage", "Review machine settings",
                "Look back 1 day", "About", "Exit Application" };
            Assert.Equal(entries, icon.ni.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Select(i => i.Text));
            Assert.All(entries.Except(new[] { "Previous messages", "Functions" }), text => Assert.NotNull(Item(text).Image));
        }

        [Theory]
        [InlineData("Request support", "http://localhost/ap")]
        [InlineData("Chat with support", "http://localhost/$chat_support.do?queueID=YOUR_CHAT_QUEUE_ID")]
        [InlineData("Connection test", "https://localhost/connection_test.do")]
        [InlineData("Syvavik Homepage", "http://www.syvavik.example")]
        public void UrlItemsOpenTheirPageInTheBrowser(string text, string url)
        {
            Click(text);
            Assert.Equal(new[] { url }, OpenedUrls());
        }

        [Fact]
        public void AboutOpensTheDialogAndOkClosesIt()
        {
            string shown = null;
            WhenDialogShows(dialog =>
            {
                shown = dialog.Text;
                ((Button)dialog.AcceptButton).PerformClick();
            });
            Click("About");
            Assert.Equal("About SystemTrayApp", shown);
            Assert.Empty(Application.OpenForms.OfType<AboutBox>());
        }

        [Fact]
        public void PreventPopupsTogglesThePause()
        {
            ProcessIcon.ignoreTime = DateTime.Now;
            Click("Prevent popups for 1 hour");
            Assert.Equal("Ignoring notifications for 1 hour.", icon.ni.BalloonTipText);
            Assert.True(ProcessIcon.ignoreTime > DateTime.Now.AddMinutes(59));
            Click("Prevent popups for 1 hour");
            Assert.Equal("Enabling notifications.", icon.ni.BalloonTipText);
            Assert.True(ProcessIcon.ignoreTime <= DateTime.Now);
        }

        [Fact]
        public void ToggleCrashDetectionFlipsAndSavesTheSetting()
        {
            Properties.Settings.Default.crash_detection = true;
            Click("Toggle Crash Detection");
            Assert.Equal("Crash detection is now off", icon.ni.BalloonTipText);
            Properties.Settings.Default.Reload();
            Assert.False(Properties.Settings.Default.crash_detection);
            Click("Toggle Crash Detection");
            Assert.Equal("Crash detection is now on", icon.ni.BalloonTipText);
            Properties.Settings.Default.Reload();
            Assert.True(Properties.Settings.Default.crash_detection);
        }

        [Fact]
        public void ExitAsksTwiceSaysGoodbyeByFirstNameAndReportsIt()
        {
            JSONRequest.SN_WebRequest_create("sys_user", "insert", "{\"user_name\":\"" + Environment.UserName + "\",\"first_name\":\"Ada\"}");
            int questions = 0;
            WhenDialogShows(confirm =>
            {
                questions++;
                WhenDialogShows(feedback =>
                {
                    questions++;
                    feedback.DialogResult = DialogResult.Yes;
                });
                confirm.DialogResult = DialogResult.Yes;
            });
            Click("Exit Application");
            StopExitTimers();

            Assert.Equal(2, questions);
            Assert.Equal(new[] { "https://localhost/ess/create_feedback.do" }, OpenedUrls());
            Assert.Equal("The application is closing. Bye bye Ada...!", icon.ni.BalloonTipText);
            Assert.Contains("User Exited", JSONRequest.SN_WebRequest_read("x_norbebex_desktop_not_responses", "response=User%20Exited", "response", 1));
        }
    }
}
