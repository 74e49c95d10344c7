namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero selects open transactions when nothing is set.
    /// </summary>
    public enum StatementCreationMode
    {
        OpenTransactions = 0,
        StatementPeriod = 1000,
        // Members that the business rules (010) name.
        None,
        OutstandingBalance,
        TransactionsBetweenDates
    }
}
