/*
 * Sends card-payment commands to the gateway and checks its callbacks. AnnulCard builds a signed
 * query through Buy.Request, sends it with HttpUtils.SendRequest and reads five fields from the
 * line-based reply. VerifyCallback recomputes the hmac from the callback fields and reports a
 * mismatch in ErrMsg. The gateway address comes from the SZX.NodeAuthorizationURL app setting,
 * with a built-in default when that setting is absent.
 */
namespace com.ralvatec.cmbn
{
	/// <summary>
	/// 功能：非银行卡（充值卡）支付接口
	/// </summary>
	public abstract class SZX
	{
		private static string nodeAuthorizationURL = System.Configuration.ConfigurationManager.AppSettings["SZX.NodeAuthorizationURL"] ?? "https://www.ralvatec.com/app-merchant-proxy/command";

		/// <summary>
		/// 提交充值卡（ChargeCardDirect），签名串为命令名加各参数值（按参数顺序）；按行解析应答
		/// </summary>
		public static SZXResult AnnulCard(string keyValue, string p1_MerId, string p2_Order, string p3_Amt, string p4_verifyAmt, string p5_Pid,
			string p6_Pcat, string p7_Pdesc, string p8_Url, string pa_MP, string pa7_cardAmt, string pa8_cardNo, string pa9_cardPwd, string pd_FrpId,
			string pr_NeedResponse, string pz_userId, string pz1_userRegTime)
		{
			// The name and value arrays are paired by position and signed in this order, so a new
			// field must go at the same place in both.
			string reply = HttpUtils.SendRequest(nodeAuthorizationURL, Buy.Request("ChargeCardDirect", keyValue,
				new string[] { "p1_MerId", "p2_Order", "p3_Amt", "p4_verifyAmt", "p5_Pid", "p6_Pcat", "p7_Pdesc", "p8_Url", "pa_MP", "pa7_cardAmt", "pa8_cardNo",
					"pa9_cardPwd", "pd_FrpId", "pr_NeedResponse", "pz_userId", "pz1_userRegTime" },
				new string[] { p1_MerId, p2_Order, p3_Amt, p4_verifyAmt, p5_Pid, p6_Pcat, p7_Pdesc, p8_Url, pa_MP, pa7_cardAmt, pa8_cardNo,
					pa9_cardPwd, pd_FrpId, pr_NeedResponse, pz_userId, pz1_userRegTime }));
			return new SZXResult(FormatQueryString.GetQueryString("r0_Cmd", reply, '\n'), FormatQueryString.GetQueryString("r1_Code", reply, '\n'),
				FormatQueryString.GetQueryString("r6_Order", reply, '\n'), FormatQueryString.GetQueryString("rq_ReturnMsg", reply, '\n'),
				FormatQueryString.GetQueryString("hmac", reply, '\n'));
		}

		/// <summary>
		/// 校验支付回调：hmac 应为 Digest.HmacSign(r0_Cmd … pc_BalanceAct 依次相连, 密钥)
		/// </summary>
		public static SZXCallbackResult VerifyCallback(string keyValue, string r0_Cmd, string r1_Code, string p1_MerId, string p2_Order, string p3_Amt,
			string p4_FrpId, string p5_CardNo, string p6_confirmAmount, string p7_realAmount, string p8_cardStatus, string p9_MP, string pb_BalanceAmt,
			string pc_BalanceAct, string hmac)
		{
			string sign = Digest.HmacSign(r0_Cmd + r1_Code + p1_MerId + p2_Order + p3_Amt + p4_FrpId + p5_CardNo + p6_confirmAmount + p7_realAmount
				+ p8_cardStatus + p9_MP + pb_BalanceAmt + pc_BalanceAct, keyValue);
			// R1_Code is passed on whether or not the signature matched, so callers must test
			// ErrMsg before acting on it; the comparison is exact and case-sensitive.
			return new SZXCallbackResult(r1_Code, hmac == sign ? "" : "交易签名无效");
		}
	}
}
