/*
 * Feeds data to an MD5 digest in pieces. init starts a digest, each update adds the first length
 * bytes of a buffer, and finalize closes the digest and returns its 16 bytes.
 */
using System.Security.Cryptography;

namespace com.ralvatec
{
	/// <summary>
	/// 功能：分段计算MD5摘要（Digest.HmacSign 用它计算HMAC的内外两次摘要）
	/// </summary>
	public class HmacMD5
	{
		private MD5 md5;

		public HmacMD5()
		{
			init();
		}

		/// <summary>重新开始一次摘要</summary>
		public void init()
		{
			md5 = MD5.Create();
		}

		public void update(byte[] input, uint length)
		{
			md5.TransformBlock(input, 0, (int)length, null, 0);
		}

		/// <summary>结束本次摘要，返回16字节结果</summary>
		public byte[] finalize()
		{
			md5.TransformFinalBlock(new byte[0], 0, 0);
			return md5.Hash;
		}
	}
}
