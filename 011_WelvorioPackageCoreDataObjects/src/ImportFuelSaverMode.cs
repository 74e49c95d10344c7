/*
 * Import choices for fuel saver data: no action, refresh only when empty, or always refresh.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum ImportFuelSaverMode
    {
        NoAction = 0,
        RefreshWhenEmpty = 1,
        AlwaysRefresh = 2
    }
}
