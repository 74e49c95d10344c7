namespace GarveRo.Core.Common.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Returns the text in the user's language. The string tables of this assembly are
        /// written in that language already, so the text comes back as given.
        /// </summary>
        public static string LocalizeString(this string value)
        {
            return value;
        }
    }
}
