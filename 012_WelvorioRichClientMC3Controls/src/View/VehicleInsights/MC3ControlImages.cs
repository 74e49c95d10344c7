using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.Resources
{
    // Image resources that the vehicle insight views name; the resource file is not in the source, so each is null.
    internal static class MC3ControlImages
    {
        internal static Bitmap Action48 => null;
    }
}
