/*
 * Lets a logged-in user submit one of their uploaded videos as a resume for a job. Page_Load loads
 * the job named by the ID query value into display fields and keeps the job's JSclass in
 * HiddenField1. On first load it also binds the user's own videos to the radio list. Button1_Click
 * records an M_VResume with the job id, the current time, the chosen video's URL, the user id and
 * the company id from the hidden field. The success script then reloads the opener window and
 * closes this one.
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
using EvreTix.Common;
using EvreTix.Components;

public class CN_galmerel_Content_VoteResume_ : System.Web.UI.Page
{
    protected Label txtTitle;
    protected HtmlTableRow Tr1;
    protected HiddenField HiddenField1;
    protected Label Label1;
    protected RadioButtonList RadioButtonList1;
    protected Button Button1;
    protected HtmlForm form1;

    B_User buser = new B_User();
    protected string jname = "";
    protected string jnum = "";
    protected string jadd = "";
    protected string jinfo = "";
    protected string jendtime = "";
    B_VJobInfo vll = new B_VJobInfo();
    B_VideoInfo bnvi = new B_VideoInfo();
    B_VResume vrbll = new B_VResume();

    protected void Page_Load(object sender, EventArgs e)
    {
         buser.CheckIsLogin();
        string vid = Request.QueryString["ID"];
        if (!string.IsNullOrEmpty(vid))
        {
            M_VJobInfo mvj = vll.GetSelect(DataConverter.CLng(vid));
            // The job's JSclass is kept in the page and read back on submit as the resume's
            // ComapnyID.
            HiddenField1.Value = mvj.JSclass + "";
            this.jname = mvj.Jname;
            this.jnum = mvj.Jnum + "";
            this.jadd = mvj.Jadd;
            this.jinfo = mvj.Jinfo;
            this.jendtime = mvj.Jendtime + "";
            if (!IsPostBack)
            {
                // Bound only on the first load so the user's radio choice survives the postback;
                // the list holds only videos whose UserID is the current user.
                RadioButtonList1.DataSource = bnvi.Select_Where("UserID=" + buser.GetLogin().UserID + "", "Vid,VidTitle,Uploadtime", "");
                RadioButtonList1.DataBind();
            }

        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Only a positive selected video id is submitted; otherwise an alert asks the user to
        // choose a resume.
        if (DataConverter.CLng(RadioButtonList1.SelectedValue) > 0)
        {
            M_VResume mvr = new M_VResume();
            mvr.JobID = DataConverter.CLng(Request.QueryString["ID"]);
            mvr.Mtime = DateTime.Now;
            // The resume stores the video's URL rather than its id.
            mvr.SendVideoUrl = bnvi.GetSelect(DataConverter.CLng(RadioButtonList1.SelectedValue)).VideoUrl;
            mvr.UserID = buser.GetLogin().UserID;
            mvr.ComapnyID = DataConverter.CLng(HiddenField1.Value);
            vrbll.GetInsert(mvr);

            Response.Write("<script>alert('简历投递成功！');window.opener.location.href = window.opener.location.href; window.close(); </script>");

        }
        else
        {
            Response.Write("<script>alert('请选择要投递的简历！');</script>");
        }
    }
}
