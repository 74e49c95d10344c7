namespace GarveRo.Core.Common
{
    /// <summary>
    /// Message templates of GarveRo.Core.Common; {0} takes the rejected value.
    /// </summary>
    public static class ApplicationStringTable
    {
        public const string InvalidEnumTemplate = "The value {0} is not valid for this enumeration.";
        public const string InvalidDayOfWeekTemplate = "The occurrence {0} of the day of week is not valid; it must be 1 to 4, or 5 for the last one in the month.";
    }
}
