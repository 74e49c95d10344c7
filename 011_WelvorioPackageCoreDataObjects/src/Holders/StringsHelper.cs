namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOAdvertItem.cs, DOVehicleExpResult.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class StringsHelper
    {
        internal static string GetAdvertItemCaption(params object[] args) => string.Empty;
        internal static string GetFieldSeparator(params object[] args) => string.Empty;
        internal static string GetHyphenSeparator(params object[] args) => string.Empty;
        internal static string GetNotApplicable(params object[] args) => string.Empty;
        internal static string GetTradeIn(params object[] args) => string.Empty;
    }
}
