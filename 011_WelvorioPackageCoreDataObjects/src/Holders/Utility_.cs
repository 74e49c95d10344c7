namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that VehicleAdvert.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class _Utility
    {
        internal static string FieldSeparator(params object[] args) => string.Empty;
    }
}
