using System.Drawing;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Holder of the contacts tab's (TabContacts) resources, whose resource file is not in the source.
    /// Texts and control names are empty, images null; a command that a host branch handles reads
    /// that branch's value from 014's ViewCommands, other command names are their own names.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Action_16px => null;
        internal static Bitmap AddMessage_16px => null;
        internal static Bitmap AddPhone_16px => null;
        internal static Bitmap Add_16px => null;
        internal const string CommandActivate = "CommandActivate";
        internal const string CommandActivateHelpText = ViewCommands.ContactActivate;
        internal const string CommandAddContact = ViewCommands.CustomerContactAdd;
        internal const string CommandAddMessage = "CommandAddMessage";
        internal const string CommandAddPhone = "CommandAddPhone";
        internal const string CommandCreateOppCustom = "CommandCreateOppCustom";
        internal const string CommandCreateOppDeliveryToday = "CommandCreateOppDeliveryToday";
        internal const string CommandCreateOppFollowUp = "CommandCreateOppFollowUp";
        internal const string CommandCreateOppLead = "CommandCreateOppLead";
        internal const string CommandCreateOppLost = "CommandCreateOppLost";
        internal const string CommandCreateOppProspect = "CommandCreateOppProspect";
        internal const string CommandCreateOppQuote = "CommandCreateOppQuote";
        internal const string CommandCreateOppService = "CommandCreateOppService";
        internal const string CommandCreateOppSold = "CommandCreateOppSold";
        internal const string CommandDeactivate = "CommandDeactivate";
        internal const string CommandDeleteContact = ViewCommands.ContactDelete;
        internal const string CommandEditContact = ViewCommands.ContactEdit;
        internal const string CommandEditMessage = "CommandEditMessage";
        internal const string CommandEditPhone = "CommandEditPhone";
        internal const string CommandLookup = "";
        internal const string CommandMergeContacts = "CommandMergeContacts";
        internal const string CommandPrintContact = "CommandPrintContact";
        internal const string CommandRemoveMessage = "CommandRemoveMessage";
        internal const string CommandSubmit = "CommandSubmit";
        internal const string Control__btnClear = "";
        internal const string Control__btnData = "";
        internal const string Control__btnSearch = "";
        internal const string Control__cboActiveStatus = "";
        internal const string Control__cboType = "";
        internal const string Control__cboViewBy = "";
        internal const string Control__lblFunctionality = "";
        internal const string Control__mnuAction = "";
        internal const string Control__mnuCreateOppCustom = "";
        internal const string Control__mnuCreateOppDelivery = "";
        internal const string Control__mnuCreateOppFollowUp = "";
        internal const string Control__mnuCreateOppLead = "";
        internal const string Control__mnuCreateOppLost = "";
        internal const string Control__mnuCreateOppProspect = "";
        internal const string Control__mnuCreateOppQuote = "";
        internal const string Control__mnuCreateOppService = "";
        internal const string Control__mnuCreateOppSold = "";
        internal const string Control__mnuDelete = "";
        internal const string Control__mnuEdit = "";
        internal const string Control__mnuMessageAdd = "";
        internal const string Control__mnuMessageEdit = "";
        internal const string Control__mnuMessageRemove = "";
        internal const string Control__mnuNew = "";
        internal const string Control__mnuPhoneAdd = "";
        internal const string Control__mnuPhoneEdit = "";
        internal const string Control__mnuPrint = "";
        internal const string Control__pnlGrid = "";
        internal const string Control__pnlGridChild = "";
        internal const string Control__pnlGridFooter = "";
        internal const string Control__pnlGridHeaderDivider = "";
        internal const string Control__pnlHeader = "";
        internal const string Control__pnlHeaderDivider = "";
        internal const string Control__pnlInputRow = "";
        internal const string Control__pnlToolStrip = "";
        internal const string Control__tab = "";
        internal const string Control__toolStrip = "";
        internal const string Control__txtSearch = "";
        internal const string Control__viewContainer = "";
        internal static Bitmap CreateOppCustom_16px => null;
        internal static Bitmap CreateOppDelivery_16px => null;
        internal static Bitmap CreateOppFollowUp_16px => null;
        internal static Bitmap CreateOppLead_16px => null;
        internal static Bitmap CreateOppLost_16px => null;
        internal static Bitmap CreateOppProspect_16px => null;
        internal static Bitmap CreateOppQuote_16px => null;
        internal static Bitmap CreateOppSold_16px => null;
        internal static Bitmap EditMessage_16px => null;
        internal static Bitmap EditPhone_16px => null;
        internal const string Menu_Action = "";
        internal const string Menu_Action_Add = "";
        internal const string Menu_Action_AddMessage = "";
        internal const string Menu_Action_AddPhone = "";
        internal const string Menu_Action_Delete = "";
        internal const string Menu_Action_Edit = "";
        internal const string Menu_Action_EditMessage = "";
        internal const string Menu_Action_EditPhone = "";
        internal const string Menu_Action_Print = "";
        internal const string Menu_Action_RemoveMessage = "";
        internal const string Menu_Action__CreateOppCustom = "";
        internal const string Menu_Action__CreateOppDelivery = "";
        internal const string Menu_Action__CreateOppFollowUp = "";
        internal const string Menu_Action__CreateOppLead = "";
        internal const string Menu_Action__CreateOppLost = "";
        internal const string Menu_Action__CreateOppProspect = "";
        internal const string Menu_Action__CreateOppQuote = "";
        internal const string Menu_Action__CreateOppService = "";
        internal const string Menu_Action__CreateOppSold = "";
        internal static Bitmap RemoveMessage_16px => null;
        internal const string TabContacts__btnClear_Caption = "";
        internal const string TabContacts__btnSearch_Caption = "";
        internal const string TabContacts__cboActiveStatus_Caption = "";
        internal const string TabContacts__cboType_Caption = "";
        internal const string TabContacts__cboViewBy_Caption = "";
        internal const string TabContacts__txtSearch_Caption = "";
        internal const string Tab_Functionality_Contacts = "";
        internal const string Url_Contacts = "";
    }
}
