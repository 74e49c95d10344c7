namespace Welvorio.RichClient.MC3Desktop.Properties
{
    // Texts of the document signing form (Tools/DocumentSigningForm); the resource file is not in the
    // source, so each is empty.
    internal static partial class Resources
    {
        internal static string DataObjectDocumentSigning => string.Empty;
        internal static string DialogCancelSigningRequest => string.Empty;
        internal static string DialogPromptCancelSigningRequest => string.Empty;
        internal static string InformationSigningRequestCancelled => string.Empty;
        internal static string ProductDisplayName => string.Empty;
        internal static string QuestionCancelSigningRequest => string.Empty;
        internal static string QuestionResendSigningRequest => string.Empty;
        internal static string SigningRequestSent => string.Empty;
    }
}
