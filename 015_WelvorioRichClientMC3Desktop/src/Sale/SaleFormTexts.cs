/*
 * Supplies the fixed texts and command strings used by the sale form, the finance application
 * form, the quote form and the product quote form. A command constant is matched by equal text
 * against the string a hosted view raises. Many command constants therefore take their value from
 * a name the view already defines, such as Commands, ViewCommands, PassengerSaleVehicleSale or
 * SalePriceBinder, instead of a literal of their own. The remaining constants are captions, labels
 * and message texts; some are composite format strings that take a name as {0} and an amount as
 * {1}. Every member is internal, so only code in the same assembly can use it. All are const
 * except the product-row edit command, which is computed by a method call; being static readonly,
 * it cannot serve as a switch case label as the others can.
 */
namespace Welvorio.RichClient.MC3Desktop.Sale
{
    using Welvorio.RichClient.MC3Controls.View.Base;

    /// <summary>
    /// Texts and commands of the sale form (PassengerSaleForm): its captions (what their callers show) and the commands it compares (LauCmd… and the report and special-condition Cmd…, each its own name, or the name the hosted view raises for the same job: the notes view's "Split" inserts a special condition at the caret). The resource file is not in the source.
    /// </summary>
    internal static class CommandText
    {
        /// <summary>
        /// The Cmd… constants hold texts a user reads, while the LauCmd… constants further down
        /// hold command identities. CmdAccExport and LauCmdAccExport form one such pair, so
        /// rewording the caption leaves the command it stands beside unchanged.
        /// </summary>
        internal const string CmdAccExport = "Export to accounting";
        internal const string CmdDigSign = "Digital signing";
        internal const string CmdDigSignRequestCancel = "Cancel signing request";
        internal const string CmdDigSignRequestCurrent = "Current signing request";
        /// <summary>
        /// Unlike its neighbours, this holds no readable sentence; the text "New signing request"
        /// is in CmdDigSignRequestNew1. The two constants are not interchangeable.
        /// </summary>
        internal const string CmdDigSignRequestNew = "tmpMenuItem1";
        internal const string CmdDigSignRequestNew1 = "New signing request";
        internal const string CmdDigSignRequestNewComp = "For a company";
        internal const string CmdDigSignRequestNewPerson = "For a person";
        /// <summary>
        /// The finance application captions here pair with the LauCmdFcAccFile… commands below. The
        /// submit pair's commands are shared names rather than their own, so the caption and the
        /// command text differ.
        /// </summary>
        internal const string CmdFcAccFileSubmit = "Submit finance application";
        internal const string CmdFcAccFileSubmitContact = "Submit for the customer";
        internal const string CmdFcAccFileSubmitOnBehalf = "Submit on the customer's behalf";
        internal const string CmdFcAccFileWithdraw = "Withdraw finance application";
        internal const string CmdFcAccFileWithdrawProvider = "Withdraw from the provider";
        internal const string CmdFinAppStatus = "Finance application status";
        internal const string CmdReport = "Report";
        /// <summary>
        /// These report constants hold their own names. The readable menu text for each is the
        /// MenuText.MmReport… member with the same suffix, for example "Delivery checklist" for
        /// CmdReportDeliveryChecklist.
        /// </summary>
        internal const string CmdReportDeliveryChecklist = "CmdReportDeliveryChecklist";
        internal const string CmdReportMR13BTextOnly = "CmdReportMR13BTextOnly";
        internal const string CmdReportOther = "Other reports";
        internal const string CmdReportSaleCIN = "CmdReportSaleCIN";
        internal const string CmdReportSaleWorkflowDocuments = "CmdReportSaleWorkflowDocuments";
        internal const string CmdReportVosa = "CmdReportVosa";
        internal const string CmdReportWholesaleInvoice = "CmdReportWholesaleInvoice";
        internal const string CmdSaleSpeCondApply = "Split";
        internal const string CmdSaleSpeCondNew = "CmdSaleSpeCondNew";
        /// <summary>
        /// CmdSave, ResourceStrings.CommandCaptionSave and ButtonCommands.Save all hold "Save".
        /// They compare equal but are separate constants, so editing one does not change the
        /// others.
        /// </summary>
        internal const string CmdSave = "Save";
        /// <summary>
        /// CmdTasks and CmdViewTasks hold the same text "Tasks", so an ordinary string comparison
        /// cannot tell them apart. Only LauCmdTasks and LauCmdViewTasks differ.
        /// </summary>
        internal const string CmdTasks = "Tasks";
        internal const string CmdViewDocs = "Documents";
        internal const string CmdViewTasks = "Tasks";
        internal const string CmdWorkflow = "Workflow";
        internal const string LauCmdAccExport = "LauCmdAccExport";
        internal const string LauCmdDigSignRequestCurrent = "LauCmdDigSignRequestCurrent";
        internal const string LauCmdDigSignRequestHistory = "LauCmdDigSignRequestHistory";
        internal const string LauCmdDigSignRequestNew = "LauCmdDigSignRequestNew";
        internal const string LauCmdDigSignRequestNewComp = "LauCmdDigSignRequestNewComp";
        internal const string LauCmdDigSignRequestNewDefault = "LauCmdDigSignRequestNewDefault";
        internal const string LauCmdDigSignRequestNewPerson = "LauCmdDigSignRequestNewPerson";
        internal const string LauCmdDigSignRequestRevoke = "LauCmdDigSignRequestRevoke";
        /// <summary>
        /// This holds "CreateFinanceApplication" rather than its own name, so it matches only a
        /// command raised under that exact text.
        /// </summary>
        internal const string LauCmdFcAccFileSubmit = "CreateFinanceApplication";
        /// <summary>
        /// The contact and on-behalf submit commands take the Commands values that
        /// ResourceStrings.CommandDorsaFenContact and CommandDorsaFenOnBehalf also use. The sale
        /// form and the finance application form therefore react to the same two strings.
        /// </summary>
        internal const string LauCmdFcAccFileSubmitContact = Commands.FinanceApplicationContact;
        internal const string LauCmdFcAccFileSubmitOnBehalf = Commands.FinanceApplicationOnBehalf;
        internal const string LauCmdFcAccFileWithdraw = "LauCmdFcAccFileWithdraw";
        internal const string LauCmdFcAccFileWithdrawProvider = "LauCmdFcAccFileWithdrawProvider";
        internal const string LauCmdFinAppStatus = "LauCmdFinAppStatus";
        internal const string LauCmdFinanceCalculator = "LauCmdFinanceCalculator";
        /// <summary>
        /// The same literals appear in ResourceStrings: "CostEstSupplierChanged" as
        /// CommandAddCompanyExisting, "AppSelectCompanyBase" as CommandAddNewProductExtraCompany
        /// and "LoadFinanceCompanyDefaults" as CommandRemoveCompanyExisting. Each is written out
        /// twice rather than shared, so renaming the raised command means editing both copies.
        /// </summary>
        internal const string LauCmdFinanceCompanyChanged = "CostEstSupplierChanged";
        internal const string LauCmdFinanceCompanyNew = "AppSelectCompanyBase";
        internal const string LauCmdFinanceCompanyRemove = "LoadFinanceCompanyDefaults";
        /// <summary>
        /// "EquityInsuranceEdit" and "EquityInsuranceClear" are also
        /// ResourceStrings.CommandAddProduct and CommandRemoveProduct. This GAP pair matches the
        /// same raised texts in both forms.
        /// </summary>
        internal const string LauCmdGapNew = "EquityInsuranceEdit";
        internal const string LauCmdGapRemove = "EquityInsuranceClear";
        internal const string LauCmdHomeInvoke = "LauCmdHomeInvoke";
        // The products view (012 PassengerSaleProducts) raises this for its Insurance company list's <Add New...>.
        internal const string LauCmdInsuranceCompanyNew = "Supplier new short name";
        /// <summary>
        /// The payment insurance pair repeats ResourceStrings.CommandAddInsurance and
        /// CommandRemoveInsurance literally. Both copies must change together for the two forms to
        /// keep matching the view.
        /// </summary>
        internal const string LauCmdPaymentInsuranceNew = "PaymentInsuranceEdit";
        internal const string LauCmdPaymentInsuranceRemove = "PaymentInsuranceClear";
        /// <summary>
        /// The agricultural, car and commercial purchase commands hold their own names. The other
        /// purchase commands below take Commands members.
        /// </summary>
        internal const string LauCmdPurchaseVehicleAgricultural = "LauCmdPurchaseVehicleAgricultural";
        internal const string LauCmdPurchaseVehicleCar = "LauCmdPurchaseVehicleCar";
        internal const string LauCmdPurchaseVehicleCommercial = "LauCmdPurchaseVehicleCommercial";
        /// <summary>
        /// Each of these purchase commands takes the Commands member ending in Pur, such as
        /// AddVehiclePur. The matching sale-vehicle commands further down take the member without
        /// that ending, such as AddVehicle, so a purchase add and a sale add arrive as different
        /// strings.
        /// </summary>
        internal const string LauCmdPurchaseVehicleDealf = Commands.AddVehiclePur;
        internal const string LauCmdPurchaseVehicleMarine = Commands.AddBoatPur;
        internal const string LauCmdPurchaseVehicleOpport = Commands.GetNewInventoryVehicle;
        internal const string LauCmdPurchaseVehiclePowerSport = Commands.AddMotorcycleAndTrailerVehiclePur;
        internal const string LauCmdPurchaseVehicleRemove = Commands.DeleteVehiclePur;
        internal const string LauCmdPurchaseVehicleRv = Commands.AddRecreationalPur;
        internal const string LauCmdPurchaseVehicleTrailer = Commands.AddTrailerPur;
        /// <summary>
        /// LauCmdRecalculateChg follows Commands.RecalculateAmounts, whereas LauCmdRecalculateTax
        /// is a literal. A rename in Commands reaches only the first.
        /// </summary>
        internal const string LauCmdRecalculateChg = Commands.RecalculateAmounts;
        /// <summary>
        /// The existing comments below route three more commands to the recalculation done for this
        /// text. A change to how this command is handled therefore applies to the finance,
        /// writeback and insurance price changes too.
        /// </summary>
        internal const string LauCmdRecalculateTax = "PassengerSaleSummaryMode_ComboBoxChanged_AppCommandEventHandler";
        // The finance view (012 PassengerQuotePayments) raises this for a changed amount or term; the form recalculates as for LauCmdRecalculateTax.
        internal const string LauCmdFinanceChanged = "PropertyChanged";
        // The writebacks view (012 PassengerSaleWritebacks) raises this for a changed writeback; the form recalculates as for LauCmdRecalculateTax.
        internal const string LauCmdWritebackChanged = "CommandRecalculateVehicles";
        // The payments view's insurance panel (012 PassengerQuoteProductInsurance) raises this for a changed insurance price and after its Edit... and Clear; the sale, quote and finance application forms recalculate as for LauCmdRecalculateTax.
        internal const string LauCmdInsurancePriceChanged = Welvorio.RichClient.MC3Controls.View.Sale.SalePriceBinder.CommandUpdateEncashmentAmount;
        /// <summary>
        /// ResourceStrings.CommandAddNewProductExtra takes the same ViewCommands value. The one
        /// raised string is read as a new referral method here and as a new product extra in the
        /// finance application form.
        /// </summary>
        internal const string LauCmdReferralMethodNew = Welvorio.Utilities.Common.Constants.ViewCommands.LookupExternalAddLookupCommand;
        // The vehicles view raises this for a changed price; the writebacks view shows each vehicle's price.
        internal const string LauCmdRefreshWritebacks = Commands.CalculatePrice;
        /// <summary>
        /// This holds its own name. A report command is recognised by beginning with it, so any
        /// text that starts this way is treated as a report.
        /// </summary>
        internal const string LauCmdReportsPrefix = "LauCmdReportsPrefix";
        /// <summary>
        /// The customer commands take the ViewCommands names, and ResourceStrings reuses the same
        /// five values for the finance application form. A change in ViewCommands reaches both
        /// forms at once.
        /// </summary>
        internal const string LauCmdSaleCustomerEdit = Welvorio.Utilities.Common.Constants.ViewCommands.SaleCustomerEdit;
        internal const string LauCmdSaleCustomerNewCompany = Welvorio.Utilities.Common.Constants.ViewCommands.SaleCustomerCompanyAdd;
        internal const string LauCmdSaleCustomerNewContact = Welvorio.Utilities.Common.Constants.ViewCommands.SaleCustomerContactAdd;
        internal const string LauCmdSaleCustomerRemove = Welvorio.Utilities.Common.Constants.ViewCommands.SaleCustomerRemove;
        internal const string LauCmdSaleCustomerSearch = Welvorio.Utilities.Common.Constants.ViewCommands.SaleCustomerFind;
        internal const string LauCmdSaleDeliverApproved = "LauCmdSaleDeliverApproved";
        internal const string LauCmdSaleDeliverLocation = "LauCmdSaleDeliverLocation";
        /// <summary>
        /// The payment commands are taken from ViewCommands alone; no ResourceStrings member
        /// repeats them.
        /// </summary>
        internal const string LauCmdSalePaymentEdit = Welvorio.Utilities.Common.Constants.ViewCommands.SalePaymentEdit;
        internal const string LauCmdSalePaymentNew = Welvorio.Utilities.Common.Constants.ViewCommands.SalePaymentAdd;
        internal const string LauCmdSalePaymentReceipt = Welvorio.Utilities.Common.Constants.ViewCommands.SalePaymentPrintReceipt;
        internal const string LauCmdSalePaymentReceiptEmail = Welvorio.Utilities.Common.Constants.ViewCommands.SalePaymentEmailReceipt;
        internal const string LauCmdSalePaymentRemove = Welvorio.Utilities.Common.Constants.ViewCommands.SalePaymentRemove;
        // The products view's list raises its row-select command for a double-clicked row.
        internal static readonly string LauCmdSaleProductEdit = Welvorio.RichClient.MC3Controls.View.Administration.ViewCommandHelper.TargetObjectRowSelectCommand(Welvorio.Package.Core.DataObjects.NavigationContainerTargetObject.SaleProduct, Welvorio.Package.Core.DataObjects.NavigationContainerTargetObjectContext.None);
        /// <summary>
        /// LauCmdSaleProductNew and LauCmdSaleProductNewProduct hold their own names, unlike the
        /// edit command above, which is built from the SaleProduct target object's row-select
        /// command.
        /// </summary>
        internal const string LauCmdSaleProductNew = "LauCmdSaleProductNew";
        internal const string LauCmdSaleProductNewProduct = "LauCmdSaleProductNewProduct";
        // The products view (012 PassengerSaleProducts) raises its Add and Remove buttons' captions.
        internal const string LauCmdSaleProductRemove = "Remove";
        /// <summary>
        /// Search is matched against "Add", the products view's button caption. Rewording that
        /// button therefore changes the command text the form receives, and this constant would no
        /// longer match it.
        /// </summary>
        internal const string LauCmdSaleProductSearch = "Add";
        internal const string LauCmdSaleReload = "LauCmdSaleReload";
        /// <summary>
        /// The agricultural, car and commercial sale commands hold their own names. The remaining
        /// sale-vehicle commands mirror the purchase ones above, taking the Commands member without
        /// the Pur ending.
        /// </summary>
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
        /// <summary>
        /// The accessory, insurance, MBI and service commands are taken from
        /// PassengerSaleVehicleSale. Because they are consts that refer to consts, their values are
        /// fixed when this code is compiled.
        /// </summary>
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
        /// <summary>
        /// The pipe is part of the prefix. For a text beginning with it, whatever follows starts
        /// after the first 10 characters. For example, "VehicleId|7" leaves "7".
        /// </summary>
        internal const string LauCmdVehicleTemplatePrefix = "VehicleId|";
        internal const string LauCmdViewDocs = "LauCmdViewDocs";
        internal const string LauCmdViewTasks = "LauCmdViewTasks";
        internal const string LauCmdViewWorkflowDocs = "LauCmdViewWorkflowDocs";
        internal const string LauCmdWorkflow = "LauCmdWorkflow";
    }

    /// <summary>
    /// Texts and commands of the finance application form (PassengerFinanceAppForm): its texts (what their callers show) and the commands it compares (Command…, each its own name, or the name the sale summary, the customer list (its referral list too), the vehicles, the product extras, the finance or the insurance view it hosts raises for the same job). The resource file is not in the source.
    /// </summary>
    internal static class ResourceStrings
    {
        internal const string AccessUpdateRecordUserMessage = "You may view this sale but not change it.";
        /// <summary>
        /// The vehicle-type add commands in this class hold their own names. The vehicle add and
        /// remove themselves take the PassengerQuote command names below.
        /// </summary>
        internal const string CommandAddCommercialVehicle = "CommandAddCommercialVehicle";
        /// <summary>
        /// This is the same literal as CommandText.LauCmdFinanceCompanyChanged, and both must be
        /// edited together.
        /// </summary>
        internal const string CommandAddCompanyExisting = "CostEstSupplierChanged";
        internal const string CommandAddCompanyNew = Welvorio.Utilities.Common.Constants.ViewCommands.SaleCustomerCompanyAdd;
        internal const string CommandAddCustomerNew = Welvorio.Utilities.Common.Constants.ViewCommands.SaleCustomerContactAdd;
        internal const string CommandAddCustomers = Welvorio.Utilities.Common.Constants.ViewCommands.SaleCustomerFind;
        internal const string CommandAddExtra = "NewPassengerProductExtra";
        internal const string CommandAddInsurance = "PaymentInsuranceEdit";
        internal const string CommandAddMotorcycle = "CommandAddMotorcycle";
        internal const string CommandAddNewProductExtra = Welvorio.Utilities.Common.Constants.ViewCommands.LookupExternalAddLookupCommand;
        internal const string CommandAddNewProductExtraCompany = "AppSelectCompanyBase";
        internal const string CommandAddPassengerVehicle = "CommandAddPassengerVehicle";
        internal const string CommandAddPassengerVehicleSearch = "CommandAddPassengerVehicleSearch";
        internal const string CommandAddPassengerVehicleSearchBlueprint = "CommandAddPassengerVehicleSearchBlueprint";
        internal const string CommandAddProduct = "EquityInsuranceEdit";
        internal const string CommandAddQuadricycle = "CommandAddQuadricycle";
        /// <summary>
        /// CommandAddSaleVehicle holds PassengerQuote.PassengerQuoteVehicleAdd, and
        /// CommandAddVehiclePart below holds PassengerQuoteVehicleRemove. They are matched by those
        /// texts, not by their member names.
        /// </summary>
        internal const string CommandAddSaleVehicle = Welvorio.Package.Core.BusinessFacade.Commands.PassengerQuote.PassengerQuoteVehicleAdd;
        internal const string CommandAddSceatec = "CommandAddSceatec";
        internal const string CommandAddTruck = "CommandAddTruck";
        internal const string CommandAddUnweightedFinanceProduct = "CommandAddUnweightedFinanceProduct";
        internal const string CommandAddVehiclePart = Welvorio.Package.Core.BusinessFacade.Commands.PassengerQuote.PassengerQuoteVehicleRemove;
        internal const string CommandAddWeightedFinanceProduct = "CommandAddWeightedFinanceProduct";
        /// <summary>
        /// This is the same text as CommandText.LauCmdFinanceChanged, "PropertyChanged", so the
        /// finance application form reacts to the raised string the sale form recalculates on.
        /// </summary>
        internal const string CommandCalculateInsurance = "PropertyChanged";
        /// <summary>
        /// Each CommandCaptionDorsaFen… text is shown beside the CommandDorsaFen… command with the
        /// same suffix. For example, CommandCaptionDorsaFenConnect "Connect" pairs with
        /// CommandDorsaFenConnect.
        /// </summary>
        internal const string CommandCaptionDorsaFenApproved = "Disconnect finance application";
        internal const string CommandCaptionDorsaFenConnect = "Connect";
        internal const string CommandCaptionDorsaFenContact = "For the customer";
        internal const string CommandCaptionDorsaFenLinks = "Links";
        internal const string CommandCaptionDorsaFenOnBehalf = "On the customer's behalf";
        internal const string CommandCaptionDorsaFenWithdrawn = "Withdraw finance application";
        /// <summary>
        /// The edit, finance application, report and save captions likewise pair with
        /// CommandEditSale, CommandEditSaleAdmin, CommandFinanceApplicationAll,
        /// CommandReportPreview and CommandSave. Only the caption is shown.
        /// </summary>
        internal const string CommandCaptionEditSale = "Edit sale";
        internal const string CommandCaptionEditSaleAdmin = "Edit sale (admin)";
        internal const string CommandCaptionFinanceApplication = "Finance application";
        internal const string CommandCaptionFinanceApplicationAll = "All finance applications";
        internal const string CommandCaptionMenuFile = "File";
        internal const string CommandCaptionReportPreview = "Report";
        internal const string CommandCaptionSave = "Save";
        internal const string CommandDeleteProduct = "CommandDeleteProduct";
        internal const string CommandDeleteSaleCustomer = Welvorio.Utilities.Common.Constants.ViewCommands.SaleCustomerRemove;
        internal const string CommandDorsaFenApproved = "CommandDorsaFenApproved";
        internal const string CommandDorsaFenConnect = "CommandDorsaFenConnect";
        internal const string CommandDorsaFenContact = Commands.FinanceApplicationContact;
        internal const string CommandDorsaFenOnBehalf = Commands.FinanceApplicationOnBehalf;
        internal const string CommandDorsaFenWithdrawn = "CommandDorsaFenWithdrawn";
        internal const string CommandEditDone = "CommandEditDone";
        internal const string CommandEditFinance = "CommandEditFinance";
        internal const string CommandEditProduct = "CommandEditProduct";
        internal const string CommandEditProductItem = "EditPassengerProductExtra";
        internal const string CommandEditSale = "CommandEditSale";
        internal const string CommandEditSaleAdmin = "CommandEditSaleAdmin";
        internal const string CommandEditSaleCustomer = Welvorio.Utilities.Common.Constants.ViewCommands.SaleCustomerEdit;
        internal const string CommandEditUnweightedFinanceProduct = "CommandEditUnweightedFinanceProduct";
        internal const string CommandEditVehicle = "CommandEditVehicle";
        internal const string CommandEditWeightedFinanceProduct = "CommandEditWeightedFinanceProduct";
        internal const string CommandFinanceAppSubmitDorsaFen = "CommandFinanceAppSubmitDorsaFen";
        internal const string CommandFinanceApplicationAll = "CommandFinanceApplicationAll";
        internal const string CommandFinanceCalculator = "CommandFinanceCalculator";
        internal const string CommandNavigateResource = "CommandNavigateResource";
        internal const string CommandNotImplemented = "CommandNotImplemented";
        internal const string CommandRefreshFinance = "CommandRefreshFinance";
        internal const string CommandRemoveCompanyExisting = "LoadFinanceCompanyDefaults";
        internal const string CommandRemoveGapProduct = "CommandRemoveGapProduct";
        internal const string CommandRemoveInsurance = "PaymentInsuranceClear";
        internal const string CommandRemoveProduct = "EquityInsuranceClear";
        internal const string CommandRemoveUnweightedFinanceProduct = "CommandRemoveUnweightedFinanceProduct";
        internal const string CommandRemoveWarrantyProduct = "CommandRemoveWarrantyProduct";
        internal const string CommandRemoveWeightedFinanceProduct = "CommandRemoveWeightedFinanceProduct";
        internal const string CommandReportPreview = "CommandReportPreview";
        internal const string CommandSaleProductWarranty = "CommandSaleProductWarranty";
        internal const string CommandSave = "CommandSave";
        internal const string JointProductMessage = "A joint product needs both customers.";
        internal const string MessageBoxContinueCalculationWithQuote = "Continue the calculation with this quote?";
        /// <summary>
        /// This ends with a space so that a choice can follow it directly. Adding
        /// MessageBoxMessageFinanceApplicationContact gives "Share the finance application with the
        /// customer?", and the on-behalf text gives "Share the finance application on the
        /// customer's behalf?".
        /// </summary>
        internal const string MessageBoxFinanceApplicationShare = "Share the finance application ";
        /// <summary>
        /// This begins with a space so that it can follow a completed question without a separator.
        /// </summary>
        internal const string MessageBoxMessageFinanceAppOnlyNotification = " Only the finance application is sent; no valuation is included.";
        internal const string MessageBoxMessageFinanceApplicationContact = "with the customer?";
        internal const string MessageBoxMessageFinanceApplicationOnBehalf = "on the customer's behalf?";
        internal const string MessageBoxMessageSaveSectionNotification = "The sale will be saved first.";
        internal const string MessageBoxMessageTtocNotification = "The customer must accept the terms and conditions. Continue?";
        /// <summary>
        /// MessageBoxTitleConfirm and MessageBoxTitleConfirm1 hold the same "Confirm". They remain
        /// separate constants, so each can be reworded on its own.
        /// </summary>
        internal const string MessageBoxTitleConfirm = "Confirm";
        internal const string MessageBoxTitleConfirm1 = "Confirm";
        internal const string MessageBoxTitleError = "Error";
        internal const string MessageBoxTitleFinanceApplication = "Finance application";
        internal const string MessageBoxTitleInformation = "Information";
        internal const string MessageBoxTitleOnBehalf = "On behalf";
        internal const string MessageBoxTitleQuestion = "Question";
        internal const string MessageBoxTitleSubmitFinance = "Finance application";
        /// <summary>
        /// The text uses "\r\n" line breaks. {0} lands on its own line, and a blank line separates
        /// it from the question. For example, formatting with "Odometer over limit" puts that line
        /// between the heading and "Continue anyway?".
        /// </summary>
        internal const string MessageBoxValidationCQCMessage = "The vehicle does not meet the provider's requirements:\r\n{0}\r\n\r\nContinue anyway?";
        internal const string MessageBoxValidationCQCProductMessage = "The product does not meet the provider's requirements:\r\n{0}\r\n\r\nContinue anyway?";
        /// <summary>
        /// {0} takes the company shown; formatting with "Acme Finance" gives "Acme Finance is
        /// already linked to this sale. Link it again?".
        /// </summary>
        internal const string PromptCompanyAlreadyLinked = "{0} is already linked to this sale. Link it again?";
        internal const string PromptCompanyUnlink = "Remove the company from this sale?";
        internal const string PromptContactListInsurancePrice = "Ask the insurer for the price of {0}.";
        internal const string PromptDuplicateSalesSource = "{0} is already in this sale. Add it again as an exchange?";
        internal const string PromptFinanceCannotWithdrawProvider = "The finance application cannot be withdrawn from the provider.";
        internal const string PromptFinanceQuoteSelect = "Select a finance quote.";
        internal const string PromptFinanceTitleError = "Finance error";
        internal const string PromptFinanceWithdraw = "Disconnect the finance application from this sale?";
        internal const string PromptLinkPassenger = "Add the spouse {0} to the sale as well?";
        internal const string PromptReferralId = "Referral ID: ";
        internal const string PromptReferralTitle = "Referral";
        /// <summary>
        /// {0} is placed before the amount, and {1:#,##0.00} groups thousands and keeps two
        /// decimals. For example, "$" and 1234.5 give "The sale has $ 1,234.50 unallocated. ", with
        /// separators from the current culture. The trailing space lets a further sentence follow;
        /// PromptSubmitBalanceUnallocated is the same text without that space.
        /// </summary>
        internal const string PromptSaleBalanceUnallocated = "The sale has {0} {1:#,##0.00} unallocated. ";
        internal const string PromptSaleProductExisting = "The sale already has this product.";
        internal const string PromptSaleRequiredField1 = "The sale needs a customer.";
        internal const string PromptSaleRequiredField2 = "The sale needs a vehicle.";
        internal const string PromptSavePriorToSubmitFinance = "Save the finance application first.";
        internal const string PromptSubmitBalanceUnallocated = "The sale has {0} {1:#,##0.00} unallocated.";
        internal const string PromptSubmitCancelledGeneric = "The submission was cancelled.";
        internal const string PromptSubmitFinanceMain = "The sale cannot be submitted for finance.";
        internal const string PromptSubmitFinanceValidation = "The finance application cannot be submitted:";
        internal const string PromptSubmitNoFinanceAmount = "Enter the amount to finance first.";
        internal const string UnallocatedCustomerOverpay = "The payments and the amount financed do not match the sale's total. Save anyway?";
        internal const string UserAborted = "Cancelled by the user.";
        internal const string ValidationProductQuoted = "The product has already been quoted.";
    }

    /// <summary>
    /// Texts and commands of the sale form's messages (what their callers show). The resource file is not in the source.
    /// </summary>
    internal static class MessageText
    {
        /// <summary>
        /// This opens a three-part warning. Format it with a currency text and an amount, for
        /// example "$" and 1234.5 giving "The sale has $ 1,234.50 unallocated. ". Its trailing
        /// space lets MsgAmountUnallocatedTwoWarning or MsgAmountUnallocatedThreeWarning follow
        /// without a separator.
        /// </summary>
        internal const string MsgAmountUnallocatedOneWarning = "The sale has {0} {1:#,##0.00} unallocated. ";
        internal const string MsgAmountUnallocatedThreeWarning = "Continue anyway?";
        internal const string MsgAmountUnallocatedTwoWarning = "Allocate the sale's balance first.";
        internal const string MsgDealServiceRemove = "This service cannot be removed from the deal.";
        internal const string MsgDealServiceReplace = "This service cannot be replaced in the deal.";
        internal const string MsgDocumentSignatureMissing = "The documents have not been signed yet.";
        internal const string MsgPrimaryCustomerNameOrEmailWarning = "The primary customer needs a name and an e-mail address.";
        /// <summary>
        /// This heading ends in a line break, and each product is one
        /// MsgProductCannotRemoveVehicle1 line. The heading followed by lines formatted with "GAP"
        /// and "MBI" yields three lines in all, each ending in "\r\n".
        /// </summary>
        internal const string MsgProductCannotRemoveVehicle = "The vehicle cannot be removed; these products are locked:\r\n";
        internal const string MsgProductCannotRemoveVehicle1 = "{0}\r\n";
        internal const string MsgProductRequiresCustomer = "The product needs a customer.";
        internal const string MsgProductRequiresVehicle = "The product needs a vehicle.";
        internal const string MsgSaveComplete = "Saved";
        internal const string MsgSecondaryCustomerSigning = "The second customer must sign as well. Continue?";
        internal const string MsgSecuritServiceUnavailable = "The security service is not available.";
        internal const string MsgSessionDealTypeChangeOneOk = "Changing the deal type resets the sale's products. Continue?";
        internal const string MsgSessionDealTypeChangeTwoOk = "Changing the deal type again resets the sale's products. Continue?";
        internal const string MsgSigningDealTypeChangeWholesale = "A wholesale deal cannot be signed digitally. Change the deal type?";
        /// <summary>
        /// The message states an exact count of one vehicle. A caller that shows it should test for
        /// one, not for at least one.
        /// </summary>
        internal const string MsgVehiclesCountSession = "The sale needs exactly one vehicle.";
        internal const string lblAmountUnallocated = "Unallocated amount";
        internal const string lblAuditDateNew = "Closing date";
        internal const string lblFinanceApplication = "Finance application";
        internal const string lblFinanceApplicationOpen = "Open finance application";
        internal const string lblFinanceApplicationWithdraw = "Withdraw finance application";
        internal const string lblFinanceCompanyDefaults = "Finance company defaults";
        internal const string lblReportMissing = "Report missing";
        internal const string lblSaleCaption = "Sale";
        internal const string lblSaleRetrieveTradeFromOpport = "Trade-in";
        internal const string lblSaleSoldTradeInSaleEmbed = "Sold vehicle";
        internal const string lblSaleTransCaption = "Sale";
        internal const string lblSaleTransReferredTitle = "Referral";
        internal const string lblSaleWorkflowStatusOop = "Workflow incomplete";
        internal const string lblSignatureReset = "Reset signature";
        internal const string msgClosingDateMissingExportToAccounting = "The sale has no closing date, so it cannot be exported to accounting.";
        internal const string msgClosingDateMissingExportToAccountingBatch = "Set today as the closing date?";
        internal const string msgFinanceApplicationAmountMissing = "Enter the amount to finance first.";
        /// <summary>
        /// msgFinanceApplicationSubmitPrefix, this text and msgFinanceApplicationSubmitSuffix join
        /// into "Submit the finance application for the customer?". With
        /// msgFinanceApplicationOnBehalf in the middle, the question reads "on the customer's
        /// behalf?" instead.
        /// </summary>
        internal const string msgFinanceApplicationContact = "for the customer";
        internal const string msgFinanceApplicationDisconnect = "Disconnect the finance application from this sale?";
        internal const string msgFinanceApplicationIssuesIntro = "The finance application cannot be submitted:";
        internal const string msgFinanceApplicationIssuesOutro = "Correct these and try again.";
        internal const string msgFinanceApplicationOnBehalf = "on the customer's behalf";
        internal const string msgFinanceApplicationOpen1 = "The finance application was submitted.";
        internal const string msgFinanceApplicationOpen2 = "Open it now?";
        internal const string msgFinanceApplicationProductLocked = "A product of the sale is locked.";
        internal const string msgFinanceApplicationResubmit = "Submit the finance application again?";
        /// <summary>
        /// The trailing space separates the prefix from the contact or on-behalf phrase that is
        /// joined after it.
        /// </summary>
        internal const string msgFinanceApplicationSubmitPrefix = "Submit the finance application ";
        internal const string msgFinanceApplicationSubmitSuffix = "?";
        /// <summary>
        /// This is the same as PromptSubmitBalanceUnallocated, with {0} and {1} formatted as in
        /// MsgAmountUnallocatedOneWarning.
        /// </summary>
        internal const string msgFinanceApplicationUnallocated = "The sale has {0} {1:#,##0.00} unallocated.";
        internal const string msgFinanceApplicationWithdrawProvider = "The finance application cannot be withdrawn from the provider.";
        /// <summary>
        /// {0} takes the finance company shown, and msgFinanceCompanyDefaultsPrompt below takes the
        /// target in its {0}. The two texts are formatted separately.
        /// </summary>
        internal const string msgFinanceCompanyApplyDefaults = "Apply the defaults of {0} to the sale?";
        internal const string msgFinanceCompanyDefaultsPrompt = "The finance company's defaults were applied to {0}.";
        internal const string msgFinanceCompanyRemove = "Remove the finance company from the sale?";
        internal const string msgPaymentJointProtectionOk = "Joint payment protection needs both customers.";
        internal const string msgProductInformationMissing = "Enter the product's details first.";
        internal const string msgReportMissing = "The report was not found.";
        internal const string msgRevokeSignatureSaleTypeResetText = "Changing the sale type revokes the signing request. Continue?";
        internal const string msgSaleIncludeSpouseTrans = "Add the spouse {0} to the sale as well?";
        internal const string msgSaleProductCompletePreQuote = "Complete the product's pre-quote now?";
        internal const string msgSaleProductQuoteInformationPolicy = "The quote is for information only; it is not a policy.";
        /// <summary>
        /// The retry and qualify texts share the layout of MessageBoxValidationCQCMessage: the
        /// problem list sits on its own line, with a blank line before the question.
        /// </summary>
        internal const string msgSaleProductVehicleQualify = "The vehicle does not meet the provider's requirements:\r\n{0}\r\n\r\nQualify it anyway?";
        internal const string msgSaleProductVehicleRetry = "The vehicle does not meet the provider's requirements:\r\n{0}\r\n\r\nTry again?";
        internal const string msgSaleRemoveVehicleEmbed1 = "Remove {0} from the sale?";
        internal const string msgSaleRetrieveTradeFromOpport = "The opportunity has no trade-in to retrieve.";
        internal const string msgSaleSigningRequestCreated = "The signing request was created.";
        /// <summary>
        /// {0} takes the vehicle described; "Utility" gives "Utility has already been sold. Add it
        /// anyway?".
        /// </summary>
        internal const string msgSaleSoldTradeInSaleEmbed1 = "{0} has already been sold. Add it anyway?";
        internal const string msgSaleTransReferredReference = "Referral reference: ";
        internal const string msgSaleWorkflowIncompleteReport = "The sale's workflow is incomplete. Print anyway?";
        internal const string msgSignatureCancelReason = "Reason for cancelling:";
        internal const string msgSignatureOverrideOK = "The sale already has a completed signing request. Create a new one?";
        /// <summary>
        /// {0} takes the signing request shown. msgSignatureRevoke2 then reports the revocation
        /// without a placeholder.
        /// </summary>
        internal const string msgSignatureRevoke1 = "Revoke the signing request {0}?";
        internal const string msgSignatureRevoke2 = "The signing request was revoked.";
        internal const string msgSigningRequestRevokedReasonSaleType = "The sale type was changed.";
    }

    /// <summary>
    /// Texts of the sale form's menus (what their callers show). The resource file is not in the source.
    /// </summary>
    internal static class MenuText
    {
        /// <summary>
        /// The same two member names appear in CommandKeys with different values. A reference must
        /// name its class, because MenuText gives the shown caption and CommandKeys the item's
        /// name.
        /// </summary>
        internal const string MfkAccidentalFinCentralFile = "Finance central file";
        internal const string MfkToolTabFinCentral = "Finance central";
        /// <summary>
        /// Each MmReport… text is the shown caption for the CommandText.CmdReport… member with the
        /// same suffix.
        /// </summary>
        internal const string MmReportDeliveryChecklist = "Delivery checklist";
        internal const string MmReportMR13BTextOnly = "MR13B (text only)";
        internal const string MmReportSaleCIN = "Sale CIN";
        internal const string MmReportSaleWorkflowDocuments = "Workflow documents";
        internal const string MmReportWholesaleInvoice = "Wholesale invoice";
        internal const string MmToolbar = "Toolbar";
        internal const string MmTools = "Tools";
    }

    /// <summary>
    /// Texts and commands of the sale form's labels and tab captions (what their callers show). The resource file is not in the source.
    /// </summary>
    internal static class LabelText
    {
        internal const string SaleFormTitle = "Sale";
        internal const string SaleStatus = "Sale status";
        internal const string SaleType = "Sale type";
        internal const string SelectTradeAppraisal = "Select a trade appraisal";
        /// <summary>
        /// The seven Tab… texts are the tab captions only; renaming one changes what is shown, not
        /// which tab it is.
        /// </summary>
        internal const string TabBasics = "Basics";
        internal const string TabDelivery = "Delivery";
        internal const string TabFields = "Fields";
        internal const string TabPayments = "Payments";
        internal const string TabProducts = "Products";
        internal const string TabVehicles = "Vehicles";
        internal const string TabWritebacks = "Writebacks";
    }

    /// <summary>
    /// Texts and commands of the quote form's (PassengerQuoteForm) messages (what their callers show). The resource file is not in the source.
    /// </summary>
    internal static class StringResources
    {
        internal const string FriendlyName_Saved = "Saved";
        /// <summary>
        /// {0} takes the command shown; "Save" gives "Save is complete.", titled by
        /// MessageCommandCompleteCaption.
        /// </summary>
        internal const string MessageCommandComplete = "{0} is complete.";
        internal const string MessageCommandCompleteCaption = "Complete";
        internal const string MessageReferralCaption = "Referral";
        /// <summary>
        /// {0} takes the finance company's name. The no-company text below needs no formatting.
        /// </summary>
        internal const string MessageSelectFinanceCompanyConfirmation = "Select {0} as the finance company?";
        internal const string MessageSelectNoFinanceCompanyConfirmation = "Remove the finance company?";
        internal const string ReferralNumber = "Referral number: ";
    }

    /// <summary>
    /// Texts and commands of the names of the sale form's finance tool items (their own names). The resource file is not in the source.
    /// </summary>
    internal static class CommandKeys
    {
        /// <summary>
        /// Each value splits the MenuText member name into words and lowercases all but the first.
        /// "MfkToolTabFinCentral" thus becomes "Mfk tool tab fin central", so a new key must follow
        /// the same form to stay consistent with these two.
        /// </summary>
        internal const string MfkAccidentalFinCentralFile = "Mfk accidental fin central file";
        internal const string MfkToolTabFinCentral = "Mfk tool tab fin central";
    }

    /// <summary>
    /// The message of the sale form's refusal when the user's security scope lacks the sale's
    /// dealership (what their callers show: the resource file is not in the source).
    /// </summary>
    internal static class SecurityMessages
    {
        internal const string DefaultMissingRight = "You do not have the right to open this sale.";
    }

    /// <summary>
    /// The command the sale product quote form (PassengerSaleProductQuote) invokes on save (its own
    /// name).
    /// </summary>
    internal static class ButtonCommands
    {
        /// <summary>
        /// This holds the same "Save" as CommandText.CmdSave and
        /// ResourceStrings.CommandCaptionSave, so a comparison against it matches any of them.
        /// </summary>
        internal const string Save = "Save";
    }
}
