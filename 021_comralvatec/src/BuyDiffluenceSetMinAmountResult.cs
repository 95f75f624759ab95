/*
 * Holds a minimum-amount setting reply as four public fields, assigned unchanged by the
 * constructor.
 */
namespace com.ralvatec
{
	/// <summary>
	/// 充值产品下单入款用户银行帐户最低协议金额设置接口返回值
	/// </summary>
	public class BuyDiffluenceSetMinAmountResult
	{
		public string ReturnCmd;
		public string ReturnCode;
		public string ReturnErrorMsg;
		public string ReturnAllPara;
		
		/// <summary>
		/// Any argument, null included, is stored as given.
		/// </summary>
		public BuyDiffluenceSetMinAmountResult(string returnCmd,
			string returnCode, string returnErrorMsg, string returnAllPara)
		{
			this.ReturnCmd = returnCmd;
			this.ReturnCode = returnCode;
			this.ReturnErrorMsg = returnErrorMsg;
			this.ReturnAllPara = returnAllPara;
		}

	}
}
