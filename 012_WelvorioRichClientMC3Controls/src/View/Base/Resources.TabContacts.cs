/*
 * Gives the contacts tab compile-time names for its command strings, control names, captions, menu
 * texts and images. Command entries come in two kinds: those set from ViewCommands carry that
 * class's values, so only they equal what the host compares against, while the rest are plain
 * literals. Control names are bare designer names, texts are English literals, and every image
 * getter returns null.
 */
using System.Drawing;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Holder of the contacts tab's (TabContacts) resources, whose resource file is not in the source.
    /// Texts and control names hold what their names say, images are null; a command that a host branch handles reads
    /// that branch's value from 014's ViewCommands, other command names are their own names.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Each image getter returns null on every read, so any caller assigning these to a control
        /// or an image list must accept a null Bitmap.
        /// </summary>
        internal static Bitmap Action_16px => null;
        internal static Bitmap AddMessage_16px => null;
        internal static Bitmap AddPhone_16px => null;
        internal static Bitmap Add_16px => null;
        /// <summary>
        /// The activate command itself is the literal "Activate"; the ViewCommands.ContactActivate
        /// value sits in the help-text entry on the next line instead.
        /// </summary>
        internal const string CommandActivate = "Activate";
        internal const string CommandActivateHelpText = ViewCommands.ContactActivate;
        /// <summary>
        /// Adding a contact uses the customer-contact add value from ViewCommands, not a
        /// contact-specific one.
        /// </summary>
        internal const string CommandAddContact = ViewCommands.CustomerContactAdd;
        /// <summary>
        /// From here to CommandSubmit, apart from the three ViewCommands entries, each value is its
        /// own member name, e.g. CommandAddPhone is "CommandAddPhone".
        /// </summary>
        internal const string CommandAddMessage = "CommandAddMessage";
        internal const string CommandAddPhone = "CommandAddPhone";
        /// <summary>
        /// Nine create-opportunity commands; each pairs with a _mnuCreateOpp* control name and a
        /// Menu_Action__CreateOpp* text below, and all but Service also have a CreateOpp*_16px
        /// image.
        /// </summary>
        internal const string CommandCreateOppCustom = "CommandCreateOppCustom";
        internal const string CommandCreateOppDeliveryToday = "CommandCreateOppDeliveryToday";
        internal const string CommandCreateOppFollowUp = "CommandCreateOppFollowUp";
        internal const string CommandCreateOppLead = "CommandCreateOppLead";
        internal const string CommandCreateOppLost = "CommandCreateOppLost";
        internal const string CommandCreateOppProspect = "CommandCreateOppProspect";
        internal const string CommandCreateOppQuote = "CommandCreateOppQuote";
        internal const string CommandCreateOppService = "CommandCreateOppService";
        internal const string CommandCreateOppSold = "CommandCreateOppSold";
        /// <summary>
        /// Deactivate, delete and edit take their strings from ViewCommands; renaming these members
        /// leaves the values unchanged.
        /// </summary>
        internal const string CommandDeactivate = ViewCommands.ContactDeactivate;
        internal const string CommandDeleteContact = ViewCommands.ContactDelete;
        internal const string CommandEditContact = ViewCommands.ContactEdit;
        internal const string CommandEditMessage = "CommandEditMessage";
        internal const string CommandEditPhone = "CommandEditPhone";
        internal const string CommandLookup = "CommandLookup";
        internal const string CommandMergeContacts = "CommandMergeContacts";
        internal const string CommandPrintContact = "CommandPrintContact";
        internal const string CommandRemoveMessage = "CommandRemoveMessage";
        internal const string CommandSubmit = "CommandSubmit";
        /// <summary>
        /// Control names keep the designer's leading underscore after the Control__ prefix, so
        /// Control__btnClear is "_btnClear"; matching a control by these names needs the exact
        /// string, underscore and case included.
        /// </summary>
        internal const string Control__btnClear = "_btnClear";
        internal const string Control__btnData = "_btnData";
        internal const string Control__btnSearch = "_btnSearch";
        internal const string Control__cboActiveStatus = "_cboActiveStatus";
        internal const string Control__cboType = "_cboType";
        internal const string Control__cboViewBy = "_cboViewBy";
        internal const string Control__lblFunctionality = "_lblFunctionality";
        internal const string Control__mnuAction = "_mnuAction";
        internal const string Control__mnuCreateOppCustom = "_mnuCreateOppCustom";
        internal const string Control__mnuCreateOppDelivery = "_mnuCreateOppDelivery";
        internal const string Control__mnuCreateOppFollowUp = "_mnuCreateOppFollowUp";
        internal const string Control__mnuCreateOppLead = "_mnuCreateOppLead";
        internal const string Control__mnuCreateOppLost = "_mnuCreateOppLost";
        internal const string Control__mnuCreateOppProspect = "_mnuCreateOppProspect";
        internal const string Control__mnuCreateOppQuote = "_mnuCreateOppQuote";
        internal const string Control__mnuCreateOppService = "_mnuCreateOppService";
        internal const string Control__mnuCreateOppSold = "_mnuCreateOppSold";
        internal const string Control__mnuDelete = "_mnuDelete";
        internal const string Control__mnuEdit = "_mnuEdit";
        internal const string Control__mnuMessageAdd = "_mnuMessageAdd";
        internal const string Control__mnuMessageEdit = "_mnuMessageEdit";
        internal const string Control__mnuMessageRemove = "_mnuMessageRemove";
        internal const string Control__mnuNew = "_mnuNew";
        internal const string Control__mnuPhoneAdd = "_mnuPhoneAdd";
        internal const string Control__mnuPhoneEdit = "_mnuPhoneEdit";
        internal const string Control__mnuPrint = "_mnuPrint";
        internal const string Control__pnlGrid = "_pnlGrid";
        internal const string Control__pnlGridChild = "_pnlGridChild";
        internal const string Control__pnlGridFooter = "_pnlGridFooter";
        internal const string Control__pnlGridHeaderDivider = "_pnlGridHeaderDivider";
        internal const string Control__pnlHeader = "_pnlHeader";
        internal const string Control__pnlHeaderDivider = "_pnlHeaderDivider";
        internal const string Control__pnlInputRow = "_pnlInputRow";
        internal const string Control__pnlToolStrip = "_pnlToolStrip";
        /// <summary>
        /// The tab entry breaks the pattern: it has no underscore and holds "TabContacts", the same
        /// word that prefixes the caption entries below.
        /// </summary>
        internal const string Control__tab = "TabContacts";
        internal const string Control__toolStrip = "_toolStrip";
        internal const string Control__txtSearch = "_txtSearch";
        internal const string Control__viewContainer = "_viewContainer";
        /// <summary>
        /// The delivery image is named CreateOppDelivery, matching the _mnuCreateOppDelivery
        /// control rather than the CommandCreateOppDeliveryToday command.
        /// </summary>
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
        /// <summary>
        /// Menu_Action is the parent menu's text; Menu_Action_* are its item texts, and
        /// Menu_Action__CreateOpp* (double underscore) are the create-opportunity item texts.
        /// </summary>
        internal const string Menu_Action = "Action";
        internal const string Menu_Action_Add = "Add";
        internal const string Menu_Action_AddMessage = "Add message";
        internal const string Menu_Action_AddPhone = "Add phone";
        internal const string Menu_Action_Delete = "Delete";
        internal const string Menu_Action_Deactivate = "Deactivate";
        internal const string Menu_Action_Merge = "Merge";
        internal const string Menu_Action_Edit = "Edit";
        internal const string Menu_Action_EditMessage = "Edit message";
        internal const string Menu_Action_EditPhone = "Edit phone";
        internal const string Menu_Action_Print = "Print";
        internal const string Menu_Action_RemoveMessage = "Remove message";
        /// <summary>
        /// The delivery text reads "New delivery today opportunity", tying the
        /// _mnuCreateOppDelivery item to CommandCreateOppDeliveryToday.
        /// </summary>
        internal const string Menu_Action__CreateOppCustom = "New custom opportunity";
        internal const string Menu_Action__CreateOppDelivery = "New delivery today opportunity";
        internal const string Menu_Action__CreateOppFollowUp = "New follow-up opportunity";
        internal const string Menu_Action__CreateOppLead = "New lead opportunity";
        internal const string Menu_Action__CreateOppLost = "New lost opportunity";
        internal const string Menu_Action__CreateOppProspect = "New prospect opportunity";
        internal const string Menu_Action__CreateOppQuote = "New quote opportunity";
        internal const string Menu_Action__CreateOppService = "New service opportunity";
        internal const string Menu_Action__CreateOppSold = "New sold opportunity";
        internal static Bitmap RemoveMessage_16px => null;
        /// <summary>
        /// Caption names join the tab name and the control name with a double underscore, e.g.
        /// TabContacts__cboType_Caption is the caption of _cboType; the search button and the
        /// search box both read "Search".
        /// </summary>
        internal const string TabContacts__btnClear_Caption = "Clear";
        internal const string TabContacts__btnSearch_Caption = "Search";
        internal const string TabContacts__cboActiveStatus_Caption = "Active status";
        internal const string TabContacts__cboType_Caption = "Type";
        internal const string TabContacts__cboViewBy_Caption = "View by";
        internal const string TabContacts__txtSearch_Caption = "Search";
        /// <summary>
        /// These two are plain English texts like the rest; Url_Contacts holds no address.
        /// </summary>
        internal const string Tab_Functionality_Contacts = "Contacts";
        internal const string Url_Contacts = "Url contacts";
    }
}
