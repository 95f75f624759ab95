/*
 * Pairs a label name with its content, both starting empty rather than null.
 */
namespace EvreTix.Model
{
    /// <summary>标签（ZL_Label）：模板中按名称引用的一段内容</summary>
    public class M_Label
    {
        public M_Label()
        {
            LabelName = Content = "";
        }

        public string LabelName { get; set; }
        public string Content { get; set; }
    }
}
