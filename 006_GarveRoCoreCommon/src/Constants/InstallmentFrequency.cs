namespace GarveRo.Core.Common.Constants
{
    /// <summary>
    /// The period by which DateTimeHelper defers a date.
    /// </summary>
    public enum InstallmentFrequency
    {
        Day,
        Week,
        Month,
        Year,
    }
}
