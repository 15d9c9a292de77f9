<%@ Application Language="C#" %>
<%@ Import Namespace="System.Text.RegularExpressions" %>
<script runat="server">
    // The site's friendly URLs: news-3.aspx, case-3.aspx and product-3.aspx are the detail pages;
    // case2.aspx and case5-2.aspx (and product's) are pages of the lists.
    void Application_BeginRequest(object sender, EventArgs e)
    {
        Match show = Regex.Match(Request.Path, @"^/(news|case|product)-(\d+)\.aspx$");
        Match list = Regex.Match(Request.Path, @"^/(case|product)(?:(\d+)-)?(\d+)\.aspx$");
        if (show.Success)
        {
            Context.RewritePath("~/" + show.Groups[1].Value + "show.aspx?id=" + show.Groups[2].Value);
        }
        else if (list.Success)
        {
            Context.RewritePath("~/" + list.Groups[1].Value + ".aspx?id=" + list.Groups[2].Value + "&pageno=" + list.Groups[3].Value);
        }
    }
</script>
