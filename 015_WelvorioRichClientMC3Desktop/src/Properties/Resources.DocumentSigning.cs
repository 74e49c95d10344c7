namespace Welvorio.RichClient.MC3Desktop.Properties
{
    // Texts of the document signing form (Tools/DocumentSigningForm); the resource file is not in the
    // source, so each text holds what its callers show.
    internal static partial class Resources
    {
        internal static string DataObjectDocumentSigning => "Document signing";
        internal static string DialogCancelSigningRequest => "Cancel signing request";
        internal static string DialogPromptCancelSigningRequest => "Reason for cancelling:";
        internal static string InformationSigningRequestCancelled => "The signing request was cancelled.";
        internal static string ProductDisplayName => "Dealership";
        internal static string QuestionCancelSigningRequest => "Cancel the signing request {0}?";
        internal static string QuestionResendSigningRequest => "Send the signing request again?";
        internal static string SigningRequestSent => "The signing request was sent.";
    }
}
