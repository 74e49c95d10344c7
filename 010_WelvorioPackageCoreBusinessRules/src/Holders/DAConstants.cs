namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the named strings that the business rules name as DAConstants, each under its working value.
    /// </summary>
    internal static class DAConstants
    {
        internal static string NullString => "";
    }
}
