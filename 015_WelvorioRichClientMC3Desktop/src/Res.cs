namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// Message texts of Home's tab checks. As in the desktop's other text holders, they are empty.
	/// </summary>
	internal static class Res
	{
		internal static class MC3Messages
		{
			internal const string Welvorio_RichClient_MC3Desktop_Admin_AdminAssignments_Frame_Update_Text_Content_Label_AdminAssignments_Tabs_InventorySandbox = "";
			internal const string Welvorio_RichClient_MC3Desktop_Admin_AdminAssignments_Frame_Update_Text_UpdateAlertHeader = "";
			internal const string Welvorio_RichClient_MC3Desktop_Home_Home_Home_ActiveTabChanging_Text_Content_Label = "";
			internal const string Welvorio_RichClient_MC3Desktop_Home_Home_Home_ActiveTabChanging_Text_Content_Label_ReportsSandbox = "";
			internal const string Welvorio_RichClient_MC3Desktop_Home_Home_Home_ActiveTabChanging_Text_UpdateAlertHeader = "";
		}
	}
}
