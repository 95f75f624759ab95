/*
 * Holds the three strings of an Epos refund-split reply: a result code, an error message and the
 * full reply data. They are set once through the constructor and are read-only afterwards.
 */
namespace com.ralvatec
{
    /// <summary>
    /// 功能：Epos退款信息分流结果返回类
    /// </summary> 
    public class BuyDiffluenceRefundResult
    {
    	/// <summary>
    	/// Stores each argument as given, with no checks, so a null is kept and later returned
    	/// unchanged by its getter.
    	/// </summary>
    	public BuyDiffluenceRefundResult( string returnCode,
            string returnErrorMsg,
            string returnAllPara)
    	{
    		this.returnCode  = returnCode  ;
    		this.returnErrorMsg = returnErrorMsg;
    		this.returnAllPara = returnAllPara;
    	}
    
       private string returnCode  ;
       /// <summary>
       /// Epos返回结果码
       /// </summary> 
    	public string ReturnCode 
    	{
    		get{return returnCode;}
    	}
    
       private string returnErrorMsg ;
       /// <summary>
       /// Epos返回数据错误信息
       /// </summary> 
    	public string ReturnErrorMsg
    	{
    		get{return returnErrorMsg;}
    	}
    
       private string returnAllPara;
       /// <summary>
       /// Epos返回数据
       /// </summary> 
    	public string ReturnAllPara 
    	{
    		get{return returnAllPara;}
    	}
    }
}
