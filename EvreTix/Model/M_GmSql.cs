/*
 * Queues one SQL string for a game server area, with IsExecute marking completion; ExecuteSql
 * starts empty rather than null.
 */
namespace EvreTix.Model
{
    /// <summary>待在游戏服务器执行的SQL</summary>
    public class M_GmSql
    {
        public M_GmSql()
        {
            ExecuteSql = "";
        }

        public int ID { get; set; }
        /// <summary>分区ID</summary>
        public int ExecuteGid { get; set; }
        public string ExecuteSql { get; set; }
        /// <summary>1已执行</summary>
        public int IsExecute { get; set; }
    }
}
