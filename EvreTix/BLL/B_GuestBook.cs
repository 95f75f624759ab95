/*
 * Serves a guestbook whose ZL_GuestBook table holds both topics and replies. Topic lists filter on
 * ParentID=0, and replies point at their topic's GID through ParentID. GetTipsList and
 * GetTipsTotal use the same GID-or-ParentID test, so a page count agrees with the rows paged.
 * Categories come from ZL_GuestBookCate.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>留言本：留言、回复（ZL_GuestBook）与分类（ZL_GuestBookCate）</summary>
    public static class B_GuestBook
    {
        public static M_GuestBook GetQuest(int gid)
        {
            return SqlHelper.ExecuteModel<M_GuestBook>("SELECT * FROM ZL_GuestBook WHERE GID=@GID", SqlHelper.Param("@GID", gid));
        }

        /// <summary>一条留言及其回复，按发表先后，第 page 页</summary>
        public static DataTable GetTipsList(int gid, int pageSize, int page)
        {
            // The offset is (page-1)*pageSize, so page is 1-based. For example, page 3 with
            // pageSize 10 skips 20 rows and returns rows 21 to 30, in ascending GID order. A page
            // below 1 gives a negative offset.
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_GuestBook WHERE GID=@GID OR ParentID=@GID ORDER BY GID LIMIT @Skip, @Size",
                SqlHelper.Param("@GID", gid), SqlHelper.Param("@Skip", (page - 1) * pageSize), SqlHelper.Param("@Size", pageSize));
        }

        public static int GetTipsTotal(int gid)
        {
            // Uses the same condition as GetTipsList. For example, 25 rows at pageSize 10 span 3
            // pages.
            return System.Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM ZL_GuestBook WHERE GID=@GID OR ParentID=@GID", SqlHelper.Param("@GID", gid)));
        }

        public static bool AddTips(M_GuestBook m)
        {
            // GID is not written. The result is true only when SqlHelper.Insert returns a value
            // above zero.
            return SqlHelper.Insert("INSERT INTO ZL_GuestBook (CateID, ParentID, UserID, Title, TContent, GDate, IP) VALUES (@CateID, @ParentID, @UserID, @Title, @TContent, @GDate, @IP)",
                SqlHelper.Param("@CateID", m.CateID), SqlHelper.Param("@ParentID", m.ParentID), SqlHelper.Param("@UserID", m.UserID), SqlHelper.Param("@Title", m.Title),
                SqlHelper.Param("@TContent", m.TContent), SqlHelper.Param("@GDate", m.GDate), SqlHelper.Param("@IP", m.IP)) > 0;
        }

        public static DataTable GetAllCate()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_GuestBookCate ORDER BY CateID");
        }

        public static M_GuestBookCate GetCate(int cateID)
        {
            return SqlHelper.ExecuteModel<M_GuestBookCate>("SELECT * FROM ZL_GuestBookCate WHERE CateID=@CateID", SqlHelper.Param("@CateID", cateID));
        }

        /// <summary>全部留言（不含回复），新的在前</summary>
        public static DataTable GetTipsAll()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_GuestBook WHERE ParentID=0 ORDER BY GID DESC");
        }

        /// <summary>一个分类的留言（不含回复），新的在前</summary>
        public static DataTable GetAllTips(int cateID)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_GuestBook WHERE ParentID=0 AND CateID=@CateID ORDER BY GID DESC", SqlHelper.Param("@CateID", cateID));
        }

        /// <summary>按条件查留言；strWhere 为以 " and " 开头、可带 order by 的条件</summary>
        public static DataTable GetCateWhere(string strWhere)
        {
            // strWhere is appended directly after ParentID=0. For example, ' and CateID=2 order by
            // GID desc' yields 'WHERE ParentID=0 and CateID=2 order by GID desc'. An empty or null
            // string lists every topic, unsorted.
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_GuestBook WHERE ParentID=0" + strWhere);
        }
    }
}
