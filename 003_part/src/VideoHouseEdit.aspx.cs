/*
 * Edits an existing video room, meaning a B_VideoHouse record, owned by the logged-in company.
 * Page_Load applies the same CompanyGroup 1 gate and job drop-down binding as the application
 * page. When EidteID names a room the user owns, it fills the form and renders a hidden "rid"
 * field with the room id. EBtnSubmit_Click re-checks ownership, updates the room's name, size band
 * and time, and redirects to CompanyHouseManage.aspx. This page has no insert path.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Components;
using EvreTix.Model;
using EvreTix.BLL;
using EvreTix.Common;

public class CN_galmerel_Content_VideoHouseEdit : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label Label1;
    protected TextBox txtHouseName;
    protected RequiredFieldValidator RFHouseName;
    protected DropDownList Position;
    protected DropDownList dlHousePersonNum;
    protected Button EBtnSubmit;
    protected HtmlForm form1;

    B_User buser = new B_User();
    B_Group bgroup = new B_Group();
    /// <summary>
    /// bnvh and hll are separate instances of the same B_VideoHouse class; this page uses bnvh for
    /// the existence check and the update, and hll for loading the record.
    /// </summary>
    B_VideoHouse bnvh = new B_VideoHouse();
    B_VJobInfo jll = new B_VJobInfo();
    B_VideoHouse hll = new B_VideoHouse();
    protected string navi = "申请";

    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin();
        int uid = buser.GetLogin().UserID;
        // Any CompanyGroup other than 1 gets an alert with history.back, and Response.End stops
        // the page.
        switch (bgroup.GetByID(buser.GetLogin().GroupID).CompanyGroup)
        {
            case 0:
                Response.Write("<script>alert('您没有修改视频房间权限');history.back();</script>");
                Response.End();
                break;
            case 1:
                if (!IsPostBack)
                {
                    DataTable dt = jll.Select_Where("JSclass=" + uid.ToString() + " and JSclass not in (select RJob from ZL_VideoHouse)"
                        , "*", "");
                    Position.DataSource = dt;
                    Position.DataTextField = "Jname";
                    Position.DataValueField = "Jid";
                    Position.DataBind();
                }
                break;
            default:
                Response.Write("<script>alert('您没有修改视频房间权限');history.back();</script>");
                Response.End();
                break;
        }
        // Without EidteID no hidden rid is rendered, so a later submit finds an empty
        // Request.Form["rid"] and does nothing.
        if (!string.IsNullOrEmpty(Request.QueryString["EidteID"]))
        {
            if (!IsPostBack)
            {
                int rid = DataConverter.CLng(Request.QueryString["EidteID"]);
                Label1.Text = "修改视频房间";
                DataTable dt = bnvh.Select_Where("Rid=" + rid + "", "*", "");
                if (dt.Rows.Count > 0)
                {
                    M_VideoHouse mvh = hll.GetSelect(DataConverter.CLng(Request.QueryString["EidteID"]));
                    // Only the owning company sees the room in the form; the job drop-down is
                    // disabled because a room stays bound to its job.
                    if (mvh.ComapnyID == uid)
                    {
                        txtHouseName.Text = mvh.Rname;
                        Position.SelectedValue = mvh.RJob.ToString();
                        Position.Enabled = false;
                        dlHousePersonNum.SelectedValue = mvh.RMaxSize.ToString();
                        /*动态添加隐藏控件*/
                        HiddenField hf = new HiddenField();
                        hf.ID = "rid";
                        hf.Value = mvh.Rid.ToString();
                        form1.Controls.Add(hf);
                        EBtnSubmit.Text = "修改";
                    }
                    else
                    {
                        function.WriteErrMsg("您没有权限修改此视频房间");
                    }
                }
                else
                {
                    function.WriteErrMsg("找不到该视频房间");
                }
            }

        }
    }
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        int temp = DataConverter.CLng(Position.SelectedValue);
        if (!string.IsNullOrEmpty(Request.Form["rid"]))
        {
            DataTable dt = bnvh.Select_Where("RJob=" + temp + "", "RJob", "");
            if (Request.Form["rid"] != null)
            {
                // Only a positive rid is edited; rid 0 reports that the room cannot be found.
                if (DataConverter.CLng(Request.Form["rid"]) > 0)
                {
                    int rMinSize = 0;
                    // Same size bands as on the application page: a maximum of 5, 10 or 30 gives a
                    // minimum of 1, 6 or 11, and any other maximum gives 0.
                    switch (DataConverter.CLng(dlHousePersonNum.SelectedValue))
                    {
                        case 5:
                            rMinSize = 1;
                            break;
                        case 10:
                            rMinSize = 6;
                            break;
                        case 30:
                            rMinSize = 11;
                            break;
                    }
                    M_VideoHouse mvh = hll.GetSelect(DataConverter.CLng(Request.Form["rid"]));
                    // Rechecked on submit because rid arrives from the posted form.
                    if (mvh.ComapnyID != buser.GetLogin().UserID)
                    {
                        function.WriteErrMsg("您没有权限修改此视频房间");
                        return;
                    }
                    mvh.Rname = txtHouseName.Text;
                    mvh.ComapnyID = buser.GetLogin().UserID;
                    mvh.RMaxSize = DataConverter.CLng(dlHousePersonNum.SelectedValue);
                    mvh.RMinSize = rMinSize;
                    mvh.Addtime = DateTime.Now;
                    bnvh.GetUpdate(mvh);
                    Response.Write("<script>alert('修改房间信息成功！');location.href='CompanyHouseManage.aspx';</script>");
                }
                else
                {
                    function.WriteErrMsg("找不到该视频房间");
                }
            }
        }
    }
}
