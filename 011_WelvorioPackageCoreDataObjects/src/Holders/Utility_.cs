namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named string that VehicleAdvert.cs names: the separator its demographic id
    /// lists are joined with, the comma their getters split on.
    /// </summary>
    internal static class _Utility
    {
        internal static string FieldSeparator(params object[] args) => ",";
    }
}
