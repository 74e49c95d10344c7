namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// Global texts of the desktop; each text is empty.
	/// </summary>
	public static class GlobalTexts
	{
		public static string Close() { return string.Empty; }
		public static string QuitApplication() { return string.Empty; }
	}
}
