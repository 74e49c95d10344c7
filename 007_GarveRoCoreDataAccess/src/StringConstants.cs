using GarveRo.Core.Common.Constants;

namespace GarveRo.Core.DataAccess
{
    /// <summary>
    /// Texts of DABase. In a template, [!Key.Property] takes a property of the data object filed
    /// under Key, and [!!Key: ... :Key]!! repeats its text once for each entry of a list.
    /// </summary>
    internal static class StringConstants
    {
        // {0} data object type, {1} property, {2} property type, {3} table, {4} column, {5} value type, {6} value
        public const string GetDataObjectExceptionMessage1 = "{0}.{1} ({2}) cannot take the value of column {3}.{4} ({5}): {6}";
        // {0} data object type, {1} id, {2} caption
        public const string InternalPopulateObjectLockExceptionMessage = "The {0} record {1} ({2}) fails its lock check: it was changed outside the application.";

        public const string GetLockPrefixString = SecurityConstants.LockKeyPrefix;
        public const string GetLockJoinString = SecurityConstants.LockKeySeparator;
        public const string GetLockSufixString = SecurityConstants.LockKeyPostfix;

        public const string XmlTemplateTagDataOpen = "[!{0}.";
        public const string XmlTemplateTagDataInfo = "{0}]";
        // Regex of every tag of key {0}
        public const string XmlTemplateTagDataCloseEmpty = @"\[!{0}\.[^\]]*\]";
        public const string XmlTemplateTagSubItemOpen = "[!!{0}:";
        public const string XmlTemplateTagSubItemClose = ":{0}]!!";
        public const string DecimalFormatString = "0.00";

        // {0} key
        public const string WriteDictionaryPrefixFormatString = "<br/><b>{0}</b>: ";
        // {0} property, {1} value
        public const string WriteDataObjectSuffix = "{0}={1}, ";
    }
}
