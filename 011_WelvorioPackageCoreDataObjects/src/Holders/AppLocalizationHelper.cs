namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOAccPurchaseOrder.cs, DOAccSalePayment.cs, DOBaseAddress.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class AppLocalizationHelper
    {
        internal static string Get(params object[] args) => string.Empty;
    }
}
