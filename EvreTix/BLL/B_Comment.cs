/*
 * Adds comments to ZL_Comment and reads back the audited ones for a single piece of content, which
 * is identified by both GeneralID and Title. The list query and the count query share the
 * Audited=1 filter. A comment stored with Audited false therefore appears in neither result until
 * its flag changes.
 */
using System.Data;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>内容评论（ZL_Comment）</summary>
    public class B_Comment
    {
        public int Add(M_Comment comment)
        {
            // Returns whatever SqlHelper.Insert yields for the new row. Audited comes from the
            // caller, so passing true makes the comment visible to the two read methods at once.
            return SqlHelper.Insert("INSERT INTO ZL_Comment (GeneralID, UserID, Title, Contents, Score, PK, Audited, CommentTime)"
                + " VALUES (@GeneralID, @UserID, @Title, @Contents, @Score, @PK, @Audited, @CommentTime)",
                SqlHelper.Param("@GeneralID", comment.GeneralID), SqlHelper.Param("@UserID", comment.UserID), SqlHelper.Param("@Title", comment.Title),
                SqlHelper.Param("@Contents", comment.Contents), SqlHelper.Param("@Score", comment.Score), SqlHelper.Param("@PK", comment.PK),
                SqlHelper.Param("@Audited", comment.Audited), SqlHelper.Param("@CommentTime", comment.CommentTime));
        }

        /// <summary>内容（ID 与标题）的已审核评论，先发的在前</summary>
        public DataTable SeachComment_ByIDTitle(int generalId, string title)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Comment WHERE GeneralID=@GeneralID AND Title=@Title AND Audited=1 ORDER BY CommentID",
                SqlHelper.Param("@GeneralID", generalId), SqlHelper.Param("@Title", title));
        }

        /// <summary>内容（ID 与标题）的已审核评论中支持（pk 为真）或反对的条数</summary>
        public int GetComment_CountIDTitlePK(int generalId, string title, bool pk)
        {
            // COUNT(*) comes back as a database object, and DataConverter.CLng turns it into the
            // int result; for example, three matching rows give 3.
            return DataConverter.CLng(SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM ZL_Comment WHERE GeneralID=@GeneralID AND Title=@Title AND Audited=1 AND PK=@PK",
                SqlHelper.Param("@GeneralID", generalId), SqlHelper.Param("@Title", title), SqlHelper.Param("@PK", pk)));
        }
    }
}
