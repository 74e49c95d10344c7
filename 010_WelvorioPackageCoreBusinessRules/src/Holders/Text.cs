namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the named strings that the trade rules name as Text, each under its working value.
    /// </summary>
    internal static class Text
    {
        internal static string Space => " ";
    }
}
