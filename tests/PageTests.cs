/*
 * xUnit tests that fetch pages from one running site, which the whole class shares through the
 * Site fixture, and check the HTML by substring, regex and the ordered ids of links in a list.
 * They cover the single-article pages, the home page, the detail pages with neighbour links and
 * view counter, and the paged case and product lists with class, id2 and keyword filters. Expected
 * ids and counts rest on the rows Site inserts on top of the shipped data. The tests share one
 * database that fetches can change, so the view-count checks depend on how often product-4 has
 * been fetched.
 */
using System;
using Xunit;

public class PageTests : IClassFixture<Site>
{
    readonly Site site;

    public PageTests(Site site)
    {
        this.site = site;
    }

    [Theory]
    [InlineData("about", "公司简介-示例科技有限公司", 2, "企业文化")]
    [InlineData("contact", "联系我们-示例科技有限公司", 8, "销售网络")]
    [InlineData("service", "售后服务承诺-示例科技有限公司", 12, "技术支持")]
    [InlineData("join", "招聘嵌入式软件工程师", 14, "人才理念")]
    public void SingleArticlePagesShowTheNamedClassOrTheSectionsFirst(string page, string firstTitle, int otherClass, string otherTitle)
    {
        // A missing id, a non-numeric id and id 0 must all show the same first article and the
        // same link to otherClass.
        foreach (string url in new[] { page + ".aspx", page + ".aspx?id=abc", page + ".aspx?id=0" })
        {
            string html = site.Get(url);
            Assert.Matches("<title>\\s*" + firstTitle + "\\s*</title>", html);
            Assert.Contains("href=\"" + page + ".aspx?id=" + otherClass + "\"", html);
        }
        string other = site.Get(page + ".aspx?id=" + otherClass);
        Assert.Contains("<h2>" + otherTitle + "</h2>", other);
        Assert.Contains("<h1>" + otherTitle + "</h1>", other);
    }

    [Fact]
    public void HomePageShowsBannersEightNewsFourProductsAndTheAboutText()
    {
        string html = site.Get("/");
        Assert.Matches("<title>\\s*示例科技有限公司\\s*</title>", html);
        Assert.Contains("<a href=\"product.aspx\"><img src=\"images/blank.gif\" alt=\"智能设备\" /></a><a href=\"case.aspx\">", html);
        Assert.Contains("<li>1</li><li>2</li>\n", html);
        Assert.DoesNotContain("示例合作伙伴", html);
        // The six inserted news rows take the first places, leaving two places for the shipped
        // news items 10 and 9.
        Assert.Equal(new[] { 106, 105, 104, 103, 102, 101, 10, 9 }, Site.Ids(html, "news-", "class=\"news\""));
        Assert.Equal(new[] { 310, 309, 308, 307 }, Site.Ids(html, "product-", "class=\"product\""));
        // Products are laid out two to a list item.
        Assert.Matches("<li><a href=\"product-310.aspx\">.*</a><a href=\"product-309.aspx\">.*</a></li><li><a href=\"product-308.aspx\">", html);
        Assert.Contains("专注智能设备十余年，产品远销海内外。 <a href=\"about.aspx\">", html);
        // Default.aspx must render the same as the site root.
        Assert.Equal(site.Get("/"), site.Get("Default.aspx"));
    }

    [Fact]
    public void DetailPagesShowTheArticleItsNeighboursAndCountViews()
    {
        string news = site.Get("news-9.aspx");
        Assert.Contains("<h1>智能设备行业迎来新机遇</h1>", news);
        Assert.Contains("<h2>行业动态</h2>", news);
        Assert.Contains("智能设备行业迎来新机遇-示例科技有限公司", news);
        Assert.Contains("上一篇：<a href=\"news-10.aspx\">公司参加年度智能硬件展</a>", news);
        Assert.Contains("下一篇：<a href=\"news-8.aspx\">公司荣获高新技术企业称号</a>", news);
        // The newest item has no previous article and news-8 has no next one, and both show a
        // placeholder link.
        Assert.Contains("上一篇：<a href=\"javascript:;\">暂无</a>", site.Get("news-106.aspx"));
        Assert.Contains("下一篇：<a href=\"javascript:;\">暂无</a>", site.Get("news-8.aspx"));

        string cases = site.Get("case-14.aspx");
        Assert.Contains("<h1>某连锁酒店合作项目</h1>", cases);
        Assert.Contains("上一篇：<a href=\"case-15.aspx\">", cases);
        Assert.Contains("下一篇：<a href=\"case-13.aspx\">", cases);
        Assert.Contains("<a href=\"case10-1.aspx\">合作客户</a>", cases);

        string product = site.Get("product-4.aspx");
        Assert.Contains("<h1>智能网关G2</h1>", product);
        Assert.Contains("<img src=\"images/blank.gif\" alt=\"\" />\n", product);
        Assert.Contains("上一篇：<a href=\"product-5.aspx\">", product);
        Assert.Contains("下一篇：<a href=\"product-3.aspx\">", product);
        Assert.Contains("<li><a href=\"product-6.aspx\">电源适配器P4</a></li>", product);
        // Each fetch raises the shown count by one, so these two checks rely on product-4 having
        // been fetched exactly once before them.
        Assert.Contains("浏览次数：1<", site.Get("product-4.aspx"));
        Assert.Contains("浏览次数：2<", site.Get("product-4.aspx"));

        // A missing, non-numeric, absent or negative id still returns a page, with an empty
        // heading and an empty view count.
        foreach (string missing in new[] { "news-999.aspx", "newsshow.aspx?id=abc", "caseshow.aspx", "productshow.aspx?id=-1" })
        {
            string html = site.Get(missing);
            Assert.Contains("<h1></h1>", html);
            Assert.Contains("浏览次数：<", html);
        }
    }

    [Fact]
    public void CaseListPagesTenToAPageByClass()
    {
        string first = site.Get("case.aspx");
        // Ten per page, highest id first: the 20 inserted cases 201-220 fill the first two pages.
        Assert.Equal(new[] { 220, 219, 218, 217, 216, 215, 214, 213, 212, 211 }, Site.Ids(first, "case-", "class=\"list\""));
        // 23 records are the 20 inserted plus 3 shipped cases, so the third page holds only 15, 14
        // and 13.
        Assert.Contains("共23条记录", first);
        // A non-numeric or negative pageno shows page 1.
        Assert.Equal(first, site.Get("case.aspx?pageno=abc"));
        Assert.Equal(first, site.Get("case.aspx?pageno=-2"));
        string second = site.Get(Site.Href(first, "2"));
        // Without a query string, pager links take the case{n}.aspx form.
        Assert.Equal("case2.aspx", Site.Href(first, "下一页"));
        Assert.Equal(new[] { 210, 209, 208, 207, 206, 205, 204, 203, 202, 201 }, Site.Ids(second, "case-", "class=\"list\""));
        string last = site.Get(Site.Href(second, "尾页"));
        Assert.Equal(new[] { 15, 14, 13 }, Site.Ids(last, "case-", "class=\"list\""));

        string byClass = site.Get(Site.Href(first, "工程案例"));
        Assert.Contains("<h2>工程案例</h2>", byClass);
        // The inserted cases belong to class 10, so this class lists only the shipped cases 15 and
        // 13.
        Assert.Equal(new[] { 15, 13 }, Site.Ids(byClass, "case-", "class=\"list\""));
        string other = site.Get("case10-1.aspx");
        // The 20 inserted rows plus shipped case 14 make 21 records, so the third page holds only
        // 14.
        Assert.Contains("共21条记录", other);
        Assert.Equal(new[] { 14 }, Site.Ids(site.Get(Site.Href(other, "尾页")), "case-", "class=\"list\""));
        Assert.Equal("case10-3.aspx", Site.Href(other, "3"));
    }

    [Fact]
    public void ProductListPagesNineToAPageByClassId2AndKeyword()
    {
        string first = site.Get("product.aspx");
        Assert.Equal(9, Site.Ids(first, "product-", "class=\"list\"").Length);
        Assert.Contains("共15条记录", first);
        // 15 products at nine a page leave six for page 2: inserted 301, then shipped products 7
        // down to 3.
        Assert.Equal(new[] { 301, 7, 6, 5, 4, 3 }, Site.Ids(site.Get(Site.Href(first, "2")), "product-", "class=\"list\""));

        string byClass = site.Get("product3-1.aspx");
        Assert.Contains("<h2>智能设备</h2>", byClass);
        Assert.Equal(new[] { 7, 4, 3 }, Site.Ids(byClass, "product-", "class=\"list\""));

        // id2=7 selects the inserted products 301-303, whose id3 column is 7.
        Assert.Equal(new[] { 303, 302, 301 }, Site.Ids(site.Get("product.aspx?id2=7"), "product-", "class=\"list\""));

        // The quote inside the keyword is gone from the heading, and the ten matches are the
        // inserted rows. The next-page link carries the keyword re-encoded in lower-case hex,
        // followed by &pageno=2.
        string search = site.Get("product.aspx?kw=%E9%85%8D'%E4%BB%B6");
        Assert.Contains("<h2>搜索“配件”结果</h2>", search);
        Assert.Contains("共10条记录", search);
        string next = Site.Href(search, "下一页");
        Assert.Equal("product.aspx?kw=%e9%85%8d%e4%bb%b6&pageno=2", next);
        Assert.Equal(new[] { 301 }, Site.Ids(site.Get(next), "product-", "class=\"list\""));
        // An ampersand in the keyword appears HTML-encoded in the heading.
        Assert.Contains("<h2>搜索“T&amp;5”结果</h2>", site.Get("product.aspx?kw=T%265"));
    }
}
