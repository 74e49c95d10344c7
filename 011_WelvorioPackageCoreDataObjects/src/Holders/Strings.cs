/*
 * Public texts for vehicle validation, deletion notices, Dealerzone and MR13C errors, insurance
 * and sale messages, task-plan triggers, and general separators and constants. Every member is
 * expression-bodied and returns a literal; the Get methods ignore their params and return an empty
 * string. Many values are composite format strings whose numbered slots must line up with the
 * arguments passed to string.Format. Many labels end in a space or ": ", so a value appended
 * directly stays apart from the label.
 */
namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOAccPurchaseInvoice.cs, DOAccPurchaseInvoiceItem.cs, DOConfigVersion.cs, DOExportSpec.cs, DOExportVehicle.cs, DONotification.cs, DOProduct.cs, DOStatementParam.cs, DOTaskPlan.cs, DOTelvaRexSurveyResult.cs, DOVehicleAttrib.cs name, each under its working value.
    /// </summary>
    public static class Strings
    {
        public static string ConstAmpersand => "&";
        public static string DeletePromptCaption => "Confirm delete";
        /// <summary>
        /// One slot for the gear count: 6 gives "6 gears". The next line's " ({0})" starts with a
        /// space so it can follow other text.
        /// </summary>
        public static string EditPreApproveVehicle_Bind_gears_ => "{0} gears";
        public static string EditPreApproveVehicle_Bind__0_ => " ({0})";
        public static string ReplaceVehicleData => "Replace vehicle data";
        public static string ReplaceAdData => "Clear the advert's data and take the vehicle's again?";
        public static string ExtensionSpecError2 => "The listing extension is not set up, so {0} cannot run.";
        public static string ValidationAgentErrorBodyStyle => "A body style is required.";
        /// <summary>
        /// The lower bound 1886 is fixed in the text, and {0} supplies the upper year.
        /// </summary>
        public static string ValidationAgentErrorIncorrectManuYear => "The manufacture year must be between 1886 and {0}.";
        public static string ValidationAgentErrorManufacturer => "A manufacturer is required.";
        public static string ValidationAgentErrorModels => "A model is required.";
        public static string ValidationAgentErrorTransmission => "A transmission is required.";
        public static string ValidationAgentErrorWSPrice => "A wholesale price, or a tax status of no tax, is required.";
        public static string ConstEmptyString => "";
        /// <summary>
        /// Each formatted item carries its own trailing semicolon, so formatting once per value and
        /// concatenating gives "a;b;".
        /// </summary>
        public static string ConstGuidSeparatorGuid => "{0};";
        public static string ConstIntSpaceModelCaption => "{0} {1}";
        /// <summary>
        /// Six positional slots separated by semicolons; string.Format throws FormatException if
        /// fewer than six arguments are supplied.
        /// </summary>
        public static string ConstStringSemicolonStringSemicolonJoinedIntArraySemicolonIntSemicolonStringSemicolonJoinedGuidArray => "{0};{1};{2};{3};{4};{5}";
        /// <summary>
        /// Just one space, with no slots.
        /// </summary>
        public static string ConstVehicleManuModelFormat => " ";
        public static string ConstVertLine => "|";
        public static string ConstZero => "0";
        public static string Dash => "-";
        /// <summary>
        /// FalseString and TrueString equal what bool.ToString() returns, "False" and "True".
        /// </summary>
        public static string FalseString => "False";
        public static string FormCaptionNotificationCaption => "Notification: {0}";
        /// <summary>
        /// All eighteen Get methods here ignore their arguments and return an empty string.
        /// </summary>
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
        /// <summary>
        /// A bare "s" to append for a plural, the same text as Resources.CharS.
        /// </summary>
        public static string TaskPlan_PluralPostFix => "s";
        /// <summary>
        /// The two trigger formats share the text "{0} {1}". TimePeriods takes four slots separated
        /// by single spaces: (3, "days", "after", "sale") gives "3 days after sale".
        /// </summary>
        public static string TaskPlan_TriggerDefinedDates => "{0} {1}";
        public static string TaskPlan_TriggerSpecificDate => "{0} {1}";
        public static string TaskPlan_TriggerTimePeriods => "{0} {1} {2} {3}";
        public static string TrueString => "True";
        public static string VersionNumberFormatString => "{0}.{1}.{2}.{3}";

        // Members that the business rules (010) name.
        public static string ActionReferredReason => "Referral reason: ";
        /// <summary>
        /// Deletion notice labels each end in ": ", so a value appended directly follows the label;
        /// BRVehicle_DeleteVehicleTitle has one slot.
        /// </summary>
        public static string BRVehicle_DeleteVehicleBodyStyleLabel => "Body style: ";
        public static string BRVehicle_DeleteVehicleChassisLabel => "Chassis No: ";
        public static string BRVehicle_DeleteVehicleManufacturerLabel => "Manufacturer: ";
        public static string BRVehicle_DeleteVehicleModelLabel => "Model: ";
        public static string BRVehicle_DeleteVehiclePartExeptionValidation => "The vehicle has an advertising campaign, so it cannot be deleted.";
        public static string BRVehicle_DeleteVehicleReasonLabel => "Reason: ";
        public static string BRVehicle_DeleteVehicleRegoLabel => "Registration: ";
        public static string BRVehicle_DeleteVehicleStockNoLabel => "Stock No: ";
        public static string BRVehicle_DeleteVehicleTitle => "Vehicle {0} deleted";
        public static string BRVehicle_DeleteVehicleVariantLabel => "Variant: ";
        public static string BRVehicle_DeleteVehicleVinLabel => "VIN: ";
        /// <summary>
        /// Ends with ": ", so a value can follow directly.
        /// </summary>
        public static string BRVehicle_SaveVehicleExpenseNotValidPeriodException => "The expense date is not in an open accounting period: ";
        public static string BrVehicle_DeleteVehicleContactAdmin => "Contact your administrator.";
        /// <summary>
        /// Just "The " with a trailing space. BrVehicle_To starts with a space, so a word placed
        /// between the two is spaced on both sides.
        /// </summary>
        public static string BrVehicle_DeleteVehicleSecurityException => "The ";
        public static string BrVehicle_To => " licence does not allow you to delete vehicles.";
        public static string ExceptionDealerzoneCallFailed => "The Dealerzone check failed. Try again later.";
        public static string ExceptionDealerzoneMr13cCallFailed => "The Dealerzone MR13C request failed. Try again later.";
        public static string ExceptionDealerzoneMr13cReversalFailed => "The Dealerzone MR13C reversal failed. Try again later.";
        public static string ExceptionDealerzoneServiceInvalid => "The Dealerzone service is not available for this check.";
        public static string ExceptionInvalidPlateOrVinShort => "The plate or VIN was not found. Check it and try again.";
        public static string ExceptionMr13cDownloadCallFailedException => "The MR13C report could not be downloaded.";
        public static string ExceptionMr13cDownloadParameterReportNameException => "The MR13C report has no name to download.";
        public static string ExceptionMr13cNoUserRegistered => "No user is registered for MR13C with Dealerzone.";
        public static string ExceptionMr13cPendingRegistration => "The MR13C registration with Dealerzone is still pending.";
        public static string ExceptionNotAFullCarCheckReport => "This is not a full car check report.";
        public static string ExceptionPlateIsRequired => "A plate is required.";
        public static string ExceptionRegistrationNotFound => "Exception registration not found";
        /// <summary>
        /// Two slots: ("age limit", "R12") gives "The policy was declined: age limit (R12)".
        /// </summary>
        public static string PolicyResultDeclined => "The policy was declined: {0} ({1})";
        public static string QuoteConfirmationReferralReason => "Referral reason: ";
        /// <summary>
        /// Differs from the other two referral-reason labels only by its leading space, so it can
        /// follow a sentence directly.
        /// </summary>
        public static string QuoteReferralReason => " Referral reason: ";
        public static string SaleCancellationReason => "Cancellation reason: ";
        /// <summary>
        /// The not-set messages end in a space, so several concatenate into one line: "The sale has
        /// no customer. The sale has no vehicle. ".
        /// </summary>
        public static string SaleCustomerNotSet => "The sale has no customer. ";
        public static string SaleInsuranceSpecification => "Sale insurance specification: {0}, {1}";
        public static string SaleInsuranceSpecificationDescription => "Sale insurance specification description";
        public static string SaleInsuranceSpecificationDescription2 => "Sale insurance specification description 2: {0}";
        public static string SaleVehicleNotSet => "The sale has no vehicle. ";
        /// <summary>
        /// SystemEventError and SystemEventStatus each have one slot and share the base "Insurance
        /// order for sale {0}".
        /// </summary>
        public static string SystemEventError => "Insurance order for sale {0} failed";
        /// <summary>
        /// Four slots; {0} is followed by a space, so an empty first argument leaves a leading
        /// space before "Products:".
        /// </summary>
        public static string SystemEventErrorDescription1 => "{0} Products: {1}. Status: {2}. {3}";
        public static string SystemEventStatus => "Insurance order for sale {0}";
        /// <summary>
        /// Four slots; the last two are separated only by a space, so empty values leave stray
        /// spaces at the end.
        /// </summary>
        public static string SystemEventStatus2 => "Products: {0}. Status: {1}. {2} {3}";
        /// <summary>
        /// Both unsupported messages end in a space, like the not-set messages, so further text can
        /// be appended.
        /// </summary>
        public static string UnsupportedProduct => "The product is not supported. ";
        public static string UnsupportedWorkflowAction => "The workflow action is not supported. ";
    }
}
