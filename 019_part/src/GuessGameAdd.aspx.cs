/*
 * Admin form that creates one guess-game match. On first load it checks the admin login, fills the
 * category dropdown and pre-fills the match time with the current time. On submit it copies the
 * form fields into an M_GuessGame, sets its betting cut-off (OverTime) from the TimeSpan value in
 * GuessGameConfig.config, inserts it and redirects to the match list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.BLL;
using EvreTix.Model;
using System.Data.SqlClient;
using EvreTix.Common;
using System.Xml;

public partial class manage_GuessGame_GuessGameAdd : System.Web.UI.Page
{
    B_GuessGame bgg = new B_GuessGame();
    B_GuessGameCate b_GuessGameCate = new B_GuessGameCate();
    protected void Page_Load(object sender, EventArgs e)
    {
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            DataTable dt = new DataTable();
            // ID<>0 keeps every category with a nonzero ID; rows are sorted by OrderID, then by ID
            // descending.
            dt = b_GuessGameCate.Select_Where("ID<>0", "*", " OrderID,ID Desc");
            if (dt != null)
            {
                matchType.DataSource = dt;
                matchType.DataBind();
                matchType.SelectedIndex = 0;
            }
            txtGameTime.Text = DateTime.Now.ToLocalTime().ToString();
        }
    }
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        M_GuessGame GG = new M_GuessGame();

        GG.matchType = matchType.SelectedValue;
        // The text is parsed with the server's culture; text that is not a date throws
        // FormatException and nothing is inserted.
        GG.matchTime = Convert.ToDateTime(txtGameTime.Text);
        GG.firstTeam = txtFirstTeam.Text;
        GG.firstReturn = txtFirstReturn.Text;
        GG.bigPReturn = txtBPReturn.Text;
        GG.secondTeam = txtSecondTeam.Text;
        GG.secondReturn = txtSecondReturn.Text;
        GG.sPReturn = txtSPReturn.Text;
        GG.concedePoints = txtConcedePoints.Text;
        GG.bsPoints = txtBSPoints.Text;
        // TimeSpan is a number of minutes after the match time: a match at 20:00 with TimeSpan 30
        // gets an OverTime of 20:30. A non-integer value throws in Convert.ToInt32.
        if (GetSingleNode("TimeSpan") != null && GetSingleNode("TimeSpan") != "")
        {
            GG.OverTime = GG.matchTime.AddMinutes(Convert.ToInt32(GetSingleNode("TimeSpan")));
        }
        else 
        {
            // With no configured TimeSpan, betting closes at the match time itself.
            GG.OverTime = GG.matchTime;
        }
        bgg.GetInsert(GG);
        Response.Redirect("../GuessGame/GuessGameManage.aspx");
    }
    /// <summary>
    /// Returns the inner text of the named child of the GuessGameConfig root. It returns an empty
    /// string when the file is empty, the node is missing or any exception occurs.
    /// </summary>
    private String GetSingleNode(String Nodetree)
    {
        try
        {
            String Filepath = Server.MapPath("../../config/GuessGameConfig.config");
            String Contents = FileSystemObject.ReadFile(Filepath);
            if (Contents != "")
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(Contents);
                XmlNode xmlnode = xmldoc.SelectSingleNode("GuessGameConfig");
                return (xmlnode.SelectSingleNode(Nodetree).InnerText);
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
