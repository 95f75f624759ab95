/*
 * Lets a logged-in admin add or edit a class record tied to a product. On first load it binds the
 * product list; with menu=edit it loads the record, fills the form and puts the id in a hidden
 * field it adds to the form. On submit the form becomes a model, which is inserted when no id came
 * back and updated otherwise.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.BLL;
using EvreTix.Common;

public partial class manage_Flex_Addclass : System.Web.UI.Page
{
    protected B_MuProduct pll = new B_MuProduct();
    protected B_MuClass muclass = new B_MuClass();

     
    protected void Page_Load(object sender, EventArgs e)
    {
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            DataTable dt = pll.Select_All();
            cl_PClass.DataSource = dt;
            cl_PClass.DataValueField = "p_ID";
            cl_PClass.DataTextField = "p_Name";
            cl_PClass.DataBind();
            // Placeholder with an empty value sits first, so no product is preselected on a new
            // record.
            cl_PClass.Items.Insert(0, new ListItem("选择产品",""));
            if (Request.QueryString["menu"] != null && Request.QueryString["menu"].ToString() == "edit")
            {
                LblTitle.Text = "修改像册模板分类";
                HiddenField hid = new HiddenField();
                hid.ID = "hiddenid";
                int id = DataConverter.CLng(Request.QueryString["id"]);
                hid.Value = id.ToString();
                // The field is added only on this first request, so on postback it comes back as a
                // plain form value, which is why the submit handler reads Request.Form.
                form1.Controls.Add(hid);
                EvreTix.Model.M_MuClass model= muclass.GetSelect(id);
                classname.Text = model.cl_Name;
                classnum.Text = model.cl_Num.ToString();
                cl_PClass.SelectedValue = model.cl_PClass.ToString();
                string guige = model.cl_GuiGe.ToString();
                // The spec is stored as two parts joined by "|": "10|20" puts 10 in G1 and 20 in
                // G2; a value without "|" leaves both boxes as they are.
                if (guige != "" && guige.IndexOf("|")>-1)
                {
                    string[] guigearr = guige.Split(new string[] { "|" }, StringSplitOptions.None);
                    G1.Text = guigearr[0];
                    G2.Text = guigearr[1];
                }

                paiban.SelectedValue = model.cl_Paiban.ToString();
                cl_Class.Value = model.cl_Class;
            }
        }
    }
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        int id=0;
        // A new record has no hidden field, so id stays 0 and the model is inserted.
        if (Request.Form["hiddenid"] != null)
        {
            id= DataConverter.CLng(Request.Form["hiddenid"]);
        }
        EvreTix.Model.M_MuClass model = new EvreTix.Model.M_MuClass();
        model.cl_Name = classname.Text;
        model.cl_Num = DataConverter.CLng(classnum.Text);
        // Joined the same way Page_Load splits it; two blank boxes store "|".
        model.cl_GuiGe = G1.Text.Trim() + "|" + G2.Text.Trim();
        model.cl_PClass = DataConverter.CLng(cl_PClass.SelectedValue);
        model.cl_Paiban= DataConverter.CLng(paiban.SelectedValue);
        model.cl_Class = cl_Class.Value;
        model.cl_PClass = DataConverter.CLng(cl_PClass.SelectedValue);
        // An insert reloads this page for another entry, while an update returns to
        // ClassManage.aspx.
        if (id == 0)
        {
            muclass.GetInsert(model);
            Response.Write("<script>alert('添加成功!');location.href='Addclass.aspx';</script>");
            return;
        }
        model.cl_ID = id;
        muclass.GetUpdate(model);
        Response.Write("<script>alert('修改成功!');location.href='ClassManage.aspx';</script>");
    }
}
