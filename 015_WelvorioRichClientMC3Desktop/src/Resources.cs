namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// The desktop's texts that the product wizard and dialog read by name; the resource file that
	/// holds them is not in the source, so they are empty.
	/// </summary>
	internal static partial class Resources
	{
		public const string PART = "";
		public const string EQUIPMENT = "";
		public const string UNIT_EXTRA = "";
		public const string SERVICE = "";
		public const string CAPTION_OK = "";
		public const string CAPTION_CANCEL = "";
		public const string TITLE_EDIT_PRODUCT = "";
		// The message box caption of the dealership list (Administration/Dealership).
		public const string MessageBoxCaptionApplication = "";
	}
}
