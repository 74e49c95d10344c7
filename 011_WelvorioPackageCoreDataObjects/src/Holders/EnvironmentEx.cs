namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOSaleProduct.cs names: the separator between a sale
    /// product's caption parts, the number format and labels of its excess and claim limit, its
    /// period caption ({0} the count, {1} the period) and its document signature captions. Any
    /// other key is empty.
    /// </summary>
    internal static class EnvironmentEx
    {
        internal static string GetResourceString(params object[] args) => (args.Length > 0 ? args[0] as string : null) switch
        {
            "Default.Caption.Seperator" => ", ",
            "Number.NFormat.Comma" => "#,##0",
            "ProductSale.Label.Excess" => " excess",
            "ProductSale.Label.ClaimLimit" => " claim limit",
            "DOSaleProduct.Label.Period" => "{0} {1}",
            "DOSaleProduct.Label.WholesaleSaleCurb" => "Wholesale sale (curb)",
            "DOSaleProduct.Label.RetailSale" => "Retail sale",
            "DOSaleProduct.Label.Sale" => "Sale",
            _ => string.Empty
        };
    }
}
