/*
 * Lists product articles nine per page. By default it shows every wenzhang row with id1=2. An id
 * narrows the list to id2 and an id2 narrows it to id3. A kw query value searches titles among
 * id1=2 and overrides both. Page_Load reads the query values and pageno, sets the title and meta
 * tags, then calls BindGrid. BindGrid picks the query and link prefix and runs the pager.
 * R1_ItemDataBound fills each category row's nested Repeater2 with that category's article titles.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
public partial class product : System.Web.UI.Page
{
    public string content;
    public string title;
    /// <summary>
    /// Default caption, kept when no category id is given and otherwise replaced by the category's
    /// name.
    /// </summary>
    public string classname = "产品展示";
    public string id;
    public string id2;
    public string url;
    public string dj;
    public string addtime;
    public string img1;
    Lucky sqldata = new Lucky();
    JScript js = new JScript();

    protected void Page_Load(object sender, EventArgs e)
    {
        id = sqldata.Zero(Request["id"]);
        id2 = sqldata.Zero(Request["id2"]);
        if (!IsPostBack)
        {
            if (id != "0")
            {
                classname = sqldata.GetValue("select classname from [class] where classid=" + id);
            }
            DataSet RS = sqldata.GetDs("select * from [class] where id=2 order by ordernumber desc,classid desc", "temp");
            R1.DataSource = RS;
            R1.DataBind();
            this.Page.Title = classname;
            DataRow RS1 = sqldata.GetDataRow("select * from webinfo");
            if (RS1 != null)
            {
                this.Page.Title = classname + "-" + RS1["name"].ToString();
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
            pageurl = "product";
            string pageIndexString = Request["pageno"];
            if (!String.IsNullOrEmpty(pageIndexString))
            {
                try
                {
                    // Bad or out-of-range input is swallowed and leaves pageIndex at 1. Parsed
                    // values below 1 are raised to 1.
                    pageIndex = Convert.ToInt32(pageIndexString);
                }
                catch
                {

                }
                if (pageIndex < 1)
                {
                    pageIndex = 1;
                }
            }
            BindGrid();
        }
    }

    private int pageIndex = 1;
    private int pageSize = 9;
    private int pageCount = -1;
    private int recordCount = -1;
    private AdoPagerSh mm_Pager;
    public static int pageMax = 0;
    private string pageurl;


    /// <summary>
    /// The later checks win: kw overrides id2, which overrides id. For example, id=3&amp;id2=7
    /// lists rows with id3=7 and links through "product.aspx?id=3&amp;id2=7&amp;".
    /// </summary>
    private void BindGrid()
    {
        string sql = "select * from wenzhang where id1=2";
        string condition = "";
        if (id != "0")
        {
            pageurl = "product" + id + "-";
            sql = "select * from wenzhang where   id2=" + id;
        }
        if (id2 != "0")
        {
            pageurl = "product.aspx?id=" + id + "&id2=" + id2 + "&";
            sql = "select * from wenzhang where   id3=" + id2;
        }
        string keyword = Request["kw"];
        if (!string.IsNullOrEmpty(keyword))
        {
            // Single quotes are stripped and the result is trimmed before the keyword is placed
            // into the LIKE pattern.
            keyword = keyword.Replace("'", "").Trim();
            pageurl = "product.aspx?kw=" + HttpUtility.UrlEncode(keyword) + "&";
            sql = "select * from wenzhang where id1=2 and title like '%"+keyword+"%'";
             // Forces id to "2" for the rest of the request whenever a search is made.
             id = "2";
             // Page_Load set the title to classname plus "-" plus the site name. For example,
             // "Tools-Site" becomes "-Site" here, and the search caption is then put in front of
             // it.
             this.Page.Title = this.Page.Title.Substring(classname.Length);
             // The keyword is HTML-encoded for the visible caption, while the links above use URL
             // encoding.
             classname = "搜索“" + HttpUtility.HtmlEncode(keyword) + "”结果";
             this.Page.Title = classname + this.Page.Title;
        }
        DataTable Table1 = m_Pager.ExecutePager(pageIndex, pageSize,  condition, sql, "", "ordernumber desc,wenzhangid desc", out pageCount, out recordCount, "wenzhangid");
        RepeaterN.DataSource = Table1;
        RepeaterN.DataBind();
        PageSpan.InnerHtml = sqldata.PageCute(pageCount, recordCount, pageIndex, pageurl, 5, pageSize);
    }

    /// <summary>
    /// Header and footer items have no data row, so only item and alternating-item rows are
    /// handled. Each category issues its own query.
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

    protected AdoPagerSh m_Pager
    {
        get
        {
            if (mm_Pager == null)
            {
                mm_Pager = new AdoPagerSh();
            }
            return mm_Pager;
        }
    }
}
