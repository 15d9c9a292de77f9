/*
 * Database helpers and HTML pager markup over the connection string named conn, whose provider
 * name picks the ADO.NET factory. CreateCommand gives each command its own new connection. Fill,
 * GetValue and AddData open that connection, run the command and dispose of it. GetDataRow and
 * GetDs build on Fill, and PageCute builds the pager through PageLink.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;

public class Lucky
{
    static ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["conn"];
    /// <summary>
    /// Resolved once per process from the configured provider name, and every connection and
    /// command comes from it.
    /// </summary>
    static DbProviderFactory factory = DbProviderFactories.GetFactory(setting.ProviderName);

    public static DbCommand CreateCommand(string sql)
    {
        DbConnection conn = factory.CreateConnection();
        conn.ConnectionString = setting.ConnectionString;
        DbCommand cmd = factory.CreateCommand();
        cmd.Connection = conn;
        cmd.CommandText = sql;
        return cmd;
    }

    public static DataTable Fill(DbCommand cmd, string tableName)
    {
        DataTable table = new DataTable(tableName);
        // Disposing the connection closes it once the reader is loaded, and also when loading
        // throws.
        using (cmd.Connection)
        {
            cmd.Connection.Open();
            using (DbDataReader reader = cmd.ExecuteReader())
            {
                table.Load(reader);
            }
        }
        return table;
    }

    public string Zero(string value)
    {
        int number;
        // NumberStyles.None admits only digits, so "-2", " 5", "abc" and anything above
        // int.MaxValue all give "0", while "007" gives "7".
        if (int.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out number))
        {
            return number.ToString();
        }
        return "0";
    }

    public string GetValue(string sql)
    {
        DbCommand cmd = CreateCommand(sql);
        using (cmd.Connection)
        {
            cmd.Connection.Open();
            object value = cmd.ExecuteScalar();
            // No row gives null and a database NULL gives DBNull, whose text is empty, so both
            // come back as an empty string.
            return value == null ? "" : value.ToString();
        }
    }

    public DataRow GetDataRow(string sql)
    {
        DataTable table = Fill(CreateCommand(sql), "temp");
        // Null when the query returns no rows.
        return table.Rows.Count > 0 ? table.Rows[0] : null;
    }

    public DataSet GetDs(string sql, string tableName)
    {
        DataSet ds = new DataSet();
        ds.Tables.Add(Fill(CreateCommand(sql), tableName));
        return ds;
    }

    public void AddData(string sql)
    {
        DbCommand cmd = CreateCommand(sql);
        using (cmd.Connection)
        {
            cmd.Connection.Open();
            cmd.ExecuteNonQuery();
        }
    }

    // The pager: first, previous, up to showCount numbered pages around pageIndex, next, last and the number of records.
    // A pageurl ending in "&" takes pageno=n; any other takes n + ".aspx" (case5- gives case5-2.aspx).
    public string PageCute(int pageCount, int recordCount, int pageIndex, string pageurl, int showCount, int pageSize)
    {
        StringBuilder html = new StringBuilder();
        html.Append(PageLink("首页", 1, pageurl, pageIndex > 1));
        html.Append(PageLink("上一页", pageIndex - 1, pageurl, pageIndex > 1));
        // The first number shown sits about half of showCount before pageIndex, is pulled back so
        // the window ends at pageCount, and is never below 1. With pageCount 20 and showCount 10,
        // page 12 shows 7-16 and page 19 shows 11-20. With pageCount 0, first is 1, the loop never
        // runs, and no numbers appear.
        int first = Math.Max(1, Math.Min(pageIndex - showCount / 2, pageCount - showCount + 1));
        for (int n = first; n <= pageCount && n < first + showCount; n++)
        {
            html.Append(PageLink(n.ToString(), n, pageurl, n != pageIndex));
        }
        html.Append(PageLink("下一页", pageIndex + 1, pageurl, pageIndex < pageCount));
        html.Append(PageLink("尾页", pageCount, pageurl, pageIndex < pageCount));
        html.Append("<span>共" + recordCount + "条记录 每页" + pageSize + "条 第" + pageIndex + "/" + pageCount + "页</span>");
        return html.ToString();
    }

    string PageLink(string text, int n, string pageurl, bool enabled)
    {
        if (!enabled)
        {
            return "<span>" + text + "</span> ";
        }
        string href = pageurl.EndsWith("&") ? pageurl + "pageno=" + n : pageurl + n + ".aspx";
        return "<a href=\"" + href + "\">" + text + "</a> ";
    }
}
