/*
 * Holds one payment platform's settings: its name, interface class, merchant account, MD5Key,
 * seller email and card type. IsNull starts true and all five strings start empty.
 */
namespace EvreTix.Model
{
    /// <summary>支付平台</summary>
    public class M_PayPlat
    {
        public M_PayPlat()
        {
            IsNull = true;
            PayPlatName = "";
            AccountID = "";
            MD5Key = "";
            SellerEmail = "";
            payType = "";
        }

        public bool IsNull { get; set; }
        public int PayPlatID { get; set; }
        public string PayPlatName { get; set; }
        /// <summary>接口类别：1支付宝 2快钱 3网银在线 4财付通 5易宝 6 51卡 7易宝卡 8 15173卡</summary>
        public int PayClass { get; set; }
        /// <summary>商户ID</summary>
        public string AccountID { get; set; }
        public string MD5Key { get; set; }
        public string SellerEmail { get; set; }
        /// <summary>支付卡类型 zfk、a等</summary>
        public string payType { get; set; }
    }
}
