/*
 * Shows one product article, including its img1 image, chosen by the id query value, and
 * increments its dj counter. It builds next and previous links among product articles (id1=2) in
 * the product-<id>.aspx form. R1 lists the product categories. Its ItemDataBound handler fills
 * each category's nested Repeater2 with that category's article titles. Title and meta tags come
 * from the article and the webinfo row.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class productshow : System.Web.UI.Page
{
    public string content;
    public string title;
    public string classname;
    public string url;
    public string dj;
    public string addtime;
    public string img1;
    public string href1;
    public string href2;
    public string img;
    Lucky sqldata = new Lucky();
    JScript js = new JScript();
    /// <summary>
    /// Public so the markup can read them; id, t1 and t2 keep these defaults when no row is found.
    /// </summary>
    public string wenzhangid,id="0",t1="暂无",t2="暂无";

    protected void Page_Load(object sender, EventArgs e)
    {
        wenzhangid = sqldata.Zero(Request["id"]);
        if (!IsPostBack)
        {
            DataSet RS = sqldata.GetDs("select * from [class] where id=2 order by ordernumber desc,classid desc", "temp");
            R1.DataSource = RS;
            R1.DataBind();

            DataRow RS1 = sqldata.GetDataRow("select * from [wenzhang] where wenzhangid=" + wenzhangid);
            if (RS1 != null)
            {
                title = RS1["title"].ToString();
                img1 = RS1["img1"].ToString();
                content = RS1["content"].ToString();
                // Throws on an empty or non-date value, because the string is parsed before being
                // formatted as yyyy-MM-dd.
                addtime = Convert.ToDateTime(RS1["addtime"].ToString()).ToString("yyyy-MM-dd");
                dj = RS1["dj"].ToString();
                this.Page.Title = title;
                // The article's category decides classname through the class table.
                id = RS1["id2"].ToString();
                classname = sqldata.GetValue("select classname from [class] where classid=" + id);
                // Runs after dj was copied, so the displayed count excludes this visit.
                sqldata.AddData("update wenzhang set dj=dj+1 where wenzhangid=" + wenzhangid);       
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
                literalkeywords.Text = "\r\n";
                this.Page.Header.Controls.Add(literalkeywords);
                this.Page.Header.Controls.Add(meta1);
                Literal literaldescription = new Literal();
                literaldescription.Text = "\r\n";
                this.Page.Header.Controls.Add(literaldescription);
                this.Page.Header.Controls.Add(meta2);
            }
            // Ascending order puts the closest higher product id first. That row fills t1 and
            // href1.
            RS1 = sqldata.GetDataRow("select * from [wenzhang] where wenzhangid>" + wenzhangid + " and id1=2 order by wenzhangid asc");
            if (RS1 != null)
            {
                t1 = RS1["title"].ToString();
                href1 = "product-" + RS1["wenzhangid"].ToString() + ".aspx";
            }
            else
            {
                // No higher id: the link does nothing and t1 stays at its default.
                href1 = "javascript:;";   
            }
            // Descending order puts the closest lower product id first.
            RS1 = sqldata.GetDataRow("select * from [wenzhang] where wenzhangid<" + wenzhangid + " and id1=2 order by wenzhangid desc");
            if (RS1 != null)
            {
                t2 = RS1["title"].ToString();
                href2= "product-" + RS1["wenzhangid"].ToString() + ".aspx";
            }
            else
            {
                href2 = "javascript:;";
            }
        }
    }
    /// <summary>
    /// Only item and alternating-item rows carry a DataRowView; each one runs a query for the
    /// wenzhang rows whose id2 matches its classid.
    /// </summary>
    protected void R1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater RepeaterN1 = (Repeater)e.Item.FindControl("Repeater2");
            DataRowView row = (DataRowView)e.Item.DataItem;
            string id2 = row["classid"].ToString();
            string sql = "select wenzhangid,title from [wenzhang] where id2=" + id2 + " order by ordernumber desc,wenzhangid desc";
            DataSet RSN1 = sqldata.GetDs(sql, "temp");
            RepeaterN1.DataSource = RSN1;
            RepeaterN1.DataBind();

        }
    }

}
