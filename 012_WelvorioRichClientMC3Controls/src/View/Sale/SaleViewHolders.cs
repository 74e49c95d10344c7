using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    /// <summary>
    /// Commands that the sale's trade-in row (PassengerSaleVehiclePurchase) raises; the sale form
    /// (015) compares them under CommandText. Each is its own name, but ViewVehicle.
    /// </summary>
    public static class CommandNames
    {
        public const string PurchasedCheckUpdateTradeInAndEncumbrance = "PurchasedCheckUpdateTradeInAndEncumbrance";
        public const string FetchFinancialSummary = "FetchFinancialSummary";
        // The trade-in row's stock number opens its vehicle as the sale row's does: the sale form's edit of a sale vehicle.
        public const string ViewVehicle = PassengerSaleVehicleSale.SaleVehicleEdit;
        // Commands that the sale product qualify view and its driver rows raise.
        public const string DriverDelete = "DriverDelete";
        public const string DriverLicenceTypeMenu = "DriverLicenceTypeMenu";
        public const string FinanceCompanyMenu = "FinanceCompanyMenu";
        public const string InsuranceCompanyMenu = "InsuranceCompanyMenu";
        public const string InsuranceCompanyViewForm = "InsuranceCompanyViewForm";
        public const string PolicyUsageTypeMenu = "PolicyUsageTypeMenu";
        public const string VehicleBodyTypeMenu = "VehicleBodyTypeMenu";
        public const string VehicleBrandSegmentMenu = "VehicleBrandSegmentMenu";
        public const string VehicleColourMenu = "VehicleColourMenu";
        public const string VehicleFuelTypeMenu = "VehicleFuelTypeMenu";
        public const string VehicleManufacturerMenu = "VehicleManufacturerMenu";
        public const string VehicleModelMenu = "VehicleModelMenu";
        public const string VehiclePUsageTypeMenu = "VehiclePUsageTypeMenu";
        public const string VehicleUsageTypeMenu = "VehicleUsageTypeMenu";
    }

    /// <summary>
    /// Command that the quote's insurance view (PassengerQuoteProductInsurance) raises when a price
    /// changes, so that the encashment amount is recalculated. Its own name.
    /// </summary>
    public static class SalePriceBinder
    {
        public const string CommandUpdateEncashmentAmount = "CommandUpdateEncashmentAmount";
    }

    /// <summary>
    /// Texts of the sale product quote view, whose resource file is not in the source: each holds what its name says.
    /// </summary>
    internal static class CommonTexts
    {
        internal static string OptionPleaseSelect => "Please select";
    }

    /// <summary>
    /// Texts of the sale product qualify view and its driver rows, whose resource file is not in the
    /// source: the date separator its date box types and the formats it fills.
    /// </summary>
    internal static class StringResources
    {
        internal static string DriverStep => "{0}";
    }

    internal static class Decisionmate
    {
        internal static string RegexSeparator() => "-";
        internal static string RegexEmpty() => string.Empty;
        internal static string RegexCompanyMessage() => "{0}";
        internal static string RegexExcluded() => "\0";
        internal static string RegexStatement1() => "{0}";
        internal static string RegexStatement2() => "{0}";
        internal static string RegexStatement3() => "{0}";
        internal static string MessageSeparator() => ", ";
        internal static string RegexMessage() => "{0}";
    }

    /// <summary>
    /// Messages and captions of the qualify view, in plain words from their names (the credit card
    /// caption is the suffix its payment frequencies take).
    /// </summary>
    internal static class AppResourceTranslation
    {
        internal static string Val_PleaseReviewFixFinanceAmount => "Please review and fix the finance amount.";
        internal static string Val_NotAcknowledgeDisclaimer => "The disclaimer has not been acknowledged.";
        internal static string Val_QuestionRequired => "Please answer the required questions:";
        internal static string Cap_CreditCard => " (credit card)";
        // The command that tells the wizard the step is done; its own name.
        internal static string Cmd_NextStep => "Cmd_NextStep";
    }

    /// <summary>
    /// The qualify view's confirm caption, amount format and the amount shown when none formats.
    /// </summary>
    internal static class CommonStrings
    {
        internal static string Cap_Confirm => "Confirm";
        internal static string FormatCurrency2 => "N2";
        internal static string DefaultCurrency => "0.00";
        internal static string FormatDateTimeOffsetRef => "yyyy-MM-dd";
    }

    internal static class StringMaintenanceSales
    {
        internal static string InstalmentInvalid_Msg => "{0} {1}";
        internal static string LblInstalment => "{0:N2}";
    }

    /// <summary>
    /// The payment type's name by which the qualify view tells a card payment.
    /// </summary>
    internal static class StringProductQuote
    {
        internal static string PayByCard_Selected => "Pay by card";
    }

    /// <summary>
    /// The extra questions that the qualify view asks, by the field type their dealerzone question
    /// carries (the business rules give the add-on questions these types).
    /// </summary>
    internal static class PassengerQualificationQuestion
    {
        internal const FormFieldType HireRewardOption = FormFieldType.CheckBoxHirevehicle;
        internal const FormFieldType RoadsideAssistance = FormFieldType.Sale_Product_Option_RoadsideAssistance;
        internal const FormFieldType AdditionalTowingCapacity = FormFieldType.CheckBoxAdditionalTowingAllowance;
        internal const FormFieldType ConsumableCoverRequired = FormFieldType.CheckBoxConsumableCover;
        internal const FormFieldType DiagnosticRequired = FormFieldType.CheckBoxDiagnosticCover;
    }
}
