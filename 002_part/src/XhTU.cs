/*
 * Two admin pages for a WAP section: one creates or edits a display record attached to a node, and
 * the other creates or edits a node in a node tree. Each page reads its query string only on the
 * first request and copies the IDs and mode it needs into hidden fields. On postback,
 * Button1_Click reads those hidden fields back to decide between update and insert. It then writes
 * a script that shows an alert and redirects to a list page. The two pages share no state; each
 * holds its own business-layer objects.
 */
using System;
using System.Drawing.Imaging;
using EvreTix.Common;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.Profile;
using System.Web.Configuration;
using System.Security.Permissions;
using EvreTix.Model;
using EvreTix.BLL;
using EvreTix.Components;
using System.Web.UI.HtmlControls;


/// <summary>
/// Page for adding or editing a record that belongs to the node given by the "nodeid" query value;
/// "menu=edit" together with "oid" switches it to edit mode.
/// </summary>
public class manage_WAP_WapOrder : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    
    protected global::System.Web.UI.WebControls.HiddenField HiddenNodeid;
    
    protected global::System.Web.UI.WebControls.HiddenField HiddenMenu;
    
    protected global::System.Web.UI.WebControls.HiddenField Hiddenoid;
    
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList3;
    
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList2;
    
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    
    protected global::System.Web.UI.HtmlControls.HtmlTableRow sw;
    
    protected global::System.Web.UI.HtmlControls.HtmlTableCell Td1;
    
    protected global::System.Web.UI.WebControls.TextBox TextBox3;
    
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    
    protected global::System.Web.UI.WebControls.Label Label1;
    
    protected global::System.Web.UI.WebControls.TextBox tx_info;
    
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
    
    protected global::System.Web.UI.WebControls.TextBox TextBox2;
    
    protected global::System.Web.UI.WebControls.Button Button1;
    
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Supplies the full node list that fills DropDownList1.
    /// </summary>
    private EvreTix.BLL.B_WapNode bw = new EvreTix.BLL.B_WapNode();
    
    /// <summary>
    /// Loads, updates and inserts the records edited on this page.
    /// </summary>
    private EvreTix.BLL.B_WapOrder wo = new EvreTix.BLL.B_WapOrder();

    protected new global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    /// <summary>
    /// Work is done only on the first request; later postbacks rely on view state and on the hidden
    /// fields set here.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
        if (!(this.IsPostBack)) {
            // A missing or empty nodeid becomes the sentinel "-1", which the check below reports
            // as an error.
            string nodeid = string.IsNullOrEmpty(Request.QueryString["nodeid"]) ? "-1" : Request.QueryString["nodeid"].ToString();
            HiddenNodeid.Value = nodeid;
            // The list is bound before the edit branch, so that setting SelectedValue below can
            // match an existing item; a value not in the list makes that assignment throw.
            this.DropDownListbind();
            if ((nodeid == "-1")) {
                function.WriteErrMsg("非法操作");
            }
            string menu = Request.QueryString["menu"];
            if ((menu == "edit")) {
                int oid = DataConverter.CLng(Request.QueryString["oid"]);
                EvreTix.Model.M_WapOrder mu = wo.GetSelect(oid);
                this.tx_info.Text = mu.UbbContent;
                this.RadioButtonList3.SelectedValue = mu.UbbType.ToString();
                // Only type 1 stores a real node in Nodeid; other types are saved with -1, so
                // there is nothing to select.
                if ((mu.UbbType == 1)) {
                    DropDownList1.SelectedValue = mu.Nodeid.ToString();
                }
                this.RadioButtonList2.SelectedValue = mu.Postion.ToString();
                this.TextBox3.Text = mu.OMore;
                this.RadioButtonList1.SelectedValue = mu.NBR.ToString();
                this.TextBox2.Text = mu.OrderID.ToString();
                // HiddenMenu and Hiddenoid are set only in edit mode. For a new record they stay
                // empty, which sends Button1_Click down the insert path.
                HiddenMenu.Value = menu;
                Hiddenoid.Value = oid.ToString();
            }
        }
    }

    /// <summary>
    /// The record is loaded by Hiddenoid and then overwritten field by field, so one object serves
    /// both the update and the insert call.
    /// </summary>
    protected void Button1_Click(object sender, System.EventArgs e) {
        EvreTix.Model.M_WapOrder mu = wo.GetSelect(DataConverter.CLng(Hiddenoid.Value));
        mu.UbbContent = tx_info.Text;
        mu.MainNode = DataConverter.CLng(HiddenNodeid.Value);
        // For example, type "1" stores the node chosen in the dropdown, while type "2" or "3"
        // stores -1.
        if ((this.RadioButtonList3.SelectedValue == "1")) {
            mu.Nodeid = DataConverter.CLng(this.DropDownList1.SelectedValue);
        }
        else {
            mu.Nodeid = -1;
        }
        mu.Postion = DataConverter.CLng(this.RadioButtonList2.SelectedValue);
        mu.OMore = this.TextBox3.Text;
        mu.NBR = DataConverter.CLng(this.RadioButtonList1.SelectedValue);
        mu.OrderID = DataConverter.CLng(this.TextBox2.Text);
        mu.UbbType = DataConverter.CLng(this.RadioButtonList3.SelectedValue);
        // The nodeid is URL-encoded for the query string, then JavaScript-string-encoded because
        // it sits inside a single-quoted script literal.
        string nodeidParam = HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(HiddenNodeid.Value));
        if ((HiddenMenu.Value == "edit")) {
            // GetUpdate reports success as a bool, whereas GetInsert below counts as a success
            // only when its result is greater than zero.
            if ((wo.GetUpdate(mu) == true)) {
                Response.Write("<script language=javascript>alert('更新成功!');location.href=\'manageOrder.aspx?nodeid=" +
                            nodeidParam + "\';</script>");

            }
            else {
                Response.Write("<script language=javascript>alert('更新失败!');location.href=\'manageOrder.aspx?nodeid=" +
                            nodeidParam + "\';</script>");
            }
        }
        else {
            if ((wo.GetInsert(mu) > 0)) {
                Response.Write("<script language=javascript>alert('添加成功!');location.href=\'manageOrder.aspx?nodeid=" +
                            nodeidParam + "\';</script>");
            }
            else {
                Response.Write("<script language=javascript>alert('添加失败!');location.href=\'manageOrder.aspx?nodeid=" +
                            nodeidParam + "\';</script>");
            }
        }
    }

    /// <summary>
    /// Items take "nodename" as their text and "N_ID" as their value. The fixed entry with value
    /// "0" is inserted after DataBind, because binding would otherwise replace it.
    /// </summary>
    public void DropDownListbind() {
        DropDownList1.DataSource = (this.bw.Select_All());
        DropDownList1.DataTextField = "nodename";
        DropDownList1.DataValueField = "N_ID";
        DropDownList1.DataBind();
        DropDownList1.Items.Insert(0, new System.Web.UI.WebControls.ListItem("首页", "0"));
    }
    /// <summary>
    /// Type 1 shows the row holding the node dropdown and relabels the field; types 2 and 3 hide
    /// that row; any other value leaves the label and row unchanged.
    /// </summary>
    protected void RadioButtonList3_SelectedIndexChanged(object sender, System.EventArgs e) {
        int ctr = DataConverter.CLng(RadioButtonList3.SelectedValue);
        switch (ctr) {
            case 1:
                Label1.Text = "前缀";
                sw.Visible = true;
                break;
            case 2:
                Label1.Text = "UBB标签";
                sw.Visible = false;
                break;
            case 3:
                Label1.Text = "WML标签";
                sw.Visible = false;
                break;
        }
    }
    protected void RadioButtonList2_SelectedIndexChanged(object sender, System.EventArgs e) {
    }
}
/// <summary>
/// Page for adding a child node under "PNodeid" or, with "menu=edit", editing the node given by
/// "nodeid".
/// </summary>
public class manage_WAP_AddWapNode : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    
    protected global::System.Web.UI.WebControls.HiddenField HiddenNodeid;
    
    protected global::System.Web.UI.WebControls.HiddenField HiddenMenu;
    
    protected global::System.Web.UI.WebControls.HiddenField HiddenPNodeid;
    
    protected global::System.Web.UI.WebControls.TextBox tx_nodename;
    
    protected global::System.Web.UI.WebControls.TextBox tx_info;
    
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
    
    protected global::System.Web.UI.WebControls.TextBox tx_Points;
    
    protected global::System.Web.UI.WebControls.Button Button1;
    
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    private EvreTix.BLL.B_WapNode wll = new EvreTix.BLL.B_WapNode();

    protected new global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    protected void Page_Load(object sender, System.EventArgs e) {
        if (!(this.IsPostBack)) {
            // A missing PNodeid becomes "-1", which is an error only when the page is not in edit
            // mode.
            string PNodeid = string.IsNullOrEmpty(Request.QueryString["PNodeid"]) ? "-1" : Request.QueryString["PNodeid"].ToString();
            string menu = Request.QueryString["menu"];
            int nodeid = DataConverter.CLng(Request.QueryString["nodeid"]);
            if ((PNodeid == "-1") && menu != "edit") {
                function.WriteErrMsg("非法操作");
            }
            // The parent ID is stored in both modes, but only the insert path reads it.
            HiddenPNodeid.Value = PNodeid;
            if ((menu == "edit")) {
                M_WapNode mu = wll.GetSelect(nodeid);
                this.tx_info.Text = mu.NodeInfo;
                this.tx_nodename.Text = mu.NodeName;
                this.RadioButtonList1.SelectedValue = mu.limit.ToString();
                this.tx_Points.Text = mu.Points.ToString();
                HiddenMenu.Value = menu;
                HiddenNodeid.Value = nodeid.ToString();
            }
        }
    }

    /// <summary>
    /// In edit mode the method returns right after the update, so the parent, time and depth
    /// assignments below run only for new nodes.
    /// </summary>
    protected void Button1_Click(object sender, System.EventArgs e) {
        M_WapNode mu = wll.GetSelect(DataConverter.CLng(HiddenNodeid.Value));
        mu.NodeInfo = tx_info.Text;
        mu.NodeName = tx_nodename.Text;
        mu.limit = DataConverter.CLng(RadioButtonList1.SelectedValue);
        mu.Points = DataConverter.CLng(tx_Points.Text);
        // The key comes from the hidden field, which is set only in edit mode.
        mu.N_ID = DataConverter.CLng(HiddenNodeid.Value);
        if ((HiddenMenu.Value == "edit")) {
            if ((wll.GetUpdate(mu))) {
                Response.Write("<script language=javascript>alert('更新成功!');location.href=\'WapNodeManage.aspx\';</script>");
                return;
            }
            else {
                Response.Write("<script language=javascript>alert('更新失败!');location.href=\'WapNodeManage.aspx\';</script>");
                return;
            }
        }
        mu.PNodeid = DataConverter.CLng(HiddenPNodeid.Value);
        mu.addtime = System.DateTime.Now;
        // A parent of "0" means a top-level node at depth 1; otherwise the depth is the parent's
        // depth plus one. For example, a parent at depth 2 gives a new node at depth 3.
        if ((HiddenPNodeid.Value == "0")) {
            mu.Depth = 1;
        }
        else {
            // The parent is updated through SetChild with 1 before the new node is inserted, and
            // before its depth is read.
            wll.SetChild(DataConverter.CLng(HiddenPNodeid.Value), 1);
            EvreTix.Model.M_WapNode mt = wll.GetSelect(DataConverter.CLng(HiddenPNodeid.Value));
            mu.Depth = mt.Depth + 1;            
        }
        // An insert counts as a success only when GetInsert returns a value greater than zero.
        if ((wll.GetInsert(mu) > 0)) {
            Response.Write("<script language=javascript>alert('添加成功!');location.href=\'WapNodeManage.aspx\';</script>");
        }
        else {
            Response.Write("<script language=javascript>alert('添加失败!');location.href=\'WapNodeManage.aspx\';</script>");
        }
    }   
}
