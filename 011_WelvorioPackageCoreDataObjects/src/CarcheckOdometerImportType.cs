/*
 * Odometer import codes: Never 0, IfIncreased 1, Always 2, in declaration order.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum CarcheckOdometerImportType
    {
        Never = 0,
        IfIncreased,
        Always
    }
}
