using System;
using System.Web;

namespace com.ralvatec
{
	/// <summary>
	/// FormatQueryString 的摘要说明。
	/// </summary>
	public abstract class FormatQueryString
	{
		/// <summary>
		/// Returns the decoded value of the first segment whose key (ignoring any text up to a '?')
		/// equals strParaName. Returns "" when nothing matches; a
		/// matching segment without '=' throws IndexOutOfRangeException.
		/// </summary>
		public static string GetQueryString(string strParaName, string strUrl,char strSplitChar)
		{
			string sRet = "";
			string[] array = (strUrl).Split(strSplitChar);
			for(int i=0;i<array.Length;i++)
			{
				string sKey = array[i].Split('=')[0];
				if  (sKey.Substring(sKey.LastIndexOf('?') + 1) == strParaName)
				{
					// Takes only the text between the first and second '=', so a value containing
					// '=' is cut short; decoding uses gb2312, not UTF-8.
					sRet = HttpUtility.UrlDecode(array[i].Split('=')[1],System.Text.Encoding.GetEncoding("gb2312")); 
					break;
				}
			}
			return sRet;
		}

		public static string GetQueryString(string strParaName, string strUrl)
		{
			return GetQueryString(strParaName, strUrl,'&');
		}

		public static string GetQueryString(string strParaName)
		{
			// Request.Url.Query keeps its leading '?', so the first segment reads like "?a=1";
			// needs a live HttpContext.
			return GetQueryString(strParaName, System.Web.HttpContext.Current.Request.Url.Query,'&');
		}
	}
}
