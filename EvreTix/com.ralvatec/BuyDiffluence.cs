/*
 * Builds the three merchant requests of this gateway and hands signing and query building to
 * Buy.Request. RegistMerchant sends its query with HttpUtils.SendRequest and splits the reply line
 * by line into a BuyDiffluenceRegistMerchantResult. CreateBuyForm and CreateBuyUrl send nothing
 * themselves. Both turn the same twenty payment values into one "Buy" query through
 * CreateBuyQuery, then return it as an HTML form of hidden fields or as a link on buyURL.
 */
using System.Web;

namespace com.ralvatec
{
	/// <summary>
	/// 功能：分流商家接口（商户注册、支付表单与支付网址）
	/// </summary>
	public abstract class BuyDiffluence
	{
		/// <summary>
		/// Read once, when the class is first used; the built-in address applies only when the
		/// appSettings key is absent, while an empty value is kept as it is.
		/// </summary>
		private static string nodeAuthorizationURL = System.Configuration.ConfigurationManager.AppSettings["BuyDiffluence.NodeAuthorizationURL"] ?? "https://www.paygate.example/app-merchant-proxy/command.action";
		/// <summary>
		/// Not configurable; it is both the form action and the base of the payment link.
		/// </summary>
		private static string buyURL = "https://www.paygate.example/app-merchant-proxy/node";

		/// <summary>
		/// Position is the contract: the nth value passed by CreateBuyForm and CreateBuyUrl is sent
		/// under the nth name here, so adding a parameter means changing both lists in the same
		/// place.
		/// </summary>
		private static readonly string[] buyNames = { "p1_MerId", "p2_Order", "p3_Amt", "p4_Cur", "p5_Pid", "p6_Url", "p7_MP", "p8_FrpId", "p9_TelNum",
			"pa_Details", "pb_OrderType", "pc_AutoSplit", "pd_Ext1", "pe_Ext2", "pf_Ext3", "ph_SrcFee", "ph_TgtFee", "pi_Ext4", "pj_Ext5", "pr_NeedResponse" };

		/// <summary>
		/// 商家在线注册：请求发往 nodeAuthorizationURL，按行解析应答
		/// </summary>
		public static BuyDiffluenceRegistMerchantResult RegistMerchant(string p1_MerId, string keyValue, string p2_LoginName, string p3_Password,
			string p4_RealName, string p5_BriefName, string p6_Email, string p7_Telephone, string p8_MobilePhone, string p9_Ext1, string pa_Ext2,
			string pb_Ext3, string pc_Ext4)
		{
			// If the request fails, SendRequest logs it and returns an empty string, and that
			// empty reply still goes through the parsing below.
			string reply = HttpUtils.SendRequest(nodeAuthorizationURL, Buy.Request("RegistMerchant", keyValue,
				new string[] { "p1_MerId", "p2_LoginName", "p3_Password", "p4_RealName", "p5_BriefName", "p6_Email", "p7_Telephone", "p8_MobilePhone", "p9_Ext1", "pa_Ext2", "pb_Ext3", "pc_Ext4" },
				new string[] { p1_MerId, p2_LoginName, p3_Password, p4_RealName, p5_BriefName, p6_Email, p7_Telephone, p8_MobilePhone, p9_Ext1, pa_Ext2, pb_Ext3, pc_Ext4 }));
			// Every field is looked up by name in the reply split at '\n', one name=value per
			// line; the raw reply is kept as the last argument for callers that need more.
			return new BuyDiffluenceRegistMerchantResult(FormatQueryString.GetQueryString("r0_Cmd", reply, '\n'), FormatQueryString.GetQueryString("r1_Code", reply, '\n'),
				FormatQueryString.GetQueryString("r2_MerId", reply, '\n'), FormatQueryString.GetQueryString("rc_bailAmountRetCode", reply, '\n'),
				FormatQueryString.GetQueryString("hmac", reply, '\n'), FormatQueryString.GetQueryString("errorMsg", reply, '\n'), reply);
		}

		/// <summary>
		/// 支付表单：隐藏域为 p0_Cmd=Buy、各参数与 hmac，表单名为 formId
		/// </summary>
		public static string CreateBuyForm(string p1_MerId, string keyValue, string p2_Order, string p3_Amt, string p4_Cur, string p5_Pid, string p6_Url,
			string p7_MP, string p8_FrpId, string p9_TelNum, string pa_Details, string pb_OrderType, string pc_AutoSplit, string pd_Ext1, string pe_Ext2,
			string pf_Ext3, string ph_SrcFee, string ph_TgtFee, string pi_Ext4, string pj_Ext5, string pr_NeedResponse, string formId)
		{
			string query = CreateBuyQuery(keyValue, new string[] { p1_MerId, p2_Order, p3_Amt, p4_Cur, p5_Pid, p6_Url, p7_MP, p8_FrpId, p9_TelNum, pa_Details,
				pb_OrderType, pc_AutoSplit, pd_Ext1, pe_Ext2, pf_Ext3, ph_SrcFee, ph_TgtFee, pi_Ext4, pj_Ext5, pr_NeedResponse });
			string form = "<form name='" + HttpUtility.HtmlAttributeEncode(formId) + "' action='" + buyURL + "' method='post'>";
			// The query is split apart again, one hidden input per name=value pair; values come
			// URL-encoded in gb2312 and are decoded with that same encoding.
			foreach (string pair in query.TrimStart('?').Split('&'))
			{
				string[] nameValue = pair.Split('=');
				// The value sits inside single quotes, so apostrophes become &#39; after attribute
				// encoding, turning O'Neil into O&#39;Neil.
				form += "<input type='hidden' name='" + nameValue[0] + "' value='"
					+ HttpUtility.HtmlAttributeEncode(HttpUtility.UrlDecode(nameValue[1], System.Text.Encoding.GetEncoding("gb2312"))).Replace("'", "&#39;") + "'>";
			}
			return form + "</form>";
		}

		/// <summary>
		/// 支付网址：buyURL 加 CreateBuyForm 的各参数
		/// </summary>
		public static string CreateBuyUrl(string p1_MerId, string keyValue, string p2_Order, string p3_Amt, string p4_Cur, string p5_Pid, string p6_Url,
			string p7_MP, string p8_FrpId, string p9_TelNum, string pa_Details, string pb_OrderType, string pc_AutoSplit, string pd_Ext1, string pe_Ext2,
			string pf_Ext3, string ph_SrcFee, string ph_TgtFee, string pi_Ext4, string pj_Ext5, string pr_NeedResponse)
		{
			// The query is appended to buyURL as it comes, with no separator added here.
			return buyURL + CreateBuyQuery(keyValue, new string[] { p1_MerId, p2_Order, p3_Amt, p4_Cur, p5_Pid, p6_Url, p7_MP, p8_FrpId, p9_TelNum, pa_Details,
				pb_OrderType, pc_AutoSplit, pd_Ext1, pe_Ext2, pf_Ext3, ph_SrcFee, ph_TgtFee, pi_Ext4, pj_Ext5, pr_NeedResponse });
		}

		/// <summary>
		/// Shared by the form and the link, so both carry exactly the same names, order and
		/// signature.
		/// </summary>
		private static string CreateBuyQuery(string keyValue, string[] values)
		{
			return Buy.Request("Buy", keyValue, buyNames, values);
		}
	}
}
