namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Members of the ColourTrimandTexureMaterial internal lookup.
    /// </summary>
    public enum LookupInternalColourTrimandTexureMaterial
    {
        None = 0,
        Cloth,
        Leather,
        Vinyl
    }
}
