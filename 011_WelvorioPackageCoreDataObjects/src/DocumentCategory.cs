/*
 * Document categories numbered upward from None (0), so VehicleImage is 1 and
 * DealerDocumentToElbelio is 12.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum DocumentCategory
    {
        None = 0,
        VehicleImage,
        /// <summary>
        /// An alias of VehicleImage (1), so VehicleDocument after it still takes 2.
        /// </summary>
        VehicleImages = VehicleImage,
        VehicleDocument,
        DriverLicense,
        TradeInAgreement,
        SaleConsumerOther,
        InsPolicyMvi,
        InsPolicyGap,
        InsPolicyGoodwill3,
        InsPolicyGoodwill5,
        InsSubmittedQuoteGap,
        InsSubmittedQuoteCrossCover,
        DealerDocumentToElbelio,
        ImageStorageCategory_10020 = 10020,
        ImageStorageCategory_1000000 = 1000000
    }
}
