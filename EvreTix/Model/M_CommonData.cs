namespace EvreTix.Model
{
    /// <summary>内容的公共数据（ZL_CommonModel）</summary>
    public class M_CommonData
    {
        public M_CommonData()
        {
            IsNull = true;
            Title = "";
        }

        public bool IsNull { get; set; }
        public int NodeID { get; set; }
        public string Title { get; set; }
    }
}
