/*
 * Builds and saves one page record through pll for a template. On first load it fills the product,
 * class and template lists, then either proposes the next page number or, given editid, loads an
 * existing page into the form. EBtnSubmit_Click turns the form back into a page record: it updates
 * when a pageid value was posted and inserts otherwise, then redirects to AddModelxml.aspx with
 * that page's id. U_Tid_SelectedIndexChanged keeps the product and class lists in line with the
 * chosen template.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_Flex_AddItempage : System.Web.UI.Page
{
    protected B_MuPage pll = new B_MuPage();
    protected B_MuTemp tll = new B_MuTemp();
    protected B_MuProduct pro = new B_MuProduct();
    protected B_MuClass cll = new B_MuClass();
    protected void Page_Load(object sender, EventArgs e)
    {
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            int tid=DataConverter.CLng(Request.QueryString["ID"]);
            int pageid = DataConverter.CLng(Request.QueryString["editid"]);
            // The template named by the ID query value supplies the default product and class
            // selections set below.
            M_MuTemp model=tll.GetSelect(tid);
            DataTable pdt = pro.Select_All();
            pdt.DefaultView.Sort = "p_num desc";
            U_PClass.DataSource = pdt;
            U_PClass.DataValueField = "p_ID";
            U_PClass.DataTextField = "p_Name";
            U_PClass.DataBind();
            U_PClass.SelectedValue = model.Mu_PClass.ToString();
            DataTable cldt = cll.Select_All();
            cldt.DefaultView.Sort = "cl_Num desc";
            U_Class.DataSource = cldt;
            U_Class.DataValueField = "cl_ID";
            U_Class.DataTextField = "cl_Name";
            U_Class.DataBind();
            U_Class.SelectedValue = model.Mu_Class.ToString();
            if (tid > 0)
            {
                U_Tid.SelectedValue = tid.ToString();
            }
            // Only templates whose product has p_DoublePage above 1 and p_Type equal to 1 are
            // offered in U_Tid.
            DataTable dt = tll.Select_Where("Mu_PClass in (select p_ID from ZL_MuProduct where p_DoublePage>1 and p_Type=1)", "*", "");
            dt.DefaultView.Sort = "Mu_Num asc";
            U_Tid.DataSource = dt;
            U_Tid.DataValueField = "Mu_ID";
            U_Tid.DataTextField = "Mu_Title";
            U_Tid.DataBind();

            // Placeholder items with an empty value are inserted at index 0 only after binding,
            // because DataBind replaces the whole item list.
            U_Tid.Items.Insert(0, new ListItem("选择礼品", ""));
            U_Class.Items.Insert(0, new ListItem("选择分类", ""));
            U_PClass.Items.Insert(0, new ListItem("选择产品", ""));
            DataTable DT;
            // A pageid of 0 means a new page; any other value loads that stored page for editing.
            if (pageid == 0)
            {
                if (pll.Select_All().Rows.Count > 0)
                {
                // A new page gets the highest stored U_Pagenum plus one, so a highest value of 7
                // gives 8. An empty table starts at 0.
                DT=pll.Select_Where("1=1","top 1 U_Pagenum","U_Pagenum desc");
                U_Pagenum.Text = (DataConverter.CLng(DT.Rows[0][0]) + 1).ToString();
                }
                else
                {
                    U_Pagenum.Text = "0";
                }
            }
            else
            {
                M_MuPage model1 = pll.GetSelect(pageid);
                int pclass = model1.U_Class;
                int ptid = model1.U_PageID;
                int pagenum = model1.U_Pagenum;
                string pageurl = model1.U_PageUrl;
                int pPClass = model1.U_PClass;
                int ptedit1 = model1.U_Tid;
                string xml = model1.U_Xml;
                // EBtnSubmit_Click stores the two URL boxes joined by '|', so parts 0 and 1 map
                // back to U_PageUrl and U_PageUrl2.
                string[] pageurlarry = pageurl.Split('|');
                U_Class.SelectedValue = pclass.ToString();
                U_Pagenum.Text = pagenum.ToString();
                U_PageUrl.Text = pageurlarry[0];
                U_PageUrl2.Text = pageurlarry[1];
                U_PClass.SelectedValue = pPClass.ToString();
                U_Tid.SelectedValue = ptedit1.ToString();
                // The edited page id travels in a hidden field added at run time. EBtnSubmit_Click
                // reads it from Request.Form by the name pageid, and its presence decides update
                // versus insert.
                HiddenField idd = new HiddenField();
                idd.ID = "pageid";
                idd.Value = pageid.ToString();
                form1.Controls.Add(idd);
            }
        }
    }
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        M_MuPage model=new M_MuPage();
        model.U_PClass = DataConverter.CLng(U_PClass.Text);
        model.U_Class = DataConverter.CLng(U_Class.Text);
        model.U_Pagenum = DataConverter.CLng(U_Pagenum.Text);
        // The parts are joined with '|' so that Page_Load and Span can split them apart again.
        model.U_PageUrl = U_PageUrl.Text + "|" + U_PageUrl2.Text;
        model.U_Tid = DataConverter.CLng(U_Tid.SelectedValue);
        string pageid="";
        if (Request.Form["pageid"] != null)
        {
            pageid = Request.Form["pageid"];
        }
        if (pageid != "")
        {
           // The form has no field for U_Xml, so the stored value is copied into the new model to
           // keep the update from replacing it.
           string xml=pll.GetSelect(DataConverter.CLng(pageid)).U_Xml;
            model.U_Xml = xml;
            model.U_PageID = DataConverter.CLng(pageid);
            pll.GetUpdate(model);
            Response.Redirect("AddModelxml.aspx?id="+pageid.ToString());
        }
        else
        {
          // The id returned by the insert is the id passed on to AddModelxml.aspx.
          int id=  pll.GetInsert(model);
           Response.Redirect("AddModelxml.aspx?id="+id.ToString());
        }
    }
    protected void U_Tid_SelectedIndexChanged(object sender, EventArgs e)
    {
        int tid = DataConverter.CLng(U_Tid.SelectedValue);
        // Picking a template sets the class and product lists to that template's values. A value
        // of 0 or less leaves both lists as they are.
        if (tid > 0)
        {
            M_MuTemp model = tll.GetSelect(tid);
            int pClass = model.Mu_PClass;
            U_Class.SelectedValue = model.Mu_Class.ToString();
            U_PClass.SelectedValue = pClass.ToString();
        }
    }
    protected void U_PClass_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
}
