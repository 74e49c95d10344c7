using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.Properties
{
    /// <summary>
    /// Images of the opportunity list's menu (View/Tools/OpportunitySearch), whose resource file is
    /// not in the source. Nothing is supplied: images are null.
    /// </summary>
    internal partial class Resources
    {
        internal static Bitmap MN_DataItem4 => null;
        internal static Bitmap MN_DataItem7 => null;
        internal static Bitmap MN_DataItem9 => null;
        internal static Bitmap MN_DataItem11 => null;
        internal static Bitmap MN_DataItem15 => null;
        internal static Bitmap MN_DataItem17 => null;
        internal static Bitmap MN_DataItem19 => null;
        internal static Bitmap MN_DataItem22 => null;
        internal static Bitmap MN_DataItem26 => null;
        internal static Bitmap MN_DataItem27 => null;
        internal static Bitmap MN_DataItem30 => null;
        internal static Bitmap MN_DataItem34 => null;
        internal static Bitmap MN_DataItem59 => null;
    }
}
