/*
 * Each member is a static property that returns a fixed literal. Some are visible captions, titles
 * and messages. Others have the form of control names, such as btnCancel, rbAll and panel1, and
 * differ from the caption that shares their subject.
 */
namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    /// <summary>
    /// Holder for the strings of the vehicle insight forms and dialogs, whose resource file is not
    /// in the source. Each string holds the plain text its name says.
    /// </summary>
    internal static class Resources
    {
        internal static string ButtonCancel => "Cancel";
        internal static string ButtonCancelName => "btnCancel";
        /// <summary>
        /// Unlike ButtonCancel, which returns the caption Cancel, this returns the name-form text
        /// btnOK, as ButtonCancelName does for its button.
        /// </summary>
        internal static string ButtonOk => "btnOK";
        /// <summary>
        /// ButtonPanel and FacebookConfigForm_panel1 return the same text, as RadioButtonPanel and
        /// FacebookConfigForm_panel2 do with panel2.
        /// </summary>
        internal static string ButtonPanel => "panel1";
        internal static string CheckedListBoxInterests => "lbInterests";
        internal static string FBConfigControlName => "FB config control name";
        internal static string FacebookConfigForm_AppButton_btnOk => "OK";
        internal static string FacebookConfigForm_FacebookConfigForm => "Facebook config form";
        internal static string FacebookConfigForm_Text => "Facebook settings";
        internal static string FacebookConfigForm_appButton1 => "appButton1";
        internal static string FacebookConfigForm_panel1 => "panel1";
        internal static string FacebookConfigForm_panel2 => "panel2";
        internal static string FacebookCostPerClickRequiredMessage => "Enter a cost per click.";
        /// <summary>
        /// The {0:N2} placeholder formats its argument as a number with group separators and two
        /// decimals. For example, 1500 gives 1,500.00 under en-US.
        /// </summary>
        internal static string FacebookMinimumMonthlyBudgetValidationMessage => "The monthly budget must be at least {0:N2}.";
        internal static string InterestsDialogName => "Interests dialog name";
        internal static string InterestsDialogTitle => "Interests";
        internal static string ListBoxLocationConfigForm => "lbLocations";
        internal static string LocationDialogName => "Location dialog name";
        internal static string LocationDialogTitle => "Locations";
        internal static string RB_All_Location => "All locations";
        internal static string RB_ShowSelectedLocations => "Show selected locations";
        /// <summary>
        /// RadioButtonAll and RadioButtonAllLocations return the same text, and so do the two
        /// Custom entries below.
        /// </summary>
        internal static string RadioButtonAll => "rbAll";
        internal static string RadioButtonAllLocations => "rbAll";
        internal static string RadioButtonCustom => "rbCustom";
        internal static string RadioButtonCustomLocations => "rbCustom";
        internal static string RadioButtonPanel => "panel2";
        internal static string RadioButtonShowAllInterests => "All interests";
        internal static string RadioButtonShowSelectedInterests => "Show selected interests";
    }
}
