namespace Welvorio.Package.Core.DataObjects
{
    public enum OpportunityStatus
    {
        /// <summary>
        /// All is -1 and is meant only as a filter; it is not a status of a stored opportunity.
        /// </summary>
        All = -1,
        /// <summary>
        /// Zero is Open, so a new opportunity with no status set reads as open.
        /// </summary>
        Open = 0,
        Won = 10,
        Lost = 20,
        // Members that the business rules (010) name.
        Active,
        AnyOpen,
        Contact = 24,
        NoType,
        SaleInvoiced,
        Unspecified,
        WonAutoClosed,
        OPEN = Open,
        WON = Won,
        LOST = Lost,
        // The rules' won status (BRTrade.SaveOpportunity), declared last so that Mono still names the
        // value WON (the opportunity form's status tile shows the name).
        Bought = Won
    }
}
