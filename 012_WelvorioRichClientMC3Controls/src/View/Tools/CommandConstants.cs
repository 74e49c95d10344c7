/*
 * String identifiers for the opportunity list's commands. Because they are compiled as const,
 * every caller embeds the value itself.
 */
namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    /// <summary>
    /// Command identifiers of the opportunity list (OpportunitySearch); each carries its own name, so
    /// that they stay distinct.
    /// </summary>
    public static class CommandConstants
    {
        /// <summary>
        /// Each value equals its member name and all fourteen differ, so comparing command strings
        /// never confuses two commands. A new identifier must keep a value unique among them.
        /// </summary>
        public const string ViewCloseEmailOpportunity = "ViewCloseEmailOpportunity";
        public const string ViewCloseFloorPlan = "ViewCloseFloorPlan";
        public const string ViewCloseMailOpportunity = "ViewCloseMailOpportunity";
        public const string ViewCloseOpportunity = "ViewCloseOpportunity";
        public const string ViewCloseStockOpportunity = "ViewCloseStockOpportunity";
        public const string ViewDeliverProposal = "ViewDeliverProposal";
        public const string ViewEmailOpportunity = "ViewEmailOpportunity";
        public const string ViewMailOpportunity = "ViewMailOpportunity";
        public const string ViewModifyOpportunity = "ViewModifyOpportunity";
        public const string ViewNextAction = "ViewNextAction";
        public const string ViewReassignOpportunity = "ViewReassignOpportunity";
        public const string ViewSendOpportunity = "ViewSendOpportunity";
        public const string ViewStockOpportunity = "ViewStockOpportunity";
        public const string ViewWorkupOpportunity = "ViewWorkupOpportunity";
    }
}
