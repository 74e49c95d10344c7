/*
 * Holds the clean-vehicle options that DOSaleProduct stores as JSON in CustomFieldsJson through
 * CustomFieldsCleanVehicle.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public partial class DOSaleProduct
    {
        public class DOSaleProductCleanVehicle
        {
            public bool IsIncludedInSalePrice{
                get;set;
            }

            public CleanVehicleType CleanVehicleType
            {
                get;set;
            }
        }
    }
}
