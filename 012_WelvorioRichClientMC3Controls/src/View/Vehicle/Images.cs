using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.View
{
    // Image resources that the vehicle check view names; the resource file is not in the source, so each is null.
    internal static class Images
    {
        internal static Bitmap FieldTrue => null;
        internal static Bitmap FieldFalse => null;
    }
}
