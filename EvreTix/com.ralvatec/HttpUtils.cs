/*
 * Posts a query string to a URL as a form body and returns the reply as text, using gb2312 in both
 * directions. Because every exception becomes an empty string, a caller cannot tell a failed
 * request from a reply with no content.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace com.ralvatec
{
	/// <summary>
	/// 功能：向支付平台发送请求
	/// </summary>
	public abstract class HttpUtils
	{
		/// <summary>
		/// 把以 "?" 开头的请求串去掉 "?" 后以表单方式POST到 url，返回应答文本（gb2312）；请求失败时记入ErrLog并返回空串
		/// </summary>
		public static string SendRequest(string url, string query)
		{
			try
			{
				Encoding gb2312 = Encoding.GetEncoding("gb2312");
				byte[] body = gb2312.GetBytes(query.TrimStart('?'));
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				// ContentLength counts gb2312 bytes, not characters; each Chinese character adds
				// two.
				request.ContentLength = body.Length;
				using (Stream stream = request.GetRequestStream())
					stream.Write(body, 0, body.Length);
				using (WebResponse response = request.GetResponse())
				using (StreamReader reader = new StreamReader(response.GetResponseStream(), gb2312))
					return reader.ReadToEnd();
			}
			catch (Exception ex)
			{
				ErrLog.Write(url + query + "\r\n" + ex);
				return "";
			}
		}
	}
}
