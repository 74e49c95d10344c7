using System.Drawing;

namespace Welvorio.Utilities.Common.Resources
{
    /// <summary>
    /// Image of the extension list items (012 ExtensionManageItem), whose resource file is not in
    /// the source. Nothing is supplied: the image is null.
    /// </summary>
    public partial class ClientImages
    {
        public static Bitmap Logo48x48 => null;
    }
}
