namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Separators the captions are joined with.
    /// </summary>
    internal static class Chars
    {
        internal const string Space = " ";
    }
}
