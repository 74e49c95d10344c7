namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOLookupInternal.cs names through CultureData.Instance();
    /// none is decoded here, each is empty.
    /// </summary>
    internal sealed class CultureData
    {
        private static readonly CultureData instance = new CultureData();

        internal static CultureData Instance() => instance;

        internal string WholesalerSymbol => string.Empty;

        internal string FloatComma => string.Empty;
    }
}
