using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Command names that the views send up through CommandInvoked; the host compares them. A
    /// command that a host branch handles reads that branch's value from 014's ViewCommands; the
    /// others are their own names. Other views add theirs in further parts of this class.
    /// </summary>
    public static partial class Commands
    {
        /// <summary>
        /// A vehicle template menu item sends this followed by the template id; the host splits the
        /// id back off. The host's new-from-template prefix must hold the same value.
        /// </summary>
        public const string PREFIX_VehicleTemplateMenuItem = ExternalConstants.VehicleTemplateCommand_Prefix;

        // Tab strip quick-action menus (TabHeaderStrip).
        public const string CreditAppDealerDesk = "CreditAppDealerDesk";
        public const string CreditAppFinancialApp = "CreditAppFinancialApp";
        public const string CrmContactCreate = ViewCommands.CustomerContactAdd;
        public const string CrmContactImport = ViewCommands.ToolsDataImport;
        public const string CrmGotoEmails = "CrmGotoEmails";
        public const string CrmGotoText = "CrmGotoText";
        public const string CrmNewAppointment = "CrmNewAppointment";
        public const string CrmNewCustomerNote = ViewCommands.OpportunityNoteAdd;
        public const string CrmNewDocument = ViewCommands.ToolsDocumentBrowser;
        public const string CrmNewTask = ViewCommands.TaskAddGeneralTask;
        public const string CrmSendEmail = ViewCommands.OpportunityOutgoingEmailAdd;
        public const string CrmSendText = "CrmSendText";
        public const string RvListing = "RvListing";
        public const string SaleMenuCampaignReport = "SaleMenuCampaignReport";
        public const string SaleMenuClearLeadSearch = "SaleMenuClearLeadSearch";
        public const string SaleMenuLeadsQueue = "SaleMenuLeadsQueue";
        public const string SaleMenuMasterActivity = "SaleMenuMasterActivity";
        public const string SaleMenuMyActivity = "SaleMenuMyActivity";
        public const string SaleMenuNewCampaign = "SaleMenuNewCampaign";
        public const string SaleMenuNewCampaignTemplate = "SaleMenuNewCampaignTemplate";
        public const string SaleMenuNewGroup = "SaleMenuNewGroup";
        public const string SaleMenuNewLead = "SaleMenuNewLead";
        public const string SaleMenuNewOpportunity = "SaleMenuNewOpportunity";
        public const string SaleMenuOutTheBuildingRep = "SaleMenuOutTheBuildingRep";
        public const string SaleMenuPendingActivities = "SaleMenuPendingActivities";
        public const string SaleMenuPerformanceReports = "SaleMenuPerformanceReports";
        public const string SaleMenuSalesDashboard = "SaleMenuSalesDashboard";
        public const string SaleMenuVehicleSearch = ViewCommands.SaleAdd;

        // Notification items (NotificationHeaderItem, TabHome).
        public const string OPEN_NOTIFICATION = ViewCommands.NotificationExpand;
        public const string CLOSE_NOTIFICATION = "CLOSE_NOTIFICATION";
        public const string ConsumeContainer = "ConsumeContainer";
        public const string RecordAdHocIVInfusion = "RecordAdHocIVInfusion";
        public const string RecordAdHocOralAdmin = "RecordAdHocOralAdmin";
        public const string DeleteUnconsumedNotification = "DeleteUnconsumedNotification";
    }
}
