/*
 * Sends signed Epos card commands to a gateway URL and checks the signatures on its callbacks.
 * Each command method concatenates a fixed command name and its arguments, in a set order, into a
 * signing string. It then builds a query string, with some fields GB2312 URL-encoded, and appends
 * Digest.HmacSign of the signing string. The URL and query string go to HttpUtils.SendRequest,
 * named fields are read back from the reply with FormatQueryString.GetQueryString, and everything
 * is wrapped in a result object. That object also keeps the full request URL and the raw reply.
 * All methods share one static gateway URL, which NodeAuthorizationURL can replace.
 */
using System;
using System.Web;

namespace com.ralvatec
{
	/// <summary>
	/// 功能：Epos接口
	/// </summary>
	public abstract class Epos
	{
		/// <summary>
		/// Read when the class is first initialised, from the Epos.NodeAuthorizationURL app
		/// setting, with a built-in default used when that key is absent.
		/// </summary>
		private static string nodeAuthorizationURL = System.Configuration.ConfigurationManager.AppSettings["Epos.NodeAuthorizationURL"] ?? "https://www.ralvatec.com/app-merchant-proxy/command";

		/// <summary>
		/// Requests a pre-authorisation and returns the parsed reply. No argument is validated
		/// here, and C# concatenation treats null as empty. A null argument therefore adds nothing
		/// to the signature and leaves an empty value after its name in the query string.
		/// </summary>
		public static EposAuthResult EposAuth(
			string p1_MerId, 		//商户编号
			string keyValue, //密钥
			string p2_Order,   //商户订单编号
			string p4_Cur,		//交易币种,固定值"CNY"
			string p5_Pid,		//商品名称
			string p8_Url,		//商户接收支付成功数据的地址
			string pa_CredType, //支付卡类型
			string pb_CredCode,	//支付卡号
			string pd_FrpId,	//使用预付费卡时需要指定付款方式
			String pe_BuyerTel,	//支付人手机号
			string pf_BuyerName,//支付人姓名
			string pm_Period,	//预授权有效期
			string pn_Unit,      //预授权有效期单位
			string pt_ActId,    //交易认证方式，二期交易认证
			string pa0_Mode,     //交易认证模式，二期交易认证
			string pa1_AuthorizeAmount, //预授权金额
			string pa2_ExpireYear,	//支付卡有效期（年）
			string pa3_ExpireMonth,	//支付卡有效期（月）
			string pa4_CVV,   //CVV授权码
			string pa5_BankBranch,	//支付信用卡开户行及支行
			string pa6_CardType //卡类型			
			)
		{	         
			//签名计算串，注意顺序
			string hmacSafe = "";
			// Only raw, unencoded values are signed, in exactly this order after the command name.
			// Adding, dropping or reordering a field changes the HMAC the gateway has to match.
			hmacSafe += "EposAuth";
			hmacSafe += p1_MerId;              
			hmacSafe += p2_Order;          
			hmacSafe += p4_Cur;              
			hmacSafe += p5_Pid;                 
			hmacSafe += p8_Url;                  
			hmacSafe += pa_CredType;              
			hmacSafe += pb_CredCode;                
			hmacSafe += pd_FrpId;            
			hmacSafe += pe_BuyerTel;             
			hmacSafe += pf_BuyerName;              
			hmacSafe += pm_Period;                
			hmacSafe += pn_Unit;                
			hmacSafe += pt_ActId;              
			hmacSafe += pa0_Mode;               
			hmacSafe += pa1_AuthorizeAmount;             
			hmacSafe += pa2_ExpireYear;                
			hmacSafe += pa3_ExpireMonth;               
			hmacSafe += pa4_CVV;              
			hmacSafe += pa5_BankBranch;               
			hmacSafe += pa6_CardType;
			
			//request postdata
			string srcString = "";	
			// Product name, notify URL, credential type, buyer name and bank branch are
			// URL-encoded with GB2312. Every other value is appended as is, so an '&' or '='
			// inside one of them would split the query.
			srcString = "?p0_Cmd=EposAuth";
			srcString = srcString + "&p1_MerId=" + p1_MerId;
			srcString = srcString + "&p2_Order=" + p2_Order;
			srcString = srcString + "&p4_Cur=" + p4_Cur;
			srcString = srcString + "&p5_Pid=" + HttpUtility.UrlEncode(p5_Pid, System.Text.Encoding.GetEncoding("gb2312"));
			srcString = srcString + "&p8_Url=" + HttpUtility.UrlEncode(p8_Url, System.Text.Encoding.GetEncoding("gb2312"));
			srcString = srcString + "&pa_CredType=" + HttpUtility.UrlEncode(pa_CredType, System.Text.Encoding.GetEncoding("gb2312"));
			srcString = srcString + "&pb_CredCode=" + pb_CredCode;
			srcString = srcString + "&pd_FrpId=" + pd_FrpId;
			srcString = srcString + "&pe_BuyerTel=" + pe_BuyerTel;
			srcString = srcString + "&pf_BuyerName=" + HttpUtility.UrlEncode(pf_BuyerName, System.Text.Encoding.GetEncoding("gb2312"));
			srcString = srcString + "&pm_Period=" + pm_Period;
			srcString = srcString + "&pn_Unit=" + pn_Unit;
			srcString = srcString + "&pt_ActId=" + pt_ActId;
			srcString = srcString + "&pa0_Mode=" + pa0_Mode;
			srcString = srcString + "&pa1_AuthorizeAmount=" + pa1_AuthorizeAmount;
			srcString = srcString + "&pa2_ExpireYear=" + pa2_ExpireYear;
			srcString = srcString + "&pa3_ExpireMonth=" + pa3_ExpireMonth;;
			srcString = srcString + "&pa4_CVV=" + pa4_CVV;
			srcString = srcString + "&pa5_BankBranch=" + HttpUtility.UrlEncode(pa5_BankBranch, System.Text.Encoding.GetEncoding("gb2312"));
			srcString = srcString + "&pa6_CardType=" + pa6_CardType;
			// The hmac comes last and is computed from hmacSafe, not from the encoded query
			// string.
			srcString = srcString + "&hmac=" + Digest.HmacSign(hmacSafe, keyValue);
			
			//post request
			string highStr = HttpUtils.SendRequest(nodeAuthorizationURL, srcString);
				
			//parse the result
			string r0_Cmd = FormatQueryString.GetQueryString("r0_Cmd",highStr,'\n');
			// Here r1_Code is passed on exactly as read; unlike the other commands, no "-0"
			// default is applied when it is missing.
			string r1_Code= FormatQueryString.GetQueryString("r1_Code",highStr,'\n');
			string r2_TrxId= FormatQueryString.GetQueryString("r2_TrxId",highStr,'\n');
			string r6_Order= FormatQueryString.GetQueryString("r6_Order",highStr,'\n');
			string ru_Timeout= FormatQueryString.GetQueryString("ru_Timeout",highStr,'\n');
			string hmac= FormatQueryString.GetQueryString("hmac",highStr,'\n');
			// The stored request URL is the gateway URL plus the same query string given to
			// SendRequest, hmac included.
			EposAuthResult eposAuthResult= new EposAuthResult(r0_Cmd,r1_Code,r2_TrxId,r6_Order,ru_Timeout,hmac,nodeAuthorizationURL+srcString,highStr);
			return eposAuthResult;
		}


		/// <summary>
		/// Checks a pre-authorisation callback by rebuilding its signing string and comparing it
		/// with the received hmac. No command-name prefix is added; the callback's own r0_Cmd
		/// follows the merchant id.
		/// </summary>
		public static bool EposAuthVerifyCallback(string p1_MerId,
			string keyValue, //密钥
			string r0_Cmd,
			string r1_Code,
			string ra_Order,
			string rb_TrxId,
			string rc_Amt,
			string hmac)
		{
			//签名计算串，注意顺序
			string sHmacSafe = "";
			// Example: merchant "M1", command "EposAuth", code "1", order "O1", trade "T1" and
			// amount "2.00" give the signing string "M1EposAuth1O1T12.00".
			sHmacSafe += p1_MerId;
			sHmacSafe += r0_Cmd;
			sHmacSafe += r1_Code;
			sHmacSafe += ra_Order;
			sHmacSafe += rb_TrxId;
			sHmacSafe += rc_Amt;
			//CallBack hmac
			if (hmac == Digest.HmacSign(sHmacSafe, keyValue))
			{	
				// Reached only on a character-for-character match; HmacSign yields lowercase hex,
				// so an uppercase hmac takes the false branch.
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Sends EposConf for the authorisation identified by pb_TrxId with amount and currency; no
		/// order, card or buyer data is sent.
		/// </summary>
		public static EposConfResult EposConf(
			string p1_MerId, 	//商户编号
			string keyValue,    //密钥	
			string p3_Amt,		// 交易金额	
			string p4_Cur,		//交易币种,固定值"CNY"
			string pb_TrxId     //授权所交易号
			)
		{
			string hmacSafe="";
			// Example: merchant "M1", amount "10.00", currency "CNY" and trade "T1" give the
			// signing string "EposConfM110.00CNYT1".
			hmacSafe += "EposConf";
			hmacSafe += p1_MerId;
			hmacSafe += p3_Amt;
			hmacSafe += p4_Cur;
			hmacSafe += pb_TrxId;

			//request postdata
			string srcString="";	
			// No field of this command is URL-encoded.
			srcString ="?p0_Cmd=EposConf";
			srcString = srcString + "&p1_MerId=" + p1_MerId;
			srcString = srcString + "&p3_Amt=" + p3_Amt;
			srcString = srcString + "&p4_Cur=" + p4_Cur;
            srcString = srcString + "&pb_TrxId=" + pb_TrxId;
			srcString = srcString + "&hmac=" + Digest.HmacSign(hmacSafe,keyValue);

			//post request
			string highStr=HttpUtils.SendRequest(nodeAuthorizationURL,srcString);

			//parse the result
			string r0_Cmd= FormatQueryString.GetQueryString("r0_Cmd",highStr,'\n');
			string r1_Code= FormatQueryString.GetQueryString("r1_Code",highStr,'\n');
			string r2_TrxId= FormatQueryString.GetQueryString("r2_TrxId",highStr,'\n');
			string r6_Order= FormatQueryString.GetQueryString("r6_Order",highStr,'\n');
			string hmac= FormatQueryString.GetQueryString("hmac",highStr,'\n');
			// An empty or missing result code is replaced by "-0", so callers of this method
			// always receive a non-empty r1_Code.
			if(r1_Code==""||r1_Code==null)
				r1_Code="-0";
            EposConfResult eposConfResult= new EposConfResult(r0_Cmd,r1_Code,r2_TrxId,r6_Order,hmac,nodeAuthorizationURL+srcString,highStr);
			return eposConfResult;
		}

		public static EposCancelResult EposCancel(
			string p1_MerId, 						//商户编号
			string keyValue, //密钥
			string pb_TrxId    //授权所交易号
			)
		{
			//签名计算串，注意顺序
			string hmacSafe="";
			// Only the command name, merchant id and trade id are signed, in that order; for
			// example, merchant "M1" and trade "T1" give "EposCancelM1T1".
			hmacSafe += "EposCancel";
			hmacSafe += p1_MerId;
			hmacSafe += pb_TrxId;
			
			//request postdata
			string srcString = "";
			srcString = "?p0_Cmd=EposCancel";
			srcString = srcString + "&p1_MerId=" + p1_MerId;
			srcString = srcString + "&pb_TrxId=" + pb_TrxId;
			srcString = srcString + "&hmac=" + Digest.HmacSign(hmacSafe, keyValue);
			
			//post request
			string highStr = HttpUtils.SendRequest(nodeAuthorizationURL, srcString);

			//parse the result
			string r1_Code= FormatQueryString.GetQueryString("r1_Code",highStr,'\n');
			string r0_Cmd= FormatQueryString.GetQueryString("r0_Cmd",highStr,'\n');
			string r2_TrxId= FormatQueryString.GetQueryString("r2_TrxId",highStr,'\n');
			string r6_Order= FormatQueryString.GetQueryString("r6_Order",highStr,'\n');
			string hmac= FormatQueryString.GetQueryString("hmac",highStr,'\n');
			// Same "-0" default as EposConf when no result code comes back.
			if(r1_Code==""||r1_Code==null)
                r1_Code="-0";
			EposCancelResult eposCancelResult= new EposCancelResult(r0_Cmd,r1_Code,r2_TrxId,r6_Order,hmac,nodeAuthorizationURL+srcString,highStr);
			return eposCancelResult;
		}


		/// <summary>
		/// Requests a direct sale with the same card and buyer fields as EposAuth, except that
		/// p3_Amt takes the place of the pre-authorisation period, unit and amount.
		/// </summary>
		public static EposSaleResult EposSale(
			string p1_MerId, 						//商户编号
			string keyValue,          //密钥
			string p2_Order,   //商户订单编号
			string p3_Amt,		//交易金额
			string p4_Cur,		//交易币种,固定值"CNY"
			string p5_Pid,		//商品名称
			string p8_Url,		//商户接收支付成功数据的地址
			string pa_CredType, //支付卡类型
			string pb_CredCode,	//支付卡号
			string pd_FrpId,	//使用预付费卡时需要指定付款方式
			string pe_BuyerTel,	//支付人手机号
			string pf_BuyerName,//支付人姓名
			string pt_ActId,    //交易认证方式，二期交易认证
			string pa0_Mode,     //交易认证模式，二期交易认证
			string pa2_ExpireYear,	//支付卡有效期（年）
			string pa3_ExpireMonth,	//支付卡有效期（月）
			string pa4_CVV,   //CVV授权码
			string pa5_BankBranch,	//支付信用卡开户行及支行
			string pa6_CardType //卡类型			
			)
		{	         
			//签名计算串，注意顺序
			string hmacSafe = "";
			hmacSafe += "EposSale";
			hmacSafe += p1_MerId;              
			hmacSafe += p2_Order;
			// Here p3_Amt sits between the order number and the currency in the signing string.
			hmacSafe += p3_Amt;          
			hmacSafe += p4_Cur;              
			hmacSafe += p5_Pid;                 
			hmacSafe += p8_Url;                  
			hmacSafe += pa_CredType;              
			hmacSafe += pb_CredCode;                
			hmacSafe += pd_FrpId;            
			hmacSafe += pe_BuyerTel;             
			hmacSafe += pf_BuyerName;
			hmacSafe += pt_ActId;              
			hmacSafe += pa0_Mode;        
			hmacSafe += pa2_ExpireYear;                
			hmacSafe += pa3_ExpireMonth;               
			hmacSafe += pa4_CVV;              
			hmacSafe += pa5_BankBranch;               
			hmacSafe += pa6_CardType;
			
			//request postdata
			string srcString = "";	
			srcString = "?p0_Cmd=EposSale";
			srcString = srcString + "&p1_MerId=" + p1_MerId;
			srcString = srcString + "&p2_Order=" + p2_Order;
			srcString = srcString + "&p3_Amt=" + p3_Amt;
			srcString = srcString + "&p4_Cur=" + p4_Cur;
			srcString = srcString + "&p5_Pid=" + HttpUtility.UrlEncode(p5_Pid, System.Text.Encoding.GetEncoding("gb2312"));
			srcString = srcString + "&p8_Url=" + HttpUtility.UrlEncode(p8_Url, System.Text.Encoding.GetEncoding("gb2312"));
			// Unlike in EposAuth, pa_CredType is sent without URL encoding here; only product
			// name, notify URL, buyer name and bank branch are GB2312-encoded.
			srcString = srcString + "&pa_CredType=" + pa_CredType;
			srcString = srcString + "&pb_CredCode=" + pb_CredCode;
			srcString = srcString + "&pd_FrpId=" + pd_FrpId;
			srcString = srcString + "&pe_BuyerTel=" + pe_BuyerTel;
			srcString = srcString + "&pf_BuyerName=" + HttpUtility.UrlEncode(pf_BuyerName, System.Text.Encoding.GetEncoding("gb2312"));
			srcString = srcString + "&pt_ActId=" + pt_ActId;
			srcString = srcString + "&pa0_Mode=" + pa0_Mode;
			srcString = srcString + "&pa2_ExpireYear=" + pa2_ExpireYear;
			srcString = srcString + "&pa3_ExpireMonth=" + pa3_ExpireMonth;;
			srcString = srcString + "&pa4_CVV=" + pa4_CVV;
			srcString = srcString + "&pa5_BankBranch=" + HttpUtility.UrlEncode(pa5_BankBranch, System.Text.Encoding.GetEncoding("gb2312"));
			srcString = srcString + "&pa6_CardType=" + pa6_CardType;
			srcString = srcString + "&hmac=" + Digest.HmacSign(hmacSafe, keyValue);
			
			//post request
			string highStr = HttpUtils.SendRequest(nodeAuthorizationURL, srcString);
				
			//parse the result
			string r1_Code= FormatQueryString.GetQueryString("r1_Code",highStr,'\n');
			string r0_Cmd= FormatQueryString.GetQueryString("r0_Cmd",highStr,'\n');
			string r2_TrxId= FormatQueryString.GetQueryString("r2_TrxId",highStr,'\n');
			string r6_Order= FormatQueryString.GetQueryString("r6_Order",highStr,'\n');
			string hmac= FormatQueryString.GetQueryString("hmac",highStr,'\n');
			// A missing or empty result code becomes "-0", as in EposConf and EposCancel.
			if(r1_Code==""||r1_Code==null)
                r1_Code="-0";
			EposSaleResult eposSaleResult= new EposSaleResult(r0_Cmd,r1_Code,r2_TrxId,r6_Order,hmac,nodeAuthorizationURL+srcString,highStr);
			return eposSaleResult;
		}

		/// <summary>
		/// Applies the same check as EposAuthVerifyCallback to a sale callback. The merchant id,
		/// r0_Cmd, r1_Code, ra_Order, rb_TrxId and rc_Amt are concatenated with no prefix, signed
		/// and compared as lowercase hex.
		/// </summary>
		public static bool EposSaleVerifyCallback(string p1_MerId,
			string keyValue, //密钥
			string r0_Cmd,
			string r1_Code,
			string ra_Order,
			string rb_TrxId,
			string rc_Amt,
			string hmac)
		{
			//签名计算串，注意顺序
			string sHmacSafe = "";
			sHmacSafe += p1_MerId;
			sHmacSafe += r0_Cmd;
			sHmacSafe += r1_Code;
			sHmacSafe += ra_Order;
			sHmacSafe += rb_TrxId;
			sHmacSafe += rc_Amt;
			//CallBack hmac
			if (hmac == Digest.HmacSign(sHmacSafe, keyValue))
			{	
				// Only an exact, case-sensitive match with the recomputed signature returns true.
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Reads or replaces the single static gateway URL. A new value applies to every later call
		/// of every method in the process, and the assigned value is not checked.
		/// </summary>
		public static string NodeAuthorizationURL
		{
			get { return Epos.nodeAuthorizationURL; }
			set { Epos.nodeAuthorizationURL = value; }
		}
	}
}
