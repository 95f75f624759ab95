/*
 * Holds a member's guessing coin balance by user name, kept as a double.
 */
namespace EvreTix.Model
{
    /// <summary>会员的竞猜游戏币（ZL_GuessMP）；没有记录时 ID 为0</summary>
    public class M_GuessMP
    {
        public M_GuessMP()
        {
            username = "";
        }

        public int ID { get; set; }
        public string username { get; set; }
        public double MPNum { get; set; }
    }
}
