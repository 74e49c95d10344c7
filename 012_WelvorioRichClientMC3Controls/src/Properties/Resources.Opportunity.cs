using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.Properties
{
    /// <summary>
    /// Images of the opportunity list's menu (View/Tools/OpportunitySearch), whose resource file is
    /// not in the source. Nothing is supplied: images are null.
    /// </summary>
    public partial class Resources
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

namespace Welvorio.RichClient.MC3Controls.Properties
{
    /// <summary>
    /// Images of the opportunity activities view's menus and split buttons (View/Opportunity/OpportunityActivities),
    /// whose resource file is not in the source. Nothing is supplied: images are null; the image key is the name
    /// the other drop-down buttons use.
    /// </summary>
    public partial class Resources
    {
        internal const string ArrowDownImageKey = "ArrowDown";
        internal static Bitmap AllDocuments16 => null;
        internal static Bitmap AppButtonDisabledImage => null;
        internal static Bitmap AppButtonFocusedImage => null;
        internal static Bitmap AppButtonHoverImage => null;
        internal static Bitmap AppButtonPressedImage => null;
        internal static Bitmap CreditApp16 => null;
        internal static Bitmap Dollar16 => null;
        internal static Bitmap Efit16 => null;
        internal static Bitmap EmailReply16 => null;
        internal static Bitmap Letter16 => null;
        internal static Bitmap Manual16 => null;
        internal static Bitmap Phone16 => null;
        internal static Bitmap Placeholder16 => null;
        internal static Bitmap PrintDocument16 => null;
        internal static Bitmap ProspectTable16 => null;
        internal static Bitmap TextMessage25 => null;
        internal static Bitmap Vehicle16 => null;
        internal static Bitmap Web16 => null;
    }
}
