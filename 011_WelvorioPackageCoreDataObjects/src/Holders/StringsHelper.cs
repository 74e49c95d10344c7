namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOAdvertItem.cs and DOVehicleExpResult.cs name: captions in
    /// plain words and the separators their captions join parts with.
    /// </summary>
    internal static class StringsHelper
    {
        internal static string GetAdvertItemCaption(params object[] args) => "Advert item";
        internal static string GetFieldSeparator(params object[] args) => " ";
        internal static string GetHyphenSeparator(params object[] args) => " - ";
        internal static string GetNotApplicable(params object[] args) => "N/A";
        internal static string GetTradeIn(params object[] args) => "Trade-in";
    }
}
