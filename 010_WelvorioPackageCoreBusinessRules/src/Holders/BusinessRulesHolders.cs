/*
 * Keeps the business rules' named texts in static holder classes, most of them literals read
 * through static properties and many carrying composite-format placeholders such as {0:N2} that
 * are filled with string.Format. Two classes do real work: LanguageUtilities.GetMessage turns its
 * last argument into text, and LDA.Localize picks a template by key and formats its remaining
 * arguments into it. The rm.StringResource methods return string.Empty whatever they are given.
 * Nested static classes such as Localization.CoreBusinessRules.BRVehicle form the dotted names
 * callers use, and because the values are properties, none of them is a compile-time constant.
 */
namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the named strings that the business rules name as GeneralMessages, each under its working value.
    /// </summary>
    internal static class GeneralMessages
    {
        /// <summary>
        /// Break and TableBreak are HTML tags, so text joined with them shows a line break or a
        /// horizontal rule only where it is rendered as HTML; in plain text they appear literally.
        /// </summary>
        internal static string Break => "<br/>";
        /// <summary>
        /// The trailing space here and the leading ". " of CleanExportBlobsEventFiles are part of
        /// the values, so whatever is appended to each reads on with the right spacing; trimming
        /// either runs words together.
        /// </summary>
        internal static string CleanExportBlobsEventDescription => "Export images no longer needed were removed for the export ";
        internal static string CleanExportBlobsEventFiles => ". Files: ";
        internal static string CleanExportBlobsEventTitle => "Export images removed";
        /// <summary>
        /// Messages in this group end with "\r\n", so several appended one after another stay on
        /// separate lines. DoServerJobsGeneralQueueRunTasksException takes two arguments in order,
        /// the task as {0} and the failure as {1}, and string.Format throws FormatException if
        /// fewer are passed.
        /// </summary>
        internal static string DoServerJobsAdvertisingException => "The advertising jobs failed: {0}\r\n";
        internal static string DoServerJobsGeneralQueueRunTasksException => "Task {0} failed: {1}\r\n";
        internal static string DoServerJobsMarketingGenerationCriteriaException => "The marketing tasks could not be generated: {0}\r\n";
        /// <summary>
        /// Ends with ": " and has no placeholder, so the value it introduces can only follow it by
        /// concatenation.
        /// </summary>
        internal static string DoServerQueueProcessMessagePayloadTypeInvalid => "No processor handles this queue item's type: ";
        internal static string From => " from ";
        internal static string ListSeparator => ", ";
        internal static string NotAvailable => "Not available";
        /// <summary>
        /// Both take the count as {0}; the Single text says "vehicle ... matches" and the Multi
        /// text "vehicles ... match", so the caller has to choose the one that fits the count.
        /// </summary>
        internal static string NotificationMatningVehiclesMatchingOldStockMulti => "{0} vehicles already in stock also match:";
        internal static string NotificationMatningVehiclesMatchingOldStockSingle => "{0} vehicle already in stock also matches:";
        internal static string NotificationMatningVehiclesMultiTile => "New matching vehicles: {0}";
        internal static string NotificationMatningVehiclesMultiToWantedSubject => "Vehicles matching the needs of ";
        internal static string NotificationMatningVehiclesSingular => "matching ";
        internal static string NotificationMatningVehiclesTableBreak => "<hr/>";
        internal static string NotificationMatningVehiclesToWantedFooterBarry => "Open opportunity {0} to follow up.";
        /// <summary>
        /// Needs three arguments: the vehicle count, then whose needs they are, then the activity;
        /// for example 2, "the customer", 17 gives "2 vehicle(s) in stock match the needs of the
        /// customer (activity 17)."
        /// </summary>
        internal static string NotificationMatningVehiclesToWantedMultiTitle => "{0} vehicle(s) in stock match the needs of {1} (activity {2}).";
        internal static string NotificationMatningVehiclesToWantedSubject => "A vehicle matching the needs of ";
        /// <summary>
        /// The placeholders are out of order, {2} sits right before "vehicle" with no space and {1}
        /// right after it. string.Format(text, 3, "s", "used ", "customer 5", 17) gives "3 new used
        /// vehicles for customer 5 (activity 17)"; a {2} value without a trailing space runs into
        /// "vehicle", and fewer than five arguments throws FormatException.
        /// </summary>
        internal static string NotificationMatningVehiclesToWantedSubjectBarry => "{0} new {2}vehicle{1} for {3} (activity {4})";
        internal static string PackageServerServerError => "The server jobs failed: {0}\r\n";
        internal static string PackageServerServerHandledException => "{0}\r\n{1}\r\n";
        internal static string PackageServerServerWarningPlaceholder => "Task {0} is due.\r\n";
        internal static string ServerErrorTaskNeverCompletedMessage => "Task {0} never completed and was abandoned.";
        internal static string ServerUserEmailAddress => "Server user email address: {0}";
        internal static string ServerUserFirstName => "Server user first name";
        internal static string ServerUserLastName => "Server user last name";
        internal static string VehicleWantedColour => "Colour: ";
        /// <summary>
        /// The engine size texts come in three forms: both bounds, only a lower bound (From) and
        /// only an upper bound (To); the odometer, price and year texts below follow the same
        /// pattern.
        /// </summary>
        internal static string VehicleWantedEngineSize => "{0} to {1} cc";
        internal static string VehicleWantedEngineSizeFrom => "from {0} cc";
        internal static string VehicleWantedEngineSizeLabel => "Engine size: ";
        internal static string VehicleWantedEngineSizeTo => "up to {0} cc";
        internal static string VehicleWantedFuelType => "Fuel type: ";
        internal static string VehicleWantedHeading => " is looking for:";
        internal static string VehicleWantedMake => "Make: ";
        internal static string VehicleWantedModel => "Model: ";
        /// <summary>
        /// The custom format #,##0 rounds to a whole number and groups thousands with the current
        /// culture's separator: 12000 and 85000.4 give "12,000 to 85,000 km" under an English
        /// culture, and 12345.6 gives "12,346".
        /// </summary>
        internal static string VehicleWantedOdo => "{0:#,##0} to {1:#,##0} km";
        internal static string VehicleWantedOdoFrom => "from {0:#,##0} km";
        internal static string VehicleWantedOdoLabel => "Odometer: ";
        internal static string VehicleWantedOdoTo => "up to {0:#,##0} km";
        /// <summary>
        /// The dollar signs are literal characters outside the format items, so they stay "$" in
        /// every culture; only the digit grouping follows the culture.
        /// </summary>
        internal static string VehicleWantedPrice => "${0:#,##0} to ${1:#,##0}";
        internal static string VehicleWantedPriceFrom => "from ${0:#,##0}";
        internal static string VehicleWantedPriceLabel => "Price: ";
        internal static string VehicleWantedPriceTo => "up to ${0:#,##0}";
        internal static string VehicleWantedSeats => "Seats: ";
        internal static string VehicleWantedTransmission => "Transmission: ";
        internal static string VehicleWantedVariant => "Variant: ";
        internal static string VehicleWantedYear => "Year: ";
        internal static string VehicleWantedYears => "{0} to {1}";
        internal static string VehicleWantedYearsFrom => "{0} or newer";
        internal static string VehicleWantedYearsTo => "{0} or older";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as Localization, each under its working value.
    /// </summary>
    internal static class Localization
    {
        /// <summary>
        /// The nesting gives names such as
        /// Localization.CoreBusinessRules.BRVehicle.SaveVehicleAdvertsVehicle, which every caller
        /// spells out; moving a member to another nested class changes that name.
        /// </summary>
        internal static class CoreBusinessRules
        {
            internal static class BRVehicle
            {
                /// <summary>
                /// The description takes one argument and has no line break, while the other three
                /// texts here each end with "\r\n", so appending them gives one line each.
                /// </summary>
                internal static string SaveVehicleAdvertsDescription => "Adverts of {0} changed";
                internal static string SaveVehicleAdvertsNewAdverts => "New adverts: {0}\r\n";
                internal static string SaveVehicleAdvertsOldAdverts => "Old adverts: {0}\r\n";
                internal static string SaveVehicleAdvertsVehicle => "Vehicle: {0}\r\n";
                internal static string VehicleAdvertBestProspectMandatory => "Set up the best prospect advert first.";
                internal static string VehicleAdvertFacebookCostPerClickMandatory => "Enter a Facebook cost per click above zero.";
                internal static string VehicleAdvertFacebookMandatory => "Set up the Facebook advert first.";
                /// <summary>
                /// N2 gives two decimals and culture-dependent thousands grouping, so 1500 becomes
                /// "1,500.00" under an English culture; the other monthly budget text formats the
                /// same way.
                /// </summary>
                internal static string VehicleAdvertFacebookMinimumMonthlyBudget => "The Facebook monthly budget must be at least {0:N2}.";
                internal static string VehicleAdvertGoogleCostPerClickMandatory => "Enter a Google cost per click above zero.";
                internal static string VehicleAdvertGoogleMandatory => "Set up the Google advert first.";
                internal static string VehicleAdvertGoogleMinimumMonthlyBudget => "The Google monthly budget must be at least {0:N2}.";
            }
        }
        internal static class CoreDataObjects
        {
            /// <summary>
            /// The age-group texts overlap, for example 18-34 covers the years of 25-34, and NotSet
            /// and AllAges are texts separate from every range.
            /// </summary>
            internal static class VehicleAdvertAgeGroup
            {
                internal static string Age18_24 => "18-24";
                internal static string Age18_34 => "18-34";
                internal static string Age18_44 => "18-44";
                internal static string Age18_54 => "18-54";
                internal static string Age18_64 => "18-64";
                internal static string Age25_34 => "25-34";
                internal static string Age25_44 => "25-44";
                internal static string Age25_54 => "25-54";
                internal static string Age25_64 => "25-64";
                internal static string Age35Plus => "35+";
                internal static string Age35_44 => "35-44";
                internal static string Age35_54 => "35-54";
                internal static string Age35_64 => "35-64";
                internal static string Age45Plus => "45+";
                internal static string Age45_54 => "45-54";
                internal static string Age45_64 => "45-64";
                internal static string Age55Plus => "55+";
                internal static string Age55_64 => "55-64";
                internal static string Age65Plus => "65+";
                internal static string AllAges => "All ages";
                internal static string NotSet => "Not set";
            }
            internal static class VehicleAdvertGender
            {
                internal static string AllGenders => "All genders";
                internal static string Female => "Female";
                internal static string Male => "Male";
                internal static string NotSet => "Not set";
            }
            internal static class VehicleAdvertInterest
            {
                internal static string Boating => "Boating";
                internal static string CameraGear => "Camera gear";
                internal static string Cars => "Cars";
                internal static string Cricket => "Cricket";
                internal static string Excersing => "Exercise";
                internal static string Football => "Football";
                internal static string GardenMaintenance => "Garden maintenance";
                internal static string Gardening => "Gardening";
                internal static string Golf => "Golf";
                internal static string Healthy => "Healthy living";
                internal static string Military => "Military";
                internal static string MotorSports => "Motor sports";
                internal static string NoInterests => "No interests";
                internal static string OutdoorActivity => "Outdoor activity";
                internal static string PettingOwningAnimals => "Pets and animals";
                internal static string Photography => "Photography";
                internal static string PopMusic => "Pop music";
                internal static string Radio => "Radio";
                internal static string Rugby => "Rugby";
                internal static string SportsWithBalls => "Ball sports";
                internal static string TV => "TV";
            }
        }
    }

    /// <summary>
    /// The business rules' localisation: a message by its key, the last argument: a text key is its own
    /// text (the holders give it), a token its name in plain words.
    /// </summary>
    internal static class LanguageUtilities
    {
        /// <summary>
        /// With no arguments, or a null last argument, the result is string.Empty, and a string
        /// last argument is returned as it is. Any other last argument is turned to text by
        /// ToString, its underscores become spaces, it is trimmed, and a space goes wherever a
        /// lower-case ASCII letter is followed by an upper-case one: a value printing as
        /// SaleNotFound gives "Sale Not Found", VEHICLE_SOLD gives "VEHICLE SOLD", and digits cause
        /// no split. Arguments before the last are never read.
        /// </summary>
        internal static string GetMessage(params object[] args) => args.Length == 0 || args[args.Length - 1] == null ? string.Empty
            : args[args.Length - 1] as string ?? System.Text.RegularExpressions.Regex.Replace(args[args.Length - 1].ToString().Replace('_', ' ').Trim(), "(?<=[a-z])(?=[A-Z])", " ");
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as LibText, each under its working value.
    /// </summary>
    internal static class LibText
    {
        /// <summary>
        /// In this class a member whose name ends in _p0, _p0_p1 or _p0_p1_p2 carries exactly the
        /// placeholders {0}, {0} and {1}, or {0} to {2}; the others carry none. Comment_p0 begins
        /// with a space, so its bracketed value follows the text before it with a gap.
        /// </summary>
        internal static string Comment_p0 => " ({0})";
        internal static string CommissionOn_p0_p1 => "{0} commission: {1}";
        internal static string CommissionPurchaseOn_p0_p1 => "{0} purchase: {1}";
        internal static string CostOfEsablishmentFee => "Cost of establishment fee";
        internal static string CostOfReferralFee => "Cost of referral fee";
        internal static string CustomerEsablishmentFee => "Customer establishment fee";
        internal static string CustomerReferralFee => "Customer referral fee";
        internal static string CustomerSecurityRegistrationFee => "Customer security registration fee";
        internal static string DataTypeDOChannelCommission => "Channel commission";
        internal static string Empty => "";
        internal static string LenderEsablishmentFee => "Lender establishment fee";
        internal static string LenderReferralFee => "Lender referral fee";
        internal static string LenderSecurityRegistrationFee => "Lender security registration fee";
        internal static string ProfitAdminFee => "Admin fee profit";
        internal static string ProfitFinanceTermsMarkup => "Finance terms markup";
        internal static string QTYMultiplier_p0 => "x {0}";
        internal static string SaleOf_p0_p1_p2 => "{0} sale: {1} ({2})";
        internal static string Sale_p0_p1 => "{0} - sale {1}";
        internal static string SecurityRegistrationFee => "Security registration fee";
        internal static string Space => " ";
        internal static string TypeProductConstruction => "Construction";
        internal static string TypeProductCreditProtection => "Credit protection";
        internal static string TypeProductExtra => "Extra";
        internal static string TypeProductFact => "Fact";
        internal static string TypeProductMaintenancePlan => "Maintenance plan";
        internal static string TypeProductRepairs => "Repairs";
        internal static string TypeProductWarranty => "Warranty";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as MessageProperty, each under its working value.
    /// </summary>
    internal static class MessageProperty
    {
        /// <summary>
        /// The header has no placeholder and ends with a colon, and the item text begins with
        /// "\r\n", so each formatted item appended to the header starts on a new line as {0}
        /// followed by {1} in brackets.
        /// </summary>
        internal static string ErrorReleatedSalesExist => "The sale cannot be deleted while it has scheme warranty or licence fee products:";
        internal static string ErrorReleatedSalesExistItem => "\r\n{0} ({1})";
        internal static string ErrorSaleHasIncompleteESignOrAppTracker => "The sale cannot be deleted while it has incomplete signing requests.";
        /// <summary>
        /// A custom numeric format: 1234.5 gives "1,234.50", 0 gives "0.00" and -7 gives "-7.00"
        /// under an English culture; Dictionary.FORMAT_COMMAL_NUMBERS holds the same text in a
        /// separate member.
        /// </summary>
        internal static string FormatCurrency_2FDNoBlank => "#,##0.00";
        /// <summary>
        /// Most label texts here end with "\r\n", so a summary built by appending them has one
        /// label per line; LabelDealer, LabelInsuranceCustomer,
        /// LabelComment_SaleCountOut_Opportunity and LabelSaleReasonDeletion do not.
        /// </summary>
        internal static string LabelAdditionalCost => "Additional cost: {0} {1:N2}\r\n";
        internal static string LabelAmount => "Amount financed: {0:N2}\r\n";
        internal static string LabelBranch => "Branch: {0}\r\n";
        /// <summary>
        /// {0} sits directly before "Sale" with no separator, so any spacing or line break between
        /// earlier text and this comment has to come from the {0} value itself.
        /// </summary>
        internal static string LabelComment_SaleCountOut_Opportunity => "{0}Sale moved to opportunity {1}: {2}";
        internal static string LabelCommissionToPay => "Commission to pay: {0:N2} ({1})\r\n";
        internal static string LabelCostEstimate => "Establishment fee: {0:N2}\r\n";
        internal static string LabelCustomer => "Customer: {0}\r\n";
        /// <summary>
        /// {0:d} uses the culture's short date pattern, so the same date prints differently under
        /// different cultures; LabelSettlementDate uses the same specifier.
        /// </summary>
        internal static string LabelDate => "Date: {0:d}\r\n";
        internal static string LabelDealer => "Dealer";
        internal static string LabelDiscountApplied => "Discount applied: {0} {1:N2}\r\n";
        internal static string LabelFinanceCompany => "Finance company: {0}\r\n";
        internal static string LabelHowIsTheVehicleCovered => "How the vehicle is covered: {0}\r\n";
        internal static string LabelInsurance => "Insurance arranged by: {0}\r\n";
        internal static string LabelInsuranceCompany => "Insurance company: {0}\r\n";
        internal static string LabelInsuranceCustomer => "Customer";
        internal static string LabelInsuranceFee => "Licence fee: {0} {1:N2}\r\n";
        internal static string LabelInsurancePolicyNo => "Policy number: {0}\r\n";
        internal static string LabelNo => "Sale number: {0}\r\n";
        internal static string LabelPayment1 => "Payment 1: {0:N2}\r\n";
        internal static string LabelPayment2 => "Payment 2: {0:N2}\r\n";
        internal static string LabelPayment3 => "Payment 3: {0:N2}\r\n";
        internal static string LabelRODCharged => "Road costs charged: {0} {1:N2}\r\n";
        internal static string LabelRebateApplied => "Rebate applied: {0} {1:N2}\r\n";
        /// <summary>
        /// Five arguments in order: the amount with two decimals, the date as a short date, then
        /// {2}, {3} and {4} written as they are, with one space between {3} and {4}; fewer than
        /// five throws FormatException.
        /// </summary>
        internal static string LabelReceipts => "Receipt: {0:N2} on {1:d} by {2}, reference {3} {4}\r\n";
        internal static string LabelReference => "Reference: {0}\r\n";
        internal static string LabelReferralMethod => "Referral method: {0}\r\n";
        internal static string LabelRegFee_Sentence => "Referral fee: {0:N2}\r\n";
        internal static string LabelSaleCustomField => "{0}: {1}\r\n";
        internal static string LabelSalePerson_Sentence => "Salesperson: {0}\r\n";
        internal static string LabelSaleProduct => "Product: {0} from {1}, {2:N2}\r\n";
        internal static string LabelSaleReasonDeletion => "Sale {0} deleted";
        internal static string LabelSaleStatus => "Sale status: {0}\r\n";
        internal static string LabelSaleType => "Sale type: {0}\r\n";
        internal static string LabelSalesManager => "Sales manager: {0}\r\n";
        internal static string LabelSchemeWarrant => "Scheme warranty: {0}, benefit {1:N2}, joint {2}, price {3:N2}\r\n";
        internal static string LabelSettlementDate => "Settlement date: {0:d}\r\n";
        /// <summary>
        /// The percent sign is outside the format item, so it is literal and the rate is written
        /// unscaled: 9.5 gives "9.5%". Inside a format specifier, as in {2:P} or {2:0%}, the value
        /// would be multiplied by 100.
        /// </summary>
        internal static string LabelTerm => "Term: {0} {1} at {2}%\r\n";
        internal static string LabelVehicle => "Vehicle: {0}\r\n";
        internal static string LabelVehiclePrice => "Vehicle price: {0} {1:N2}\r\n";
        /// <summary>
        /// Four arguments; {1} and {2} are formatted with N2, and {3} is written unformatted after
        /// a space at the end of the line.
        /// </summary>
        internal static string LabelVehicleTradeAmount_Combined => "Trade-in: {0}, price {1:N2}, fee {2:N2} {3}\r\n";
        internal static string MessageSaleReasonDeletion => "Reason: {0}\r\n\r\n{1}";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as ExceptionMessages, each under its working value.
    /// </summary>
    internal static class ExceptionMessages
    {
        /// <summary>
        /// The activity, purchase and sale request names each take one {0}; the creation and edit
        /// notes carry no placeholder, the creation note ending with a space and the edit note
        /// beginning with "\r\n", so it starts a new line after the earlier text.
        /// </summary>
        internal static string DigitalSigningActivityRequestName => "Test drive {0}";
        internal static string DigitalSigningActivityRequestTypeNotImplemented => "A {0} activity cannot be signed; only a test drive can.";
        internal static string DigitalSigningGivenNameAndEmailRequired => "The customer needs a given name and an e-mail address to sign.";
        internal static string DigitalSigningInvalidEmail => "The customer's e-mail address is not valid.";
        internal static string DigitalSigningInvalidSupplierEmail => "The supplier's e-mail address is not valid.";
        internal static string DigitalSigningPurchaseRequestName => "Purchase of stock number {0}";
        internal static string DigitalSigningRequestCreationNote => "Created ";
        internal static string DigitalSigningRequestEditNote => "\r\nSent again ";
        internal static string DigitalSigningRequestNoVehicle => "No vehicle";
        internal static string DigitalSigningSaleRequestName => "Sale {0}";
        internal static string DigitalSigningSalespersonRequired => "Select a salesperson for the sale before it is sent for signing.";
        internal static string DigitalSigningSupplierRequired => "The purchase needs a supplier with an e-mail address before it is sent for signing.";
        internal static string JetSignMissingVariableData => "The test drive needs a dealership, vehicle, customer and salesperson before it can be signed.";
        internal static string JetSignMissingVehicleVariableData => "The vehicle needs a dealership and a supplier before its purchase can be signed.";
        internal static string SigningNoSupplierDetails => "The vehicle has no purchase cost expense, so it has no supplier to sign.";
        internal static string SigningNotAuthorisedForThisDocument => "This document cannot be sent for signing.";
        internal static string SigningPurchaseCostRequired => "Enter the vehicle's purchase cost before it is sent for signing.";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as BRGlobal, each under its working value.
    /// </summary>
    internal static class BRGlobal
    {
        internal static string DefaultFieldSeperator => ",";
        internal static string MBIValidationExcess => "The insurer does not offer this excess.";
        internal static string MBIValidationModelYear => "The insurer does not cover this model year.";
        internal static string MBIValidationOdometerReading => "The odometer reading is above the insurer's limit.";
        internal static string MBIValidationPolicyPeriod => "The insurer does not offer this policy period.";
        /// <summary>
        /// Part1 begins with a space and Part3 begins with a comma and ends with a space; none of
        /// the three has a placeholder, so any value between them is joined by concatenation.
        /// </summary>
        internal static string PolicySchedulePart1 => " policy schedule";
        internal static string PolicySchedulePart2 => "s";
        internal static string PolicySchedulePart3 => ", contract ";
        internal static string PolicyScheduleTemplateNameSuffix => "Policy schedule template name suffix";
        internal static string QuoteTemplateNameSuffix => "Quote template name suffix";
        internal static string QuoteValidationDescColumnsRequired => "The insurer does not list this make, model and variant.";
        internal static string TaxInvoiceTemplateNameSuffix => "Tax invoice template name suffix";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as Dictionary, each under its working value.
    /// </summary>
    internal static class Dictionary
    {
        internal static string FORMAT_COMMAL_NUMBERS => "#,##0.00";
        internal static string LBL_AMOUNT_COST => "Cost: ";
        internal static string LBL_AMOUNT_PROFIT => "Profit: ";
        internal static string LBL_AMOUNT_SALE => "Sale: ";
        internal static string LBL_CLOSE_BRACKET => ")";
        internal static string LBL_EXCLUDED => "Clean vehicle fee excluded";
        internal static string LBL_INVENTORY => "Stock vehicle";
        /// <summary>
        /// LBL_MSC_TAG_X ends with a space and LBL_PLUS has a space on each side, so the text
        /// around them needs no spacing of its own.
        /// </summary>
        internal static string LBL_MSC_TAG_X => "* ";
        internal static string LBL_N_A => "N/A";
        internal static string LBL_PLUS => " + ";
        internal static string LBL_TRADE => "Trade-in vehicle";
        internal static string LBL_UNASSIGNED => "Unassigned";
        internal static string LBL_VEHICLE => "----------------------------------------";
        internal static string MSG_SALE_BALANCE_UNALLOCATED => "The sale has an unallocated balance of {0} {1:N2}.";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as Const, each under its working value.
    /// </summary>
    internal static class Const
    {
        /// <summary>
        /// eCRLF_common is the two-character "\r\n" pair; splitting CRLF text on eLF_common alone
        /// leaves a trailing "\r" on each line, which eCR_common can then trim. eZeroLength_common
        /// and eZero_common are both the integer 0.
        /// </summary>
        internal static string eCRLF_common => "\r\n";
        internal static string eCR_common => "\r";
        internal static string eFM_common => "E FM common";
        internal static string eLF_common => "\n";
        internal static int eZeroLength_common => 0;
        internal static int eZero_common => 0;
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as ItemTypeC, each under its working value.
    /// </summary>
    internal static class ItemTypeC
    {
        /// <summary>
        /// CI is a prefix of CID, so only an exact comparison tells them apart; the texts are mixed
        /// case, so an ordinal match against "ci" or "Cid" fails.
        /// </summary>
        internal static string Automatic => "Automatic";
        internal static string CC => "CC";
        internal static string CI => "CI";
        internal static string CID => "CID";
        internal static string Cloth => "Cloth";
        internal static string HP => "HP";
        internal static string HorsePower => "Horse power";
        internal static string KW => "KW";
        internal static string Leather => "Leather";
        internal static string Manual => "Manual";
        internal static string PS => "PS";
        internal static string Tiptronic => "Tiptronic";
        internal static string TiptronicS => "Tiptronic s";
        internal static string Triptronic => "Triptronic";
        internal static string Vinyl => "Vinyl";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as Common, each under its working value.
    /// </summary>
    internal static class Common
    {
        internal static class Resources
        {
            /// <summary>
            /// Reached as Common.Resources.GeneralPublic.X; this Resources is a different class
            /// from the Resources holder in the vehicle supplier namespace.
            /// </summary>
            internal static class GeneralPublic
            {
                internal static string AuctionSheetDocumentDescription => "Auction sheet";
                internal static string CustomFieldNameVehicleDeliveryNote => "Custom field name vehicle delivery note";
                internal static string ImportQueueFeatureCommentStart => "Comment: ";
                internal static string ImportQueueFeatureDescriptionStart => "Description: ";
                internal static string ImportQueueFeatureEnd => "";
                internal static string ImportQueueFeatureRefStart => "Reference: ";
                internal static string ImportQueueFeaturesStart => "Supplier details:";
                internal static string ImportQueueFeaturesStartItem => "Features:\r\n";
                internal static string ImportQueueFeaturesStartTable => "\r\n";
                /// <summary>
                /// {1:g} is the culture's general date with short time, which shows hours and
                /// minutes but no seconds.
                /// </summary>
                internal static string ImportQueuePurchaseDesc => "Imported from {0} on {1:g}";
                internal static string InitialRegImageDocumentDescription => "Initial registration image";
            }
        }
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as rm, each under its working value.
    /// </summary>
    internal static class rm
    {
        internal static class StringResource
        {
            /// <summary>
            /// Every method here ignores its arguments and returns string.Empty; args is never
            /// read, so no arguments or even a null array give the same result.
            /// </summary>
            internal static string adE(params object[] args) => string.Empty;
            internal static string adF(params object[] args) => string.Empty;
            internal static string adG(params object[] args) => string.Empty;
            internal static string ade(params object[] args) => string.Empty;
            internal static string adf(params object[] args) => string.Empty;
            internal static string yC(params object[] args) => string.Empty;
        }
    }

    /// <summary>
    /// Holder of the sale rules' messages that the business rules name as LDA: the first argument is the
    /// message's key, the others fill its placeholders in order; an unknown key gives an empty string.
    /// </summary>
    internal static class LDA
    {
        /// <summary>
        /// The first argument picks one of four templates. When there are no arguments, the first
        /// is not a string, or its text is not one of the keys, the result is string.Empty; key
        /// matching is exact and case-sensitive. Otherwise the remaining arguments fill the
        /// placeholders: Localize("VEHICLE_NOT_DELETESALE", "ABC123", 42) gives "Vehicle ABC123
        /// cannot be deleted while it is on sale 42."; extra arguments are ignored.
        /// </summary>
        internal static string Localize(params object[] args)
        {
            // The "as string" cast turns a non-string key into null, which falls through to the
            // discard arm.
            string text = args.Length == 0 ? null : (args[0] as string) switch
            {
                "VEHICLE_READ_ONLY_EXCEPTION1" => "Vehicle {0} is read-only, so it cannot be removed from the sale.",
                "VEHICLE_NOT_DELETESALE" => "Vehicle {0} cannot be deleted while it is on sale {1}.",
                "OTHER_DELSALE_SPC" => "Removed from special purchase sale {0}",
                "VEHICLE_ALREADY_ADDED" => "Vehicle {0} is already on a sale.",
                _ => null,
            };
            // This check has to come before the array below: with no arguments args.Length - 1 is
            // -1, and new object[-1] would throw an OverflowException.
            if (text == null)
                return string.Empty;
            // Copies every argument after the key, in order, so args[1] becomes {0} and args[2]
            // becomes {1}.
            object[] values = new object[args.Length - 1];
            System.Array.Copy(args, 1, values, 0, values.Length);
            // The values array is passed as the params array of string.Format, so each element
            // fills its own placeholder; a key with placeholders and too few values, such as
            // VEHICLE_NOT_DELETESALE with one value, throws FormatException.
            return string.Format(text, values);
        }
    }
}
