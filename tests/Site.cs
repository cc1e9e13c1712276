/*
 * Shared test infrastructure: SiteFixture starts the site once for the Site collection and stops
 * it afterwards, Db reads and writes the site's SQLite database and mail folder directly, and
 * Browser plays a visitor over HTTP. A test arranges rows through Db, drives pages with
 * Browser.Get and then Post or PostFile, which rebuild the Web Forms postback from the hidden
 * fields of Browser.Last, and checks the Response and the database. Browser does not follow
 * redirects unless Follow is called. SiteDir comes from the folder holding start.sh, so both Db
 * and Browser depend on FindTop.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;
using Xunit;

// Starts the site with the README's command (start.sh) on TEST_PORT (default 8090) for all the tests.
public class SiteFixture : IDisposable
{
    /// <summary>
    /// A non-numeric TEST_PORT makes int.Parse throw during type initialization.
    /// </summary>
    public static readonly int Port = int.Parse(Environment.GetEnvironmentVariable("TEST_PORT") ?? "8090");
    public static readonly string Top = FindTop();
    public static readonly string SiteDir = Path.Combine(Top, "src");
    private readonly Process process;

    public SiteFixture()
    {
        // UseShellExecute must be false for EnvironmentVariables to reach the started bash
        // process.
        ProcessStartInfo info = new ProcessStartInfo("bash", "\"" + Path.Combine(Top, "start.sh") + "\"") { UseShellExecute = false };
        info.EnvironmentVariables["PORT"] = Port.ToString();
        process = Process.Start(info);
        // Polls the login page every 500 ms, up to 240 tries or about two minutes, ignoring
        // connection errors until a 200 arrives.
        for (int i = 0; i < 240; i++)
        {
            try
            {
                if (new Browser().Get("providers/login.aspx").Status == HttpStatusCode.OK) return;
            }
            catch (Exception) { }
            Thread.Sleep(500);
        }
        throw new Exception("the site did not start");
    }

    private static string FindTop()
    {
        // Walks up from the test binary's folder until one holds start.sh; TrimEnd keeps a
        // trailing slash from making GetDirectoryName return the same folder.
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "start.sh"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        return dir;
    }

    public void Dispose()
    {
        // Sends SIGTERM to the bash process, then waits up to 20 seconds for it to exit.
        Process.Start("kill", "-TERM " + process.Id).WaitForExit();
        process.WaitForExit(20000);
    }
}

[CollectionDefinition("Site")]
public class SiteCollection : ICollectionFixture<SiteFixture> { }

// The site's database and mail folder, to arrange and check what a page did.
public static class Db
{
    public static object Scalar(string sql, params object[] args)
    {
        // Each call opens its own connection, so every statement runs in autocommit mode and calls
        // share no state.
        using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(SiteFixture.SiteDir, "App_Data/pets.db")))
        {
            connection.Open();
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            // Arguments bind by position as @p0, @p1 and so on; SQL may reuse a name, as the
            // anonymous profile seeding does with @p0.
            for (int i = 0; i < args.Length; i++) command.Parameters.AddWithValue("@p" + i, args[i]);
            // ExecuteScalar gives the first column of the first row, null when there is none and
            // DBNull for a NULL column.
            return command.ExecuteScalar();
        }
    }

    public static long Id(string sql, params object[] args)
    {
        // last_insert_rowid() runs in the same command and connection, so it returns the id of the
        // row just inserted.
        return Convert.ToInt64(Scalar(sql + "; SELECT last_insert_rowid();", args));
    }

    public static string[] Mails()
    {
        // The text of every file in App_Data/mail, in no set order.
        return Directory.GetFiles(Path.Combine(SiteFixture.SiteDir, "App_Data/mail")).Select(File.ReadAllText).ToArray();
    }

    public static string Unique(string prefix)
    {
        // Eight hex characters from a new GUID, e.g. prefix plus something like 3f9a0c12.
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }
}

public class Response
{
    public HttpStatusCode Status;
    public string Body;
    public string Location;
}

// A visitor: keeps cookies, fills in a Web Forms page's hidden fields and posts it back.
public class Browser
{
    private readonly HttpClient client;
    private readonly CookieContainer cookies = new CookieContainer();
    /// <summary>
    /// Last and LastUrl are the state each post builds on: fields come from Last.Body and the form
    /// is sent to LastUrl.
    /// </summary>
    public Response Last;
    public string LastUrl;

    public Browser(string host = "127.0.0.1")
    {
        Host = host;
        // With automatic redirects off, tests see each 30x Location; the cookie container keeps
        // cookies across requests.
        client = new HttpClient(new HttpClientHandler { CookieContainer = cookies, AllowAutoRedirect = false });
        client.Timeout = TimeSpan.FromSeconds(120);
    }

    public string Host;

    public string Url(string path)
    {
        return path.StartsWith("http") ? path : "http://" + Host + ":" + SiteFixture.Port + "/" + path.TrimStart('/');
    }

    public Response Get(string path)
    {
        return Send(new HttpRequestMessage(HttpMethod.Get, Url(path)));
    }

    // The name attribute of the form field whose name ends with the given ID.
    public string Name(string id)
    {
        // First looks for a name ending in $ plus the ID, as naming containers produce, then for
        // an exact name.
        Match m = Regex.Match(Last.Body, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
        if (!m.Success) m = Regex.Match(Last.Body, "name=\"(" + Regex.Escape(id) + ")\"");
        Assert.True(m.Success, "no field " + id + " on the page");
        return m.Groups[1].Value;
    }

    public Dictionary<string, string> HiddenFields()
    {
        Dictionary<string, string> fields = new Dictionary<string, string>();
        // Only hidden inputs whose name starts with two underscores and whose attributes come in
        // this order match; values are HTML-decoded back to what a browser would submit.
        foreach (Match m in Regex.Matches(Last.Body, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
            fields[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
        return fields;
    }

    // Posts the last page back; fields are keyed by control ID (or full name), the button by its ID.
    public Response Post(Dictionary<string, string> fields, string button = null, string eventTarget = null, string eventArgument = null)
    {
        return Send(new HttpRequestMessage(HttpMethod.Post, LastUrl) { Content = new FormUrlEncodedContent(Form(fields, button, eventTarget, eventArgument)) });
    }

    public Response PostFile(Dictionary<string, string> fields, string fileField, string fileName, byte[] file, string button = null, string eventTarget = null)
    {
        MultipartFormDataContent content = new MultipartFormDataContent();
        // Each plain field becomes its own multipart part; the file part is named by resolving
        // fileField on the last page.
        foreach (KeyValuePair<string, string> f in Form(fields, button, eventTarget, null)) content.Add(new StringContent(f.Value), f.Key);
        ByteArrayContent bytes = new ByteArrayContent(file);
        bytes.Headers.Add("Content-Type", "application/octet-stream");
        content.Add(bytes, Name(fileField), fileName);
        return Send(new HttpRequestMessage(HttpMethod.Post, LastUrl) { Content = content });
    }

    private Dictionary<string, string> Form(Dictionary<string, string> fields, string button, string eventTarget, string eventArgument)
    {
        Dictionary<string, string> form = HiddenFields();
        // Both event fields are always sent, empty when not given, overriding any hidden values of
        // the same name.
        form["__EVENTTARGET"] = eventTarget == null ? "" : eventTarget;
        form["__EVENTARGUMENT"] = eventArgument == null ? "" : eventArgument;
        // Keys containing $ or starting with __ are used as full names; others go through Name,
        // which fails the test if the page lacks them.
        if (fields != null) foreach (KeyValuePair<string, string> f in fields) form[f.Key.Contains("$") || f.Key.StartsWith("__") ? f.Key : Name(f.Key)] = f.Value;
        // A pressed button posts its resolved name with its ID as value, e.g. Name("btnLoginUser")
        // = btnLoginUser.
        if (button != null) form[Name(button)] = button;
        return form;
    }

    public Cookie Cookie(string name)
    {
        // Only cookies sent to the site root on the current Host are seen; returns null when none
        // has the name.
        return cookies.GetCookies(new Uri(Url(""))).Cast<Cookie>().FirstOrDefault(c => c.Name == name);
    }

    /// <summary>
    /// Resolves each Location against the last URL and requests it until a response has no
    /// Location.
    /// </summary>
    public Response Follow()
    {
        while (Last.Location != null) Get(new Uri(new Uri(LastUrl), Last.Location).ToString());
        return Last;
    }

    private Response Send(HttpRequestMessage request)
    {
        // Blocks on the async calls, so each request completes before the next step.
        HttpResponseMessage message = client.SendAsync(request).Result;
        Last = new Response
        {
            Status = message.StatusCode,
            Body = message.Content.ReadAsStringAsync().Result,
            Location = message.Headers.Location == null ? null : message.Headers.Location.ToString()
        };
        // LastUrl is the requested URL, not a redirect target, so a post after a redirect goes
        // back to the same page.
        LastUrl = request.RequestUri.ToString();
        return Last;
    }
}
