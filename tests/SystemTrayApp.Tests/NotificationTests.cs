/*
 * Drives ProcessIcon's polling of the messages table. Each test inserts records with unique titles
 * through InsertMessage, calls Poll to run one timer tick, and then reads the balloon, the menu,
 * the saved settings or the browser log. Static state is shared between the icons:
 * ProcessIcon.ignoreTime pauses popups and GetSoap.last_updated is the point that polls ask from,
 * and TrayFixture resets both before each test. Two tests build a second ProcessIcon to show what
 * a restarted program reads from the saved settings and the table.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SystemTrayApp.Tests
{
    /// <summary>
    /// GetSoap's polls of the messages table, through ProcessIcon and the menu.
    /// </summary>
    public class NotificationTests : TrayFixture
    {
        [Fact]
        public void NewMessageShowsAsBalloonOpensItsUrlAndShowsAgainAsPreviousMessage()
        {
            // The extra member is raw JSON appended after the url member of the inserted record.
            string title = InsertMessage(",\"visibile_seconds\":\"5\"");
            Poll();
            Assert.Equal(title, icon.ni.BalloonTipTitle);
            Assert.Equal("About " + title, icon.ni.BalloonTipText);

            icon.Bubble_Click(icon.ni, EventArgs.Empty);
            Assert.Equal(new[] { "https://localhost/" + title }, OpenedUrls());

            // Replacing the balloon first proves that "Previous messages" shows the stored message
            // again instead of merely leaving the last balloon in place.
            icon.ShowBubble(1000, "Something else", "Other", ToolTipIcon.Info, "");
            Click("Previous messages");
            Assert.Equal(title, icon.ni.BalloonTipTitle);
        }

        [Fact]
        public void PausedPopupsShowNoBalloonYetAreKeptAsPreviousMessage()
        {
            // The first click pauses popups for an hour; the same item clicked again later lifts
            // the pause.
            Click("Prevent popups for 1 hour");
            string paused = InsertMessage();
            Poll();
            // While popups are paused, the poll leaves the pause notice in the balloon, yet the
            // message is still stored for "Previous messages".
            Assert.Equal("Ignoring notifications for 1 hour.", icon.ni.BalloonTipText);
            Click("Previous messages");
            Assert.Equal(paused, icon.ni.BalloonTipTitle);

            Click("Prevent popups for 1 hour");
            string resumed = InsertMessage();
            Poll();
            Assert.Equal(resumed, icon.ni.BalloonTipTitle);
        }

        [Fact]
        public void LookBackOneDayShowsTheLastDaysMessagesAgain()
        {
            string title = InsertMessage();
            Poll();
            DateTime polled = ProcessIcon.GetSoap.last_updated;
            Click("Look back 1 day");
            // The menu item moves last_updated back exactly one day from the value the poll left,
            // and the balloon names that new point.
            Assert.Equal(polled.AddDays(-1), ProcessIcon.GetSoap.last_updated);
            Assert.Equal("Looking back to " + polled.AddDays(-1), icon.ni.BalloonTipText);

            icon.ShowBubble(1000, "Something else", "Other", ToolTipIcon.Info, "");
            // Calls the tick directly rather than TrayFixture.Poll, so the one-day-back point set
            // above is kept and the earlier message is fetched again.
            icon.Poll(null, null);
            Assert.Equal(title, icon.ni.BalloonTipTitle);
        }

        [Fact]
        public void FunctionsListTheirRecordsAcrossARestartAndLeaveOutExpiredOnes()
        {
            // A u_type of 2 with a valid_until one day ahead in UTC is expected in the Functions
            // menu, while the two records with a long-past valid_until are expected to be left out
            // of both the menu and the balloon.
            string function = InsertMessage(",\"u_type\":\"2\",\"valid_until\":\"" + DateTime.UtcNow.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") + "\"");
            string expired = InsertMessage(",\"u_type\":\"2\",\"valid_until\":\"2001-01-01 00:00:00\"");
            string expiredPopup = InsertMessage(",\"valid_until\":\"2001-01-01 00:00:00\"");
            Poll();
            Assert.NotEqual(expiredPopup, icon.ni.BalloonTipTitle);
            Assert.NotEqual(expiredPopup, Properties.Settings.Default.lastmsgtitle);

            // Reload drops unsaved in-memory settings, so the new ProcessIcon sees only what was
            // persisted, as a restarted program would.
            Properties.Settings.Default.Reload();
            using (ProcessIcon restarted = new ProcessIcon())
            {
                restarted.Display();
                ToolStripItem[] functions = ((ToolStripMenuItem)restarted.ni.ContextMenuStrip.Items["functions"]).DropDownItems.Cast<ToolStripItem>().ToArray();
                Assert.Single(functions, f => f.Text == function);
                Assert.DoesNotContain(functions, f => f.Text == expired || f.Text == expiredPopup);
                functions.Single(f => f.Text == function).PerformClick();
            }
            Assert.Equal(new[] { "https://localhost/" + function }, OpenedUrls());
        }

        [Fact]
        public void TrayIconTurnsRedWhileTheInstanceDoesNotAnswer()
        {
            // Icons are compared by the colour of their bitmap's pixel at (8, 8).
            Func<System.Drawing.Icon, System.Drawing.Color> colour = i => i.ToBitmap().GetPixel(8, 8);
            // Port 1 on localhost is expected to give no answer, which should turn the icon red
            // until a poll reaches localhost again.
            Globals.ServiceNow_URL = "localhost:1";
            Poll();
            Assert.Equal(colour(Properties.Resources.SystemTrayRed), colour(icon.ni.Icon));
            Globals.ServiceNow_URL = "localhost";
            Poll();
            Assert.Equal(colour(Properties.Resources.SystemTrayApp), colour(icon.ni.Icon));
        }

        [Theory]
        [InlineData(true, "a crash", true)]
        [InlineData(false, "a crash", false)]
        [InlineData(true, "", false)]
        public void StartReportsALastRunThatEndedWithoutExitWhenCrashDetectionIsOn(bool detection, string crashed, bool reported)
        {
            // A GUID is appended so this run's crash report can be found among earlier ones; the
            // empty case leaves no last crash to report.
            string crashedTime = crashed == "" ? "" : crashed + " " + Guid.NewGuid().ToString("N");
            Properties.Settings.Default.crash_detection = detection;
            Properties.Settings.Default.CrashedTime = crashedTime;
            using (ProcessIcon restarted = new ProcessIcon())
            {
                restarted.Display();
            }
            // Searches the responses for "Crashed at " plus the time, URL-escaped so the spaces
            // pass inside one query value.
            string responses = JSONRequest.SN_WebRequest_read("x_norbebex_desktop_not_responses", "response=Crashed%20at%20" + Uri.EscapeDataString(crashedTime), "response", 1);
            Assert.Equal(reported, responses.Contains("Crashed at " + crashedTime));
            // Every case expects the start to replace CrashedTime, so a later start will not find
            // the same value again.
            Assert.NotEqual(crashedTime, Properties.Settings.Default.CrashedTime);
        }
    }
}
