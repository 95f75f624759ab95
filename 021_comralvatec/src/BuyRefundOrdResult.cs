using System;

namespace com.ralvatec
{
	/// <summary>
	/// 批量退款申请返回参数
	/// </summary>
	[Serializable]
	public class BuyRefundOrdResult
	{
		/// <summary>
		/// 命令（BatchRefundOrd）
		/// </summary>
		private string r0_Cmd;
		/// <summary>
		/// Response.Code
		/// </summary>
		private string r1_Code;
		/// <summary>
		/// 	退款交易号（批量退款请求申请号）
		/// </summary>
		private string r2_TrxId;
		/// <summary>
		/// 退款总金额
		/// </summary>
		private string r3_Amt;
		/// <summary>
		/// 退款币种（只支持RMB）
		/// </summary>
		private string r4_Cur;
		/// <summary>
		/// 签名数据
		/// </summary>
		private string hmac;

		/// <summary>
		///构造函数
		/// </summary>
		/// <param name="r0_Cmd">0_Cmd</param>
		/// <param name="r1_Code">Response.Code</param>
		/// <param name="r2_TrxId">退款交易号（批量退款请求号）</param>
		/// <param name="r3_Amt">退款总金额</param>
		/// <param name="r4_Cur">退款币种（只支持RMB）</param>
		/// <param name="hmac">签名数据</param>
		public BuyRefundOrdResult(string r0_Cmd,string r1_Code,string r2_TrxId,string r3_Amt,
			string r4_Cur,string hmac)
		{
			// Values are stored exactly as passed, null included. With no setters, a result is
			// fixed once built.
			this.r0_Cmd = r0_Cmd;
			this.r1_Code = r1_Code;
			this.r2_TrxId = r2_TrxId;
			this.r3_Amt = r3_Amt;
			this.r4_Cur = r4_Cur;
			this.hmac = hmac;
		}


		/// <summary>
		/// 命令 （BatchRefundOrd）
		/// </summary>
		public string R0_Cmd
		{
			get{return r0_Cmd;}
			
		}
		/// <summary>
		/// 	申请结果：
		/// Success：申请处理成功
		///	Failed：申请处理失败
		///	ErrorNumber：批次条数超过限制条数（参考附录通用应答错误码）
		///	DateFormatWrong：	日期格式不对
		///	NoBind_Failed：	商户未绑定，请求失败
		///	NoYiBackVerifyIp：	平台未设置商户服务器端检验ip地址集
		///	AmountError：平台计算的原始交易金额和订单中的原始交易金额不一致
		///	RequestDuplicate：申请重复
		///	OriginalAmountFormatError：原始交易金额格式不对
		///	OTernalTradeDateFormatError：	外部交易日期格式不对
		///	OperationError：操作失败，原交易还在商户端确认状态
		///	YiBaoOrderNotExistsError：	平台交易流水号不存在或跟商户编号不匹配
		///	OutTradeNoNotExists：	商户交易号不存在或者为空
		///	OutTradeNoAmountDiff：	商户交易号在商户端订单数据库中金额和申请金额不一致
		///	DebitDateDiff：	扣款日期不一致
		///	YiBackServerVerifyIpError：	平台服务器端检验ip地址没有对应到商户的设置上
		///	HmacDataDiff：	哈希校验失败
		///	YiMerOrNotExist：	平台商户号不存在
		///	HasRefundedOrFrozen：	该单已进行冻结未处理或者已经退款成功
		///	AmountMoreThanPayment：	退货金额大于支付金额
		///	OutTradeNoAndYibaoNoMapError：商户交易号对应的平台交易流水号不一致
		///	YiBaoOrNoOverLength：	YiBaoOrNo长度越界
		///	FrpIdError：	银行ID错误
		///	YBOrNoPayStatusError：	交易流水号对应的支付状态错误
		///	OriginalProductCodeError：	原始交易产品码错误
		///	InvalidTradeNo1：	PG接入分配的TradeNo1为空或者不正确
		///	OutRefundOrderNumError：退款请求编号为空或者非法
		///	ApplyDateError：申请退款日期为空或者非法
		///	CallBackUrlIsErr：	退款通知URL为空或者非法
		/// </summary>
		public string R1_Code
		{
			// The code is a word such as "Success" or "HmacDataDiff". Compare it as an exact,
			// case-sensitive string.
			get{return r1_Code;}
		}
		/// <summary>
		/// 退款交易号
		/// </summary>
		public string R2_TrxId
		{
			get{return r2_TrxId;}
		}
		/// <summary>
		/// 退款总金额
		/// </summary>
		public string R3_Amt
		{
			// The amount stays a string, as returned. No currency or decimal handling happens
			// here.
			get{return r3_Amt;}
		}
		/// <summary>
		/// 退款币种（只支持RMB）
		/// </summary>
		public string R4_Cur
		{
			get{return r4_Cur;}
		}
		/// <summary>
		/// 签名数据
		/// </summary>
		public string Hmac
		{
			get{return hmac;}
		}
	}
}
