/*
 * Publish modes: None 0, WelvorioSystem 1, AutomaticWithAnalytics 2, Mixed 3.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum AdvertPublishVehicleMode
    {
        None = 0,
        WelvorioSystem,
        AutomaticWithAnalytics,
        Mixed
    }
}
