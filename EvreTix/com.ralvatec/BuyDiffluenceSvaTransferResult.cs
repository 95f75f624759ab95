/*
 * Holds the result code and the full raw reply of a balance transfer, set once in the constructor
 * and read-only afterwards.
 */
namespace com.ralvatec
{
	/// <summary>
	/// 余额划转结果：结果码与原始应答
	/// </summary>
	public class BuyDiffluenceSvaTransferResult
	{
		public BuyDiffluenceSvaTransferResult(string returnCode, string returnAllPara)
		{
			ReturnCode = returnCode;
			ReturnAllPara = returnAllPara;
		}

		public string ReturnCode { get; private set; }
		public string ReturnAllPara { get; private set; }
	}
}
