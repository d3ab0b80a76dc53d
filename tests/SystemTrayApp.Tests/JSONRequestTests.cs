/*
 * Exercises JSONRequest's static calls against the host in Globals.ServiceNow_URL. The constructor
 * sets that host to localhost for each test, and Dispose resets it along with the saved settings,
 * so a changed URL or password does not leak into the next test. One test creates an incident
 * under a fresh GUID, finds it by that short description, updates it by sys_id and checks that
 * escaped characters round-trip. The other tests check the "error", "Error" or empty answers on
 * refused or unreachable calls.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using Xunit;

namespace SystemTrayApp.Tests
{
    /// <summary>
    /// The public calls of JSONRequest against the ServiceNow stand-in.
    /// </summary>
    public class JSONRequestTests : IDisposable
    {
        public JSONRequestTests()
        {
            Globals.ServiceNow_URL = "localhost";
        }

        public void Dispose()
        {
            Globals.ServiceNow_URL = "localhost";
            // Reload discards in-memory setting changes such as the wrong sn_password set by
            // RefusedCallsAnswerError.
            Properties.Settings.Default.Reload();
        }

        [Fact]
        public void ServiceNowIsAvailableOnlyWhereItsHostAnswers()
        {
            Assert.True(JSONRequest.isServiceNowAvailable());
            Globals.ServiceNow_URL = "nowhere.invalid";
            Assert.False(JSONRequest.isServiceNowAvailable());
        }

        [Fact]
        public void CreatedRecordIsReadAndUpdated()
        {
            // A GUID in "N" form is 32 hex digits with no hyphens, which lets the record be found
            // by its short description alone.
            string name = Guid.NewGuid().ToString("N");
            Assert.Equal("ok", JSONRequest.SN_WebRequest_create("incident", "insert", "{\"short_description\":\"" + name + "\",\"state\":\"1\"}"));
            string read = JSONRequest.SN_WebRequest_read("incident", "short_description=" + name, "sys_id,state", 10);
            Assert.Contains("\"state\":\"1\"", read);

            // Splits the read answer on the "sys_id":" marker and takes the 32 characters after
            // the first one as the record's id.
            string sys_id = read.Split(new[] { "\"sys_id\":\"" }, StringSplitOptions.None)[1].Substring(0, 32);
            Assert.Contains("\"state\":\"3\"", JSONRequest.SN_WebRequest_update("incident", sys_id, "state", "3"));
            Assert.Contains("\"state\":\"3\"", JSONRequest.SN_WebRequest_read("incident", "short_description=" + name, "state", 10));

            // A value with a quote, a backslash and a line break is stored as it is.
            string description = "it's C:\\temp\r\nnext";
            JSONRequest.SN_WebRequest_update("incident", sys_id, "description", description);
            string stored = JSONRequest.SN_WebRequest_read("incident", "short_description=" + name, "description", 10);
            // Parses the answer as an object whose result list holds string maps, so the check
            // compares the decoded value rather than its escaped JSON text.
            Assert.Equal(description, new JavaScriptSerializer().Deserialize<Dictionary<string, List<Dictionary<string, string>>>>(stored)["result"][0]["description"]);

            // Creates in a row each get their answer: no connection is left held by the last.
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal("ok", JSONRequest.SN_WebRequest_create("incident", "insert", "{\"state\":\"1\"}"));
            }
        }

        [Fact]
        public void RefusedCallsAnswerError()
        {
            Assert.Equal("error", JSONRequest.SN_WebRequest_create("incident", "insert", "not JSON"));
            Assert.Equal("Error", JSONRequest.SN_WebRequest_update("incident", "no-such-record", "state", "3"));
            // Set in memory only; Dispose reloads the settings to undo it.
            Properties.Settings.Default["sn_password"] = "wrong";
            Assert.Equal("error", JSONRequest.SN_WebRequest_create("incident", "insert", "{\"state\":\"1\"}"));
            // With the wrong password, even a read with an empty query is expected to answer
            // "error".
            Assert.Equal("error", JSONRequest.SN_WebRequest_read("incident", "", "", 1));
        }

        [Fact]
        public void GetHTTPReturnsThePage()
        {
            Assert.Contains("Connection test", JSONRequest.GetHTTP("https://localhost/connection_test.do"));
            // Port 1 on localhost is expected to refuse the connection, and GetHTTP then answers
            // an empty string.
            Assert.Equal("", JSONRequest.GetHTTP("https://localhost:1/connection_test.do"));
        }
    }
}
