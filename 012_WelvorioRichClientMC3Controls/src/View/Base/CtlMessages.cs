/*
 * Holds the vehicle tab's strings as compile-time constants of three kinds: display texts,
 * self-named menu item names whose value repeats the identifier, and command names copied from
 * ViewCommands so that the host's comparisons match.
 */
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Messages and command names of the vehicle tab. Texts hold what their names say; a command that a host branch
    /// handles reads that branch's value from 014's ViewCommands, other command names (menu item
    /// names and the commands they raise) are their own names.
    /// </summary>
    internal static class CtlMessages
    {
        internal const string LICENSE_WARNING = "License warning";
        /// <summary>
        /// Composite format string for string.Format with three arguments: {0} is the leading text,
        /// {1} the minutes and {2} the seconds. For example, "Busy", 2, 5 yields Busy, a blank line
        /// from the two \r\n pairs, then "Please wait 2 min 5 s.". Passing fewer than three
        /// arguments throws FormatException.
        /// </summary>
        internal const string LICENSE_WARNING_ADDITIONAL_WAIT = "{0}\r\n\r\nPlease wait {1} min {2} s.";
        /// <summary>
        /// A const from another assembly is copied into this one at compile time. If a ViewCommands
        /// value changes, this assembly must be rebuilt, or its commands stop matching the host's.
        /// </summary>
        internal const string TAB_VEHICLES_COMMAND_ACTIVATE = ViewCommands.VehicleActivate;
        internal const string TAB_VEHICLES_COMMAND_SHOW_ON_BEHALF_AGREEMENT = ViewCommands.ReportOnBehalf;
        internal const string TAB_VEHICLES_COMMAND_SHOW_ON_BEHALF_PURCHASE = ViewCommands.VehicleOnBehalfPurchase;
        internal const string TAB_VEHICLES_COMMAND_SHOW_ON_BEHALF_RETURN = ViewCommands.VehicleOnBehalfReturn;
        internal const string TAB_VEHICLES_DEFAULT_LOCATION = "Default location";
        internal const string TAB_VEHICLES_NO_VEHICLE_SELECTED = "No vehicle selected";
        internal const string TAB_VEHICLES_NO_VEHICLE_SELECTED_MESSAGE = "Select a vehicle first.";
        /// <summary>
        /// Self-named values: the string equals the identifier, so each one differs from every
        /// other name and text here. Changing one changes the name that MenuItems.Find matches
        /// against an item's Name or AppMenuItem.Command.
        /// </summary>
        internal const string TAB_VEHICLES_POPUP_CONTEXT_MENU_EXPORT_PROVENCAR = "TAB_VEHICLES_POPUP_CONTEXT_MENU_EXPORT_PROVENCAR";
        internal const string TAB_VEHICLES_POPUP_CONTEXT_MENU_ITEM_EXPORT_MERCHANDISING = "TAB_VEHICLES_POPUP_CONTEXT_MENU_ITEM_EXPORT_MERCHANDISING";
        /// <summary>
        /// A display text, not a command. The activate command is TAB_VEHICLES_COMMAND_ACTIVATE,
        /// while deactivate and edit below use ViewCommands values directly.
        /// </summary>
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_ACTIVATE = "Activate";
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_ARCHIVE_DOCUMENTS = "TAB_VEHICLES_POPUP_MENU_ITEM_ARCHIVE_DOCUMENTS";
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_ARCHIVE_HISTORY = "TAB_VEHICLES_POPUP_MENU_ITEM_ARCHIVE_HISTORY";
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_CREATE_ADS = "TAB_VEHICLES_POPUP_MENU_ITEM_CREATE_ADS";
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_DEACTIVATE = ViewCommands.VehicleDeactivate;
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_EDIT = ViewCommands.VehicleEdit;
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_ENHANCE_MERCHANDISING = "TAB_VEHICLES_POPUP_MENU_ITEM_ENHANCE_MERCHANDISING";
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_FINANCIAL_INFO = "TAB_VEHICLES_POPUP_MENU_ITEM_FINANCIAL_INFO";
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_JDI_HISTORY = "TAB_VEHICLES_POPUP_MENU_ITEM_JDI_HISTORY";
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_NEW_VEHICLE_BASE = "TAB_VEHICLES_POPUP_MENU_ITEM_NEW_VEHICLE_BASE";
        /// <summary>
        /// Texts of the on-behalf items. MenuItems.FindByText can locate a drop-down showing one of
        /// them, comparing Text exactly. The agreement, purchase and return texts share their
        /// suffix with the TAB_VEHICLES_COMMAND_SHOW_ON_BEHALF_* commands above.
        /// </summary>
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_ON_BEHALF = "On behalf";
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_ON_BEHALF_AGREEMENT = "On behalf agreement";
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_ON_BEHALF_PURCHASE = "On behalf purchase";
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_ON_BEHALF_RETAIL = "On behalf retail";
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_ON_BEHALF_RETURN = "On behalf return";
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_ON_BEHALF_WHOLESALE = "On behalf wholesale";
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_PRICING = "TAB_VEHICLES_POPUP_MENU_ITEM_PRICING";
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_PRINT_BILL_OF_SALE = "TAB_VEHICLES_POPUP_MENU_ITEM_PRINT_BILL_OF_SALE";
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_PRINT_TELVAREX_LETTER = "TAB_VEHICLES_POPUP_MENU_ITEM_PRINT_TELVAREX_LETTER";
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_REPULLJDI = "TAB_VEHICLES_POPUP_MENU_ITEM_REPULLJDI";
        /// <summary>
        /// Display text; the SHOW_* constants after it are report commands taken from ViewCommands.
        /// </summary>
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_SHOW = "Show";
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_BUY_AT_GATE_AGREEMENT = ViewCommands.ReportBuyAtGateAgreement;
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_CIN = ViewCommands.ReportCIN;
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_FUEL_ELEC_LABEL = ViewCommands.ReportFuelAndSafetyLabel;
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_FUEL_SAVER = ViewCommands.ReportFuelLabel;
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_INFO_SHEET = ViewCommands.ReportVehicleSummarySheet;
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_MR1B_TEXT = ViewCommands.ReportMR1BTextOnly;
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_PAYMENT_SHEET = ViewCommands.ReportVehicleFinancialDetails;
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_TELVAREX_VEHICLE = ViewCommands.ReportTelvaRexVehicleReport;
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_SUPER_ARCHIVING = "TAB_VEHICLES_POPUP_MENU_ITEM_SUPER_ARCHIVING";
        internal const string TAB_VEHICLES_POPUP_MENU_ITEM_VIEW_VEHICLE_SPEC = "TAB_VEHICLES_POPUP_MENU_ITEM_VIEW_VEHICLE_SPEC";
    }
}
