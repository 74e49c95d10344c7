namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    /// <summary>
    /// Holder of the opportunity list's texts, whose resource file is not in the source. Nothing is supplied: every string is empty.
    /// </summary>
    internal static class AppControlStrings
    {
        internal static string btnSelectedSplitButtonCaption => string.Empty;
        internal static string grpCommands => string.Empty;
        internal static string mnuCloseEmailOpportunityText => string.Empty;
        internal static string mnuCloseFloorPlanText => string.Empty;
        internal static string mnuCloseMailOpportunityText => string.Empty;
        internal static string mnuCloseOpportunityText => string.Empty;
        internal static string mnuCloseStockOpportunityText => string.Empty;
        internal static string mnuDeliverProposalText => string.Empty;
        internal static string mnuEmailOpportunityText => string.Empty;
        internal static string mnuMailOpportunityText => string.Empty;
        internal static string mnuModifyOpportunityText => string.Empty;
        internal static string mnuNextActionText => string.Empty;
        internal static string mnuReassignOpportunityText => string.Empty;
        internal static string mnuSendOpportunityText => string.Empty;
        internal static string mnuStockOpportunityText => string.Empty;
        internal static string mnuWorkupOpportunityText => string.Empty;
    }
}
