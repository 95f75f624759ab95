/*
 * Records one bet by user name on a guessing match, with stake, payout and remark; betMoney is a
 * whole number while betWin is a double, and betTime starts at DateTime.MinValue.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>竞猜投注（ZL_GuessBet）；betType 0让分 1大小，betTeam 0主队/大 1客队/小</summary>
    public class M_GuessBet
    {
        public M_GuessBet()
        {
            userName = "";
            betRemark = "";
        }

        public int ID { get; set; }
        public string userName { get; set; }
        public DateTime betTime { get; set; }
        public int betGameID { get; set; }
        public int betType { get; set; }
        public int betTeam { get; set; }
        public int betMoney { get; set; }
        public double betWin { get; set; }
        public string betRemark { get; set; }
    }
}
