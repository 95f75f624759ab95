using System.Web.UI.WebControls;

public partial class manage_Guild_GameClassManage
{
    protected Repeater Repeater1;
    protected CheckBox CheckBoxGameClass;
    protected TextBox txtSearchGameClass;
    protected Label Count;
    protected Label CurrentPage;
    protected Label PageCount;
    protected Label PageSize;
    protected Label FirstPage;
    protected Label RePage;
    protected Label NextPage;
    protected Label EndPage;
}
