/*
 * How a product is paid: financed, cash or giveaway, with None at zero.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum ProductPaymentType
    {
        None = 0,
        Financed = 100,
        Cash = 200,
        Giveaway = 300
    }
}
