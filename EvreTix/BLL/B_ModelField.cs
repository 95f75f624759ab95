namespace EvreTix.BLL
{
    /// <summary>内容模型的字段（页面只建实例）</summary>
    public class B_ModelField
    {
    }
}
