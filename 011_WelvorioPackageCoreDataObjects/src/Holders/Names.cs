namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOExtenSpec.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class Names
    {
        internal static string ImageKeyDefaultSmallSpec => string.Empty;
        internal static string ImageKeyDefaultSpec => string.Empty;
        internal static string ImageKeySmallSuffix => string.Empty;
    }
}
