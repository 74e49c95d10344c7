namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the named strings that the business rules name as GeneralMessages, each under its working value.
    /// </summary>
    internal static class GeneralMessages
    {
        internal static string Break => "<br/>";
        internal static string CleanExportBlobsEventDescription => "Clean export blobs event description: ";
        internal static string CleanExportBlobsEventFiles => "Clean export blobs event files: ";
        internal static string CleanExportBlobsEventTitle => "Clean export blobs event title";
        internal static string DoServerJobsAdvertisingException => "Do server jobs advertising exception: {0}";
        internal static string DoServerJobsGeneralQueueRunTasksException => "Do server jobs general queue run tasks exception: {0}, {1}";
        internal static string DoServerJobsMarketingGenerationCriteriaException => "Do server jobs marketing generation criteria exception: {0}";
        internal static string DoServerQueueProcessMessagePayloadTypeInvalid => "Do server queue process message payload type invalid: ";
        internal static string From => "From: ";
        internal static string ListSeparator => ", ";
        internal static string NotAvailable => "Not available";
        internal static string NotificationMatningVehiclesMatchingOldStockMulti => "Notification matning vehicles matching old stock multi: {0}";
        internal static string NotificationMatningVehiclesMatchingOldStockSingle => "Notification matning vehicles matching old stock single: {0}";
        internal static string NotificationMatningVehiclesMultiTile => "Notification matning vehicles multi tile: {0}";
        internal static string NotificationMatningVehiclesMultiToWantedSubject => "Notification matning vehicles multi to wanted subject: ";
        internal static string NotificationMatningVehiclesSingular => "Notification matning vehicles singular";
        internal static string NotificationMatningVehiclesTableBreak => "Notification matning vehicles table break";
        internal static string NotificationMatningVehiclesToWantedFooterBarry => "Notification matning vehicles to wanted footer barry: {0}";
        internal static string NotificationMatningVehiclesToWantedMultiTitle => "Notification matning vehicles to wanted multi title: {0}, {1}, {2}";
        internal static string NotificationMatningVehiclesToWantedSubject => "Notification matning vehicles to wanted subject: ";
        internal static string NotificationMatningVehiclesToWantedSubjectBarry => "Notification matning vehicles to wanted subject barry";
        internal static string PackageServerServerError => "Package server server error: {0}";
        internal static string PackageServerServerHandledException => "Package server server handled exception: {0}, {1}";
        internal static string PackageServerServerWarningPlaceholder => "Package server server warning placeholder";
        internal static string ServerErrorTaskNeverCompletedMessage => "Server error task never completed message: {0}";
        internal static string ServerUserEmailAddress => "Server user email address: {0}";
        internal static string ServerUserFirstName => "Server user first name";
        internal static string ServerUserLastName => "Server user last name";
        internal static string VehicleWantedColour => "Vehicle wanted colour: ";
        internal static string VehicleWantedEngineSize => "Vehicle wanted engine size: {0}, {1}";
        internal static string VehicleWantedEngineSizeFrom => "Vehicle wanted engine size from: {0}";
        internal static string VehicleWantedEngineSizeLabel => "Vehicle wanted engine size label: ";
        internal static string VehicleWantedEngineSizeTo => "Vehicle wanted engine size to: {0}";
        internal static string VehicleWantedFuelType => "Vehicle wanted fuel type: ";
        internal static string VehicleWantedHeading => "Vehicle wanted heading";
        internal static string VehicleWantedMake => "Vehicle wanted make: ";
        internal static string VehicleWantedModel => "Vehicle wanted model: ";
        internal static string VehicleWantedOdo => "Vehicle wanted odo: {0}, {1}";
        internal static string VehicleWantedOdoFrom => "Vehicle wanted odo from: {0}";
        internal static string VehicleWantedOdoLabel => "Vehicle wanted odo label: ";
        internal static string VehicleWantedOdoTo => "Vehicle wanted odo to: {0}";
        internal static string VehicleWantedPrice => "Vehicle wanted price: {0}, {1}";
        internal static string VehicleWantedPriceFrom => "Vehicle wanted price from: {0}";
        internal static string VehicleWantedPriceLabel => "Vehicle wanted price label: ";
        internal static string VehicleWantedPriceTo => "Vehicle wanted price to: {0}";
        internal static string VehicleWantedSeats => "Vehicle wanted seats: ";
        internal static string VehicleWantedTransmission => "Vehicle wanted transmission: ";
        internal static string VehicleWantedVariant => "Vehicle wanted variant: ";
        internal static string VehicleWantedYear => "Vehicle wanted year: ";
        internal static string VehicleWantedYears => "Vehicle wanted years: {0}, {1}";
        internal static string VehicleWantedYearsFrom => "Vehicle wanted years from: {0}";
        internal static string VehicleWantedYearsTo => "Vehicle wanted years to: {0}";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as Localization, each under its working value.
    /// </summary>
    internal static class Localization
    {
        internal static class CoreBusinessRules
        {
            internal static class BRVehicle
            {
                internal static string SaveVehicleAdvertsDescription => "Save vehicle adverts description: {0}";
                internal static string SaveVehicleAdvertsNewAdverts => "Save vehicle adverts new adverts: {0}";
                internal static string SaveVehicleAdvertsOldAdverts => "Save vehicle adverts old adverts: {0}";
                internal static string SaveVehicleAdvertsVehicle => "Save vehicle adverts vehicle: {0}";
                internal static string VehicleAdvertBestProspectMandatory => "Vehicle advert best prospect mandatory";
                internal static string VehicleAdvertFacebookCostPerClickMandatory => "Vehicle advert facebook cost per click mandatory";
                internal static string VehicleAdvertFacebookMandatory => "Vehicle advert facebook mandatory";
                internal static string VehicleAdvertFacebookMinimumMonthlyBudget => "Vehicle advert facebook minimum monthly budget: {0}";
                internal static string VehicleAdvertGoogleCostPerClickMandatory => "Vehicle advert google cost per click mandatory";
                internal static string VehicleAdvertGoogleMandatory => "Vehicle advert google mandatory";
                internal static string VehicleAdvertGoogleMinimumMonthlyBudget => "Vehicle advert google minimum monthly budget: {0}";
            }
        }
        internal static class CoreDataObjects
        {
            internal static class VehicleAdvertAgeGroup
            {
                internal static string Age18_24 => "Age 18 24";
                internal static string Age18_34 => "Age 18 34";
                internal static string Age18_44 => "Age 18 44";
                internal static string Age18_54 => "Age 18 54";
                internal static string Age18_64 => "Age 18 64";
                internal static string Age25_34 => "Age 25 34";
                internal static string Age25_44 => "Age 25 44";
                internal static string Age25_54 => "Age 25 54";
                internal static string Age25_64 => "Age 25 64";
                internal static string Age35Plus => "Age 35 plus";
                internal static string Age35_44 => "Age 35 44";
                internal static string Age35_54 => "Age 35 54";
                internal static string Age35_64 => "Age 35 64";
                internal static string Age45Plus => "Age 45 plus";
                internal static string Age45_54 => "Age 45 54";
                internal static string Age45_64 => "Age 45 64";
                internal static string Age55Plus => "Age 55 plus";
                internal static string Age55_64 => "Age 55 64";
                internal static string Age65Plus => "Age 65 plus";
                internal static string AllAges => "All ages";
                internal static string NotSet => "Not set";
            }
            internal static class VehicleAdvertGender
            {
                internal static string AllGenders => "All genders";
                internal static string Male => "Male";
                internal static string NotSet => "Not set";
            }
            internal static class VehicleAdvertInterest
            {
                internal static string Boating => "Boating";
                internal static string CameraGear => "Camera gear";
                internal static string Cars => "Cars";
                internal static string Cricket => "Cricket";
                internal static string Excersing => "Excersing";
                internal static string Football => "Football";
                internal static string GardenMaintenance => "Garden maintenance";
                internal static string Gardening => "Gardening";
                internal static string Golf => "Golf";
                internal static string Healthy => "Healthy";
                internal static string Military => "Military";
                internal static string MotorSports => "Motor sports";
                internal static string NoInterests => "No interests";
                internal static string OutdoorActivity => "Outdoor activity";
                internal static string PettingOwningAnimals => "Petting owning animals";
                internal static string Photography => "Photography";
                internal static string PopMusic => "Pop music";
                internal static string Radio => "Radio";
                internal static string Rugby => "Rugby";
                internal static string SportsWithBalls => "Sports with balls";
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
        internal static string GetMessage(params object[] args) => args.Length == 0 || args[args.Length - 1] == null ? string.Empty
            : args[args.Length - 1] as string ?? System.Text.RegularExpressions.Regex.Replace(args[args.Length - 1].ToString().Replace('_', ' ').Trim(), "(?<=[a-z])(?=[A-Z])", " ");
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as LibText, each under its working value.
    /// </summary>
    internal static class LibText
    {
        internal static string Comment_p0 => "Comment p 0: {0}";
        internal static string CommissionOn_p0_p1 => "Commission on p 0 p 1: {0}, {1}";
        internal static string CommissionPurchaseOn_p0_p1 => "Commission purchase on p 0 p 1: {0}, {1}";
        internal static string CostOfEsablishmentFee => "Cost of esablishment fee";
        internal static string CostOfReferralFee => "Cost of referral fee";
        internal static string CustomerEsablishmentFee => "Customer esablishment fee";
        internal static string CustomerReferralFee => "Customer referral fee";
        internal static string CustomerSecurityRegistrationFee => "Customer security registration fee";
        internal static string DataTypeDOChannelCommission => "Data type DO channel commission";
        internal static string Empty => "";
        internal static string LenderEsablishmentFee => "Lender esablishment fee";
        internal static string LenderReferralFee => "Lender referral fee";
        internal static string LenderSecurityRegistrationFee => "Lender security registration fee";
        internal static string ProfitAdminFee => "Profit admin fee";
        internal static string ProfitFinanceTermsMarkup => "Profit finance terms markup";
        internal static string QTYMultiplier_p0 => "QTY multiplier p 0: {0}";
        internal static string SaleOf_p0_p1_p2 => "Sale of p 0 p 1 p 2: {0}, {1}, {2}";
        internal static string Sale_p0_p1 => "Sale p 0 p 1: {0}, {1}";
        internal static string SecurityRegistrationFee => "Security registration fee";
        internal static string Space => " ";
        internal static string TypeProductConstruction => "Type product construction";
        internal static string TypeProductCreditProtection => "Type product credit protection";
        internal static string TypeProductExtra => "Type product extra";
        internal static string TypeProductFact => "Type product fact";
        internal static string TypeProductMaintenancePlan => "Type product maintenance plan";
        internal static string TypeProductRepairs => "Type product repairs";
        internal static string TypeProductWarranty => "Type product warranty";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as MessageProperty, each under its working value.
    /// </summary>
    internal static class MessageProperty
    {
        internal static string ErrorReleatedSalesExist => "Error releated sales exist";
        internal static string ErrorReleatedSalesExistItem => "Error releated sales exist item";
        internal static string ErrorSaleHasIncompleteESignOrAppTracker => "Error sale has incomplete e sign or app tracker";
        internal static string FormatCurrency_2FDNoBlank => "#,##0.00";
        internal static string LabelAdditionalCost => "Label additional cost";
        internal static string LabelAmount => "Label amount";
        internal static string LabelBranch => "Label branch";
        internal static string LabelComment_SaleCountOut_Opportunity => "Label comment sale count out opportunity";
        internal static string LabelCommissionToPay => "Label commission to pay";
        internal static string LabelCostEstimate => "Label cost estimate";
        internal static string LabelCustomer => "Label customer";
        internal static string LabelDate => "Label date";
        internal static string LabelDealer => "Label dealer";
        internal static string LabelDiscountApplied => "Label discount applied";
        internal static string LabelFinanceCompany => "Label finance company";
        internal static string LabelHowIsTheVehicleCovered => "Label how is the vehicle covered";
        internal static string LabelInsurance => "Label insurance";
        internal static string LabelInsuranceCompany => "Label insurance company";
        internal static string LabelInsuranceCustomer => "Label insurance customer";
        internal static string LabelInsuranceFee => "Label insurance fee";
        internal static string LabelInsurancePolicyNo => "Label insurance policy no";
        internal static string LabelNo => "Label no";
        internal static string LabelPayment1 => "Label payment 1";
        internal static string LabelPayment2 => "Label payment 2";
        internal static string LabelPayment3 => "Label payment 3";
        internal static string LabelRODCharged => "Label ROD charged";
        internal static string LabelRebateApplied => "Label rebate applied";
        internal static string LabelReceipts => "Label receipts";
        internal static string LabelReference => "Label reference";
        internal static string LabelReferralMethod => "Label referral method";
        internal static string LabelRegFee_Sentence => "Label reg fee sentence";
        internal static string LabelSaleCustomField => "Label sale custom field";
        internal static string LabelSalePerson_Sentence => "Label sale person sentence";
        internal static string LabelSaleProduct => "Label sale product";
        internal static string LabelSaleReasonDeletion => "Label sale reason deletion";
        internal static string LabelSaleStatus => "Label sale status";
        internal static string LabelSaleType => "Label sale type";
        internal static string LabelSalesManager => "Label sales manager";
        internal static string LabelSchemeWarrant => "Label scheme warrant";
        internal static string LabelSettlementDate => "Label settlement date";
        internal static string LabelTerm => "Label term";
        internal static string LabelVehicle => "Label vehicle";
        internal static string LabelVehiclePrice => "Label vehicle price";
        internal static string LabelVehicleTradeAmount_Combined => "Label vehicle trade amount combined";
        internal static string MessageSaleReasonDeletion => "Message sale reason deletion";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as ExceptionMessages, each under its working value.
    /// </summary>
    internal static class ExceptionMessages
    {
        internal static string DigitalSigningActivityRequestName => "Digital signing activity request name: {0}";
        internal static string DigitalSigningActivityRequestTypeNotImplemented => "Digital signing activity request type not implemented";
        internal static string DigitalSigningGivenNameAndEmailRequired => "Digital signing given name and email required";
        internal static string DigitalSigningInvalidEmail => "Digital signing invalid email";
        internal static string DigitalSigningInvalidSupplierEmail => "Digital signing invalid supplier email";
        internal static string DigitalSigningPurchaseRequestName => "Digital signing purchase request name: {0}";
        internal static string DigitalSigningRequestCreationNote => "Digital signing request creation note: ";
        internal static string DigitalSigningRequestEditNote => "Digital signing request edit note: ";
        internal static string DigitalSigningRequestNoVehicle => "Digital signing request no vehicle";
        internal static string DigitalSigningSaleRequestName => "Digital signing sale request name: {0}";
        internal static string DigitalSigningSalespersonRequired => "Digital signing salesperson required";
        internal static string DigitalSigningSupplierRequired => "Digital signing supplier required";
        internal static string JetSignMissingVariableData => "Jet sign missing variable data";
        internal static string JetSignMissingVehicleVariableData => "Jet sign missing vehicle variable data";
        internal static string SigningNoSupplierDetails => "Signing no supplier details";
        internal static string SigningNotAuthorisedForThisDocument => "Signing not authorised for this document";
        internal static string SigningPurchaseCostRequired => "Signing purchase cost required";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as BRGlobal, each under its working value.
    /// </summary>
    internal static class BRGlobal
    {
        internal static string DefaultFieldSeperator => ",";
        internal static string MBIValidationExcess => "MBI validation excess";
        internal static string MBIValidationModelYear => "MBI validation model year";
        internal static string MBIValidationOdometerReading => "MBI validation odometer reading";
        internal static string MBIValidationPolicyPeriod => "MBI validation policy period";
        internal static string PolicySchedulePart1 => "Policy schedule part 1";
        internal static string PolicySchedulePart2 => "Policy schedule part 2";
        internal static string PolicySchedulePart3 => "Policy schedule part 3";
        internal static string PolicyScheduleTemplateNameSuffix => "Policy schedule template name suffix";
        internal static string QuoteTemplateNameSuffix => "Quote template name suffix";
        internal static string QuoteValidationDescColumnsRequired => "Quote validation desc columns required";
        internal static string TaxInvoiceTemplateNameSuffix => "Tax invoice template name suffix";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as Dictionary, each under its working value.
    /// </summary>
    internal static class Dictionary
    {
        internal static string FORMAT_COMMAL_NUMBERS => "#,##0.00";
        internal static string LBL_AMOUNT_COST => "Lbl amount cost: ";
        internal static string LBL_AMOUNT_PROFIT => "Lbl amount profit: ";
        internal static string LBL_AMOUNT_SALE => "Lbl amount sale: ";
        internal static string LBL_CLOSE_BRACKET => ")";
        internal static string LBL_EXCLUDED => "Lbl excluded";
        internal static string LBL_INVENTORY => "Lbl inventory";
        internal static string LBL_MSC_TAG_X => "Lbl msc tag x";
        internal static string LBL_N_A => "Lbl n a";
        internal static string LBL_PLUS => " + ";
        internal static string LBL_TRADE => "Lbl trade";
        internal static string LBL_UNASSIGNED => "Lbl unassigned";
        internal static string LBL_VEHICLE => "Lbl vehicle: ";
        internal static string MSG_SALE_BALANCE_UNALLOCATED => "Msg sale balance unallocated: {0}, {1}";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as Const, each under its working value.
    /// </summary>
    internal static class Const
    {
        internal static string eCRLF_common => "E CRLF common";
        internal static string eCR_common => "E CR common";
        internal static string eFM_common => "E FM common";
        internal static string eLF_common => "E LF common";
        internal static int eZeroLength_common => 0;
        internal static int eZero_common => 0;
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as ItemTypeC, each under its working value.
    /// </summary>
    internal static class ItemTypeC
    {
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
            internal static class GeneralPublic
            {
                internal static string AuctionSheetDocumentDescription => "Auction sheet document description";
                internal static string CustomFieldNameVehicleDeliveryNote => "Custom field name vehicle delivery note";
                internal static string ImportQueueFeatureCommentStart => "Import queue feature comment start: ";
                internal static string ImportQueueFeatureDescriptionStart => "Import queue feature description start: ";
                internal static string ImportQueueFeatureEnd => "Import queue feature end";
                internal static string ImportQueueFeatureRefStart => "Import queue feature ref start: ";
                internal static string ImportQueueFeaturesStart => "Import queue features start";
                internal static string ImportQueueFeaturesStartItem => "Import queue features start item: ";
                internal static string ImportQueueFeaturesStartTable => "Import queue features start table: ";
                internal static string ImportQueuePurchaseDesc => "Import queue purchase desc: {0}, {1}";
                internal static string InitialRegImageDocumentDescription => "Initial reg image document description";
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
            internal static string adE(params object[] args) => string.Empty;
            internal static string adF(params object[] args) => string.Empty;
            internal static string adG(params object[] args) => string.Empty;
            internal static string ade(params object[] args) => string.Empty;
            internal static string adf(params object[] args) => string.Empty;
            internal static string yC(params object[] args) => string.Empty;
        }
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as LDA, each under its working value.
    /// </summary>
    internal static class LDA
    {
        internal static string Localize(params object[] args) => string.Empty;
    }
}
