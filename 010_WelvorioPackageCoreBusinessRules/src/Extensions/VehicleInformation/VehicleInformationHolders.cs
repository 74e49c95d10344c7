namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleInformation
{
    /// <summary>
    /// Holder of the hidden strings that the vehicle information extensions look up by name through
    /// CurrentBRGeneral.GetString; none is decoded here, each is empty.
    /// </summary>
    internal static class CurrentBRGeneral
    {
        internal static string GetString(string name) => string.Empty;
    }
}
