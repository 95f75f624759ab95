/*
 * Carries a callback's result code and verification message; only the constructor sets them.
 */
namespace com.ralvatec.cmbn
{
	/// <summary>
	/// 非银行卡支付回调的校验结果：签名正确时 ErrMsg 为空串
	/// </summary>
	public class SZXCallbackResult
	{
		public SZXCallbackResult(string r1_Code, string errMsg)
		{
			R1_Code = r1_Code;
			ErrMsg = errMsg;
		}

		public string R1_Code { get; private set; }
		public string ErrMsg { get; private set; }
	}
}
