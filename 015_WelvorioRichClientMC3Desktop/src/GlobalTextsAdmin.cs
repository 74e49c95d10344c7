namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// Texts of the administration wizards; captions hold what their names say, the texts that the list steps
	/// compare as commands return their own name.
	/// </summary>
	public static class GlobalTextsAdmin
	{
		public static string Delete() { return "Delete"; }
		public static string DeleteConfirmMessage() { return "Delete {0}?"; }
		public static string Done() { return "Done"; }
		public static string Edit() { return "Edit"; }
		public static string ToolbarUploadCommand() { return "ToolbarUploadCommand"; }
		public static string WarningMessageTitle() { return "Warning message"; }
	}
}
