namespace Welvorio.RichClient.MC3Desktop.Administration.Dealership
{
	/// <summary>
	/// Texts and names of the dealership wizard's steps; the resource file that holds them is not
	/// in the source, so they hold what their names say.
	/// </summary>
	internal static class Strings
	{
		public const string SURNAME_NAME = "dealershipContactDetails1";
		public const string DEALERSHIP_CONTACTDETAILS_WIZARDSTEP_NAME = "Dealership contactdetails wizardstep";
		public const string STEP_TITLE_DEALERSHIP_CONTACTDETAILS = "Step title dealership contactdetails";
		public const string STEP_TITLE_DEALERSHIP_EXTENSION_VIEW = "Step title dealership extension view";
		public const string STEP_TITLE_DEALERSHIP_FINANCE_INSURANCEDETAILS = "Step title dealership finance insurancedetails";
		public const string STEP_TITLE_DEALERSHIP_FININSDISPLAY = "Step title dealership fininsdisplay";
		public const string STEP_TITLE_DEALERSHIP_PHYSICALADDRESS = "Step title dealership physicaladdress";
		public const string STEP_TITLE_DEALERSHIP_POSTALADDRESS = "Step title dealership postaladdress";
		public const string STEP_TITLE_DEALERSHIP_WORKSHOPCONTACTDETAILS = "Step title dealership workshopcontactdetails";
		public const string BUTTON_CAPTION_UPDATE = "Button caption update";
	}

	/// <summary>The dealership list's commands, which its step compares; each is its own name.</summary>
	internal static class ListCustomer
	{
		public const string CommandAdd = "CommandAdd";
		public const string CommandEdit = "CommandEdit";
		public const string CommandDelete = "CommandDelete";
	}
}
