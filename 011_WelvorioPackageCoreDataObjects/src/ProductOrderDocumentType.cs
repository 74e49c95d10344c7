namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero is the default and means no document type.
    /// </summary>
    public enum ProductOrderDocumentType
    {
        None = 0,
        CustomerPolicy = 10,
        DealerInvoice = 20,
        /// <summary>
        /// Other is set far above the other values so new document types fit below it.
        /// </summary>
        Other = 10000000,
        // Members that the business rules (010) name.
        ConfirmationDocument,
        Policy,
        Quote,
        TaxInvoice,
        Undefined,
        // Members that the sale forms (015 Sale) name.
        RetailDocument = 15500
    }
}
