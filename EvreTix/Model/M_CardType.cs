/*
 * VIP card type record. The constructor sets IsNull to true and typename to empty, while iscount
 * starts at 0.
 */
namespace EvreTix.Model
{
    /// <summary>VIP卡类型（ZL_CardType）</summary>
    public class M_CardType
    {
        public M_CardType()
        {
            IsNull = true;
            typename = "";
        }

        public bool IsNull { get; set; }
        public string typename { get; set; }
        /// <summary>优惠比例，0.1为减一成</summary>
        public double iscount { get; set; }
    }
}
