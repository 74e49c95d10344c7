/*
 * Each setting takes one bit, from 1 up to 1048576 (2^20), so a set of applied settings is their
 * sum; for example, Gender (4) plus FBMonthBudget (16384) stores 16388.
 */
namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Which dealership advert settings are applied to the vehicle adverts. The AdDemo*/Goog*/FB* names (set by the dealership screen) and the Demographic*/Google*/Facebook* names (read by the rules) are the same bits.
    /// </summary>
    [System.Flags]
    public enum AdvertConfigSettings
    {
        None = 0,
        AdDemoLocations = 1,
        DemographicCsvLocation = AdDemoLocations,
        /// <summary>
        /// Each demographic setting pairs a value bit with the next bit for its mode: Locations 1
        /// with mode 2, up to Interests 64 with mode 128.
        /// </summary>
        AdDemoLocationsMode = 2,
        DemographicLocationMode = AdDemoLocationsMode,
        AdDemoGender = 4,
        DemographicGender = AdDemoGender,
        AdDemoGenderMode = 8,
        DemographicGenderMode = AdDemoGenderMode,
        AdDemoAgeGroup = 16,
        DemographicAgeGroup = AdDemoAgeGroup,
        AdDemoAgeGroupMode = 32,
        DemographicAgeGroupMode = AdDemoAgeGroupMode,
        AdDemoInterests = 64,
        DemographicCsvInterests = AdDemoInterests,
        AdDemoInterestsMode = 128,
        DemographicInterestsMode = AdDemoInterestsMode,
        /// <summary>
        /// The Google bits (256 to 2048) and the Facebook bits (8192 to 65536) follow the same
        /// order: status, month budget, CPC amount, then publish vehicle mode.
        /// </summary>
        GoogUserRequestStatus = 256,
        GoogleAdvertStatus = GoogUserRequestStatus,
        GoogMonthBudget = 512,
        GoogleMonthBudget = GoogMonthBudget,
        GoogCPCAmount = 1024,
        GoogleCPCAmount = GoogCPCAmount,
        GoogAdvertPublishVehicleMode = 2048,
        GoogleAdvertPublishVehicleMode = GoogAdvertPublishVehicleMode,
        /// <summary>
        /// This member has no second name, and its name matches the enum AdvertAgedStockType;
        /// outside this enum it is written AdvertConfigSettings.AdvertAgedStockType, value 4096.
        /// </summary>
        AdvertAgedStockType = 4096,
        FBUserRequestStatus = 8192,
        FacebookAdvertStatus = FBUserRequestStatus,
        FBMonthBudget = 16384,
        FacebookMonthBudget = FBMonthBudget,
        FBCPCAmount = 32768,
        FacebookCPCAmount = FBCPCAmount,
        FBAdvertPublishVehicleMode = 65536,
        FacebookAdvertPublishVehicleMode = FBAdvertPublishVehicleMode,
        /// <summary>
        /// The bits from 131072 to 1048576 each have a single name.
        /// </summary>
        GoogleForce = 131072,
        EnableFacebookAdvertising = 262144,
        EnableAutomaticVehicleAdvertising = 524288,
        ModifyBudgetAsRequired = 1048576
    }
}
