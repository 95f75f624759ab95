/*
 * Edits one account across three stores: the user record and base record through B_User, and the
 * record B_Duser reads by Duid. The first load takes id and Duserid from the query string and
 * keeps them in hidden fields. It then fills the booth and scene lists and, in edit mode, copies
 * the stored values into the form. Button1_Click reads the id back from the posted hiddenid field
 * and saves the user, base and Duser records in that order. For type 1 it also assigns the chosen
 * booth to this user, then sends the browser to ShowForm.aspx.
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
using EvreTix.Components;
using EvreTix.Common;
using System.Data.SqlClient;

using EvreTix.BLL;
using EvreTix.Model;

public partial class _3D_EditDUser : System.Web.UI.Page
{

    B_Duser duser = new B_Duser();
    M_Duser Muser = new M_Duser();
    B_User user = new B_User();
    M_UserInfo userinfo = new M_UserInfo();
    M_Uinfo userbase = new M_Uinfo();

    B_Dbooth both = new B_Dbooth();
    B_Dscene dsc = new B_Dscene();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int id = 0;
            int Duserid = 0;

            if (Request.QueryString["id"] != null)
            {
                id = DataConverter.CLng(Request.QueryString["id"]);

            }
            if (Request.QueryString["Duserid"] != null)
            {
                Duserid = DataConverter.CLng(Request.QueryString["Duserid"]);
            }

            Button1.Attributes.Add("onclick", "return checkChinese()");

            // Added only on the first load, so it is not rebuilt on postback; Button1_Click
            // therefore reads its posted value through Request.Form["hiddenid"].
            HiddenField hh = new HiddenField();
            hh.ID = "hiddenid";
            hh.Value = id.ToString();
            form1.Controls.Add(hh);

            // Must be set before GetZL_Dbooth, which puts this value into its edit-mode query.
            HiddenDuserid.Value = Duserid.ToString();

            GetZL_Dbooth();

            // Edit mode locks the user name and loads the stored values; otherwise the form starts
            // empty.
            if (Request.QueryString["menu"] != null && Request.QueryString["menu"].ToString() == "edit")
            {
                HiddenMenu.Value = "edit";
                Label1.Text = "Modify";
                UserName.ReadOnly = true;

                //*************用ID获取该用户的信息*****************
                userinfo = user.SeachByID(id);

                UserName.Text = userinfo.UserName;
                //*************获取数据库信息***********************
                DataTable dt = duser.Select_Where("Duid=" + id.ToString() + "", "*", "");
                // Row 0 is read directly, so edit mode expects a record for this id. Type 0 hides
                // the logo chooser, any other type shows it.
                if (DataConverter.CLng(dt.Rows[0]["Dutype"]) == 0)
                {
                    selectlogo.Visible = false;
                }
                else
                {
                    selectlogo.Visible = true;
                }
                Question.Text = userinfo.Question.ToString();
                Daddress.Text = dt.Rows[0]["Daddress"].ToString();
                Dcorp.Text = dt.Rows[0]["Dcorp"].ToString();
                DEmail.Text = dt.Rows[0]["DEmail"].ToString();

                // DateTime.MaxValue marks "no expiry" and is shown as an empty box; Button1_Click
                // maps an empty box back to MaxValue.
                if (dt.Rows[0]["Dexpiry"].ToString() == DateTime.MaxValue.ToString())
                {
                    Dexpiry.Text = "";
                }
                else
                {
                    Dexpiry.Text = dt.Rows[0]["Dexpiry"].ToString();
                }

                Dfax.Text = dt.Rows[0]["Dfax"].ToString();
                Dmetier.Text = dt.Rows[0]["Dmetier"].ToString();

                Dmobile.Text = dt.Rows[0]["Dmobile"].ToString();

                Dphone.Text = dt.Rows[0]["Dphone"].ToString();
                // Setting SelectedValue works only because GetZL_Dbooth has already bound both
                // lists.
                DropDownList2.SelectedValue = dt.Rows[0]["Dscene"].ToString();
                Dupicnum.Text = dt.Rows[0]["Dupicnum"].ToString();
                DropDownList1.SelectedValue = dt.Rows[0]["DuShow"].ToString();
                Dutype.Text = dt.Rows[0]["Dutype"].ToString();
                TextBox1.Text = dt.Rows[0]["DNewInfo"].ToString();

                txtDboothLogo.Text = dt.Rows[0]["Dlogo"].ToString();

            }
        }
        else
        {
            // Each postback sets tw and cj from the type list: "0" hides both, any other value
            // shows them.
            if (Dutype.SelectedValue == "0")
            {

                tw.Visible = false;
                cj.Visible = false;

            }
            else
            {
                tw.Visible = true;
                cj.Visible = true;
            }
        }

    }
    /// <summary>
    /// Fills the booth list with booths that no Duser holds as DuShow (0 means none held). In edit
    /// mode the booth of the user with this Duserid is left in the list. Example: booths 1, 2 and
    /// 3, another user holds 2 and the edited user holds 3, so the list shows 1 and 3.
    /// </summary>
    protected void GetZL_Dbooth()
    {
        DataTable getway_dt = new DataTable();
        string menu = Request.QueryString["menu"];
        if (menu == "edit")
        {
            getway_dt = both.Select_Where(" Dboothid not in (select DuShow from ZL_Duser where DuShow<>0 and DuShow<>(select DuShow from ZL_Duser where Duserid=" + HiddenDuserid.Value + "))", " * ", "");
        }
        else
        {
            getway_dt = both.Select_Where(" Dboothid not in (select DuShow from ZL_Duser where DuShow<>0)", " * ", "");
        }
        DropDownList1.DataSource = getway_dt;
        DropDownList1.DataTextField = "DboothName";
        DropDownList1.DataValueField = "Dboothid";
        DropDownList1.DataBind();

        //************摄影棚**************
        DataTable ssv = dsc.Select_All();
        DropDownList2.DataSource = ssv;
        DropDownList2.DataTextField = "DSceneName";
        DropDownList2.DataValueField = "DSceneid";
        DropDownList2.DataBind();
    }

    //更改后响应函数
    protected void Button1_Click(object sender, EventArgs e)
    {
        int id = 0;
        //--更改密码问题
        if (DataConverter.CLng(Request.Form["hiddenid"]) > 0)
        {
            id = DataConverter.CLng(Request.Form["hiddenid"]);
            userinfo = user.SeachByID(id);
            //***************用空来判断是否更新密码点*************
            if (Answer.Text != "")
            {
                userinfo.Answer = StringHelper.MD5(Answer.Text);

            }
            if (Dexpiry.Text == "")
            {
                userinfo.DeadLine = DateTime.MaxValue;
            }
            else
            {
                userinfo.DeadLine = DataConverter.CDate(Dexpiry.Text);
            }

            userinfo.Email = DEmail.Text;
            userinfo.Question = Question.Text;
            userinfo.UserName = UserName.Text;
            if (UserPwd.Text != "")
            {
                userinfo.UserPwd = StringHelper.MD5(UserPwd.Text);

            }
            user.UpDateUser(userinfo);

        }
        //--更改ZM_userbase表
        userbase = user.GetUserBaseByuserid(id);
        if (userbase.UserId > 0)
        {
            userbase.Address = Daddress.Text;
            userbase.Fax = Dfax.Text;
            userbase.Mobile = Dmobile.Text;
            userbase.UserId = id;
            userbase.UserSex = DataConverter.CBool(Usersex.SelectedValue);
            user.UpdateBase(userbase);

        }


        // The stored row is converted first, so fields the form does not set keep their stored
        // values.
        DataTable dt = duser.Select_Where("Duid=" + id + "", "*", "");
        if (dt.Rows.Count > 0)
        {
            Muser = duser.ConvertMD(dt);
            Muser.Daddress = Daddress.Text;
            Muser.Dcorp = Dcorp.Text;
            Muser.DEmail = DEmail.Text;
            if (Dexpiry.Text == "")
            {
                Muser.Dexpiry = DateTime.MaxValue;
            }
            else
            {
                Muser.Dexpiry = DataConverter.CDate(Dexpiry.Text);
            }

            Muser.Dfax = Dfax.Text;
            Muser.Dmetier = Dmetier.Text;
            Muser.Dmobile = Dmobile.Text;
            Muser.Dphone = Dphone.Text;
            
            Muser.Dscene = DataConverter.CLng(Request.Form["DropDownList2"]);
            Muser.DuShow = DataConverter.CLng(Request.Form["DropDownList1"]);
            Muser.Dutype = DataConverter.CLng(Dutype.SelectedValue);
        
            Muser.DNewInfo = TextBox1.Text;
            Muser.Dlogo = txtDboothLogo.Text;
            // Reset to 0 on every save.
            Muser.Dislogin = 0;
            duser.GetUpdate(Muser);
            // For type 1, the booth picked in DropDownList1 is stamped with this user's id and the
            // name read back after the update above.
            if (Dutype.SelectedValue == "1")
            {
                

                M_Dbooth mboth = both.GetSelect(DataConverter.CLng(Request.Form["DropDownList1"]));


                userinfo = user.SeachByID(id);
                mboth.DboothUser = userinfo.UserName;
                mboth.DboothUserid = id;
                both.GetUpdate(mboth);
            }
            // Registered on UpdatePanel1 so the script also runs after a partial postback; it is
            // only sent when the Duser record was found. It redirects the top window with the
            // booth id as shopid.
            ScriptManager.RegisterClientScriptBlock(UpdatePanel1, this.GetType(), "script", "alert('Update successful');top.location.href='ShowForm.aspx?shopid=" + Muser.DuShow + "'", true);
        }
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("UserManage.aspx");
    }
    /// <summary>
    /// Left empty; the type-dependent visibility is set in Page_Load on every postback.
    /// </summary>
    protected void Dutype_SelectedIndexChanged(object sender, EventArgs e)
    {
       
    }

    
}
