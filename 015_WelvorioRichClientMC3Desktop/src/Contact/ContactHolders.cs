/*
 * Gives the contact form (AppResources) and the company form (Strings) their command names and
 * texts. Commands are consts, most copied from ViewCommands or CommandConstants; texts are
 * properties returning literals. Both classes take the same ViewCommands values for save, task
 * viewer, document browser, address refresh, referral method, sales, the shared reports, finance
 * extension, vehicle edit, finance application and opportunity edit. Each class also holds names
 * the other lacks: spouse and employer commands in the contact form, and employee, activity and
 * status commands in the company form.
 */
using Welvorio.RichClient.MC3Controls.View.Tools;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Desktop.Contact
{
    // The contact and company forms name their texts and commands through resource holders whose
    // resource files are not in the source. Texts hold what their callers show; a command is the ViewCommands name of the
    // command the hosted views (contact basics, party sales, vehicles, opportunities) raise, else its
    // own name; the contact form's quote, finance calculator, next action and e-mail activity are the opportunity
    // list's (OpportunitySearch) split menu items of that sense (Deliver proposal, Workup, Next action, Email).

    /// <summary>Texts and commands of the contact form (ContactForm).</summary>
    internal static class AppResources
    {
        /// <summary>
        /// As consts, these copy the ViewCommands value into this assembly when it is built. A
        /// changed value there reaches the forms only after a rebuild. The members can also serve
        /// as switch case labels.
        /// </summary>
        internal const string ContactSaveCommand = ViewCommands.ContactSave;
        /// <summary>
        /// Create holds the Find command and Change holds the Add command; the employer pair below
        /// is mapped the same way.
        /// </summary>
        internal const string SpouseCreateCommand = ViewCommands.ContactSpouseFind;
        internal const string SpouseChangeCommand = ViewCommands.ContactSpouseAdd;
        internal const string SpouseRemoveCommand = ViewCommands.ContactSpouseRemove;
        internal const string SpouseEditCommand = ViewCommands.ContactSpouseEdit;
        internal const string EmployerCreateCommand = ViewCommands.ContactEmployerFind;
        internal const string EmployerChangeCommand = ViewCommands.ContactEmployerAdd;
        internal const string EmployerRemoveCommand = ViewCommands.ContactEmployerRemove;
        internal const string EmployerEditCommand = ViewCommands.ContactEmployerEdit;
        internal const string LookupExternalCreateCommand = ViewCommands.ContactReferralMethodAddNew;
        /// <summary>
        /// Same value as the company form's CompanyAdminDepSet.
        /// </summary>
        internal const string ContactReformatAddressesCommand = ViewCommands.ContactRefreshAddresses;
        internal const string SaleCreateCommand = ViewCommands.SaleAdd;
        internal const string SaleEditCommand = ViewCommands.SaleEdit;
        internal const string SaleDeleteCommand = ViewCommands.SaleDelete;
        /// <summary>
        /// Only the contact form has the SaleCIN report, and only the company form has StockIDCard.
        /// VOSA, wholesale invoice, MR13B text-only and delivery checklist are in both.
        /// </summary>
        internal const string ContactPrintVisitorLogReportCommand = ViewCommands.ReportVOSA;
        internal const string ContactPrintWholesaleInvoiceReportCommand = ViewCommands.ReportWholesaleInvoice;
        internal const string ContactPrintMR13BTextOnlyReportCommand = ViewCommands.ReportMR13BTextOnly;
        internal const string ContactPrintSaleCINReportCommand = ViewCommands.ReportSaleCIN;
        internal const string ContactPrintDeliveryChecklistReportCommand = ViewCommands.ReportDeliveryChecklist;
        internal const string ContactFinanceOptionPreApprovalCommand = ViewCommands.ContactExtensionFinance;
        /// <summary>
        /// Named Create but holds ViewCommands.VehicleEdit, just as OpportunityCreateCommand holds
        /// OpportunityEdit.
        /// </summary>
        internal const string VehicleCreateCommand = ViewCommands.VehicleEdit;
        internal const string QuoteCreateCommand = CommandConstants.ViewDeliverProposal;
        internal const string AppOptionFinanceCommand = ViewCommands.OpportunityFinanceAppAdd;
        internal const string FinanceCalcCreateCommand = CommandConstants.ViewWorkupOpportunity;
        /// <summary>
        /// These activity commands are strings equal to their own member names; for example,
        /// ContactActivityAfterCallCommand is "ContactActivityAfterCallCommand". A match needs
        /// exactly this text.
        /// </summary>
        internal const string ContactActivityAfterCallCommand = "ContactActivityAfterCallCommand";
        internal const string ContactActivityAfterDeliveryCommand = "ContactActivityAfterDeliveryCommand";
        internal const string ContactActivityAfterEmailCommand = "ContactActivityAfterEmailCommand";
        internal const string ContactActivityAfterServiceCommand = "ContactActivityAfterServiceCommand";
        internal const string ContactActivityAfterTradeInAppraisalCommand = "ContactActivityAfterTradeInAppraisalCommand";
        internal const string ContactActivityAfterVisitCommand = "ContactActivityAfterVisitCommand";
        internal const string ContactActivityDuringCallCommand = "ContactActivityDuringCallCommand";
        internal const string ContactActivityDuringVisitCommand = "ContactActivityDuringVisitCommand";
        /// <summary>
        /// Of the outbound activities, only after-call and after-email map to CommandConstants
        /// values; after-delivery stays a plain string.
        /// </summary>
        internal const string ContactActivityOutboundAfterCallCommand = CommandConstants.ViewNextAction;
        internal const string ContactActivityOutboundAfterDeliveryCommand = "ContactActivityOutboundAfterDeliveryCommand";
        internal const string ContactActivityOutboundAfterEmailCommand = CommandConstants.ViewEmailOpportunity;
        internal const string OpportunityCreateCommand = ViewCommands.OpportunityEdit;
        /// <summary>
        /// These two values drop the Command suffix of their member names.
        /// </summary>
        internal const string OpportunityAttributeFollowUpLateCommand = "OpportunityAttributeFollowUpLate";
        internal const string OpportunityAttributeNoCustomerContactCommand = "OpportunityAttributeNoCustomerContact";
        internal const string ContactTaskManagerOptionCommand = ViewCommands.ToolsTaskViewer;
        internal const string ContactDocumentOptionCommand = ViewCommands.ToolsDocumentBrowser;

        internal static string LabelSaveCaption => "Save";
        internal static string ToolbarTaskManagerCaption => "Task manager";
        internal static string ToolbarDocumentCaption => "Documents";
        internal static string MenuFile => "File";
        /// <summary>
        /// {0} and {1} are filled in order: with "A" and "B" the text reads "The contact details of
        /// A now differ from those of the spouse B. Update…".
        /// </summary>
        internal static string MessageContactUpdateSpouse => "The contact details of {0} now differ from those of the spouse {1}. Update the spouse's contact details too?";
        internal static string MessageContactUpdateTitle => "Update spouse";
        internal static string StatusObjectSaved => "Saved";
        /// <summary>
        /// The company form's DialogTitleEnterReason and DialogLabelEnterReason hold these same two
        /// texts.
        /// </summary>
        internal static string DialogDeleteRecordCaption => "Delete sale";
        internal static string DialogDeleteRecordText => "Reason for deleting the sale:";
    }

    /// <summary>Texts and commands of the company form (CompanyForm).</summary>
    internal static class Strings
    {
        internal const string ToolSave = ViewCommands.ContactSave;
        internal const string CommandTaskLaunch = ViewCommands.ToolsTaskViewer;
        internal const string CommandDocumentLaunch = ViewCommands.ToolsDocumentBrowser;
        internal const string CompanyAdminDepSet = ViewCommands.ContactRefreshAddresses;
        /// <summary>
        /// Here Add holds the Find command and Create holds the Add command, whereas a Create
        /// member in AppResources holds Find.
        /// </summary>
        internal const string CompanyRelationshipEmployeeAdd = ViewCommands.ContactEmployeeFind;
        internal const string CompanyRelationshipEmployeeCreate = ViewCommands.ContactEmployeeAdd;
        internal const string CompanyRelationshipEmployeeEdit = ViewCommands.ContactEmployeeEdit;
        internal const string CompanyRelationshipEmployeeRemove = ViewCommands.ContactEmployeeRemove;
        internal const string CreateReferralMethodLookup = ViewCommands.ContactReferralMethodAddNew;
        internal const string SaleCreatePassengerSale = ViewCommands.SaleAdd;
        internal const string SaleEdit = ViewCommands.SaleEdit;
        internal const string CommandSaleDelete = ViewCommands.SaleDelete;
        internal const string CommandReportLaunchVOSASale = ViewCommands.ReportVOSA;
        internal const string CommandReportLaunchWholesaleInvoiceSale = ViewCommands.ReportWholesaleInvoice;
        internal const string CommandReportLaunchMR13BTextOnlySale = ViewCommands.ReportMR13BTextOnly;
        internal const string CommandReportLaunchDeliveryChecklist = ViewCommands.ReportDeliveryChecklist;
        internal const string CommandReportLaunchSaleStockCard = ViewCommands.ReportStockIDCard;
        internal const string ContactFinanceExtensionLaunch = ViewCommands.ContactExtensionFinance;
        internal const string VehicleEdit = ViewCommands.VehicleEdit;
        /// <summary>
        /// QuoteCreate holds OpportunityQuoteAdd and FinanceCalculatorCreate holds
        /// OpportunityFinanceCalcAdd. The contact form uses CommandConstants.ViewDeliverProposal
        /// and ViewWorkupOpportunity for these.
        /// </summary>
        internal const string QuoteCreate = ViewCommands.OpportunityQuoteAdd;
        internal const string FinanceAppCreate = ViewCommands.OpportunityFinanceAppAdd;
        internal const string FinanceCalculatorCreate = ViewCommands.OpportunityFinanceCalcAdd;
        internal const string TestDriveCreate = ViewCommands.OpportunityTestDriveAdd;
        /// <summary>
        /// Phone call, visit, appointment and retail accessory have no ViewCommands value; each
        /// holds its own member name.
        /// </summary>
        internal const string PhoneCallCreate = "PhoneCallCreate";
        internal const string VisitCreate = "VisitCreate";
        internal const string EmailCreate = ViewCommands.OpportunityOutgoingEmailAdd;
        internal const string MobileCreate = ViewCommands.OpportunityOutgoingSMSAdd;
        internal const string AppointmentCreate = "AppointmentCreate";
        internal const string ValuationCreate = ViewCommands.OpportunityPriceMyTradeAdd;
        /// <summary>
        /// Member and command names differ: RequestForCallback maps to FollowUp, Other to Note and
        /// Information to Enquiry.
        /// </summary>
        internal const string RequestForCallbackCreate = ViewCommands.OpportunityFollowUpAdd;
        internal const string RetailAccessoryCreate = "RetailAccessoryCreate";
        internal const string OtherCreate = ViewCommands.OpportunityNoteAdd;
        internal const string InformationCreate = ViewCommands.OpportunityEnquiryAdd;
        internal const string OpportunityEdit = ViewCommands.OpportunityEdit;
        internal const string CommandSetCustomerPresenceType = "CommandSetCustomerPresenceType";
        /// <summary>
        /// This is the only member taken from a ViewCommands member named as a prefix rather than
        /// as a command.
        /// </summary>
        internal const string CommandSetSpecificOpportunityStatus = ViewCommands.OpportunityStatusPrefix;

        /// <summary>
        /// These texts equal the contact form's: MenuSave matches LabelSaveCaption, TaskManager
        /// matches ToolbarTaskManagerCaption, DocumentMenuTitle matches ToolbarDocumentCaption, and
        /// StatusSummarySaved matches StatusObjectSaved.
        /// </summary>
        internal static string MenuSave => "Save";
        internal static string MenuFile => "File";
        internal static string TaskManager => "Task manager";
        internal static string DocumentMenuTitle => "Documents";
        internal static string StatusSummarySaved => "Saved";
        internal static string DialogTitleEnterReason => "Delete sale";
        internal static string DialogLabelEnterReason => "Reason for deleting the sale:";
    }
}
