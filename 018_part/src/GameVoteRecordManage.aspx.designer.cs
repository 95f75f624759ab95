using System.Web.UI.WebControls;

public partial class manage_Guild_GameVoteRecordManage
{
    protected Repeater Repeater1;
}
