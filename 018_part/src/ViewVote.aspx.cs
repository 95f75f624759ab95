/*
 * Read-only view of one vote, chosen by the id query value. It is filled only on the first
 * request, after the login check.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

public partial class manage_Guild_ViewVote : System.Web.UI.Page
{
    B_User user = new B_User();
    B_Game_Vote vote = new B_Game_Vote();
    B_Admin admin = new B_Admin();
    B_Game_Gh gh = new B_Game_Gh();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            //验证是否登陆
            admin.CheckIsLogin();
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            { 
                int id = DataConverter.CLng(Request.QueryString["id"]);
                M_Game_Vote model = vote.GetGameVoteByVid(id);
                LitCreateTime.Text = model.CreateTime.ToString();
                LitExpiredTime.Text = model.ExpiredTime.ToString();
                // The guild name needs a second lookup, using the vote's Gid; LitLid shows that
                // same Gid rather than the vote ID.
                LitGName.Text = gh.GetGameGhById(model.Gid).Gname;
                LitLid.Text = model.Gid.ToString();
                LitName.Text = model.Vtitle;
                Litvoption.Text = model.VConfig.ToString();
            }
        }
    }
}
