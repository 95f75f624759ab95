namespace EvreTix.BLL
{
    /// <summary>按模板生成页面</summary>
    public class B_CreateHtml
    {
    }
}
