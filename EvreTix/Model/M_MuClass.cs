/*
 * Holds an album template category with name, count, size text, parent class and layout number;
 * IsNull starts true and all three strings start empty.
 */
namespace EvreTix.Model
{
    /// <summary>像册模板分类（ZL_MuClass）</summary>
    public class M_MuClass
    {
        public M_MuClass()
        {
            IsNull = true;
            cl_Name = "";
            cl_GuiGe = "";
            cl_Class = "";
        }

        public bool IsNull { get; set; }
        public int cl_ID { get; set; }
        public string cl_Name { get; set; }
        public int cl_Num { get; set; }
        /// <summary>规格 "宽|高"</summary>
        public string cl_GuiGe { get; set; }
        public int cl_PClass { get; set; }
        public int cl_Paiban { get; set; }
        public string cl_Class { get; set; }
    }
}
