/*
 * Adds or edits one WAP article under a node. On first load it takes the node id from the query
 * string and, when menu=edit, fills the form from the article named by aid. It keeps the node, the
 * mode and the article id in hidden fields so they survive the postback. Button1_Click then copies
 * the form into an article object and either updates it or inserts it with the current time. In
 * both cases it answers with a script alert that redirects back to WapArticleManage.aspx for that
 * node.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_WAP_AddWapContent : System.Web.UI.Page
{
    B_WapArticle wa = new B_WapArticle();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            // A missing or empty nodeid becomes the marker "-1", which is rejected just below.
            string nodeid = string.IsNullOrEmpty(Request.QueryString["nodeid"]) ? "-1" : Request.QueryString["nodeid"].ToString();
            HiddenNodeid.Value = nodeid;
            if (nodeid == "-1")
            {
                function.WriteErrMsg("非法操作");
            }

            string menu = Request.QueryString["menu"];
            if (menu == "edit")
            {
                int oid = DataConverter.CLng(Request.QueryString["aid"]);
                M_WapArticle article= wa.GetSelect(oid);
                TextBox5.Text = article.title;
                TextBox4.Text = article.author;
                TextBox3.Text = article.soucer;
                TextBox2.Text = article.KewWord;
                // SelectedValue only matches if the stored limit, as text, equals one of the list
                // item values.
                RadioButtonList1.SelectedValue = article.limit.ToString();
                tx_Points.Text=article.Points.ToString();
                // The top flag is stored as 1 or 0; any value other than 1 unchecks the box.
                if (article.GOTOP == 1)
                {
                    CheckBox1.Checked = true;
                }
                else {
                    CheckBox1.Checked = false;
 
                }
                RadioButtonList2.SelectedValue = article.rate.ToString();
                tx_info.Text =article.content;
                // These hidden fields carry the edit mode and article id into Button1_Click, which
                // uses HiddenMenu to choose update over insert.
                HiddenMenu.Value = menu;
                Hiddenoid.Value = oid.ToString();
            }


        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
 
        // Hiddenoid is set only in edit mode, so in add mode the lookup uses whatever
        // DataConverter.CLng makes of the unset field, and the returned object is then filled and
        // inserted.
        M_WapArticle upwa = wa.GetSelect(DataConverter.CLng(Hiddenoid.Value));
        upwa.title = TextBox5.Text;
        upwa.author = TextBox4.Text;
        upwa.soucer = TextBox3.Text;
        upwa.KewWord = TextBox2.Text;
        upwa.limit = DataConverter.CLng(RadioButtonList1.SelectedValue);
        upwa.Points = DataConverter.CLng(tx_Points.Text);
        if (CheckBox1.Checked)
        {
            upwa.GOTOP = 1;
        }
        else
        {
            upwa.GOTOP = 0;
        }
        upwa.rate = DataConverter.CLng(RadioButtonList2.SelectedValue);
        upwa.content = tx_info.Text;
        // The node always comes from the hidden field set at first load, so saving an edited
        // article assigns it to the node in this page's URL.
        upwa.Nodeid = DataConverter.CLng(HiddenNodeid.Value);
        if (HiddenMenu.Value == "edit")
        {
            if (wa.GetUpdate(upwa))
            {
                Response.Write("<script language=javascript>alert('更新成功!');location.href='WapArticleManage.aspx?nodeid=" + upwa.Nodeid + "';</script>");
            }
            else {
                Response.Write("<script language=javascript>alert('更新失败!');location.href='WapArticleManage.aspx?nodeid=" + upwa.Nodeid + "';</script>");
            
            }
        }

        else
        {
            // Only new articles get a timestamp; an update keeps the addTime loaded by GetSelect.
            upwa.addTime = DateTime.Now;

            // Any positive result from GetInsert counts as success.
            if (wa.GetInsert(upwa) > 0)
            {
                Response.Write("<script language=javascript>alert('添加成功!');location.href='WapArticleManage.aspx?nodeid=" + upwa.Nodeid + "';</script>");
            }
            else
            {
                Response.Write("<script language=javascript>alert('添加失败!');location.href='WapArticleManage.aspx?nodeid=" + upwa.Nodeid + "';</script>");
            }
        }  
    }
}
