namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Members of the internal lookup that says where the lookup lists come from.
    /// </summary>
    public enum LookupMode
    {
        None = 0,
        LookupExternal
    }
}
