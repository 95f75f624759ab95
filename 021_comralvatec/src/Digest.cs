/*
 * Computes an HMAC-MD5 signature of a UTF-8 string as lowercase hex. The key is XORed into 64-byte
 * inner and outer pads, and HmacMD5 hashes them in two passes.
 */
using System.Text;

namespace com.ralvatec
{
	/// <summary>
	/// 功能：HMAC-MD5签名计算类
	/// </summary>
	public abstract class Digest
	{
		public static string HmacSign(string aValue, string aKey)
		{
			byte[] k_ipad = new byte[64];
			byte[] k_opad = new byte[64];
			byte[] keyb;
			byte[] value;
			keyb = System.Text.Encoding.UTF8.GetBytes(aKey);
			value = System.Text.Encoding.UTF8.GetBytes(aValue);

			// Pad bytes past the key are filled first, and the next loop overwrites the front; a
			// key longer than 64 UTF-8 bytes makes that loop index past the pads and throw.
			for (int i = keyb.Length; i < 64; i++)
			{
				k_ipad[i] = (byte) 0x36;
				k_opad[i] = (byte) 0x5c;
			}

			for (int i = 0; i < keyb.Length; i++)
			{
				k_ipad[i] = (byte) (keyb[i] ^ 0x36);
				k_opad[i] = (byte) (keyb[i] ^ 0x5c);
			}
			HmacMD5 md5 = new HmacMD5();
			md5.update(k_ipad,(uint) k_ipad.Length);
			md5.update(value,(uint)value.Length);
			byte[] dg = md5.finalize();
			// The instance is re-initialised before the outer pass, which hashes k_opad and then
			// the 16-byte inner digest.
			md5.init();
			md5.update(k_opad,(uint) k_opad.Length);
			md5.update(dg,16);
			dg = md5.finalize();

			return toHex(dg);
		}

		public static string toHex(byte[] input)
		{
			if (input == null)
				return null;

			StringBuilder output = new StringBuilder(input.Length*2);

			for (int i = 0; i < input.Length; i++)
			{
				int current = input[i] & 0xff;
				// Bytes below 16 get a leading zero, so 0x0a becomes "0a" and every byte gives
				// exactly two characters.
				if (current < 16)
					output.Append("0");
				output.Append(current.ToString("x"));
			}

			return output.ToString();

		}
	}
}
