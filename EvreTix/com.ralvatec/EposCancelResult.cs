/*
 * Carries the reply to a cancel request: command, result code, transaction id, order number and
 * hmac, plus the URL that was requested and the raw reply text. The constructor sets every value,
 * and the private setters keep them fixed afterwards.
 */
namespace com.ralvatec
{
	/// <summary>
	/// 易通http请求返回结果实体类（同 EposSaleResult 的形式）
	/// </summary>
	public class EposCancelResult
	{
		public EposCancelResult(string r0_Cmd, string r1_Code, string r2_TrxId, string r6_Order, string hmac, string reqUrl, string reqResult)
		{
			R0_Cmd = r0_Cmd;
			R1_Code = r1_Code;
			R2_TrxId = r2_TrxId;
			R6_Order = r6_Order;
			Hmac = hmac;
			ReqUrl = reqUrl;
			ReqResult = reqResult;
		}

		public string R0_Cmd { get; private set; }
		public string R1_Code { get; private set; }
		public string R2_TrxId { get; private set; }
		public string R6_Order { get; private set; }
		public string Hmac { get; private set; }
		public string ReqUrl { get; private set; }
		public string ReqResult { get; private set; }
	}
}
