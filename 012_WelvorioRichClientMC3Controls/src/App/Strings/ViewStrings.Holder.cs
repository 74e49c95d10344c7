namespace App.Strings
{
	/// <summary>
	/// Store behind the hidden view strings. None is decoded: every slot stays empty and
	/// LoadString returns an empty string.
	/// </summary>
	internal partial class ViewStrings
	{
		internal static readonly string[] CachedStrings = new string[5397];

		internal static string LoadString(int index, int offset, int length)
		{
			return string.Empty;
		}
	}
}
