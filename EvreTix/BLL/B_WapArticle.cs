/*
 * Articles for the WAP site in ZL_WapArticle, keyed by A_ID and filed under a node. Besides
 * single-row fetch, insert, update and delete, it lists a node's articles by a type code and
 * searches titles, both newest first.
 */
using System.Data;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.SQLDAL;
using MySql.Data.MySqlClient;

namespace EvreTix.BLL
{
    /// <summary>WAP文章（ZL_WapArticle）</summary>
    public class B_WapArticle
    {
        public M_WapArticle GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_WapArticle>("SELECT * FROM ZL_WapArticle WHERE A_ID=@A_ID", SqlHelper.Param("@A_ID", id));
        }

        public int GetInsert(M_WapArticle article)
        {
            // `limit` is quoted with backticks because LIMIT is a reserved word in MySQL. The
            // @A_ID from Params is not named in this statement.
            return SqlHelper.Insert("INSERT INTO ZL_WapArticle (Nodeid, title, author, soucer, KewWord, content, pic, `limit`, Points, GOTOP, rate, addTime)"
                + " VALUES (@Nodeid, @title, @author, @soucer, @KewWord, @content, @pic, @limit, @Points, @GOTOP, @rate, @addTime)", Params(article));
        }

        public bool GetUpdate(M_WapArticle article)
        {
            return SqlHelper.ExecuteSql("UPDATE ZL_WapArticle SET Nodeid=@Nodeid, title=@title, author=@author, soucer=@soucer, KewWord=@KewWord, content=@content, pic=@pic,"
                + " `limit`=@limit, Points=@Points, GOTOP=@GOTOP, rate=@rate, addTime=@addTime WHERE A_ID=@A_ID", Params(article)) > 0;
        }

        public bool GetDelete(int id)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_WapArticle WHERE A_ID=@A_ID", SqlHelper.Param("@A_ID", id)) > 0;
        }

        /// <summary>节点的文章，新的在前；type 2 推荐、3 精品、4 置顶，其余不限</summary>
        public DataTable SelectGetNode(string nodeid, int type)
        {
            // The type adds one extra filter: 2 gives rate=2, 3 gives rate=3 and 4 gives GOTOP=1.
            // Any other type, for example 1 or 0, adds nothing and lists every article of the
            // node. Only these fixed strings join the SQL text.
            string where = type == 2 ? " AND rate=2" : type == 3 ? " AND rate=3" : type == 4 ? " AND GOTOP=1" : "";
            // A_ID decides the order when two articles have the same addTime.
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_WapArticle WHERE Nodeid=@Nodeid" + where + " ORDER BY addTime DESC, A_ID DESC",
                SqlHelper.Param("@Nodeid", DataConverter.CLng(nodeid)));
        }

        /// <summary>标题含 key 的文章（type 1），新的在前</summary>
        public DataTable SerachType(string key, int type)
        {
            // The type argument is not used. CONCAT wraps the key, so % and _ typed by the user
            // act as LIKE wildcards, and an empty key matches every title.
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_WapArticle WHERE title LIKE CONCAT('%', @key, '%') ORDER BY addTime DESC, A_ID DESC", SqlHelper.Param("@key", key));
        }

        private static MySqlParameter[] Params(M_WapArticle a)
        {
            return new[] { SqlHelper.Param("@Nodeid", a.Nodeid), SqlHelper.Param("@title", a.title), SqlHelper.Param("@author", a.author),
                SqlHelper.Param("@soucer", a.soucer), SqlHelper.Param("@KewWord", a.KewWord), SqlHelper.Param("@content", a.content), SqlHelper.Param("@pic", a.pic),
                SqlHelper.Param("@limit", a.limit), SqlHelper.Param("@Points", a.Points), SqlHelper.Param("@GOTOP", a.GOTOP), SqlHelper.Param("@rate", a.rate),
                SqlHelper.Param("@addTime", a.addTime), SqlHelper.Param("@A_ID", a.A_ID) };
        }
    }
}
