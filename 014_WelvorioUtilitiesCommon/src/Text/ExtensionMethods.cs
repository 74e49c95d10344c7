using System.Drawing;
using System.Globalization;

namespace Welvorio.Utilities.Common.Text
{
	public static class ExtensionMethods
    {
        /// <summary>
        /// Expects at least eight hex digits laid out as RRGGBBAA, e.g. "FF000080"; shorter text
        /// throws. The parsed bytes are passed to Color.FromArgb as alpha, red, green, blue.
        /// </summary>
        public static Color ToColorFromArgb(this string color)
        {
            int r = int.Parse(color.Substring(0, 2), NumberStyles.HexNumber);
            int g = int.Parse(color.Substring(2, 2), NumberStyles.HexNumber);
            int b = int.Parse(color.Substring(4, 2), NumberStyles.HexNumber);
            int a = int.Parse(color.Substring(6, 2), NumberStyles.HexNumber);
            return Color.FromArgb(a, r, g, b);
        }
    }
}
