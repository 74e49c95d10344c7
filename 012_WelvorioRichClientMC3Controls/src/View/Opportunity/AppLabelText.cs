/*
 * Command identifiers for the activity and opportunity views, kept as constants whose values equal
 * their names, so a view and its handler match a command by comparing these strings.
 */
namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
    /// <summary>
    /// Command identifiers of the activity views; each carries its own name, so that they stay distinct.
    /// </summary>
    internal static class AppLabelText
    {
        /// <summary>
        /// The value keeps the name's exact spelling, so any literal compared with it must match it
        /// letter for letter.
        /// </summary>
        internal const string Actvitity_NextAction_NewActivity_Prompt = "Actvitity_NextAction_NewActivity_Prompt";
        internal const string CustNew_Order_State_Update = "CustNew_Order_State_Update";
        internal const string Customer_Existing_State_Update = "Customer_Existing_State_Update";
        internal const string Customer_Lookup_Prompt = "Customer_Lookup_Prompt";
        internal const string OpportOrigin_Lookup_Prompt = "OpportOrigin_Lookup_Prompt";
        internal const string Vehicle_Existing_State_Update = "Vehicle_Existing_State_Update";
        internal const string Vehicle_Lookup_Prompt = "Vehicle_Lookup_Prompt";
        internal const string Vehicle_New_Prompt = "Vehicle_New_Prompt";
        internal const string cboMethodOfContact_Menu_Prompt = "cboMethodOfContact_Menu_Prompt";
    }
}
