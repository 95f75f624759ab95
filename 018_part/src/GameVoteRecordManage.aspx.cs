/*
 * Admin list of vote records. After the login check, the first request binds every record from
 * B_Game_VoteRecord to Repeater1 without paging. The public helpers turn each record's meeting,
 * vote and user ids into a guild name, vote title and user name for the template.
 * btndelSelec_Click only rebinds the list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_Guild_GameVoteRecordManage : System.Web.UI.Page
{
    B_Admin admin = new B_Admin();
    B_Game_VoteRecord BVR = new B_Game_VoteRecord();
    B_Game_Meeting BM = new B_Game_Meeting();
    B_Game_Vote BV = new B_Game_Vote();
    B_User Buser =new B_User();
    B_Game_Gh gh = new B_Game_Gh();
    protected void Page_Load(object sender, EventArgs e)
    {
      admin.CheckIsLogin();
        if (!IsPostBack)
        {  
            Bind();
        }
    }
    void Bind() { Repeater1.DataSource = BVR.GetGameVoteRecordAll(); Repeater1.DataBind(); }
    protected void cbAll_CheckedChanged(object sender, EventArgs e)
    {

    }
    public string GetMeeting(string Mid)
    {
        string meeting = "";
        // The meeting id leads to its Gid, and that Gid leads to the guild whose Gname is
        // returned.
        int mid = DataConverter.CLng(Mid);
        int gid = BM.GetMeetingByMid(mid).Gid;
        meeting = gh.GetGameGhById(gid).Gname;
        return meeting;
    }
    protected void btndelSelec_Click(object sender, EventArgs e)
    {
        Bind();
    }
    public string GetVoteTitle(string Vid)
    {
        string vtitle = "";
        // An unknown vote id gives an empty title.
        if (BV.GetGameVoteByVid(DataConverter.CLng(Vid)) != null)
        {
            vtitle = BV.GetGameVoteByVid(DataConverter.CLng(Vid)).Vtitle;
        }
        return vtitle;

    }
    public string GetUserName(string Uid)
    {
        string user = "";
        // An unknown user id gives an empty name.
        if (Buser.GetUserByUserID(DataConverter.CLng(Uid)) != null)
        {
            user = Buser.GetUserByUserID(DataConverter.CLng(Uid)).UserName;
        }
        return user;
    }
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {

    }
}
