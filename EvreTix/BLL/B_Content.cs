/*
 * Handles rejected submissions and archived content. GetBack_file lists the queued rejections for
 * one table from ZL_BackFile, and DelBack_file clears that table's queue. UpBack_file marks the
 * chosen ZL_CommonModel rows with Status -1 and a reason. The two public list methods share
 * GetCopyContent, which reads ZL_CopyCommonModel by node or by node type.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>内容：退稿与归档数据</summary>
    public class B_Content
    {
        /// <summary>内容的公共数据；不存在时为空实例</summary>
        public M_CommonData GetCommonData(int generalId)
        {
            return SqlHelper.ExecuteModel<M_CommonData>("SELECT * FROM ZL_CommonModel WHERE GeneralID=@GeneralID", SqlHelper.Param("@GeneralID", generalId));
        }

        /// <summary>某表待退的稿件（title、cast_file 为内容ID）</summary>
        public DataTable GetBack_file(string tbName)
        {
            return SqlHelper.ExecuteTable("SELECT Title, Cast_file FROM ZL_BackFile WHERE TbName=@TbName ORDER BY ID", SqlHelper.Param("@TbName", tbName));
        }

        /// <summary>把逗号分隔的内容ID设为退稿并记下原因</summary>
        public void UpBack_file(string generalIds, string reason)
        {
            // FIND_IN_SET matches GeneralID against the whole comma list, which is passed as a
            // single parameter. For example, "5,9" updates rows 5 and 9, but a space after a comma
            // stops the item after it from matching.
            SqlHelper.ExecuteSql("UPDATE ZL_CommonModel SET Status=-1, BackReason=@Reason WHERE FIND_IN_SET(GeneralID, @IDs)",
                SqlHelper.Param("@Reason", reason), SqlHelper.Param("@IDs", generalIds));
        }

        public void DelBack_file(string tbName)
        {
            SqlHelper.ExecuteSql("DELETE FROM ZL_BackFile WHERE TbName=@TbName", SqlHelper.Param("@TbName", tbName));
        }

        /// <summary>节点的归档内容；status 为空时不限状态，zt 为专题ID（空时不限），num 为0时不限条数</summary>
        public DataTable GetCopyContentList(int nodeId, string status, string zt, int num)
        {
            return GetCopyContent("c.NodeID=@ID", nodeId, status, zt, num);
        }

        /// <summary>某类节点（NodeType）下的归档内容，其余参数同 GetCopyContentList</summary>
        public DataTable GetCopyContentByNodeType(int nodeType, string status, string zt, int num)
        {
            // The same @ID placeholder is used here, matched against NodeType through a subquery
            // on ZL_Node.
            return GetCopyContent("c.NodeID IN (SELECT NodeID FROM ZL_Node WHERE NodeType=@ID)", nodeType, status, zt, num);
        }

        private static DataTable GetCopyContent(string where, int id, string status, string zt, int num)
        {
            // Optional filters are appended only when given, and a num above zero appends LIMIT.
            // For example, status "1", an empty zt and num 10 yield ...WHERE c.NodeID=@ID AND
            // c.Status=@Status ORDER BY c.GeneralID DESC LIMIT 10.
            string sql = "SELECT c.* FROM ZL_CopyCommonModel c WHERE " + where
                + (string.IsNullOrEmpty(status) ? "" : " AND c.Status=@Status")
                + (string.IsNullOrEmpty(zt) ? "" : " AND FIND_IN_SET(@zt, c.SpecialID)")
                + " ORDER BY c.GeneralID DESC" + (num > 0 ? " LIMIT " + num : "");
            // All three parameters are passed every time; any parameter whose placeholder was not
            // added to the text is simply not referenced.
            return SqlHelper.ExecuteTable(sql, SqlHelper.Param("@ID", id), SqlHelper.Param("@Status", status), SqlHelper.Param("@zt", zt));
        }
    }
}
