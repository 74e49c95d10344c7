using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.Resources
{
    // Image resources that the vehicle expenses view names; the resource file is not in the source, so each is null.
    internal static class Resources
    {
        internal static Bitmap ButtonQuickLink => null;
        internal static Bitmap ButtonMenuDown => null;
    }
}
