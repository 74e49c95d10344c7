using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;

namespace Welvorio.RichClient.MC3Controls.View.Parts
{
    // The parts views (PartDetail, PartForm, PartInboxSearch, PartSearch, PartUsageHistory) name their
    // commands, control names, view definitions and texts through holders of their own. The part
    // detail's commands are those the part form handles; texts come from resource files that are not
    // in the source, so they hold what their names say.

    /// <summary>Commands of the part form and the parts inbox; Open is the command the parts list
    /// raises when a row is opened.</summary>
    internal static class CommandNames
    {
        internal const string Save = "PartSave";
        // The part form asks Home for a new supplier's form under this name, as the purchase order form does.
        internal const string PartSupplierSelect = Welvorio.Utilities.Common.Constants.CommonConstants.commCreateFormSupplier;
        internal const string PartCategorySelect = "PartCategorySelect";
        internal const string PartStocktakeCreate = "PartStocktakeCreate";
        internal const string New = "PartNew";
        internal static readonly string Open = ViewCommandHelper.TargetObjectRowSelectCommand(NavigationContainerTargetObject.Part, NavigationContainerTargetObjectContext.None);
        internal const string Delete = "PartDelete";
        internal const string Activate = "PartActivate";
        internal const string Deactivate = "PartDeactivate";
    }

    /// <summary>Commands the part detail view raises to the part form.</summary>
    internal static class PartView
    {
        internal const string COMMAND_ADD_SUPPLIER = CommandNames.PartSupplierSelect;
        internal const string COMMAND_ADD_PART_CATEGORY = CommandNames.PartCategorySelect;
        internal const string COMMAND_NEW_STOCKTAKE = CommandNames.PartStocktakeCreate;
    }

    /// <summary>Texts of the part form and the parts inbox.</summary>
    internal static class MenuTextApp
    {
        internal static string AppCommand_ActionComplete => "Saved";
        internal static string AppCommand_MenuItemSave => "Save";
        internal static string AppStandard_Menu => "File";
        internal static string AppMessage_ConfirmDelete => "Confirm delete";
        internal static string AppMessage_DeleteItem => "Delete {0}?";
        internal static string PartListMenuItem_Activate => "Activate";
        internal static string PartListMenuItem_New => "New";
        internal static string PartListMenuItem_Open => "Open";
        internal static string PartListMenuItem_Delete => "Delete";
        internal static string PartListMenuItem_Deactivate => "Deactivate";
    }

    /// <summary>Texts of the part detail view; a quantity with the two places the quantity boxes
    /// (AppDecimalBox) show, not the stored decimal(18,4)'s four.</summary>
    internal static class Messages
    {
        internal static string QTY_HELD_MSG => "{0:F2} unit{1} held";
        internal static string STOCKTAKE_QTY_MSG => "{0:F2} unit{1} counted on {2:d}";
    }

    internal static class UIConstants
    {
        internal static string NA_LABEL => "N/A";
        internal static string NONE_LABEL => "None";
        internal static string PLURAL_ENDING => "s";
    }

    internal static class HistoryConstants
    {
        internal static string UsageHistoryTitle => "Usage history";
    }

    /// <summary>Control names of the part search and usage history views.</summary>
    internal static class NamingConventions
    {
        internal const string PartSearchContainer = "pContainer";
        internal const string PartSearchDrarerel = "pDrarerel";
        internal const string PartSearchPartNumberTextBox = "pPartNumber";
        internal const string PartSearchTopLine = "pTopLine";
        internal const string PartSearchTopPanel = "pTopPanel";
        internal const string PartSearchView = "pViewButton";
        internal const string PartSearchViewContainer = "pViewContainer";
        internal const string ConsigneeUsageHistoryGroupBox = "pPartPanel";
        internal const string ConsigneeUsageHistoryViewContainer = "pViewContainer";
        internal const string ConsigneeUsageHistoryViewInsideBorder = "pInsideBorder";
    }

    internal static class SearchConstants
    {
        internal const string PartSearchWindow = "PartSearch";
    }

    /// <summary>The list of a part's usage (PartUsageHistory), in the form of ViewDefinitions.</summary>
    internal static class PartViewDefinitions
    {
        internal const string PartUsageHistory = "PartUsage;Id;;Active;None;Id,Active,UsageDate,UsageEntityTypeCaption,UsageDesc,UsageQty;Id,Active,Date,Used On,Description,Quantity;";
    }
}
