namespace Welvorio.RichClient.MC3Desktop.Administration.Dealership
{
	/// <summary>
	/// Texts and names of the dealership wizard's steps; the resource file that holds them is not
	/// in the source, so they are empty.
	/// </summary>
	internal static class Strings
	{
		public const string SURNAME_NAME = "";
		public const string DEALERSHIP_CONTACTDETAILS_WIZARDSTEP_NAME = "";
		public const string STEP_TITLE_DEALERSHIP_CONTACTDETAILS = "";
		public const string STEP_TITLE_DEALERSHIP_EXTENSION_VIEW = "";
		public const string STEP_TITLE_DEALERSHIP_FINANCE_INSURANCEDETAILS = "";
		public const string STEP_TITLE_DEALERSHIP_FININSDISPLAY = "";
		public const string STEP_TITLE_DEALERSHIP_PHYSICALADDRESS = "";
		public const string STEP_TITLE_DEALERSHIP_POSTALADDRESS = "";
		public const string STEP_TITLE_DEALERSHIP_WORKSHOPCONTACTDETAILS = "";
		public const string BUTTON_CAPTION_UPDATE = "";
	}

	/// <summary>The dealership list's commands, which its step compares; each is its own name.</summary>
	internal static class ListCustomer
	{
		public const string CommandAdd = "CommandAdd";
		public const string CommandEdit = "CommandEdit";
		public const string CommandDelete = "CommandDelete";
	}
}
