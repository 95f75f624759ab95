/*
 * Holds one guild feedback entry tied to Gid and Uid; IsNull starts true and the three text fields
 * start empty, never null.
 */
namespace EvreTix.Model
{
    /// <summary>公会反馈（ZL_Game_Feedback）</summary>
    public class M_Game_Feedback
    {
        public M_Game_Feedback()
        {
            IsNull = true;
            ArticleTitle = "";
            FeedbackType = "";
            Explanin = "";
        }

        public bool IsNull { get; set; }
        public int FeedbackId { get; set; }
        public int Gid { get; set; }
        public int Uid { get; set; }
        public string ArticleTitle { get; set; }
        public string FeedbackType { get; set; }
        /// <summary>反馈内容</summary>
        public string Explanin { get; set; }
    }
}
