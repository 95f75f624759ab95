/*
 * Lets an administrator edit one guessing-game match, picked by the matchID query string. On first
 * load it checks the admin login and fills the matchType list from the category table. It then
 * loads the match, sets the odds and points boxes to editable or tinted from its IsOver status,
 * and copies its fields into the form. On submit the record is reloaded by the same ID and the
 * form values are copied over it. OverTime is set to the match time plus a minute offset read from
 * an XML config file through GetSingleNode. The record is then saved, and the page redirects to
 * the manage page or shows a failure message.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.SQLDAL;

public partial class manage_GuessGame_GuessGameEdite : System.Web.UI.Page
{
    /// <summary>
    /// Replaced in both Page_Load and the submit handler by the record GetSelect returns, so this
    /// initial instance is only a placeholder.
    /// </summary>
    M_GuessGame mgg = new M_GuessGame();
    B_GuessGame bgg = new B_GuessGame();
    B_GuessGameCate b_GuessGameCate = new B_GuessGameCate();

    protected void Page_Load(object sender, EventArgs e)
    {
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        // Stays 0 when matchID is missing or empty, and GetSelect is still called with it.
        int currenid = 0;
        if (!IsPostBack)
        {
            DataTable dtbl = new DataTable();
            // Every category with a non-zero ID, sorted by OrderID and then by ID descending.
            dtbl = b_GuessGameCate.Select_Where("ID<>0", "*", " OrderID,ID Desc");

            if (dtbl != null)
            {
                matchType.DataSource = dtbl;
                matchType.DataBind();
                matchType.SelectedIndex = 0;
            }

            if (Request.QueryString["matchID"] != null && Request.QueryString["matchID"] != "")
            {
                currenid = Convert.ToInt32(Request.QueryString["matchID"]);
            }
            mgg = bgg.GetSelect(currenid);
              // Status "0" makes the six odds and points boxes editable, and "1" only tints them.
              // Any other value leaves them as the markup declares.
              switch (mgg.IsOver)
               {
                case "0"://未开始
                       txtFirstReturn.ReadOnly = false;
                        txtBPReturn.ReadOnly = false;
                        txtSecondReturn.ReadOnly = false;
                        txtSPReturn.ReadOnly = false;
                        txtConcedePoints.ReadOnly = false;
                        txtBSPoints.ReadOnly = false;
                        break;
                case "1"://已开始
                        // Each two-digit hex string is parsed in base 16 into the red, green and
                        // blue parts, for example "B6" becomes 182.
                        txtFirstReturn.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32("B6", 16), Convert.ToInt32("B1", 16), Convert.ToInt32("9F", 16));
                        txtBPReturn.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32("B6", 16), Convert.ToInt32("B1", 16), Convert.ToInt32("9F", 16));
                        txtSecondReturn.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32("B6", 16), Convert.ToInt32("B1", 16), Convert.ToInt32("9F", 16));
                        txtSPReturn.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32("B6", 16), Convert.ToInt32("B1", 16), Convert.ToInt32("9F", 16));
                        txtConcedePoints.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32("B6", 16), Convert.ToInt32("B1", 16), Convert.ToInt32("9F", 16));
                        txtBSPoints.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32("B6", 16), Convert.ToInt32("B1", 16), Convert.ToInt32("9F", 16));
                        break;
                } 
            // Setting Text on the bound list selects the item whose value equals the stored
            // matchType, which replaces the index-0 selection made above.
            matchType.Text = mgg.matchType;
            txtGameTime.Text = mgg.matchTime.ToString();
            txtFirstTeam.Text = mgg.firstTeam;
            txtFirstReturn.Text = mgg.firstReturn;
            txtBPReturn.Text = mgg.bigPReturn;
            txtSecondTeam.Text = mgg.secondTeam;
            txtSecondReturn.Text = mgg.secondReturn;
            txtSPReturn.Text = mgg.sPReturn;
            txtConcedePoints.Text = mgg.concedePoints;
            txtBSPoints.Text = mgg.bsPoints;


        }
    }
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        // The record is reloaded so that fields not shown on the form keep their stored values
        // when GetUpdate writes the whole model back.
        mgg = bgg.GetSelect(Convert.ToInt32(Request.QueryString["matchID"]));//获取修改的数据
        mgg.matchType = matchType.Text;
        // Convert.ToDateTime throws FormatException if the box holds text that is not a date.
        mgg.matchTime = Convert.ToDateTime(txtGameTime.Text);
        mgg.firstTeam = txtFirstTeam.Text;
        mgg.firstReturn = txtFirstReturn.Text;
        mgg.bigPReturn = txtBPReturn.Text;
        mgg.secondTeam = txtSecondTeam.Text;
        mgg.secondReturn = txtSecondReturn.Text;
        mgg.sPReturn = txtSPReturn.Text;
        mgg.concedePoints = txtConcedePoints.Text;
        mgg.bsPoints = txtBSPoints.Text;

        // Each call rereads and reparses the config file, so one submit reads it up to three
        // times.
        if (GetSingleNode("TimeSpan") != null && GetSingleNode("TimeSpan") != "")
        {
            // For example, matchTime 19:00 with TimeSpan "120" gives OverTime 21:00. A non-integer
            // value throws FormatException here.
            mgg.OverTime = mgg.matchTime.AddMinutes(Convert.ToInt32(GetSingleNode("TimeSpan")));
        }
        else
        {
            mgg.OverTime = mgg.matchTime;
        }

        if (bgg.GetUpdate(mgg))
        {
            Response.Redirect("../GuessGame/GuessGameManage.aspx");
        }
        else
        {
            function.WriteSuccessMsg("<li>竞猜游戏更新失败！</li>");
        }
    }

    /// <summary>
    /// Returns the inner text of the named child under the GuessGameConfig root of the config file,
    /// two folders above the page. Any exception, such as a missing file, bad XML or a missing node
    /// (root or child null), turns into an empty string, as does an empty file.
    /// </summary>
    private string GetSingleNode(string Nodetree)
    {
        try
        {
            string url = Server.MapPath("../../config/GuessGameConfig.config");
            string xmlConfig = FileSystemObject.ReadFile(url);

            if (xmlConfig != "")
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(xmlConfig);

                XmlNode root = xmldoc.SelectSingleNode("GuessGameConfig");
                return root.SelectSingleNode(Nodetree).InnerText;
            }
            else
                return "";
        }
        catch (Exception)
        {
            return "";
        }
    }
}
