/*
 * Carries fields common to every content item regardless of its model; IsNull starts true, so a
 * freshly built object reads as holding no record until a caller sets it false.
 */
namespace EvreTix.Model
{
    /// <summary>内容的公共数据（ZL_CommonModel）</summary>
    public class M_CommonData
    {
        public M_CommonData()
        {
            IsNull = true;
            // All six text fields start empty, not null.
            TableName = Title = Inputer = InfoID = SpecialID = Template = "";
        }

        public bool IsNull { get; set; }
        public int NodeID { get; set; }
        public int ModelID { get; set; }
        public string TableName { get; set; }
        public string Title { get; set; }
        public int Status { get; set; }
        public string Inputer { get; set; }
        public int EliteLevel { get; set; }
        public string InfoID { get; set; }
        public string SpecialID { get; set; }
        public string Template { get; set; }
    }
}
