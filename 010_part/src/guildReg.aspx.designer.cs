using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class guild_guildReg
{
    protected TextBox txtGuildName;
    protected DropDownList txtguildgame;
    protected TextBox txtGuildQQ;
    protected Button Button1;
    protected HtmlForm form1;
}
