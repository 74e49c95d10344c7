namespace Welvorio.RichClient.MC3Desktop.Administration.SpecialCondition
{
	/// <summary>
	/// Texts of the special condition wizard; captions are empty, command names are their own name.
	/// </summary>
	internal static class Strings
	{
		public const string STEP_TITLE_SPECIAL_CONDITION_LIST = "";
		public const string VIEWGROUP_LOOKUP = Welvorio.Utilities.Common.Constants.ViewDefinitions.AdminLookupExternalBasic;
		public const string BUTTON_CAPTION_CANCEL = "";
		public const string QUESTION_DELETE_FORMAT = "";
		public const string CAPTION_PLEASE_CONFIRM = "";
		public const string COMMAND_NEW = "COMMAND_NEW";
		public const string COMMAND_EDIT = "COMMAND_EDIT";
		public const string COMMAND_DELETE = "COMMAND_DELETE";
	}
}
