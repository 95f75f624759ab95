/*
 * Adds or edits one guess-game category. Page_Load checks the admin login and reads cateID from
 * the query string. On first load, a nonzero id switches the page to edit mode and fills the name,
 * color and order fields from the stored record. btnAdd_Click copies the fields into the model,
 * then updates the record with that id or inserts a new one. On success it redirects to the
 * category management page; otherwise it writes an error message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;

public partial class manage_GuessGame_GuessGameCate : System.Web.UI.Page
{
    EvreTix.BLL.B_GuessGameCate b_GuessGameCate = new EvreTix.BLL.B_GuessGameCate();
    EvreTix.Model.M_GuessGameCate m_GuessGameCate = new EvreTix.Model.M_GuessGameCate();
    public string titleStr = "";
    /// <summary>
    /// Zero, as when cateID is absent from the query string, selects add mode. It is read on every
    /// request, so postbacks keep the same mode.
    /// </summary>
    int cateID;
    protected void Page_Load(object sender, EventArgs e)
    {
        new B_Admin().CheckIsLogin();
        cateID = Convert.ToInt32(Request.QueryString["cateID"]);
        if (!IsPostBack)
        {
            if (cateID != 0)
            {
                titleStr = "修改竞猜游戏分类";
                btnAdd.Text = "修改";
                m_GuessGameCate = b_GuessGameCate.GetSelect(Convert.ToInt32(Request.QueryString["cateID"]));
                txtGameCate.Text = m_GuessGameCate.GuessCateName;

                txtGameColor.Value = m_GuessGameCate.GuessCateColor;
                // Painting the background with the stored color shows the color itself, not just
                // its text.
                txtGameColor.Style["background-color"] = m_GuessGameCate.GuessCateColor;
                
                txtOrder.Text = m_GuessGameCate.OrderID.ToString();
            }
            else
            {
                titleStr = "添加竞猜游戏分类";
                btnAdd.Text = "添加";
            }
        }
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        m_GuessGameCate.GuessCateName = txtGameCate.Text;
        m_GuessGameCate.GuessCateColor = txtGameColor.Value;

        // Order text that is not numeric makes Convert.ToInt32 throw before any save.
        m_GuessGameCate.OrderID = Convert.ToInt32(txtOrder.Text);

        if (cateID != 0)
        {
            m_GuessGameCate.ID = cateID;
            if (b_GuessGameCate.GetUpdate(m_GuessGameCate))
            {
                Response.Redirect("../GuessGame/GuessGameCateManage.aspx");
            }
            else
            {
                function.WriteErrMsg("修改失败！");
            }
        }
        else
        {
            if (b_GuessGameCate.GetInsert(m_GuessGameCate) > 0)
            {
                Response.Redirect("../GuessGame/GuessGameCateManage.aspx");
            }
            else
            {
                function.WriteErrMsg("添加失败！");
            }
        }
    }
}
