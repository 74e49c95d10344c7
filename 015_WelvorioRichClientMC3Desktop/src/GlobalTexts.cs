namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// Global texts of the desktop; each text holds what its name says.
	/// </summary>
	public static class GlobalTexts
	{
		public static string Close() { return "Close"; }
		public static string QuitApplication() { return "Quit application"; }
	}
}
