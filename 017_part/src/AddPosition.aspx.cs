/*
 * Lets a logged-in user add a job posting or edit one they own, then sends the browser to
 * PositionManage.aspx. On first load, a PositionID of 0 selects add mode. Any other value loads
 * that M_VJobInfo into the text boxes and stores its id in a hidden field added at run time. On
 * submit, that field's posted value chooses between GetUpdate and GetInsert. JSclass stores the
 * owner's UserID.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.BLL;


public partial class CN_galmerel_Position_AddPosition : System.Web.UI.Page
{
    B_User buser = new B_User();
    B_VJobInfo vll = new B_VJobInfo();
    M_VJobInfo mvj = new M_VJobInfo();
    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin();
        LblSiteName.Text = EvreTix.Components.SiteConfig.SiteInfo.SiteName;

        M_UserInfo muser = buser.GetLogin();
        if (muser.IsNull)
        {

            // Response.Redirect with a single argument ends the request, so a visitor without a
            // login never reaches the rest of the load code.
            Response.Redirect("Login.aspx");
        }
        else
        {


            LblUserName.Text = muser.UserName;
        }

        if (!IsPostBack)
        {
            int jid = DataConverter.CLng(Request.QueryString["PositionID"]);
            if (jid == 0)
            {
                txtTitle.Text = "添加职位";
                Label1.Text = "添加职位";
                HiddenField hf = new HiddenField();
                hf.ID = "Postitionid";
                hf.Value = "0";
                form1.Controls.Add(hf);

            }
            else
            {
                txtTitle.Text = "修改职位";
                Label1.Text = "修改职位";
                M_VJobInfo minfo = vll.GetSelect(jid);

                Jname.Text = minfo.Jname;
                Jnum.Text = minfo.Jnum.ToString();
                Jinfo.Text = minfo.Jinfo;
                Jadd.Text = minfo.Jadd;
                Jendtime.Text = minfo.Jendtime.ToString();
                // The hidden field is created only on the first request, so the submit handler
                // reads its value from Request.Form rather than from a control.
                HiddenField hf = new HiddenField();
                hf.ID = "Postitionidinput";
                hf.Value = jid.ToString();
                form1.Controls.Add(hf);
            }
        }
    }
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        int jid = DataConverter.CLng(Request.Form["Postitionidinput"]);
        // A non-positive id takes the insert branch, which always creates a new record with Jid 0.
        if (jid > 0)
        {

            M_VJobInfo mj = vll.GetSelect(jid);
            // Only the user whose UserID is stored in JSclass may edit; anyone else returns
            // without saving and without any message.
            if (mj.JSclass != (buser.GetLogin()).UserID)
            {
                return;
            }
            // Jaddtime is overwritten with the current time on every edit, as well as on insert.
            mj.Jaddtime = DateTime.Now;
            mj.Jname = Jname.Text;
            mj.Jnum = DataConverter.CLng(Jnum.Text);
            mj.JSclass = (buser.GetLogin()).UserID;
            mj.Jinfo = Jinfo.Text;
            mj.Jendtime = DataConverter.CDate(Jendtime.Text);
            mj.Jadd = Jadd.Text;
            vll.GetUpdate(mj);
        }
        else
        {


            M_VJobInfo mj = new M_VJobInfo();
            mj.Jid = 0;
            mj.Jaddtime = DateTime.Now;
            mj.Jname = this.Jname.Text;
            mj.Jnum = DataConverter.CLng(this.Jnum.Text);
            mj.JSclass = (buser.GetLogin()).UserID;
            mj.Jinfo = this.Jinfo.Text;
            mj.Jadd = Jadd.Text;
            mj.Jendtime = DataConverter.CDate(Jendtime.Text);
            vll.GetInsert(mj);


        }
        Response.Write("<script>alert('操作成功!'); location.href='PositionManage.aspx';</script>");
    }
}
