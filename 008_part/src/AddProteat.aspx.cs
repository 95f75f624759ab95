/*
 * Adds or edits one product. With menu=edit on first load, the product named by id is loaded into
 * the form, and its id is kept in a hidden field added at run time. EBtnSubmit_Click reads that
 * field back by name: id 0 inserts a new product and reloads this page, and any other id updates
 * that product and moves to ProteatManage.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_Flex_AddProteat : System.Web.UI.Page
{
    protected B_MuProduct pll = new B_MuProduct();
    protected void Page_Load(object sender, EventArgs e)
    {
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (!IsPostBack && Request.QueryString["menu"] != null && Request.QueryString["menu"].ToString() == "edit")
        {
            LblTitle.Text = "修改产品";
            // The hidden field carries the edited id into the postback. When it is absent, the
            // submit inserts instead of updating.
            HiddenField idd = new HiddenField();
            idd.ID = "hiddenid";
            int id = DataConverter.CLng(Request.QueryString["id"]);
            idd.Value = id.ToString();
            form1.Controls.Add(idd);
            M_MuProduct model = pll.GetSelect(id);
            productname.Text = model.p_Name;
            p_num.Text = model.p_num.ToString();
            p_Type.SelectedValue = model.p_Type.ToString();
            p_IspageTemplate.SelectedValue = model.p_IspageTemplate.ToString();
            p_info.Text = model.p_info.ToString();
            p_DoublePage.SelectedValue = model.p_DoublePage.ToString();
        }
    }
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        // Nothing is saved unless every validator on the page passes.
        if (this.Page.IsValid)
        {
            int id = 0;
            if (Request.Form["hiddenid"] != null)
            {
                id = DataConverter.CLng(Request.Form["hiddenid"]);
            }
            M_MuProduct model = new M_MuProduct();
            model.p_Name = productname.Text;
            model.p_num = DataConverter.CLng(p_num.Text);
            model.p_Type = DataConverter.CLng(p_Type.SelectedValue);
            model.p_IspageTemplate = DataConverter.CLng(p_IspageTemplate.SelectedValue);
            model.p_info = p_info.Text;
            model.p_DoublePage = DataConverter.CLng(p_DoublePage.SelectedValue);
            // With no posted hiddenid, id stays 0 and the record is inserted.
            if (id == 0)
            {
                int insertid = pll.GetInsert(model);
                // The script shows an alert and then navigates in the browser, rather than
                // redirecting on the server.
                Response.Write("<script>alert('添加成功!');location.href='AddProteat.aspx';</script>");
            }
            else
            {
                model.p_ID = id;
                pll.GetUpdate(model);
                Response.Write("<script>alert('修改成功!');location.href='ProteatManage.aspx';</script>");
            }
        }
    }
}
