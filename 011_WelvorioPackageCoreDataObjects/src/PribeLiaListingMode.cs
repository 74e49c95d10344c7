/*
 * Listing modes ApplySpare (10) and ReapplyAll (20). No member is 0, the default value.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum PribeLiaListingMode
    {
        ApplySpare = 10,
        ReapplyAll = 20,
    }
}
