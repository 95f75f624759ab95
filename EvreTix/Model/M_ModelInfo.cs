/*
 * Holds a content model's icon file name and data table name; IsNull starts true and both strings
 * start empty.
 */
namespace EvreTix.Model
{
    /// <summary>内容模型</summary>
    public class M_ModelInfo
    {
        public M_ModelInfo()
        {
            IsNull = true;
            ItemIcon = "";
            TableName = "";
        }

        public bool IsNull { get; set; }
        /// <summary>项目图标（/images/ModelIcon/ 下的文件名）</summary>
        public string ItemIcon { get; set; }
        /// <summary>模型的数据表名</summary>
        public string TableName { get; set; }
    }
}
