/*
 * Maps the ZL_Model row with the given ModelID to M_ModelInfo through one parameterized SqlHelper
 * query.
 */
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>内容模型</summary>
    public class B_Model
    {
        /// <summary>模型；不存在时为空实例</summary>
        public M_ModelInfo GetModelById(int modelId)
        {
            return SqlHelper.ExecuteModel<M_ModelInfo>("SELECT * FROM ZL_Model WHERE ModelID=@ModelID", SqlHelper.Param("@ModelID", modelId));
        }
    }
}
