namespace com.ralvatec.cmbn
{
	/// <summary>
	/// 页面在 com.ralvatec.cmbn 下使用的 FormatQueryString，即 com.ralvatec.FormatQueryString
	/// </summary>
	public abstract class FormatQueryString : com.ralvatec.FormatQueryString
	{
	}
}
