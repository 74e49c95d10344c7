// Holders of the administration views' strings: each text holds what its name says.
// Command identifiers are not text: each is its own name.

using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls
{
    /// <summary>Holder of the text ids of the lookup and currency views; each holds what its name says.</summary>
    internal static partial class TextStrings
    {
        /// <summary>
        /// Keeps the fixed texts, control names, command identifiers and report-function values
        /// that the administration, accounting, currency and lookup views read, grouped into static
        /// partial classes across two namespaces. The read-only expression-bodied properties return
        /// the same literal on every get and cannot be changed at run time. The const members are
        /// inlined where they are used and can serve as switch case labels. TextResources.GetString
        /// and LimeBridge.Bridge return their argument unchanged, so text passed through them
        /// appears exactly as written. Texts with {0} and {1} are composite format strings, filled
        /// in by string.Format or a similar call.
        /// </summary>
        internal static string ID_IDC_INFO_1 => "1";
        internal static string ID_IDD_CURRENCYEXCHANGERATE_CONTROL_GLOBAL_CODE_CURRCEXCHANGERATE_HDR => "Exchange rate";
        internal static string ID_IDD_CURRENCYEXCHANGERATE_CONTROL_GLOBAL_CODE_CURRCEXCHANGERATE_HDR_1 => "Currencyexchangerate code";
        internal static string ID_IDD_CURRENCYEXCHANGERATE_CONTROL_GLOBAL_CODE_CURRCEXCHANGERATE_LABEL => "Currencyexchangerate code";
        /// <summary>
        /// The two CURRENCY_CONTROL texts that read "Currency code" are separate members, as are
        /// the two "Exchange rate" texts of the currency and exchange-rate controls, so editing one
        /// leaves the other as it is.
        /// </summary>
        internal static string ID_IDD_CURRENCY_CONTROL_GLOBAL_CODE_INFOTEXT_RATE => "Rate against the base currency";
        internal static string ID_IDD_CURRENCY_CONTROL_GLOBAL_CODE_INFO_HDR => "Currency";
        internal static string ID_IDD_CURRENCY_CONTROL_GLOBAL_CODE_INFO_HDR_1 => "Currency code";
        internal static string ID_IDD_CURRENCY_CONTROL_GLOBAL_CODE_INFO_RATE => "Exchange rate";
        internal static string ID_IDD_CURRENCY_CONTROL_GLOBAL_CODE_INFO_SCREEN => "Currency code";
        internal static string ID_MC3_CONTROLS_CURRENCYEXCHANGERATE => "Currencyexchangerate";
        /// <summary>
        /// DM_CURRENCY_1 and DM_CURRENCY_2 share a prefix but hold unrelated texts, a title and a
        /// check-box style caption, so the numeric suffix tells nothing about their order or
        /// pairing.
        /// </summary>
        internal static string ID_MC3_CONTROLS_DM_CURRENCY_1 => "Dm currency";
        internal static string ID_MC3_CONTROLS_DM_CURRENCY_2 => "Update the rate automatically";
        /// <summary>
        /// GLOBAL_CODE and GLOBAL_CODE_2, like GLOBAL_HEADER_NAME and GLOBAL_NAME, hold equal texts
        /// today. Each is its own member, though, so a change to one does not reach the other.
        /// </summary>
        internal static string ID_MC3_CONTROLS_GLOBAL_CODE => "Code";
        internal static string ID_MC3_CONTROLS_GLOBAL_CODE_2 => "Code";
        internal static string ID_MC3_CONTROLS_GLOBAL_HEADER_NAME => "Name";
        internal static string ID_MC3_CONTROLS_GLOBAL_NAME => "Name";
        internal static string ID_MC3_CONTROLS_VEHICLE_FUEL_TYPE_INFOTEXT => "Vehicle fuel type";
        internal static string ID_MC3_CONTROLS_VEHICLE_SEAT_MATERIAL => "Vehicle seat material";
        internal static string ID_MC3_CONTROLS_VEHICLE_SEAT_MATERIAL_HEADER => "Vehicle seat material";
        internal static string ID_MC3_CONTROLS_VEHICLE_SEAT_MATERIAL_SCREEN => "Vehicle seat material";
        /// <summary>
        /// Each vehicle lookup has a base text plus _HEADER or _HEAD and _SCREEN variants, all
        /// equal here. A lookup whose heading or screen caption must differ only needs its own
        /// variant edited.
        /// </summary>
        internal static string ID_MC3_CONTROLS_VEHICLE_TYRE_CONDITION => "Vehicle tyre condition";
        internal static string ID_MC3_CONTROLS_VEHICLE_TYRE_CONDITION_HEADER => "Vehicle tyre condition";
        internal static string ID_MC3_CONTROLS_VEHICLE_TYRE_CONDITION_SCREEN => "Vehicle tyre condition";
        internal static string ID_MC3_CONTROLS_WHEEL_COMPOSITION => "Wheel composition";
        internal static string ID_MC3_CONTROLS_WHEEL_COMPOSITION_HEADER => "Wheel composition";
        internal static string ID_MC3_CONTROLS_WHEEL_COMPOSITION_SCREEN => "Wheel composition";
        internal static string ID_MC3_MC3_CONTROLS_DRIVE_TYPE => "Drive type";
        internal static string ID_MC3_MC3_CONTROLS_DRIVE_TYPE_HEAD => "Drive type";
        internal static string ID_MC3_MC3_CONTROLS_DRIVE_TYPE_SCREEN => "Drive type";
        internal static string ID_MC3_MC3_CONTROLS_ENGINE_TYPE => "Engine type";
        internal static string ID_MC3_MC3_CONTROLS_ENGINE_TYPE_HEAD => "Engine type";
        internal static string ID_MC3_MC3_CONTROLS_ENGINE_TYPE_SCREEN => "Engine type";
        internal static string ID_MC3_MC3_CONTROLS_FUEL_TYPE => "Fuel type";
        internal static string ID_MC3_MC3_CONTROLS_FUEL_TYPE_HEAD => "Fuel type";
        internal static string ID_MC3_MC3_CONTROLS_FUEL_TYPE_SCREEN => "Fuel type";
        internal static string ID_MC3_MC3_CONTROLS_INTERIOR_TRIM => "Interior trim";
        internal static string ID_MC3_MC3_CONTROLS_INTERIOR_TRIM_HEAD => "Interior trim";
        internal static string ID_MC3_MC3_CONTROLS_INTERIOR_TRIM_SCREEN => "Interior trim";
    }

    /// <summary>Holder of the user and lookup views' captions and messages; each holds what its name says.</summary>
    internal static partial class AdministrationLocalizationConstants
    {
        internal static string BtnResetPassword => "button1";
        internal static string Dealership => "Dealership";
        internal static string Department => "Department";
        internal static string DescriptionTwoDigitCode => "Two-digit code";
        /// <summary>
        /// Begins with a period and a space, so it forms the next sentence when appended to a text
        /// that has no closing period of its own.
        /// </summary>
        internal static string DescriptionUseFormat => ". Use the format name@example.com.";
        internal static string DisableMultiFactorAuthentication => "Disable multi-factor authentication";
        internal static string DisableMultiFactorAuthenticationNotice => "Disabling removes the user's multi-factor authentication set-up.";
        internal static string EmailRequired => "A primary e-mail address is required.";
        internal static string FirstName => "First name";
        internal static string GenerateNewForEmail => "Generate new";
        internal static string IdNumber => "Number";
        /// <summary>
        /// Ends with a colon and a space so the address can be concatenated straight after it. For
        /// example, this text plus "bob@x" gives "Invalid e-mail address: bob@x".
        /// </summary>
        internal static string InvalidEmailAddress => "Invalid e-mail address: ";
        internal static string InvalidMfaCode => "Invalid MFA code";
        internal static string InvalidMfaCodeMessage => "The code was not confirmed, so multi-factor authentication stays required.";
        internal static string IsSupportLogin => "Support login";
        internal static string LastName => "Last name";
        /// <summary>
        /// Several multi-factor texts in this class and in UserMessage explain that multi-factor
        /// sign-in needs a primary e-mail address. Each message stands alone, so rewording one
        /// leaves the others unchanged.
        /// </summary>
        internal static string MfaRequiredWithoutEmailMessage => "This user must sign in with multi-factor authentication, which needs a primary e-mail address.";
        internal static string MiddleName => "Middle name";
        internal static string MultiFactorAuthenticationEnabled => "Multi-factor authentication is set up.";
        internal static string Phone => "Phone";
        internal static string PrimaryEmailChangeToSendMfaMessage => "Confirm your multi-factor code to change the primary e-mail address.";
        internal static string PrimaryEmailMissingFailureMessage => "Enter the user's primary e-mail address before requiring multi-factor sign-in.";
        internal static string RegisterNewAccount => "Register new account";
        internal static string RequireMultiFactorAuthentication => "Require multi-factor authentication";
        internal static string RequireMultiFactorAuthenticationAdminOnly => "Only a support login can require multi-factor authentication for this user.";
        internal static string RequireMultiFactorAuthenticationNotice => "The user sets up multi-factor authentication at the next login.";
        internal static string RequireResetPasswordAtNextLogin => "Require a password reset at next login";
        internal static string ResetPassword => "Reset password";
        internal static string RevokeMfaMessage => "Revoke multi-factor authentication";
        internal static string RevokeMfaTitle => "Remove this user's multi-factor authentication set-up?";
        internal static string Type => "Type";
        internal static string Username => "Username";
        internal static string UsersForcedMfaRequireEmail => "Users must sign in with multi-factor authentication, which needs a primary e-mail address.";
    }

    /// <summary>Holder of the vehicle template and task plan views' captions and control names; each holds what its name says.</summary>
    internal static partial class StringId
    {
        /// <summary>
        /// Some members of this class hold captions, and others hold control names such as
        /// "nameTextBox". A ControlName value is an identifier rather than display text, so
        /// rewording it changes the name being referred to, not what the user sees.
        /// </summary>
        internal static string CommandLabelName => "optionsLabel";
        internal static string DropDownAction => "purchaseTypePanel";
        internal static string DropDownLabel => "purchaseTypeLabel";
        /// <summary>
        /// The only const of this class. Unlike the command identifiers elsewhere in this file, its
        /// value, "LAUNCH_VEHICLE", differs from its member name, so a comparison must use the
        /// value and not the name.
        /// </summary>
        internal const string EquipmentPlanViewCommandEquipmentOptions = "LAUNCH_VEHICLE";
        internal static string EquipmentPlanViewOptionsAction => "Purchase type";
        internal static string GeneralFieldUserName => "(none)";
        internal static string TaskPlanPageDefinitionAssignee => "Assignee";
        internal static string TaskPlanPageDefinitionAssigneeControlName => "assigneeComboBox";
        internal static string TaskPlanPageDefinitionAssigneeRole => "Assignee role";
        internal static string TaskPlanPageDefinitionAssigneeRoleControlName => "assigneeRoleComboBox";
        internal static string TaskPlanPageDefinitionAutoComplete => "Complete automatically";
        internal static string TaskPlanPageDefinitionAutoCompleteControlName => "autoCompleteCheckBox";
        internal static string TaskPlanPageDefinitionFinish => "Task plan page definition finish";
        internal static string TaskPlanPageDefinitionReminder => "Reminder";
        internal static string TaskPlanPageDefinitionReminderControlName => "reminderComboBox";
        internal static string VehicleTemplateViewDealershipCaption => "Dealership";
        internal static string VehicleTemplateViewDealershipControlName => "dealershipComboBox";
        internal static string VehicleTemplateViewDefaultCheckCaption => "Default";
        internal static string VehicleTemplateViewDefaultControlName => "defaultCheckBox";
        internal static string VehicleTemplateViewDemoRadioCaption => "Demo";
        internal static string VehicleTemplateViewDemoRadioControlName => "demoRadioButton";
        internal static string VehicleTemplateViewEditButtonControlName => "optionsEditButton";
        internal static string VehicleTemplateViewName => "Vehicle template view name";
        internal static string VehicleTemplateViewNameCaption => "Name";
        /// <summary>
        /// Captions and control names for the same field come in pairs, such as
        /// VehicleTemplateViewNameCaption and VehicleTemplateViewNameControlName. Adding a field to
        /// the template view means adding both members of its pair.
        /// </summary>
        internal static string VehicleTemplateViewNameControlName => "nameTextBox";
        internal static string VehicleTemplateViewNewRadioCaption => "New";
        internal static string VehicleTemplateViewNewRadioControlName => "newRadioButton";
        internal static string VehicleTemplateViewOptionsCaption => "Options";
        internal static string VehicleTemplateViewOptionsEditButtonCaption => "Edit";
        internal static string VehicleTemplateViewVehicleTypeCaption => "Vehicle type";
        internal static string VehicleTemplateViewVehicleTypeControlName => "vehicleTypeComboBox";
    }

    /// <summary>Holder of the accounting and purchase order configuration views' captions; each holds what its name says.</summary>
    internal static partial class MC3_RichClient_Resources
    {
        /// <summary>
        /// The two consts of this class hold values equal to their own names, so a command string
        /// compares equal to the member's name. The ViewName_ and View_ members that follow are
        /// properties, not consts, and cannot appear as case labels.
        /// </summary>
        internal const string Command_ReconcileStepsHelp = "Command_ReconcileStepsHelp";
        internal const string Command_VehicleTradeExtractFormatEdit = "Command_VehicleTradeExtractFormatEdit";
        internal static string ViewName_AccountingActivity => "Accounting activity";
        internal static string ViewName_DescriptionSplitFee_Mode => "How the finance fee is split in the extract";
        internal static string ViewName_PurchaseInvoiceDue => "Purchase invoice due";
        internal static string ViewName_PurchaseInvoiceSplitTaxLocation => "Purchase invoice split tax location";
        internal static string ViewName_PurchaseOrderDefaultStatus => "subtitleLabel";
        internal static string ViewName_PurchaseOrderReplyToEmailOverride => "Purchase order reply to email override";
        internal static string ViewName_ReconcileSteps => "Reconcile steps";
        internal static string ViewName_ReconcileSteps_Help => "reconcileStepsHelpButton";
        internal static string ViewName_Show_Help => "Show help";
        internal static string ViewName_SplitFee_Mode => "Split fee mode";
        internal static string ViewName_ValueHideNull => "Value hide null";
        internal static string ViewName_ValueShowNull => "Value show null";
        internal static string ViewName_VehicleTradeMode => "Vehicle trade mode";
        internal static string ViewName_VehicleTradeMode_Extract => "Vehicle trade extract format";
        internal static string ViewName_VehicleTradeMode_Extract_Edit => "vehicleTradeExtractFormatEdit";
        /// <summary>
        /// View_AccountingActivity and ViewName_AccountingActivity hold the same text as two
        /// members, and View_ValueHideNull and ViewName_ValueHideNull hold different ones. The
        /// prefix alone does not tell which of a pair a caption comes from.
        /// </summary>
        internal static string View_AccountingActivity => "Accounting activity";
        internal static string View_AccountingActivityEnd => "Accounting activity end";
        internal static string View_ConfigAccounting => "Config accounting";
        internal static string View_ConfigPurchaseOrder => "Config purchase order";
        internal static string View_Panel => "panel1";
        internal static string View_PurchaseInvoiceDue => "dueDateComboBox";
        internal static string View_PurchaseInvoiceSplitTaxLocation => "purchaseInvoiceSplitComboBox";
        internal static string View_PurchaseOrderDefaultStatus => "Purchase order default status";
        internal static string View_ValueHideNull => "Hide empty values";
        internal static string View_ValueShowNull => "Show empty values";
        internal static string View_VehicleTradeMode_Extract => "vehicleTradeExtractFormatLabel";
        internal static string View_VehicleTradeMode_Extract_Edit => "Edit";
    }

    /// <summary>Holder of the sale product configuration view's captions; each holds what its name says.</summary>
    internal static partial class ResourcesText
    {
        internal static string ConfigProductTyreStewardshipFee => "No tyre stewardship fee product";
        internal static string ConfigProductsSwitchError => "Unknown product command.";
        /// <summary>
        /// A single-placeholder format string, so the amount appears exactly as the caller's
        /// argument formats it. For example, the argument "12.50" gives "12.50 plus GST".
        /// </summary>
        internal static string CurrencyAmountPlusGST => "{0} plus GST";
        /// <summary>
        /// Formats the amount with the custom pattern #,##0.00, which applies the current culture's
        /// group and decimal separators. For example, 1234.5 gives "$1,234.50 plus GST per tyre"
        /// where those separators are a comma and a period, and 0 gives "$0.00 plus GST per tyre".
        /// </summary>
        internal static string CurrencyAmountPlusGSTPerTyre => "${0:#,##0.00} plus GST per tyre";
        internal static string Unset => "Unset";
    }

    /// <summary>Holder of the letter and email views' messages; each holds what its name says.</summary>
    internal static partial class StringResources
    {
        internal static string ApplicationError => "Error";
        internal static string NoLetterheadToSave => "There is no letterhead to save.";
    }

    /// <summary>Holder of the security and user views' messages; each holds what its name says.</summary>
    internal static partial class UserMessage
    {
        /// <summary>
        /// The Question texts are yes/no prompts. The Notification pairs give a short heading with
        /// a one-sentence Short form for each of the four states: offered, no longer offered,
        /// required, and no longer required.
        /// </summary>
        internal static string AdministratorMFADisableQuestion => "Stop requiring multi-factor authentication for all users?";
        internal static string AdministratorMFADisabledSelf => "Multi-factor authentication";
        internal static string AdministratorMFAEnableQuestion => "Require multi-factor authentication for all users? Each user sets it up at the next login.";
        internal static string AdministratorMFAEnabledWarning => "Multi-factor authentication";
        internal static string AdministratorMFAEnabledWarningTitle => "Set up multi-factor authentication for your own login before requiring it for all users.";
        internal static string CaptionAdministratorMFADisabledSelf => "Your multi-factor code was not confirmed, so the multi-factor settings stay as they were.";
        internal static string ConfirmationYesNo => "Confirm";
        internal static string InformationMfaQuestionReq => "Multi-factor authentication";
        internal static string InformationMfaQuestionReqLabel => "Multi-factor authentication needs a primary e-mail address, and these users have none. Add their addresses first.";
        /// <summary>
        /// Ends with a colon, so the list of users without an address can follow it directly.
        /// </summary>
        internal static string InformationMfaQuestionReqList => "Users without a primary e-mail address:";
        internal static string NotificationSecurityConfigMfaAvail => "Multi-factor authentication offered";
        internal static string NotificationSecurityConfigMfaAvailShort => "Multi-factor authentication is offered to all users.";
        internal static string NotificationSecurityConfigMfaNotAvail => "Multi-factor authentication no longer offered";
        internal static string NotificationSecurityConfigMfaNotAvailShort => "Multi-factor authentication is no longer offered to users.";
        internal static string NotificationSecurityConfigMfaNotReq => "Multi-factor authentication no longer required";
        internal static string NotificationSecurityConfigMfaNotReqShort => "Users no longer need multi-factor authentication to sign in.";
        internal static string NotificationSecurityConfigMfaReq => "Multi-factor authentication required";
        internal static string NotificationSecurityConfigMfaReqShort => "All users must sign in with multi-factor authentication.";
    }

    /// <summary>Holder of the text lookup; the text of an id is the id.</summary>
    internal static partial class TextResources
    {
        /// <summary>
        /// Returns the id itself, so GetString("Name") gives "Name" and a null id gives null.
        /// Whatever text a caller wants shown must therefore be passed in as the id.
        /// </summary>
        internal static string GetString(string id) => id;
    }

    /// <summary>The report functions that the report settings view compares a report's SpecFunc with.</summary>
    internal static partial class DecodedValue
    {
        /// <summary>
        /// Each const has the enum type ReportSpecFunction, so a report's SpecFunc can be compared
        /// with these members directly or switched on with them as case labels.
        /// </summary>
        internal const ReportSpecFunction Proc_AccessReportingSpecs_Run_Sale_Invoice = ReportSpecFunction.SaleInvoice;
        internal const ReportSpecFunction Proc_AccessReportingSpecs_Run_Sale_PaymentReceipt = ReportSpecFunction.SalePaymentReceipt;
        internal const ReportSpecFunction Proc_AccessReportingSpecs_Run_Sale_Sale = ReportSpecFunction.SaleSale;
        internal const ReportSpecFunction Proc_AccessReportingSpecs_Run_Vehicle_BuyersGuide = ReportSpecFunction.VehicleBuyersGuide;
        internal const ReportSpecFunction Proc_AccessReportingSpecs_Run_Vehicle_MonroneyLabel = ReportSpecFunction.VehicleMonroneyLabel;
        /// <summary>
        /// The member names and the enum members do not line up word for word. For example, the
        /// Wholesale_WholesaleInvoice member maps to SaleWholesaleInvoice, so look up the value
        /// when matching a report function.
        /// </summary>
        internal const ReportSpecFunction Proc_AccessReportingSpecs_Run_Wholesale_WholesaleInvoice = ReportSpecFunction.SaleWholesaleInvoice;
    }

    /// <summary>Command identifiers that the sale product configuration view raises and handles.</summary>
    internal static partial class ConfigProductsHelper
    {
        /// <summary>
        /// The identifiers come as CLEAR and PICK pairs, one pair for each of five products:
        /// breakdown, equity and payment insurance, the tyre stewardship fee and vehicle insurance.
        /// Two more, SMSESSENTIALS and its CLEAR form, make twelve constants in all, and each value
        /// equals its member name.
        /// </summary>
        internal const string COMMAND_CLEARBREAKDOWNINSURANCE = "COMMAND_CLEARBREAKDOWNINSURANCE";
        internal const string COMMAND_CLEAREQUITYINSURANCE = "COMMAND_CLEAREQUITYINSURANCE";
        internal const string COMMAND_CLEARPAYMENTINSURANCE = "COMMAND_CLEARPAYMENTINSURANCE";
        internal const string COMMAND_CLEARTYRESTEWARDSHIPFEE = "COMMAND_CLEARTYRESTEWARDSHIPFEE";
        internal const string COMMAND_CLEARVEHICLEINSURANCE = "COMMAND_CLEARVEHICLEINSURANCE";
        internal const string COMMAND_PICKBREAKDOWNINSURANCE = "COMMAND_PICKBREAKDOWNINSURANCE";
        internal const string COMMAND_PICKEQUITYINSURANCE = "COMMAND_PICKEQUITYINSURANCE";
        internal const string COMMAND_PICKPAYMENTINSURANCE = "COMMAND_PICKPAYMENTINSURANCE";
        internal const string COMMAND_PICKTYRESTEWARDSHIPFEE = "COMMAND_PICKTYRESTEWARDSHIPFEE";
        internal const string COMMAND_PICKVEHICLEINSURANCE = "COMMAND_PICKVEHICLEINSURANCE";
        internal const string COMMAND_SMSESSENTIALS = "COMMAND_SMSESSENTIALS";
        internal const string COMMAND_SMSESSENTIALSCLEAR = "COMMAND_SMSESSENTIALSCLEAR";
    }

    /// <summary>Passes a view's caption or control name through as written (no translation is kept in the source).</summary>
    internal static partial class LimeBridge
    {
        /// <summary>
        /// Returns its argument as is, so Bridge("Edit") gives "Edit" and Bridge(null) gives null.
        /// </summary>
        internal static string Bridge(string text) => text;
    }

    /// <summary>Holder of the currency views' format texts; each holds what its name says.</summary>
    internal static partial class EnterpriseConstants
    {
        /// <summary>
        /// The single placeholder takes the base currency. For example, string.Format with "NZD"
        /// gives "Exchange rate to NZD".
        /// </summary>
        internal static string SERIALID_BaseCurrency => "Exchange rate to {0}";
        /// <summary>
        /// The first placeholder is the source currency and the second the target. For example,
        /// string.Format with "USD" and "EUR" gives "Rate from USD to EUR", so swapping the
        /// arguments reverses the wording.
        /// </summary>
        internal static string SERIALID_RateDescription => "Rate from {0} to {1}";
    }

    /// <summary>Command identifiers that the configuration and product views send to their host.</summary>
    internal static partial class EditMode
    {
        /// <summary>
        /// The values carry an "EditMode_" prefix, so they differ from their member names. For
        /// example, Edit1 is "EditMode_Edit1", and a comparison must use the constant rather than
        /// the bare name.
        /// </summary>
        internal const string Edit1 = "EditMode_Edit1";
        internal const string Edit2 = "EditMode_Edit2";
        internal const string Edit3 = "EditMode_Edit3";
    }

    internal static partial class CommandInterface
    {
        /// <summary>
        /// Declared partial like the other holders, so members in other declarations of this class
        /// in the same namespace and assembly join this one.
        /// </summary>
        internal const string ConfigOpportunitySave = "ConfigOpportunitySave";
    }
}

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    internal static partial class Command
    {
        /// <summary>
        /// Belongs to the View.Administration namespace, unlike the holders above, so code outside
        /// that namespace needs a using directive or the full name to reach it.
        /// </summary>
        internal const string OpenScriptOverrideEditor = "OpenScriptOverrideEditor";
    }
}
