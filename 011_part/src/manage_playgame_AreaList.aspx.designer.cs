public partial class manage_playgame_AreaList
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.Repeater gvCard;
    protected System.Web.UI.WebControls.Label Allnum;
    protected System.Web.UI.WebControls.Label Toppage;
    protected System.Web.UI.WebControls.Label Nextpage;
    protected System.Web.UI.WebControls.Label Downpage;
    protected System.Web.UI.WebControls.Label Endpage;
    protected System.Web.UI.WebControls.Label Nowpage;
    protected System.Web.UI.WebControls.Label PageSize;
    protected System.Web.UI.WebControls.Label pagess;
    protected System.Web.UI.WebControls.DropDownList DropDownList1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
