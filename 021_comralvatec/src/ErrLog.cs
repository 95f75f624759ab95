/*
 * Appends a timestamp line and the given text to a fixed GB2312 log file, but only when that file
 * already exists; any write failure is silently swallowed.
 */
using System;
using System.IO;
using System.Text;

namespace com.ralvatec
{
	/// <summary>
	/// ErrLog 的摘要说明。
	/// </summary>
	public abstract class ErrLog
	{
		private static string logFilePath = @"G:\支付接口开发项目\com.ralvatec\ErrLog.txt";

		public static void Write(string strLog)
		{
			//判断文件或目录存不存在，不存在就退出判断的过程
			if(File.Exists(logFilePath))
			{
				try
				{
					//true=在文件的最后写入新的文件
					//false=覆盖原有的文件
					StreamWriter sw = new StreamWriter(logFilePath, true, Encoding.GetEncoding("gb2312")); 
					sw.WriteLine(System.DateTime.Now.ToString());
					sw.WriteLine(strLog);
					sw.Flush();
					sw.Close();
				}
				catch{}
			}
		}
	}
}
