namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the texts that DOAccPurchaseOrder.cs, DOAccSalePayment.cs, DOBaseAddress.cs name by key: the purchase
    /// order and payment captions (placeholders as their callers fill them) and the address separators; any other key
    /// is empty.
    /// </summary>
    internal static class AppLocalizationHelper
    {
        internal static string Get(params object[] args) => (args.Length == 0 ? null : args[0] as string) switch
        {
            "_OrderNoFormat" => "Purchase order {0}",
            "_PaymentCaptionFormat" => "Payment {0} ({1})",
            "_PaymentFormCaptionFormat" => "Payment on {0}, reference {1}",
            "_BreakingSpace" => " ",
            "_BreakingSpaceComma" => ", ",
            _ => string.Empty,
        };
    }
}
