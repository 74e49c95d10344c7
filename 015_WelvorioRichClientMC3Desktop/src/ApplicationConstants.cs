namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// Home's caption and message texts. As in the desktop's other text holders, captions hold what their names say; the window title keeps its format.
	/// </summary>
	public static class ApplicationConstants
	{
		public const string TITLE_HOME = "{0} - {1}";
		public const string PRODUCT_NAME = "Dealership";
		public const string EMPTY_POP_UP_NOTIFICATIONS = "Empty pop up notifications";
		public const string SELECT_ROLE_NOTIFIER = "Select role notifier";
	}
}
