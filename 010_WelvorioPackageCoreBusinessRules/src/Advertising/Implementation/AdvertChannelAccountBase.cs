namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    /// <summary>
    /// Base of the channel account managers (IAdvertisingChannelAccountMan); holds the result type of a data sync push.
    /// </summary>
    public abstract class AdvertChannelAccountBase
    {
        /// <summary>
        /// Result of pushing vehicles to a channel account.
        /// </summary>
        public class DOAccountChannelSyncResult
        {
        }
    }
}
