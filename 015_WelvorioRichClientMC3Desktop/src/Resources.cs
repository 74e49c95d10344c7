namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// The desktop's texts that the product wizard and dialog read by name; the resource file that
	/// holds them is not in the source, so they hold what their names say.
	/// </summary>
	internal static partial class Resources
	{
		public const string PART = "Part";
		public const string EQUIPMENT = "Equipment";
		public const string UNIT_EXTRA = "Unit extra";
		public const string SERVICE = "Service";
		public const string CAPTION_OK = "OK";
		public const string CAPTION_CANCEL = "Cancel";
		public const string TITLE_EDIT_PRODUCT = "Title edit product";
		// The message box caption of the dealership list (Administration/Dealership).
		public const string MessageBoxCaptionApplication = "Application";
	}
}
