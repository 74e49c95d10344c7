using System.Drawing;

namespace A
{
    /// <summary>
    /// Holder of hidden images that the task and mail views name; the images' resource file is not
    /// in the source, so each is a blank 16-pixel bitmap.
    /// </summary>
    internal partial class B
    {
        internal static Bitmap J() => new Bitmap(16, 16);
        internal static Bitmap aE() => new Bitmap(16, 16);
        internal static Bitmap ad() => new Bitmap(16, 16);
    }
}
