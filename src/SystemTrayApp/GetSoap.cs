/*
 * Polls the messages table over SOAP for records updated after a stored timestamp, and turns each
 * unexpired record into a balloon or a Functions menu entry. Poll walks the records oldest first,
 * advances last_updated as it goes, and saves the settings only after the whole batch is handled.
 * Menu entries are kept as an XML-serialized list in the menu_functions setting; AddFunction
 * rewrites that list and MenuFunctions reads it back. ShowMessage and AddFunction reach the tray
 * through ProcessIcon.u_sysicon, so that instance must exist before Poll runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using SystemTrayApp.Properties;
using SystemTrayApp.ServiceReference1;

namespace SystemTrayApp
{
    /// <summary>
    /// Polls the service desk's messages table over SOAP. A record of u_type 2 is an entry of
    /// the Functions menu; any other record is a popup message.
    /// </summary>
    class GetSoap
    {
        /// <summary>
        /// sys_updated_on of the newest record seen, in UTC as ServiceNow keeps it.
        /// </summary>
        public DateTime last_updated = Settings.Default.last_updated;

        /// <summary>
        /// The query and the sys_updated_on parse both use this shape, and the invariant culture
        /// keeps the text fixed whatever the user's locale.
        /// </summary>
        const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// False when the poll failed.
        /// </summary>
        public bool Poll()
        {
            try
            {
                // Transport mode means HTTPS, with the Basic credentials sent in the request
                // header.
                BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
                ServiceNowSoapClient client = new ServiceNowSoapClient(binding, new EndpointAddress("https://" + Globals.ServiceNow_URL + "/x_norbebex_desktop_not_messages.do?SOAP"));
                client.ClientCredentials.UserName.UserName = ProcessIcon.pwd(1);
                client.ClientCredentials.UserName.Password = ProcessIcon.pwd(2);

                getRecords query = new getRecords();
                // The comparison is '>', so a record stamped exactly last_updated is not fetched
                // again.
                query.__encoded_query = "sys_updated_on>" + last_updated.ToString(TimeFormat, CultureInfo.InvariantCulture);
                // A null reply counts as no records.
                getRecordsResponseGetRecordsResult[] records = client.getRecords(query) ?? new getRecordsResponseGetRecordsResult[0];
                client.Close();

                foreach (getRecordsResponseGetRecordsResult record in records.OrderBy(r => r.sys_updated_on))
                {
                    DateTime updated = DateTime.ParseExact(record.sys_updated_on, TimeFormat, CultureInfo.InvariantCulture);
                    // The watermark also advances for records that the expiry check below skips,
                    // so those are not fetched again.
                    if (updated > last_updated)
                    {
                        last_updated = updated;
                    }
                    // An empty valid_until means the record never expires.
                    if (!string.IsNullOrEmpty(record.valid_until) && DateTime.Parse(record.valid_until, CultureInfo.InvariantCulture) < DateTime.UtcNow)
                    {
                        continue;
                    }
                    if (record.u_type == "2")
                    {
                        AddFunction(record);
                    }
                    else
                    {
                        ShowMessage(record);
                    }
                }
                // This save also writes the lastmsg fields that ShowMessage set. Any exception
                // above skips it.
                Settings.Default.last_updated = last_updated;
                Settings.Default.Save();
                return true;
            }
            catch (Exception e)
            {
                // A network failure or a bad date or number in a record ends up here, and the
                // caller turns the icon red on false.
                LogWriter.WriteLog("GetSoap.Poll() " + e.Message, true);
                return false;
            }
        }

        void ShowMessage(getRecordsResponseGetRecordsResult record)
        {
            Settings.Default.lastmsgtitle = record.title;
            Settings.Default.lastmsgdesc = record.description;
            Settings.Default.lastmsgurl = record.url;
            // While ignoreTime lies ahead, the message is still stored as the last one but no
            // balloon is shown.
            if (ProcessIcon.ignoreTime <= DateTime.Now)
            {
                // An empty value gives 10000 ms; "5" gives 5000.
                int timeout = string.IsNullOrEmpty(record.visibile_seconds) ? 10000 : int.Parse(record.visibile_seconds) * 1000;
                ProcessIcon.u_sysicon.ShowBubble(timeout, record.description, record.title, ToolTipIcon.Info, record.url);
            }
        }

        void AddFunction(getRecordsResponseGetRecordsResult record)
        {
            MenuFunction function = new MenuFunction();
            function.title = record.title;
            function.url = record.url;
            function.description = record.description;
            function.expire = record.valid_until;

            List<MenuFunction> functions = MenuFunctions();
            // Titles act as keys: a record whose title is already present replaces the old entry
            // instead of adding a second one.
            functions.RemoveAll(f => f.title == function.title);
            functions.Add(function);
            StringWriter text = new StringWriter();
            new XmlSerializer(typeof(List<MenuFunction>)).Serialize(text, functions);
            Settings.Default.menu_functions = text.ToString();

            // A freshly created menu replaces the one shown, so the change appears at once.
            ProcessIcon.u_sysicon.ni.ContextMenuStrip = new ContextMenus().Create();
        }

        /// <summary>
        /// The Functions menu's entries, as stored in the menu_functions setting.
        /// </summary>
        public static List<MenuFunction> MenuFunctions()
        {
            // An unset setting yields an empty list instead of a deserialization error.
            if (string.IsNullOrEmpty(Settings.Default.menu_functions))
            {
                return new List<MenuFunction>();
            }
            return (List<MenuFunction>)new XmlSerializer(typeof(List<MenuFunction>)).Deserialize(new StringReader(Settings.Default.menu_functions));
        }
    }
}
