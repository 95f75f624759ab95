/*
 * Shows, edits or deletes one forum user, chosen by the type and UserID query strings, which
 * Page_Load copies into view state. On the first request, sel and edit fill every control from
 * B_BBS_Users.GetSelect, and deluser deletes at once and redirects; for the other types the role
 * list is then filled from B_BBS_Roles. The save button acts only when the stored type is edit: it
 * rebuilds the user from the controls and sends it to GetUpdate before returning to
 * AdminUser.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Model;
using EvreTix.BLL;

public partial class manage_BBS_UserEdit : System.Web.UI.Page
{
    /// <summary>
    /// Replaced by GetSelect in dataBind. On a save postback it is a new instance that EditBind
    /// fills, so any property EditBind does not assign keeps the value a new M_BBS_Users starts
    /// with.
    /// </summary>
    private M_BBS_Users muser = new M_BBS_Users();
    B_BBS_Users user = new B_BBS_Users();
    B_Admin admin=new B_Admin();
    /// <summary>
    /// Assigned only on the edit path of the first request; dataBind, EditBind and DelUser each
    /// read UserID from the query string into locals that hide this field.
    /// </summary>
    private int UserID;
    private string type="";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Copied into view state on every request where it is present, so Button3_Click can read
        // type back on the postback.
        if (Request.QueryString["type"]!=null)
            this.ViewState["type"] = Request.QueryString["type"];
        if (Request.QueryString["UserID"] != null)
            this.ViewState["UserID"] = Request.QueryString["UserID"];
        admin.CheckIsLogin();
        if (!IsPostBack)
        {
            // The first request must carry type in the query string, since view state has nothing
            // else to read here.
            type = this.ViewState["type"].ToString();
            if (type == "sel")
            {
                this.lbltext.Text = "查看用户详细资料";
                dataBind();
            }
            else if (type == "edit")
            {
                this.lbltext.Text = "编辑用户详细资料";
                UserID = Convert.ToInt32(this.ViewState["UserID"].ToString());
                dataBind();
            }
            else if (type == "deluser")
            {
                // Response.Redirect inside DelUser ends the request, so DropUserBind below does
                // not run for deletions.
                DelUser();
            }
            DropUserBind();
        }
    }
    private void dataBind()
    {
        // UserID is read from the query string, not from view state or the field, so the URL must
        // carry it.
        int UserID = Convert.ToInt32(Request.QueryString["UserID"].ToString());
        muser = user.GetSelect(UserID);
        // Each value goes through ToString, so a null property on the loaded user throws here;
        // drop-down selections use the stored numbers as strings.
        lblName.Text = muser.UserName.ToString();
        this.DropUser.SelectedValue = muser.UserRoleID.ToString();
        this.DropState.SelectedValue = muser.UserAccountStatus.ToString();
        this.UserTitle.Text = muser.UserTitle.ToString();
        this.DropDengji.SelectedValue = muser.Reputation.ToString();
        this.UserActivityDay.Text = muser.UserActivityDay.ToString();
        this.UserMoney.Text = muser.UserMoney.ToString();
        this.TextBox2.Text = muser.UserMate.ToString();
        this.txtjingyan.Text = muser.Experience.ToString();
        this.txtimage.Text = muser.UserFaceUrl.ToString();
        this.lblbeginTime.Text = muser.UserRegisterTime.ToString();
        this.lblBeginIP.Text = muser.UserRegisterIP.ToString();
        this.lblhuoTime.Text = muser.UserActivityTime.ToString();
        this.lblhuoIP.Text = muser.UserActivityIP.ToString();
        this.txtUserName.Text = muser.RealName.ToString();
        this.DropSex.SelectedValue = muser.UserSex.ToString();
        this.birthday.Text = muser.Birthday.ToString();
        this.Address.Text = muser.Address.ToString();
        this.Occupation.Text = muser.Occupation.ToString();
        this.Interests.Text = muser.Interests.ToString();
        this.UserEmail.Text = muser.UserEmail.ToString();
        this.txtzhuye.Text = muser.WebAddress.ToString();
        this.txtblog.Text = muser.WebLog.ToString();
        this.txtxiangce.Text = muser.WebGallery.ToString();
        this.QQ.Text = muser.QQ.ToString();
        this.ICQ.Text = muser.ICQ.ToString();
        this.AIM.Text = muser.AIM.ToString();
        this.MSN.Text = muser.MSN.ToString();
        this.Yahoo.Text = muser.Yahoo.ToString();
        this.Skype.Text = muser.Skype.ToString();
        this.TextBox3.Text = muser.UserSign.ToString();
        this.TextBox4.Text = muser.UserBio.ToString();
        this.TextBox5.Text = muser.UserNote.ToString();
    }
    private void DropUserBind()
    {
        B_BBS_Roles broles = new B_BBS_Roles();
        DropUser.DataSource = broles.Select_All();
        DropUser.DataTextField = "Name";
        DropUser.DataValueField = "RoleID";
        DropUser.DataBind();
        // Inserted after DataBind because binding rebuilds the item list; its value -1 marks that
        // no role is chosen.
        ListItem lis = new ListItem();
        lis.Text = "--请选择--";
        lis.Value = "-1";
        DropUser.Items.Insert(0, lis);
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        // Only the edit type saves, so on a sel page the button does nothing.
        type = this.ViewState["type"].ToString();
        if (type == "edit")
        {
            EditBind();
        }
    }
    private void EditBind()
    {
        int UserID = Convert.ToInt32(Request.QueryString["UserID"].ToString()); 
        // Picking the placeholder saves -1 as the role ID, and a blank or non-numeric number box
        // throws FormatException before any update is attempted.
        muser.UserRoleID = Convert.ToInt32(this.DropUser.SelectedValue.ToString());
        muser.UserAccountStatus = Convert.ToInt32(this.DropState.SelectedValue.ToString());
        muser.UserTitle = this.UserTitle.Text.ToString();
        muser.Reputation = Convert.ToInt32(this.DropDengji.SelectedValue.ToString());
        muser.UserActivityDay = Convert.ToInt32(this.UserActivityDay.Text.ToString());
        muser.UserMoney = Convert.ToInt32(this.UserMoney.Text.ToString());
        muser.UserMate = this.TextBox2.Text.ToString();
        muser.Experience = Convert.ToInt32(this.txtjingyan.Text.ToString());
        muser.UserFaceUrl = this.txtimage.Text.ToString();
        // Register and activity times round-trip through label text: dataBind wrote them with
        // ToString, and they are parsed back here under the same culture rules.
        muser.UserRegisterTime = Convert.ToDateTime(this.lblbeginTime.Text.ToString());
        muser.UserRegisterIP = this.lblBeginIP.Text.ToString();
        muser.UserActivityTime = Convert.ToDateTime(this.lblhuoTime.Text.ToString());
        muser.UserActivityIP = this.lblhuoIP.Text;
        muser.RealName = this.txtUserName.Text.ToString();
        muser.UserSex = Convert.ToInt32(this.DropSex.SelectedValue.ToString());
        muser.Birthday = Convert.ToDateTime(this.birthday.Text.ToString());
        muser.Address = this.Address.Text.ToString();
        muser.Occupation = this.Occupation.Text.ToString();
        muser.Interests = this.Interests.Text.ToString();
        muser.UserEmail = this.UserEmail.Text.ToString();
        muser.WebAddress = this.txtzhuye.Text.ToString();
        muser.WebLog = this.txtblog.Text.ToString();
        muser.WebGallery = this.txtxiangce.Text.ToString();
        muser.QQ = this.QQ.Text.ToString();
        muser.ICQ = this.ICQ.Text.ToString();
        muser.AIM = this.AIM.Text.ToString();
        muser.MSN = this.MSN.Text.ToString();
        muser.Yahoo = this.Yahoo.Text.ToString();
        muser.Skype = this.Skype.Text.ToString();
        muser.UserSign = this.TextBox3.Text.ToString();
        muser.UserBio = this.TextBox4.Text.ToString();
        muser.UserNote = this.TextBox5.Text.ToString();
        // The UserID from the query string picks the record GetUpdate changes; success and failure
        // both end on AdminUser.aspx.
        muser.UserID = UserID;
        bool flag = user.GetUpdate(muser);
        if (flag)
        {
            this.Page.RegisterStartupScript("aa", "<script>alert('修改成功！');</script>");
            Response.Redirect("AdminUser.aspx");
        }
        else
        {
            this.Page.RegisterStartupScript("aa", "<script>alert('修改失败！');</script>");
            Response.Redirect("AdminUser.aspx");
        }
    }
    private void DelUser()
    {
        int UserID = Convert.ToInt32(Request.QueryString["UserID"].ToString());
        // This is the same deletion call that AdminUser.aspx makes, keyed on UserID; either result
        // redirects to the user list.
        bool flag = user.DeleteByGroupID(UserID);
        if (flag)
        {
            this.Page.RegisterStartupScript("a", "<script>alert('删除成功!');</script>");
            Response.Redirect("AdminUser.aspx");
        }
        else
        {
            this.Page.RegisterStartupScript("a", "<script>alert('删除失败!');</script>");
            Response.Redirect("AdminUser.aspx");
        }
    }
}
