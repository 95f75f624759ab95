/*
 * Describes one game server area: how to reach its server, its exchange scale and coin name, and
 * the condition, reward XML, SQL and rules used when the area opens. Every text field starts
 * empty, so unset XML or SQL is an empty string, never null.
 */
namespace EvreTix.Model
{
    /// <summary>游戏分区</summary>
    public class M_Game_Area
    {
        public M_Game_Area()
        {
            AreaName = "";
            ServerIP = "";
            // CommPort is kept as text, not a number.
            CommPort = "";
            CommPwd = "";
            coinName = "";
            Reward = "";
            Sqlstr = "";
            Rules = "";
        }

        public int gID { get; set; }
        public int GMID { get; set; }
        public string AreaName { get; set; }
        public string ServerIP { get; set; }
        public string CommPort { get; set; }
        public string CommPwd { get; set; }
        public int ExchangeScale { get; set; }
        public string coinName { get; set; }
        /// <summary>开区条件的数值（充值金额或积分）</summary>
        public int PointMax { get; set; }
        /// <summary>开区条件类型，见 GameOpenConditionType</summary>
        public int Condition { get; set; }
        /// <summary>各卡种奖励（XML）</summary>
        public string Reward { get; set; }
        /// <summary>开区时在游戏服务器执行的SQL</summary>
        public string Sqlstr { get; set; }
        /// <summary>丢单规则（XML）</summary>
        public string Rules { get; set; }
    }
}
