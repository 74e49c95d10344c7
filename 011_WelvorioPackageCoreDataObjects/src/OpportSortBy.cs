/*
 * Opportunity sort keys: opportunity number first at zero, the others in hundreds.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum OpportSortBy
    {
        OpportNo = 0,
        OpenDate = 100,
        Owner = 200,
        NextActionDate = 300,
        LastActionDate = 400,
        ClosedDate = 500
    }
}
