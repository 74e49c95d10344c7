namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOOpportunityActivityFinanceCalc.cs, DOVehicleExpPayment.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class Resx
    {
        internal static string IdDelimiter => string.Empty;
        internal static string NewObjectCaptionFormat => string.Empty;
        internal static string NewString => string.Empty;
        internal static string OppActivityFormCaptionFormat => string.Empty;
    }
}
