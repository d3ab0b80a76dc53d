using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace SystemTrayApp
{
    class AppFunctions
    {
        /// <summary>
        /// Records why the program stopped (for example "User Exited" or "Crashed at ...") in the
        /// service desk's responses table.
        /// </summary>
        public static string SendResponse(string response)
        {
            Dictionary<string, string> record = new Dictionary<string, string>();
            record["user"] = Environment.UserName;
            record["computer"] = Environment.MachineName;
            record["response"] = response;
            return JSONRequest.SN_WebRequest_create("x_norbebex_desktop_not_responses", "insert", new JavaScriptSerializer().Serialize(record));
        }
    }
}
