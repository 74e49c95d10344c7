namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// A user's sales role at a dealership; the web opportunity round robin takes the users whose
    /// role lies from SalesNew to SalesRetail.
    /// </summary>
    public enum AgencyRole
    {
        None = 0,
        SalesNew,
        SalesRetail
    }
}
