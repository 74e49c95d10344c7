using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
    /// <summary>
    /// Holder of the common menu images, whose resource file is not in the source. Nothing is
    /// supplied: images are null.
    /// </summary>
    internal static class ResourcesCommon
    {
        internal static Bitmap ActionDelete => null;
        internal static Bitmap ActionEmail => null;
        internal static Bitmap ActionNew => null;
        internal static Bitmap ActionOpenObject => null;
        internal static Bitmap Print => null;
    }
}
