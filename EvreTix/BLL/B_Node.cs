/*
 * Reads and writes site nodes in ZL_Node and walks their parent links. GetDepth, GetDir and
 * GetContrarily call GetNode. GetDir and GetContrarily repeat it up the tree and stop at a lookup
 * whose IsNull is set, which ends the walk above the top node. GetSiteList recurses downward
 * instead, filling a caller's table. AddNode and UpdateNode take their column list from Fields and
 * their values from Params, which must keep the same order.
 */
using System;
using System.Data;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.SQLDAL;
using MySql.Data.MySqlClient;

namespace EvreTix.BLL
{
    /// <summary>节点（栏目与子站）</summary>
    public class B_Node
    {
        /// <summary>
        /// Column names shared by the INSERT and UPDATE text; Params pairs each entry with the
        /// model value at the same index, so both lists must change together.
        /// </summary>
        private static readonly string[] Fields = { "NodeName", "NodeDir", "ParentID", "Depth", "NodeType", "NodeBySite", "Tips", "NodeUrl", "NodeListUrl", "NodePic", "Description", "Meta_Keywords",
            "Meta_Description", "ListTemplateFile", "IndexTemplate", "LastinfoTemplate", "HotinfoTemplate", "ProposeTemplate", "ContentModel", "Custom", "OpenTypeTrue", "ItemOpenTypeTrue", "AuditNodeList", "SiteConfige" };

        /// <summary>节点；不存在时为空实例</summary>
        public M_Node GetNode(int nodeId)
        {
            return SqlHelper.ExecuteModel<M_Node>("SELECT * FROM ZL_Node WHERE NodeID=@NodeID", SqlHelper.Param("@NodeID", nodeId));
        }

        /// <summary>把 parentId 下各级子站（NodeID、NodeName）加到 dt</summary>
        public void GetSiteList(int parentId, DataTable dt)
        {
            // Only children with NodeBySite 5 are listed, ordered by NodeID.
            DataTable sites = SqlHelper.ExecuteTable("SELECT NodeID, NodeName, Depth FROM ZL_Node WHERE ParentID=@ParentID AND NodeBySite=5 ORDER BY NodeID", SqlHelper.Param("@ParentID", parentId));
            foreach (DataRow site in sites.Rows)
            {
                DataRow dr = dt.NewRow();
                dr["NodeID"] = site["NodeID"];
                // One full-width space per Depth level: a node with Depth 2 shows as two spaces,
                // then ┗ and its name. dt must already have NodeID and NodeName columns.
                dr["NodeName"] = new string('　', DataConverter.CLng(site["Depth"])) + "┗" + site["NodeName"];
                dt.Rows.Add(dr);
                // Recursing right after adding each row puts a site's sub-sites directly beneath
                // it, so the table reads as an indented tree.
                GetSiteList(DataConverter.CLng(site["NodeID"]), dt);
            }
        }

        /// <summary>新节点建在 parentId 下时的深度</summary>
        public int GetDepth(int parentId)
        {
            // Example: a parent with Depth 1 gives 2.
            return GetNode(parentId).Depth + 1;
        }

        /// <summary>节点从根起的文件夹路径，如 "/a/b"；dir 接在其后</summary>
        public string GetDir(int nodeId, string dir)
        {
            M_Node node = GetNode(nodeId);
            // Each step prefixes the current node's folder and moves to its parent; when the
            // lookup finds no node, the gathered path is returned. Example: node b under node a,
            // whose parent has no row, gives "/a/b" followed by dir.
            return node.IsNull ? dir : GetDir(node.ParentID, "/" + node.NodeDir + dir);
        }

        /// <summary>同一上级下是否已有此名称</summary>
        public bool CheckSiteName(string nodeName, string parentId)
        {
            // parentId arrives as text and is converted with CLng before comparing; the name is
            // checked only among that parent's children.
            return DataConverter.CLng(SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM ZL_Node WHERE NodeName=@NodeName AND ParentID=@ParentID",
                SqlHelper.Param("@NodeName", nodeName), SqlHelper.Param("@ParentID", DataConverter.CLng(parentId)))) > 0;
        }

        public int AddNode(M_Node node)
        {
            // Builds "(NodeName, NodeDir, ...) VALUES (@NodeName, @NodeDir, ...)" from Fields; the
            // extra @NodeID from Params is not referenced by this statement.
            return SqlHelper.Insert("INSERT INTO ZL_Node (" + string.Join(", ", Fields) + ") VALUES (@" + string.Join(", @", Fields) + ")", Params(node));
        }

        public bool UpdateNode(M_Node node)
        {
            // Sets every column in Fields as name=@name and keys on @NodeID, the last parameter
            // from Params; true when a row was affected.
            return SqlHelper.ExecuteSql("UPDATE ZL_Node SET " + string.Join(", ", Array.ConvertAll(Fields, f => f + "=@" + f)) + " WHERE NodeID=@NodeID", Params(node)) > 0;
        }

        /// <summary>parentId 下的第一个节点ID，没有时为0</summary>
        public int GetFirstNode(int parentId)
        {
            // The lowest NodeID wins because of ORDER BY NodeID LIMIT 1.
            return DataConverter.CLng(SqlHelper.ExecuteScalar("SELECT NodeID FROM ZL_Node WHERE ParentID=@ParentID ORDER BY NodeID LIMIT 1", SqlHelper.Param("@ParentID", parentId)));
        }

        /// <summary>从节点向上找到的第一个 NodeBySite 为给定值的节点ID，没有时为0</summary>
        public int GetContrarily(int nodeId, int nodeBySite)
        {
            // Starts at nodeId itself, so a node that already matches returns its own ID; each
            // pass loads the parent until a lookup gives an empty model.
            for (M_Node node = GetNode(nodeId); !node.IsNull; node = GetNode(node.ParentID))
            {
                if (node.NodeBySite == nodeBySite)
                    return node.NodeID;
            }
            return 0;
        }

        private static MySqlParameter[] Params(M_Node n)
        {
            // Values in the exact order of Fields; the value at index i is bound to "@" +
            // Fields[i].
            object[] values = { n.NodeName, n.NodeDir, n.ParentID, n.Depth, n.NodeType, n.NodeBySite, n.Tips, n.NodeUrl, n.NodeListUrl, n.NodePic, n.Description, n.Meta_Keywords, n.Meta_Description,
                n.ListTemplateFile, n.IndexTemplate, n.LastinfoTemplate, n.HotinfoTemplate, n.ProposeTemplate, n.ContentModel, n.Custom, n.OpenTypeTrue, n.ItemOpenTypeTrue, n.AuditNodeList, n.SiteConfige };
            // One slot more than Fields for the key parameter.
            MySqlParameter[] parameters = new MySqlParameter[Fields.Length + 1];
            for (int i = 0; i < Fields.Length; i++)
                parameters[i] = SqlHelper.Param("@" + Fields[i], values[i]);
            // The last slot holds @NodeID for UpdateNode's WHERE clause.
            parameters[Fields.Length] = SqlHelper.Param("@NodeID", n.NodeID);
            return parameters;
        }
    }
}
