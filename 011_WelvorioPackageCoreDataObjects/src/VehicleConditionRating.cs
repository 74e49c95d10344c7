/*
 * Condition ratings from Poor (20) to Excellent (100) in steps of twenty. NoRating is 0.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum VehicleConditionRating
    {
        NoRating = 0,
        Poor = 20,
        BelowAverage = 40,
        Average = 60,
        AboveAverage = 80,
        Excellent = 100,
    }
}
