/*
 * Holds the alert texts as compile-time string constants in one nested class. Each name keeps a
 * fixed path of segments, and the texts are headers and content labels.
 */
namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// Message texts of Home's tab checks.
	/// </summary>
	internal static class Res
	{
		internal static class MC3Messages
		{
			internal const string Welvorio_RichClient_MC3Desktop_Admin_AdminAssignments_Frame_Update_Text_Content_Label_AdminAssignments_Tabs_InventorySandbox = "The inventory is not available in sandbox mode.";
			internal const string Welvorio_RichClient_MC3Desktop_Admin_AdminAssignments_Frame_Update_Text_UpdateAlertHeader = "Inventory unavailable";
			/// <summary>
			/// The two Home content labels cover different cases: this one covers a missing right,
			/// and the _ReportsSandbox one covers sandbox mode.
			/// </summary>
			internal const string Welvorio_RichClient_MC3Desktop_Home_Home_Home_ActiveTabChanging_Text_Content_Label = "You do not have the right to view reports.";
			internal const string Welvorio_RichClient_MC3Desktop_Home_Home_Home_ActiveTabChanging_Text_Content_Label_ReportsSandbox = "Reports are not available in sandbox mode.";
			internal const string Welvorio_RichClient_MC3Desktop_Home_Home_Home_ActiveTabChanging_Text_UpdateAlertHeader = "Reports unavailable";
		}
	}
}
