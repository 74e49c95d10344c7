namespace Welvorio.RichClient.MC3Desktop.Administration.SpecialCondition
{
	/// <summary>
	/// Texts of the special condition wizard; captions hold what their callers show, command names are their own name.
	/// </summary>
	internal static class Strings
	{
		public const string STEP_TITLE_SPECIAL_CONDITION_LIST = "Special conditions";
		public const string VIEWGROUP_LOOKUP = Welvorio.Utilities.Common.Constants.ViewDefinitions.AdminLookupExternalBasic;
		public const string BUTTON_CAPTION_CANCEL = "Cancel";
		public const string QUESTION_DELETE_FORMAT = "Delete {0}?";
		public const string CAPTION_PLEASE_CONFIRM = "Please confirm";
		public const string COMMAND_NEW = "COMMAND_NEW";
		public const string COMMAND_EDIT = "COMMAND_EDIT";
		public const string COMMAND_DELETE = "COMMAND_DELETE";
	}
}
