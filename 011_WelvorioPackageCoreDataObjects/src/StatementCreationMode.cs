namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero selects open transactions when nothing is set.
    /// </summary>
    public enum StatementCreationMode
    {
        OpenTransactions = 0,
        StatementPeriod = 1000,
    }
}
