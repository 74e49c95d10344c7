/*
 * Marketing list conditions whose hundred-thousands digit groups customer (1), sale (2) and
 * activity (3) conditions.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum MarketingListConditionType
    {
        CustomerGroup = 100100,
        CustomerBirthdayDateRange = 100200,
        SaleExistsDateRange = 200100,
        SaleVehicleGroupRange = 200200,
        SaleFinanceExpiryDateRange = 200300,
        ActivityType = 300100,
        ActivityDateRange = 300200
    }
}
