/*
 * Holds identifiers and names that other code reads by member name. These are Guid ids for report
 * specifications, a configuration counter, notification groups, a lookup entry and website export
 * slots, plus strings for command names, search keys, a report parameter, a date-time pattern and
 * address templates. No member runs any logic. Several const strings are defined from other
 * constants (ViewCommands members and ReportSpecCommand_Prefix), so each such pair always holds
 * the same text. Guid members are static fields set when the class is first used, while const
 * strings are copied into each caller when it is compiled.
 */
using System;

namespace Welvorio.Utilities.Common.Constants
{
    /// <summary>
    /// Every static initializer below runs once, before the first use of any static member. If one
    /// of the Guid strings could not be parsed, that first use would throw
    /// TypeInitializationException, and the class would stay unusable for the rest of the process.
    /// </summary>
    public class ExternalConstants
    {
        /// <summary>
        /// new Guid(string) reads hex digits without regard to case, so the mixed upper and lower
        /// case among these ids (see ReportSpecId_CINTextOnly) produces the same values as
        /// all-upper text would. Equality and hashing depend only on the parsed value.
        /// </summary>
        public static Guid ReportSpecId_PlainTextTemplate = new Guid("A484214D-F258-422E-A2F2-405CE1DBBA07");
        public static Guid ReportSpecId_RichTextTemplate = new Guid("BFC26ED5-8438-4520-860D-D3E065F4271D");
        public static Guid ReportSpecId_ManagersSales = new Guid("CC81D184-CE58-4E1D-BBE4-5AA9B49F85A1");
        public static Guid ReportSpecId_VOSA = new Guid("15C44D2F-30C6-4306-9872-716D553AA571");
        public static Guid ReportSpecId_CIN = new Guid("44CAE154-A1A0-4551-BA3A-6065FCA09AB2");
        public static Guid ReportSpecId_CIN_V2 = new Guid("D70F5F72-15EE-4D75-8995-B80ED7B845CB");
        public static Guid ReportSpecId_CINTextOnly = new Guid("c1ccf32c-3cc3-48be-823a-b50241238113");
        public static Guid ReportSpecId_WholesaleInvoice = new Guid("9A62C06E-21E1-48CC-B0D0-4144E2E61C97");
        public static Guid ReportSpecId_MoneyOutstanding = new Guid("26777B3F-486C-42FA-AA49-B42F9C191151");
        public static Guid ReportSpecId_FuelSaver = new Guid("B786C7D9-6158-41AB-89B6-52F862BADD9A");
        public static Guid ReportSpecId_FuelAndSafetyLabel = new Guid("9810a352-15f2-47e2-adee-f8277a2afe31");
        public static Guid ReportSpecId_SalePaymentReceipt = new Guid("B87456CC-0A6D-4244-8469-7C0D48E65F60");

        /// <summary>
        /// Unlike its neighbours, this id names a configuration counter. All these members are
        /// plain Guids, so the compiler cannot tell one kind of id from another, and callers must
        /// choose the right member.
        /// </summary>
        public static Guid ConfigCounter_SaleNo = new Guid("31E0CE3C-13FC-4B6F-B316-E9D153D33C36");

        public static Guid ReportSpecId_ManagersStockList = new Guid("56C542B7-68D9-47ED-B966-8DD84BC54FF9");
        public static Guid ReportSpecId_AccountantsStockList = new Guid("D52E44C8-E772-491D-A20B-57868325FF3D");
        public static Guid ReportSpecId_SalespersonStockList = new Guid("DC6B5D1D-B9F6-48BD-8C41-E9D2BF93C8CA");
        public static Guid ReportSpecId_SalespersonStockListCompact = new Guid("04D65804-784A-44E7-B27B-E61E9E4AA072");
        public static Guid ReportSpecId_PitStopAutoServicePlan = new Guid("B11CA984-09D2-4CEC-BD6E-3B3E8A1D861C");
        public static Guid ReportSpecId_PhotoStockList = new Guid("F107F02A-DC0A-4D57-82F9-BE89D493AF77");
        public static Guid ReportSpecId_PhotoStockList_Param1 = new Guid("535132D8-DA66-4628-9894-DBB91D8064CF");
        public static Guid ReportSpecId_FinanceApplication = new Guid("EBF884C3-7B15-48F0-8928-6B9F07AF31F5");
        public static Guid ReportSpecId_FinanceAnnualPerformanceReport = new Guid("9979A667-96DC-427C-BCD7-A7BBFFBE799C");
        public static Guid ReportSpecId_FinanceSalesLog = new Guid("1C66712F-B0C0-421D-B770-B197B3E0DB43");
        public static Guid ReportSpecId_VehicleSummarySheet = new Guid("9F238CF5-023A-4831-A214-8A5557130BBA");
        public static Guid ReportSpecId_VehicleSummarySheet_V2 = new Guid("1610A639-CBF4-48C6-B3B9-67E6C7BF05B1");
        public static Guid ReportSpecId_VehicleTransferHistory = new Guid("74F2E2F4-A1CC-43B6-95B6-94473553E825");
        public static Guid ReportSpecId_FinanceQuote = new Guid("89501F76-600B-4A1C-8E64-2A934D6933B8");
        public static Guid ReportSpecId_OpportunityQuote = new Guid("71680B62-8083-4CD7-AA3C-ADF608EC9A0A");
        public static Guid ReportSpecId_OpportunityTestDrive = new Guid("899C7856-A3B8-4DE3-AA4D-3F3BADB23B55");
        public static Guid ReportSpecId_OpportunityPriceMyTrade = new Guid("4448388B-E48B-4F14-90F9-8288E9F254ED");
        public static Guid ReportSpecId_OpportunityEnquiry = new Guid("2A324E34-7903-4AF4-BE2B-B5DF02E9310F");
        public static Guid ReportSpecId_OpportunityFeedback = new Guid("A2D794F8-7886-4045-86D1-337126985EF1");
        public static Guid ReportSpecId_OpportunityFollowUp = new Guid("2334D470-E9D2-4F80-B410-3292156451A7");
        public static Guid ReportSpecId_OpportunityNote = new Guid("FBC638B5-C0A5-4CAC-84C2-D738330F7B7F");
        public static Guid ReportSpecId_OpportunityOutgoingEmail = new Guid("9806605F-560E-4422-844D-90CB8EE4E742");
        public static Guid ReportSpecId_PartInventory = new Guid("C19E374A-DCDC-4927-967A-5A0E076CC99F");

        public static Guid ReportSpecId_OpportunityIncomingEmail = new Guid("CC63802F-54BA-4115-972C-29C991D42C47");
        public static Guid ReportSpecId_OpportunityOutgoingSMS = new Guid("F1DADB3B-ABFE-4D06-827A-A3B9F66C67B7");
        public static Guid ReportSpecId_OpportunityIncomingSMS = new Guid("9B8B80C4-AFC9-42AE-A8D5-57C0394C4B9E");
        public static Guid ReportSpecId_OpportunityVehicleWanted = new Guid("8B8FB960-5C0F-4816-8ADA-584DF75FC080");


        public static Guid ReportSpecId_VehicleCostChart = new Guid("CCDEA7BF-EC8B-47E8-8945-3FE6274E3E8E");
        public static Guid ReportSpecId_OnBehalfAgreement = new Guid("C4C787D4-4557-484F-9C07-EE1E5FA9AF36");
        public static Guid ReportSpecId_BuyAtGateAgreement = new Guid("7CAFA8A9-D839-4DBB-810A-51783A161770");
        public static Guid ReportSpecId_TelvaRexDealershipReport = new Guid("B75A89E1-DA9F-4044-BF88-82752423B7E9");
        public static Guid ReportSpecId_TelvaRexVehicleReport = new Guid("2011CE38-2854-4EEF-9C1B-09D01CE959F6");

        public static Guid ReportSpecId_AdminExpiringCOF = new Guid("BE9F06EC-4244-40E8-A27D-060CC12CDE5A");
        public static Guid ReportSpecId_AdminExpiringLicence = new Guid("829FA96B-7AF2-42D4-9581-7AAE25C8A7EC");
        public static Guid ReportSpecId_ListPrint = new Guid("CF23C0CA-BD09-4143-9DB6-9C76D114771E");
        public static Guid ReportSpecId_InTransitStockList = new Guid("C96058D3-FB18-4F0E-84A2-EF2BD5C35206");
        public static Guid ReportSpecId_StockPurchase = new Guid("F2F0E0D4-51EA-4964-9A34-E275F046567A");
        public static Guid ReportSpecId_VehicleFinancialDetails = new Guid("021926E4-4A73-4910-B4E8-F927A94CA1BC");
        public static Guid ReportSpecId_VehicleMissingInformation = new Guid("F93A1FD6-BED1-4509-A29E-3589390E7871");
        public static Guid ReportSpecId_MR1BTextOnly = new Guid("4047A701-6BC2-4975-BE6D-F6955AED2C37");
        public static Guid ReportSpecId_MR13BTextOnly = new Guid("C1798042-4B8E-4B19-BAC1-009A8D53217C");
        public static Guid ReportSpecId_SaleCIN = new Guid("8E79BE3C-EE7F-45B5-BE79-10B3DF7E2623");
        public static Guid ReportSpecId_DeliveryChecklist = new Guid("B223EDEF-1A6B-4A34-B6C6-09C4512DD89E");
        public static Guid ReportSpecId_ExtraSalesTransactions = new Guid("951BFA42-9539-45E3-9C11-ABCE7230FD03");
        public static Guid ReportSpecId_OpenOpportunities = new Guid("C5F33ECB-8B4C-4BA6-9353-94DEAA05BE93");

        public static Guid ReportSpecId_OpportunityManagement = new Guid("BD56F09C-A72A-48F4-9B9D-597795F5EC70");
        public static Guid ReportSpecId_SaleFollowUpReport = new Guid("072253F9-00C3-461A-B5E3-C5BB961BD4C2");
        public static Guid ReportSpecId_SaleFollowUpReportDateRange = new Guid("3FAA081B-EA73-4BB8-A648-6C6C6B7C6209");
        public static Guid ReportSpecId_SaleWorkflowDocuments = new Guid("125C3A88-5AE2-4114-93BA-1E528A4AF051");
        public static Guid ReportSpecId_AccSaleInvoice = new Guid("4170DB62-AB02-405E-B144-D9D6E52634B2");
        public static Guid ReportSpecId_AccSalePaymentReceipt = new Guid("86D62CCB-1F3B-46C7-AB75-8B66BAFE008C");
        public static Guid ReportSpecId_ProductSales = new Guid("0D037FBE-B7F4-479F-B8F8-B5D26B16B8A4");

        public static Guid ReportSpecId_AccPurchaseOrder = new Guid("E8B60CBC-7454-4AC4-8FE8-93BB2D6652AC");

        public static Guid ReportSpecId_AccStatement = new Guid("6fa7bcca-59d9-414f-ae18-ba239f57e097");

        public static Guid ReportSpecId_CommissionReport = new Guid("509E5EEC-D7A3-412E-800D-629987565182");

        public static Guid ReportSpecId_StatisticsNewZealand = new Guid("4F52387E-A1DB-481D-9967-F16F245422A0");
        public static Guid ReportSpecId_VehicleExpensesReport = new Guid("94953C6E-C45F-46CD-9599-0B1C342CE4E6");
        public static Guid ReportSpecId_VehicleExpensePaymentsReport = new Guid("05f1c5d4-fdc8-4e74-93ee-aaea35159cc2");
        public static Guid ReportSpecId_ReferralMethodReport = new Guid("F57B9500-4912-4834-8E29-38252EA6A5C4");
        public static Guid ReportSpecId_AdvertFourColumnLayout = new Guid("4FE3DBD0-2456-4898-A74A-C943DE67C0F5");
        public static Guid ReportSpecId_AdvertCustomLayout = new Guid("969430AD-2DC9-473E-884F-E1C8E5F9E15F");
        public static Guid ReportSpecId_AMPDTaskLog = new Guid("C62AEE15-D2CE-4DA2-8648-B9C263D9B482");
        public static Guid ReportSpecId_CustomerMissingInformation = new Guid("F9B3478F-356D-4937-9FA0-06E7F3E537AD");
        public static Guid ReportSpecId_AdConnectTransactions = new Guid("CE03E735-0BDC-47A7-9A28-7E7C33CA6CDE");
        public static Guid ReportSpecId_AdConnectPerformanceSummary = new Guid("2AF760E2-C353-41A5-9ACD-114FDE9BDD71");
        public static Guid ReportSpecId_VehicleSatusReport = new Guid("EB1A6596-7D38-44A3-8ACA-2BE09D2F7D82");
        public static Guid ReportSpecId_TestDriveConversion = new Guid("e75a227f-1c80-4688-8c22-016611251ac1");
        public static Guid ReportSpecId_VehicleStockIDCard = new Guid("B3B1B7FD-7D45-49A9-A2D6-6B84C2595DFC");
        public static Guid ReportSpecId_VehicleStocktakeReport = new Guid("8CEF1F08-DDAE-44DB-9C7A-E6D1B1A184E0");
        public static Guid ReportSpecId_HistoricalSalesTrends = new Guid("EB0CB9C9-E388-495A-A06A-6EF178E19D83");

        /// <summary>
        /// Notification group ids follow. Like the report ids they are plain Guids, so the prefix
        /// in the member name is the only sign of which kind each one is.
        /// </summary>
        public static Guid NotificationGroupId_ImportPurchasedVehicles = new Guid("B2999CAC-92D0-46CE-8AF0-C4F0F4C1F47D");

        public static Guid NotificationGroupId_VehicleWarningPribeLia = new Guid("CE2B1419-BDAB-4118-9C90-7CDF0CCDC213");
        public static Guid NotificationGroupId_DorsaFen = new Guid("8F400109-5227-4AC1-A5BF-904759022992");
        public static Guid NotificationGroupId_BusinessInformational = new Guid("9FA0C5A0-E217-47BE-832A-3DECE082963C");
        public static Guid NotificationGroupId_BusinessIssuesWarnings = new Guid("23A73C92-A73C-4AFE-BC3E-C09952ACE290");

        public static Guid NotificationGroupId_VX = new Guid("1c55e2de-8176-42ab-a413-45f6218d4fe5");
        public static Guid NotificationGroupId_VXCritical = new Guid("fa9a2436-1856-474c-a162-579c1b4d6ca7");

        public static Guid NotificationGroupId_VehicleSourcing = new Guid("e22b3714-941b-4ef7-885f-5186b5b6997c");

        /// <summary>
        /// Static rather than const, so callers read this from the class at run time instead of
        /// having it compiled in. The same holds for the other static strings below.
        /// </summary>
        public static string ExternalSystem_DorsaFen_Username = "dev@elbelio";

        /// <summary>
        /// The reason stored on a signing request that a newer request for the same document
        /// cancelled, and the format of the time stamps added to signing request descriptions.
        /// </summary>
        public static string DigitalSigning_CancelledByNewRequest = "Cancelled by a new signing request.";
        /// <summary>
        /// The pattern gives a fixed 19-character text with a 24-hour clock (HH) and MM for month
        /// versus mm for minutes, so 9:05:03 pm comes out as 21:05:03. It records no zone or
        /// offset. In a .NET custom format the colons stand for the culture's time separator, so
        /// only formatting with the invariant culture keeps them as colons.
        /// </summary>
        public static string DateTimeServerDateFormat = "yyyy-MM-dd HH:mm:ss";


        /// <summary>
        /// A composite format string: string.Format puts its single argument in place of {0},
        /// inserted as is without URL encoding.
        /// </summary>
        public static string Ampd_VehicleSoldOverlayUrl = "https://www.elbelio.co.nz/CreditSearch/Overlays/VehicleSold.aspx?id={0}";

        /// <summary>
        /// An id for one entry of an external lookup, kept here so code can find that entry without
        /// searching by its text.
        /// </summary>
        public static Guid LookupExternals_OpportunityReasonsLost_MergedOpportunity = new Guid("B6762CC7-E4A7-4B41-87B0-951C3FCCCA91");

        /// <summary>
        /// Guid.Parse accepts the same hyphenated form as the constructor used above, so these
        /// three are built the same way as the other Guid members.
        /// </summary>
        public static Guid WebsiteExport_Slot1 = System.Guid.Parse("7B41F140-59BE-41BC-94BC-30EED2229680");
        public static Guid WebsiteExport_Slot2 = System.Guid.Parse("62C28CA8-FBB6-42C8-B2C7-68AB27E67410");
        public static Guid WebsiteExport_Slot3 = System.Guid.Parse("C65AF49E-5924-4F64-932B-4736E8661DFB");
        // Members that the business rules (010) name; their values are not in the sources.
        public const string TransferLocationAddress_IntegrationFtp = "";
        public const string TransferLocationAddress_IntegrationFtp2 = "";
        // Command names that the vehicle tab (012 TabVehicles) raises; each is its own name or the
        // ViewCommands value that the host compares, the prefixes are followed by the template or
        // report id. The seven new-vehicle commands are Home's seven (015 Constants.CommandStockNew*),
        // one each: retail, wholesale and auction the passenger, goods and motorcycle ones of
        // ViewCommands, the others Home's passenger and goods new and used.
        public const string ReportSpecCommand_Prefix = "ReportSpecCommand_";
        /// <summary>
        /// The value is the member's own name, so a host comparing command strings sees exactly
        /// this text.
        /// </summary>
        public const string TabVehiclesCommand_CopyReportToVehicle = "TabVehiclesCommand_CopyReportToVehicle";
        /// <summary>
        /// A const may only be set from another constant expression, so ViewCommands.MotorcycleAdd
        /// must itself be a const string. This command and that ViewCommands command are then one
        /// string that a host cannot tell apart, and the same holds for the retail and wholesale
        /// members below.
        /// </summary>
        public const string TabVehiclesCommand_ShowVehicleAuction = ViewCommands.MotorcycleAdd;
        public const string TabVehiclesCommand_ShowVehicleBackDeck = "TabVehiclesCommand_ShowVehicleBackDeck";
        public const string TabVehiclesCommand_ShowVehicleFTC = "TabVehiclesCommand_ShowVehicleFTC";
        public const string TabVehiclesCommand_ShowVehicleRentalLease = "TabVehiclesCommand_ShowVehicleRentalLease";
        public const string TabVehiclesCommand_ShowVehicleRetail = ViewCommands.VehiclePassengerAdd;
        public const string TabVehiclesCommand_ShowVehicleRetailV314 = "TabVehiclesCommand_ShowVehicleRetailV314";
        public const string TabVehiclesCommand_ShowVehicleUsedWorkingFurther = "TabVehiclesCommand_ShowVehicleUsedWorkingFurther";
        public const string TabVehiclesCommand_ShowVehicleWholesale = ViewCommands.VehicleGoodsAdd;
        /// <summary>
        /// As with the report prefix, the id follows directly after this text, at index 23, the
        /// length of "VehicleTemplateCommand_".
        /// </summary>
        public const string VehicleTemplateCommand_Prefix = "VehicleTemplateCommand_";

        // Names that the purchase order search (012) uses: the keys its search-field and status
        // combos keep their user variables under, the separator between the order numbers typed into
        // its search box, and the report parameter that hands the chosen orders to the report.
        public const string LookupInternal_AccPurchaseOrderSearchField_PurchaseOrderNo = "AccPurchaseOrderSearchField";
        public const string LookupInternal_AccPurchaseOrderSearchField_Status = "AccPurchaseOrderStatus";
        /// <summary>
        /// A single comma with no spaces. Splitting "1001,1002" on it yields "1001" and "1002",
        /// while " 1002" after a comma keeps its leading space, and a trailing comma leaves an
        /// empty last element unless empty entries are removed.
        /// </summary>
        public const string gROUP_VALUE_SEPERATOR = ",";
        public const string ReportParam_PurchaseOrderIds = "PurchaseOrderIds";
        // Names that the vehicle form (015 VehicleFormBase) uses: its custom report items carry the
        // report command prefix; the digital signing submenu of the CarAlliance provider is named
        // and tagged with these (the provider's company id is not in the source).
        public const string ReportSpecIdPrefix = ReportSpecCommand_Prefix;
        public const string CarAllianceV1 = "CarAllianceV1";
        public static Guid CarAllianceCompanyID = Guid.Empty;
    }
}
