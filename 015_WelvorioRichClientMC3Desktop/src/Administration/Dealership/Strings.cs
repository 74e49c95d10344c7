namespace Welvorio.RichClient.MC3Desktop.Administration.Dealership
{
	/// <summary>
	/// Texts and names of the dealership wizard's steps; the resource file that holds them is not
	/// in the source, so they hold what their callers show.
	/// </summary>
	internal static class Strings
	{
		public const string SURNAME_NAME = "dealershipContactDetails1";
		public const string DEALERSHIP_CONTACTDETAILS_WIZARDSTEP_NAME = "Dealership contactdetails wizardstep";
		public const string STEP_TITLE_DEALERSHIP_CONTACTDETAILS = "Contact details";
		public const string STEP_TITLE_DEALERSHIP_EXTENSION_VIEW = "Extensions";
		public const string STEP_TITLE_DEALERSHIP_FINANCE_INSURANCEDETAILS = "Finance and insurance details";
		public const string STEP_TITLE_DEALERSHIP_FININSDISPLAY = "Finance and insurance display";
		public const string STEP_TITLE_DEALERSHIP_PHYSICALADDRESS = "Physical address";
		public const string STEP_TITLE_DEALERSHIP_POSTALADDRESS = "Postal address";
		public const string STEP_TITLE_DEALERSHIP_WORKSHOPCONTACTDETAILS = "Workshop contact details";
		public const string BUTTON_CAPTION_UPDATE = "Update";
	}

	/// <summary>The dealership list's commands, which its step compares; each is its own name.</summary>
	internal static class ListCustomer
	{
		public const string CommandAdd = "CommandAdd";
		public const string CommandEdit = "CommandEdit";
		public const string CommandDelete = "CommandDelete";
	}
}
