/*
 * Internal display texts and icon key texts for report specs and vehicle result rows, plus size
 * units. Each property returns one fixed literal, and the kilobyte, megabyte and photo ones carry
 * a {0} slot for string.Format.
 */
namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOReportSpec.cs, DOVehicleResult.cs name, each under its working value.
    /// </summary>
    internal static class Text
    {
        /// <summary>
        /// BYTES is a plain word with no slot, while KBYTES and MBYTES below take a figure in {0}:
        /// 12.5 gives "12.5 KB".
        /// </summary>
        internal static string BYTES => "Bytes";
        internal static string ICON_TRADER_APPLIES_NO => "Icon trader applies no";
        internal static string ICON_TRADER_APPLIES_YES_COMPLETED => "Icon trader applies yes completed";
        internal static string ICON_TRADER_APPLIES_YES_UNCOMPLETED => "Icon trader applies yes uncompleted";
        internal static string ICON_VEHICLE_EXPORT_TEXT_NO => "Icon vehicle export text no";
        internal static string ICON_VEHICLE_EXPORT_TEXT_YES => "Icon vehicle export text yes";
        internal static string ICON_VEHICLE_IS_EXPORT => "Icon vehicle is export";
        internal static string ICON_VEHICLE_IS_EXPORT_NO_INCLUDE => "Icon vehicle is export no include";
        internal static string ICON_VEHICLE_IS_EXPORT_NO_INCLUDE_SUPER_FEATURE => "Icon vehicle is export no include super feature";
        internal static string ICON_VEHICLE_IS_EXPORT_SUPER_FEATURE => "Icon vehicle is export super feature";
        internal static string ICON_VEHICLE_IS_FEATURED_NEEDACAR => "Icon vehicle is featured needacar";
        internal static string ICON_VEHICLE_IS_NO_EXPORT => "Icon vehicle is no export";
        internal static string ICON_VEHICLE_IS_NO_FEATURED_NEEDACAR => "Icon vehicle is no featured needacar";
        /// <summary>
        /// The photo and overlay keys take one slot, so "front" gives "Icon vehicle photo: front";
        /// the photo-none key has no slot.
        /// </summary>
        internal static string ICON_VEHICLE_PHOTO => "Icon vehicle photo: {0}";
        internal static string ICON_VEHICLE_PHOTO_NONE => "Icon vehicle photo none";
        internal static string ICON_VEHICLE_PHOTO_OVERLAY => "Icon vehicle photo overlay: {0}";
        internal static string KBYTES => "{0} KB";
        internal static string MBYTES => "{0} MB";
        /// <summary>
        /// NA, NONE and YES are upper-case words with no slots; Translation.NONE holds the same
        /// text.
        /// </summary>
        internal static string NA => "NA";
        internal static string NONE => "NONE";
        internal static string YES => "YES";
    }
}
