using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.Properties
{
    // Strings of the start dialogs; the resource file is not in the source, so each string holds what its name says and the image is null.
    public partial class Resources
    {
        internal static Bitmap TBMC3_Logo => null;
        internal static string ApplicationName => "Elbelio";
        internal static string Information => "Information";
        internal static string ConnectionStringDialogException1 => "Enter an account number, a user name and a password, or a connection string.";
        internal static string ConnectionStringDialogMessage1 => "A password reset e-mail has been sent.";
        internal static string ConnectionStringDialogMessage2 => "Reset the password of user {0} on account {1}?{2}{3}An e-mail with a link to set a new password will be sent.";
        internal static string ConnectionStringDialogMessage3 => "The connection could not be checked: {0}\r\n\r\nDo you want to change the settings?";
        internal static string ConnectionStringDialogMessage4 => "Reset login";
        internal static string ConnectionStringDialogMessage5 => "Enter the account number and the user name first.";
    }
}
