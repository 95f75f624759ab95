/*
 * Handles a visitor entering a video room, following the same steps as the company-side page
 * without the ComapnyID ownership test. The page reads Rid and Jid, checks that the room exists,
 * is open and is approved, and builds geturl with the encoded room name, room id and job id. If
 * the room is below capacity, users whose group is marked as a company are turned away. Otherwise
 * the user's B_VRoom presence row is inserted on a first visit, or its ActionTiem is refreshed on
 * a return.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;

public partial class CN_galmerel_Flex_VideoChatClient : System.Web.UI.Page
{
    protected B_User ull = new B_User();
    protected B_VideoHouse vll = new B_VideoHouse();
    protected B_VJobInfo jll = new B_VJobInfo();
    protected B_VRoom rll = new B_VRoom();
    protected string geturl;

    protected void Page_Load(object sender, EventArgs e)
    {
        function.SetPageNoCache();
        ull.CheckIsLogin();
        int Rid = DataConverter.CLng(Request.QueryString["Rid"]);
        int Jid = DataConverter.CLng(Request.QueryString["Jid"]);
        // Existence is checked by row count first, so the GetSelect(Rid) reads that follow refer
        // to an existing room.
        if ((vll.Select_Where("Rid=" + Rid + "", "*", "")).Rows.Count > 0)
        {
            if (vll.GetSelect(Rid).Expires == 0) { function.WriteErrMsg("<li>该房间未开启！"); return; }
            if (vll.GetSelect(Rid).Ristrue == 0) { function.WriteErrMsg("<li>该房间未通过审核！"); return; }
            int userid = ull.GetLogin().UserID;
            string rname = vll.GetSelect(Rid).Rname;
            // Server.UrlEncode keeps characters in the room name from breaking the query
            // parameters.
            geturl = "?roomname=" + Server.UrlEncode(rname) + "&Roomid=" + Rid + "&Jobid=" + Jid + "";
            // Other users with IsOut=0 are counted, excluding the current user, so a reconnecting
            // visitor does not take up an extra seat.
            DataTable disable = rll.Select_Where("UserID<>" + userid + " and RID=" + Rid + " and IsOut=0", "*", "");
            // With RMaxSize 2, one other present user gives 1 > 1, which is false, so entry is
            // allowed. Two give 2 > 1, which is true, so entry is refused.
            if (disable.Rows.Count > vll.GetSelect(Rid).RMaxSize - 1)
            { function.WriteErrMsg("<li>该房间已达到最高人数！"); return; }
            else//访问房间
            {
                B_Group bll_group = new B_Group();//等于0时是个人,等于1时是单位
                // The group of the logged-in user is looked up by GroupID, and a CompanyGroup
                // value of 1 leads to the refusal message pointing to CompanyHouseManage.aspx.
                if (bll_group.GetByID(ull.GetLogin().GroupID).CompanyGroup == 1)
                {
                    function.WriteMessage("您的身份无法进入面试房间", "CompanyHouseManage.aspx", "您无权进入房间");
                }
                 // The existing presence row for this user and room decides between inserting a
                 // new row and updating the current one.
                 DataTable dt_Room = rll.Select_Where("UserID=" + userid + " and RID=" + Rid + "", "*", "");
                 if (dt_Room == null || dt_Room.Rows.Count == 0)
                 {
                     M_VRoom mrl = new M_VRoom();
                     mrl.RID = Rid;
                     mrl.UserID = ull.GetLogin().UserID;
                     mrl.ComeTime = DateTime.Now;
                     mrl.ActionTiem = DateTime.Now;
                     mrl.IsOut = 0;
                     rll.GetInsert(mrl);
                 }
                 else//如果是访客掉线后回归,则修改掉线时间和是否掉线字段
                 {
                     // The first matching row's ID is reloaded. A nonzero IsOut marks a removed
                     // visitor, who is refused rather than updated.
                     M_VRoom mrm = rll.GetSelect(DataConverter.CLng(dt_Room.Rows[0]["ID"]));
                     if (mrm.IsOut == 0)
                     {
                         mrm.ActionTiem = DateTime.Now;
                         rll.GetUpdate(mrm);
                     }
                     else
                     { Response.Write("您已被请出视频房间!"); return; }
                 }
            }
        }
        else
        { function.WriteErrMsg("<li>找不到该视频房间！"); return; }
    }
}
