namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// Global captions and command names of the desktop; captions hold what their callers show, command names are
	/// their own name.
	/// </summary>
	public static class MC3Globals
	{
		public const string CT_Caption_Question = "Please confirm";
		public const string CT_Command_Add = "CT_Command_Add";
		public const string CT_Command_Edit = "CT_Command_Edit";
		public const string CT_Command_Delete = "CT_Command_Delete";
	}
}
