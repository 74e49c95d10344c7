/*
 * Fixed texts for the Dealerzone account views: a caption, a check box label and the messages
 * shown when account details fail validation.
 */
namespace Welvorio.RichClient.MC3Controls.View.Extensions
{
    /// <summary>Caption and validation messages of the Dealerzone account views.</summary>
    internal static class GlobalDefinitionUtility
    {
        internal const string DEALERZONE_USER = "Dealerzone User";
        internal const string DEALERZONE_API_KEY_REQUIRED = "A valid Dealerzone API key is required.";
        internal const string I_HAVE_REVIEWED_EACH_QUESTION_DELAER_ZONE = "I have reviewed each question";
        /// <summary>
        /// The messages that end in a newline can be joined one after another into a single text,
        /// with one message on each line.
        /// </summary>
        internal const string PASSWORD_DO_NOT_MATCH_ = "Passwords do not match.\n";
        internal const string YOU_MUST_ENTER_AN_EMAIL_ADDRESS_ = "You must enter an email address.\n";
        internal const string YOU_MUST_ENTER_A_PASSWORD_ = "You must enter a password.\n";
        internal const string YOU_MUST_REVIEWN_REGISTRATION_TERMS = "You must review the registration terms.\n";
        internal const string YOU_MUST_SELECT_A_REGION_ = "You must select a region.\n";
    }
}
