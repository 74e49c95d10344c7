namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that ContactExtUser.cs, DODealerzone.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class Languages
    {
        internal static class LanguageManager
        {
            internal static string GetText(params object[] args) => string.Empty;
        }
    }
}
