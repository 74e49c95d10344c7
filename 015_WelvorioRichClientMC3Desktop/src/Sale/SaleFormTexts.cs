namespace Welvorio.RichClient.MC3Desktop.Sale
{
    using Welvorio.RichClient.MC3Controls.View.Base;

    /// <summary>
    /// Texts and commands of the sale form (PassengerSaleForm): its captions (empty) and the commands it compares (LauCmd… and the report and special-condition Cmd…, each its own name, or the name the hosted view raises for the same job: the notes view's "Split" inserts a special condition at the caret). The resource file is not in the source.
    /// </summary>
    internal static class CommandText
    {
        internal const string CmdAccExport = "";
        internal const string CmdDigSign = "";
        internal const string CmdDigSignRequestCancel = "";
        internal const string CmdDigSignRequestCurrent = "";
        internal const string CmdDigSignRequestNew = "";
        internal const string CmdDigSignRequestNew1 = "";
        internal const string CmdDigSignRequestNewComp = "";
        internal const string CmdDigSignRequestNewPerson = "";
        internal const string CmdFcAccFileSubmit = "";
        internal const string CmdFcAccFileSubmitContact = "";
        internal const string CmdFcAccFileSubmitOnBehalf = "";
        internal const string CmdFcAccFileWithdraw = "";
        internal const string CmdFcAccFileWithdrawProvider = "";
        internal const string CmdFinAppStatus = "";
        internal const string CmdReport = "";
        internal const string CmdReportDeliveryChecklist = "CmdReportDeliveryChecklist";
        internal const string CmdReportMR13BTextOnly = "CmdReportMR13BTextOnly";
        internal const string CmdReportOther = "";
        internal const string CmdReportSaleCIN = "CmdReportSaleCIN";
        internal const string CmdReportSaleWorkflowDocuments = "CmdReportSaleWorkflowDocuments";
        internal const string CmdReportVosa = "CmdReportVosa";
        internal const string CmdReportWholesaleInvoice = "CmdReportWholesaleInvoice";
        internal const string CmdSaleSpeCondApply = "Split";
        internal const string CmdSaleSpeCondNew = "CmdSaleSpeCondNew";
        internal const string CmdSave = "";
        internal const string CmdTasks = "";
        internal const string CmdViewDocs = "";
        internal const string CmdViewTasks = "";
        internal const string CmdWorkflow = "";
        internal const string LauCmdAccExport = "LauCmdAccExport";
        internal const string LauCmdDigSignRequestCurrent = "LauCmdDigSignRequestCurrent";
        internal const string LauCmdDigSignRequestHistory = "LauCmdDigSignRequestHistory";
        internal const string LauCmdDigSignRequestNew = "LauCmdDigSignRequestNew";
        internal const string LauCmdDigSignRequestNewComp = "LauCmdDigSignRequestNewComp";
        internal const string LauCmdDigSignRequestNewDefault = "LauCmdDigSignRequestNewDefault";
        internal const string LauCmdDigSignRequestNewPerson = "LauCmdDigSignRequestNewPerson";
        internal const string LauCmdDigSignRequestRevoke = "LauCmdDigSignRequestRevoke";
        internal const string LauCmdFcAccFileSubmit = "LauCmdFcAccFileSubmit";
        internal const string LauCmdFcAccFileSubmitContact = "LauCmdFcAccFileSubmitContact";
        internal const string LauCmdFcAccFileSubmitOnBehalf = "LauCmdFcAccFileSubmitOnBehalf";
        internal const string LauCmdFcAccFileWithdraw = "LauCmdFcAccFileWithdraw";
        internal const string LauCmdFcAccFileWithdrawProvider = "LauCmdFcAccFileWithdrawProvider";
        internal const string LauCmdFinAppStatus = "LauCmdFinAppStatus";
        internal const string LauCmdFinanceCalculator = "LauCmdFinanceCalculator";
        internal const string LauCmdFinanceCompanyChanged = "LauCmdFinanceCompanyChanged";
        internal const string LauCmdFinanceCompanyNew = "LauCmdFinanceCompanyNew";
        internal const string LauCmdFinanceCompanyRemove = "LauCmdFinanceCompanyRemove";
        internal const string LauCmdGapNew = "LauCmdGapNew";
        internal const string LauCmdGapRemove = "LauCmdGapRemove";
        internal const string LauCmdHomeInvoke = "LauCmdHomeInvoke";
        internal const string LauCmdInsuranceCompanyNew = "LauCmdInsuranceCompanyNew";
        internal const string LauCmdPaymentInsuranceNew = "LauCmdPaymentInsuranceNew";
        internal const string LauCmdPaymentInsuranceRemove = "LauCmdPaymentInsuranceRemove";
        internal const string LauCmdPurchaseVehicleAgricultural = "LauCmdPurchaseVehicleAgricultural";
        internal const string LauCmdPurchaseVehicleCar = "LauCmdPurchaseVehicleCar";
        internal const string LauCmdPurchaseVehicleCommercial = "LauCmdPurchaseVehicleCommercial";
        internal const string LauCmdPurchaseVehicleDealf = Commands.AddVehiclePur;
        internal const string LauCmdPurchaseVehicleMarine = Commands.AddBoatPur;
        internal const string LauCmdPurchaseVehicleOpport = Commands.GetNewInventoryVehicle;
        internal const string LauCmdPurchaseVehiclePowerSport = Commands.AddMotorcycleAndTrailerVehiclePur;
        internal const string LauCmdPurchaseVehicleRemove = Commands.DeleteVehiclePur;
        internal const string LauCmdPurchaseVehicleRv = Commands.AddRecreationalPur;
        internal const string LauCmdPurchaseVehicleTrailer = Commands.AddTrailerPur;
        internal const string LauCmdRecalculateChg = Commands.RecalculateAmounts;
        internal const string LauCmdRecalculateTax = "PassengerSaleSummaryMode_ComboBoxChanged_AppCommandEventHandler";
        internal const string LauCmdReferralMethodNew = "LauCmdReferralMethodNew";
        internal const string LauCmdRefreshWritebacks = "LauCmdRefreshWritebacks";
        internal const string LauCmdReportsPrefix = "LauCmdReportsPrefix";
        internal const string LauCmdSaleCustomerEdit = "LauCmdSaleCustomerEdit";
        internal const string LauCmdSaleCustomerNewCompany = "LauCmdSaleCustomerNewCompany";
        internal const string LauCmdSaleCustomerNewContact = "LauCmdSaleCustomerNewContact";
        internal const string LauCmdSaleCustomerRemove = "LauCmdSaleCustomerRemove";
        internal const string LauCmdSaleCustomerSearch = "LauCmdSaleCustomerSearch";
        internal const string LauCmdSaleDeliverApproved = "LauCmdSaleDeliverApproved";
        internal const string LauCmdSaleDeliverLocation = "LauCmdSaleDeliverLocation";
        internal const string LauCmdSalePaymentEdit = "LauCmdSalePaymentEdit";
        internal const string LauCmdSalePaymentNew = "LauCmdSalePaymentNew";
        internal const string LauCmdSalePaymentReceipt = "LauCmdSalePaymentReceipt";
        internal const string LauCmdSalePaymentReceiptEmail = "LauCmdSalePaymentReceiptEmail";
        internal const string LauCmdSalePaymentRemove = "LauCmdSalePaymentRemove";
        internal const string LauCmdSaleProductEdit = "LauCmdSaleProductEdit";
        internal const string LauCmdSaleProductNew = "LauCmdSaleProductNew";
        internal const string LauCmdSaleProductNewProduct = "LauCmdSaleProductNewProduct";
        internal const string LauCmdSaleProductRemove = "LauCmdSaleProductRemove";
        internal const string LauCmdSaleProductSearch = "LauCmdSaleProductSearch";
        internal const string LauCmdSaleReload = "LauCmdSaleReload";
        internal const string LauCmdSaleVehicleAgricultural = "LauCmdSaleVehicleAgricultural";
        internal const string LauCmdSaleVehicleCar = "LauCmdSaleVehicleCar";
        internal const string LauCmdSaleVehicleCommercial = "LauCmdSaleVehicleCommercial";
        internal const string LauCmdSaleVehicleDealf = Commands.AddVehicle;
        internal const string LauCmdSaleVehicleEdit = "LauCmdSaleVehicleEdit";
        internal const string LauCmdSaleVehicleMarine = Commands.AddBoat;
        internal const string LauCmdSaleVehiclePowerSport = Commands.AddMotorcycleAndTrailerVehicle;
        internal const string LauCmdSaleVehicleRemove = Commands.DeleteVehicle;
        internal const string LauCmdSaleVehicleRv = Commands.AddRecreationalVehicle;
        internal const string LauCmdSaleVehicleTrailer = Commands.AddTrailer;
        internal const string LauCmdSave = "LauCmdSave";
        internal const string LauCmdTasks = "LauCmdTasks";
        internal const string LauCmdVehicleAccessoryNew = "LauCmdVehicleAccessoryNew";
        internal const string LauCmdVehicleAccessoryRemove = "LauCmdVehicleAccessoryRemove";
        internal const string LauCmdVehicleInsuranceNew = "LauCmdVehicleInsuranceNew";
        internal const string LauCmdVehicleInsurancePreCheck = "LauCmdVehicleInsurancePreCheck";
        internal const string LauCmdVehicleInsuranceRemove = "LauCmdVehicleInsuranceRemove";
        internal const string LauCmdVehicleMbiNew = "LauCmdVehicleMbiNew";
        internal const string LauCmdVehicleMbiQuote = "LauCmdVehicleMbiQuote";
        internal const string LauCmdVehicleMbiRemove = "LauCmdVehicleMbiRemove";
        internal const string LauCmdVehicleServiceNew = "LauCmdVehicleServiceNew";
        internal const string LauCmdVehicleServiceRemove = "LauCmdVehicleServiceRemove";
        internal const string LauCmdVehicleTemplatePrefix = "VehicleId|";
        internal const string LauCmdViewDocs = "LauCmdViewDocs";
        internal const string LauCmdViewTasks = "LauCmdViewTasks";
        internal const string LauCmdViewWorkflowDocs = "LauCmdViewWorkflowDocs";
        internal const string LauCmdWorkflow = "LauCmdWorkflow";
    }

    /// <summary>
    /// Texts and commands of the finance application form (PassengerFinanceAppForm): its texts (empty) and the commands it compares (Command…, each its own name, or the name the sale summary raises for the same job). The resource file is not in the source.
    /// </summary>
    internal static class ResourceStrings
    {
        internal const string AccessUpdateRecordUserMessage = "";
        internal const string CommandAddCommercialVehicle = "CommandAddCommercialVehicle";
        internal const string CommandAddCompanyExisting = "CommandAddCompanyExisting";
        internal const string CommandAddCompanyNew = "CommandAddCompanyNew";
        internal const string CommandAddCustomerNew = "CommandAddCustomerNew";
        internal const string CommandAddCustomers = "CommandAddCustomers";
        internal const string CommandAddExtra = "CommandAddExtra";
        internal const string CommandAddInsurance = "CommandAddInsurance";
        internal const string CommandAddMotorcycle = "CommandAddMotorcycle";
        internal const string CommandAddNewProductExtra = "CommandAddNewProductExtra";
        internal const string CommandAddNewProductExtraCompany = "CommandAddNewProductExtraCompany";
        internal const string CommandAddPassengerVehicle = "CommandAddPassengerVehicle";
        internal const string CommandAddPassengerVehicleSearch = "CommandAddPassengerVehicleSearch";
        internal const string CommandAddPassengerVehicleSearchBlueprint = "CommandAddPassengerVehicleSearchBlueprint";
        internal const string CommandAddProduct = "CommandAddProduct";
        internal const string CommandAddQuadricycle = "CommandAddQuadricycle";
        internal const string CommandAddSaleVehicle = "CommandAddSaleVehicle";
        internal const string CommandAddSceatec = "CommandAddSceatec";
        internal const string CommandAddTruck = "CommandAddTruck";
        internal const string CommandAddUnweightedFinanceProduct = "CommandAddUnweightedFinanceProduct";
        internal const string CommandAddVehiclePart = "CommandAddVehiclePart";
        internal const string CommandAddWeightedFinanceProduct = "CommandAddWeightedFinanceProduct";
        internal const string CommandCalculateInsurance = "CommandCalculateInsurance";
        internal const string CommandCaptionDorsaFenApproved = "";
        internal const string CommandCaptionDorsaFenConnect = "";
        internal const string CommandCaptionDorsaFenContact = "";
        internal const string CommandCaptionDorsaFenLinks = "";
        internal const string CommandCaptionDorsaFenOnBehalf = "";
        internal const string CommandCaptionDorsaFenWithdrawn = "";
        internal const string CommandCaptionEditSale = "";
        internal const string CommandCaptionEditSaleAdmin = "";
        internal const string CommandCaptionFinanceApplication = "";
        internal const string CommandCaptionFinanceApplicationAll = "";
        internal const string CommandCaptionMenuFile = "";
        internal const string CommandCaptionReportPreview = "";
        internal const string CommandCaptionSave = "";
        internal const string CommandDeleteProduct = "CommandDeleteProduct";
        internal const string CommandDeleteSaleCustomer = "CommandDeleteSaleCustomer";
        internal const string CommandDorsaFenApproved = "CommandDorsaFenApproved";
        internal const string CommandDorsaFenConnect = "CommandDorsaFenConnect";
        internal const string CommandDorsaFenContact = Commands.FinanceApplicationContact;
        internal const string CommandDorsaFenOnBehalf = Commands.FinanceApplicationOnBehalf;
        internal const string CommandDorsaFenWithdrawn = "CommandDorsaFenWithdrawn";
        internal const string CommandEditDone = "CommandEditDone";
        internal const string CommandEditFinance = "CommandEditFinance";
        internal const string CommandEditProduct = "CommandEditProduct";
        internal const string CommandEditProductItem = "CommandEditProductItem";
        internal const string CommandEditSale = "CommandEditSale";
        internal const string CommandEditSaleAdmin = "CommandEditSaleAdmin";
        internal const string CommandEditSaleCustomer = "CommandEditSaleCustomer";
        internal const string CommandEditUnweightedFinanceProduct = "CommandEditUnweightedFinanceProduct";
        internal const string CommandEditVehicle = "CommandEditVehicle";
        internal const string CommandEditWeightedFinanceProduct = "CommandEditWeightedFinanceProduct";
        internal const string CommandFinanceAppSubmitDorsaFen = "CommandFinanceAppSubmitDorsaFen";
        internal const string CommandFinanceApplicationAll = "CommandFinanceApplicationAll";
        internal const string CommandFinanceCalculator = "CommandFinanceCalculator";
        internal const string CommandNavigateResource = "CommandNavigateResource";
        internal const string CommandNotImplemented = "CommandNotImplemented";
        internal const string CommandRefreshFinance = "CommandRefreshFinance";
        internal const string CommandRemoveCompanyExisting = "CommandRemoveCompanyExisting";
        internal const string CommandRemoveGapProduct = "CommandRemoveGapProduct";
        internal const string CommandRemoveInsurance = "CommandRemoveInsurance";
        internal const string CommandRemoveProduct = "CommandRemoveProduct";
        internal const string CommandRemoveUnweightedFinanceProduct = "CommandRemoveUnweightedFinanceProduct";
        internal const string CommandRemoveWarrantyProduct = "CommandRemoveWarrantyProduct";
        internal const string CommandRemoveWeightedFinanceProduct = "CommandRemoveWeightedFinanceProduct";
        internal const string CommandReportPreview = "CommandReportPreview";
        internal const string CommandSaleProductWarranty = "CommandSaleProductWarranty";
        internal const string CommandSave = "CommandSave";
        internal const string JointProductMessage = "";
        internal const string MessageBoxContinueCalculationWithQuote = "";
        internal const string MessageBoxFinanceApplicationShare = "";
        internal const string MessageBoxMessageFinanceAppOnlyNotification = "";
        internal const string MessageBoxMessageFinanceApplicationContact = "";
        internal const string MessageBoxMessageFinanceApplicationOnBehalf = "";
        internal const string MessageBoxMessageSaveSectionNotification = "";
        internal const string MessageBoxMessageTtocNotification = "";
        internal const string MessageBoxTitleConfirm = "";
        internal const string MessageBoxTitleConfirm1 = "";
        internal const string MessageBoxTitleError = "";
        internal const string MessageBoxTitleFinanceApplication = "";
        internal const string MessageBoxTitleInformation = "";
        internal const string MessageBoxTitleOnBehalf = "";
        internal const string MessageBoxTitleQuestion = "";
        internal const string MessageBoxTitleSubmitFinance = "";
        internal const string MessageBoxValidationCQCMessage = "";
        internal const string MessageBoxValidationCQCProductMessage = "";
        internal const string PromptCompanyAlreadyLinked = "";
        internal const string PromptCompanyUnlink = "";
        internal const string PromptContactListInsurancePrice = "";
        internal const string PromptDuplicateSalesSource = "";
        internal const string PromptFinanceCannotWithdrawProvider = "";
        internal const string PromptFinanceQuoteSelect = "";
        internal const string PromptFinanceTitleError = "";
        internal const string PromptFinanceWithdraw = "";
        internal const string PromptLinkPassenger = "";
        internal const string PromptReferralId = "";
        internal const string PromptReferralTitle = "";
        internal const string PromptSaleBalanceUnallocated = "";
        internal const string PromptSaleProductExisting = "";
        internal const string PromptSaleRequiredField1 = "";
        internal const string PromptSaleRequiredField2 = "";
        internal const string PromptSavePriorToSubmitFinance = "";
        internal const string PromptSubmitBalanceUnallocated = "";
        internal const string PromptSubmitCancelledGeneric = "";
        internal const string PromptSubmitFinanceMain = "";
        internal const string PromptSubmitFinanceValidation = "";
        internal const string PromptSubmitNoFinanceAmount = "";
        internal const string UnallocatedCustomerOverpay = "";
        internal const string UserAborted = "";
        internal const string ValidationProductQuoted = "";
    }

    /// <summary>
    /// Texts and commands of the sale form's messages (empty). The resource file is not in the source.
    /// </summary>
    internal static class MessageText
    {
        internal const string MsgAmountUnallocatedOneWarning = "";
        internal const string MsgAmountUnallocatedThreeWarning = "";
        internal const string MsgAmountUnallocatedTwoWarning = "";
        internal const string MsgDealServiceRemove = "";
        internal const string MsgDealServiceReplace = "";
        internal const string MsgDocumentSignatureMissing = "";
        internal const string MsgPrimaryCustomerNameOrEmailWarning = "";
        internal const string MsgProductCannotRemoveVehicle = "";
        internal const string MsgProductCannotRemoveVehicle1 = "";
        internal const string MsgProductRequiresCustomer = "";
        internal const string MsgProductRequiresVehicle = "";
        internal const string MsgSaveComplete = "";
        internal const string MsgSecondaryCustomerSigning = "";
        internal const string MsgSecuritServiceUnavailable = "";
        internal const string MsgSessionDealTypeChangeOneOk = "";
        internal const string MsgSessionDealTypeChangeTwoOk = "";
        internal const string MsgSigningDealTypeChangeWholesale = "";
        internal const string MsgVehiclesCountSession = "";
        internal const string lblAmountUnallocated = "";
        internal const string lblAuditDateNew = "";
        internal const string lblFinanceApplication = "";
        internal const string lblFinanceApplicationOpen = "";
        internal const string lblFinanceApplicationWithdraw = "";
        internal const string lblFinanceCompanyDefaults = "";
        internal const string lblReportMissing = "";
        internal const string lblSaleCaption = "";
        internal const string lblSaleRetrieveTradeFromOpport = "";
        internal const string lblSaleSoldTradeInSaleEmbed = "";
        internal const string lblSaleTransCaption = "";
        internal const string lblSaleTransReferredTitle = "";
        internal const string lblSaleWorkflowStatusOop = "";
        internal const string lblSignatureReset = "";
        internal const string msgClosingDateMissingExportToAccounting = "";
        internal const string msgClosingDateMissingExportToAccountingBatch = "";
        internal const string msgFinanceApplicationAmountMissing = "";
        internal const string msgFinanceApplicationContact = "";
        internal const string msgFinanceApplicationDisconnect = "";
        internal const string msgFinanceApplicationIssuesIntro = "";
        internal const string msgFinanceApplicationIssuesOutro = "";
        internal const string msgFinanceApplicationOnBehalf = "";
        internal const string msgFinanceApplicationOpen1 = "";
        internal const string msgFinanceApplicationOpen2 = "";
        internal const string msgFinanceApplicationProductLocked = "";
        internal const string msgFinanceApplicationResubmit = "";
        internal const string msgFinanceApplicationSubmitPrefix = "";
        internal const string msgFinanceApplicationSubmitSuffix = "";
        internal const string msgFinanceApplicationUnallocated = "";
        internal const string msgFinanceApplicationWithdrawProvider = "";
        internal const string msgFinanceCompanyApplyDefaults = "";
        internal const string msgFinanceCompanyDefaultsPrompt = "";
        internal const string msgFinanceCompanyRemove = "";
        internal const string msgPaymentJointProtectionOk = "";
        internal const string msgProductInformationMissing = "";
        internal const string msgReportMissing = "";
        internal const string msgRevokeSignatureSaleTypeResetText = "";
        internal const string msgSaleIncludeSpouseTrans = "";
        internal const string msgSaleProductCompletePreQuote = "";
        internal const string msgSaleProductQuoteInformationPolicy = "";
        internal const string msgSaleProductVehicleQualify = "";
        internal const string msgSaleProductVehicleRetry = "";
        internal const string msgSaleRemoveVehicleEmbed1 = "";
        internal const string msgSaleRetrieveTradeFromOpport = "";
        internal const string msgSaleSigningRequestCreated = "";
        internal const string msgSaleSoldTradeInSaleEmbed1 = "";
        internal const string msgSaleTransReferredReference = "";
        internal const string msgSaleWorkflowIncompleteReport = "";
        internal const string msgSignatureCancelReason = "";
        internal const string msgSignatureOverrideOK = "";
        internal const string msgSignatureRevoke1 = "";
        internal const string msgSignatureRevoke2 = "";
        internal const string msgSigningRequestRevokedReasonSaleType = "";
    }

    /// <summary>
    /// Texts of the sale form's menus (empty). The resource file is not in the source.
    /// </summary>
    internal static class MenuText
    {
        internal const string MfkAccidentalFinCentralFile = "";
        internal const string MfkToolTabFinCentral = "";
        internal const string MmReportDeliveryChecklist = "";
        internal const string MmReportMR13BTextOnly = "";
        internal const string MmReportSaleCIN = "";
        internal const string MmReportSaleWorkflowDocuments = "";
        internal const string MmReportWholesaleInvoice = "";
        internal const string MmToolbar = "";
        internal const string MmTools = "";
    }

    /// <summary>
    /// Texts and commands of the sale form's labels and tab captions (empty). The resource file is not in the source.
    /// </summary>
    internal static class LabelText
    {
        internal const string SaleFormTitle = "";
        internal const string SaleStatus = "";
        internal const string SaleType = "";
        internal const string SelectTradeAppraisal = "";
        internal const string TabBasics = "";
        internal const string TabDelivery = "";
        internal const string TabFields = "";
        internal const string TabPayments = "";
        internal const string TabProducts = "";
        internal const string TabVehicles = "";
        internal const string TabWritebacks = "";
    }

    /// <summary>
    /// Texts and commands of the quote form's (PassengerQuoteForm) messages (empty). The resource file is not in the source.
    /// </summary>
    internal static class StringResources
    {
        internal const string FriendlyName_Saved = "";
        internal const string MessageCommandComplete = "";
        internal const string MessageCommandCompleteCaption = "";
        internal const string MessageReferralCaption = "";
        internal const string MessageSelectFinanceCompanyConfirmation = "";
        internal const string MessageSelectNoFinanceCompanyConfirmation = "";
        internal const string ReferralNumber = "";
    }

    /// <summary>
    /// Texts and commands of the names of the sale form's finance tool items (their own names). The resource file is not in the source.
    /// </summary>
    internal static class CommandKeys
    {
        internal const string MfkAccidentalFinCentralFile = "";
        internal const string MfkToolTabFinCentral = "";
    }

    /// <summary>
    /// The message of the sale form's refusal when the user's security scope lacks the sale's
    /// dealership (empty: the resource file is not in the source).
    /// </summary>
    internal static class SecurityMessages
    {
        internal const string DefaultMissingRight = "";
    }

    /// <summary>
    /// The command the sale product quote form (PassengerSaleProductQuote) invokes on save (its own
    /// name).
    /// </summary>
    internal static class ButtonCommands
    {
        internal const string Save = "Save";
    }
}
