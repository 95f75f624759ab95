/*
 * Shows an article's comments on a WAP card and accepts new ones. Page_Load takes the item ID from
 * the query string, or else from the posted hidden field, and rejects a missing item. When the
 * form posts "types" as "post", it stores an audited anonymous comment and redirects back to the
 * same item. Otherwise RepBind writes the card: a form whose WML variables are renamed through
 * postfields into the names Page_Load reads, the comment, support and oppose counts, and each
 * comment. The item title in m_Title is part of the lookup key for both listing and counting.
 */
using System;
using System.Web;
using System.Text;
using EvreTix.BLL;
using System.Data;
using EvreTix.Model;
using System.Web.UI;
using System.Web.UI.WebControls;
using EvreTix.Sns;
using EvreTix.Common;
using System.Web.Security;
using EvreTix.Components;

namespace EvreTix.WebSite.Wap
{
    public partial class CommentFor : System.Web.UI.Page
    {
        private EvreTix.BLL.B_CreateWap wll = new EvreTix.BLL.B_CreateWap();
        private B_Content bll = new B_Content();
        private B_Comment bcomment = new B_Comment();
        private B_User buser = new B_User();
        private M_UserInfo UserInfo = new M_UserInfo();

        /// <summary>
        /// These two come from the query string; the fields ending in s come from the posted form.
        /// </summary>
        private int m_ItemID;
        private int m_PageID;
        private int m_ItemIDs;
        private int m_PageIDs;
        private string m_Title;

        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/vnd.wap.wml";

            m_ItemID = string.IsNullOrEmpty(Request.QueryString["ID"]) ? 0 : DataConverter.CLng(Request.QueryString["ID"]);
            m_PageID = string.IsNullOrEmpty(Request.QueryString["PageID"]) ? 0 : DataConverter.CLng(Request.QueryString["PageID"]);
            m_ItemIDs = string.IsNullOrEmpty(Request.Form["HdnItemID"]) ? 0 : DataConverter.CLng(Request.Form["HdnItemID"]);
            m_PageIDs = string.IsNullOrEmpty(Request.Form["PageID"]) ? 0 : DataConverter.CLng(Request.Form["PageID"]);

            // A form post carries no ID in its URL, so the hidden HdnItemID field supplies the
            // item instead.
            if (m_ItemID <= 0)
            {
                m_ItemID = m_ItemIDs;
            }

            if (!Page.IsPostBack)
            {
                String Content;
                if (m_ItemID <= 0)
                {
                    Content = "<!DOCTYPE><html><title>[产生错误的可能原因：内容ID错误]</title>产生错误的可能原因：内容ID错误!</html>";
                    Response.Write(wll.html2wml(Content));
                    // Response.End stops the request, so a missing item never reaches the lookups
                    // below.
                    Response.End();
                }

                M_CommonData objCInfo = bll.GetCommonData(m_ItemID);
                EvreTix.BLL.B_Node nll = new EvreTix.BLL.B_Node();
                nll.GetNode(objCInfo.NodeID);

                // A PageID is only checked for existence; a missing record ends the request with
                // the not-found message.
                if (m_PageID > 0)
                {
                    M_CommonData mpinfo = bll.GetCommonData(m_PageID);

                    if (mpinfo.IsNull)
                    {
                        Content = "<!DOCTYPE><html><title>[产生错误的可能原因：您访问的信息不存在]</title>产生错误的可能原因：您访问的信息不存在！</html>";
                        Response.Write(wll.html2wml(Content));
                        Response.End();
                    }
                }

                int i = string.IsNullOrEmpty(Request.QueryString["p"]) ? 1 : DataConverter.CLng(Request.QueryString["p"]);

                // m_Title is set from the stored article before any post is handled, so RepBind
                // can filter comments by ID and title.
                m_Title = bll.GetCommonData(m_ItemID).Title;

                string types = Request.Form["types"];
                // Only the "post" value sent by RepBind's submit anchor is handled; any other
                // value, or none, falls through to the listing.
                switch (types)
                {
                    case "post":
                        M_Comment cinfo = new M_Comment();

                        cinfo.CommentID = 0;
                        cinfo.GeneralID = DataConverter.CLng(Request.Form["HdnItemID"]);
                        M_CommonData coninfo = bll.GetCommonData(DataConverter.CLng(Request.Form["HdnItemID"]));

                        EvreTix.BLL.B_Node nll1 = new EvreTix.BLL.B_Node();
                        nll1.GetNode(coninfo.NodeID);

                        m_ItemID = DataConverter.CLng(Request.Form["HdnItemID"]);
                        // UserID 0 marks the comment as anonymous; GetUserName shows such comments
                        // under the anonymous label.
                        cinfo.UserID = 0;

                        //文章标题
                        cinfo.Title = Request.Form["HdnTitle"];
                        m_Title = Request.Form["HdnTitle"];
                        //评论内容
                        cinfo.Contents = Request.Form["TxtContent"];
                        //评分
                        cinfo.Score = DataConverter.CLng(Request.Form["DDLScores"]);
                        //优或劣
                        cinfo.PK = DataConverter.CBool(Request.Form["RBLPKs"]);
                        //是否审核通过
                        cinfo.Audited = true;
                        cinfo.CommentTime = DateTime.Now;

                        // Response.Redirect with one argument ends the request, so RepBind does
                        // not run after a post. The browser then reloads the listing by GET with
                        // the item ID.
                        bcomment.Add(cinfo);

                        Response.Redirect("CommentFor.aspx?id=" + m_ItemID);
                        break;
                }
                RepBind();
            }
        }

        private void RepBind()
        {
            // Re-read from the query string, since the listing URL is the redirect target that
            // carries the id.
            m_ItemID = string.IsNullOrEmpty(Request.QueryString["ID"]) ? 0 : DataConverter.CLng(Request.QueryString["ID"]);
            m_PageID = string.IsNullOrEmpty(Request.QueryString["PageID"]) ? 0 : DataConverter.CLng(Request.QueryString["PageID"]);

            System.Data.DataTable Rs = bcomment.SeachComment_ByIDTitle(m_ItemID, m_Title);

            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n");
            sb.Append("<wml>\n");
            sb.Append("<head>\n");
            sb.Append("<meta http-equiv=\"Cache-Control\" content=\"max-age=7\" forua=\"true\"/>\n");
            sb.Append("<meta http-equiv=\"content-type\" content=\"text/vnd.wap.wml;charset=UTF-8\"/>\n");
            sb.Append("</head>\n");
            sb.Append("<card title=\"发表评论 本评论只代表网友个人观点,不代表本站观点\">\n");
            sb.Append("<p>\n");
            sb.Append("<strong>发表评论</strong><br />本评论只代表网友个人观点,不代表本站观点");
            sb.Append("<br />");
            sb.Append("<br />");
            sb.Append("--------------------------------------------<br />");
            sb.Append("我也来说两句:");
            // The select, score and text input names differ from the posted names. The postfields
            // below map RBLPK, DDLScore and TxtContents to RBLPKs, DDLScores and TxtContent, as
            // read in Page_Load.
            sb.Append("<select name=\"RBLPK\" value=\"1\"><option value=\"1\">我支持</option><option value=\"0\">我反对</option></select><br />");
            sb.Append("发表评论内容：评  分：<select name=\"DDLScore\" value=\"3\"><option value=\"1\">1</option><option value=\"2\">2</option><option value=\"3\">3</option><option value=\"4\">4</option><option value=\"5\">5</option></select><br />");
            sb.Append("<input name=\"TxtContents\" size=\"40\" maxlength=\"1000\"/><br />");
            sb.Append("<anchor>提交建议");
            sb.Append("<go href=\"CommentFor.aspx\" method=\"post\" accept-charset=\"UTF-8\">\n");
            sb.Append("<postfield name=\"HdnItemID\" value=\"" + m_ItemID + "\" />\n");
            // The title goes back as a hidden field so the posted comment is stored under the same
            // title used for listing.
            sb.Append("<postfield name=\"HdnTitle\" value=\"" + HttpUtility.HtmlEncode(m_Title) + "\" />\n");
            sb.Append("<postfield name=\"TxtContent\" value=\"$(TxtContents)\"/>\n");
            sb.Append("<postfield name=\"DDLScores\" value=\"$(DDLScore)\"/>\n");
            sb.Append("<postfield name=\"RBLPKs\" value=\"$(RBLPK)\"/>\n");
            sb.Append("<postfield name=\"types\" value=\"post\" />\n");
            sb.Append("</go>\n");
            sb.Append("</anchor>\n<br />\n");
            sb.Append("====================\n<br />\n");
            sb.Append("<br />\n");
            sb.Append("<br />\n");

            sb.Append("评论总数：" + Rs.Rows.Count + " ");
            // Support and oppose totals come from two separate counting queries on the same item
            // and title, not from the rows fetched above.
            sb.Append("支持：" + bcomment.GetComment_CountIDTitlePK(m_ItemID, m_Title, true) + " ");
            sb.Append("反对：" + bcomment.GetComment_CountIDTitlePK(m_ItemID, m_Title, false) + " ");

            sb.Append("<br />");
            sb.Append("<br />");
            sb.Append("====================<br />");

            // Rows are walked from last to first, so the table's final row appears at the top of
            // the card.
            for (int i = Rs.Rows.Count - 1; i >= 0; i--)
            {
                sb.Append("评论人：" + GetUserName(Rs.Rows[i]["UserID"].ToString()) + "<br />v");
                // Comment text is HTML-encoded before output so that user input cannot break the
                // WML markup.
                sb.Append("评论意见：" + GetPK(Rs.Rows[i]["PK"].ToString()) + "<br />" + HttpUtility.HtmlEncode(Rs.Rows[i]["Contents"].ToString()) + "<br />\n");
                sb.Append("评论时间：" + Rs.Rows[i]["CommentTime"] + "<br />\n");
                sb.Append("评分：" + Rs.Rows[i]["Score"] + "<br />\n");
                sb.Append("--------------------------------------------<br />\n");
            }
            sb.Append("</p>\n");
            sb.Append("</card>\n");
            sb.Append("</wml>");

            Response.Write(sb.ToString());
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                //判断登陆用户才能发表提交
                if (!buser.CheckLogin() || HttpContext.Current.Request.Cookies["UserState"]["UserID"] == null)
                {
                    string Content = "<!DOCTYPE><html><title>[产生错误的可能原因：只有登陆用户才能发表评论！]</title></html>";
                    Response.Write(wll.html2wml(Content));
                    Response.End();

                    return;
                }

                RepBind();
            }
        }

        public string GetPK(string pk)
        {
            // Any value that DataConverter.CBool treats as false produces the oppose label.
            if (DataConverter.CBool(pk) == true)
            {
                return "我支持";
            }
            else
                return "我反对";

        }

        public string GetUserName(string uid)
        {
            // "0" is the UserID stored for comments posted from this page; any other ID is looked
            // up through SeachByID.
            if (uid == "0")
            {
                return "匿名";
            }
            else
                return buser.SeachByID(DataConverter.CLng(uid)).UserName;

        }
    }
}
