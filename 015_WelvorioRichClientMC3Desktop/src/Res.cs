namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// Message texts of Home's tab checks. Each holds what its name says.
	/// </summary>
	internal static class Res
	{
		internal static class MC3Messages
		{
			internal const string Welvorio_RichClient_MC3Desktop_Admin_AdminAssignments_Frame_Update_Text_Content_Label_AdminAssignments_Tabs_InventorySandbox = "Welvorio rich client MC 3 desktop admin admin assignments frame update text content label admin assignments tabs inventory sandbox";
			internal const string Welvorio_RichClient_MC3Desktop_Admin_AdminAssignments_Frame_Update_Text_UpdateAlertHeader = "Welvorio rich client MC 3 desktop admin admin assignments frame update text update alert";
			internal const string Welvorio_RichClient_MC3Desktop_Home_Home_Home_ActiveTabChanging_Text_Content_Label = "Welvorio rich client MC 3 desktop home home home active tab changing text content";
			internal const string Welvorio_RichClient_MC3Desktop_Home_Home_Home_ActiveTabChanging_Text_Content_Label_ReportsSandbox = "Welvorio rich client MC 3 desktop home home home active tab changing text content label reports sandbox";
			internal const string Welvorio_RichClient_MC3Desktop_Home_Home_Home_ActiveTabChanging_Text_UpdateAlertHeader = "Welvorio rich client MC 3 desktop home home home active tab changing text update alert";
		}
	}
}
