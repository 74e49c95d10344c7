/*
 * Names the function a report spec performs, grouped by ten-thousands: from 10100 for stock, 20100
 * for sales, 30100 for accounting and 40100 for opportunity documents, each ten apart. NotSet and
 * Unknown are aliases of None, so all three are the value 0.
 */
using System.Runtime.Serialization;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects;

/// <summary>
/// NotSet and Unknown carry no EnumMember of their own but share the value 0 with None, which does.
/// </summary>
[DataContract(Namespace = DataContractDataConstants.Namespace)]
[ServiceImplEnum]
public enum ReportSpecFunction
{
    [EnumMember]
    None = 0
    #region Stock

    ,[EnumMember]
    VehicleConsumerInformationNotice = 10100
    ,[EnumMember]
    VehicleSummarySheet = 10110
    ,[EnumMember]
    VehicleFuelSaver = 10120
    // Report functions that the report settings view (012) names.
    ,[EnumMember]
    VehicleBuyersGuide = 10130
    ,[EnumMember]
    VehicleMonroneyLabel = 10140

    #endregion

    #region Sales

    ,[EnumMember]
    SaleWholesaleInvoice = 20100
    ,[EnumMember]
    SaleAgreement = 20110
    ,[EnumMember]
    SaleDeliveryChecklist = 20120
    ,[EnumMember]
    SaleInvoice = 20130
    ,[EnumMember]
    SaleSale = 20140
    ,[EnumMember]
    SalePaymentReceipt = 20150

    #endregion

    #region Accounting

    ,[EnumMember]
    AccPurchaseOrder = 30100
    ,[EnumMember]
    AccSaleInvoice = 30110

    #endregion

    #region Opportunity

    ,[EnumMember]
    OpportunityQuote = 40100
    ,[EnumMember]
    OpportunityTestDrive = 40110
    ,[EnumMember]
    OpportunityPriceMyTrade = 40120
    ,[EnumMember]
    OpportunityFinanceApplication = 40130

    #endregion

    // Members that the business rules (010) name: a spec with no function, as None.
    ,NotSet = None
    ,Unknown = None
}
