namespace Welvorio.Utilities.Common.Text
{
	/// <summary>
	/// Separator characters used to split pasted text.
	/// </summary>
	public static class Symbols
	{
		public const char TabCharacter = '\t';
	}
}
