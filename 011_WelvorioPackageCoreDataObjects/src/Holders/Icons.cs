namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOProduct.V.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class Icons
    {
        internal static string Information => string.Empty;
    }
}
