using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.Properties
{
    // Strings of the start dialogs; the resource file is not in the source, so each string holds what its name says and the image is null.
    public partial class Resources
    {
        internal static Bitmap TBMC3_Logo => null;
        internal static string ApplicationName => "Application name";
        internal static string Information => "Information";
        internal static string ConnectionStringDialogException1 => "Connection string dialog exception 1";
        internal static string ConnectionStringDialogMessage1 => "Connection string dialog message 1";
        internal static string ConnectionStringDialogMessage2 => "Connection string dialog message 2 {0} {1} {2} {3}";
        internal static string ConnectionStringDialogMessage3 => "Connection string dialog message 3 {0}";
        internal static string ConnectionStringDialogMessage4 => "Connection string dialog message 4";
        internal static string ConnectionStringDialogMessage5 => "Connection string dialog message 5";
    }
}
