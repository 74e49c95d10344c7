namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// The products a licence names; each has its own "Product" + number element in the licence XML.
    /// </summary>
    public enum Product : byte
    {
        ElbelioAdvancedEditionFromVersion2010 = 1,
        Accounting,
        IGoFinance
    }
}
