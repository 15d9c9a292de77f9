/*
 * Lists case articles one page at a time. With no id it shows every wenzhang row with id1=6; with
 * an id it shows the rows whose id2 equals that category. Page_Load reads id and pageno, sets the
 * title and meta tags, then calls BindGrid. BindGrid asks the lazily created pager for one page,
 * binds it to RepeaterN and writes page links through PageCute using pageurl as the link prefix.
 * id, pageIndex and pageurl must all be set before BindGrid runs.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


public partial class case9 : System.Web.UI.Page
{
    public string content;
    public string title;
    public string  classname;
    public string id;
    public string url;
    public string dj;
    public string addtime;
    public string img1;
    Lucky sqldata = new Lucky();
    JScript js = new JScript();

    protected void Page_Load(object sender, EventArgs e)
    {
        id = sqldata.Zero(Request["id"]);
        if (!IsPostBack)
        {
            if (id != "0")
            {
                // Without a category, classname stays null, so the page title becomes "-" followed
                // by the site name.
                classname = sqldata.GetValue("select classname from [class] where classid=" + id);
            }
            DataSet RS = sqldata.GetDs("select * from [class] where id=6 order by ordernumber desc,classid desc", "temp");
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
            // Default link prefix; BindGrid replaces it when a category is chosen.
            pageurl = "case";
            string pageIndexString = Request["pageno"];
            if (!String.IsNullOrEmpty(pageIndexString))
            {
                try
                {
                    // A non-numeric or out-of-range value throws and is swallowed, leaving
                    // pageIndex at 1. Values that parse below 1, such as "0" or "-3", are raised
                    // to 1.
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

    /// <summary>
    /// Ten rows per page. pageCount and recordCount start at -1 and are filled through
    /// ExecutePager's out parameters.
    /// </summary>
    private int pageIndex = 1;
    private int pageSize = 10;
    private int pageCount = -1;
    private int recordCount = -1;
    private AdoPagerSh mm_Pager;
    public static int pageMax = 0;
    private string pageurl;


    private void BindGrid()
    {
        // condition stays empty because the filter is carried inside the sql text itself.
        string sql = "select * from wenzhang where id1=6";
        string condition = "";
        if (id != "0")
        {
            // For example, id "12" gives the prefix "case12-" for every page link.
            pageurl = "case" + id + "-";
            sql = "select * from wenzhang where   id2=" + id;
        }
        // Requests page pageIndex of size pageSize, sorted by ordernumber then wenzhangid, both
        // descending, with wenzhangid passed as the final argument.
        DataTable Table1 = m_Pager.ExecutePager(pageIndex, pageSize,condition, sql, "", "ordernumber desc,wenzhangid desc", out pageCount, out recordCount, "wenzhangid");
        RepeaterN.DataSource = Table1;
        RepeaterN.DataBind();
        PageSpan.InnerHtml = sqldata.PageCute(pageCount, recordCount, pageIndex, pageurl, 5, pageSize);
    }

    /// <summary>
    /// Creates the pager on first access and reuses it for the rest of this page instance.
    /// </summary>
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
