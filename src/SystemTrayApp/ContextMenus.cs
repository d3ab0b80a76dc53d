/*
 * Builds a context menu of support links, published functions and tool actions, and handles each
 * of its clicks. Create assembles the items top to bottom and wires each one to a handler here.
 * The support, chat and published-function items share one handler, which opens the URL stored in
 * the clicked item's Tag. Most handlers first check _aboutBoxOpen, so their clicks do nothing
 * while the About dialog is showing. State is shared through the static members of ProcessIcon and
 * through Properties.Settings, which several handlers change and save straight away. Exiting runs
 * through two chained timers before the process ends.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace SystemTrayApp
{
    class ContextMenus
    {
        /// <summary>
        /// Set only while the About dialog is open. ShowDialog keeps the message loop running, so
        /// menu handlers can still fire then; checking this flag makes them return without acting.
        /// </summary>
        bool _aboutBoxOpen = false;

        public ContextMenuStrip Create()
        {
            ContextMenuStrip contextMenu = new ContextMenuStrip();
            ToolStripMenuItem item;
            ToolStripSeparator sep;

            // The logo label heads the menu as an unscaled, right-aligned image with no click
            // handler.
            ToolStripLabel label = new ToolStripLabel();
            label.DisplayStyle = ToolStripItemDisplayStyle.Image;
            label.Image = Properties.Resources.APEX_small2;
            label.ImageScaling = ToolStripItemImageScaling.None;
            label.Alignment = ToolStripItemAlignment.Right;
            contextMenu.Items.Add(label);

            // Header separator.

            sep = new ToolStripSeparator();
            contextMenu.Items.Add(sep);

 

            item = new ToolStripMenuItem();
            item.Text = "Request support";
            item.Name = "support";
            item.Click += new EventHandler(Support_Click);
            // Support_Click reads the Tag back as the URL to open, so every item that shares that
            // handler must set Tag.
            item.Tag = "http://" + Globals.ServiceNow_URL + "/ap";
            item.Image = Properties.Resources.supporticon;
            contextMenu.Items.Add(item);

            item = new ToolStripMenuItem();
            item.Text = "Chat with support";
            item.Name = "chat";
            item.Click += new EventHandler(Support_Click);
            item.Tag = "http://" + Globals.ServiceNow_URL + "/$chat_support.do?queueID=YOUR_CHAT_QUEUE_ID";
            item.Image = Properties.Resources.chaticonpng;
            
            contextMenu.Items.Add(item);

            // separator.
            sep = new ToolStripSeparator();
            contextMenu.Items.Add(sep);

 
            item = new ToolStripMenuItem();
            item.Text = "Previous messages";
            item.Name = "previous";
            // No Tag is set here because lastmsg takes its content from saved settings.
            item.Click += new EventHandler(lastmsg);
            contextMenu.Items.Add(item);

            // separator.

            sep = new ToolStripSeparator();
            contextMenu.Items.Add(sep);

            item = new ToolStripMenuItem();
            // The submenu is filled once, when Create runs, so expiry is judged at build time. An
            // entry that expires later stays until the menu is created again. If no functions are
            // returned, Functions is still added but is empty.
            item.Text = "Functions";
            item.Name = "functions";
            // One entry for each function that the service desk published and that has not expired.
            foreach (MenuFunction function in GetSoap.MenuFunctions())
            {
                // An empty expire means no expiry. Otherwise the text is parsed with the invariant
                // culture and compared with UtcNow, and since DateTime comparison ignores Kind the
                // value acts as a UTC time. An entry whose expire is one hour in the past is
                // skipped, and one an hour ahead is listed. Text that cannot be parsed makes Parse
                // throw out of Create.
                if (string.IsNullOrEmpty(function.expire) || DateTime.Parse(function.expire, System.Globalization.CultureInfo.InvariantCulture) > DateTime.UtcNow)
                {
                    ToolStripMenuItem functionItem = new ToolStripMenuItem();
                    functionItem.Text = function.title;
                    functionItem.ToolTipText = function.description;
                    functionItem.Tag = function.url;
                    functionItem.Click += new EventHandler(Support_Click);
                    item.DropDownItems.Add(functionItem);
                }
            }
            contextMenu.Items.Add(item);

            sep = new ToolStripSeparator();
            contextMenu.Items.Add(sep);

            item = new ToolStripMenuItem();
            item.Text = "Connection test";
            item.Click += new EventHandler(helpSpeedTest_Click);
            item.Image = Properties.Resources.speedtest;
            contextMenu.Items.Add(item);

            item = new ToolStripMenuItem();
            item.Text = "Prevent popups for 1 hour";
            item.Click += new EventHandler(ignoreFor1Hour);
            item.Image = Properties.Resources.pause;
      
            contextMenu.Items.Add(item);

            item = new ToolStripMenuItem();
            item.Text = "Toggle Crash Detection";
            item.Click += new EventHandler(ignorecrash);
            item.Image = Properties.Resources.crashmon;
            contextMenu.Items.Add(item);

            item = new ToolStripMenuItem();
            item.Text = "Syvavik Homepage";
            item.Click += new EventHandler(syvavikURL);
            item.Image = Properties.Resources.About;
            contextMenu.Items.Add(item);

            item = new ToolStripMenuItem();
            item.Text = "Review machine settings";
            item.Click += new EventHandler(systemaudit);
            item.Image = Properties.Resources.Explorer;
            contextMenu.Items.Add(item);

            item = new ToolStripMenuItem();
            item.Text = "Look back 1 day";
            item.Click += new EventHandler(minusaDay);
            item.Image = Properties.Resources.Explorer;
            contextMenu.Items.Add(item);

            item = new ToolStripMenuItem();
            item.Text = "About";
            item.Click += new EventHandler(About_Click);
            item.Image = Properties.Resources.About;
            contextMenu.Items.Add(item);

  

            // separator.

            sep = new ToolStripSeparator();
            contextMenu.Items.Add(sep);

            // Exit.

            item = new ToolStripMenuItem();
            item.Text = "Exit Application";
            item.Click += new System.EventHandler(Exit_Click);

            item.Image = Properties.Resources.Exit;
            contextMenu.Items.Add(item);

            return contextMenu;
        }

        void explorerSystemDrive(object sender, EventArgs e)
        {
            Process.Start("explorer", null);
        }


        void About_Click(object sender, EventArgs e)
        {
            // The flag is cleared only after ShowDialog returns. Until the dialog closes, a second
            // About click, like the other guarded clicks, is ignored.
            if (!_aboutBoxOpen)
            {
                // open the window
                _aboutBoxOpen = true;
                new AboutBox().ShowDialog();
                _aboutBoxOpen = false;
            }
        }

        void Support_Click(object sender, EventArgs e)
        {
            if (!_aboutBoxOpen)
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                // The URL comes from the Tag set in Create, and the cast expects the sender to be
                // a ToolStripMenuItem.
                BusyApplications.GoToURL(item.Tag.ToString());
            }
        }

        void helpSpeedTest_Click(object sender, EventArgs e)
        {
            if (!_aboutBoxOpen)
            {
                BusyApplications.GoToURL("https://" + Globals.ServiceNow_URL + "/connection_test.do");
            }
        }


        void ignoreFor1Hour(object sender, EventArgs e)
        {
            if (!_aboutBoxOpen)
            {
      
                // Acts as a toggle. A future ignoreTime means notifications are paused, so it is
                // reset to now; otherwise a pause is set to end one hour from now. Clicked at
                // 10:00 it sets 11:00. Clicked again at 10:30, it sees that 11:00 is later than
                // 10:30 and resets to 10:30.
                if (ProcessIcon.ignoreTime > DateTime.Now)
                {
                    ProcessIcon.u_sysicon.ShowBubble(2000, "Enabling notifications.", "APEX®", ToolTipIcon.Info, "");
                    ProcessIcon.ignoreTime = DateTime.Now;
                }
                else
                {
                    ProcessIcon.u_sysicon.ShowBubble(2000, "Ignoring notifications for 1 hour.", "APEX®", ToolTipIcon.Info, "");
                    ProcessIcon.ignoreTime = DateTime.Now.AddHours(1);
                }
            }
        }



        void lastmsg(object sender, EventArgs e)
        {
            if (!_aboutBoxOpen)
            {
                    // Replays the last message from the three saved settings lastmsgdesc,
                    // lastmsgtitle and lastmsgurl.
                    ProcessIcon.u_sysicon.ShowBubble(2000, Properties.Settings.Default.lastmsgdesc, Properties.Settings.Default.lastmsgtitle, ToolTipIcon.Info, Properties.Settings.Default.lastmsgurl);

            }
        }

        void minusaDay(object sender, EventArgs e)
        {
            if (!_aboutBoxOpen)
            {
                try
                {

                    // Each click moves the shared last_updated back one more day, and the new
                    // value is written to settings and saved so it persists; three clicks move it
                    // back three days. Any exception in these steps goes to the catch and its
                    // message, including an AddDays result below DateTime.MinValue.
                    ProcessIcon.GetSoap.last_updated = ProcessIcon.GetSoap.last_updated.AddDays(-1);
                    Properties.Settings.Default.last_updated = ProcessIcon.GetSoap.last_updated;
                    Properties.Settings.Default.Save();

                    ProcessIcon.u_sysicon.ShowBubble(2000, "Looking back to " + ProcessIcon.GetSoap.last_updated.ToString(), "Updated", ToolTipIcon.Info, "");
                }
                catch
                {
                    ProcessIcon.u_sysicon.ShowBubble(2000, "Sorry - I am unable to look back.", "Update", ToolTipIcon.Info, "");
                }

            }
        }

        void TogglebusyLight(object sender, EventArgs e)
        {
            if (!_aboutBoxOpen)
            {
                // The state is changed first, so the bubble reports the state just set.
                OtherUsefulFunctions.ChangeBusyLightState();
                ProcessIcon.u_sysicon.ShowBubble(2000, "The BusyLight is " + OtherUsefulFunctions.GetBusyLightState(), "BusyLight", ToolTipIcon.Info, "");
            }
        }

        void ignorecrash(object sender, EventArgs e)
        {
            if (!_aboutBoxOpen)
            {

                // The flipped value is saved before the message is built, and the message reads it
                // back from settings.
                Properties.Settings.Default.crash_detection = !Properties.Settings.Default.crash_detection;
                Properties.Settings.Default.Save();
                string msg;
                msg = "off";
                if (Properties.Settings.Default.crash_detection == true) { msg = "on"; }

                ProcessIcon.u_sysicon.ShowBubble(2000, "Crash detection is now " + msg, "APEX™ Crash Detection", ToolTipIcon.Info, "");
            }
        }

        void emailaddress(object sender, EventArgs e)
        {
            if (!_aboutBoxOpen)
            {
                string strInputBox = Microsoft.VisualBasic.Interaction.InputBox("Please enter email address", "Email", "", -1, -1);
            }
        }

        void systemaudit(object sender, EventArgs e)
        {
            if (!_aboutBoxOpen)
            {
                ProcessIcon.u_sysicon.ShowBubble(2000, "System config audit", "Running...", ToolTipIcon.Info, "");

                // RunAudit runs synchronously on this UI thread. The Running bubble is shown
                // before it, and its bool result picks the Finished or Failed bubble.
                if (OtherUsefulFunctions.RunAudit())
                {
                    ProcessIcon.u_sysicon.ShowBubble(3000, "System config audit", "Finished.", ToolTipIcon.Info,"");
                }
                else
                {
                    ProcessIcon.u_sysicon.ShowBubble(3000, "System config audit", "Failed.", ToolTipIcon.Warning, "");
                }


            }
        }

        void syvavikURL(object sender, EventArgs e)
        {
            if (!_aboutBoxOpen)
            {
                BusyApplications.GoToURL("http://www.syvavik.example");
            }
        }

        void Closetimer(object sender, EventArgs e)
        {

            // Runs on the first tick of the exit timer. It clears CrashedTime and saves it, then
            // starts a 2000 ms timer after which closeTimeoutThing ends the process.
            Properties.Settings.Default.CrashedTime = null;
            Properties.Settings.Default.Save();

            Timer timer1 = new Timer();
            timer1.Interval = 2000;
            timer1.Tick += closeTimeoutThing;
            timer1.Start();
        }

        void closeTimeoutThing(object sender, EventArgs e)
        {
            try
            {
                // A failure while disposing the icon is swallowed, so the exit calls below still
                // run.
                ProcessIcon.u_sysicon.Dispose();
            }
            catch
            {
                // do nothing
            }
            System.Windows.Forms.Application.Exit();

            // Environment.Exit ends the process with code 0 even if Application.Exit leaves other
            // foreground threads running.
            Environment.Exit(0);
        }


        void Exit_Click(object sender, EventArgs e)
        {
            // Exit is not guarded by _aboutBoxOpen. Answering No leaves everything unchanged, and
            // Yes continues the shutdown.
            DialogResult result = MessageBox.Show("Are you sure you wish to exit the application? Without APEX™ your PC is on it's own. If you are exiting because you believe it is performing poorly then please let us know via the APEX™ portal so we can quickly fix it. " + Environment.NewLine + Environment.NewLine + "Do you wish to exit the application?", "Confirm Exit!!", MessageBoxButtons.YesNo);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                // This answer only decides whether the feedback portal opens; the shutdown goes
                // ahead either way.
                DialogResult frust_question = MessageBox.Show("Do you want to be directed to the online portal to provide feedback?", "Confirm Exit!", MessageBoxButtons.YesNo);
                if (frust_question == System.Windows.Forms.DialogResult.Yes)
                {
    
                    BusyApplications.GoToURL("https://" + Globals.ServiceNow_URL + "/ess/create_feedback.do");
                }
                ProcessIcon.u_sysicon.ShowBubble(2000, "The application is closing. Bye bye " + ProcessIcon.GetfirstName() + "...!", "APEX®", ToolTipIcon.Info, "");
                AppFunctions.SendResponse("User Exited");

                // Shutdown is delayed. This 4000 ms timer calls Closetimer, which starts a 2000 ms
                // timer, so the process ends about six seconds after confirmation, following the
                // goodbye bubble and SendResponse.
                Timer timer1 = new Timer();
                timer1.Interval = 4000;
                timer1.Tick += Closetimer;
                timer1.Start();

            }


        }



    }
}
