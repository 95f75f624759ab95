/*
 * Carries the five fields read from the gateway's reply to a card payment; the constructor sets
 * them once and they are read-only afterwards.
 */
namespace com.ralvatec.cmbn
{
	/// <summary>
	/// 非银行卡（充值卡）支付请求的应答
	/// </summary>
	public class SZXResult
	{
		public SZXResult(string r0_Cmd, string r1_Code, string r6_Order, string rq_ReturnMsg, string hmac)
		{
			R0_Cmd = r0_Cmd;
			R1_Code = r1_Code;
			R6_Order = r6_Order;
			Rq_ReturnMsg = rq_ReturnMsg;
			Hmac = hmac;
		}

		public string R0_Cmd { get; private set; }
		/// <summary>"1"为已受理</summary>
		public string R1_Code { get; private set; }
		public string R6_Order { get; private set; }
		public string Rq_ReturnMsg { get; private set; }
		public string Hmac { get; private set; }
	}
}
