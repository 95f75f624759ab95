/*
 * Carries a payment confirmation reply as two strings, a return code and the raw parameter text,
 * set once in the constructor and only read afterwards.
 */
namespace com.ralvatec
{
	/// <summary>
	/// BuyDiffluencePaymentConfirmResult 的摘要说明。
	/// </summary>
	public class BuyDiffluencePaymentConfirmResult
	{
		private string returnCode;

		///以下为原始数据
		private string returnAllPara;
		
		public BuyDiffluencePaymentConfirmResult(string returnCode,string returnAllPara)
		{
			this.returnCode = returnCode;
			this.returnAllPara = returnAllPara;
		}

		public string ReturnCode 
		{
			get 
			{
				return returnCode;
			}
		}

		public string ReturnAllPara 
		{
			get 
			{
				return returnAllPara;
			}
		}
	}
}
