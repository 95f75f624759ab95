using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

public partial class _3D_InsertContext : System.Web.UI.Page
{
    private B_DChat bd = new B_DChat();
    private M_DChat md = new M_DChat();
    private B_User user = new B_User();
    private B_Duser bduser = new B_Duser();
    private M_Duser mduser = new M_Duser();
    private DataTable dt = new DataTable();

    /// <summary>
    /// Acts only when the query string carries "type": it builds a chat record from the posted
    /// body, updates one Duser row through SetUserContext, then saves the record.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["type"] != null)
        {
            md.Caddtime = DateTime.Now;
            md.Cadduser = user.GetLogin().UserName;

            string content = function.FormString();
            // The body is URL-decoded before the Base64 decode, so the decode sees the original
            // Base64 text.
            content = Server.UrlDecode(content);
            try
            {
                content = BaseClass.FromBase64String(content);
            }
            catch (Exception ex)
            {
                content = ex.ToString() + content;
            }     
            if (content.IndexOf("$") > -1) //为展厅聊天时
            {
                // Empty entries are dropped, so "hi$5" gives s = {"hi", "5"}: s[0] is the message
                // and s[1] is an id.
                string[] s = content.Split(new char[] { '$' }, StringSplitOptions.RemoveEmptyEntries);
                if (Request.QueryString["type"].ToString() == "Suser")//商家发消息
                {
                    // For "Suser", s[1] is matched against DuShow among Dutype=1 rows to find the
                    // recipient's Duid; with no match, Ctouid keeps its prior value.
                    DataTable dtn = bduser.Select_Where(" Dutype=1 and DuShow=" + DataConverter.CLng(s[1]), " * ", "");
                    if (dtn.Rows.Count>0)
                    {
                        md.Ctouid = DataConverter.CLng(dtn.Rows[0]["DUid"].ToString());
                    }
                    
                    dt = bduser.Select_Where(" Duid=" + md.Ctouid, " * ", "");
                    mduser = bduser.ConvertMD(dt);
                    // The recipient's message count is raised only when the row exists and
                    // Dislogin is 0.
                    if (dt.Rows.Count > 0 && mduser.Dislogin == 0)
                    {
                        mduser.Dmessage = mduser.Dmessage + 1;
                    }
                }
                else
                {
                    md.Ctouid = DataConverter.CLng(s[1]);
                    dt = bduser.Select_Where(" Duid=" + md.Ctouid, " * ", "");
                    mduser = bduser.ConvertMD(dt);
                    mduser.Dmessage = mduser.Dmessage + 1;
                }
                md.Ccontent = BaseClass.Htmlcode(s[0]);
                md.ChatType = 0;
                SetUserContext();
            }
            else //主客户端发
            {
                // Plain messages load the sender's own row; mduser is still unset here, so
                // SetUserContext updates that row.
                dt = bduser.Select_Where(" Duid=" + user.GetLogin().UserID, " * ", "");
                md.Ccontent = BaseClass.Htmlcode(content);
                md.ChatType = 1;
                SetUserContext();
            }
           
            bd.GetInsert(md);
        }
    }

    /// <summary>
    /// 设置用户ID所在的信息
    /// </summary>
    private void SetUserContext()
    {
        // Falls back to the row in dt when mduser has no Duserid, then stamps DtopicTime and saves
        // it.
        if (mduser.Duserid == 0)
            mduser = bduser.ConvertMD(dt);
        mduser.DtopicTime = System.DateTime.Now;       
        bduser.GetUpdate(mduser);
    }
}
