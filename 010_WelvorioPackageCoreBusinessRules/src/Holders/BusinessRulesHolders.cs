namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the hidden strings that the business rules name as GeneralMessages; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class GeneralMessages
    {
        internal static string Break => string.Empty;
        internal static string CleanExportBlobsEventDescription => string.Empty;
        internal static string CleanExportBlobsEventFiles => string.Empty;
        internal static string CleanExportBlobsEventTitle => string.Empty;
        internal static string DoServerJobsAdvertisingException => string.Empty;
        internal static string DoServerJobsGeneralQueueRunTasksException => string.Empty;
        internal static string DoServerJobsMarketingGenerationCriteriaException => string.Empty;
        internal static string DoServerQueueProcessMessagePayloadTypeInvalid => string.Empty;
        internal static string From => string.Empty;
        internal static string ListSeparator => string.Empty;
        internal static string NotAvailable => string.Empty;
        internal static string NotificationMatningVehiclesMatchingOldStockMulti => string.Empty;
        internal static string NotificationMatningVehiclesMatchingOldStockSingle => string.Empty;
        internal static string NotificationMatningVehiclesMultiTile => string.Empty;
        internal static string NotificationMatningVehiclesMultiToWantedSubject => string.Empty;
        internal static string NotificationMatningVehiclesSingular => string.Empty;
        internal static string NotificationMatningVehiclesTableBreak => string.Empty;
        internal static string NotificationMatningVehiclesToWantedFooterBarry => string.Empty;
        internal static string NotificationMatningVehiclesToWantedMultiTitle => string.Empty;
        internal static string NotificationMatningVehiclesToWantedSubject => string.Empty;
        internal static string NotificationMatningVehiclesToWantedSubjectBarry => string.Empty;
        internal static string PackageServerServerError => string.Empty;
        internal static string PackageServerServerHandledException => string.Empty;
        internal static string PackageServerServerWarningPlaceholder => string.Empty;
        internal static string ServerErrorTaskNeverCompletedMessage => string.Empty;
        internal static string ServerUserEmailAddress => string.Empty;
        internal static string ServerUserFirstName => string.Empty;
        internal static string ServerUserLastName => string.Empty;
        internal static string VehicleWantedColour => string.Empty;
        internal static string VehicleWantedEngineSize => string.Empty;
        internal static string VehicleWantedEngineSizeFrom => string.Empty;
        internal static string VehicleWantedEngineSizeLabel => string.Empty;
        internal static string VehicleWantedEngineSizeTo => string.Empty;
        internal static string VehicleWantedFuelType => string.Empty;
        internal static string VehicleWantedHeading => string.Empty;
        internal static string VehicleWantedMake => string.Empty;
        internal static string VehicleWantedModel => string.Empty;
        internal static string VehicleWantedOdo => string.Empty;
        internal static string VehicleWantedOdoFrom => string.Empty;
        internal static string VehicleWantedOdoLabel => string.Empty;
        internal static string VehicleWantedOdoTo => string.Empty;
        internal static string VehicleWantedPrice => string.Empty;
        internal static string VehicleWantedPriceFrom => string.Empty;
        internal static string VehicleWantedPriceLabel => string.Empty;
        internal static string VehicleWantedPriceTo => string.Empty;
        internal static string VehicleWantedSeats => string.Empty;
        internal static string VehicleWantedTransmission => string.Empty;
        internal static string VehicleWantedVariant => string.Empty;
        internal static string VehicleWantedYear => string.Empty;
        internal static string VehicleWantedYears => string.Empty;
        internal static string VehicleWantedYearsFrom => string.Empty;
        internal static string VehicleWantedYearsTo => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as Localization; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class Localization
    {
        internal static class CoreBusinessRules
        {
            internal static class BRVehicle
            {
                internal static string SaveVehicleAdvertsDescription => string.Empty;
                internal static string SaveVehicleAdvertsNewAdverts => string.Empty;
                internal static string SaveVehicleAdvertsOldAdverts => string.Empty;
                internal static string SaveVehicleAdvertsVehicle => string.Empty;
                internal static string VehicleAdvertBestProspectMandatory => string.Empty;
                internal static string VehicleAdvertFacebookCostPerClickMandatory => string.Empty;
                internal static string VehicleAdvertFacebookMandatory => string.Empty;
                internal static string VehicleAdvertFacebookMinimumMonthlyBudget => string.Empty;
                internal static string VehicleAdvertGoogleCostPerClickMandatory => string.Empty;
                internal static string VehicleAdvertGoogleMandatory => string.Empty;
                internal static string VehicleAdvertGoogleMinimumMonthlyBudget => string.Empty;
            }
        }
        internal static class CoreDataObjects
        {
            internal static class VehicleAdvertAgeGroup
            {
                internal static string Age18_24 => string.Empty;
                internal static string Age18_34 => string.Empty;
                internal static string Age18_44 => string.Empty;
                internal static string Age18_54 => string.Empty;
                internal static string Age18_64 => string.Empty;
                internal static string Age25_34 => string.Empty;
                internal static string Age25_44 => string.Empty;
                internal static string Age25_54 => string.Empty;
                internal static string Age25_64 => string.Empty;
                internal static string Age35Plus => string.Empty;
                internal static string Age35_44 => string.Empty;
                internal static string Age35_54 => string.Empty;
                internal static string Age35_64 => string.Empty;
                internal static string Age45Plus => string.Empty;
                internal static string Age45_54 => string.Empty;
                internal static string Age45_64 => string.Empty;
                internal static string Age55Plus => string.Empty;
                internal static string Age55_64 => string.Empty;
                internal static string Age65Plus => string.Empty;
                internal static string AllAges => string.Empty;
                internal static string NotSet => string.Empty;
            }
            internal static class VehicleAdvertGender
            {
                internal static string AllGenders => string.Empty;
                internal static string Male => string.Empty;
                internal static string NotSet => string.Empty;
            }
            internal static class VehicleAdvertInterest
            {
                internal static string Boating => string.Empty;
                internal static string CameraGear => string.Empty;
                internal static string Cars => string.Empty;
                internal static string Cricket => string.Empty;
                internal static string Excersing => string.Empty;
                internal static string Football => string.Empty;
                internal static string GardenMaintenance => string.Empty;
                internal static string Gardening => string.Empty;
                internal static string Golf => string.Empty;
                internal static string Healthy => string.Empty;
                internal static string Military => string.Empty;
                internal static string MotorSports => string.Empty;
                internal static string NoInterests => string.Empty;
                internal static string OutdoorActivity => string.Empty;
                internal static string PettingOwningAnimals => string.Empty;
                internal static string Photography => string.Empty;
                internal static string PopMusic => string.Empty;
                internal static string Radio => string.Empty;
                internal static string Rugby => string.Empty;
                internal static string SportsWithBalls => string.Empty;
                internal static string TV => string.Empty;
            }
        }
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as LanguageUtilities; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class LanguageUtilities
    {
        internal static string GetMessage(params object[] args) => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as LibText; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class LibText
    {
        internal static string Comment_p0 => string.Empty;
        internal static string CommissionOn_p0_p1 => string.Empty;
        internal static string CommissionPurchaseOn_p0_p1 => string.Empty;
        internal static string CostOfEsablishmentFee => string.Empty;
        internal static string CostOfReferralFee => string.Empty;
        internal static string CustomerEsablishmentFee => string.Empty;
        internal static string CustomerReferralFee => string.Empty;
        internal static string CustomerSecurityRegistrationFee => string.Empty;
        internal static string DataTypeDOChannelCommission => string.Empty;
        internal static string Empty => string.Empty;
        internal static string LenderEsablishmentFee => string.Empty;
        internal static string LenderReferralFee => string.Empty;
        internal static string LenderSecurityRegistrationFee => string.Empty;
        internal static string ProfitAdminFee => string.Empty;
        internal static string ProfitFinanceTermsMarkup => string.Empty;
        internal static string QTYMultiplier_p0 => string.Empty;
        internal static string SaleOf_p0_p1_p2 => string.Empty;
        internal static string Sale_p0_p1 => string.Empty;
        internal static string SecurityRegistrationFee => string.Empty;
        internal static string Space => string.Empty;
        internal static string TypeProductConstruction => string.Empty;
        internal static string TypeProductCreditProtection => string.Empty;
        internal static string TypeProductExtra => string.Empty;
        internal static string TypeProductFact => string.Empty;
        internal static string TypeProductMaintenancePlan => string.Empty;
        internal static string TypeProductRepairs => string.Empty;
        internal static string TypeProductWarranty => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as MessageProperty; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class MessageProperty
    {
        internal static string ErrorReleatedSalesExist => string.Empty;
        internal static string ErrorReleatedSalesExistItem => string.Empty;
        internal static string ErrorSaleHasIncompleteESignOrAppTracker => string.Empty;
        internal static string FormatCurrency_2FDNoBlank => string.Empty;
        internal static string LabelAdditionalCost => string.Empty;
        internal static string LabelAmount => string.Empty;
        internal static string LabelBranch => string.Empty;
        internal static string LabelComment_SaleCountOut_Opportunity => string.Empty;
        internal static string LabelCommissionToPay => string.Empty;
        internal static string LabelCostEstimate => string.Empty;
        internal static string LabelCustomer => string.Empty;
        internal static string LabelDate => string.Empty;
        internal static string LabelDealer => string.Empty;
        internal static string LabelDiscountApplied => string.Empty;
        internal static string LabelFinanceCompany => string.Empty;
        internal static string LabelHowIsTheVehicleCovered => string.Empty;
        internal static string LabelInsurance => string.Empty;
        internal static string LabelInsuranceCompany => string.Empty;
        internal static string LabelInsuranceCustomer => string.Empty;
        internal static string LabelInsuranceFee => string.Empty;
        internal static string LabelInsurancePolicyNo => string.Empty;
        internal static string LabelNo => string.Empty;
        internal static string LabelPayment1 => string.Empty;
        internal static string LabelPayment2 => string.Empty;
        internal static string LabelPayment3 => string.Empty;
        internal static string LabelRODCharged => string.Empty;
        internal static string LabelRebateApplied => string.Empty;
        internal static string LabelReceipts => string.Empty;
        internal static string LabelReference => string.Empty;
        internal static string LabelReferralMethod => string.Empty;
        internal static string LabelRegFee_Sentence => string.Empty;
        internal static string LabelSaleCustomField => string.Empty;
        internal static string LabelSalePerson_Sentence => string.Empty;
        internal static string LabelSaleProduct => string.Empty;
        internal static string LabelSaleReasonDeletion => string.Empty;
        internal static string LabelSaleStatus => string.Empty;
        internal static string LabelSaleType => string.Empty;
        internal static string LabelSalesManager => string.Empty;
        internal static string LabelSchemeWarrant => string.Empty;
        internal static string LabelSettlementDate => string.Empty;
        internal static string LabelTerm => string.Empty;
        internal static string LabelVehicle => string.Empty;
        internal static string LabelVehiclePrice => string.Empty;
        internal static string LabelVehicleTradeAmount_Combined => string.Empty;
        internal static string MessageSaleReasonDeletion => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as ExceptionMessages; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class ExceptionMessages
    {
        internal static string DigitalSigningActivityRequestName => string.Empty;
        internal static string DigitalSigningActivityRequestTypeNotImplemented => string.Empty;
        internal static string DigitalSigningGivenNameAndEmailRequired => string.Empty;
        internal static string DigitalSigningInvalidEmail => string.Empty;
        internal static string DigitalSigningInvalidSupplierEmail => string.Empty;
        internal static string DigitalSigningPurchaseRequestName => string.Empty;
        internal static string DigitalSigningRequestCreationNote => string.Empty;
        internal static string DigitalSigningRequestEditNote => string.Empty;
        internal static string DigitalSigningRequestNoVehicle => string.Empty;
        internal static string DigitalSigningSaleRequestName => string.Empty;
        internal static string DigitalSigningSalespersonRequired => string.Empty;
        internal static string DigitalSigningSupplierRequired => string.Empty;
        internal static string JetSignMissingVariableData => string.Empty;
        internal static string JetSignMissingVehicleVariableData => string.Empty;
        internal static string SigningNoSupplierDetails => string.Empty;
        internal static string SigningNotAuthorisedForThisDocument => string.Empty;
        internal static string SigningPurchaseCostRequired => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as BRGlobal; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class BRGlobal
    {
        internal static string DefaultFieldSeperator => string.Empty;
        internal static string MBIValidationExcess => string.Empty;
        internal static string MBIValidationModelYear => string.Empty;
        internal static string MBIValidationOdometerReading => string.Empty;
        internal static string MBIValidationPolicyPeriod => string.Empty;
        internal static string PolicySchedulePart1 => string.Empty;
        internal static string PolicySchedulePart2 => string.Empty;
        internal static string PolicySchedulePart3 => string.Empty;
        internal static string PolicyScheduleTemplateNameSuffix => string.Empty;
        internal static string QuoteTemplateNameSuffix => string.Empty;
        internal static string QuoteValidationDescColumnsRequired => string.Empty;
        internal static string TaxInvoiceTemplateNameSuffix => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as Dictionary; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class Dictionary
    {
        internal static string FORMAT_COMMAL_NUMBERS => string.Empty;
        internal static string LBL_AMOUNT_COST => string.Empty;
        internal static string LBL_AMOUNT_PROFIT => string.Empty;
        internal static string LBL_AMOUNT_SALE => string.Empty;
        internal static string LBL_CLOSE_BRACKET => string.Empty;
        internal static string LBL_EXCLUDED => string.Empty;
        internal static string LBL_INVENTORY => string.Empty;
        internal static string LBL_MSC_TAG_X => string.Empty;
        internal static string LBL_N_A => string.Empty;
        internal static string LBL_PLUS => string.Empty;
        internal static string LBL_TRADE => string.Empty;
        internal static string LBL_UNASSIGNED => string.Empty;
        internal static string LBL_VEHICLE => string.Empty;
        internal static string MSG_SALE_BALANCE_UNALLOCATED => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as Const; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class Const
    {
        internal static string eCRLF_common => string.Empty;
        internal static string eCR_common => string.Empty;
        internal static string eFM_common => string.Empty;
        internal static string eLF_common => string.Empty;
        internal static int eZeroLength_common => 0;
        internal static int eZero_common => 0;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as ItemTypeC; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class ItemTypeC
    {
        internal static string Automatic => string.Empty;
        internal static string CC => string.Empty;
        internal static string CI => string.Empty;
        internal static string CID => string.Empty;
        internal static string Cloth => string.Empty;
        internal static string HP => string.Empty;
        internal static string HorsePower => string.Empty;
        internal static string KW => string.Empty;
        internal static string Leather => string.Empty;
        internal static string Manual => string.Empty;
        internal static string PS => string.Empty;
        internal static string Tiptronic => string.Empty;
        internal static string TiptronicS => string.Empty;
        internal static string Triptronic => string.Empty;
        internal static string Vinyl => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as Common; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class Common
    {
        internal static class Resources
        {
            internal static class GeneralPublic
            {
                internal static string AuctionSheetDocumentDescription => string.Empty;
                internal static string CustomFieldNameVehicleDeliveryNote => string.Empty;
                internal static string ImportQueueFeatureCommentStart => string.Empty;
                internal static string ImportQueueFeatureDescriptionStart => string.Empty;
                internal static string ImportQueueFeatureEnd => string.Empty;
                internal static string ImportQueueFeatureRefStart => string.Empty;
                internal static string ImportQueueFeaturesStart => string.Empty;
                internal static string ImportQueueFeaturesStartItem => string.Empty;
                internal static string ImportQueueFeaturesStartTable => string.Empty;
                internal static string ImportQueuePurchaseDesc => string.Empty;
                internal static string InitialRegImageDocumentDescription => string.Empty;
            }
        }
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as rm; none is decoded
    /// here, each is empty.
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
    /// Holder of the hidden strings that the business rules name as LDA; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class LDA
    {
        internal static string Localize(params object[] args) => string.Empty;
    }
}
