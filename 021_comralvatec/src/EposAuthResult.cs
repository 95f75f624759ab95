/*
 * Holds the reply to a pre-authorization order request. The constructor stores the reply fields,
 * the request URL and the raw response, and turns the result code into a Chinese message. All
 * members are read-only getters, and the class is serializable.
 */
using System;

namespace com.ralvatec
{
	/// <summary>
	/// EposAuthResult 的摘要说明。
	/// </summary>
	[Serializable]
	public class EposAuthResult
	{
		private string r0_Cmd;
		private string r1_Code;
		private string r2_TrxId;
		private string r6_Order;
		private string ru_TimeOut;
		private string hmac;

		/// <summary>
		/// Null unless r1_Code exactly equals one of the eight mapped codes.
		/// </summary>
		private string errMsg;
		private string reqUrl;
		private string reqResult;
		
		public EposAuthResult(string r0_Cmd,string r1_Code,string r2_TrxId,string r6_Order,string ru_TimeOut,string hmac,string reqUrl,string reqResult)
		{
			this.r0_Cmd = r0_Cmd;
			this.r1_Code = r1_Code;
			this.r2_TrxId = r2_TrxId;
			this.r6_Order = r6_Order;
			this.ru_TimeOut = ru_TimeOut;
			this.hmac = hmac;

			// Kept verbatim beside the parsed fields, so callers can read the raw exchange.
			this.reqUrl = reqUrl;
			this.reqResult = reqResult;
			
			// Only "1" means the order was created. For example, "66" gives 订单金额过小 (amount too
			// small), and "-100" means unknown error.
			if ( r1_Code == "1" ) 
			{
				this.errMsg = "创建预授权订单成功";
			}
			else if ( r1_Code == "66" ) 
			{
				this.errMsg = "订单金额过小";
			}
			else if ( r1_Code == "1000" ) 
			{
				this.errMsg = "商户编号不存在";
			}
			else if ( r1_Code == "3001" ) 
			{
				this.errMsg = "手机号格式错误";
			}
			else if ( r1_Code == "3002" ) 
			{
				this.errMsg = "创建订单异常";
			}
			else if ( r1_Code == "3003" ) 
			{
				this.errMsg = "创建交易异常";
			}
			else if ( r1_Code == "3004" ) 
			{
				this.errMsg = "生成人工事件异常";
			}						
			else if ( r1_Code == "-100" ) 
			{
				this.errMsg = "未知错误";
			}		
		}

		public string R0_Cmd 
		{
			get 
			{
				return r0_Cmd;
			}
		}

		public string R1_Code 
		{
			get 
			{
				return r1_Code;
			}
		}

		public string R2_TrxId 
		{
			get 
			{
				return r2_TrxId;
			}
		}

		public string R6_Order 
		{
			get 
			{
				return r6_Order;
			}
		}

		public string Ru_TimeOut 
		{
			get 
			{
				return ru_TimeOut;
			}
		}

		public string Hmac 
		{
			get 
			{
				return hmac;
			}
		}

		public string ErrMsg 
		{
			get 
			{
				return errMsg;
			}
		}

		public string ReqUrl 
		{
			get 
			{
				return reqUrl;
			}
		}

		public string ReqResult 
		{
			get 
			{
				return reqResult;
			}
		}
		
	}
}
