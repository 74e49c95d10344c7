/*
 * Severity levels 10, 20 and 30 come first, then event kinds numbered implicitly from 31 to 44,
 * then Customer at 1000.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum SystemEventType
    {
        All = 0,
        Information = 10,
        Warning = 20,
        Error = 30,
        // Members that the business rules (010) name.
        AdvertisingWebsiteMarketError,
        Create,
        DeleteData,
        EventError,
        EventStatus,
        ExceptionIgnored,
        /// <summary>
        /// Info is 37, a value separate from Information (10), not an alias of it.
        /// </summary>
        Info,
        InterfaceCompleted,
        InterfaceFailed,
        Modified,
        SyncCompleted,
        SyncError,
        Updated,
        VehicleDeleted,
        Customer = 1000,
        // Members that Home (015) names.
        UserVehicleActive
    }
}
