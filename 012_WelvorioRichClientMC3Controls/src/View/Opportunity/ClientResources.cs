namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
    /// <summary>
    /// Holder of texts whose resource file is not in the source: texts hold what their names say; the command identifiers carry their own name, so that they stay distinct.
    /// </summary>
    internal static class ClientResources
    {
        // The Dealerzone buttons beside Registration Number and VIN: the activity forms' Dealerzone check.
        internal const string APPCAPTION_MyTrade = Base.Commands.OpportunityPriceMyTradeDealerzoneCheck;
        internal const string COMMAND_VALUE_BASICS = "COMMAND_VALUE_BASICS";
        internal static string GENERIC_ESTIMATED => "Estimated";
        internal static string GENERIC_NA => "N/A";
    }
}
