namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOOpportunityActivityFinanceCalc.cs, DOVehicleExpPayment.cs name, each under its working value.
    /// </summary>
    internal static class Resx
    {
        internal static string IdDelimiter => ", ";
        internal static string NewObjectCaptionFormat => "New";
        internal static string NewString => "New ";
        internal static string OppActivityFormCaptionFormat => "Finance Calculator, {0}";
    }
}
