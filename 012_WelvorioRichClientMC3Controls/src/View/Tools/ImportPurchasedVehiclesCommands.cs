namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    /// <summary>
    /// The command that the purchased vehicles import view raises to its form (015
    /// ImportPurchasedVehiclesForm) when the highlighted holds change or the list runs empty; the form
    /// names it ApplicationCommand.TradeInVehiclesReady.
    /// </summary>
    public static class ReportingCommand
    {
        public const string Close = "TradeInVehiclesReady";
    }
}
