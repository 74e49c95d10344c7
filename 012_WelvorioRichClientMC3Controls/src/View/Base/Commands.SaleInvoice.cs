namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public static partial class Commands
    {
        // The sale invoice's payment list (SaleInvoicePayments); the invoice form compares them
        // under the names of its ResourceUtils.
        public const string Add = "SaleInvoicePaymentAdd";
        public const string Delete = "SaleInvoicePaymentDelete";
        public const string Print = "SaleInvoicePaymentPrint";
    }
}
