/*
 * Fixed captions for the opportunity list's split button, its command group and its menu items.
 * Every property returns its literal on each read.
 */
namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    /// <summary>
    /// Holder of the opportunity list's texts, whose resource file is not in the source. Each string holds the plain text its name says.
    /// </summary>
    internal static class AppControlStrings
    {
        internal static string btnSelectedSplitButtonCaption => "Selected split";
        internal static string grpCommands => "Commands";
        /// <summary>
        /// The mnu…Text captions pair by name with the View… identifiers in CommandConstants; for
        /// example, mnuCloseFloorPlanText goes with ViewCloseFloorPlan. Both sets have fourteen
        /// entries, so a new menu item needs an entry in each.
        /// </summary>
        internal static string mnuCloseEmailOpportunityText => "Close email opportunity";
        internal static string mnuCloseFloorPlanText => "Close floor plan";
        internal static string mnuCloseMailOpportunityText => "Close mail opportunity";
        internal static string mnuCloseOpportunityText => "Close opportunity";
        internal static string mnuCloseStockOpportunityText => "Close stock opportunity";
        internal static string mnuDeliverProposalText => "Deliver proposal";
        internal static string mnuEmailOpportunityText => "Email opportunity";
        internal static string mnuMailOpportunityText => "Mail opportunity";
        internal static string mnuModifyOpportunityText => "Modify opportunity";
        internal static string mnuNextActionText => "Next action";
        internal static string mnuReassignOpportunityText => "Reassign opportunity";
        internal static string mnuSendOpportunityText => "Send opportunity";
        internal static string mnuStockOpportunityText => "Stock opportunity";
        internal static string mnuWorkupOpportunityText => "Workup opportunity";
    }
}
