/*
 * States numbered from None (0) in declaration order, so Active is 8 and DeliveryFailed 12.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum AdvertStatus
    {
        None = 0,
        Publishing,
        Published,
        Updated,
        Paused,
        PausedAuto,
        Hold,
        Activating,
        Active,
        Suspended,
        Removed,
        Undeliverable,
        DeliveryFailed
    }
}
