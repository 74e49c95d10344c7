/*
 * None and DefaultConfig share 0, so the two compare as equal.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum SegmentAccountingConfigMode
    {
        DefaultConfig = 0,
        CustomConfig = 1,
        XeroAPI = 2,
        None = 0
    }
}
