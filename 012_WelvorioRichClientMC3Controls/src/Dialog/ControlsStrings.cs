// Holders of the control strings that the MFA configuration dialog names (ControlsStrings.*);
// their resource file is not in the source. Nothing is supplied: every string is empty.
namespace Welvorio.Package.Core.ControlsStrings
{
    internal static class Label
    {
        internal static class Question2
        {
            internal static string Title => string.Empty;
        }

        internal static class Cancel
        {
            internal static string Menu => string.Empty;
        }

        internal static class OK
        {
            internal static string Button => string.Empty;
        }

        internal static class Information
        {
            internal static string Title => string.Empty;
        }

        internal static class Dialogs
        {
            internal static class Mfa
            {
                internal static class Configure
                {
                    internal static string Title => string.Empty;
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
                internal static string NotFound => string.Empty;
            }
        }
    }
}

namespace Welvorio.Package.Core.ControlsStrings.Error
{
    internal static class Error
    {
        internal static string Title => string.Empty;
    }

    internal static class Mfa
    {
        internal static string Failed => string.Empty;
        internal static string Required => string.Empty;
        internal static string InvalidDeviceToken => string.Empty;
        internal static string InvalidOtp => string.Empty;
    }
}
