using System.Web.UI.WebControls;

public partial class manage_Guild_VoteManage
{
    protected Repeater Repeater1;
    protected CheckBox CheckBoxVote;
    protected Label Count;
    protected Label CurrentPage;
    protected Label PageCount;
    protected Label PageSize;
    protected Label FirstPage;
    protected Label RePage;
    protected Label NextPage;
    protected Label EndPage;
}
