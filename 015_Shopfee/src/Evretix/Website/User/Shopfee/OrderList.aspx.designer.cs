namespace Evretix.Website.User.Shopfee
{
    public partial class OrderList
    {
        protected global::System.Web.UI.WebControls.Repeater Orderlisttable;
        protected global::System.Web.UI.WebControls.DropDownList souchtable;
        protected global::System.Web.UI.WebControls.TextBox quicksouch;
        protected global::System.Web.UI.WebControls.TextBox souchkey;
        protected global::System.Web.UI.WebControls.Label Allnum;
        protected global::System.Web.UI.WebControls.Label thisall;
        protected global::System.Web.UI.WebControls.Label allall;
        protected global::System.Web.UI.WebControls.Label Toppage;
        protected global::System.Web.UI.WebControls.Label Nextpage;
        protected global::System.Web.UI.WebControls.Label Downpage;
        protected global::System.Web.UI.WebControls.Label Endpage;
        protected global::System.Web.UI.WebControls.Label PageSize;
        protected global::System.Web.UI.WebControls.Label Nowpage;
        protected global::System.Web.UI.WebControls.Label pagess;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    }
}
