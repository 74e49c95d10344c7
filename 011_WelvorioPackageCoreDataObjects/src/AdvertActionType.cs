/*
 * Each action takes its own power-of-two bit, so a request holding Pause and Quote stores 18.
 */
namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Requested actions combine as bits; None is no pending request.
    /// </summary>
    [System.Flags]
    public enum AdvertActionType
    {
        None = 0,
        Publish = 1,
        Pause = 2,
        Resume = 4,
        Cancel = 8,
        Quote = 16,
        Add = 32,
        Update = 64,
        Remove = 128,
        UpdateBudget = 256,
        UpdateCostPerClick = 512,
        /// <summary>
        /// Equals 768 (256 | 512), so HasFlag(UpdateBudget) is true on it; UpdateGeoTargeting
        /// likewise reuses 1024.
        /// </summary>
        UpdateBudgetAndCostPerClick = UpdateBudget | UpdateCostPerClick,
        UpdateLocation = 1024,
        UpdateGeoTargeting = UpdateLocation,
        UpdateDemographics = 2048,
        Deliver = 4096
    }
}
