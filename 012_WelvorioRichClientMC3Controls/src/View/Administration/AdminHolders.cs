// Holders of the administration views' hidden strings: none is decoded, each text is empty.
// Command identifiers are not hidden text: each is its own name.

using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls
{
    /// <summary>Holder of the text ids of the lookup and currency views; none is decoded, each is empty.</summary>
    internal static partial class TextStrings
    {
        internal static string ID_IDC_INFO_1 => string.Empty;
        internal static string ID_IDD_CURRENCYEXCHANGERATE_CONTROL_GLOBAL_CODE_CURRCEXCHANGERATE_HDR => string.Empty;
        internal static string ID_IDD_CURRENCYEXCHANGERATE_CONTROL_GLOBAL_CODE_CURRCEXCHANGERATE_HDR_1 => string.Empty;
        internal static string ID_IDD_CURRENCYEXCHANGERATE_CONTROL_GLOBAL_CODE_CURRCEXCHANGERATE_LABEL => string.Empty;
        internal static string ID_IDD_CURRENCY_CONTROL_GLOBAL_CODE_INFOTEXT_RATE => string.Empty;
        internal static string ID_IDD_CURRENCY_CONTROL_GLOBAL_CODE_INFO_HDR => string.Empty;
        internal static string ID_IDD_CURRENCY_CONTROL_GLOBAL_CODE_INFO_HDR_1 => string.Empty;
        internal static string ID_IDD_CURRENCY_CONTROL_GLOBAL_CODE_INFO_RATE => string.Empty;
        internal static string ID_IDD_CURRENCY_CONTROL_GLOBAL_CODE_INFO_SCREEN => string.Empty;
        internal static string ID_MC3_CONTROLS_CURRENCYEXCHANGERATE => string.Empty;
        internal static string ID_MC3_CONTROLS_DM_CURRENCY_1 => string.Empty;
        internal static string ID_MC3_CONTROLS_DM_CURRENCY_2 => string.Empty;
        internal static string ID_MC3_CONTROLS_GLOBAL_CODE => string.Empty;
        internal static string ID_MC3_CONTROLS_GLOBAL_CODE_2 => string.Empty;
        internal static string ID_MC3_CONTROLS_GLOBAL_HEADER_NAME => string.Empty;
        internal static string ID_MC3_CONTROLS_GLOBAL_NAME => string.Empty;
        internal static string ID_MC3_CONTROLS_VEHICLE_FUEL_TYPE_INFOTEXT => string.Empty;
        internal static string ID_MC3_CONTROLS_VEHICLE_SEAT_MATERIAL => string.Empty;
        internal static string ID_MC3_CONTROLS_VEHICLE_SEAT_MATERIAL_HEADER => string.Empty;
        internal static string ID_MC3_CONTROLS_VEHICLE_SEAT_MATERIAL_SCREEN => string.Empty;
        internal static string ID_MC3_CONTROLS_VEHICLE_TYRE_CONDITION => string.Empty;
        internal static string ID_MC3_CONTROLS_VEHICLE_TYRE_CONDITION_HEADER => string.Empty;
        internal static string ID_MC3_CONTROLS_VEHICLE_TYRE_CONDITION_SCREEN => string.Empty;
        internal static string ID_MC3_CONTROLS_WHEEL_COMPOSITION => string.Empty;
        internal static string ID_MC3_CONTROLS_WHEEL_COMPOSITION_HEADER => string.Empty;
        internal static string ID_MC3_CONTROLS_WHEEL_COMPOSITION_SCREEN => string.Empty;
        internal static string ID_MC3_MC3_CONTROLS_DRIVE_TYPE => string.Empty;
        internal static string ID_MC3_MC3_CONTROLS_DRIVE_TYPE_HEAD => string.Empty;
        internal static string ID_MC3_MC3_CONTROLS_DRIVE_TYPE_SCREEN => string.Empty;
        internal static string ID_MC3_MC3_CONTROLS_ENGINE_TYPE => string.Empty;
        internal static string ID_MC3_MC3_CONTROLS_ENGINE_TYPE_HEAD => string.Empty;
        internal static string ID_MC3_MC3_CONTROLS_ENGINE_TYPE_SCREEN => string.Empty;
        internal static string ID_MC3_MC3_CONTROLS_FUEL_TYPE => string.Empty;
        internal static string ID_MC3_MC3_CONTROLS_FUEL_TYPE_HEAD => string.Empty;
        internal static string ID_MC3_MC3_CONTROLS_FUEL_TYPE_SCREEN => string.Empty;
        internal static string ID_MC3_MC3_CONTROLS_INTERIOR_TRIM => string.Empty;
        internal static string ID_MC3_MC3_CONTROLS_INTERIOR_TRIM_HEAD => string.Empty;
        internal static string ID_MC3_MC3_CONTROLS_INTERIOR_TRIM_SCREEN => string.Empty;
    }

    /// <summary>Holder of the user and lookup views' captions and messages; none is decoded, each is empty.</summary>
    internal static partial class AdministrationLocalizationConstants
    {
        internal static string BtnResetPassword => string.Empty;
        internal static string Dealership => string.Empty;
        internal static string Department => string.Empty;
        internal static string DescriptionTwoDigitCode => string.Empty;
        internal static string DescriptionUseFormat => string.Empty;
        internal static string DisableMultiFactorAuthentication => string.Empty;
        internal static string DisableMultiFactorAuthenticationNotice => string.Empty;
        internal static string EmailRequired => "A primary e-mail address is required.";
        internal static string FirstName => string.Empty;
        internal static string GenerateNewForEmail => string.Empty;
        internal static string IdNumber => string.Empty;
        internal static string InvalidEmailAddress => string.Empty;
        internal static string InvalidMfaCode => string.Empty;
        internal static string InvalidMfaCodeMessage => string.Empty;
        internal static string IsSupportLogin => string.Empty;
        internal static string LastName => string.Empty;
        internal static string MfaRequiredWithoutEmailMessage => string.Empty;
        internal static string MiddleName => string.Empty;
        internal static string MultiFactorAuthenticationEnabled => string.Empty;
        internal static string Phone => string.Empty;
        internal static string PrimaryEmailChangeToSendMfaMessage => string.Empty;
        internal static string PrimaryEmailMissingFailureMessage => "Enter the user's primary e-mail address before requiring multi-factor sign-in.";
        internal static string RegisterNewAccount => string.Empty;
        internal static string RequireMultiFactorAuthentication => string.Empty;
        internal static string RequireMultiFactorAuthenticationAdminOnly => string.Empty;
        internal static string RequireMultiFactorAuthenticationNotice => string.Empty;
        internal static string RequireResetPasswordAtNextLogin => string.Empty;
        internal static string ResetPassword => string.Empty;
        internal static string RevokeMfaMessage => string.Empty;
        internal static string RevokeMfaTitle => string.Empty;
        internal static string Type => string.Empty;
        internal static string Username => string.Empty;
        internal static string UsersForcedMfaRequireEmail => "Users must sign in with multi-factor authentication, which needs a primary e-mail address.";
    }

    /// <summary>Holder of the vehicle template and task plan views' captions and control names; none is decoded, each is empty.</summary>
    internal static partial class StringId
    {
        internal static string CommandLabelName => string.Empty;
        internal static string DropDownAction => string.Empty;
        internal static string DropDownLabel => string.Empty;
        internal const string EquipmentPlanViewCommandEquipmentOptions = "LAUNCH_VEHICLE";
        internal static string EquipmentPlanViewOptionsAction => string.Empty;
        internal static string GeneralFieldUserName => string.Empty;
        internal static string TaskPlanPageDefinitionAssignee => string.Empty;
        internal static string TaskPlanPageDefinitionAssigneeControlName => string.Empty;
        internal static string TaskPlanPageDefinitionAssigneeRole => string.Empty;
        internal static string TaskPlanPageDefinitionAssigneeRoleControlName => string.Empty;
        internal static string TaskPlanPageDefinitionAutoComplete => string.Empty;
        internal static string TaskPlanPageDefinitionAutoCompleteControlName => string.Empty;
        internal static string TaskPlanPageDefinitionFinish => string.Empty;
        internal static string TaskPlanPageDefinitionReminder => string.Empty;
        internal static string TaskPlanPageDefinitionReminderControlName => string.Empty;
        internal static string VehicleTemplateViewDealershipCaption => string.Empty;
        internal static string VehicleTemplateViewDealershipControlName => string.Empty;
        internal static string VehicleTemplateViewDefaultCheckCaption => string.Empty;
        internal static string VehicleTemplateViewDefaultControlName => string.Empty;
        internal static string VehicleTemplateViewDemoRadioCaption => string.Empty;
        internal static string VehicleTemplateViewDemoRadioControlName => string.Empty;
        internal static string VehicleTemplateViewEditButtonControlName => string.Empty;
        internal static string VehicleTemplateViewName => string.Empty;
        internal static string VehicleTemplateViewNameCaption => string.Empty;
        internal static string VehicleTemplateViewNameControlName => string.Empty;
        internal static string VehicleTemplateViewNewRadioCaption => string.Empty;
        internal static string VehicleTemplateViewNewRadioControlName => string.Empty;
        internal static string VehicleTemplateViewOptionsCaption => string.Empty;
        internal static string VehicleTemplateViewOptionsEditButtonCaption => string.Empty;
        internal static string VehicleTemplateViewVehicleTypeCaption => string.Empty;
        internal static string VehicleTemplateViewVehicleTypeControlName => string.Empty;
    }

    /// <summary>Holder of the accounting and purchase order configuration views' captions; none is decoded, each is empty.</summary>
    internal static partial class MC3_RichClient_Resources
    {
        internal const string Command_ReconcileStepsHelp = "Command_ReconcileStepsHelp";
        internal const string Command_VehicleTradeExtractFormatEdit = "Command_VehicleTradeExtractFormatEdit";
        internal static string ViewName_AccountingActivity => string.Empty;
        internal static string ViewName_DescriptionSplitFee_Mode => string.Empty;
        internal static string ViewName_PurchaseInvoiceDue => string.Empty;
        internal static string ViewName_PurchaseInvoiceSplitTaxLocation => string.Empty;
        internal static string ViewName_PurchaseOrderDefaultStatus => string.Empty;
        internal static string ViewName_PurchaseOrderReplyToEmailOverride => string.Empty;
        internal static string ViewName_ReconcileSteps => string.Empty;
        internal static string ViewName_ReconcileSteps_Help => string.Empty;
        internal static string ViewName_Show_Help => string.Empty;
        internal static string ViewName_SplitFee_Mode => string.Empty;
        internal static string ViewName_ValueHideNull => string.Empty;
        internal static string ViewName_ValueShowNull => string.Empty;
        internal static string ViewName_VehicleTradeMode => string.Empty;
        internal static string ViewName_VehicleTradeMode_Extract => string.Empty;
        internal static string ViewName_VehicleTradeMode_Extract_Edit => string.Empty;
        internal static string View_AccountingActivity => string.Empty;
        internal static string View_AccountingActivityEnd => string.Empty;
        internal static string View_ConfigAccounting => string.Empty;
        internal static string View_ConfigPurchaseOrder => string.Empty;
        internal static string View_Panel => string.Empty;
        internal static string View_PurchaseInvoiceDue => string.Empty;
        internal static string View_PurchaseInvoiceSplitTaxLocation => string.Empty;
        internal static string View_PurchaseOrderDefaultStatus => string.Empty;
        internal static string View_ValueHideNull => string.Empty;
        internal static string View_ValueShowNull => string.Empty;
        internal static string View_VehicleTradeMode_Extract => string.Empty;
        internal static string View_VehicleTradeMode_Extract_Edit => string.Empty;
    }

    /// <summary>Holder of the sale product configuration view's captions; none is decoded, each is empty.</summary>
    internal static partial class ResourcesText
    {
        internal static string ConfigProductTyreStewardshipFee => string.Empty;
        internal static string ConfigProductsSwitchError => string.Empty;
        internal static string CurrencyAmountPlusGST => string.Empty;
        internal static string CurrencyAmountPlusGSTPerTyre => string.Empty;
        internal static string Unset => string.Empty;
    }

    /// <summary>Holder of the letter and email views' messages; none is decoded, each is empty.</summary>
    internal static partial class StringResources
    {
        internal static string ApplicationError => string.Empty;
        internal static string NoLetterheadToSave => string.Empty;
    }

    /// <summary>Holder of the security and user views' messages; none is decoded, each is empty.</summary>
    internal static partial class UserMessage
    {
        internal static string AdministratorMFADisableQuestion => string.Empty;
        internal static string AdministratorMFADisabledSelf => string.Empty;
        internal static string AdministratorMFAEnableQuestion => string.Empty;
        internal static string AdministratorMFAEnabledWarning => string.Empty;
        internal static string AdministratorMFAEnabledWarningTitle => string.Empty;
        internal static string CaptionAdministratorMFADisabledSelf => string.Empty;
        internal static string ConfirmationYesNo => string.Empty;
        internal static string InformationMfaQuestionReq => string.Empty;
        internal static string InformationMfaQuestionReqLabel => string.Empty;
        internal static string InformationMfaQuestionReqList => string.Empty;
        internal static string NotificationSecurityConfigMfaAvail => string.Empty;
        internal static string NotificationSecurityConfigMfaAvailShort => string.Empty;
        internal static string NotificationSecurityConfigMfaNotAvail => string.Empty;
        internal static string NotificationSecurityConfigMfaNotAvailShort => string.Empty;
        internal static string NotificationSecurityConfigMfaNotReq => string.Empty;
        internal static string NotificationSecurityConfigMfaNotReqShort => string.Empty;
        internal static string NotificationSecurityConfigMfaReq => string.Empty;
        internal static string NotificationSecurityConfigMfaReqShort => string.Empty;
    }

    /// <summary>Holder of the hidden text lookup; no id is decoded, each text is empty.</summary>
    internal static partial class TextResources
    {
        internal static string GetString(string id) => string.Empty;
    }

    /// <summary>The report functions that the report settings view compares a report's SpecFunc with.</summary>
    internal static partial class DecodedValue
    {
        internal const ReportSpecFunction Proc_AccessReportingSpecs_Run_Sale_Invoice = ReportSpecFunction.SaleInvoice;
        internal const ReportSpecFunction Proc_AccessReportingSpecs_Run_Sale_PaymentReceipt = ReportSpecFunction.SalePaymentReceipt;
        internal const ReportSpecFunction Proc_AccessReportingSpecs_Run_Sale_Sale = ReportSpecFunction.SaleSale;
        internal const ReportSpecFunction Proc_AccessReportingSpecs_Run_Vehicle_BuyersGuide = ReportSpecFunction.VehicleBuyersGuide;
        internal const ReportSpecFunction Proc_AccessReportingSpecs_Run_Vehicle_MonroneyLabel = ReportSpecFunction.VehicleMonroneyLabel;
        internal const ReportSpecFunction Proc_AccessReportingSpecs_Run_Wholesale_WholesaleInvoice = ReportSpecFunction.SaleWholesaleInvoice;
    }

    /// <summary>Command identifiers that the sale product configuration view raises and handles.</summary>
    internal static partial class ConfigProductsHelper
    {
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
        internal static string Bridge(string text) => text;
    }

    /// <summary>Holder of the currency views' hidden format texts; none is decoded, each is empty.</summary>
    internal static partial class EnterpriseConstants
    {
        internal static string SERIALID_BaseCurrency => string.Empty;
        internal static string SERIALID_RateDescription => string.Empty;
    }

    /// <summary>Command identifiers that the configuration and product views send to their host.</summary>
    internal static partial class EditMode
    {
        internal const string Edit1 = "EditMode_Edit1";
        internal const string Edit2 = "EditMode_Edit2";
        internal const string Edit3 = "EditMode_Edit3";
    }

    internal static partial class CommandInterface
    {
        internal const string ConfigOpportunitySave = "ConfigOpportunitySave";
    }
}

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    internal static partial class Command
    {
        internal const string OpenScriptOverrideEditor = "OpenScriptOverrideEditor";
    }
}
