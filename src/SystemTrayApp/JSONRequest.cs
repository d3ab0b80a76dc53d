using System;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;
using System.Xml.Serialization;

namespace SystemTrayApp
{
    /// <summary>
    /// Static helpers for the service desk web APIs. Each call catches its own exceptions, logs
    /// them and returns a marker string ("error" or "Error") instead of throwing, so callers must
    /// compare the result text.
    /// </summary>
    public class JSONRequest
    {
        // ping Uri and return true if success
        public static bool isServiceNowAvailable()
        {
            try
            {
                using System.Net.NetworkInformation.Ping ping =
                new System.Net.NetworkInformation.Ping();
                System.Net.NetworkInformation.PingReply pingReply =
                ping.Send(Globals.ServiceNow_URL, 5 * 1000);
                return (pingReply.Status ==
                System.Net.NetworkInformation.IPStatus.Success);
            }
            catch (Exception e)
            {
                // Any failure, including an unresolvable host, is treated as not available rather
                // than passed up to the caller.
                LogWriter.WriteLog("isServiceNowAvailable() " + e.Message, true);
                return false;
            }
        }

        // This function uses the standard web request library: https://docs.microsoft.com/en-us/dotnet/api/system.net.httpwebrequest
        public static string SN_WebRequest_create(string table, string action, string postData)
        {
            try
            {
                // add sysparm_fields specify exactly which fields you need from each record and eliminate fields you dont need, i.e. names of the fields to display
                string URI = "https://" + Globals.ServiceNow_URL + "/" + table + ".do?JSONv2&sysparm_action=" + action + "&sysparm_fields=sys_id";

                LogWriter.WriteLog("Uploading to " + URI, false);

                var request = (HttpWebRequest)WebRequest.Create(URI);
                var encoder = new UTF8Encoding();

                var data = encoder.GetBytes(postData);

                // Here we will upload the XML dataset as a JSON request
                // https://community.servicenow.com/community?id=community_question&sys_id=2e0711a5674973005a5fad2c416d43a2
                request.ProtocolVersion = HttpVersion.Version11;
                request.Method = "POST";
                request.ContentType = "application/json"; // ContentType of JSONv2 is not enough
                request.Timeout = 10 * 1000;
                // The same ProcessIcon.pwd(3) value is used as the Basic credential for create,
                // read and update.
                request.Headers.Add(HttpRequestHeader.Authorization, "Basic " + ProcessIcon.pwd(3));
                // Headers can also contain special ServiceNow Headers https://docs.servicenow.com/bundle/newyork-servicenow-platform/page/integrate/web-services/reference/r_HttpRequestHeadersWeb.html?cshalt=1

                // X-no-response-body header is set to true to make ServiceNow operations faster, in this case we dont return the response body because only sys_id is needed
                request.Headers.Add("X-no-response-body", "TRUE");

                // Create the request body
                request.ContentLength = data.Length;
                // The body must be written completely before GetResponse; ContentLength was set
                // from the encoded byte count, not the string length, so multibyte characters are
                // counted correctly.
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }

                using HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                //Get response stream and read answere
                System.IO.Stream receiveStream = response.GetResponseStream();
                // The check for Stream.Null also covers a response that carries no body.
                if (receiveStream != null && receiveStream != System.IO.Stream.Null)
                {
                    using System.IO.StreamReader srd = new System.IO.StreamReader(receiveStream);
                    string body = "";
                    string line = null;

                    while ((line = srd.ReadLine()) != null)
                    {
                        body += line;
                    }

                    if (body.IndexOf("__error") >= 0)
                    {
                        LogWriter.WriteLog(body, true);
                        return "error";
                    }
                }

                // Any status other than 200 that does not throw, such as 201 or 204, is returned
                // as "error". GetResponse throws on 4xx and 5xx codes, so those arrive in the
                // catch block.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return "ok";
                }
                return "error";
            }
            catch (Exception e)
            {
                LogWriter.WriteLog("Exception: JSON Webrequest create " + e.Message, true);

                return "error";
            }
        }

        /// <summary>
        /// The whole response body is returned as one string with line breaks removed, or "error"
        /// on failure. The query and field lists are appended without URL encoding, so callers must
        /// pass them already encoded.
        /// </summary>
        public static string SN_WebRequest_read(string table, string sysparm_query, string sysparm_fields, int sysparm_limit)
        {
            // Here we will download the XML dataset as a JSON request
            // Sample URI: GET /api/now/table/<tablename> https://docs.servicenow.com/bundle/geneva-servicenow-platform/page/integrate/inbound_rest/concept/c_TableAPI.html
            try
            {
                // add sysparm_fields specify exactly which fields you need from each record and eliminate fields you dont need, i.e. names of the fields to display
                string URI = "https://" + Globals.ServiceNow_URL + "/api/now/table/" + table;

                // Example: add sysparm_limit especifies how many records should be returned (this comes from UI Action -> Configuration -> RecordSetting )
                URI += "?sysparm_limit=" + sysparm_limit.ToString();
                URI += "&sysparm_query=" + sysparm_query; // Example: add query https://docs.servicenow.com/bundle/geneva-servicenow-platform/page/use/common-ui-elements/reference/r_OpAvailableFiltersQueries.html?cshalt=1
                URI += "&sysparm_fields=" + sysparm_fields;

                var request = (HttpWebRequest)WebRequest.Create(URI);

                request.ProtocolVersion = HttpVersion.Version11;
                request.Method = "GET";
                request.ContentType = "application/json"; // ContentType of JSONv2 is not enough
                // The read and update calls use a 5 second timeout, while create uses 10 seconds.
                request.Timeout = 5 * 1000;
                request.Headers.Add(HttpRequestHeader.Authorization, "Basic " + ProcessIcon.pwd(3));
                // Headers can also contain special ServiceNow Headers https://docs.servicenow.com/bundle/newyork-servicenow-platform/page/integrate/web-services/reference/r_HttpRequestHeadersWeb.html?cshalt=1

                using HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                string body = "";
                //Get response stream and read answere
                using System.IO.StreamReader srd = new System.IO.StreamReader(response.GetResponseStream());
                string line = "";
                while ((line = srd.ReadLine()) != null)
                {
                    body += line;
                }

                return body;
            }
            catch (Exception e)
            {
                LogWriter.WriteLog("Exception: JSON Webrequest read " + e.Message, true);
                return "error";
            }
        }

        /// <summary>
        /// The result is the raw response body, or "Error" with a capital E on failure, unlike the
        /// lower-case marker from the other two calls.
        /// </summary>
        public static string SN_WebRequest_update(string table, string sys_id, string updatefield, string updatevalue)
        {
            try
            {
                // add sysparm_fields specify exactly which fields you need from each record and eliminate fields you dont need, i.e. names of the fields to display
                string URI = "https://" + Globals.ServiceNow_URL + "/api/now/table/" + table + "/" + sys_id + "?&sysparm_fields=sys_id";

                var request = (HttpWebRequest)WebRequest.Create(URI);
                var encoder = new UTF8Encoding();

                // The field and value are written by the JSON serializer, which escapes quotes,
                // backslashes and line breaks. For example, field "state" and value "3" produce
                // {"state":"3"}.
                string postData = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(new System.Collections.Generic.Dictionary<string, string> { { updatefield, updatevalue } });
                var data = encoder.GetBytes(postData);

                // Here we will upload the XML dataset as a JSON request
                // https://community.servicenow.com/community?id=community_question&sys_id=2e0711a5674973005a5fad2c416d43a2
                request.ProtocolVersion = HttpVersion.Version11;
                // Use PATCH for updating
                request.Method = "PATCH";
                request.ContentType = "application/json"; // ContentType of JSONv2 is not enough
                request.Timeout = 5 * 1000;
                request.Headers.Add(HttpRequestHeader.Authorization, "Basic " + ProcessIcon.pwd(3));
                // Headers can also contain special ServiceNow Headers https://docs.servicenow.com/bundle/newyork-servicenow-platform/page/integrate/web-services/reference/r_HttpRequestHeadersWeb.html?cshalt=1

                // Create the request body
                request.ContentLength = data.Length;
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }

                using HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                using System.IO.StreamReader srd = new System.IO.StreamReader(response.GetResponseStream());
                string body = "";
                string line;
                while ((line = srd.ReadLine()) != null)
                {
                    body += line;
                }

                return body;

            }
            catch (Exception e)
            {
                LogWriter.WriteLog("Exception: JSON Web request upload " + e.Message, true);
                return "Error";
            }
        }
        /// <summary>
        /// The body of a GET of url, sent with the same Basic credential as the calls above, or
        /// an empty string when the request fails.
        /// </summary>
        public static string GetHTTP(string url)
        {
            string response = "";
            try
            {
                WebClient client = new WebClient();
                client.Encoding = Encoding.UTF8;
                client.Headers.Add(HttpRequestHeader.Authorization, "Basic " + ProcessIcon.pwd(3));
                response = client.DownloadString(url);
            }
            catch (Exception e)
            {
                LogWriter.WriteLog("Exception: GetHTTP " + e.Message, true);
            }
            return response;
        }
    }
}
