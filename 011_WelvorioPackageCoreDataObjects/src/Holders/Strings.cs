namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOAccPurchaseInvoice.cs, DOAccPurchaseInvoiceItem.cs, DOConfigVersion.cs, DOExportSpec.cs, DOExportVehicle.cs, DONotification.cs, DOProduct.V.cs, DOStatementParam.cs, DOTaskPlan.cs, DOTelvaRexSurveyResult.cs, DOVehicleAttrib.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    public static class Strings
    {
        public static string ConstAmpersand => string.Empty;
        public static string DeletePromptCaption => string.Empty;
        public static string EditPreApproveVehicle_Bind_gears_ => string.Empty;
        public static string EditPreApproveVehicle_Bind__0_ => string.Empty;
        public static string ReplaceVehicleData => string.Empty;
        public static string ReplaceAdData => string.Empty;
        public static string ExtensionSpecError2 => string.Empty;
        public static string ValidationAgentErrorBodyStyle => string.Empty;
        public static string ValidationAgentErrorIncorrectManuYear => string.Empty;
        public static string ValidationAgentErrorManufacturer => string.Empty;
        public static string ValidationAgentErrorModels => string.Empty;
        public static string ValidationAgentErrorTransmission => string.Empty;
        public static string ValidationAgentErrorWSPrice => string.Empty;
        public static string ConstEmptyString => string.Empty;
        public static string ConstGuidSeparatorGuid => string.Empty;
        public static string ConstIntSpaceModelCaption => string.Empty;
        public static string ConstStringSemicolonStringSemicolonJoinedIntArraySemicolonIntSemicolonStringSemicolonJoinedGuidArray => string.Empty;
        public static string ConstVehicleManuModelFormat => string.Empty;
        public static string ConstVertLine => string.Empty;
        public static string ConstZero => string.Empty;
        public static string Dash => string.Empty;
        public static string FalseString => string.Empty;
        public static string FormCaptionNotificationCaption => string.Empty;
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
        public static string MarketValue => string.Empty;
        public static string New => string.Empty;
        public static string Space => string.Empty;
        public static string TaskPlan_PluralPostFix => string.Empty;
        public static string TaskPlan_TriggerDefinedDates => string.Empty;
        public static string TaskPlan_TriggerSpecificDate => string.Empty;
        public static string TaskPlan_TriggerTimePeriods => string.Empty;
        public static string TrueString => string.Empty;
        public static string VersionNumberFormatString => string.Empty;

        // Members that the business rules (010) name.
        public static string ActionReferredReason => string.Empty;
        public static string BRVehicle_DeleteVehicleBodyStyleLabel => string.Empty;
        public static string BRVehicle_DeleteVehicleChassisLabel => string.Empty;
        public static string BRVehicle_DeleteVehicleManufacturerLabel => string.Empty;
        public static string BRVehicle_DeleteVehicleModelLabel => string.Empty;
        public static string BRVehicle_DeleteVehiclePartExeptionValidation => string.Empty;
        public static string BRVehicle_DeleteVehicleReasonLabel => string.Empty;
        public static string BRVehicle_DeleteVehicleRegoLabel => string.Empty;
        public static string BRVehicle_DeleteVehicleStockNoLabel => string.Empty;
        public static string BRVehicle_DeleteVehicleTitle => string.Empty;
        public static string BRVehicle_DeleteVehicleVariantLabel => string.Empty;
        public static string BRVehicle_DeleteVehicleVinLabel => string.Empty;
        public static string BRVehicle_SaveVehicleExpenseNotValidPeriodException => string.Empty;
        public static string BrVehicle_DeleteVehicleContactAdmin => string.Empty;
        public static string BrVehicle_DeleteVehicleSecurityException => string.Empty;
        public static string BrVehicle_To => string.Empty;
        public static string ExceptionDealerzoneCallFailed => string.Empty;
        public static string ExceptionDealerzoneMr13cCallFailed => string.Empty;
        public static string ExceptionDealerzoneMr13cReversalFailed => string.Empty;
        public static string ExceptionDealerzoneServiceInvalid => string.Empty;
        public static string ExceptionInvalidPlateOrVinShort => string.Empty;
        public static string ExceptionMr13cDownloadCallFailedException => string.Empty;
        public static string ExceptionMr13cDownloadParameterReportNameException => string.Empty;
        public static string ExceptionMr13cNoUserRegistered => string.Empty;
        public static string ExceptionMr13cPendingRegistration => string.Empty;
        public static string ExceptionNotAFullCarCheckReport => string.Empty;
        public static string ExceptionPlateIsRequired => string.Empty;
        public static string ExceptionRegistrationNotFound => string.Empty;
        public static string PolicyResultDeclined => string.Empty;
        public static string QuoteConfirmationReferralReason => string.Empty;
        public static string QuoteReferralReason => string.Empty;
        public static string SaleCancellationReason => string.Empty;
        public static string SaleCustomerNotSet => string.Empty;
        public static string SaleInsuranceSpecification => string.Empty;
        public static string SaleInsuranceSpecificationDescription => string.Empty;
        public static string SaleInsuranceSpecificationDescription2 => string.Empty;
        public static string SaleVehicleNotSet => string.Empty;
        public static string SystemEventError => string.Empty;
        public static string SystemEventErrorDescription1 => string.Empty;
        public static string SystemEventStatus => string.Empty;
        public static string SystemEventStatus2 => string.Empty;
        public static string UnsupportedProduct => string.Empty;
        public static string UnsupportedWorkflowAction => string.Empty;
    }
}
