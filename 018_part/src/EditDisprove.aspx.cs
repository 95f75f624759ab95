/*
 * Admin page for editing one feedback record chosen by the "id" query value. The first load fills
 * the form and keeps the record's Uid and Gid in view state. On save, the handler rebuilds the
 * model from the form, the query id and those view-state values, updates the record and redirects
 * to the disprove list.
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

public partial class manage_Guild_EditDisprove : System.Web.UI.Page
{
    /// <summary>
    /// These fields hold values only within one request, since each request gets a new page object.
    /// </summary>
    int Uid;
    int Gid;
    int id;
    B_Game_Feedback back = new B_Game_Feedback();
    protected void Page_Load(object sender, EventArgs e)
    {
        new B_Admin().CheckIsLogin();
        id = EvreTix.Common.DataConverter.CLng(Request.QueryString["id"]);
        if (!IsPostBack)
        {
            GetBisproverById();
        }
    }
    protected void btnDisprove_Click(object sender, EventArgs e)
    {
        id = EvreTix.Common.DataConverter.CLng(Request.QueryString["id"]);
        // Read back from view state, so the update carries the same Uid and Gid the record had
        // when the form was loaded.
        Uid = EvreTix.Common.DataConverter.CLng(ViewState["Uid"]);
        Gid = EvreTix.Common.DataConverter.CLng(ViewState["Gid"]);
        M_Game_Feedback model = new M_Game_Feedback();
        model.ArticleTitle = txtariteTitle.Text;
        model.Explanin = txtText.Text;
        model.FeedbackId = id;
        model.FeedbackType = DrType.SelectedValue;
        model.Uid = Uid;
        model.Gid = Gid;
        back.UpdateGameFeedback(model);
        Response.Redirect("Disprove.aspx");
    }

    ///根据id获得Disprover实体类
    private void GetBisproverById()
    {
        int id = EvreTix.Common.DataConverter.CLng(Request.QueryString["id"]);
        M_Game_Feedback model = back.GetGameFeadbackById(id);
        txtariteTitle.Text = model.ArticleTitle;
        txtText.Text = model.Explanin;
        DrType.SelectedValue = model.FeedbackType;
        Uid = model.Uid;
        Gid = model.Gid;
        // Kept in view state so the values survive the postback triggered by the save button.
        ViewState["Uid"] = Uid;
        ViewState["Gid"] = Gid;
    }
}
