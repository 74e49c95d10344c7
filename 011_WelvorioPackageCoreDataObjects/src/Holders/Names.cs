namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOExtenSpec.cs name, each under its working value.
    /// </summary>
    internal static class Names
    {
        internal static string ImageKeyDefaultSmallSpec => "default_small";
        internal static string ImageKeyDefaultSpec => "Image key default spec";
        internal static string ImageKeySmallSuffix => "_small";
    }
}
