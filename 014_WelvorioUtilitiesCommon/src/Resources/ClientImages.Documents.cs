using System.Drawing;

namespace Welvorio.Utilities.Common.Resources
{
    // Images that the document list (012 AppDocumentList) names; the images are not in the source, so each is null.
    public partial class ClientImages
    {
        public static Bitmap ImageArrowDownBlack => null;
        public static Bitmap ImageArrowDownBlue => null;
        public static Bitmap ImageArrowDownDisabled => null;
        public static Bitmap ImageArrowDownWhite => null;
    }
}
