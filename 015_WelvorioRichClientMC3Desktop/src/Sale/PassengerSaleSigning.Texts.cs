using MC3Sale = Welvorio.RichClient.MC3Controls.View.Sale;

namespace Welvorio.RichClient.MC3Desktop.Sale
{
    /// <summary>
    /// The signature request dialog's commands. Its view's rows raise three of them under their own names: a row's
    /// digital sign (a new request, by e-mail), its try again (resend) and its cancel of a pending request (revoke);
    /// the others carry their own names.
    /// </summary>
    internal static class SaleProductDocumentPrintCommands
    {
        internal const string Invoice_RequestSignature_Email = MC3Sale.AppCommandConstants.PassengerDigitalSign;
        internal const string Invoice_RequestSignature_Remote = "Invoice_RequestSignature_Remote";
        internal const string Invoice_RequestSignature_Resend = MC3Sale.AppCommandConstants.TryAgainReactDigitalSign;
        internal const string Invoice_RequestSignature_Revoke = MC3Sale.AppCommandConstants.PassengerCancelSignSale;
        internal const string Invoice_RequestSignature_Open = "Invoice_RequestSignature_Open";
    }

    /// <summary>
    /// The signature request dialog's captions and messages, in their own words.
    /// </summary>
    internal static class Captions
    {
        internal const string Com_ButtonNameCaption_Close = "Close";
        internal const string Com_ButtonNameCaption_EventViewer = "Event Viewer";
        internal const string Com_EfsSignatureRequestForm_Text = "Signature Requests";
        internal const string Com_Message_Confimration = "Confirmation";
        internal const string Important = "Important";
        internal const string Message_PassengerSignConfirmRecipientPrefix = "The signature request will be sent to ";
        internal const string Message_PassengerSignConfirmRecipientMiddle = " at ";
        internal const string Message_PassengerSignConfirmRecipientSuffix = ". Continue?";
        internal const string Message_PassengerSignConfirmSaleTypeCompany = "A remote signature is requested of a company. Change the sale type to Company?";
        internal const string Message_PassengerSignConfirmSaleTypePerson = "An e-mail signature is requested of a person. Change the sale type to Person?";
        internal const string Message_PassengerSignUnallocatedFunds1 = "The sale has {0} {1} of unallocated funds.";
        internal const string Message_PassengerSignUnallocatedFunds2 = " Continue anyway?";
        internal const string Message_PassengerSignUnallocatedFunds3 = "Allocate the sale's funds before resending the signature request.";
        internal const string Message_SignatureRequestConfirm = "The signature request has been sent.";
        internal const string Message_SignatureRequestRevokeConfirm = "The signature request has been revoked.";
        internal const string Message_SignatureRequestRevokePrompt = "Why is the signature request revoked?";
        internal const string Message_SignatureRequestRevokeTitle = "Revoke Signature Request";
        internal const string Message_SignatureResendConfirm = "Resend the signature request?";
    }
}
