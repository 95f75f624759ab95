/*
 * Handles the company side of entering a video room on page load. It reads Rid and Jid from the
 * query string and confirms the room exists, is open (Expires nonzero) and approved (Ristrue
 * nonzero). It then compares the logged-in user with the room's ComapnyID, checks room capacity,
 * and records or refreshes the user's presence row through B_VRoom. The geturl field carries the
 * encoded room name, room id and job id for the page markup.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;

public partial class CN_galmerel_Flex_VideoChat : System.Web.UI.Page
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
        // The room's existence is confirmed by row count here before GetSelect(Rid) is read
        // repeatedly below.
        if ((vll.Select_Where("Rid=" + Rid + "", "*", "")).Rows.Count > 0)
        {
            if (vll.GetSelect(Rid).Expires == 0) { function.WriteErrMsg("<li>该房间未开启！"); return; }
            if (vll.GetSelect(Rid).Ristrue == 0)
            { function.WriteErrMsg("<li>该房间未通过审核！"); return; }
            if (ull.GetLogin().UserID != vll.GetSelect(Rid).ComapnyID)
            { function.WriteMessage("您无权进入面试房间", "CompanyHouseManage.aspx", "您无权进入房间"); }
            int userid = ull.GetLogin().UserID;
            string rname = vll.GetSelect(Rid).Rname;
            // The room name is URL-encoded so spaces or ampersands in it cannot split the query
            // string.
            geturl = "?roomname=" + Server.UrlEncode(rname) + "&Roomid=" + Rid + "&Jobid=" + Jid + "";
            // Only other users still present (IsOut=0) are counted, so a returning user never
            // counts against their own seat.
            DataTable disable = rll.Select_Where("UserID<>" + userid + " and RID=" + Rid + " and IsOut=0", "*", "");
            // With RMaxSize 4, three others gives 3 > 3, which is false, so entry is allowed. Four
            // others gives 4 > 3, which is true, so entry is refused.
            if (disable.Rows.Count > vll.GetSelect(Rid).RMaxSize - 1)
            { function.WriteErrMsg("<li>该房间已达到最高人数！"); return; }
             // A first visit inserts a row with ComeTime and ActionTiem both set to now.
             DataTable dt_Room = rll.Select_Where("UserID=" + userid + " and RID=" + Rid + "", "*", "");
             if (dt_Room == null || dt_Room.Rows.Count == 0)//如果人数未达到最高人数,并且登录访客名不是曾经登录的访客名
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
                 // Only the first matching row is used. A nonzero IsOut means the user was
                 // removed, so entry is refused instead of refreshing ActionTiem.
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
        else
        { function.WriteErrMsg("<li>找不到该视频房间！"); return; }
    }
}
