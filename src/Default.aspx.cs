/*
 * Builds the home page on the first request only. It reads the single webinfo row to set the page
 * title and the keywords and description meta tags. It then binds the banner rows from youqing to
 * both Rflash and Rflash1, binds two article lists to R4 and R2, and stores one article body in
 * content. Li and Li1 emit opening and closing list-item tags so that repeated items are grouped
 * in pairs.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class _Default : System.Web.UI.Page
{
    public string content;
    Lucky sqldata = new Lucky();
    JScript js = new JScript();

    protected void Page_Load(object sender, EventArgs e)
    {
        // On a postback no query runs, so content stays null for that request.
        if (!IsPostBack)
        {
            DataRow RS1 = sqldata.GetDataRow("select * from webinfo");
            if (RS1 != null)
            {
                this.Page.Title =  RS1["name"].ToString();
                HtmlMeta meta1 = new HtmlMeta();
                HtmlMeta meta2 = new HtmlMeta();
                meta1.Name = "keywords";
                meta2.Name = "description";
                meta1.Content = RS1["keywords"].ToString();
                meta2.Content = RS1["description"].ToString();
                this.Page.Header.Controls.Add(meta1);
                this.Page.Header.Controls.Add(meta2);
            }
            // One DataSet instance feeds both repeaters. Each DataBind builds its items straight
            // away, so clearing the set afterwards does not remove what they already hold.
            DataSet RS = sqldata.GetDs("select  * from [youqing] where lb='首页banner' order by ordernumber desc,youqingid desc", "temp");
            Rflash.DataSource = RS;
            Rflash.DataBind();
            Rflash1.DataSource = RS;
            Rflash1.DataBind();

            RS.Clear();
            RS = sqldata.GetDs("select top 8 title,addtime,wenzhangid from [wenzhang] where id1=4 order by ordernumber desc,wenzhangid desc", "temp");
            R4.DataSource = RS;
            R4.DataBind();
            RS.Clear();
            RS = sqldata.GetDs("select top 4 * from [wenzhang] where id1=2 order by ordernumber desc,wenzhangid desc", "temp");
            R2.DataSource = RS;
            R2.DataBind();
            // content takes content1 from the id1=1 article with the highest ordernumber.
            content= sqldata.GetValue("select top 1 content1 from wenzhang where id1=1 order by ordernumber desc");
        }
    }
    /// <summary>
    /// Returns "&lt;li&gt;" only for odd i. For example, i=1 opens a tag here and i=2 closes it
    /// through Li1, so items 1 and 2 share one list item; the pairing assumes numbering starts at
    /// 1.
    /// </summary>
    public string Li(int i)
    {
        string str = "<li>";
        if (i % 2 == 0)
        {
            str = "";
        }
        return str;
    }
    /// <summary>
    /// Mirror of Li: returns "&lt;/li&gt;" only for even i, closing the pair that the preceding odd
    /// index opened.
    /// </summary>
    public string Li1(int i)
    {
        string str = "</li>";
        if (i % 2 != 0)
        {
            str = "";
        }
        return str;
    }
}
