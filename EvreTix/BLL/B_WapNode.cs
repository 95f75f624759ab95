/*
 * Manages the WAP node tree in ZL_WapNode, where each row points to its parent through PNodeid and
 * 0 is the root. GetNodeChildList is the one query for direct children. InitTreeNode, GetDelete
 * and GetNodeList walk the tree recursively on top of it, with one query per node visited. The
 * walks expect the PNodeid links to form a tree, since a loop would recurse without end. Fetch,
 * insert and update by N_ID, a Child flag setter, and a helper that filters a caller's table of
 * layout rows by position sit beside them.
 */
using System.Data;
using System.Web.UI.WebControls;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.SQLDAL;
using MySql.Data.MySqlClient;

namespace EvreTix.BLL
{
    /// <summary>WAP节点（ZL_WapNode），树形：PNodeid 为上级</summary>
    public class B_WapNode
    {
        /// <summary>最小的节点ID，没有节点时为0</summary>
        public int GetMinNode()
        {
            return DataConverter.CLng(SqlHelper.ExecuteScalar("SELECT MIN(N_ID) FROM ZL_WapNode"));
        }

        /// <summary>把 pid 下各级节点加到树中；t 为 0 时链到版面管理，1 时链到文章管理</summary>
        public void InitTreeNode(TreeNodeCollection nodes, int pid, int t)
        {
            foreach (DataRow row in GetNodeChildList(pid).Rows)
            {
                // Text is the node name and Value is its N_ID; the link and the recursive call
                // below both read Value back.
                TreeNode node = new TreeNode(row["NodeName"].ToString(), row["N_ID"].ToString());
                // Example: t=1 with N_ID 7 gives WapArticleManage.aspx?nodeid=7. Any t other than
                // 0 or 1 gives "#".
                node.NavigateUrl = t == 0 ? "manageOrder.aspx?nodeid=" + node.Value : t == 1 ? "WapArticleManage.aspx?nodeid=" + node.Value : "#";
                // The link opens in the frame or window named main_right.
                node.Target = "main_right";
                nodes.Add(node);
                // Depth-first: each node's children are added under it before its next sibling is
                // added.
                InitTreeNode(node.ChildNodes, DataConverter.CLng(node.Value), t);
            }
        }

        /// <summary>删除节点及其下各级节点</summary>
        public void DelNode(int id)
        {
            GetDelete(id);
        }

        /// <summary>删除节点及其下各级节点</summary>
        public bool GetDelete(int id)
        {
            // Children are deleted first, down to the leaves, so no row is left pointing at a
            // deleted parent. The return value reflects only this node's own row.
            foreach (DataRow row in GetNodeChildList(id).Rows)
                GetDelete(DataConverter.CLng(row["N_ID"]));
            return SqlHelper.ExecuteSql("DELETE FROM ZL_WapNode WHERE N_ID=@N_ID", SqlHelper.Param("@N_ID", id)) > 0;
        }

        /// <summary>pid 下各级节点，按树的次序（每个节点后接它的下级）</summary>
        public DataTable GetNodeList(int pid)
        {
            // Clone copies the columns but no rows, giving an empty table of the right shape to
            // import into.
            DataTable list = GetNodeChildList(pid).Clone();
            AddSubtree(list, pid);
            return list;
        }

        private void AddSubtree(DataTable list, int pid)
        {
            foreach (DataRow row in GetNodeChildList(pid).Rows)
            {
                // Pre-order: a node is added, then its whole subtree. Example: root children A(1)
                // and C(2), with B(3) under A, give the order A, B, C.
                list.ImportRow(row);
                AddSubtree(list, DataConverter.CLng(row["N_ID"]));
            }
        }

        /// <summary>直接下级节点</summary>
        public DataTable GetNodeChildList(int pid)
        {
            // ORDER BY N_ID keeps siblings in ascending N_ID order, both in the tree and in the
            // flat list.
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_WapNode WHERE PNodeid=@PNodeid ORDER BY N_ID", SqlHelper.Param("@PNodeid", pid));
        }

        /// <summary>直接下级节点数</summary>
        public int GetNodeListCount(int pid)
        {
            // Counts only direct children, not the whole subtree.
            return DataConverter.CLng(SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM ZL_WapNode WHERE PNodeid=@PNodeid", SqlHelper.Param("@PNodeid", pid)));
        }

        public M_WapNode GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_WapNode>("SELECT * FROM ZL_WapNode WHERE N_ID=@N_ID", SqlHelper.Param("@N_ID", id));
        }

        public int GetInsert(M_WapNode node)
        {
            // `limit` is quoted with backticks because LIMIT is a MySQL reserved word. The Child
            // flag is taken from the model as given.
            return SqlHelper.Insert("INSERT INTO ZL_WapNode (NodeName, NodeInfo, PNodeid, Depth, Child, `limit`, Points, addtime)"
                + " VALUES (@NodeName, @NodeInfo, @PNodeid, @Depth, @Child, @limit, @Points, @addtime)", Params(node));
        }

        public bool GetUpdate(M_WapNode node)
        {
            return SqlHelper.ExecuteSql("UPDATE ZL_WapNode SET NodeName=@NodeName, NodeInfo=@NodeInfo, PNodeid=@PNodeid, Depth=@Depth, Child=@Child, `limit`=@limit,"
                + " Points=@Points, addtime=@addtime WHERE N_ID=@N_ID", Params(node)) > 0;
        }

        /// <summary>设置节点是否有下级（1有 0无）</summary>
        public void SetChild(int id, int child)
        {
            // No other method in this class changes Child when nodes are added or deleted, so
            // callers keep it in step through this method.
            SqlHelper.ExecuteSql("UPDATE ZL_WapNode SET Child=@Child WHERE N_ID=@N_ID", SqlHelper.Param("@Child", child), SqlHelper.Param("@N_ID", id));
        }

        /// <summary>全部节点（N_ID、NodeName），按树的次序</summary>
        public DataTable Select_All()
        {
            // The walk starts from root 0, so only nodes whose parent chain reaches 0 are
            // included.
            return GetNodeList(0);
        }

        /// <summary>版面条目中位于 postion（1顶部 2中部 3底部）的，按 OrderID 排序</summary>
        public DataTable DTable(DataTable orders, int postion)
        {
            // Builds a row filter such as "Postion=2" and sorts by OrderID. Only current rows are
            // kept, and ToTable returns a new table, so orders is left unchanged.
            DataView view = new DataView(orders, "Postion=" + postion, "OrderID", DataViewRowState.CurrentRows);
            return view.ToTable();
        }

        private static MySqlParameter[] Params(M_WapNode n)
        {
            // Only the update statement names @N_ID.
            return new[] { SqlHelper.Param("@NodeName", n.NodeName), SqlHelper.Param("@NodeInfo", n.NodeInfo), SqlHelper.Param("@PNodeid", n.PNodeid),
                SqlHelper.Param("@Depth", n.Depth), SqlHelper.Param("@Child", n.Child), SqlHelper.Param("@limit", n.limit), SqlHelper.Param("@Points", n.Points),
                SqlHelper.Param("@addtime", n.addtime), SqlHelper.Param("@N_ID", n.N_ID) };
        }
    }
}
