using System.Drawing;

/// <summary>
/// Holder for the rich client's shared images, whose resource file is not in the source. Nothing is
/// supplied: the images are null.
/// </summary>
internal static class MC3RCResources
{
    internal static Bitmap Logo_Watermark => null;
}
