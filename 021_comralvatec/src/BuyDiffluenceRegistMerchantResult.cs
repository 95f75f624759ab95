using System;
using System.Security.Cryptography;
using com.ralvatec;

namespace com.ralvatec
{
	/// <summary>
	/// 商户注册接口返回结果
	/// </summary>
	[Serializable]
	public class BuyDiffluenceRegistMerchantResult
	{
		/// <summary>
		/// 命令（CreateMerchant）
		/// </summary>
		private string r0_Cmd;
		/// <summary>
		/// Response.Code
		/// </summary>
		private string r1_Code;
		/// <summary>
		/// 对账平台商户编号
		/// </summary>
		private string r2_MerId;
		/// <summary>
		/// 保持金返回码
		/// </summary>
		private string rc_bailAmountRetCode;
		/// <summary>
		/// 签名数据
		/// </summary>
		private string hmac;
		/// <summary>
		/// 操作失败原因描述
		/// </summary>
		private string errorMsg;

		/// <summary>
		/// 操作结果
		/// alipayRetCode：表示支付宝合作商户号设置失败
		/// wwwAccountRetCode：表示商户账户设置失败
		/// subAccountCode：表示虚拟子账号设置失败
		/// bailAmountRetCode:表示保障金设置失败
		/// 1：	表示成功
		/// 其它失败返回值，请对照通用应答错误码进行错误处理
		/// </summary>
		private string returnCode;
		/// <summary>
		/// 返回对账平台商户编号
		/// </summary>
		private string returnMerId;
		/// <summary>
		/// 返回原来的查询字符串
		/// </summary>
		private string returnAllPara;


		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="r0_Cmd">命令</param>
		/// <param name="r1_Code">Response.Code</param>
		/// <param name="r2_MerId">对账平台商户编号</param>
		/// <param name="rc_bailAmountRetCode">保持金返回码</param>
		/// <param name="hmac">交易报文的摘要</param>
		/// <param name="errorMsg">操作失败原因描述</param>
		/// <param name="para">原来的查询字符串</param>
		public BuyDiffluenceRegistMerchantResult(string r0_Cmd,string r1_Code,string r2_MerId,string rc_bailAmountRetCode,
			string hmac,string errorMsg,string para)
		{
			// Every argument is stored unchanged, null included. Nothing here is parsed or
			// validated.
			this.r0_Cmd = r0_Cmd;
			this.r1_Code = r1_Code;
			this.r2_MerId = r2_MerId;
			this.rc_bailAmountRetCode = rc_bailAmountRetCode;
			this.hmac = hmac;
			// errorMsg comes straight from the caller. Unlike EposSaleResult, no message text is
			// derived from the code.
			this.errorMsg = errorMsg;

			// ReturnCode and ReturnMerId always equal R1_Code and R2_MerId. Neither pair has a
			// setter, so they cannot drift apart after construction.
			returnCode = r1_Code;
			returnMerId = r2_MerId;
			// para is held only as ReturnAllPara. No other field keeps the raw query string.
			returnAllPara = para;
		}


		/// <summary>
		/// 命令 （ReplyRegistMerchant）
		/// </summary>
		public string R0_Cmd
		{
			get{return r0_Cmd;}
		}
		/// <summary>
		/// 操作结果
		/// alipayRetCode：表示支付宝合作商户号设置失败
		/// wwwAccountRetCode：表示商户账户设置失败
		/// subAccountCode：表示虚拟子账号设置失败
		/// bailAmountRetCode:表示保障金设置失败
		/// 1：	表示成功
		/// 其它失败返回值，请对照通用应答错误码进行错误处理
		/// </summary>
		public string R1_Code
		{
			get{return r1_Code;}
		}
		/// <summary>
		/// 对账平台商户编号
		/// </summary>
		public string R2_MerId
		{
			get{return r2_MerId;}
		}
		/// <summary>
		/// 保持金返回码
		/// 1：表示成功
		/// 负数：表示错误码
		/// </summary>
		public string Rc_bailAmountRetCode
		{
			// The value is a string, so the caller must compare "1" as text or parse it to test
			// for a negative code.
			get{return rc_bailAmountRetCode;}
		}
		/// <summary>
		/// 签名数据
		/// </summary>
		public string Hmac
		{
			get{return hmac;}
		}
		/// <summary>
		/// 操作失败原因描述
		/// </summary>
		public string ErrorMsg
		{
			get{return errorMsg;}
		}
		/// <summary>
		/// 操作结果
		/// alipayRetCode：表示支付宝合作商户号设置失败
		/// wwwAccountRetCode：表示商户账户设置失败
		/// subAccountCode：表示虚拟子账号设置失败
		/// bailAmountRetCode:表示保障金设置失败
		/// 1：	表示成功
		/// 其它失败返回值，请对照通用应答错误码进行错误处理
		/// </summary>
		public string ReturnCode
		{
			get{return returnCode;}
		}
		/// <summary>
		/// 返回对账平台商户编号
		/// </summary>
		public string ReturnMerId
		{
			get{return returnMerId;}
		}
		/// <summary>
		/// 返回原来的查询字符串
		/// </summary>
		public string ReturnAllPara
		{
			get{return returnAllPara;}
		}
	}
}
