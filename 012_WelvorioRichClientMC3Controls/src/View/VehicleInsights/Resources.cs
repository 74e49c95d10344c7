namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    /// <summary>
    /// Holder for the strings of the vehicle insight forms and dialogs, whose resource file is not
    /// in the source. Nothing is supplied: every string is empty.
    /// </summary>
    internal static class Resources
    {
        internal static string ButtonCancel => string.Empty;
        internal static string ButtonCancelName => string.Empty;
        internal static string ButtonOk => string.Empty;
        internal static string ButtonPanel => string.Empty;
        internal static string CheckedListBoxInterests => string.Empty;
        internal static string FBConfigControlName => string.Empty;
        internal static string FacebookConfigForm_AppButton_btnOk => string.Empty;
        internal static string FacebookConfigForm_FacebookConfigForm => string.Empty;
        internal static string FacebookConfigForm_Text => string.Empty;
        internal static string FacebookConfigForm_appButton1 => string.Empty;
        internal static string FacebookConfigForm_panel1 => string.Empty;
        internal static string FacebookConfigForm_panel2 => string.Empty;
        internal static string FacebookCostPerClickRequiredMessage => string.Empty;
        internal static string FacebookMinimumMonthlyBudgetValidationMessage => string.Empty;
        internal static string InterestsDialogName => string.Empty;
        internal static string InterestsDialogTitle => string.Empty;
        internal static string ListBoxLocationConfigForm => string.Empty;
        internal static string LocationDialogName => string.Empty;
        internal static string LocationDialogTitle => string.Empty;
        internal static string RB_All_Location => string.Empty;
        internal static string RB_ShowSelectedLocations => string.Empty;
        internal static string RadioButtonAll => string.Empty;
        internal static string RadioButtonAllLocations => string.Empty;
        internal static string RadioButtonCustom => string.Empty;
        internal static string RadioButtonCustomLocations => string.Empty;
        internal static string RadioButtonPanel => string.Empty;
        internal static string RadioButtonShowAllInterests => string.Empty;
        internal static string RadioButtonShowSelectedInterests => string.Empty;
    }
}
