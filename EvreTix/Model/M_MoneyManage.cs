/*
 * Holds a currency code and its rate as a double; IsNull starts true and the code starts empty.
 */
namespace EvreTix.Model
{
    /// <summary>货币（ZL_MoneyManage）</summary>
    public class M_MoneyManage
    {
        public M_MoneyManage()
        {
            IsNull = true;
            Money_code = "";
        }

        public bool IsNull { get; set; }
        public string Money_code { get; set; }
        /// <summary>对本位币的汇率</summary>
        public double Money_rate { get; set; }
    }
}
