/*
 * Shows one article for a category whose class row has id=1. The id query value picks the
 * category, or the first such category when none is given. R1 is bound to every sibling category.
 * The first wenzhang row with that id2 supplies title and content. The page title is then suffixed
 * with the site name, and keywords and description meta tags are added from webinfo.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class about : System.Web.UI.Page
{
    public string content;
    public string title;
    public string classname;
    public string id;
    public string url;
    public string dj;
    public string addtime;
    public string img1;
    Lucky sqldata = new Lucky();
    JScript js = new JScript();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Every later step treats "0" as meaning no category was chosen.
        id = sqldata.Zero(Request["id"]);
        if (!IsPostBack)
        {
            if (id == "0")
            {
                // Falls back to the top category by ordernumber, then classid, both descending;
                // the returned text is placed straight into the following queries.
                id = sqldata.GetValue("select classid from [class] where id=1 order by ordernumber desc,classid desc");
            }
            classname = sqldata.GetValue("select classname from [class] where classid=" + id);
            DataSet RS = sqldata.GetDs("select * from [class] where id=1 order by ordernumber desc,classid desc", "temp");
            R1.DataSource = RS;
            R1.DataBind();

            // Only this one row is used. If none matches, title stays null and the final page
            // title begins with "-".
            DataRow RS1 = sqldata.GetDataRow("select * from [wenzhang] where id2="+id);
            if (RS1 != null)
            {
                title = RS1["title"].ToString();
                content = RS1["content"].ToString();
                this.Page.Title = title;
            }
            RS1 = sqldata.GetDataRow("select * from webinfo");
            if (RS1 != null)
            {
                this.Page.Title = title + "-" + RS1["name"].ToString();
                HtmlMeta meta1 = new HtmlMeta();
                HtmlMeta meta2 = new HtmlMeta();
                meta1.Name = "keywords";
                meta2.Name = "description";
                meta1.Content = RS1["keywords"].ToString();
                meta2.Content = RS1["description"].ToString();
                Literal literalkeywords = new Literal();
                // Each "\r\n" literal only puts the following meta tag on its own line in the
                // rendered head.
                literalkeywords.Text = "\r\n";
                this.Page.Header.Controls.Add(literalkeywords);
                this.Page.Header.Controls.Add(meta1);
                Literal literaldescription = new Literal();
                literaldescription.Text = "\r\n";
                this.Page.Header.Controls.Add(literaldescription);
                this.Page.Header.Controls.Add(meta2);
            }
        }

    }
}
