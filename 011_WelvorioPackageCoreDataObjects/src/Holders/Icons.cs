namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOProduct.cs name, each under its working value.
    /// </summary>
    internal static class Icons
    {
        internal static string Information => "Information: {0}";
    }
}
