namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Command names of the opportunities tab's (TabOpportunities) tool strip buttons; each is its own
    /// name. The paging commands are the same as the base tool strip's.
    /// </summary>
    internal static class OpportunityPrimaryToolStrip
    {
        internal const string NewAppraisalButton = "NewAppraisalButton";
        internal const string NewOpenIntentsButton = "NewOpenIntentsButton";
        internal const string NewOpenOpportunityButton = "NewOpenOpportunityButton";
        internal const string NewOpportunityButton = "NewOpportunityButton";
        internal const string NextPage = BaseToolStrip.NextPage;
        internal const string OpenAppraisalButton = "OpenAppraisalButton";
        internal const string OpenIntentsButton = "OpenIntentsButton";
        internal const string OpenNewAppraisalButton = "OpenNewAppraisalButton";
        internal const string OpenNewOpportunityButton = "OpenNewOpportunityButton";
        internal const string OpenOpportunityButton = "OpenOpportunityButton";
        internal const string PrintAppraisalButton = "PrintAppraisalButton";
        internal const string PrintManheimButton = "PrintManheimButton";
        internal const string PrintMemoButton = "PrintMemoButton";
        internal const string RefreshOpportunityButton = "RefreshOpportunityButton";
        internal const string ShowAppraisalButton = "ShowAppraisalButton";
        internal const string ShowFeesButton = "ShowFeesButton";
        internal const string ShowIntentsButton = "ShowIntentsButton";
        internal const string ShowManheimButton = "ShowManheimButton";
        internal const string ShowUnitButton = "ShowUnitButton";
    }

    /// <summary>Command names of the paging buttons of a tab's tool strip; each is its own name.</summary>
    internal static class BaseToolStrip
    {
        internal const string FirstPage = "FirstPage";
        internal const string LastPage = "LastPage";
        internal const string NextPage = "NextPage";
        internal const string PreviousPage = "PreviousPage";
        internal const string RefreshPage = "RefreshPage";
    }

    /// <summary>Command name of a tab's search button.</summary>
    internal static class SearchToolStrip
    {
        internal const string SearchButton = "SearchButton";
    }
}
