public partial class manage_WAP_WapArticleManage {
    protected global::System.Web.UI.WebControls.HiddenField HiddenNode;
    protected global::System.Web.UI.WebControls.GridView gvCard;
    protected global::System.Web.UI.WebControls.Label Allnum;
    protected global::System.Web.UI.WebControls.Label Toppage;
    protected global::System.Web.UI.WebControls.Label Nextpage;
    protected global::System.Web.UI.WebControls.Label Downpage;
    protected global::System.Web.UI.WebControls.Label Endpage;
    protected global::System.Web.UI.WebControls.Label Nowpage;
    protected global::System.Web.UI.WebControls.Label PageSize;
    protected global::System.Web.UI.WebControls.Label pagess;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
}
