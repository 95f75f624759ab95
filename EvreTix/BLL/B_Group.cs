/*
 * Maps the ZL_Group row with the given GroupID to M_Group through one parameterized SqlHelper
 * query.
 */
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>会员组（ZL_Group）</summary>
    public class B_Group
    {
        /// <summary>找不到的组（如 GroupID 为0的会员）为空实例，CompanyGroup 为0</summary>
        public M_Group GetByID(int groupID)
        {
            return SqlHelper.ExecuteModel<M_Group>("SELECT * FROM ZL_Group WHERE GroupID=@GroupID", SqlHelper.Param("@GroupID", groupID));
        }
    }
}
