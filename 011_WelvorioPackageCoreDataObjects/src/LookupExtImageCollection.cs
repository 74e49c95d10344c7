namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero is the default and matches no collection.
    /// </summary>
    public enum LookupExtImageCollection
    {
        None = 0,
        ImageOverlay = 1000,
        // Members that the business rules (010) name.
        Common
    }
}
