// Holders of the control strings that the MFA configuration dialog names (ControlsStrings.*);
// their resource file is not in the source. Each string holds the plain text its name says.
namespace Welvorio.Package.Core.ControlsStrings
{
    /// <summary>
    /// Nested static classes make each text reachable by a dotted path, such as
    /// Label.Dialogs.Mfa.Configure.Title. The path, not the text, is what callers name.
    /// </summary>
    internal static class Label
    {
        internal static class Question2
        {
            internal static string Title => "Title";
        }

        internal static class Cancel
        {
            internal static string Menu => "Menu";
        }

        internal static class OK
        {
            internal static string Button => "Button";
        }

        internal static class Information
        {
            internal static string Title => "Title";
        }

        internal static class Dialogs
        {
            internal static class Mfa
            {
                internal static class Configure
                {
                    internal static string Title => "Title";
                }
            }
        }
    }

    internal static class Application
    {
        internal static class Errors
        {
            internal static class Contact
            {
                internal static string NotFound => "The contact was not found.";
            }
        }
    }
}

namespace Welvorio.Package.Core.ControlsStrings.Error
{
    /// <summary>
    /// The class shares its name with its namespace, so from ControlsStrings the full path is
    /// Error.Error.Title.
    /// </summary>
    internal static class Error
    {
        internal static string Title => "Title";
    }

    /// <summary>
    /// This Mfa is separate from Label.Dialogs.Mfa above, and the namespace keeps the two apart.
    /// </summary>
    internal static class Mfa
    {
        internal static string Failed => "Failed";
        internal static string Required => "Required";
        internal static string InvalidDeviceToken => "Invalid device token";
        /// <summary>
        /// None of these texts holds a format placeholder, so callers use them as they stand.
        /// </summary>
        internal static string InvalidOtp => "Login failed: the multi-factor authentication code is invalid.";
    }
}
