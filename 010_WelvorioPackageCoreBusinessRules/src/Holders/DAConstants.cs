namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the hidden strings that the business rules name as DAConstants; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class DAConstants
    {
        internal static string NullString => string.Empty;
    }
}
