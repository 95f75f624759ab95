/*
 * Admin page for the guess-game settings, which are kept in a small XML file: an upper and a lower
 * game-coin limit and a minute offset. Page_Load shows the current values through GetSingleNode.
 * submit_Click checks the two limits and moves the end time of each game whose IsOver is 0 or 1 to
 * its match time plus the offset. It then rewrites the whole file from the three text boxes.
 */
using System;
using System.Data;
using System.Linq;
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

public partial class manage_GuessGame_GuessGameConfig : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        new B_Admin().CheckIsLogin();
        if (!IsPostBack)
        {
            MPup.Text = GetSingleNode("MPup");
            MPdown.Text = GetSingleNode("MPdown");
            TimeSpan.Text = GetSingleNode("TimeSpan");
        }
    }

    /// <summary>
    /// The file is read and parsed on every call, so Page_Load parses it three times. An empty file
    /// returns an empty string. A missing node or XML that cannot be parsed also returns an empty
    /// string, because any exception is caught.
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
    /// <summary>
    /// 更改竞猜游戏配置 游戏币限度 比赛赔率更新设置
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void submit_Click(object sender, EventArgs e)
    {
        // Text that is not a number makes Convert.ToInt32 throw here, before any game or file is
        // changed.
        int changeMP = Convert.ToInt32(MPup.Text);
        int changeMPDown = Convert.ToInt32(MPdown.Text);
        // Equal values are rejected as well, so the upper limit must be strictly greater than the
        // lower one.
        if (changeMP <= changeMPDown)
        {
            Response.Write("<script>alert('游戏币上线值应大于游戏币下线值');location.href='GuessGameConfig.aspx'</script>");
            return;
        }
        B_GuessGame b_GuessGame = new B_GuessGame();
        M_GuessGame m_GuessGame = new M_GuessGame();
        DataTable dtbl = new DataTable();
        dtbl = b_GuessGame.Select_Where(" IsOver='0' or IsOver='1'", "ID", "");
        if (dtbl != null && dtbl.Rows.Count > 0)
        {
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                // Each game is reloaded in full by ID, so the update gets the game's other stored
                // values along with the new end time.
                m_GuessGame = b_GuessGame.GetSelect(Convert.ToInt32(dtbl.Rows[i]["ID"].ToString()));
                // Example: a match at 19:00 with TimeSpan set to 30 gets an end time of 19:30.
                m_GuessGame.OverTime = m_GuessGame.matchTime.AddMinutes(Convert.ToInt32(TimeSpan.Text));

                b_GuessGame.GetUpdate(m_GuessGame);
            }
        }

        string url = Server.MapPath("../../config/GuessGameConfig.config");
        System.Text.StringBuilder ssb = new System.Text.StringBuilder();

        // The file is rebuilt from scratch with the text box values inserted as they are. It uses
        // the same element names that GetSingleNode reads back.
        ssb.Append("<GuessGameConfig>");
        ssb.Append("<MPup>");
        ssb.Append(MPup.Text);
        ssb.Append("</MPup>");

        ssb.Append("<MPdown>");
        ssb.Append(MPdown.Text);
        ssb.Append("</MPdown>");


        ssb.Append("<TimeSpan>");
        ssb.Append(TimeSpan.Text);
        ssb.Append("</TimeSpan>");

        ssb.Append("</GuessGameConfig>");
        FileSystemObject.WriteFile(url, ssb.ToString());
        Response.Write("<script language=\"javascript\">alert('更新成功');location.href='GuessGameConfig.aspx';</script>");
        // Ending the response stops the rest of the page from rendering after the alert script.
        Response.End();
    }
}
