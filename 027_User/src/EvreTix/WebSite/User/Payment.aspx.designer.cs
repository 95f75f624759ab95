namespace EvreTix.WebSite.User
{
    public partial class Payment
    {
        protected global::System.Web.UI.WebControls.DropDownList Area;
        protected global::System.Web.UI.WebControls.DropDownList payPlat;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
        protected global::System.Web.UI.WebControls.TextBox GameNum;
        protected global::System.Web.UI.WebControls.TextBox startDate;
        protected global::System.Web.UI.WebControls.TextBox endDate;
        protected global::System.Web.UI.WebControls.Button search;
        protected global::System.Web.UI.WebControls.Repeater gvCard;
        protected global::System.Web.UI.WebControls.Label Allnum;
        protected global::System.Web.UI.WebControls.Label Toppage;
        protected global::System.Web.UI.WebControls.Label Nextpage;
        protected global::System.Web.UI.WebControls.Label Downpage;
        protected global::System.Web.UI.WebControls.Label Endpage;
        protected global::System.Web.UI.WebControls.Label Nowpage;
        protected global::System.Web.UI.WebControls.Label PageSize;
        protected global::System.Web.UI.WebControls.Label pagess;
    }
}
