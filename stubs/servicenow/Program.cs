// Stand-in for the ServiceNow instance that SystemTrayApp talks to: HTTPS on localhost:443,
// Basic auth with the app's default integration account, records kept in memory. It serves only
// the calls that the program makes: the JSONv2 insert, the REST Table API read and update, the
// SOAP getRecords of a table, and the connection test page.
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Xml.Linq;

string certDir = args.Length > 0 ? args[0] : AppContext.BaseDirectory;
var builder = WebApplication.CreateBuilder();
builder.Logging.ClearProviders();
builder.WebHost.ConfigureKestrel(k => k.ListenLocalhost(443, l => l.UseHttps(
    X509Certificate2.CreateFromPemFile(Path.Combine(certDir, "localhost.crt"), Path.Combine(certDir, "localhost.key")))));
var app = builder.Build();

var tables = new Dictionary<string, List<Dictionary<string, string>>>();
string account = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("systemtrayapp:changeme"));
string Now() => DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");

List<Dictionary<string, string>> Table(string name)
{
    if (!tables.TryGetValue(name, out var rows))
    {
        tables[name] = rows = new List<Dictionary<string, string>>();
    }
    return rows;
}

// An encoded query: terms "field=value" or "field>value" joined by "^".
bool Matches(Dictionary<string, string> record, string query)
{
    foreach (string term in (query ?? "").Split('^', StringSplitOptions.RemoveEmptyEntries))
    {
        int at = term.IndexOfAny(new[] { '=', '>' });
        string value = record.GetValueOrDefault(term[..at], "");
        if (term[at] == '=' ? value != term[(at + 1)..] : string.CompareOrdinal(value, term[(at + 1)..]) <= 0)
        {
            return false;
        }
    }
    return true;
}

Dictionary<string, string> ParseRecord(string json)
{
    var record = new Dictionary<string, string>();
    foreach (var field in JsonDocument.Parse(json).RootElement.EnumerateObject())
    {
        record[field.Name] = field.Value.ValueKind == JsonValueKind.String ? field.Value.GetString() : field.Value.GetRawText();
    }
    return record;
}

app.Use(async (context, next) =>
{
    // The body is read before the answer, also a 401, so that the client is never left sending it.
    context.Items["body"] = await new StreamReader(context.Request.Body).ReadToEndAsync();
    // Each connection carries one request: Mono's client at times waits out its timeout for an
    // answer that came on a connection it kept from an earlier request.
    context.Response.Headers.Connection = "close";
    if (context.Request.Headers.Authorization != account)
    {
        context.Response.StatusCode = 401;
        context.Response.Headers.WWWAuthenticate = "Basic realm=\"ServiceNow\"";
        return;
    }
    await next();
});

app.MapGet("/connection_test.do", () => Results.Content("<html><body>Connection test: the service desk answers.</body></html>", "text/html"));

app.MapPost("/{page}", (HttpContext context, string page) =>
{
    string body = (string)context.Items["body"];
    string table = page.EndsWith(".do") ? page[..^3] : page;
    lock (tables)
    {
        if (context.Request.Query.ContainsKey("SOAP"))
        {
            var query = XDocument.Parse(body).Descendants().FirstOrDefault(e => e.Name.LocalName == "__encoded_query")?.Value;
            XNamespace ns = "http://www.service-now.com/" + table;
            XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
            var reply = new XElement(ns + "getRecordsResponse", Table(table).Where(r => Matches(r, query))
                .Select(r => new XElement(ns + "getRecordsResult", r.Select(f => new XElement(ns + f.Key, f.Value)))));
            return Results.Content(new XElement(soap + "Envelope", new XElement(soap + "Body", reply)).ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8");
        }
        Dictionary<string, string> record;
        try
        {
            if (context.Request.Query["sysparm_action"] != "insert")
            {
                throw new InvalidOperationException("Unsupported action: " + context.Request.Query["sysparm_action"]);
            }
            record = ParseRecord(body);
        }
        catch (Exception e)
        {
            return Results.Json(new { __error = new { message = e.Message, reason = "insert refused" } });
        }
        record["sys_id"] = Guid.NewGuid().ToString("N");
        record["sys_created_on"] = record["sys_updated_on"] = Now();
        Table(table).Add(record);
        return context.Request.Headers["X-no-response-body"] == "TRUE" ? Results.Ok() : Results.Json(new { records = new[] { record } });
    }
});

app.MapGet("/api/now/table/{table}", (HttpContext context, string table) =>
{
    var q = context.Request.Query;
    string[] fields = ((string)q["sysparm_fields"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries);
    int limit = int.TryParse(q["sysparm_limit"], out int n) ? n : int.MaxValue;
    lock (tables)
    {
        var result = Table(table).Where(r => Matches(r, q["sysparm_query"])).Take(limit)
            .Select(r => fields.Length == 0 ? r : fields.ToDictionary(f => f, f => r.GetValueOrDefault(f, ""))).ToList();
        return Results.Json(new { result });
    }
});

app.MapMethods("/api/now/table/{table}/{sys_id}", new[] { "PATCH" }, (HttpContext context, string table, string sys_id) =>
{
    lock (tables)
    {
        var record = Table(table).FirstOrDefault(r => r["sys_id"] == sys_id);
        if (record == null)
        {
            return Results.NotFound(new { error = new { message = "No Record found" } });
        }
        foreach (var field in ParseRecord((string)context.Items["body"]))
        {
            record[field.Key] = field.Value;
        }
        record["sys_updated_on"] = Now();
        return Results.Json(new { result = record });
    }
});

app.Run();
