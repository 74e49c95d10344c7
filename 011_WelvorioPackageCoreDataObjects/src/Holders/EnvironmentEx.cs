namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOSaleProduct.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class EnvironmentEx
    {
        internal static string GetResourceString(params object[] args) => string.Empty;
    }
}
