using System;

namespace com.ralvatec
{
	/// <summary>
	/// 商户余额查询返回对象
	/// </summary>
	[Serializable]
	public class BuyDiffluenceQueryBalanceResult
	{
		private string r0_Cmd;
		private string r1_Code;
		private string r2_Blance;
		private string r3_Frozen;
		private string hmac;
		private string returnCode;
		private string returnBlance;
		private string returnFrozen;
		private string returnAllPara;

		/// <summary>
		/// Balance and frozen amounts stay strings, as the comments give them in yuan. No numeric
		/// conversion happens here, so an empty or malformed amount fails only where the caller
		/// parses it.
		/// </summary>
		public BuyDiffluenceQueryBalanceResult(string r0_Cmd,string r1_Code,
			string r2_Blance,string r3_Frozen,string hmac,
			string para)
		{
			this.r0_Cmd = r0_Cmd;
			this.r1_Code = r1_Code;
			this.r2_Blance = r2_Blance;
			this.r3_Frozen = r3_Frozen;
			this.hmac = hmac;

			// The Return* fields copy the r* fields one for one. Both sets are read-only after
			// construction.
			returnCode = r1_Code;
			returnBlance = r2_Blance;
			returnFrozen = r3_Frozen;
			returnAllPara = para;
		}
		/// <summary>
		/// 命令 （QueryBalance）
		/// </summary>
		public string R0_Cmd
		{
			get{return r0_Cmd;}
		}
		/// <summary>
		/// Success：操作成功；
		/// ParamError：参数错误 
		/// </summary>
		public string R1_Code
		{
			get{return r1_Code;}
		}
		/// <summary>
		/// 可用余额，单位是元
		/// </summary>
		public string R2_Blance
		{
			get{return r2_Blance;}
		}
		/// <summary>
		/// 冻结金额，单位是元
		/// </summary>
		public string R3_Frozen
		{
			get{return r3_Frozen;}
		}
		/// <summary>
		/// 签名数据
		/// </summary>
		public string Hmac
		{
			get{return hmac;}
		}
		/// <summary>
		/// Success：操作成功；
		/// ParamError：参数错误 
		/// </summary>
		public string ReturnCode
		{
			get{return returnCode;}
		}
		/// <summary>
		/// 可用余额
		/// </summary>
		public string ReturnBlance
		{
			get{return returnBlance;}
		}
		/// <summary>
		/// 冻结金额
		/// </summary>
		public string ReturnFrozen
		{
			get{return returnFrozen;}
		}
		/// <summary>
		/// 原来的查询字符串
		/// </summary>
		public string ReturnAllPara
		{
			get{return returnAllPara;}
		}
	}
}
