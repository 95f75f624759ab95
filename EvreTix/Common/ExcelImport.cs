namespace EvreTix.Common
{
    /// <summary>Excel导入（页面只建实例）</summary>
    public class ExcelImport
    {
    }
}
