/*
 * Checks the tray menu that ProcessIcon.Display builds through TrayFixture. It covers the menu's
 * item order and images, the pages its URL items hand to the browser, the About and Exit dialogs,
 * the popup-pause and crash-detection toggles, the machine audit upload and the first-name lookup.
 * Dialog tests arm WhenDialogShows before clicking, because the click blocks in the modal dialog's
 * loop until the queued action closes it. Tests that point Globals.ServiceNow_URL at port 1 rely
 * on the next test's fixture constructor to set it back to localhost.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SystemTrayApp.Tests
{
    public class TrayTests : TrayFixture
    {
        [Fact]
        public void StartShowsTheTrayIconWithItsMenu()
        {
            Assert.True(icon.ni.Visible);
            Assert.NotNull(icon.ni.Icon);
            // The expected array is in menu order, and Assert.Equal on the two sequences checks
            // both each text and its position.
            string[] entries = { "Request support", "Chat with support", "Previous messages", "Functions", "Connection test",
                "Prevent popups for 1 hour", "Toggle Crash Detection", "Syvavik Homepage", "Review machine settings",
                "Look back 1 day", "About", "Exit Application" };
            Assert.Equal(entries, icon.ni.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Select(i => i.Text));
            // Every entry except the two message and function lists is expected to carry an image.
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
            // Armed before the click, since Click does not return until the About dialog is
            // closed, here by its accept button.
            WhenDialogShows(dialog =>
            {
                shown = dialog.Text;
                ((Button)dialog.AcceptButton).PerformClick();
            });
            Click("About");
            Assert.Equal("About SystemTrayApp", shown);
            // Once OK has closed it, no AboutBox is expected among the open forms.
            Assert.Empty(Application.OpenForms.OfType<AboutBox>());
        }

        [Fact]
        public void PreventPopupsTogglesThePause()
        {
            // Starts from a pause that has already ended, so the first click turns popups off
            // rather than back on.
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
            // Sets a known starting value; the Reload before each check proves that every click
            // saved the setting rather than only changing it in memory.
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
            // Inserts a user row under this account's name so that the goodbye balloon can use its
            // first name.
            JSONRequest.SN_WebRequest_create("sys_user", "insert", "{\"user_name\":\"" + Environment.UserName + "\",\"first_name\":\"Ada\"}");
            int questions = 0;
            // The first dialog is the exit confirmation. Inside it, a second watcher is armed for
            // the feedback question that follows, and both are answered Yes by setting
            // DialogResult, which closes a modal form.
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
            // Runs right after the click returns so the timers that Exit queued cannot end the
            // test host.
            StopExitTimers();

            Assert.Equal(2, questions);
            // Answering Yes to the feedback question opens the feedback page in the browser.
            Assert.Equal(new[] { "https://localhost/ess/create_feedback.do" }, OpenedUrls());
            Assert.Equal("The application is closing. Bye bye Ada...!", icon.ni.BalloonTipText);
            Assert.Contains("User Exited", JSONRequest.SN_WebRequest_read("x_norbebex_desktop_not_responses", "response=User%20Exited", "response", 1));
        }

        [Fact]
        public void ReviewMachineSettingsUploadsThisMachinesAudit()
        {
            // Counts this machine's audit records by splitting the read answer on "sys_id"; only
            // the rise of one after the click matters, not the absolute count.
            Func<int> audits = () => JSONRequest.SN_WebRequest_read("x_norbebex_desktop_not_audit", "computer_name=" + Environment.MachineName, "sys_id", 100000).Split(new[] { "sys_id" }, StringSplitOptions.None).Length;
            int before = audits();
            Click("Review machine settings");
            Assert.Equal("Finished.", icon.ni.BalloonTipTitle);
            Assert.Equal(before + 1, audits());

            // Port 1 on localhost gets no answer, so the upload is expected to fail and say so in
            // the balloon.
            Globals.ServiceNow_URL = "localhost:1";
            Click("Review machine settings");
            Assert.Equal("Failed.", icon.ni.BalloonTipTitle);
        }

        [Fact]
        public void GoodbyeNamesTheUserWhenTheServiceDeskDoesNotAnswer()
        {
            Globals.ServiceNow_URL = "localhost:1";
            // With no answer from the host, the first name falls back to the account name.
            Assert.Equal(Environment.UserName, ProcessIcon.GetfirstName());
        }
    }
}
