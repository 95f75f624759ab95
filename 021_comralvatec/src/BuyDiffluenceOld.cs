/*
 * Builds signed requests to a payment platform for older merchant flows. Some methods return HTML
 * hidden-field forms or a GET URL for the caller to deliver. Others send a query string from the
 * server and wrap the reply in a result object, and several simply forward to BuyDiffluence with
 * fixed extra arguments. Each request built here concatenates a command name and selected
 * parameters into one string, signs it with Digest.HmacSign and the merchant key, and sends that
 * signature as hmac. The endpoint URLs are static fields shared by the whole process, and the
 * properties can replace them before any call.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using com.ralvatec;

namespace com.ralvatec
{
	/// <summary>
	/// 用于旧业务使用的商家接口操作类（通用接口 ）,老业务隔离!
	/// </summary>
	public abstract class BuyDiffluenceOld
	{
		//分流生产环境接口字符串
		private static String nodeAuthorizationURL = System.Configuration.ConfigurationManager.AppSettings["BuyDiffluenceOld.NodeAuthorizationURL"] ?? "https://www.paygate.example/app-airsupport/AirSupportService.action";
		/// <summary>
		/// Fixed default, not read from configuration; only the NodeAuthorizationURL_1 setter
		/// changes it, and IndirectRegisterForm posts its forms here.
		/// </summary>
		private static String nodeAuthorizationURL_1 = "https://www.paygate.example/selfservice/indirectRegister.action";
		/// <summary>
		/// Read from appSettings when the static fields are initialized; the literal applies only
		/// when the key is absent. SvaTransfer sends its requests to this address.
		/// </summary>
		private static String nodeAuthorizationURL_2 = System.Configuration.ConfigurationManager.AppSettings["BuyDiffluenceOld.NodeAuthorizationURL_2"] ?? "https://yws.paygate.example/invoke/command.action";
		/// <summary>
		/// Target of both IndirectLoad builders: the form action in IndirectLoadFrom and the URL
		/// prefix in IndirectLoadUrl.
		/// </summary>
		private static String nodeAuthorizationURL_3 = "https://www.paygate.example/app-merchant-proxy/controller.action";
		private static String nodeAuthorizationURL_4 = "https://www.paygate.example/app-merchant-proxy/cash.action";
		

		/// <summary>
		/// Every member is static, so callers use the class without creating instances.
		/// </summary>
		public BuyDiffluenceOld()
		{}


		/// <summary>
		/// 商家在线注册支付平台的接口
		/// </summary>
		/// <param name="p1_MerId">商家ID</param>
		/// <param name="keyValue">商户编号对应的密钥</param> 
		/// <param name="p2_LoginName">拟以此账号登录支付系统的登录名</param>
		/// <param name="p3_Password">拟以此账号登录支付系统的密码</param>
		/// <param name="p4_RealName">商户真实姓名</param>
		/// <param name="p5_BriefName">商户对应简称</param>
		/// <param name="p6_Email">邮箱地址</param>
		/// <param name="p7_Telephone">座机电话号码</param>
		/// <param name="p8_MobilePhone">手机号码</param>
		/// <returns>接口调用结果实体</returns>

		public static BuyDiffluenceRegistMerchantResult CreateRegistMerchant(string p1_MerId,string keyValue,string p2_LoginName,string p3_Password,string p4_RealName,
			string p5_BriefName,string p6_Email,string p7_Telephone,string p8_MobilePhone)
		{
			// Forwards to BuyDiffluence.RegistMerchant and fills its four trailing parameters with
			// empty strings; the content of the result comes from that method.
			return BuyDiffluence.RegistMerchant(p1_MerId,keyValue,p2_LoginName,p3_Password,p4_RealName,p5_BriefName,p6_Email,p7_Telephone,p8_MobilePhone,
				"","","","");
		}		

		//==============================================================


		/// <summary>
		/// 支付平台间连用户生成form。
		/// formId 用于指定该form的名称（时间戳表示形式 yyyymmddhhmmss）
		/// pa0_Mode:对于支付宝用户，显示模式包括：default|weChat|wapAlipay|wapAlipayMini 分别代表：默认模式|微信模式| wab支付宝模式|wap支付宝小屏模式； 对于财付通用户，包括：B2C｜B2B开通的银行列表中微信模式
		/// </summary>
		public static String IndirectRegisterForm(string p1_MerId,string keyValue,string p2_RemoteLoginName,string p8_Url,string pa0_Mode,
			string pa1_Mode,string pa2_Mode, string pc_MinAmount, string formId)
		{
			// Signature source is the literal command name followed by the parameters in a fixed
			// order, and the server must rebuild the same string, so reordering or adding a field
			// changes the hmac. Null parameters add nothing because C# string concatenation treats
			// null as empty, and formId is not signed.
			string hmac = "";
			hmac += "IndirectRegister";
			hmac += p1_MerId;
			hmac += p2_RemoteLoginName;
			hmac += p8_Url;
			hmac += pa0_Mode;
			hmac += pa1_Mode;
			hmac += pa2_Mode;
			hmac += pc_MinAmount;

			// Every value goes through AttributeValue because the attributes are single-quoted.
			// The browser decodes the entities on submit, so the posted values equal the raw
			// strings that were signed.
			string strUrl = "";
			strUrl += "<form name='" + AttributeValue(formId) + "' action='" + AttributeValue(nodeAuthorizationURL_1) + "' method='post'>";
			strUrl += "<input type='hidden' name='p0_Cmd' value='IndirectRegister'>";
			strUrl += "<input type='hidden' name='p1_MerId' value='"+ AttributeValue(p1_MerId) +"'>";
			strUrl += "<input type='hidden' name='p2_RemoteLoginName' value='"+ AttributeValue(p2_RemoteLoginName) +"'>";
			strUrl += "<input type='hidden' name='p8_Url' value='"+  AttributeValue(p8_Url) +"'>";
			strUrl += "<input type='hidden' name='pa0_Mode' value='"+ AttributeValue(pa0_Mode) +"'>";
			strUrl += "<input type='hidden' name='pa1_Mode' value='"+ AttributeValue(pa1_Mode) +"'>";
			strUrl += "<input type='hidden' name='pa2_Mode' value='"+ AttributeValue(pa2_Mode) +"'>";
			strUrl += "<input type='hidden' name='pc_MinAmount' value='"+ AttributeValue(pc_MinAmount) +"'>";
			// Signed over the raw values and encoded only for HTML output, matching how the other
			// fields are written.
			strUrl += "<input type='hidden' name='hmac' value='" + AttributeValue(Digest.HmacSign(hmac, keyValue)) + "'>";
			strUrl += "</form>";
			return strUrl;
		}

		/// <summary>
		/// Encodes a value for a single-quoted HTML attribute: null becomes an empty string and any
		/// apostrophe ends as &amp;#39;, so "a'b" gives "a&amp;#39;b" and "&lt;" gives "&amp;lt;".
		/// </summary>
		private static string AttributeValue(string value)
		{
			return System.Web.HttpUtility.HtmlEncode(value ?? "").Replace("'", "&#39;");
		}

		
		/// <summary>
		/// 支付平台间连用户生成form。
		/// formId 用于指定该form的名称（时间戳表示形式 yyyymmddhhmmss）
		/// pa0_Mode:对于支付宝用户，显示模式包括：default|weChat|wapAlipay|wapAlipayMini 分别代表：默认模式|微信模式| wab支付宝模式|wap支付宝小屏模式； 对于财付通用户，包括：B2C｜B2B开通的银行列表中微信模式
		/// </summary>
		public static String IndirectRegisterForm(string p1_MerId,string keyValue,string p2_RemoteLoginName,string p8_Url,string pa0_Mode,
			string pa1_Mode, string formId)
		{
			// Short overload: pa2_Mode and pc_MinAmount are passed as empty strings, so they add
			// nothing to the signed string and are posted empty.
			return IndirectRegisterForm(p1_MerId,keyValue,p2_RemoteLoginName,p8_Url,pa0_Mode,
				pa1_Mode,"","", formId);
		}
        
		// ============================================================== 

		/// <summary>
		/// 创建支付平台http请求表单。
		/// formId 用于指定该form的名称（时间戳表示形式 yyyymmddhhmmss）
		/// </summary>
		/// <param name="p1_MerId">商家编号</param>
		/// <param name="keyValue">商户编号对应的密钥</param> 
		/// <param name="p2_Order">商户订单号</param>
		/// <param name="p3_Amt">支付金额 </param>
		/// <param name="p4_Cur">交易币种 </param>
		/// <param name="p5_Pid">商品名称 </param>
		/// <param name="p6_Url">商户接收支付成功数据的地址</param>
		/// <param name="p7_MP">商户扩展信息</param>
		/// <param name="p8_FrpId">支付通道编码</param>
		/// <param name="p9_TelNum">商户填写的买家电话号码</param>
		/// <param name="pa_Details">商户放在支付平台的备注</param>
		/// <param name="pb_OrderType">订单支付模式：0 直接支付（缺省都为此）,1 担保支付</param>
		/// <param name="pc_AutoSplit">订单定单是否自动分账（如果不自动分账就是平台入款，由款项归属方确认是否支付货款）： 0:否；1:是（缺省都应该为0，系统会按照商户类型确定）</param>
		/// <param name="ph_SrcFee">支付方承担的手续费(元) ，商户设置的固定手续费额度，最低足额设置参照商品基本信息</param>
		/// <param name="ph_TgtFee">支付方承担的手续费(元) ，商户设置的固定手续费额度，最低足额设置参照商品基本信息</param>
		/// <param name="formId">yyyymmddhhmmss，时间戳表示形式，用于指定该form的名称</param>
		/// <returns>系统生成支付的form表单字符串，直接响应到页面上，会自动调整到支付页面</returns>
		public static string CreateForm(string p1_MerId,string keyValue,string p2_Order,string p3_Amt,string p4_Cur, string p5_Pid,
			string p6_Url, string p7_MP,string p8_FrpId,string p9_TelNum,string pa_Details,string pb_OrderType,string pc_AutoSplit,
			string ph_SrcFee,string ph_TgtFee,string formId)
		{
			
			// Forwards to BuyDiffluence.CreateBuyForm; the empty strings and the literal "1" fill
			// that method's extra parameters, whose meaning is defined there.
			return BuyDiffluence.CreateBuyForm(p1_MerId,keyValue,p2_Order,p3_Amt,p4_Cur,p5_Pid,p6_Url,p7_MP,p8_FrpId,
				p9_TelNum,pa_Details,pb_OrderType,pc_AutoSplit,"","","",ph_SrcFee,ph_TgtFee,"","","1",formId);
		}

		
		/// <summary>
		/// 创建支付平台http请求URL
		/// </summary>
		/// <param name="p1_MerId">商家编号</param>
		/// <param name="keyValue">商户编号对应的密钥</param> 
		/// <param name="p2_Order">商户订单号</param>
		/// <param name="p3_Amt">支付金额 </param>
		/// <param name="p4_Cur">交易币种 </param>
		/// <param name="p5_Pid">商品名称 </param>
		/// <param name="p6_Url">商户接收支付成功数据的地址</param>
		/// <param name="p7_MP">商户扩展信息</param>
		/// <param name="p8_FrpId">支付通道编码</param>
		/// <param name="p9_TelNum">商户填写的买家电话号码</param>
		/// <param name="pa_Details">商户放在支付平台的备注</param>
		/// <param name="pb_OrderType">订单支付模式：0 直接支付（缺省都为此）,1 担保支付</param>
		/// <param name="pc_AutoSplit">订单定单是否自动分账（如果不自动分账就是平台入款，由款项归属方确认是否支付货款）： 0:否；1:是（缺省都应该为0，系统会按照商户类型确定）</param>
		/// <param name="ph_SrcFee">支付方承担的手续费(元) ，商户设置的固定手续费额度，最低足额设置参照商品基本信息</param>
		/// <param name="ph_TgtFee">支付方承担的手续费(元) ，商户设置的固定手续费额度，最低足额设置参照商品基本信息</param>
		/// <returns>系统生成支付的表单请求URL</returns>
		public static string CreateUrl(string p1_MerId,string keyValue,string p2_Order,string p3_Amt,string p4_Cur, string p5_Pid,
			string p6_Url, string p7_MP,string p8_FrpId,string p9_TelNum,string pa_Details,string pb_OrderType,string pc_AutoSplit,
			string ph_SrcFee,string ph_TgtFee)
		{
			// Forwards to BuyDiffluence.CreateBuyUrl with the same fixed empty strings and "1" as
			// CreateForm, so both produce matching requests for the same inputs.
			return BuyDiffluence.CreateBuyUrl(p1_MerId, keyValue, p2_Order, p3_Amt, p4_Cur, p5_Pid, p6_Url,
				p7_MP, p8_FrpId, p9_TelNum, pa_Details, pb_OrderType,pc_AutoSplit,"","","",
				ph_SrcFee, ph_TgtFee,"","","1");
		}
		
        /// <summary>
        /// 余额划转
        /// </summary>
        /// <param name="p1_MerId">商家编号</param>
        /// <param name="keyValue">商户编号对应的密钥</param> 
        /// <param name="p2_Order">产品的订单号</param>
        /// <param name="p3_Amt">转账的总金额 </param>
        /// <param name="p4_TargetName">转帐目标的名字,目标必须在同一商户账户空间下</param>
        /// <param name="p5_SourceName">转账源名字,转帐源必须在同一个商户账户空间下</param>
        /// <returns>接口调用结果实体</returns>
		public static BuyDiffluenceSvaTransferResult SvaTransfer(string p1_MerId,string keyValue,string p2_Order,string p3_Amt,string p4_TargetName,
			string p5_SourceName)
		{
			///// 计算加密数据 /////
			string hmac = "";
			// Signed order is command, merchant, order, amount, target name, source name; for
			// example "SvaTransfer", "10001", "O1", "5.00", "A", "B" concatenate to
			// "SvaTransfer10001O15.00AB".
			hmac += "SvaTransfer";
			hmac += p1_MerId;
			hmac += p2_Order;
			hmac += p3_Amt;
			hmac += p4_TargetName;
			hmac += p5_SourceName;

			//==================================
			string p2_RequestData = "";
			// The leading '?' is part of the data handed to HttpUtils.SendRequest with the
			// endpoint. Merchant ID, order and amount are appended as given, so they must not
			// contain '&', '=' or other reserved characters.
			p2_RequestData = "?p0_Cmd=SvaTransfer";
			p2_RequestData += "&p1_MerId=" +p1_MerId;
			p2_RequestData += "&p2_Order=" +p2_Order;
			p2_RequestData += "&p3_Amt=" +p3_Amt;
			// Only the two account names are URL-encoded, in GB2312, so a Chinese character
			// becomes two percent-escaped bytes; the signature above uses the unencoded names.
			p2_RequestData += "&p4_TargetName=" + System.Web.HttpUtility.UrlEncode(p4_TargetName,System.Text.Encoding.GetEncoding("gb2312"));
			p2_RequestData += "&p5_SourceName=" + System.Web.HttpUtility.UrlEncode(p5_SourceName,System.Text.Encoding.GetEncoding("gb2312"));
			p2_RequestData += "&hmac=" +  Digest.HmacSign(hmac,keyValue);

			//=============================
			string returnUrl = "",r0_Cmd = "",r1_Code = "",hmacBack = "";
			// Blocking call; despite its name, returnUrl holds the response text returned by
			// HttpUtils.SendRequest.
			returnUrl = HttpUtils.SendRequest(nodeAuthorizationURL_2,p2_RequestData);

			//===============
			r0_Cmd = FormatQueryString.GetQueryString("r0_Cmd",returnUrl,'\n');
			r1_Code = FormatQueryString.GetQueryString("r1_Code",returnUrl,'\n');
			hmacBack = FormatQueryString.GetQueryString("hmac",returnUrl,'\n');
			// The result receives only r1_Code and the full response text; the other reply fields
			// stay reachable through that text.
			BuyDiffluenceSvaTransferResult svaTransferResult = new BuyDiffluenceSvaTransferResult(r1_Code,returnUrl);
			return svaTransferResult;
		}

		/// <summary>
		///不分流退款（交易全额退款） 
		/// </summary>
		/// <param name="p1_MerId">商户编号</param>
		/// <param name="keyValue">商户编号对应的密钥</param> 
		/// <param name="p2_TrxId">支付交易流水号</param>
		/// <param name="p3_Desc">退款申请描述</param>
		/// <param name="p4_Details">退款详细订单信息</param>
		/// <param name="p5_Amt">退款总金额为该订单的总金额</param>
		/// <returns></returns>
		public static BuyDiffluenceRefundResult RefundExt(string p1_MerId,string keyValue,string p2_TrxId,string p3_Desc,string p4_Details,
			string p5_Amt)
		{
			/////// 计算加密数据 /////
			string hmac = "";
			// Signed order is command, merchant ID, transaction ID, description, details, amount;
			// description and details are signed before their GB2312 URL encoding.
			hmac += "RefundExt";
			hmac += p1_MerId;
			hmac += p2_TrxId;
			hmac += p3_Desc;
			hmac += p4_Details;
			hmac += p5_Amt;

			//==================================
			string p2_RequestData = "";
			// Sent to nodeAuthorizationURL, the same endpoint PaymentConfirm uses.
			p2_RequestData += "?p0_Cmd=RefundExt";
			p2_RequestData += "&p1_MerId=" +p1_MerId;
			p2_RequestData += "&p2_TrxId=" +p2_TrxId;
			// The two free-text fields are the only encoded ones; transaction ID and amount are
			// appended raw.
			p2_RequestData += "&p3_Desc=" + System.Web.HttpUtility.UrlEncode(p3_Desc,System.Text.Encoding.GetEncoding("gb2312"));
			p2_RequestData += "&p4_Details=" + System.Web.HttpUtility.UrlEncode(p4_Details,System.Text.Encoding.GetEncoding("gb2312"));
			p2_RequestData += "&p5_Amt=" +p5_Amt;
			p2_RequestData += "&hmac=" +  Digest.HmacSign(hmac,keyValue);

			//=============================
			string returnUrl = "",r0_Cmd = "",r1_Code = "",hmacBack = "";
			returnUrl = HttpUtils.SendRequest(nodeAuthorizationURL,p2_RequestData);

			//===============
			r0_Cmd = FormatQueryString.GetQueryString("r0_Cmd",returnUrl,'\n');
			r1_Code = FormatQueryString.GetQueryString("r1_Code",returnUrl,'\n');
			hmacBack = FormatQueryString.GetQueryString("hmac",returnUrl,'\n');
			// An empty string fills the result's second constructor argument; the code and raw
			// reply come from the response.
			BuyDiffluenceRefundResult buyDiffluenceRefundResult = new BuyDiffluenceRefundResult(r1_Code,"",returnUrl);
			return buyDiffluenceRefundResult;
		}

		/// <summary>
		/// 担保代收产品确认 
		/// </summary>
		/// <param name="p1_MerId">商户编号</param>
		/// <param name="keyValue">商户编号对应的密钥</param> 
		/// <param name="p2_TrxId">支付交易流水号</param>
		/// <returns></returns>
		public static BuyDiffluencePaymentConfirmResult PaymentConfirm(string p1_MerId,string keyValue,string p2_TrxId)
		{
			/////// 计算加密数据 /////
			string hmac = "";
			// For example, merchant "10001" and transaction "T1" give the signed string
			// "PaymentConfirm10001T1".
			hmac += "PaymentConfirm";
			hmac += p1_MerId;
			hmac += p2_TrxId;

			//==================================
			string p2_RequestData = "";
			p2_RequestData += "?p0_Cmd=PaymentConfirm";
			p2_RequestData += "&p1_MerId=" +p1_MerId;
			p2_RequestData += "&p2_TrxId=" +p2_TrxId;
			p2_RequestData += "&hmac=" +  Digest.HmacSign(hmac,keyValue);

			//=============================
			string returnUrl = "",r0_Cmd = "",r1_Code = "",hmacBack = "";
			// Same request-and-parse pattern as RefundExt, against nodeAuthorizationURL, with only
			// the code and raw reply kept in the result.
			returnUrl = HttpUtils.SendRequest(nodeAuthorizationURL,p2_RequestData);

			//===============
			r0_Cmd = FormatQueryString.GetQueryString("r0_Cmd",returnUrl,'\n');
			r1_Code = FormatQueryString.GetQueryString("r1_Code",returnUrl,'\n');
			hmacBack = FormatQueryString.GetQueryString("hmac",returnUrl,'\n');
			BuyDiffluencePaymentConfirmResult buyDiffluencePaymentConfirmResult = 
				new BuyDiffluencePaymentConfirmResult(r1_Code,returnUrl);
			return buyDiffluencePaymentConfirmResult;
		}
		

		/// <summary>
		/// 从间连商户账户向直连商户账户划款接口
		/// formId 用于指定该form的名称（时间戳表示形式 yyyymmddhhmmss）
		/// </summary>
		public static String IndirectLoadFrom(string p1_MerId,string keyValue,string p2_Order,string p3_Amt,string pd_FrpId,string pe_TargetId,string formId)
		{
			string strUrl = "";

			///// 计算加密数据 /////
			string hmac = "";
			// The signed command "IndirectLoad" matches the posted p0_Cmd and the string in
			// IndirectLoadUrl, so both builders sign identical inputs identically.
			hmac += "IndirectLoad";
			hmac += p1_MerId;
			hmac += p2_Order;
			hmac += p3_Amt;
			hmac += pd_FrpId;
			hmac += pe_TargetId;
			//================================
			strUrl += "<form name='" + AttributeValue(formId) + "' action='" + AttributeValue(nodeAuthorizationURL_3) + "' method='post'>";
			strUrl += "<input type='hidden' name='p0_Cmd' value='IndirectLoad'>";
			strUrl += "<input type='hidden' name='p1_MerId' value='"+ AttributeValue(p1_MerId) +"'>"; //商家编号
			strUrl += "<input type='hidden' name='p2_Order' value='"+ AttributeValue(p2_Order) +"'>"; //商家订单号
			strUrl += "<input type='hidden' name='p3_Amt' value='"+  AttributeValue(p3_Amt) +"'>"; //支付金额
			strUrl += "<input type='hidden' name='pd_FrpId' value='"+ AttributeValue(pd_FrpId) +"'>";
			strUrl += "<input type='hidden' name='pe_TargetId' value='"+ AttributeValue(pe_TargetId) +"'>";
			// Gives the same hmac that IndirectLoadUrl sends for identical arguments, encoded here
			// only for the attribute.
			strUrl += "<input type='hidden' name='hmac' value='" + AttributeValue(Digest.HmacSign(hmac,keyValue)) + "'>";
			strUrl += "</form>";

			return strUrl;
		}

		/// <summary>
		/// 从间连商户账户向直连商户账户划款接口
		/// </summary>
		public static String IndirectLoadUrl(string p1_MerId,string keyValue,string p2_Order,string p3_Amt,string pd_FrpId,string pe_TargetId)
		{
			// Same signature source and order as IndirectLoadFrom: command, merchant, order,
			// amount, pd_FrpId, pe_TargetId.
			string hmac = "";
			hmac += "IndirectLoad";
			hmac += p1_MerId;
			hmac += p2_Order;
			hmac += p3_Amt;
			hmac += pd_FrpId;
			hmac += pe_TargetId;

			string requestUrl = "";
			// Unlike the server-side calls, this builds the complete URL including the endpoint
			// and returns it without sending anything.
			requestUrl += nodeAuthorizationURL_3;
			requestUrl += "?p0_Cmd=IndirectLoad";
			requestUrl += "&p1_MerId=" +p1_MerId;
			requestUrl += "&p2_Order=" +p2_Order;
			requestUrl += "&p3_Amt=" +p3_Amt;
			requestUrl += "&pd_FrpId=" +pd_FrpId;
			// Only pe_TargetId is GB2312 URL-encoded; order, amount and pd_FrpId are appended raw
			// and must not contain reserved URL characters.
			requestUrl += "&pe_TargetId=" + System.Web.HttpUtility.UrlEncode(pe_TargetId,System.Text.Encoding.GetEncoding("gb2312"));
			requestUrl += "&hmac=" + Digest.HmacSign(hmac,keyValue);

			return requestUrl;
		}


		/* 属性定义 */
		/* for Get/Set */
		//======================

		public static String NodeAuthorizationURL
		{
			get 
			{
				return nodeAuthorizationURL;
			}
			// Replaces the endpoint for all later calls in the process; RefundExt and
			// PaymentConfirm read the field at call time.
			set 
			{
				nodeAuthorizationURL = value;
			}
		}
		//======================

		public static String NodeAuthorizationURL_1
		{
			get 
			{
				return nodeAuthorizationURL_1;
			}
			// Changes the action of every form IndirectRegisterForm builds afterwards.
			set 
			{
				nodeAuthorizationURL_1 = value;
			}
		}
		//======================

		public static String NodeAuthorizationURL_2
		{
			get 
			{
				return nodeAuthorizationURL_2;
			}
			// Overrides the value read from configuration and changes where SvaTransfer sends.
			set 
			{
				nodeAuthorizationURL_2 = value;
			}
		}

		//======================

		public static String NodeAuthorizationURL_3
		{
			get 
			{
				return nodeAuthorizationURL_3;
			}
			// Affects both IndirectLoadFrom and IndirectLoadUrl from the next call on.
			set 
			{
				nodeAuthorizationURL_3 = value;
			}
		}

		//======================

		public static String NodeAuthorizationURL_4
		{
			get 
			{
				return nodeAuthorizationURL_4;
			}
			set 
			{
				nodeAuthorizationURL_4 = value;
			}
		}
		//======================
	}
}
