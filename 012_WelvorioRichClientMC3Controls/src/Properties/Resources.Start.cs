using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.Properties
{
    // Strings of the start dialogs; the resource file is not in the source, so each string is empty and the image null.
    public partial class Resources
    {
        internal static Bitmap TBMC3_Logo => null;
        internal static string ApplicationName => string.Empty;
        internal static string Information => string.Empty;
        internal static string ConnectionStringDialogException1 => string.Empty;
        internal static string ConnectionStringDialogMessage1 => string.Empty;
        internal static string ConnectionStringDialogMessage2 => string.Empty;
        internal static string ConnectionStringDialogMessage3 => string.Empty;
        internal static string ConnectionStringDialogMessage4 => string.Empty;
        internal static string ConnectionStringDialogMessage5 => string.Empty;
    }
}
