using System;
using System.Collections.Generic;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using SystemTrayApp.Properties;

namespace SystemTrayApp
{
    /// <summary>
    /// The tray icon with its menu and balloons, and the timer that polls the service desk.
    /// </summary>
    class ProcessIcon : IDisposable
    {
        /// <summary>
        /// The running instance, for the menu handlers and the poller.
        /// </summary>
        public static ProcessIcon u_sysicon;

        /// <summary>
        /// Popups wait while this lies in the future.
        /// </summary>
        public static DateTime ignoreTime = DateTime.Now;

        public static GetSoap GetSoap = new GetSoap();

        internal NotifyIcon ni = new NotifyIcon();

        // the url that a click on the balloon now showing opens
        string bubbleUrl = "";

        public ProcessIcon()
        {
            u_sysicon = this;
            ni.BalloonTipClicked += new EventHandler(Bubble_Click);
        }

        public void Display()
        {
            ni.Icon = Resources.SystemTrayApp;
            ni.Text = Application.ProductName;
            ni.ContextMenuStrip = new ContextMenus().Create();
            ni.Visible = true;

            // CrashedTime is cleared by Exit and by the installer, so a value left from the last
            // run means it ended some other way.
            if (!string.IsNullOrEmpty(Settings.Default.CrashedTime) && Settings.Default.crash_detection)
            {
                AppFunctions.SendResponse("Crashed at " + Settings.Default.CrashedTime);
            }
            Settings.Default.CrashedTime = DateTime.Now.ToString();
            Settings.Default.Save();

            Poll(null, null);
            Timer timer = new Timer();
            timer.Interval = 60 * 1000;
            timer.Tick += new EventHandler(Poll);
            timer.Start();
        }

        /// <summary>
        /// The icon turns red while the instance cannot be reached or does not answer the poll.
        /// </summary>
        internal void Poll(object sender, EventArgs e)
        {
            bool polled = GetSoap.Poll();
            ni.Icon = polled && JSONRequest.isServiceNowAvailable() ? Resources.SystemTrayApp : Resources.SystemTrayRed;
        }

        /// <summary>
        /// Shows a balloon; a click on it opens url when one is given. NotifyIcon refuses an empty
        /// text, so such a balloon is not shown.
        /// </summary>
        public void ShowBubble(int timeout, string text, string title, ToolTipIcon icon, string url)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            bubbleUrl = url;
            ni.BalloonTipText = text;
            ni.BalloonTipTitle = title;
            ni.BalloonTipIcon = icon;
            ni.ShowBalloonTip(timeout);
        }

        internal void Bubble_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(bubbleUrl))
            {
                BusyApplications.GoToURL(bubbleUrl);
            }
        }

        /// <summary>
        /// The signed-in user's first name from the service desk's sys_user table, or the user
        /// name when the read fails or finds nobody.
        /// </summary>
        public static string GetfirstName()
        {
            try
            {
                string reply = JSONRequest.SN_WebRequest_read("sys_user", "user_name=" + Uri.EscapeDataString(Environment.UserName), "first_name", 1);
                return new JavaScriptSerializer().Deserialize<Dictionary<string, List<Dictionary<string, string>>>>(reply)["result"][0]["first_name"];
            }
            catch (Exception e)
            {
                LogWriter.WriteLog("GetfirstName() " + e.Message, true);
                return Environment.UserName;
            }
        }

        /// <summary>
        /// The service desk's integration account: 1 the user name, 2 the password, 3 both as
        /// Base64 of "user:password" for HTTP Basic.
        /// </summary>
        public static string pwd(int part)
        {
            if (part == 1)
            {
                return Settings.Default.sn_user;
            }
            if (part == 2)
            {
                return Settings.Default.sn_password;
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(Settings.Default.sn_user + ":" + Settings.Default.sn_password));
        }

        public void Dispose()
        {
            ni.Dispose();
        }
    }
}
