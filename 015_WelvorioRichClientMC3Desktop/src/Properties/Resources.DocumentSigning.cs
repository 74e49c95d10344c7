namespace Welvorio.RichClient.MC3Desktop.Properties
{
    // Texts of the document signing form (Tools/DocumentSigningForm); the resource file is not in the
    // source, so each holds what its name says.
    internal static partial class Resources
    {
        internal static string DataObjectDocumentSigning => "Data object document signing";
        internal static string DialogCancelSigningRequest => "Dialog cancel signing request";
        internal static string DialogPromptCancelSigningRequest => "Dialog prompt cancel signing request";
        internal static string InformationSigningRequestCancelled => "Information signing request cancelled";
        internal static string ProductDisplayName => "Product display name";
        internal static string QuestionCancelSigningRequest => "Cancel signing request {0}";
        internal static string QuestionResendSigningRequest => "Resend signing request";
        internal static string SigningRequestSent => "Signing request sent";
    }
}
