/*
 * Creates or renames a friend group for the signed-in user. The first load stores the id query
 * value in ViewState, so the submit postback still knows whether it is editing. GetInit prefills
 * the name when an id is present. EBtnSubmit_Click updates or inserts the group, then returns to
 * FriendGroup.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.Components;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

public partial class User_UserFriend_FriendGroupAdd : System.Web.UI.Page
{
    B_User ubll = new B_User();
    B_UserFriend ufbll = new B_UserFriend();
    int uid
        {
            get
            {
                if (this.Context.Request.Cookies["UserState"]["UserID"] != null)
                {
                    return int.Parse(this.Context.Request.Cookies["UserState"]["UserID"].ToString());
                }
                else
                {
                    return 0;
                }
            }
            set { uid = value; }
        }
    protected void Page_Load(object sender, EventArgs e)
    {
        ubll.CheckIsLogin();
        if (!IsPostBack)
        {
            this.ViewState["id"] = Request.QueryString["id"];
            GetInit();
        }
    }
    private void GetInit()
    {
        M_UserInfo mu = ubll.GetUserByUserID(uid);
        LblSiteName.Text = SiteConfig.SiteInfo.SiteName;
        LblUserName.Text = mu.UserName;
        if (this.ViewState["id"] != null)
        {
            M_UserFriendGroup ufg = ufbll.GetFriendGroupByID(int.Parse(this.ViewState["id"].ToString()));
            Nametxt.Text = ufg.GroupName;
        }
    }
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        M_UserFriendGroup ufg = new M_UserFriendGroup();
        if (this.ViewState["id"] != null)
        {
            ufg = ufbll.GetFriendGroupByID(int.Parse(this.ViewState["id"].ToString()));
            // A group owned by another user is left unchanged, but the redirect below still
            // happens.
            if (ufg.UserID == uid)
            {
                ufg.GroupName = Nametxt.Text;
                ufbll.UpdateUserFriendGroup(ufg);
            }
        }
        else
        {
            ufg.GroupName = Nametxt.Text;
            ufg.UserID = uid;
            // A new group starts with BlackGroup 0 and OrderID 20.
            ufg.BlackGroup = 0;
            ufg.OrderID = 20;
            ufbll.InsertUserFriendGroup(ufg);
        }
        Response.Redirect("FriendGroup.aspx");
    }
}
