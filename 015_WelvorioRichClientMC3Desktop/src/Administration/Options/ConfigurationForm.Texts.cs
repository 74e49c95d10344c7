namespace Welvorio.RichClient.MC3Desktop.Administration.Options
{
	/// <summary>
	/// The configuration form's commands, which it compares; each is its own name. (The event
	/// script and e-mail tabs raise hidden strings, 012 baa.bij, which are empty here.)
	/// </summary>
	internal static class Strings
	{
		public const string ConfigGeneralCommand_Email = "ConfigGeneralCommand_Email";
		// The accounting tab's Edit button (012 ConfigAccounting, Command_VehicleTradeExtractFormatEdit): the
		// only command that tab raises, beside its help button; it opens the account codes the export uses.
		public const string ConfigTabCommand_AccountCodes = "Command_VehicleTradeExtractFormatEdit";
		// The opportunity tab's Save Changes button (012 ConfigOpportunity, CommandInterface.ConfigOpportunitySave): it
		// asks the form to store the configuration.
		public const string ConfigTabCommand_OpportunitySave = "ConfigOpportunitySave";
		public const string ConfigTabCommand_AccountScriptPost = "ConfigTabCommand_AccountScriptPost";
		public const string ConfigTabCommand_CustomFieldContact = "ConfigTabCommand_CustomFieldContact";
		public const string ConfigTabCommand_CustomFieldOpportunity = "ConfigTabCommand_CustomFieldOpportunity";
		public const string ConfigTabCommand_CustomFieldSale = "ConfigTabCommand_CustomFieldSale";
		public const string ConfigTabCommand_CustomFieldVehicle = "ConfigTabCommand_CustomFieldVehicle";
		// The events tab's Open Data Override button (012 ConfigEntityOtherScripts, Command.OpenScriptOverrideEditor):
		// it opens the custom script wizard.
		public const string ConfigTabCommand_CustomScripts = "OpenScriptOverrideEditor";
		public const string ConfigTabCommand_EventScriptActivityCreated = "ConfigTabCommand_EventScriptActivityCreated";
		public const string ConfigTabCommand_EventScriptActivitySaved = "ConfigTabCommand_EventScriptActivitySaved";
		public const string ConfigTabCommand_EventScriptActivitySaving = "ConfigTabCommand_EventScriptActivitySaving";
		public const string ConfigTabCommand_EventScriptContactCreated = "ConfigTabCommand_EventScriptContactCreated";
		public const string ConfigTabCommand_EventScriptContactSaved = "ConfigTabCommand_EventScriptContactSaved";
		public const string ConfigTabCommand_EventScriptContactSaving = "ConfigTabCommand_EventScriptContactSaving";
		public const string ConfigTabCommand_EventScriptOpportunityCreated = "ConfigTabCommand_EventScriptOpportunityCreated";
		public const string ConfigTabCommand_EventScriptOpportunitySaved = "ConfigTabCommand_EventScriptOpportunitySaved";
		public const string ConfigTabCommand_EventScriptOpportunitySaving = "ConfigTabCommand_EventScriptOpportunitySaving";
		public const string ConfigTabCommand_EventScriptSaleCreated = "ConfigTabCommand_EventScriptSaleCreated";
		public const string ConfigTabCommand_EventScriptSaleSaved = "ConfigTabCommand_EventScriptSaleSaved";
		public const string ConfigTabCommand_EventScriptSaleSaving = "ConfigTabCommand_EventScriptSaleSaving";
		public const string ConfigTabCommand_EventScriptSaleVehicleCreated = "ConfigTabCommand_EventScriptSaleVehicleCreated";
		public const string ConfigTabCommand_EventScriptVehicleCreated = "ConfigTabCommand_EventScriptVehicleCreated";
		public const string ConfigTabCommand_EventScriptVehicleSaved = "ConfigTabCommand_EventScriptVehicleSaved";
		public const string ConfigTabCommand_EventScriptVehicleSaving = "ConfigTabCommand_EventScriptVehicleSaving";
	}

	/// <summary>The ids of the configuration form's messages.</summary>
	internal static class StringId
	{
		public const string Act3ConfigCaptionFormat = "Act3ConfigCaptionFormat";
		public const string Act3ConfigMailSent = "Act3ConfigMailSent";
		public const string Act3ConfigName = "Act3ConfigName";
		public const string Act3ConfigOneScript = "Act3ConfigOneScript";
		public const string Act3ConfigScriptCaption = "Act3ConfigScriptCaption";
		public const string Act3ConfigTax = "Act3ConfigTax";
		public const string Act3ConfigTaxPrompt = "Act3ConfigTaxPrompt";
	}

	/// <summary>
	/// The configuration form's message table; the resource file that holds its texts is not in
	/// the source, so each message is empty.
	/// </summary>
	internal static class stringUtilities
	{
		public static string GetMessage(string id)
		{
			return string.Empty;
		}
	}
}
