/*
 * Holds a guessing category's name, color text and OrderID; both strings start empty rather than
 * null.
 */
namespace EvreTix.Model
{
    /// <summary>竞猜游戏分类（ZL_GuessGameCate）</summary>
    public class M_GuessGameCate
    {
        public M_GuessGameCate()
        {
            GuessCateName = "";
            GuessCateColor = "";
        }

        public int ID { get; set; }
        public string GuessCateName { get; set; }
        public string GuessCateColor { get; set; }
        public int OrderID { get; set; }
    }
}
