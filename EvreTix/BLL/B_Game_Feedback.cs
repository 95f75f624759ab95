/*
 * Lists, loads, updates and deletes ZL_Game_Feedback rows keyed by FeedbackId. Each method runs
 * one parameterized SqlHelper statement and keeps no state between calls.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>公会反馈（ZL_Game_Feedback）</summary>
    public class B_Game_Feedback
    {
        public DataTable GetGameFeedbackAll()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Game_Feedback ORDER BY FeedbackId DESC");
        }

        public M_Game_Feedback GetGameFeadbackById(int id)
        {
            return SqlHelper.ExecuteModel<M_Game_Feedback>("SELECT * FROM ZL_Game_Feedback WHERE FeedbackId=@FeedbackId", SqlHelper.Param("@FeedbackId", id));
        }

        public bool UpdateGameFeedback(M_Game_Feedback m)
        {
            // Every editable column is overwritten from m, so a field left unset on the model
            // replaces the stored value. FeedbackId only picks the row and is never changed. The
            // result is true only when the count from ExecuteSql is above zero.
            return SqlHelper.ExecuteSql("UPDATE ZL_Game_Feedback SET Gid=@Gid, Uid=@Uid, ArticleTitle=@ArticleTitle, FeedbackType=@FeedbackType, Explanin=@Explanin WHERE FeedbackId=@FeedbackId",
                SqlHelper.Param("@Gid", m.Gid), SqlHelper.Param("@Uid", m.Uid), SqlHelper.Param("@ArticleTitle", m.ArticleTitle), SqlHelper.Param("@FeedbackType", m.FeedbackType),
                SqlHelper.Param("@Explanin", m.Explanin), SqlHelper.Param("@FeedbackId", m.FeedbackId)) > 0;
        }

        public bool delGameFeedback(int id)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_Game_Feedback WHERE FeedbackId=@FeedbackId", SqlHelper.Param("@FeedbackId", id)) > 0;
        }
    }
}
