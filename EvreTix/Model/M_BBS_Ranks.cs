/*
 * Forum rank record. IsNull starts true and RankName empty, so an unfilled instance is flagged and
 * has no null name.
 */
namespace EvreTix.Model
{
    /// <summary>论坛用户等级（ZL_BBS_Ranks）</summary>
    public class M_BBS_Ranks
    {
        public M_BBS_Ranks()
        {
            IsNull = true;
            RankName = "";
        }

        public bool IsNull { get; set; }
        public int RankID { get; set; }
        public int RoleID { get; set; }
        /// <summary>达到此等级的最少发帖数</summary>
        public int PostingCountMin { get; set; }
        public string RankName { get; set; }
    }
}
