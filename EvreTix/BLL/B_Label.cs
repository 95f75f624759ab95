/*
 * Reads one ZL_Label row by exact LabelName. Only the LabelName and Content columns are fetched,
 * so other M_Label members are not filled by this query.
 */
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>标签（ZL_Label）</summary>
    public class B_Label
    {
        /// <summary>名为 name 的标签；没有时为空实例（Content 为空串）</summary>
        public M_Label GetLabel(string name)
        {
            return SqlHelper.ExecuteModel<M_Label>("SELECT LabelName, Content FROM ZL_Label WHERE LabelName=@LabelName", SqlHelper.Param("@LabelName", name));
        }
    }
}
