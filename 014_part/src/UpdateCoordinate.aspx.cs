/*
 * Serves small plain-text responses chosen by the "type" query value. The values are getmove,
 * GetUserId, setmove, shopuser, msg and setshopmove, and records are separated by commas and
 * semicolons. For any type value it also runs housekeeping. It sets Dislogin=0 for users whose
 * show row has not been updated for more than 120 seconds. It also resets users flagged with
 * Dislogin=1 who have no show row at all. Liveness depends on DupdateTime: getmove and shopuser
 * refresh it through UpdateDate, and setmove and setshopmove write it directly. D_Remark (set by
 * ShopMove) and D_ShopID decide whether a user counts as in the hall or in a booth.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Common;
using System.Data;
using System.Text;
using EvreTix.Model;
public partial class _3D_UpdateCoordinate : System.Web.UI.Page
{
    int userid;
    B_User userbll = new B_User();
    B_Duser bdu = new B_Duser();
    B_DShowUser bds = new B_DShowUser();
    B_User bu = new B_User();
    B_Dbooth bdbll = new B_Dbooth();
    B_DChat bdcbll = new B_DChat();
    protected void Page_Load(object sender, EventArgs e)
    {
        // The caller's id is captured once and reused by UpdateDate and ShopUser. A value of 0 or
        // below makes UpdateDate do nothing.
        userid = userbll.GetLogin().UserID;
        if (Request.QueryString["type"] != null)
        {
            if (Request.QueryString["type"].ToString() == "getmove")//取出展厅内所有用户的坐标 
            {
                GetMove();
                // getmove runs before the housekeeping below. UpdateDate then refreshes the
                // caller's timestamp, so an active caller stays under the 120-second threshold.
                UpdateDate();
            }
            // DateDiff(s, ...) counts seconds. A row last updated 121 seconds ago is selected; one
            // updated 120 seconds ago is not.
            DataTable dt = bds.Select_Where("DateDiff(s,DupdateTime,getdate())>120", "*", "");   //时差大于2分钟算不在线
            for (int k = 0; k < dt.Rows.Count; k++)
            {
                int id = DataConverter.CLng(dt.Rows[k]["D_ShowUserid"]);
                // The show row's user id is matched against Duid, but the record is loaded and
                // saved through its Duserid.
                DataTable dtt = bdu.Select_Where("Duid=" + id + "", "*", "");
                if (dtt.Rows.Count > 0)
                {
                    int di = DataConverter.CLng(dtt.Rows[0]["Duserid"]);
                    M_Duser modeldu = bdu.GetSelect(di);
                    modeldu.Dislogin = 0;
                    try
                    {
                        bdu.GetUpdate(modeldu);
                    }
                    catch (Exception ex)
                    {
                        // A failed update writes the exception text into the response, and the
                        // loop moves on to the next row.
                        Response.Write(ex.ToString());
                    }
                }
            }
            // This finds users still flagged online with no show row at all and sets them back to
            // Dislogin=0.
            DataTable bodt = bdu.Select_Where("  Dislogin=1  AND DUid Not IN (SELECT D_ShowUserID FROM ZL_DShowUser)", " * ", "");    //清除 ZL_DShowUser表不存在的数据
            for (int i = 0; i < bodt.Rows.Count; i++)
            {
                int did = DataConverter.CLng(bodt.Rows[i]["Duserid"]);
                bds.GetSelect(did);
                M_Duser modeldu = bdu.GetSelect(did);
                modeldu.Dislogin = 0;
                try
                {
                    bdu.InsertUpdate(modeldu);
                }
                catch (Exception ex)
                {
                    Response.Write(ex.ToString());
                }
            }
            if (Request.QueryString["type"] == "GetUserId")
                Response.Write(userbll.GetLogin().UserID);
            if (Request.QueryString["type"] == "setmove")
            {
                string s = function.FormString();
                // The posted form text is split on the literal "%2c" and empty pieces are dropped.
                // For example, "120%2c45" gives ["120","45"], which SetMove reads as X then Y.
                SetMove(s.Split(new string[] { "%2c" }, StringSplitOptions.RemoveEmptyEntries));  //号码解释转换出来后的%2C
            }
            if (Request.QueryString["type"] == "shopuser") //取得展厅在线用户 
            {
                // The posted form text is the shop id. UpdateDate afterwards keeps the caller
                // marked as active.
                ShopUser(function.FormString());
                UpdateDate();
            }
            if (Request.QueryString["type"] == "msg")
            {
                MSGnum();
            }
            if (Request.QueryString["type"] == "setshopmove")//保存形象店LOGO地址
            {
                ShopMove(function.FormString());
            }
        } 
    }

    /// <summary>
    /// Re-saves the caller's stored X and Y unchanged through SetMove, so the only effect is a new
    /// DupdateTime. Nothing happens for a caller without a show row.
    /// </summary>
    private void UpdateDate()//更新坐标
    {
        if (userid > 0)
        {
            DataTable dt = bds.Select_Where(" D_ShowUserid=" + userid, " * ", "");
            if (dt.Rows.Count > 0)
            {
                string[] str = { dt.Rows[0]["D_ShowX"].ToString(), dt.Rows[0]["D_ShowY"].ToString() };
                SetMove(str);
            }
        }
    }
    /// <summary>
    /// 保存用户坐标
    /// </summary>
    /// <param name="coordinate"></param>
    private void SetMove(string[] coordinate)
    {
        // Only the first show row of the logged-in user is updated. With no row, nothing is saved.
        // Each coordinate goes through DataConverter.CLng before it is stored.
        int unum = userbll.GetLogin().UserID;
        DataTable dt = bds.Select_Where(" D_ShowUserid=" + unum, " * ", "");
        if (dt.Rows.Count > 0)
        {
            M_DShowUser model = bds.GetSelect(DataConverter.CLng(dt.Rows[0]["D_Sid"].ToString()));
            model.DupdateTime = DateTime.Now;
            model.D_ShowUserid = unum;
            model.D_ShowX = DataConverter.CLng(coordinate[0].ToString());
            model.D_ShowY = DataConverter.CLng(coordinate[1].ToString());
            bds.GetUpdate(model);
        }
    }
    private void GetMove()
    {
        try
        {
            // Selects users flagged online whose show row has an empty D_Remark and D_ShopID 0,
            // meaning users in the hall rather than in a booth.
            DataTable dt = bdu.Select_Where("  Dislogin=1  AND DUid IN (SELECT D_ShowUserID FROM ZL_DShowUser where D_Remark='' and D_ShopID=0)", " * ", "");
            StringBuilder sb = new StringBuilder();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sb.Append(dt.Rows[i]["Duid"] + ",");
                }

                string deid = sb.ToString();
                if (deid.EndsWith(","))
                {
                    deid = deid.Substring(0, deid.LastIndexOf(","));
                }

                DataTable dtshow = bds.Select_Where(" D_ShowUserid in (" + deid + ")", " * ", "");
                StringBuilder sbs = new StringBuilder();
                if (dtshow.Rows.Count > 0)
                {
                    for (int i = 0; i < dtshow.Rows.Count; i++)
                    {
                        int j = CheckUid(dt, DataConverter.CLng(dtshow.Rows[i]["D_ShowUserid"].ToString()));
                        string color = "blue";  //默认颜色
                        // The caller's own marker is red; everyone else keeps the default blue.
                        if (DataConverter.CLng(dtshow.Rows[i]["D_ShowUserid"].ToString()) == userbll.GetLogin().UserID)
                        {
                            color = "red";

                        }
                        int uid = DataConverter.CLng(dtshow.Rows[i]["D_ShowUserid"]);
                        bool sex = userbll.GetUserBaseByuserid(uid).UserSex;

                        string s = "0", s1 = "0";
                        int rand = DataConverter.CLng(30.796178343949045);
                        // A user still at (0,0) gets a starting position of the base value plus
                        // 20–29 on each axis. The position is saved, so later calls return the
                        // same spot instead of a new random one.
                        if (dtshow.Rows[i]["D_ShowX"].ToString() == "0" && dtshow.Rows[i]["D_ShowY"].ToString() == "0")
                        {
                            int ins = DataConverter.CLng(dtshow.Rows[i]["D_Sid"]);
                            M_DShowUser mshow = bds.GetSelect(ins);
                            s = (rand + GetRandom()).ToString();
                            s1 = (rand + GetRandom()).ToString();
                            mshow.D_ShowX = DataConverter.CLng(s);
                            mshow.D_ShowY = DataConverter.CLng(s1);
                            bds.GetUpdate(mshow);
                        }
                        else
                        {
                            s = dtshow.Rows[i]["D_ShowX"].ToString();
                            s1 = dtshow.Rows[i]["D_ShowY"].ToString();
                        }

                        // Each record has the form "userid,0_scv,x,y,color,username,sex;". For
                        // example, "5,0_scv,52,57,red,name,True;", where the bool prints as True
                        // or False.
                        sbs.Append(dtshow.Rows[i]["D_ShowUserid"].ToString() + ",0_scv,"	//在线ID,
                                      + s  //此处坐标
                                      + "," + s1 + ","
                                      + color + ","
                                      + userbll.GetUserByUserID(DataConverter.CLng(dtshow.Rows[i]["D_ShowUserid"].ToString())).UserName + ","
                                      + sex + ";");
                    }
                }
                Response.Write(sbs.ToString());
                //展厅展位跳转
                int shopid = DataConverter.CLng(dtshow.Rows[0]["D_ShopID"]);
                if (shopid > 0)
                {
                    Response.Write("<script>location.href='ShowForm.aspx?ShopID=" + shopid + "';</script>");
                }
            }
            //检查是否登录
            int Duid = userbll.GetLogin().UserID;
            // A logged-in caller is sent to logout when their user row is missing or has Dislogin
            // 0. This is how the offline marking from an earlier request's housekeeping takes
            // effect.
            if (Duid > 0)
            {
                DataTable dt2 = bdu.Select_Where("Duid=" + Duid + "", "*", "");
                if (dt2.Rows.Count > 0)
                {
                    int login = DataConverter.CLng(dt2.Rows[0]["Dislogin"]);
                    if (login == 0)
                    {
                        Response.Redirect("Default.aspx?menu=logout");//退出该页面
                    }
                }
                else
                {
                    Response.Redirect("Default.aspx?menu=logout");//退出该页面
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception in this method, including from the lookups above, is written into the
            // response instead of being raised.
            Response.Write(ex);
        }
    }
    /// <summary>
    /// Random.Next(10) returns 0–9, so the result is always between 20 and 29 inclusive.
    /// </summary>
    private int GetRandom()
    {
        int i = 0;
        Random r = new Random();
        i = r.Next(10);
        i = i + 20;
        return i;
    }

    /// <summary>
    /// Same lookup as above: the index of the first row with a matching Duid, or 0 when none
    /// matches.
    /// </summary>
    private int CheckUid(DataTable dt, int uid)
    {
        int i = 0;
        for (int j = 0; j < dt.Rows.Count; j++)
        {
            if (DataConverter.CLng(dt.Rows[j]["Duid"]) == uid)
            {
                i = j;
                break;
            }
        }
        return i;
    }

    /// <summary>
    /// Lists every show row in the given shop as "userid,0_scv,remark,color,name,sex;". After the
    /// list it appends "true" or "false", for example "5,0_scv,logo,red,name,True;false". Nothing
    /// is written for an empty shop id.
    /// </summary>
    private void ShopUser(string shopid)
    {
        if (shopid != "")
        {
            DataTable dt = bds.Select_Where(" D_ShopID=" + DataConverter.CLng(shopid), " D_ShowUserid, D_Remark", "");
            string color = "blue";  //默认颜色
            string sellfl = "false";//本人为掌柜过滤
            StringBuilder sb = new StringBuilder();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The color is reset on each pass, so only the caller's own row is red.
                    color = "blue";
                    M_UserInfo mu = bu.GetUserByUserID(DataConverter.CLng(dt.Rows[i]["D_ShowUserid"].ToString()));
                    if (userid == mu.UserID)
                    {
                        color = "red";
                        // The trailing flag becomes "true" only when the caller is listed and
                        // their user row for this shop (DuShow) has Dutype "1".
                        DataTable dttemp = bdu.Select_Where(" Duid=" + mu.UserID + " and DuShow=" + DataConverter.CLng(shopid) + "", " Dutype ", "");
                        if (dttemp.Rows.Count > 0)
                        {
                            if (dttemp.Rows[0]["Dutype"].ToString() == "1")
                            {
                                sellfl = "true";
                            }

                        }
                    }
                    bool sex = bu.GetUserBaseByuserid(mu.UserID).UserSex;
                    sb.Append(mu.UserID + ",0_scv,"	//在线ID,
                                          + dt.Rows[i]["D_Remark"] + ","
                                          + color + ","
                                          + mu.UserName + ","
                                          + sex + ";");
                }
            }
            Response.Write(sb.ToString() + sellfl);
        }
    }
    private void MSGnum()//获取新消息
    {
        // Selects the distinct names of everyone who has sent the caller a message with ChatType
        // 0. Each name is resolved to a user to output "id,name" pairs.
        DataTable dt = bdcbll.Select_Where("  ChatType=0 and Ctouid=" + bu.GetLogin().UserID + "", " distinct Cadduser ", "");
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            M_UserInfo mu = bu.GetUserByName(dt.Rows[i]["Cadduser"].ToString());
            sb.Append(mu.UserID + "," + mu.UserName + ";");
        }
        string s = sb.ToString();
        // The last separator is removed, so "3,a;8,b;" becomes "3,a;8,b". An empty result stays
        // empty.
        if (s.EndsWith(";"))
        {
            s = s.Substring(0, s.Length - 1);
        }
        Response.Write(s);
    }
    /// <summary>
    /// 保存该店铺的LOGO地址
    /// </summary>
    /// <param name="str"></param>
    private void ShopMove(string str)
    {
        // Stores the posted text in the caller's D_Remark, turning each "%2c" back into a comma. A
        // non-empty remark takes the user out of getmove's hall list, and ShopUser echoes it.
        int unum = userbll.GetLogin().UserID;
        DataTable dt = bds.Select_Where(" D_ShowUserid=" + unum, " * ", "");
        if (dt.Rows.Count > 0)
        {
            M_DShowUser model = bds.GetSelect(DataConverter.CLng(dt.Rows[0]["D_Sid"].ToString()));
            model.DupdateTime = DateTime.Now;
            model.D_ShowUserid = unum;
            model.D_Remark = str.Replace("%2c", ",");
            bds.GetUpdate(model);
        }
    }
}
