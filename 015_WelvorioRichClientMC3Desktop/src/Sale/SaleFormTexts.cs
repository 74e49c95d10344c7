namespace Welvorio.RichClient.MC3Desktop.Sale
{
    using Welvorio.RichClient.MC3Controls.View.Base;

    /// <summary>
    /// Texts and commands of the sale form (PassengerSaleForm): its captions (what their names say) and the commands it compares (LauCmd… and the report and special-condition Cmd…, each its own name, or the name the hosted view raises for the same job: the notes view's "Split" inserts a special condition at the caret). The resource file is not in the source.
    /// </summary>
    internal static class CommandText
    {
        internal const string CmdAccExport = "Acc export";
        internal const string CmdDigSign = "Dig sign";
        internal const string CmdDigSignRequestCancel = "Dig sign request cancel";
        internal const string CmdDigSignRequestCurrent = "Dig sign request current";
        internal const string CmdDigSignRequestNew = "tmpMenuItem1";
        internal const string CmdDigSignRequestNew1 = "Dig sign request new 1";
        internal const string CmdDigSignRequestNewComp = "Dig sign request new comp";
        internal const string CmdDigSignRequestNewPerson = "Dig sign request new person";
        internal const string CmdFcAccFileSubmit = "Fc acc file submit";
        internal const string CmdFcAccFileSubmitContact = "Fc acc file submit contact";
        internal const string CmdFcAccFileSubmitOnBehalf = "Fc acc file submit on behalf";
        internal const string CmdFcAccFileWithdraw = "Fc acc file withdraw";
        internal const string CmdFcAccFileWithdrawProvider = "Fc acc file withdraw provider";
        internal const string CmdFinAppStatus = "Fin app status";
        internal const string CmdReport = "Report";
        internal const string CmdReportDeliveryChecklist = "CmdReportDeliveryChecklist";
        internal const string CmdReportMR13BTextOnly = "CmdReportMR13BTextOnly";
        internal const string CmdReportOther = "Report other";
        internal const string CmdReportSaleCIN = "CmdReportSaleCIN";
        internal const string CmdReportSaleWorkflowDocuments = "CmdReportSaleWorkflowDocuments";
        internal const string CmdReportVosa = "CmdReportVosa";
        internal const string CmdReportWholesaleInvoice = "CmdReportWholesaleInvoice";
        internal const string CmdSaleSpeCondApply = "Split";
        internal const string CmdSaleSpeCondNew = "CmdSaleSpeCondNew";
        internal const string CmdSave = "Save";
        internal const string CmdTasks = "Tasks";
        internal const string CmdViewDocs = "View docs";
        internal const string CmdViewTasks = "View tasks";
        internal const string CmdWorkflow = "Workflow";
        internal const string LauCmdAccExport = "LauCmdAccExport";
        internal const string LauCmdDigSignRequestCurrent = "LauCmdDigSignRequestCurrent";
        internal const string LauCmdDigSignRequestHistory = "LauCmdDigSignRequestHistory";
        internal const string LauCmdDigSignRequestNew = "LauCmdDigSignRequestNew";
        internal const string LauCmdDigSignRequestNewComp = "LauCmdDigSignRequestNewComp";
        internal const string LauCmdDigSignRequestNewDefault = "LauCmdDigSignRequestNewDefault";
        internal const string LauCmdDigSignRequestNewPerson = "LauCmdDigSignRequestNewPerson";
        internal const string LauCmdDigSignRequestRevoke = "LauCmdDigSignRequestRevoke";
        internal const string LauCmdFcAccFileSubmit = "CreateFinanceApplication";
        internal const string LauCmdFcAccFileSubmitContact = Commands.FinanceApplicationContact;
        internal const string LauCmdFcAccFileSubmitOnBehalf = Commands.FinanceApplicationOnBehalf;
        internal const string LauCmdFcAccFileWithdraw = "LauCmdFcAccFileWithdraw";
        internal const string LauCmdFcAccFileWithdrawProvider = "LauCmdFcAccFileWithdrawProvider";
        internal const string LauCmdFinAppStatus = "LauCmdFinAppStatus";
        internal const string LauCmdFinanceCalculator = "LauCmdFinanceCalculator";
        internal const string LauCmdFinanceCompanyChanged = "CostEstSupplierChanged";
        internal const string LauCmdFinanceCompanyNew = "AppSelectCompanyBase";
        internal const string LauCmdFinanceCompanyRemove = "LoadFinanceCompanyDefaults";
        internal const string LauCmdGapNew = "EquityInsuranceEdit";
        internal const string LauCmdGapRemove = "EquityInsuranceClear";
        internal const string LauCmdHomeInvoke = "LauCmdHomeInvoke";
        internal const string LauCmdInsuranceCompanyNew = "LauCmdInsuranceCompanyNew";
        internal const string LauCmdPaymentInsuranceNew = "PaymentInsuranceEdit";
        internal const string LauCmdPaymentInsuranceRemove = "PaymentInsuranceClear";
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
        // The finance view (012 PassengerQuotePayments) raises this for a changed amount or term; the form recalculates as for LauCmdRecalculateTax.
        internal const string LauCmdFinanceChanged = "PropertyChanged";
        internal const string LauCmdReferralMethodNew = "LauCmdReferralMethodNew";
        internal const string LauCmdRefreshWritebacks = "LauCmdRefreshWritebacks";
        internal const string LauCmdReportsPrefix = "LauCmdReportsPrefix";
        internal const string LauCmdSaleCustomerEdit = Welvorio.Utilities.Common.Constants.ViewCommands.SaleCustomerEdit;
        internal const string LauCmdSaleCustomerNewCompany = Welvorio.Utilities.Common.Constants.ViewCommands.SaleCustomerCompanyAdd;
        internal const string LauCmdSaleCustomerNewContact = Welvorio.Utilities.Common.Constants.ViewCommands.SaleCustomerContactAdd;
        internal const string LauCmdSaleCustomerRemove = Welvorio.Utilities.Common.Constants.ViewCommands.SaleCustomerRemove;
        internal const string LauCmdSaleCustomerSearch = Welvorio.Utilities.Common.Constants.ViewCommands.SaleCustomerFind;
        internal const string LauCmdSaleDeliverApproved = "LauCmdSaleDeliverApproved";
        internal const string LauCmdSaleDeliverLocation = "LauCmdSaleDeliverLocation";
        internal const string LauCmdSalePaymentEdit = Welvorio.Utilities.Common.Constants.ViewCommands.SalePaymentEdit;
        internal const string LauCmdSalePaymentNew = Welvorio.Utilities.Common.Constants.ViewCommands.SalePaymentAdd;
        internal const string LauCmdSalePaymentReceipt = Welvorio.Utilities.Common.Constants.ViewCommands.SalePaymentPrintReceipt;
        internal const string LauCmdSalePaymentReceiptEmail = Welvorio.Utilities.Common.Constants.ViewCommands.SalePaymentEmailReceipt;
        internal const string LauCmdSalePaymentRemove = Welvorio.Utilities.Common.Constants.ViewCommands.SalePaymentRemove;
        internal const string LauCmdSaleProductEdit = "LauCmdSaleProductEdit";
        internal const string LauCmdSaleProductNew = "LauCmdSaleProductNew";
        internal const string LauCmdSaleProductNewProduct = "LauCmdSaleProductNewProduct";
        // The products view (012 PassengerSaleProducts) raises its Add and Remove buttons' captions.
        internal const string LauCmdSaleProductRemove = "Remove";
        internal const string LauCmdSaleProductSearch = "Add";
        internal const string LauCmdSaleReload = "LauCmdSaleReload";
        internal const string LauCmdSaleVehicleAgricultural = "LauCmdSaleVehicleAgricultural";
        internal const string LauCmdSaleVehicleCar = "LauCmdSaleVehicleCar";
        internal const string LauCmdSaleVehicleCommercial = "LauCmdSaleVehicleCommercial";
        internal const string LauCmdSaleVehicleDealf = Commands.AddVehicle;
        // A sale vehicle row's commands (012 PassengerSaleVehicleSale) are the row's names.
        internal const string LauCmdSaleVehicleEdit = Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleVehicleSale.SaleVehicleEdit;
        internal const string LauCmdSaleVehicleMarine = Commands.AddBoat;
        internal const string LauCmdSaleVehiclePowerSport = Commands.AddMotorcycleAndTrailerVehicle;
        internal const string LauCmdSaleVehicleRemove = Commands.DeleteVehicle;
        internal const string LauCmdSaleVehicleRv = Commands.AddRecreationalVehicle;
        internal const string LauCmdSaleVehicleTrailer = Commands.AddTrailer;
        internal const string LauCmdSave = "LauCmdSave";
        internal const string LauCmdTasks = "LauCmdTasks";
        internal const string LauCmdVehicleAccessoryNew = Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleVehicleSale.AccessoryNew;
        internal const string LauCmdVehicleAccessoryRemove = Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleVehicleSale.AccessoryRemove;
        internal const string LauCmdVehicleInsuranceNew = Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleVehicleSale.InsuranceNew;
        internal const string LauCmdVehicleInsurancePreCheck = Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleVehicleSale.InsurancePreCheck;
        internal const string LauCmdVehicleInsuranceRemove = Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleVehicleSale.InsuranceRemove;
        internal const string LauCmdVehicleMbiNew = Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleVehicleSale.MbiNew;
        internal const string LauCmdVehicleMbiQuote = Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleVehicleSale.MbiQuote;
        internal const string LauCmdVehicleMbiRemove = Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleVehicleSale.MbiRemove;
        internal const string LauCmdVehicleServiceNew = Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleVehicleSale.ServiceNew;
        internal const string LauCmdVehicleServiceRemove = Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleVehicleSale.ServiceRemove;
        internal const string LauCmdVehicleTemplatePrefix = "VehicleId|";
        internal const string LauCmdViewDocs = "LauCmdViewDocs";
        internal const string LauCmdViewTasks = "LauCmdViewTasks";
        internal const string LauCmdViewWorkflowDocs = "LauCmdViewWorkflowDocs";
        internal const string LauCmdWorkflow = "LauCmdWorkflow";
    }

    /// <summary>
    /// Texts and commands of the finance application form (PassengerFinanceAppForm): its texts (what their names say) and the commands it compares (Command…, each its own name, or the name the sale summary raises for the same job). The resource file is not in the source.
    /// </summary>
    internal static class ResourceStrings
    {
        internal const string AccessUpdateRecordUserMessage = "Access update record user message";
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
        internal const string CommandCaptionDorsaFenApproved = "Dorsa fen approved";
        internal const string CommandCaptionDorsaFenConnect = "Dorsa fen connect";
        internal const string CommandCaptionDorsaFenContact = "Dorsa fen contact";
        internal const string CommandCaptionDorsaFenLinks = "Dorsa fen links";
        internal const string CommandCaptionDorsaFenOnBehalf = "Dorsa fen on behalf";
        internal const string CommandCaptionDorsaFenWithdrawn = "Dorsa fen withdrawn";
        internal const string CommandCaptionEditSale = "Edit sale";
        internal const string CommandCaptionEditSaleAdmin = "Edit sale admin";
        internal const string CommandCaptionFinanceApplication = "Finance application";
        internal const string CommandCaptionFinanceApplicationAll = "Finance application all";
        internal const string CommandCaptionMenuFile = "File";
        internal const string CommandCaptionReportPreview = "Report preview";
        internal const string CommandCaptionSave = "Save";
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
        internal const string JointProductMessage = "Joint product message";
        internal const string MessageBoxContinueCalculationWithQuote = "Continue calculation with quote";
        internal const string MessageBoxFinanceApplicationShare = "Finance application share";
        internal const string MessageBoxMessageFinanceAppOnlyNotification = "Finance app only notification";
        internal const string MessageBoxMessageFinanceApplicationContact = "Finance application contact";
        internal const string MessageBoxMessageFinanceApplicationOnBehalf = "Finance application on behalf";
        internal const string MessageBoxMessageSaveSectionNotification = "Save section notification";
        internal const string MessageBoxMessageTtocNotification = "Ttoc notification";
        internal const string MessageBoxTitleConfirm = "Title confirm";
        internal const string MessageBoxTitleConfirm1 = "Title confirm 1";
        internal const string MessageBoxTitleError = "Title error";
        internal const string MessageBoxTitleFinanceApplication = "Title finance application";
        internal const string MessageBoxTitleInformation = "Title information";
        internal const string MessageBoxTitleOnBehalf = "Title on behalf";
        internal const string MessageBoxTitleQuestion = "Title question";
        internal const string MessageBoxTitleSubmitFinance = "Title submit finance";
        internal const string MessageBoxValidationCQCMessage = "Validation CQC message {0}";
        internal const string MessageBoxValidationCQCProductMessage = "Validation CQC product message {0}";
        internal const string PromptCompanyAlreadyLinked = "Company already linked {0}";
        internal const string PromptCompanyUnlink = "Company unlink";
        internal const string PromptContactListInsurancePrice = "Contact list insurance price {0}";
        internal const string PromptDuplicateSalesSource = "Duplicate sales source {0}";
        internal const string PromptFinanceCannotWithdrawProvider = "Finance cannot withdraw provider";
        internal const string PromptFinanceQuoteSelect = "Finance quote select";
        internal const string PromptFinanceTitleError = "Finance title error";
        internal const string PromptFinanceWithdraw = "Finance withdraw";
        internal const string PromptLinkPassenger = "Link passenger {0}";
        internal const string PromptReferralId = "Referral id";
        internal const string PromptReferralTitle = "Referral";
        internal const string PromptSaleBalanceUnallocated = "Sale balance unallocated {0} {1}";
        internal const string PromptSaleProductExisting = "Sale product existing";
        internal const string PromptSaleRequiredField1 = "Sale required field 1";
        internal const string PromptSaleRequiredField2 = "Sale required field 2";
        internal const string PromptSavePriorToSubmitFinance = "Save prior to submit finance";
        internal const string PromptSubmitBalanceUnallocated = "Submit balance unallocated {0} {1}";
        internal const string PromptSubmitCancelledGeneric = "Submit cancelled generic";
        internal const string PromptSubmitFinanceMain = "Submit finance main";
        internal const string PromptSubmitFinanceValidation = "Submit finance validation";
        internal const string PromptSubmitNoFinanceAmount = "Submit no finance amount";
        internal const string UnallocatedCustomerOverpay = "Unallocated customer overpay";
        internal const string UserAborted = "User aborted";
        internal const string ValidationProductQuoted = "Validation product quoted";
    }

    /// <summary>
    /// Texts and commands of the sale form's messages (what their names say). The resource file is not in the source.
    /// </summary>
    internal static class MessageText
    {
        internal const string MsgAmountUnallocatedOneWarning = "Amount unallocated one warning {0} {1}";
        internal const string MsgAmountUnallocatedThreeWarning = "Amount unallocated three warning";
        internal const string MsgAmountUnallocatedTwoWarning = "Amount unallocated two warning";
        internal const string MsgDealServiceRemove = "Deal service remove";
        internal const string MsgDealServiceReplace = "Deal service replace";
        internal const string MsgDocumentSignatureMissing = "Document signature missing";
        internal const string MsgPrimaryCustomerNameOrEmailWarning = "Primary customer name or email warning";
        internal const string MsgProductCannotRemoveVehicle = "Product cannot remove vehicle";
        internal const string MsgProductCannotRemoveVehicle1 = "Product cannot remove vehicle 1 {0}";
        internal const string MsgProductRequiresCustomer = "Product requires customer";
        internal const string MsgProductRequiresVehicle = "Product requires vehicle";
        internal const string MsgSaveComplete = "Save complete";
        internal const string MsgSecondaryCustomerSigning = "Secondary customer signing";
        internal const string MsgSecuritServiceUnavailable = "Securit service unavailable";
        internal const string MsgSessionDealTypeChangeOneOk = "Session deal type change one ok";
        internal const string MsgSessionDealTypeChangeTwoOk = "Session deal type change two ok";
        internal const string MsgSigningDealTypeChangeWholesale = "Signing deal type change wholesale";
        internal const string MsgVehiclesCountSession = "Vehicles count session";
        internal const string lblAmountUnallocated = "Amount unallocated";
        internal const string lblAuditDateNew = "Audit date new";
        internal const string lblFinanceApplication = "Finance application";
        internal const string lblFinanceApplicationOpen = "Finance application open";
        internal const string lblFinanceApplicationWithdraw = "Finance application withdraw";
        internal const string lblFinanceCompanyDefaults = "Finance company defaults";
        internal const string lblReportMissing = "Report missing";
        internal const string lblSaleCaption = "Sale";
        internal const string lblSaleRetrieveTradeFromOpport = "Sale retrieve trade from opport";
        internal const string lblSaleSoldTradeInSaleEmbed = "Sale sold trade in sale embed";
        internal const string lblSaleTransCaption = "Sale trans";
        internal const string lblSaleTransReferredTitle = "Sale trans referred";
        internal const string lblSaleWorkflowStatusOop = "Sale workflow status oop";
        internal const string lblSignatureReset = "Signature reset";
        internal const string msgClosingDateMissingExportToAccounting = "Closing date missing export to accounting";
        internal const string msgClosingDateMissingExportToAccountingBatch = "Closing date missing export to accounting batch";
        internal const string msgFinanceApplicationAmountMissing = "Finance application amount missing";
        internal const string msgFinanceApplicationContact = "Finance application contact";
        internal const string msgFinanceApplicationDisconnect = "Finance application disconnect";
        internal const string msgFinanceApplicationIssuesIntro = "Finance application issues intro";
        internal const string msgFinanceApplicationIssuesOutro = "Finance application issues outro";
        internal const string msgFinanceApplicationOnBehalf = "Finance application on behalf";
        internal const string msgFinanceApplicationOpen1 = "Finance application open 1";
        internal const string msgFinanceApplicationOpen2 = "Finance application open 2";
        internal const string msgFinanceApplicationProductLocked = "Finance application product locked";
        internal const string msgFinanceApplicationResubmit = "Finance application resubmit";
        internal const string msgFinanceApplicationSubmitPrefix = "Finance application submit prefix";
        internal const string msgFinanceApplicationSubmitSuffix = "Finance application submit suffix";
        internal const string msgFinanceApplicationUnallocated = "Finance application unallocated {0} {1}";
        internal const string msgFinanceApplicationWithdrawProvider = "Finance application withdraw provider";
        internal const string msgFinanceCompanyApplyDefaults = "Finance company apply defaults {0}";
        internal const string msgFinanceCompanyDefaultsPrompt = "Finance company defaults prompt {0}";
        internal const string msgFinanceCompanyRemove = "Finance company remove";
        internal const string msgPaymentJointProtectionOk = "Payment joint protection ok";
        internal const string msgProductInformationMissing = "Product information missing";
        internal const string msgReportMissing = "Report missing";
        internal const string msgRevokeSignatureSaleTypeResetText = "Revoke signature sale type reset";
        internal const string msgSaleIncludeSpouseTrans = "Sale include spouse trans {0}";
        internal const string msgSaleProductCompletePreQuote = "Sale product complete pre quote";
        internal const string msgSaleProductQuoteInformationPolicy = "Sale product quote information policy";
        internal const string msgSaleProductVehicleQualify = "Sale product vehicle qualify {0}";
        internal const string msgSaleProductVehicleRetry = "Sale product vehicle retry {0}";
        internal const string msgSaleRemoveVehicleEmbed1 = "Sale remove vehicle embed 1 {0}";
        internal const string msgSaleRetrieveTradeFromOpport = "Sale retrieve trade from opport";
        internal const string msgSaleSigningRequestCreated = "Sale signing request created";
        internal const string msgSaleSoldTradeInSaleEmbed1 = "Sale sold trade in sale embed 1 {0}";
        internal const string msgSaleTransReferredReference = "Sale trans referred reference";
        internal const string msgSaleWorkflowIncompleteReport = "Sale workflow incomplete report";
        internal const string msgSignatureCancelReason = "Signature cancel reason";
        internal const string msgSignatureOverrideOK = "Signature override OK";
        internal const string msgSignatureRevoke1 = "Signature revoke 1 {0}";
        internal const string msgSignatureRevoke2 = "Signature revoke 2";
        internal const string msgSigningRequestRevokedReasonSaleType = "Signing request revoked reason sale type";
    }

    /// <summary>
    /// Texts of the sale form's menus (what their names say). The resource file is not in the source.
    /// </summary>
    internal static class MenuText
    {
        internal const string MfkAccidentalFinCentralFile = "Mfk accidental fin central file";
        internal const string MfkToolTabFinCentral = "Mfk tool tab fin central";
        internal const string MmReportDeliveryChecklist = "Mm report delivery checklist";
        internal const string MmReportMR13BTextOnly = "Mm report MR 13 b text only";
        internal const string MmReportSaleCIN = "Mm report sale CIN";
        internal const string MmReportSaleWorkflowDocuments = "Mm report sale workflow documents";
        internal const string MmReportWholesaleInvoice = "Mm report wholesale invoice";
        internal const string MmToolbar = "Mm toolbar";
        internal const string MmTools = "Mm tools";
    }

    /// <summary>
    /// Texts and commands of the sale form's labels and tab captions (what their names say). The resource file is not in the source.
    /// </summary>
    internal static class LabelText
    {
        internal const string SaleFormTitle = "Sale form";
        internal const string SaleStatus = "Sale status";
        internal const string SaleType = "Sale type";
        internal const string SelectTradeAppraisal = "Select trade appraisal";
        internal const string TabBasics = "Basics";
        internal const string TabDelivery = "Delivery";
        internal const string TabFields = "Fields";
        internal const string TabPayments = "Payments";
        internal const string TabProducts = "Products";
        internal const string TabVehicles = "Vehicles";
        internal const string TabWritebacks = "Writebacks";
    }

    /// <summary>
    /// Texts and commands of the quote form's (PassengerQuoteForm) messages (what their names say). The resource file is not in the source.
    /// </summary>
    internal static class StringResources
    {
        internal const string FriendlyName_Saved = "Friendly name saved";
        internal const string MessageCommandComplete = "Complete {0}";
        internal const string MessageCommandCompleteCaption = "Complete";
        internal const string MessageReferralCaption = "Referral";
        internal const string MessageSelectFinanceCompanyConfirmation = "Select finance company confirmation {0}";
        internal const string MessageSelectNoFinanceCompanyConfirmation = "Select no finance company confirmation";
        internal const string ReferralNumber = "Referral number";
    }

    /// <summary>
    /// Texts and commands of the names of the sale form's finance tool items (their own names). The resource file is not in the source.
    /// </summary>
    internal static class CommandKeys
    {
        internal const string MfkAccidentalFinCentralFile = "Mfk accidental fin central file";
        internal const string MfkToolTabFinCentral = "Mfk tool tab fin central";
    }

    /// <summary>
    /// The message of the sale form's refusal when the user's security scope lacks the sale's
    /// dealership (what their names say: the resource file is not in the source).
    /// </summary>
    internal static class SecurityMessages
    {
        internal const string DefaultMissingRight = "Default missing right";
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
