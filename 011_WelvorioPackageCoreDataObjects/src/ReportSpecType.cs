using System.ComponentModel;
using System.Runtime.Serialization;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
[ServiceImplEnum]
public enum ReportSpecType
{
    /// <summary>
    /// Values below 100 are report groups and kinds. The 10010 and 10020 members are separate "more
    /// reports" lists, and each Description gives its display text.
    /// </summary>
    [EnumMember]
    None = 0
    #region Report Group

    ,[EnumMember]
    StockGroup = 10
    ,[EnumMember]
    PurchasesGroup = 20
    ,[EnumMember]
    SalesGroup = 30
    ,[EnumMember]
    FinancialsGroup = 40
    ,[EnumMember]
    AdminGroup = 46
    ,[EnumMember]
    CustomGroup = 50

    #endregion

    ,[EnumMember]
    Letter = 60
    ,[EnumMember]
    Email = 70
    // The e-mail text library as 012's MailMessage names it.
    ,[EnumMember]
    EmailData = Email

    ,[EnumMember]
    [Description("Vehicle")]
    VehicleMoreReports = 10010
    ,[EnumMember]
    [Description("Sale")]
    SaleMoreReports = 10020,
    // Members that the business rules (010) name.
    EmailContact = 20001,
    NotSet,
    OpportunityActivity,
    PList,
    PListCards,
    PListColumns,
    PROAListDetailPrint,
    PROAListDetailRoad,
    PROAListLinePrint,
    PROAListLineRoad,
    PROAListLocationPrint,
    PROAListLocationRoad,
    TestHarness,
    WebService,
    // Member that the administration views (012 TaskPlanSendEmail) name: the e-mail specs that
    // Home's e-mails wizard (WizardEmail) makes.
    [EnumMember]
    EmailDesign = Email,
    // Member that the vehicle tab (012 TabVehicles) names: the vehicle reports above.
    Vehicle = VehicleMoreReports,
    // Member that the sales tab (012 TabSales) names: the sale reports above.
    UIInbox = SaleMoreReports,
    // Members that the reports tab (012 TabReports) names: its Inventory, Purchases and Sales pages
    // show the stock, purchases and sales groups; ARC, customer and AMPD reports have their own.
    VehicleDef = StockGroup,
    VehicleFinDef = PurchasesGroup,
    SalesDef = SalesGroup,
    [EnumMember]
    ArcDef = 10040,
    [EnumMember]
    CustomerDef = 10050,
    [EnumMember]
    AmpdDef = 10060,
    // Member that the report definitions wizard (015 WizardStepReportList) names: the reports it
    // lists and creates, as against letters and e-mails.
    [EnumMember]
    Normal = 10070,
    // Member that the sale form (015 PassengerSaleForm) names: the sale reports above.
    Report = SaleMoreReports
}
