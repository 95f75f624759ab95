/*
 * Builds signed gateway requests: CreateBuyUrl appends a Buy command to the fixed node address,
 * and Request, which SZX also uses, builds the query string and its hmac.
 */
using System.Text;
using System.Web;

namespace com.ralvatec
{
	/// <summary>
	/// 功能：生成在线支付（Buy）请求网址
	/// </summary>
	public abstract class Buy
	{
		private static string nodeAuthorizationURL = "https://www.ralvatec.com/app-merchant-proxy/node";

		/// <summary>
		/// 返回带签名的支付网址；签名串为 "Buy" 加各参数值（按参数顺序，不含密钥）
		/// </summary>
		public static string CreateBuyUrl(string p1_MerId, string keyValue, string p2_Order, string p3_Amt, string p4_Cur, string p5_Pid,
			string p6_Pcat, string p7_Pdesc, string p8_Url, string p9_SAF, string pa_MP, string pd_FrpId, string pr_NeedResponse)
		{
			return nodeAuthorizationURL + Request("Buy", keyValue,
				new string[] { "p1_MerId", "p2_Order", "p3_Amt", "p4_Cur", "p5_Pid", "p6_Pcat", "p7_Pdesc", "p8_Url", "p9_SAF", "pa_MP", "pd_FrpId", "pr_NeedResponse" },
				new string[] { p1_MerId, p2_Order, p3_Amt, p4_Cur, p5_Pid, p6_Pcat, p7_Pdesc, p8_Url, p9_SAF, pa_MP, pd_FrpId, pr_NeedResponse });
		}

		/// <summary>
		/// 请求串 "?p0_Cmd=命令&amp;名=值…&amp;hmac=签名"：值按gb2312编码，签名为 Digest.HmacSign(命令 + 各值, 密钥)
		/// </summary>
		internal static string Request(string p0_Cmd, string keyValue, string[] names, string[] values)
		{
			StringBuilder query = new StringBuilder("?p0_Cmd=" + p0_Cmd);
			for (int i = 0; i < names.Length; i++)
				query.Append("&" + names[i] + "=" + HttpUtility.UrlEncode(values[i] ?? "", Encoding.GetEncoding("gb2312")));
			// The hmac covers the raw values joined without separators, not the encoded ones;
			// string.Concat treats null as empty, matching the query.
			return query + "&hmac=" + Digest.HmacSign(p0_Cmd + string.Concat(values), keyValue);
		}
	}
}
