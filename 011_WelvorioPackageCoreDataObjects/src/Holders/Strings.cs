namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOAccPurchaseInvoice.cs, DOAccPurchaseInvoiceItem.cs, DOConfigVersion.cs, DOExportSpec.cs, DOExportVehicle.cs, DONotification.cs, DOProduct.V.cs, DOStatementParam.cs, DOTaskPlan.cs, DOTelvaRexSurveyResult.cs, DOVehicleAttrib.cs name, each under its working value.
    /// </summary>
    public static class Strings
    {
        public static string ConstAmpersand => "&";
        public static string DeletePromptCaption => "Delete prompt caption";
        public static string EditPreApproveVehicle_Bind_gears_ => "Edit pre approve vehicle bind gears: {0}";
        public static string EditPreApproveVehicle_Bind__0_ => "Edit pre approve vehicle bind 0: {0}";
        public static string ReplaceVehicleData => "Replace vehicle data";
        public static string ReplaceAdData => "Replace ad data";
        public static string ExtensionSpecError2 => "Extension spec error 2: {0}";
        public static string ValidationAgentErrorBodyStyle => "Validation agent error body style: ";
        public static string ValidationAgentErrorIncorrectManuYear => "Validation agent error incorrect manu year: {0}";
        public static string ValidationAgentErrorManufacturer => "Validation agent error manufacturer: ";
        public static string ValidationAgentErrorModels => "Validation agent error models: ";
        public static string ValidationAgentErrorTransmission => "Validation agent error transmission: ";
        public static string ValidationAgentErrorWSPrice => "Validation agent error WS price: ";
        public static string ConstEmptyString => "";
        public static string ConstGuidSeparatorGuid => "{0};";
        public static string ConstIntSpaceModelCaption => "{0} {1}";
        public static string ConstStringSemicolonStringSemicolonJoinedIntArraySemicolonIntSemicolonStringSemicolonJoinedGuidArray => "{0};{1};{2};{3};{4};{5}";
        public static string ConstVehicleManuModelFormat => " ";
        public static string ConstVertLine => "|";
        public static string ConstZero => "0";
        public static string Dash => "-";
        public static string FalseString => "False string";
        public static string FormCaptionNotificationCaption => "Form caption notification caption: {0}";
        public static string GetCap_1654(params object[] args) => string.Empty;
        public static string GetGen_105(params object[] args) => string.Empty;
        public static string GetGen_106(params object[] args) => string.Empty;
        public static string GetGen_111(params object[] args) => string.Empty;
        public static string GetGen_112(params object[] args) => string.Empty;
        public static string GetGen_193(params object[] args) => string.Empty;
        public static string GetGen_22(params object[] args) => string.Empty;
        public static string GetGen_47(params object[] args) => string.Empty;
        public static string GetGen_69(params object[] args) => string.Empty;
        public static string GetGen_88(params object[] args) => string.Empty;
        public static string GetGen_91(params object[] args) => string.Empty;
        public static string GetGen_92(params object[] args) => string.Empty;
        public static string GetGen_93(params object[] args) => string.Empty;
        public static string GetGen_94(params object[] args) => string.Empty;
        public static string GetLbl_1562(params object[] args) => string.Empty;
        public static string GetLbl_201(params object[] args) => string.Empty;
        public static string GetLbl_256(params object[] args) => string.Empty;
        public static string GetLbl_366(params object[] args) => string.Empty;
        public static string MarketValue => "Market value";
        public static string New => "New";
        public static string Space => " ";
        public static string TaskPlan_PluralPostFix => "Task plan plural post fix";
        public static string TaskPlan_TriggerDefinedDates => "Task plan trigger defined dates: {0}, {1}";
        public static string TaskPlan_TriggerSpecificDate => "Task plan trigger specific date: {0}, {1}";
        public static string TaskPlan_TriggerTimePeriods => "Task plan trigger time periods: {0}, {1}, {2}, {3}";
        public static string TrueString => "True string";
        public static string VersionNumberFormatString => "Version number format string: {0}, {1}, {2}, {3}";

        // Members that the business rules (010) name.
        public static string ActionReferredReason => "Action referred reason: ";
        public static string BRVehicle_DeleteVehicleBodyStyleLabel => "BR vehicle delete vehicle body style label";
        public static string BRVehicle_DeleteVehicleChassisLabel => "BR vehicle delete vehicle chassis label";
        public static string BRVehicle_DeleteVehicleManufacturerLabel => "BR vehicle delete vehicle manufacturer label";
        public static string BRVehicle_DeleteVehicleModelLabel => "BR vehicle delete vehicle model label";
        public static string BRVehicle_DeleteVehiclePartExeptionValidation => "BR vehicle delete vehicle part exeption validation";
        public static string BRVehicle_DeleteVehicleReasonLabel => "BR vehicle delete vehicle reason label";
        public static string BRVehicle_DeleteVehicleRegoLabel => "BR vehicle delete vehicle rego label";
        public static string BRVehicle_DeleteVehicleStockNoLabel => "BR vehicle delete vehicle stock no label";
        public static string BRVehicle_DeleteVehicleTitle => "BR vehicle delete vehicle title";
        public static string BRVehicle_DeleteVehicleVariantLabel => "BR vehicle delete vehicle variant label";
        public static string BRVehicle_DeleteVehicleVinLabel => "BR vehicle delete vehicle vin label";
        public static string BRVehicle_SaveVehicleExpenseNotValidPeriodException => "BR vehicle save vehicle expense not valid period exception: ";
        public static string BrVehicle_DeleteVehicleContactAdmin => "Br vehicle delete vehicle contact admin";
        public static string BrVehicle_DeleteVehicleSecurityException => "Br vehicle delete vehicle security exception";
        public static string BrVehicle_To => "Br vehicle to";
        public static string ExceptionDealerzoneCallFailed => "Exception dealerzone call failed";
        public static string ExceptionDealerzoneMr13cCallFailed => "Exception dealerzone mr 13 c call failed";
        public static string ExceptionDealerzoneMr13cReversalFailed => "Exception dealerzone mr 13 c reversal failed";
        public static string ExceptionDealerzoneServiceInvalid => "Exception dealerzone service invalid";
        public static string ExceptionInvalidPlateOrVinShort => "Exception invalid plate or vin short";
        public static string ExceptionMr13cDownloadCallFailedException => "Exception mr 13 c download call failed exception";
        public static string ExceptionMr13cDownloadParameterReportNameException => "Exception mr 13 c download parameter report name exception";
        public static string ExceptionMr13cNoUserRegistered => "Exception mr 13 c no user registered";
        public static string ExceptionMr13cPendingRegistration => "Exception mr 13 c pending registration";
        public static string ExceptionNotAFullCarCheckReport => "Exception not a full car check report";
        public static string ExceptionPlateIsRequired => "Exception plate is required";
        public static string ExceptionRegistrationNotFound => "Exception registration not found";
        public static string PolicyResultDeclined => "Policy result declined: {0}, {1}";
        public static string QuoteConfirmationReferralReason => "Quote confirmation referral reason: ";
        public static string QuoteReferralReason => "Quote referral reason: ";
        public static string SaleCancellationReason => "Sale cancellation reason: ";
        public static string SaleCustomerNotSet => "Sale customer not set";
        public static string SaleInsuranceSpecification => "Sale insurance specification: {0}, {1}";
        public static string SaleInsuranceSpecificationDescription => "Sale insurance specification description";
        public static string SaleInsuranceSpecificationDescription2 => "Sale insurance specification description 2: {0}";
        public static string SaleVehicleNotSet => "Sale vehicle not set";
        public static string SystemEventError => "System event error: {0}";
        public static string SystemEventErrorDescription1 => "System event error description 1: {0}, {1}, {2}, {3}";
        public static string SystemEventStatus => "System event status: {0}";
        public static string SystemEventStatus2 => "System event status 2: {0}, {1}, {2}, {3}";
        public static string UnsupportedProduct => "Unsupported product";
        public static string UnsupportedWorkflowAction => "Unsupported workflow action";
    }
}
