using System;
using System.Security.Cryptography;
using com.ralvatec;

namespace com.ralvatec
{
	/// <summary>
	/// 易通消费http请求返回结果实体类
	/// </summary>
	[Serializable]
	public class EposSaleResult
	{
		/// <summary>
    /// 命令
    /// </summary>
    private string r0_Cmd;
    /// <summary>
    /// 返回状态码
    /// </summary>
    private string r1_Code;
    /// <summary>
    /// 支付交易流水号
    /// </summary>
    private string r2_TrxId;
    /// <summary>
    /// 商户订单号
    /// </summary>
    private string r6_Order;
    /// <summary>
    /// 签名数据
    /// </summary>
    private string hmac;
    /// <summary>
    /// 创建消费订单错误返回
    /// </summary>
    private string errMsg;
    //  请求返回URL
		private string reqUrl;
    /// <summary>
    /// 请求返回结果
    /// </summary>
    private string reqResult;

    /// <summary>
    ///  构造函数
    /// </summary>
    public EposSaleResult(string r0_Cmd, string r1_Code, string r2_TrxId, string r6_Order, string hmac, string reqUrl,string reqResult)
    {
      this.r0_Cmd = r0_Cmd;
      this.r1_Code = r1_Code;
      this.r2_TrxId = r2_TrxId;
      this.r6_Order = r6_Order;
      this.hmac = hmac;
			// reqUrl and reqResult are stored exactly as passed. The constructor does not parse
			// them or derive anything from them.
			this.reqUrl = reqUrl;
			this.reqResult = reqResult;
      // The code is matched as an exact, case-sensitive string, so a value like " 1" or "01"
      // matches no branch. Any code not listed here leaves ErrMsg null. Code "1" also stores a
      // message in ErrMsg, even though that code means success.
      if (r1_Code == "1")
      {
        errMsg = "创建消费订单成功";
      }
      else if (r1_Code == "66")
      {
        errMsg = "订单金额过小";
      }
      else if (r1_Code == "1000")
      {
        errMsg = "商户编号不存在";
      }
      else if (r1_Code == "3001")
      {
        errMsg = "手机格式错误";
      }
      else if (r1_Code == "3002")
      {
        errMsg = "创建订单异常";
      }
      else if (r1_Code == "3003")
      {
        errMsg = "创建交易异常";
      }
      else if (r1_Code == "-100")
      {
        errMsg = "未知错误";
      }
      else if (r1_Code == "-0")
      {
        // Only the literal text "-0" reaches this branch. The string "0" is different and falls
        // through, leaving ErrMsg null.
        errMsg = "错误异常";
      }
    }


    /// <summary>
    /// 命令
    /// </summary>
    public string R0_Cmd
    {
      get
      {
        return r0_Cmd;
      }
    }
    /// <summary>
    /// 返回状态码
    /// </summary>
    public string R1_Code
    {
      get
      {
        return r1_Code;
      }
    }
    /// <summary>
    /// 支付交易流水号
    /// </summary>
    public string R2_TrxId
    {
      get
      {
        return r2_TrxId;
      }
    }
    /// <summary>
    /// 商户订单号
    /// </summary>
    public string R6_Order
    {
      get
      {
        return r6_Order;
      }
    }
    /// <summary>
    /// 签名数据
    /// </summary>
    public string Hmac
    {
      get
      {
        return hmac;
      }
    }
    /// <summary>
    /// 创建消费订单错误返回
    /// </summary>
    public string ErrMsg
    {
      get
      {
        return errMsg;
      }
    }
	  /// <summary>
    /// 请求返回URL
    /// </summary>
    public string ReqUrl
    {
      get { return reqUrl; }
    }
	 	/// <summary>
    /// 请求返回结果
    /// </summary>
    public string ReqResult
    {
      get { return reqResult; }
    }
	
  }
}
