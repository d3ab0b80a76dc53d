using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;

namespace SystemTrayApp
{
    class OtherUsefulFunctions
    {
        static bool busyLight = false;

        /// <summary>
        /// Uploads this machine's settings to the audit table; true when the upload succeeded.
        /// </summary>
        public static bool RunAudit()
        {
            Dictionary<string, string> audit = new Dictionary<string, string>();
            audit["computer_name"] = Environment.MachineName;
            audit["user_name"] = Environment.UserName;
            audit["user_domain"] = Environment.UserDomainName;
            audit["os_version"] = Environment.OSVersion.ToString();
            audit["is_64bit_os"] = Environment.Is64BitOperatingSystem.ToString();
            audit["clr_version"] = Environment.Version.ToString();
            audit["processor_count"] = Environment.ProcessorCount.ToString();
            // the drive that holds the temp folder, which is the system drive on a usual install
            DriveInfo drive = new DriveInfo(Path.GetPathRoot(Path.GetTempPath()));
            audit["system_drive"] = drive.Name;
            audit["system_drive_free_bytes"] = drive.AvailableFreeSpace.ToString();
            audit["app_version"] = typeof(OtherUsefulFunctions).Assembly.GetName().Version.ToString();

            return JSONRequest.SN_WebRequest_create("x_norbebex_desktop_not_audit", "insert", new JavaScriptSerializer().Serialize(audit)) == "ok";
        }

        /// <summary>
        /// The BusyLight state is only remembered: no light device is driven.
        /// </summary>
        public static void ChangeBusyLightState()
        {
            busyLight = !busyLight;
        }

        public static string GetBusyLightState()
        {
            return busyLight ? "on" : "off";
        }
    }
}
