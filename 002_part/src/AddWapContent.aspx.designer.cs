public partial class manage_WAP_AddWapContent {
    protected global::System.Web.UI.WebControls.HiddenField HiddenNodeid;
    protected global::System.Web.UI.WebControls.HiddenField HiddenMenu;
    protected global::System.Web.UI.WebControls.HiddenField Hiddenoid;
    protected global::System.Web.UI.WebControls.TextBox TextBox5;
    protected global::System.Web.UI.WebControls.TextBox TextBox4;
    protected global::System.Web.UI.WebControls.TextBox TextBox3;
    protected global::System.Web.UI.WebControls.TextBox TextBox2;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
    protected global::System.Web.UI.WebControls.TextBox tx_Points;
    protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList2;
    protected global::System.Web.UI.WebControls.TextBox tx_info;
}
