namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the hidden strings that the trade rules name as Text; none is decoded here, each
    /// is empty.
    /// </summary>
    internal static class Text
    {
        internal static string Space => string.Empty;
    }
}
