using System.Web.UI.WebControls;

public partial class manage_Guild_EditDisprove
{
    protected TextBox txtariteTitle;
    protected TextBox txtText;
    protected DropDownList DrType;
}
