/*
 * Carries a cancellation reply as seven public string fields, which the constructor copies one to
 * one from its arguments without parsing or checks.
 */
namespace com.ralvatec
{
	/// <summary>
	/// 业务取消接口返回值
	/// </summary>
	public class YbtCancelOperationResult
	{
		public string ReturnCode;
		public string ReturnBusNum;
		public string ReturnBusName;
		public string ReturnBargainNum;
		public string ReturnBargainNumStatus;
		public string ReturnReturnMsg;
		public string ReturnAllPara;

		/// <summary>
		/// Parameter order matches field order; swapping two arguments still compiles because all
		/// of them are strings.
		/// </summary>
		public YbtCancelOperationResult(string returnCode,
			string returnBusNum, string returnBusName,string returnBargainNum, string returnBargainNumStatus,
			string returnReturnMsg,
			string returnAllPara)
		{
			ReturnCode = returnCode;
			ReturnBusNum = returnBusNum;
			ReturnBusName = returnBusName;
			ReturnBargainNum = returnBargainNum;
			ReturnBargainNumStatus = returnBargainNumStatus;
			ReturnReturnMsg = returnReturnMsg;
			ReturnAllPara = returnAllPara;
		}

	}
}
