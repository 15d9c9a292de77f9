/*
 * Test fixture that starts the site on a free loopback port, waits until a page answers, and only
 * then inserts rows with the sqlite3 tool, once start.sh has built the database again. Get fetches
 * pages for the tests. Ids and Href pull link targets out of the returned HTML.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

// Starts the site as start.sh does, on a free port, with a database made fresh from the shipped script,
// adds the rows that paging and the home page's limits need, and ends the processes it started.
public class Site : IDisposable
{
    readonly string root;
    readonly Process process;
    readonly HttpClient client = new HttpClient();

    public Site()
    {
        root = AppContext.BaseDirectory;
        // Walks up from the test binaries' folder to the one holding start.sh.
        while (!File.Exists(Path.Combine(root, "start.sh")))
        {
            root = Path.GetDirectoryName(root.TrimEnd('/'));
        }
        // Rows inserted and view counts raised by an earlier run don't carry over.
        File.Delete(Path.Combine(root, "src/App_Data/site.db"));
        // Port 0 lets the OS pick a free port, and the listener is stopped at once so the site can
        // bind it.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        ProcessStartInfo start = new ProcessStartInfo("bash", "start.sh") { WorkingDirectory = root };
        start.Environment["PORT"] = port.ToString();
        process = Process.Start(start);
        client.BaseAddress = new Uri("http://127.0.0.1:" + port);
        client.Timeout = TimeSpan.FromSeconds(120);
        // Up to 120 tries one second apart. Connection failures surface from .Result as
        // AggregateException and are ignored. If nothing ever answers, the constructor goes on
        // anyway.
        for (int i = 0; i < 120; i++)
        {
            try
            {
                if (client.GetAsync("/about.aspx").Result.IsSuccessStatusCode)
                {
                    break;
                }
            }
            catch (AggregateException)
            {
            }
            Thread.Sleep(1000);
        }
        // news 101-106, cases 201-220 (class 10), products 301-310 (class 4, titles 配件N, 301-303 with id3=7)
        Sql("with recursive n(i) as (select 1 union all select i + 1 from n where i < 20) "
            + "insert into wenzhang (wenzhangid, id1, id2, id3, title, addtime) "
            + "select 100 + i, 4, 5, 0, '新闻' || i, '2026-06-01' from n where i <= 6 "
            + "union all select 200 + i, 6, 10, 0, '案例' || i, '2026-06-01' from n "
            + "union all select 300 + i, 2, 4, case when i <= 3 then 7 else 0 end, '配件' || i, '2026-06-01' from n where i <= 10");
    }

    public void Sql(string sql)
    {
        Process sqlite = Process.Start("sqlite3", new[] { Path.Combine(root, "src/App_Data/site.db"), sql });
        sqlite.WaitForExit();
        // A non-zero exit becomes an exception carrying the statement.
        if (sqlite.ExitCode != 0)
        {
            throw new Exception("sqlite3 failed: " + sql);
        }
    }

    public string Get(string url)
    {
        HttpResponseMessage response = client.GetAsync(url).Result;
        response.EnsureSuccessStatusCode();
        return response.Content.ReadAsStringAsync().Result;
    }

    // The ids that the links in html from after to the next </ul> open as prefix{id}.aspx.
    public static int[] Ids(string html, string prefix, string after)
    {
        // The slice runs from the first occurrence of after to the next </ul>. If after is
        // missing, IndexOf gives -1 and Substring throws.
        html = html.Substring(html.IndexOf(after));
        html = html.Substring(0, html.IndexOf("</ul>"));
        return Regex.Matches(html, "href=\"" + prefix + "(\\d+)\\.aspx\"").Select(m => int.Parse(m.Groups[1].Value)).ToArray();
    }

    public static string Href(string html, string text)
    {
        // Gives the href of the first link whose whole text equals text, or an empty string when
        // none matches.
        return Regex.Match(html, "href=\"([^\"]*)\">" + Regex.Escape(text) + "</a>").Groups[1].Value;
    }

    public void Dispose()
    {
        // Kill(true) ends the whole process tree that bash started.
        process.Kill(true);
        process.WaitForExit();
    }
}
