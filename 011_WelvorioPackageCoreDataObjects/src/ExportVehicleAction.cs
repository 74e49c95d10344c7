/*
 * Export actions numbered from None (0) up to RecreateListing at 7.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum ExportVehicleAction
    {
        None = 0,
        Create,
        CreateAsClassified,
        Change,
        Relist,
        Withdraw,
        NewListing,
        RecreateListing
    }
}
