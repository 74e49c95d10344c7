namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Codes nest by appending two digits to the parent code, e.g. Vehicles 20 -&gt; VehiclesTabs
    /// 2020 -&gt; VehiclesTabsGeneral 202010 -&gt; VehiclesTabsGeneralView 20201020. Keep that
    /// prefix shape when adding rights, and never renumber an existing one.
    /// </summary>
    public enum SecurityRight
    {
        /// <summary>
        /// Zero is the default of an unset right, so it must never stand for a real permission.
        /// </summary>
        None = 0,
        // General Admin
        Admin = 10,
        /// <summary>
        /// Admin children take the prefix 10, so a two-digit suffix like 1010 and a three-digit one
        /// like 10100 share the same first two digits.
        /// </summary>
        AdminUserMan = 1010,
        AdminCurrency = 1020,
        /// <summary>
        /// Children of AdminCurrency 1020 add two digits, giving 102010 and 102020.
        /// </summary>
        AdminCurrencyMan = 102010,
        AdminCurrencyFX = 102020,
        AdminDealershipMan = 1030,
        AdminLookupMan = 1040,
        AdminAppSettings = 1050,
        AdminCountryMan = 1060,
        AdminCityMan = 1070,
        AdminPartMan = 1078,
        AdminProductMan = 1080,
        AdminVehicleTemplateMan = 1084,
        AdminImageOverlayMan = 1086,
        AdminVehiclePosterMan = 1087,
        AdminLetterMan = 1090,
        AdminEmailMan = 1092,
        /// <summary>
        /// The suffix 100 follows 1090 once the two-digit suffixes run out, making 10100 a child of
        /// Admin 10.
        /// </summary>
        AdminExtensionMan = 10100,
        AdminReportMan = 10120,
        AdminAdvertSpecMan = 10130,

        // Vehicles
        Vehicles = 20,
        VehiclesFunctions = 2010,
        VehiclesFunctionsCreate = 201010,
        VehiclesFunctionsDelete = 201020,
        VehiclesFunctionsTransfer = 201030,
        VehiclesFunctionsAddMakeModelVariant = 201040,
        VehiclesFunctionsAddOtherLookups = 201050,
        VehiclesFunctionsEditStockNo = 201060,
        VehiclesFunctionsInsights = 201070,
        /// <summary>
        /// Insights children append 20 for view and 30 for edit, matching the tab View/Edit pattern
        /// below.
        /// </summary>
        VehiclesFunctionsInsightsView = 20107020,
        VehiclesFunctionsInsightsEdit = 20107030,
        VehiclesFunctionsAccessPurchaseCosts = 201080,
        VehiclesTabs = 2020,
        /// <summary>
        /// Every tab right has a View child ending in 20 and an Edit child ending in 30.
        /// </summary>
        VehiclesTabsGeneral = 202010,
        VehiclesTabsGeneralView = 20201020,
        VehiclesTabsGeneralEdit = 20201030,
        VehiclesTabsPurchase = 202020,
        VehiclesTabsPurchaseView = 20202020,
        VehiclesTabsPurchaseEdit = 20202030,
        VehiclesTabsExpenses = 202030,
        VehiclesTabsExpensesView = 20203020,
        VehiclesTabsExpensesEdit = 20203030,
        VehiclesTabsExterior = 202040,
        VehiclesTabsExteriorView = 20204020,
        VehiclesTabsExteriorEdit = 20204030,
        VehiclesTabsInterior = 202050,
        VehiclesTabsInteriorView = 20205020,
        VehiclesTabsInteriorEdit = 20205030,
        VehiclesTabsMechanical = 202060,
        VehiclesTabsMechanicalView = 20206020,
        VehiclesTabsMechanicalEdit = 20206030,
        VehiclesTabsExport = 202070,
        VehiclesTabsExportView = 20207020,
        VehiclesTabsExportEdit = 20207030,
        VehiclesTabsImages = 202080,
        VehiclesTabsImagesView = 20208020,
        VehiclesTabsImagesEdit = 20208030,
        VehiclesTabsAdmin = 202090,
        VehiclesTabsAdminView = 20209020,
        VehiclesTabsAdminEdit = 20209030,
        VehiclesTabsCustom = 202100,
        VehiclesTabsCustomView = 20210020,
        VehiclesTabsCustomEdit = 20210030,

        // Opport
        Opport = 25,
        OpportFunctions = 2510,
        /// <summary>
        /// Create codes use suffixes 10 to 19 and Delete codes 20 to 29; the last digit matches the
        /// item kind across both, e.g. quote 0, finance app 1, test drive 2.
        /// </summary>
        OpportFunctionsCreateQuote = 251010,
        OpportFunctionsCreateFinanceApp = 251011,
        OpportFunctionsCreateTestDrive = 251012,
        OpportFunctionsCreatePriceMyTrade = 251014,
        OpportFunctionsCreateOther = 251019,
        OpportFunctionsDeleteQuote = 251020,
        OpportFunctionsDeleteFinanceApp = 251021,
        OpportFunctionsDeleteTestDrive = 251022,
        OpportFunctionsDeletePriceMyTrade = 251024,
        OpportFunctionsDeleteOther = 251029,
        CrmOpenCrmOpenActivityItem = OpportTabsOpportunityGeneralView,
        CrmCreateCrmOpenActivityItem = OpportFunctionsCreateOther,
        CrmDeleteCrmOpenActivityItem = OpportFunctionsDeleteOther,
        CrmEmailCrmOpenActivityItem = 251030,
        CrmPrintCrmOpenActivityItem = 251031,
        OpportTabs = 2520,
        OpportTabsOpportunityGeneral = 252010,
        OpportTabsOpportunityGeneralView = 25201020,
        OpportTabsOpportunityGeneralEdit = 25201030,
        OpportTabsOpportunityCustom = 252014,
        OpportTabsOpportunityCustomView = 25201420,
        OpportTabsOpportunityCustomEdit = 25201430,
        OpportTabsQuoteGeneral = 252020,
        OpportTabsQuoteGeneralView = 25202020,
        OpportTabsQuoteGeneralEdit = 25202030,
        OpportTabsQuoteFinance = 252026,
        OpportTabsQuoteFinanceView = 25202620,
        OpportTabsQuoteFinanceEdit = 25202630,
        OpportTabsFinanceAppGeneral = 252030,
        OpportTabsFinanceAppGeneralView = 25203020,
        OpportTabsFinanceAppGeneralEdit = 25203030,
        OpportTabsFinanceAppFinance = 252036,
        OpportTabsFinanceAppFinanceView = 25203620,
        OpportTabsFinanceAppFinanceEdit = 25203630,
        OpportTabsTestDriveGeneral = 252040,
        OpportTabsTestDriveGeneralView = 25204020,
        OpportTabsTestDriveGeneralEdit = 25204030,
        OpportTabsPriceMyTradeGeneral = 252042,
        OpportTabsPriceMyTradeGeneralView = 25204220,
        OpportTabsPriceMyTradeGeneralEdit = 25204230,
        OpportTabsOtherGeneral = 252090,
        OpportTabsOtherGeneralView = 25209020,
        OpportTabsOtherGeneralEdit = 25209030,

        // Contacts
        Contact = 30,
        ContactFunctions = 3010,
        ContactFunctionsCreate = 301010,
        MC3_CONTACTBASICSVIEW_NEW = ContactFunctionsCreate,
        ContactFunctionsDelete = 301020,
        ContactTabs = 3020,
        ContactTabsGeneral = 302010,
        ContactTabsGeneralView = 30201020,
        ContactTabsGeneralEdit = 30201030,
        ContactTabsAddresses = 302020,
        ContactTabsAddressesView = 30202020,
        ContactTabsAddressesEdit = 30202030,
        ContactTabsAdmin = 302050,
        ContactTabsAdminView = 30205020,
        ContactTabsAdminEdit = 30205030,
        ContactTabsSales = 302060,
        ContactTabsSalesView = 30206020,
        ContactTabsSalesEdit = 30206030,
        ContactTabsVehicles = 302070,
        ContactTabsVehiclesView = 30207020,
        ContactTabsVehiclesEdit = 30207030,

        // Sales
        Sale = 40,
        SaleFunctions = 4010,
        SaleFunctionsSummary = 401001,
        SaleFunctionsSettings = 401004,
        SaleFunctionsWorkflow = 401006,
        SaleFunctionsCreate = 401010,
        SaleHistoryCreate = SaleFunctionsCreate,
        SaleHistoryAlter = ContactTabsSalesEdit,
        SaleFunctionsDelete = 401020,
        SaleFunctionsEditSaleNo = 401030,
        SaleFunctionsSearch = 401060,
        SaleTabs = 4020,
        SaleTabsGeneral = 402010,
        SaleTabsGeneralView = 40201020,
        SaleTabsGeneralEdit = 40201030,
        SaleTabsVehicles = 402020,
        SaleTabsVehiclesView = 40202020,
        SaleTabsVehiclesEdit = 40202030,
        SaleTabsExtras = 402030,
        SaleTabsExtrasView = 40203020,
        SaleTabsExtrasEdit = 40203030,
        SaleTabsPayments = 402040,
        SaleTabsPaymentsView = 40204020,
        SaleTabsPaymentsEdit = 40204030,
        SaleTabsWriteback = 402050,
        SaleTabsWritebackView = 40205020,
        SaleTabsWritebackEdit = 40205030,
        SaleTabsNotes = 402060,
        SaleTabsNotesView = 40206020,
        SaleTabsNotesEdit = 40206030,
        SaleTabsCustom = 402070,
        SaleTabsCustomView = 40207020,
        SaleTabsCustomEdit = 40207030,
        SaleTabsFinance = 402090,
        SaleTabsFinanceView = 40209020,
        SaleTabsFinanceEdit = 40209030,
        SaleTabsFooter = 402099,
        SaleTabsFooterView = 40209920,
        SaleTabsFooterEdit = 40209930,

        // CRM
        CRM = 43,
        CRMAdverts = 4310,
        CRMAdvertsFunctions = 4320,
        CRMAdvertsFunctionsCreate = 432010,
        CRMAdvertsFunctionsPrint = 432020,
        CRMAdvertsTabs = 4330,
        CRMAdvertsTabsBasics = 433010,
        /// <summary>
        /// Unlike other tabs, these View and Edit children end in 10 and 20, not 20 and 30.
        /// </summary>
        CRMAdvertsTabsBasicsView = 43301010,
        CRMAdvertsTabsBasicsEdit = 43301020,

        // Accounting
        Accounting = 45,
        AccountingRunExport = 4510,
        /// <summary>
        /// Accounting children start at 4510, 4610, 4710 and 4810, so their first two digits do not
        /// all equal the parent code 45.
        /// </summary>
        AccountingSaleInvoices = 4610,
        AccountingPurchaseOrders = 4710,
        AccountingPurchaseOrdersFunctions = 4720,
        AccountingPurchaseOrdersFunctionsCreate = 472010,
        AccountingPurchaseOrdersFunctionsPrint = 472020,
        AccountingPurchaseOrdersFunctionsApprove = 472030,
        AccountingPurchaseOrdersFunctionsCancel = 472040,
        AccountingPurchaseOrdersTabs = 4730,
        AccountingPurchaseOrdersTabsBasics = 473010,
        /// <summary>
        /// As with the advert tabs, View ends in 10 and Edit in 20.
        /// </summary>
        AccountingPurchaseOrdersTabsBasicsView = 47301010,
        AccountingPurchaseOrdersTabsBasicsEdit = 47301020,
        AccountingPurchaseInvoices = 4810,

        // Exports
        Export = 60,

        // Reports
        Reports = 70,
        ReportsStock = 7010,
        ReportsSales = 7020,
        ReportsPurchases = 7030,
        ReportsFinancials = 7040,
        ReportsAdmin = 7046,
        ReportsCustom = 7050,
        ReportsOther = 7900,

        // Tools
        Tools = 80,
        ToolsMoneyOutstanding = 8010,
        ToolsVehiclePurchaseCalculator = 8026,
        ToolsVehicleProfitCalculator = 8027,
        ToolsBulkExpenseEntry = 8030,
        ToolsImportPurchasedVehicles = 8040,
        ToolsEventViewer = 8610,
        ToolsDataExport = 8720,
        ToolsDataImport = 8724,
        ToolsVehicleStocktakeTool = 8730,

        // Tasks
        ToolsTasks = 90,
        ToolsTasksTaskPlanner = 9010,
        ToolsTasksTaskViewer = 9020,
        ToolsTasksFunctions = 9030,
        ToolsTasksFunctionsCreate = 903010,
        /// <summary>
        /// The Own variants add two more digits under their parent, e.g. Create 903010 -&gt;
        /// CreateOwn 90301010.
        /// </summary>
        ToolsTasksFunctionsCreateOwn = 90301010,
        ToolsTasksFunctionsView = 903020,
        ToolsTasksFunctionsViewOwn = 90302010,
        ToolsTasksFunctionsEdit = 903030,
        ToolsTasksFunctionsEditOwn = 90303010,
        /// <summary>
        /// Completed, Postpone and Delegate sit beside EditOwn as further children of Edit 903030.
        /// </summary>
        ToolsTasksFunctionsEditCompleted = 90303020,
        ToolsTasksFunctionsEditPostpone = 90303030,
        ToolsTasksFunctionsEditDelegate = 90303040,
        ToolsTasksFunctionsDelete = 903040,
        ToolsTasksFunctionsDeleteOwn = 90304010,
        ToolsTasksFunctionsDeleteCompleted = 90304020,


        // Tools - Dealerzone Trade
        ToolsDealerzone = 92,
        /// <summary>
        /// WholesaleBuying 921010 is the only child of Wholesale 9210.
        /// </summary>
        ToolsDealerzoneWholesale = 9210,
        ToolsDealerzoneWholesaleBuying = 921010,
        ToolsDealerzoneTelvaRex = 9220,

        // Tools - Documents
        ToolsDocuments = 93,
        ToolsDocumentsDocumentBrowser = 9310,
        ToolsDocumentsFunctions = 9320,
        ToolsDocumentsFunctionsCreate = 932010,
        ToolsDocumentsFunctionsView = 932020,
        ToolsDocumentsFunctionsEdit = 932030,
        ToolsDocumentsFunctionsDelete = 932040,
        // Members that the business rules (010) name.
        EnvironmentLookupWrite = 90304021,
        FuncExtensionsDatafeedInstorockservice,
        MarketMakeInventorySaleClassificationEquipmentWrite,
        MarketMakeInventorySaleClassificationWrite,
        ReportROAListDetailPrint,
        ReportROAListDetailRoad,
        ReportROAListLinePrint,
        ReportROAListLineRoad,
        ReportROAListLocationPrint,
        ReportROAListLocationRoad,
        ReportTradeIn,
        VXDealerSeller,
        VXDealerWholesaleBuyer,
        // Members that the tab strip (012 TabHeaderStrip) names.
        RvListVehicleTemplates,
        OppCreate,
        OppLeadQueue,
        OppEdit,
        OppCreateLead,
        OppSalesDashboard,
        CrmEditImportContacts,
        SalSaleViewAndXferManager,
        // Members that the administration views (012) name.
        ManageMfaSecurity,
        // Members that the sale views (012) name.
        iCallLog_R_Base,
        // Members that the vehicle tab (012 TabVehicles) names; the first four are other names
        // of the vehicle rights above.
        TabVehicles_ViewVehicles = VehiclesTabsGeneralView,
        TabVehicles_Edit = VehiclesTabsGeneralEdit,
        TabVehicles_RetailVehicle_Add = VehiclesFunctionsCreate,
        TabVehicles_ITC_ViewFinance = VehiclesTabsPurchaseView,
        TabVehicles_ITC_EditFinance = VehiclesTabsPurchaseEdit,
        TabVehicles_FTC_Add = 90400001,
        TabVehicles_PullWholesaleVehicle_Edit,
        PackageAds,
        EnhanceMerchandising,
        // Members that the sales tab (012 TabSales) names; the first two are other names of the
        // sale rights above.
        Sale_Wholesale_Quick_Add = SaleFunctionsCreate,
        Sale_Wholesale_List_Edit_WriteAccess = SaleTabsGeneralEdit,
        Sale_Wholesale_List_Edit_Own_WriteAccess = 90400101,
        // Members that the opportunities tab (012 TabOpportunities) names; the first two are other
        // names of the opportunity rights above.
        InventoryOpportunityView = OpportTabsOpportunityGeneralView,
        InventoryOpportunityAdd = OppCreate,
        InventoryOpportunityPrint = 90400201,
        MarketOpportunityView,
        MarketOpportunityAdd,
        MarketAppraisalMaintenance,
        BusinessToolStrips,
        // Members that the contacts tab (012 TabContacts) names; the first three are other names
        // of the contact rights above.
        ContactAdd = ContactFunctionsCreate,
        ContactDelete = ContactFunctionsDelete,
        ContactChange = ContactTabsGeneralEdit,
        ContactPhone = 90400301,
        ContactPhoneEdit,
        ContactMessage,
        ContactMessageEdit,
        // Member that the vehicle poster wizard (015) names: adding or removing a poster image on
        // all vehicles.
        SuperAttachmentImages = 91401001,
        // Members that the finance calculator form (015) names: its calculator tab shown, and editable.
        OpportunityFinanceCalculator_AllowFinanceCalcView = 90400401,
        OpportunityFinanceCalculator_AllowDetailView = 90400402,
        // Members that the opportunity activities view (012) names: other names of the opportunity
        // rights above (creating an activity, creating a quote).
        OpportunityActivityUpdate = OpportFunctionsCreateOther,
        OpportunityActivityLetter = OpportFunctionsCreateOther,
        OpportunityActivityWebLead = OpportFunctionsCreateOther,
        OpportunityActivityManual = OpportFunctionsCreateOther,
        OpportunityActivityEmailAction = OpportFunctionsCreateOther,
        QuoteCreate = OpportFunctionsCreateQuote,
        // Members that the contact form (015 Contact/ContactForm) names: other names of the contact,
        // sale, task and document rights above.
        ContactTaskManagerOptionSecurity = ToolsTasksTaskViewer,
        ContactDocumentOptionSecurity = ToolsDocuments,
        ContactDetailBasicsSecurity = ContactTabsGeneralView,
        ContactDetailBasicsEditAccess = ContactTabsGeneralEdit,
        ContactDetailAddressesSecurity = ContactTabsAddressesView,
        ContactDetailAddressesEditAccess = ContactTabsAddressesEdit,
        ContactDetailAdminSecurity = ContactTabsAdminView,
        ContactDetailAdminEditAccess = ContactTabsAdminEdit,
        ContactDetailSalesSecurity = ContactTabsSalesView,
        ContactDetailSalesEditAccess = ContactTabsSalesEdit,
        ContactDetailVehiclesSecurity = ContactTabsVehiclesView,
        ContactDetailVehiclesEditAccess = ContactTabsVehiclesEdit,
        SaleManageDeleteAccess = SaleFunctionsDelete,
        // Members that the company form (015 Contact/CompanyForm) names: the same rights.
        MCSaleDelete = SaleFunctionsDelete,
        MCCompanyOverview = ContactTabsGeneralView,
        MCCompanyOverviewEditable = ContactTabsGeneralEdit,
        MCCompanyPhoneAndMail = ContactTabsAddressesView,
        MCCompanyPhoneAndMailEditable = ContactTabsAddressesEdit,
        MCCompanyAccountAdmin = ContactTabsAdminView,
        MCCompanyAccountAdminEditable = ContactTabsAdminEdit,
        MCCompanySaleView = ContactTabsSalesView,
        MCCompanySaleEditable = ContactTabsSalesEdit,
        MCCompanyVehicleView = ContactTabsVehiclesView,
        MCCompanyVehicleEditable = ContactTabsVehiclesEdit,
        MCCompanyTaskView = ToolsTasksTaskViewer,
        MCCompanyDocumentView = ToolsDocuments,
        // Members that the opportunity form and its activity forms (015 Opportunity/*) name: other
        // names of the opportunity rights above.
        AppOpportunityOpportunityRead = OpportTabsOpportunityGeneralView,
        AppOpportunityOpportunityWrite = OpportTabsOpportunityGeneralEdit,
        AppOpportunityCustomFieldRead = OpportTabsOpportunityCustomView,
        AppOpportunityCustomFieldWrite = OpportTabsOpportunityCustomEdit,
        AppOpportunityActivitySaleDelete = SaleFunctionsDelete,
        AppOpportunityActivityDelete = OpportFunctionsDeleteOther,
        AppOpportunityActivityQuoteDelete = OpportFunctionsDeleteQuote,
        AppOpportunityActivityFinanceAppDelete = OpportFunctionsDeleteFinanceApp,
        AppOpportunityActivityDriveDelete = OpportFunctionsDeleteTestDrive,
        AppOpportunityActivityPriceMyTradeDelete = OpportFunctionsDeletePriceMyTrade,
        FollowUp = OpportTabsOtherGeneralView,
        FollowUpUpdate = OpportTabsOtherGeneralEdit,
        OpportunityToolPartsRead = OpportTabsOtherGeneralView,
        OpportunityToolPartsWrite = OpportTabsOtherGeneralEdit,
        OpportunityActivityViewAllValues = OpportTabsOtherGeneralView,
        OpportunityActivityUpdateAllValues = OpportTabsOtherGeneralEdit,
        PriceMyTrade_ActivityView = OpportTabsPriceMyTradeGeneralView,
        PriceMyTrade_ActivityEdit = OpportTabsPriceMyTradeGeneralEdit,
        TestDriveView = OpportTabsTestDriveGeneralView,
        TestDriveModifyCalendar = OpportTabsTestDriveGeneralEdit,
        VehicleWantedView = OpportTabsOtherGeneralView,
        VehicleWantedModifyCalendar = OpportTabsOtherGeneralEdit

}
}
