/*
 * Finance display templates whose numbered placeholders callers fill through String.Format; every
 * Strings member returns an empty string.
 */
namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOCountry.cs, DOExportVehicle.cs, DOFinanceCalculation.cs name, each under its working value.
    /// </summary>
    internal static class Language
    {
        internal static class Strings
        {
            internal static string GetGen_33() => string.Empty;
            internal static string GetGen_34() => string.Empty;
            internal static string GetMsg_1143() => string.Empty;
            internal static string GetMsg_1146() => string.Empty;
            internal static string GetMsg_1236() => string.Empty;
        }
        internal static string DisplayText_1 => "Yes";
        /// <summary>
        /// Arguments go by index: {3:0.##} shows 7.5 as 7.5 and 7.0 as 7, and {4} or {6} turns
        /// 1234.5 into 1,234.50.
        /// </summary>
        internal static string DisplayText_10 => "Based on {0} {1}s, {2} deposit, interest of {3:0.##}% p.a. and establishment fees of ${4:#,##0.00}{5}. Total amount repayable ${6:#,##0.00}.";
        internal static string DisplayText_11 => "{0}: finance over {1} {2}s at {3:0.##}% p.a. ";
        internal static string DisplayText_12 => "Admin fee ${0:#,##0.00} per {1} and establishment fees of ${2:#,##0.00}. ";
        internal static string DisplayText_13 => "Admin fee ${0:#,##0.00} per {1}. ";
        internal static string DisplayText_14 => "Establishment fees of ${0:#,##0.00}. ";
        /// <summary>
        /// {2} leads the text ahead of {0} and {1}, so arguments follow their index, not the
        /// reading order.
        /// </summary>
        internal static string DisplayText_15 => "{2} payments over {0} {1}s of ${3:#,##0.00} per week, total amount repayable ${4:#,##0.00}.";
        internal static string DisplayText_16 => "{0} {1}s, {2} deposit, {3} payments";
        internal static string DisplayText_2 => "No";
        internal static string DisplayText_3 => "${0:#,##0.00} per week";
        internal static string DisplayText_4 => "Total amount repayable ${0:#,##0.00}";
        internal static string DisplayText_5 => "unknown";
        internal static string DisplayText_6 => "nil";
        /// <summary>
        /// A bare custom format rather than a template: the $ is literal, so 1234.5 formats as
        /// $1,234.50.
        /// </summary>
        internal static string DisplayText_7 => "$#,##0.00";
        internal static string DisplayText_8 => "0.##";
        /// <summary>
        /// {1}, formatted with two decimals, appears before {0}, so callers must still pass the
        /// arguments in index order.
        /// </summary>
        internal static string DisplayText_9 => " and an admin fee of ${1:#,##0.00} per {0}";
    }
}
