namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// Home's caption and message texts. As in the desktop's other text holders, captions hold what their callers show; the window title keeps its format.
	/// </summary>
	public static class ApplicationConstants
	{
		public const string TITLE_HOME = "{0} - {1}";
		public const string PRODUCT_NAME = "Dealership";
		public const string EMPTY_POP_UP_NOTIFICATIONS = "No roles selected";
		public const string SELECT_ROLE_NOTIFIER = "You have not selected a role, so you will get no pop-up notifications. Select your roles to receive them.";
	}
}
