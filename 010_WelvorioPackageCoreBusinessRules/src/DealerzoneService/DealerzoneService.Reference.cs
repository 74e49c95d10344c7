namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {
    
    
    /// <summary>
    /// Represents a product order used as part of a sale.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrder", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOr" +
        "der", IsReference=true)]
    [System.Serializable()]
    public class DOProductOrder : DOBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOAccount AccountField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AccountIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AgreedMonthlyBenefitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CancellationReasonField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CancelledDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ClaimLimitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CustomerBirthDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerDriverLicenceNoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerDriverLicenceVersionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerEmailField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerFaxField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerFirstNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Gender CustomerGenderField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerIncidents1YearField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerIncidents5YearsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerPhoneHomeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerPhoneMobileField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerPhoneWorkField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerPhysicalAddressCityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerPhysicalAddressCountryField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerPhysicalAddressLine1Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerPhysicalAddressLine2Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerPhysicalAddressPostCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerPhysicalAddressSuburbField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerPostalAddressCityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerPostalAddressCountryField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerPostalAddressLine1Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerPostalAddressLine2Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerPostalAddressPostCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerPostalAddressSuburbField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerRidingExperienceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Salutation CustomerSalutationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ProductOrderCustomerType CustomerTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DealershipShortCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderDirectDebit DirectDebitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisclosureReasonField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DriverPercentageField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderDriver[] DriversOrRidersField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ExcessField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExclusionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PopulatedValueType ExclusionsApplyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ProductOrderExportStatus ExportStatusField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExportedDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FinanceAmountField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FinanceBalancePayableField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FinanceCompanyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FinanceInstalmentPerMonthField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FinanceInterestRateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FinanceReferenceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FinanceResidualAmountField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FinanceSecurityDescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ProductOrderSecurityType FinanceSecurityTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FinanceSecurityValueField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FinanceStartDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FinanceTermCountField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FinanceTermPeriodType FinanceTermPeriodField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PopulatedValueType HasAdditionalTowingCapacityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasManualDisclosureField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PopulatedValueType HasRoadsideAssistField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderInsuredParty InsuredParty1Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderInsuredParty InsuredParty2Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderInterestedParty InterestedParty1Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderInterestedParty InterestedParty2Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderInterestedParty InterestedParty3Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAddressCheckedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PopulatedValueType IsConsumableCoverRequiredField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PopulatedValueType IsDiagnosticRequiredField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PopulatedValueType IsPolicySaleTimeArrangedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IsPolicySaleTimeArrangedReasonField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsResponsibleLendingCodeCompliedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PopulatedValueType IsVehicleInVehicleStockField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IsVehicleInVehicleStockReasonField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PopulatedValueType IsVehicleUseHireRewardField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ProductOrderJointCoverType JointCoverTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderOptionsResult_MBI MbiPricingOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModificationsDescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ModificationsValueField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderMVI MviField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ProductOrderMviMciAnswers[] MviMciQuestionAnswersField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] MviMciQuestionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderLookupWrapper MviMciSundryLookupsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderNominee NomineeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOLookupExternal PPIProductRateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ProductOrderPaymentTypes PaymentTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PolicyCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PolicyTermCountField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FinanceTermPeriodType PolicyTermPeriodField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PolicyUrlField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PremiumField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PremiumTaxAmountField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TaxStatus PremiumTaxStatusField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProductCategoryField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProductOptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderAttachment[] ProductOrderAttachmentsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ProductOrderIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ProductOrderProvider ProductOrderProviderField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ProductOrderStateFlags ProductOrderStateFlagsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ProductOrderStatus ProductOrderStatusField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ProductOrderTypes ProductOrderTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOLookupInternal ProductOrderTypeLookupField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ProviderProductOrderTypes ProductOrderTypeProviderField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ProductStartDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProtectaValidaton ProtectaValidationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QuestionAnswersFlagsCsvField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QuestionLookupExternalIdsCsvField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferenceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SaleAmountField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime SaleDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid SaleIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SalesPersonFirstNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SalesPersonLastNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SalespersonEmailField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SalespersonNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SumInsuredField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SupportsBatchingPoliciesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UniqueIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleAnnualDrivenDistanceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleBodyStyleField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleChassisNoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VehicleClass VehicleClassField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleColorExterior1Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VehicleDriveSystem VehicleDriveSystemField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VehicleEngineConfiguration VehicleEngineConfigurationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleEngineSizeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VehicleEngineUnitSize VehicleEngineSizeUnitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VehicleEngineType VehicleEngineTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VehicleFuelType VehicleFuelType1Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VehicleFuelType VehicleFuelType2Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleGaragingAreaField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PopulatedValueType VehicleHasBlowoffValveField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PopulatedValueType VehicleHasCertifiedSuspensionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PopulatedValueType VehicleHasExhaustModsSensorsIntactField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PopulatedValueType VehicleHasExternalVentedAfterMarketAirFilterPodField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VehicleHasFinanceInterestedPartyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PopulatedValueType VehicleHasIntercoolerUpgradeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PopulatedValueType VehicleHasModificationsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PopulatedValueType VehicleHasPerformanceEnhancingComputerOrChipUpgradeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid VehicleIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleInsurerField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleMBIField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime VehicleMBIDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleMakeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleModelField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleOdometerReadingField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OdometerReadingUnit VehicleOdometerReadingUnitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private POVehicleOriginType VehicleOriginTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ProductOrderVehicleOvernightParkingType VehicleOvernightParkingTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ProductOrderVehiclePurpose VehiclePurposeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleRegistrationNoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleRegistrationStatusField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VehicleTransmissionType VehicleTransmissionTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VehicleTurboType VehicleTurboField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleVariantField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleVariantAlternateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleVinField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime VehicleWofExpiryField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleYearField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WholesaleExclGstField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WholesaleTaxAmountField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TaxStatus WholesaleTaxStatusField;

        /// <summary>
        /// The Account value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOAccount Account {
            get {
                return this.AccountField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountField, value) != true)) {
                    this.AccountField = value;
                    this.RaisePropertyChanged("Account");
                }
            }
        }
        
        /// <summary>
        /// The AccountId value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountId {
            get {
                return this.AccountIdField;
            }
            set {
                if ((this.AccountIdField.Equals(value) != true)) {
                    this.AccountIdField = value;
                    this.RaisePropertyChanged("AccountId");
                }
            }
        }
        
        /// <summary>
        /// The AgreedMonthlyBenefit value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AgreedMonthlyBenefit {
            get {
                return this.AgreedMonthlyBenefitField;
            }
            set {
                if ((this.AgreedMonthlyBenefitField.Equals(value) != true)) {
                    this.AgreedMonthlyBenefitField = value;
                    this.RaisePropertyChanged("AgreedMonthlyBenefit");
                }
            }
        }
        
        /// <summary>
        /// The CancellationReason value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CancellationReason {
            get {
                return this.CancellationReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.CancellationReasonField, value) != true)) {
                    this.CancellationReasonField = value;
                    this.RaisePropertyChanged("CancellationReason");
                }
            }
        }
        
        /// <summary>
        /// The CancelledDate value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CancelledDate {
            get {
                return this.CancelledDateField;
            }
            set {
                if ((this.CancelledDateField.Equals(value) != true)) {
                    this.CancelledDateField = value;
                    this.RaisePropertyChanged("CancelledDate");
                }
            }
        }
        
        /// <summary>
        /// The ClaimLimit value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ClaimLimit {
            get {
                return this.ClaimLimitField;
            }
            set {
                if ((this.ClaimLimitField.Equals(value) != true)) {
                    this.ClaimLimitField = value;
                    this.RaisePropertyChanged("ClaimLimit");
                }
            }
        }
        
        /// <summary>
        /// The CompanyName value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CompanyName {
            get {
                return this.CompanyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CompanyNameField, value) != true)) {
                    this.CompanyNameField = value;
                    this.RaisePropertyChanged("CompanyName");
                }
            }
        }
        
        /// <summary>
        /// The CustomerBirthDate value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CustomerBirthDate {
            get {
                return this.CustomerBirthDateField;
            }
            set {
                if ((this.CustomerBirthDateField.Equals(value) != true)) {
                    this.CustomerBirthDateField = value;
                    this.RaisePropertyChanged("CustomerBirthDate");
                }
            }
        }
        
        /// <summary>
        /// The CustomerDriverLicenceNo value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerDriverLicenceNo {
            get {
                return this.CustomerDriverLicenceNoField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerDriverLicenceNoField, value) != true)) {
                    this.CustomerDriverLicenceNoField = value;
                    this.RaisePropertyChanged("CustomerDriverLicenceNo");
                }
            }
        }
        
        /// <summary>
        /// The CustomerDriverLicenceVersion value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerDriverLicenceVersion {
            get {
                return this.CustomerDriverLicenceVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerDriverLicenceVersionField, value) != true)) {
                    this.CustomerDriverLicenceVersionField = value;
                    this.RaisePropertyChanged("CustomerDriverLicenceVersion");
                }
            }
        }
        
        /// <summary>
        /// The CustomerEmail value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerEmail {
            get {
                return this.CustomerEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerEmailField, value) != true)) {
                    this.CustomerEmailField = value;
                    this.RaisePropertyChanged("CustomerEmail");
                }
            }
        }
        
        /// <summary>
        /// The CustomerFax value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerFax {
            get {
                return this.CustomerFaxField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerFaxField, value) != true)) {
                    this.CustomerFaxField = value;
                    this.RaisePropertyChanged("CustomerFax");
                }
            }
        }
        
        /// <summary>
        /// The CustomerFirstName value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerFirstName {
            get {
                return this.CustomerFirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerFirstNameField, value) != true)) {
                    this.CustomerFirstNameField = value;
                    this.RaisePropertyChanged("CustomerFirstName");
                }
            }
        }
        
        /// <summary>
        /// The CustomerGender value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Gender CustomerGender {
            get {
                return this.CustomerGenderField;
            }
            set {
                if ((this.CustomerGenderField.Equals(value) != true)) {
                    this.CustomerGenderField = value;
                    this.RaisePropertyChanged("CustomerGender");
                }
            }
        }
        
        /// <summary>
        /// The CustomerIncidents1Year value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerIncidents1Year {
            get {
                return this.CustomerIncidents1YearField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerIncidents1YearField, value) != true)) {
                    this.CustomerIncidents1YearField = value;
                    this.RaisePropertyChanged("CustomerIncidents1Year");
                }
            }
        }
        
        /// <summary>
        /// The CustomerIncidents5Years value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerIncidents5Years {
            get {
                return this.CustomerIncidents5YearsField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerIncidents5YearsField, value) != true)) {
                    this.CustomerIncidents5YearsField = value;
                    this.RaisePropertyChanged("CustomerIncidents5Years");
                }
            }
        }
        
        /// <summary>
        /// The CustomerName value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerNameField, value) != true)) {
                    this.CustomerNameField = value;
                    this.RaisePropertyChanged("CustomerName");
                }
            }
        }
        
        /// <summary>
        /// The CustomerPhoneHome value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerPhoneHome {
            get {
                return this.CustomerPhoneHomeField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPhoneHomeField, value) != true)) {
                    this.CustomerPhoneHomeField = value;
                    this.RaisePropertyChanged("CustomerPhoneHome");
                }
            }
        }
        
        /// <summary>
        /// The CustomerPhoneMobile value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerPhoneMobile {
            get {
                return this.CustomerPhoneMobileField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPhoneMobileField, value) != true)) {
                    this.CustomerPhoneMobileField = value;
                    this.RaisePropertyChanged("CustomerPhoneMobile");
                }
            }
        }
        
        /// <summary>
        /// The CustomerPhoneWork value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerPhoneWork {
            get {
                return this.CustomerPhoneWorkField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPhoneWorkField, value) != true)) {
                    this.CustomerPhoneWorkField = value;
                    this.RaisePropertyChanged("CustomerPhoneWork");
                }
            }
        }
        
        /// <summary>
        /// The CustomerPhysicalAddressCity value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerPhysicalAddressCity {
            get {
                return this.CustomerPhysicalAddressCityField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPhysicalAddressCityField, value) != true)) {
                    this.CustomerPhysicalAddressCityField = value;
                    this.RaisePropertyChanged("CustomerPhysicalAddressCity");
                }
            }
        }
        
        /// <summary>
        /// The CustomerPhysicalAddressCountry value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerPhysicalAddressCountry {
            get {
                return this.CustomerPhysicalAddressCountryField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPhysicalAddressCountryField, value) != true)) {
                    this.CustomerPhysicalAddressCountryField = value;
                    this.RaisePropertyChanged("CustomerPhysicalAddressCountry");
                }
            }
        }
        
        /// <summary>
        /// The CustomerPhysicalAddressLine1 value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerPhysicalAddressLine1 {
            get {
                return this.CustomerPhysicalAddressLine1Field;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPhysicalAddressLine1Field, value) != true)) {
                    this.CustomerPhysicalAddressLine1Field = value;
                    this.RaisePropertyChanged("CustomerPhysicalAddressLine1");
                }
            }
        }
        
        /// <summary>
        /// The CustomerPhysicalAddressLine2 value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerPhysicalAddressLine2 {
            get {
                return this.CustomerPhysicalAddressLine2Field;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPhysicalAddressLine2Field, value) != true)) {
                    this.CustomerPhysicalAddressLine2Field = value;
                    this.RaisePropertyChanged("CustomerPhysicalAddressLine2");
                }
            }
        }
        
        /// <summary>
        /// The CustomerPhysicalAddressPostCode value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerPhysicalAddressPostCode {
            get {
                return this.CustomerPhysicalAddressPostCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPhysicalAddressPostCodeField, value) != true)) {
                    this.CustomerPhysicalAddressPostCodeField = value;
                    this.RaisePropertyChanged("CustomerPhysicalAddressPostCode");
                }
            }
        }
        
        /// <summary>
        /// The CustomerPhysicalAddressSuburb value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerPhysicalAddressSuburb {
            get {
                return this.CustomerPhysicalAddressSuburbField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPhysicalAddressSuburbField, value) != true)) {
                    this.CustomerPhysicalAddressSuburbField = value;
                    this.RaisePropertyChanged("CustomerPhysicalAddressSuburb");
                }
            }
        }
        
        /// <summary>
        /// The CustomerPostalAddressCity value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerPostalAddressCity {
            get {
                return this.CustomerPostalAddressCityField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPostalAddressCityField, value) != true)) {
                    this.CustomerPostalAddressCityField = value;
                    this.RaisePropertyChanged("CustomerPostalAddressCity");
                }
            }
        }
        
        /// <summary>
        /// The CustomerPostalAddressCountry value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerPostalAddressCountry {
            get {
                return this.CustomerPostalAddressCountryField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPostalAddressCountryField, value) != true)) {
                    this.CustomerPostalAddressCountryField = value;
                    this.RaisePropertyChanged("CustomerPostalAddressCountry");
                }
            }
        }
        
        /// <summary>
        /// The CustomerPostalAddressLine1 value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerPostalAddressLine1 {
            get {
                return this.CustomerPostalAddressLine1Field;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPostalAddressLine1Field, value) != true)) {
                    this.CustomerPostalAddressLine1Field = value;
                    this.RaisePropertyChanged("CustomerPostalAddressLine1");
                }
            }
        }
        
        /// <summary>
        /// The CustomerPostalAddressLine2 value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerPostalAddressLine2 {
            get {
                return this.CustomerPostalAddressLine2Field;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPostalAddressLine2Field, value) != true)) {
                    this.CustomerPostalAddressLine2Field = value;
                    this.RaisePropertyChanged("CustomerPostalAddressLine2");
                }
            }
        }
        
        /// <summary>
        /// The CustomerPostalAddressPostCode value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerPostalAddressPostCode {
            get {
                return this.CustomerPostalAddressPostCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPostalAddressPostCodeField, value) != true)) {
                    this.CustomerPostalAddressPostCodeField = value;
                    this.RaisePropertyChanged("CustomerPostalAddressPostCode");
                }
            }
        }
        
        /// <summary>
        /// The CustomerPostalAddressSuburb value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerPostalAddressSuburb {
            get {
                return this.CustomerPostalAddressSuburbField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPostalAddressSuburbField, value) != true)) {
                    this.CustomerPostalAddressSuburbField = value;
                    this.RaisePropertyChanged("CustomerPostalAddressSuburb");
                }
            }
        }
        
        /// <summary>
        /// The CustomerRidingExperience value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerRidingExperience {
            get {
                return this.CustomerRidingExperienceField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerRidingExperienceField, value) != true)) {
                    this.CustomerRidingExperienceField = value;
                    this.RaisePropertyChanged("CustomerRidingExperience");
                }
            }
        }
        
        /// <summary>
        /// The CustomerSalutation value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Salutation CustomerSalutation {
            get {
                return this.CustomerSalutationField;
            }
            set {
                if ((this.CustomerSalutationField.Equals(value) != true)) {
                    this.CustomerSalutationField = value;
                    this.RaisePropertyChanged("CustomerSalutation");
                }
            }
        }
        
        /// <summary>
        /// The CustomerType value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProductOrderCustomerType CustomerType {
            get {
                return this.CustomerTypeField;
            }
            set {
                if ((this.CustomerTypeField.Equals(value) != true)) {
                    this.CustomerTypeField = value;
                    this.RaisePropertyChanged("CustomerType");
                }
            }
        }
        
        /// <summary>
        /// The DealershipShortCode value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DealershipShortCode {
            get {
                return this.DealershipShortCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DealershipShortCodeField, value) != true)) {
                    this.DealershipShortCodeField = value;
                    this.RaisePropertyChanged("DealershipShortCode");
                }
            }
        }
        
        /// <summary>
        /// The DirectDebit value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderDirectDebit DirectDebit {
            get {
                return this.DirectDebitField;
            }
            set {
                if ((object.ReferenceEquals(this.DirectDebitField, value) != true)) {
                    this.DirectDebitField = value;
                    this.RaisePropertyChanged("DirectDebit");
                }
            }
        }
        
        /// <summary>
        /// The DisclosureReason value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisclosureReason {
            get {
                return this.DisclosureReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.DisclosureReasonField, value) != true)) {
                    this.DisclosureReasonField = value;
                    this.RaisePropertyChanged("DisclosureReason");
                }
            }
        }
        
        /// <summary>
        /// The DriverPercentage value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DriverPercentage {
            get {
                return this.DriverPercentageField;
            }
            set {
                if ((this.DriverPercentageField.Equals(value) != true)) {
                    this.DriverPercentageField = value;
                    this.RaisePropertyChanged("DriverPercentage");
                }
            }
        }

        /// <summary>
        /// The DriversOrRiders value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderDriver[] DriversOrRiders {
            get {
                return this.DriversOrRidersField;
            }
            set {
                if ((object.ReferenceEquals(this.DriversOrRidersField, value) != true)) {
                    this.DriversOrRidersField = value;
                    this.RaisePropertyChanged("DriversOrRiders");
                }
            }
        }

        /// <summary>
        /// The Excess value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Excess {
            get {
                return this.ExcessField;
            }
            set {
                if ((this.ExcessField.Equals(value) != true)) {
                    this.ExcessField = value;
                    this.RaisePropertyChanged("Excess");
                }
            }
        }
        
        /// <summary>
        /// The Exclusions value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exclusions {
            get {
                return this.ExclusionsField;
            }
            set {
                if ((object.ReferenceEquals(this.ExclusionsField, value) != true)) {
                    this.ExclusionsField = value;
                    this.RaisePropertyChanged("Exclusions");
                }
            }
        }
        
        /// <summary>
        /// The ExclusionsApply value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PopulatedValueType ExclusionsApply {
            get {
                return this.ExclusionsApplyField;
            }
            set {
                if ((this.ExclusionsApplyField.Equals(value) != true)) {
                    this.ExclusionsApplyField = value;
                    this.RaisePropertyChanged("ExclusionsApply");
                }
            }
        }
        
        /// <summary>
        /// The ExportStatus value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProductOrderExportStatus ExportStatus {
            get {
                return this.ExportStatusField;
            }
            set {
                if ((this.ExportStatusField.Equals(value) != true)) {
                    this.ExportStatusField = value;
                    this.RaisePropertyChanged("ExportStatus");
                }
            }
        }
        
        /// <summary>
        /// The ExportedDate value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ExportedDate {
            get {
                return this.ExportedDateField;
            }
            set {
                if ((this.ExportedDateField.Equals(value) != true)) {
                    this.ExportedDateField = value;
                    this.RaisePropertyChanged("ExportedDate");
                }
            }
        }
        
        /// <summary>
        /// The FinanceAmount value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FinanceAmount {
            get {
                return this.FinanceAmountField;
            }
            set {
                if ((this.FinanceAmountField.Equals(value) != true)) {
                    this.FinanceAmountField = value;
                    this.RaisePropertyChanged("FinanceAmount");
                }
            }
        }
        
        /// <summary>
        /// The FinanceBalancePayable value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FinanceBalancePayable {
            get {
                return this.FinanceBalancePayableField;
            }
            set {
                if ((this.FinanceBalancePayableField.Equals(value) != true)) {
                    this.FinanceBalancePayableField = value;
                    this.RaisePropertyChanged("FinanceBalancePayable");
                }
            }
        }
        
        /// <summary>
        /// The FinanceCompany value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinanceCompany {
            get {
                return this.FinanceCompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.FinanceCompanyField, value) != true)) {
                    this.FinanceCompanyField = value;
                    this.RaisePropertyChanged("FinanceCompany");
                }
            }
        }
        
        /// <summary>
        /// The FinanceInstalmentPerMonth value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FinanceInstalmentPerMonth {
            get {
                return this.FinanceInstalmentPerMonthField;
            }
            set {
                if ((this.FinanceInstalmentPerMonthField.Equals(value) != true)) {
                    this.FinanceInstalmentPerMonthField = value;
                    this.RaisePropertyChanged("FinanceInstalmentPerMonth");
                }
            }
        }
        
        /// <summary>
        /// The FinanceInterestRate value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FinanceInterestRate {
            get {
                return this.FinanceInterestRateField;
            }
            set {
                if ((this.FinanceInterestRateField.Equals(value) != true)) {
                    this.FinanceInterestRateField = value;
                    this.RaisePropertyChanged("FinanceInterestRate");
                }
            }
        }
        
        /// <summary>
        /// The FinanceReference value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinanceReference {
            get {
                return this.FinanceReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.FinanceReferenceField, value) != true)) {
                    this.FinanceReferenceField = value;
                    this.RaisePropertyChanged("FinanceReference");
                }
            }
        }
        
        /// <summary>
        /// The FinanceResidualAmount value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FinanceResidualAmount {
            get {
                return this.FinanceResidualAmountField;
            }
            set {
                if ((this.FinanceResidualAmountField.Equals(value) != true)) {
                    this.FinanceResidualAmountField = value;
                    this.RaisePropertyChanged("FinanceResidualAmount");
                }
            }
        }
        
        /// <summary>
        /// The FinanceSecurityDescription value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinanceSecurityDescription {
            get {
                return this.FinanceSecurityDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.FinanceSecurityDescriptionField, value) != true)) {
                    this.FinanceSecurityDescriptionField = value;
                    this.RaisePropertyChanged("FinanceSecurityDescription");
                }
            }
        }
        
        /// <summary>
        /// The FinanceSecurityType value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProductOrderSecurityType FinanceSecurityType {
            get {
                return this.FinanceSecurityTypeField;
            }
            set {
                if ((this.FinanceSecurityTypeField.Equals(value) != true)) {
                    this.FinanceSecurityTypeField = value;
                    this.RaisePropertyChanged("FinanceSecurityType");
                }
            }
        }
        
        /// <summary>
        /// The FinanceSecurityValue value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FinanceSecurityValue {
            get {
                return this.FinanceSecurityValueField;
            }
            set {
                if ((this.FinanceSecurityValueField.Equals(value) != true)) {
                    this.FinanceSecurityValueField = value;
                    this.RaisePropertyChanged("FinanceSecurityValue");
                }
            }
        }
        
        /// <summary>
        /// The FinanceStartDate value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FinanceStartDate {
            get {
                return this.FinanceStartDateField;
            }
            set {
                if ((this.FinanceStartDateField.Equals(value) != true)) {
                    this.FinanceStartDateField = value;
                    this.RaisePropertyChanged("FinanceStartDate");
                }
            }
        }
        
        /// <summary>
        /// The FinanceTermCount value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FinanceTermCount {
            get {
                return this.FinanceTermCountField;
            }
            set {
                if ((this.FinanceTermCountField.Equals(value) != true)) {
                    this.FinanceTermCountField = value;
                    this.RaisePropertyChanged("FinanceTermCount");
                }
            }
        }
        
        /// <summary>
        /// The FinanceTermPeriod value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FinanceTermPeriodType FinanceTermPeriod {
            get {
                return this.FinanceTermPeriodField;
            }
            set {
                if ((this.FinanceTermPeriodField.Equals(value) != true)) {
                    this.FinanceTermPeriodField = value;
                    this.RaisePropertyChanged("FinanceTermPeriod");
                }
            }
        }
        
        /// <summary>
        /// The HasAdditionalTowingCapacity value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PopulatedValueType HasAdditionalTowingCapacity {
            get {
                return this.HasAdditionalTowingCapacityField;
            }
            set {
                if ((this.HasAdditionalTowingCapacityField.Equals(value) != true)) {
                    this.HasAdditionalTowingCapacityField = value;
                    this.RaisePropertyChanged("HasAdditionalTowingCapacity");
                }
            }
        }
        
        /// <summary>
        /// The HasManualDisclosure value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasManualDisclosure {
            get {
                return this.HasManualDisclosureField;
            }
            set {
                if ((this.HasManualDisclosureField.Equals(value) != true)) {
                    this.HasManualDisclosureField = value;
                    this.RaisePropertyChanged("HasManualDisclosure");
                }
            }
        }
        
        /// <summary>
        /// The HasRoadsideAssist value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PopulatedValueType HasRoadsideAssist {
            get {
                return this.HasRoadsideAssistField;
            }
            set {
                if ((this.HasRoadsideAssistField.Equals(value) != true)) {
                    this.HasRoadsideAssistField = value;
                    this.RaisePropertyChanged("HasRoadsideAssist");
                }
            }
        }
        
        /// <summary>
        /// The InsuredParty1 value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderInsuredParty InsuredParty1 {
            get {
                return this.InsuredParty1Field;
            }
            set {
                if ((object.ReferenceEquals(this.InsuredParty1Field, value) != true)) {
                    this.InsuredParty1Field = value;
                    this.RaisePropertyChanged("InsuredParty1");
                }
            }
        }
        
        /// <summary>
        /// The InsuredParty2 value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderInsuredParty InsuredParty2 {
            get {
                return this.InsuredParty2Field;
            }
            set {
                if ((object.ReferenceEquals(this.InsuredParty2Field, value) != true)) {
                    this.InsuredParty2Field = value;
                    this.RaisePropertyChanged("InsuredParty2");
                }
            }
        }
        
        /// <summary>
        /// The InterestedParty1 value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderInterestedParty InterestedParty1 {
            get {
                return this.InterestedParty1Field;
            }
            set {
                if ((object.ReferenceEquals(this.InterestedParty1Field, value) != true)) {
                    this.InterestedParty1Field = value;
                    this.RaisePropertyChanged("InterestedParty1");
                }
            }
        }
        
        /// <summary>
        /// The InterestedParty2 value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderInterestedParty InterestedParty2 {
            get {
                return this.InterestedParty2Field;
            }
            set {
                if ((object.ReferenceEquals(this.InterestedParty2Field, value) != true)) {
                    this.InterestedParty2Field = value;
                    this.RaisePropertyChanged("InterestedParty2");
                }
            }
        }
        
        /// <summary>
        /// The InterestedParty3 value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderInterestedParty InterestedParty3 {
            get {
                return this.InterestedParty3Field;
            }
            set {
                if ((object.ReferenceEquals(this.InterestedParty3Field, value) != true)) {
                    this.InterestedParty3Field = value;
                    this.RaisePropertyChanged("InterestedParty3");
                }
            }
        }
        
        /// <summary>
        /// The IsAddressChecked value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAddressChecked {
            get {
                return this.IsAddressCheckedField;
            }
            set {
                if ((this.IsAddressCheckedField.Equals(value) != true)) {
                    this.IsAddressCheckedField = value;
                    this.RaisePropertyChanged("IsAddressChecked");
                }
            }
        }
        
        /// <summary>
        /// The IsConsumableCoverRequired value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PopulatedValueType IsConsumableCoverRequired {
            get {
                return this.IsConsumableCoverRequiredField;
            }
            set {
                if ((this.IsConsumableCoverRequiredField.Equals(value) != true)) {
                    this.IsConsumableCoverRequiredField = value;
                    this.RaisePropertyChanged("IsConsumableCoverRequired");
                }
            }
        }
        
        /// <summary>
        /// The IsDiagnosticRequired value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PopulatedValueType IsDiagnosticRequired {
            get {
                return this.IsDiagnosticRequiredField;
            }
            set {
                if ((this.IsDiagnosticRequiredField.Equals(value) != true)) {
                    this.IsDiagnosticRequiredField = value;
                    this.RaisePropertyChanged("IsDiagnosticRequired");
                }
            }
        }
        
        /// <summary>
        /// The IsPolicySaleTimeArranged value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PopulatedValueType IsPolicySaleTimeArranged {
            get {
                return this.IsPolicySaleTimeArrangedField;
            }
            set {
                if ((this.IsPolicySaleTimeArrangedField.Equals(value) != true)) {
                    this.IsPolicySaleTimeArrangedField = value;
                    this.RaisePropertyChanged("IsPolicySaleTimeArranged");
                }
            }
        }
        
        /// <summary>
        /// The IsPolicySaleTimeArrangedReason value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IsPolicySaleTimeArrangedReason {
            get {
                return this.IsPolicySaleTimeArrangedReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.IsPolicySaleTimeArrangedReasonField, value) != true)) {
                    this.IsPolicySaleTimeArrangedReasonField = value;
                    this.RaisePropertyChanged("IsPolicySaleTimeArrangedReason");
                }
            }
        }
        
        /// <summary>
        /// The IsResponsibleLendingCodeComplied value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsResponsibleLendingCodeComplied {
            get {
                return this.IsResponsibleLendingCodeCompliedField;
            }
            set {
                if ((this.IsResponsibleLendingCodeCompliedField.Equals(value) != true)) {
                    this.IsResponsibleLendingCodeCompliedField = value;
                    this.RaisePropertyChanged("IsResponsibleLendingCodeComplied");
                }
            }
        }
        
        /// <summary>
        /// The IsVehicleInVehicleStock value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PopulatedValueType IsVehicleInVehicleStock {
            get {
                return this.IsVehicleInVehicleStockField;
            }
            set {
                if ((this.IsVehicleInVehicleStockField.Equals(value) != true)) {
                    this.IsVehicleInVehicleStockField = value;
                    this.RaisePropertyChanged("IsVehicleInVehicleStock");
                }
            }
        }
        
        /// <summary>
        /// The IsVehicleInVehicleStockReason value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IsVehicleInVehicleStockReason {
            get {
                return this.IsVehicleInVehicleStockReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.IsVehicleInVehicleStockReasonField, value) != true)) {
                    this.IsVehicleInVehicleStockReasonField = value;
                    this.RaisePropertyChanged("IsVehicleInVehicleStockReason");
                }
            }
        }
        
        /// <summary>
        /// The IsVehicleUseHireReward value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PopulatedValueType IsVehicleUseHireReward {
            get {
                return this.IsVehicleUseHireRewardField;
            }
            set {
                if ((this.IsVehicleUseHireRewardField.Equals(value) != true)) {
                    this.IsVehicleUseHireRewardField = value;
                    this.RaisePropertyChanged("IsVehicleUseHireReward");
                }
            }
        }
        
        /// <summary>
        /// The JointCoverType value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProductOrderJointCoverType JointCoverType {
            get {
                return this.JointCoverTypeField;
            }
            set {
                if ((this.JointCoverTypeField.Equals(value) != true)) {
                    this.JointCoverTypeField = value;
                    this.RaisePropertyChanged("JointCoverType");
                }
            }
        }
        
        /// <summary>
        /// The MbiPricingOptions value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderOptionsResult_MBI MbiPricingOptions {
            get {
                return this.MbiPricingOptionsField;
            }
            set {
                if ((object.ReferenceEquals(this.MbiPricingOptionsField, value) != true)) {
                    this.MbiPricingOptionsField = value;
                    this.RaisePropertyChanged("MbiPricingOptions");
                }
            }
        }
        
        /// <summary>
        /// The ModificationsDescription value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModificationsDescription {
            get {
                return this.ModificationsDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.ModificationsDescriptionField, value) != true)) {
                    this.ModificationsDescriptionField = value;
                    this.RaisePropertyChanged("ModificationsDescription");
                }
            }
        }
        
        /// <summary>
        /// The ModificationsValue value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ModificationsValue {
            get {
                return this.ModificationsValueField;
            }
            set {
                if ((this.ModificationsValueField.Equals(value) != true)) {
                    this.ModificationsValueField = value;
                    this.RaisePropertyChanged("ModificationsValue");
                }
            }
        }
        
        /// <summary>
        /// The Mvi value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderMVI Mvi {
            get {
                return this.MviField;
            }
            set {
                if ((object.ReferenceEquals(this.MviField, value) != true)) {
                    this.MviField = value;
                    this.RaisePropertyChanged("Mvi");
                }
            }
        }
        
        /// <summary>
        /// The MviMciQuestionAnswers value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProductOrderMviMciAnswers[] MviMciQuestionAnswers {
            get {
                return this.MviMciQuestionAnswersField;
            }
            set {
                if ((object.ReferenceEquals(this.MviMciQuestionAnswersField, value) != true)) {
                    this.MviMciQuestionAnswersField = value;
                    this.RaisePropertyChanged("MviMciQuestionAnswers");
                }
            }
        }

        /// <summary>
        /// The MviMciQuestions value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] MviMciQuestions {
            get {
                return this.MviMciQuestionsField;
            }
            set {
                if ((object.ReferenceEquals(this.MviMciQuestionsField, value) != true)) {
                    this.MviMciQuestionsField = value;
                    this.RaisePropertyChanged("MviMciQuestions");
                }
            }
        }
        
        /// <summary>
        /// The MviMciSundryLookups value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderLookupWrapper MviMciSundryLookups {
            get {
                return this.MviMciSundryLookupsField;
            }
            set {
                if ((object.ReferenceEquals(this.MviMciSundryLookupsField, value) != true)) {
                    this.MviMciSundryLookupsField = value;
                    this.RaisePropertyChanged("MviMciSundryLookups");
                }
            }
        }
        
        /// <summary>
        /// The Nominee value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderNominee Nominee {
            get {
                return this.NomineeField;
            }
            set {
                if ((object.ReferenceEquals(this.NomineeField, value) != true)) {
                    this.NomineeField = value;
                    this.RaisePropertyChanged("Nominee");
                }
            }
        }
        
        /// <summary>
        /// The PPIProductRate value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOLookupExternal PPIProductRate {
            get {
                return this.PPIProductRateField;
            }
            set {
                if ((object.ReferenceEquals(this.PPIProductRateField, value) != true)) {
                    this.PPIProductRateField = value;
                    this.RaisePropertyChanged("PPIProductRate");
                }
            }
        }
        
        /// <summary>
        /// The PaymentType value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProductOrderPaymentTypes PaymentType {
            get {
                return this.PaymentTypeField;
            }
            set {
                if ((this.PaymentTypeField.Equals(value) != true)) {
                    this.PaymentTypeField = value;
                    this.RaisePropertyChanged("PaymentType");
                }
            }
        }
        
        /// <summary>
        /// The PolicyCode value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PolicyCode {
            get {
                return this.PolicyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PolicyCodeField, value) != true)) {
                    this.PolicyCodeField = value;
                    this.RaisePropertyChanged("PolicyCode");
                }
            }
        }
        
        /// <summary>
        /// The PolicyTermCount value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PolicyTermCount {
            get {
                return this.PolicyTermCountField;
            }
            set {
                if ((this.PolicyTermCountField.Equals(value) != true)) {
                    this.PolicyTermCountField = value;
                    this.RaisePropertyChanged("PolicyTermCount");
                }
            }
        }
        
        /// <summary>
        /// The PolicyTermPeriod value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FinanceTermPeriodType PolicyTermPeriod {
            get {
                return this.PolicyTermPeriodField;
            }
            set {
                if ((this.PolicyTermPeriodField.Equals(value) != true)) {
                    this.PolicyTermPeriodField = value;
                    this.RaisePropertyChanged("PolicyTermPeriod");
                }
            }
        }
        
        /// <summary>
        /// The PolicyUrl value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PolicyUrl {
            get {
                return this.PolicyUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.PolicyUrlField, value) != true)) {
                    this.PolicyUrlField = value;
                    this.RaisePropertyChanged("PolicyUrl");
                }
            }
        }
        
        /// <summary>
        /// The Premium value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Premium {
            get {
                return this.PremiumField;
            }
            set {
                if ((this.PremiumField.Equals(value) != true)) {
                    this.PremiumField = value;
                    this.RaisePropertyChanged("Premium");
                }
            }
        }
        
        /// <summary>
        /// The PremiumTaxAmount value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PremiumTaxAmount {
            get {
                return this.PremiumTaxAmountField;
            }
            set {
                if ((this.PremiumTaxAmountField.Equals(value) != true)) {
                    this.PremiumTaxAmountField = value;
                    this.RaisePropertyChanged("PremiumTaxAmount");
                }
            }
        }
        
        /// <summary>
        /// The PremiumTaxStatus value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TaxStatus PremiumTaxStatus {
            get {
                return this.PremiumTaxStatusField;
            }
            set {
                if ((this.PremiumTaxStatusField.Equals(value) != true)) {
                    this.PremiumTaxStatusField = value;
                    this.RaisePropertyChanged("PremiumTaxStatus");
                }
            }
        }
        
        /// <summary>
        /// The ProductCategory value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductCategory {
            get {
                return this.ProductCategoryField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductCategoryField, value) != true)) {
                    this.ProductCategoryField = value;
                    this.RaisePropertyChanged("ProductCategory");
                }
            }
        }
        
        /// <summary>
        /// The ProductOption value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductOption {
            get {
                return this.ProductOptionField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductOptionField, value) != true)) {
                    this.ProductOptionField = value;
                    this.RaisePropertyChanged("ProductOption");
                }
            }
        }
        
        /// <summary>
        /// The ProductOrderAttachments value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderAttachment[] ProductOrderAttachments {
            get {
                return this.ProductOrderAttachmentsField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductOrderAttachmentsField, value) != true)) {
                    this.ProductOrderAttachmentsField = value;
                    this.RaisePropertyChanged("ProductOrderAttachments");
                }
            }
        }
        
        /// <summary>
        /// The ProductOrderId value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProductOrderId {
            get {
                return this.ProductOrderIdField;
            }
            set {
                if ((this.ProductOrderIdField.Equals(value) != true)) {
                    this.ProductOrderIdField = value;
                    this.RaisePropertyChanged("ProductOrderId");
                }
            }
        }
        
        /// <summary>
        /// The ProductOrderProvider value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProductOrderProvider ProductOrderProvider {
            get {
                return this.ProductOrderProviderField;
            }
            set {
                if ((this.ProductOrderProviderField.Equals(value) != true)) {
                    this.ProductOrderProviderField = value;
                    this.RaisePropertyChanged("ProductOrderProvider");
                }
            }
        }

        /// <summary>
        /// The ProductOrderStateFlags value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProductOrderStateFlags ProductOrderStateFlags {
            get {
                return this.ProductOrderStateFlagsField;
            }
            set {
                if ((this.ProductOrderStateFlagsField.Equals(value) != true)) {
                    this.ProductOrderStateFlagsField = value;
                    this.RaisePropertyChanged("ProductOrderStateFlags");
                }
            }
        }
        
        /// <summary>
        /// The ProductOrderStatus value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProductOrderStatus ProductOrderStatus {
            get {
                return this.ProductOrderStatusField;
            }
            set {
                if ((this.ProductOrderStatusField.Equals(value) != true)) {
                    this.ProductOrderStatusField = value;
                    this.RaisePropertyChanged("ProductOrderStatus");
                }
            }
        }
        
        /// <summary>
        /// The ProductOrderType value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProductOrderTypes ProductOrderType {
            get {
                return this.ProductOrderTypeField;
            }
            set {
                if ((this.ProductOrderTypeField.Equals(value) != true)) {
                    this.ProductOrderTypeField = value;
                    this.RaisePropertyChanged("ProductOrderType");
                }
            }
        }
        
        /// <summary>
        /// The ProductOrderTypeLookup value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOLookupInternal ProductOrderTypeLookup {
            get {
                return this.ProductOrderTypeLookupField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductOrderTypeLookupField, value) != true)) {
                    this.ProductOrderTypeLookupField = value;
                    this.RaisePropertyChanged("ProductOrderTypeLookup");
                }
            }
        }
        
        /// <summary>
        /// The ProductOrderTypeProvider value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProviderProductOrderTypes ProductOrderTypeProvider {
            get {
                return this.ProductOrderTypeProviderField;
            }
            set {
                if ((this.ProductOrderTypeProviderField.Equals(value) != true)) {
                    this.ProductOrderTypeProviderField = value;
                    this.RaisePropertyChanged("ProductOrderTypeProvider");
                }
            }
        }
        
        /// <summary>
        /// The ProductStartDate value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ProductStartDate {
            get {
                return this.ProductStartDateField;
            }
            set {
                if ((this.ProductStartDateField.Equals(value) != true)) {
                    this.ProductStartDateField = value;
                    this.RaisePropertyChanged("ProductStartDate");
                }
            }
        }
        
        /// <summary>
        /// The ProtectaValidation value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProtectaValidaton ProtectaValidation {
            get {
                return this.ProtectaValidationField;
            }
            set {
                if ((object.ReferenceEquals(this.ProtectaValidationField, value) != true)) {
                    this.ProtectaValidationField = value;
                    this.RaisePropertyChanged("ProtectaValidation");
                }
            }
        }
        
        /// <summary>
        /// The QuestionAnswersFlagsCsv value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuestionAnswersFlagsCsv {
            get {
                return this.QuestionAnswersFlagsCsvField;
            }
            set {
                if ((object.ReferenceEquals(this.QuestionAnswersFlagsCsvField, value) != true)) {
                    this.QuestionAnswersFlagsCsvField = value;
                    this.RaisePropertyChanged("QuestionAnswersFlagsCsv");
                }
            }
        }
        
        /// <summary>
        /// The QuestionLookupExternalIdsCsv value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuestionLookupExternalIdsCsv {
            get {
                return this.QuestionLookupExternalIdsCsvField;
            }
            set {
                if ((object.ReferenceEquals(this.QuestionLookupExternalIdsCsvField, value) != true)) {
                    this.QuestionLookupExternalIdsCsvField = value;
                    this.RaisePropertyChanged("QuestionLookupExternalIdsCsv");
                }
            }
        }
        
        /// <summary>
        /// The Reference value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reference {
            get {
                return this.ReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferenceField, value) != true)) {
                    this.ReferenceField = value;
                    this.RaisePropertyChanged("Reference");
                }
            }
        }
        
        /// <summary>
        /// The SaleAmount value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SaleAmount {
            get {
                return this.SaleAmountField;
            }
            set {
                if ((this.SaleAmountField.Equals(value) != true)) {
                    this.SaleAmountField = value;
                    this.RaisePropertyChanged("SaleAmount");
                }
            }
        }
        
        /// <summary>
        /// The SaleDate value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SaleDate {
            get {
                return this.SaleDateField;
            }
            set {
                if ((this.SaleDateField.Equals(value) != true)) {
                    this.SaleDateField = value;
                    this.RaisePropertyChanged("SaleDate");
                }
            }
        }
        
        /// <summary>
        /// The SaleId value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SaleId {
            get {
                return this.SaleIdField;
            }
            set {
                if ((this.SaleIdField.Equals(value) != true)) {
                    this.SaleIdField = value;
                    this.RaisePropertyChanged("SaleId");
                }
            }
        }
        
        /// <summary>
        /// The SalesPersonFirstName value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SalesPersonFirstName {
            get {
                return this.SalesPersonFirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SalesPersonFirstNameField, value) != true)) {
                    this.SalesPersonFirstNameField = value;
                    this.RaisePropertyChanged("SalesPersonFirstName");
                }
            }
        }
        
        /// <summary>
        /// The SalesPersonLastName value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SalesPersonLastName {
            get {
                return this.SalesPersonLastNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SalesPersonLastNameField, value) != true)) {
                    this.SalesPersonLastNameField = value;
                    this.RaisePropertyChanged("SalesPersonLastName");
                }
            }
        }
        
        /// <summary>
        /// The SalespersonEmail value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SalespersonEmail {
            get {
                return this.SalespersonEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.SalespersonEmailField, value) != true)) {
                    this.SalespersonEmailField = value;
                    this.RaisePropertyChanged("SalespersonEmail");
                }
            }
        }
        
        /// <summary>
        /// The SalespersonName value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SalespersonName {
            get {
                return this.SalespersonNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SalespersonNameField, value) != true)) {
                    this.SalespersonNameField = value;
                    this.RaisePropertyChanged("SalespersonName");
                }
            }
        }
        
        /// <summary>
        /// The SumInsured value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SumInsured {
            get {
                return this.SumInsuredField;
            }
            set {
                if ((this.SumInsuredField.Equals(value) != true)) {
                    this.SumInsuredField = value;
                    this.RaisePropertyChanged("SumInsured");
                }
            }
        }
        
        /// <summary>
        /// The SupportsBatchingPolicies value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportsBatchingPolicies {
            get {
                return this.SupportsBatchingPoliciesField;
            }
            set {
                if ((this.SupportsBatchingPoliciesField.Equals(value) != true)) {
                    this.SupportsBatchingPoliciesField = value;
                    this.RaisePropertyChanged("SupportsBatchingPolicies");
                }
            }
        }
        
        /// <summary>
        /// The UniqueId value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UniqueId {
            get {
                return this.UniqueIdField;
            }
            set {
                if ((object.ReferenceEquals(this.UniqueIdField, value) != true)) {
                    this.UniqueIdField = value;
                    this.RaisePropertyChanged("UniqueId");
                }
            }
        }
        
        /// <summary>
        /// The VehicleAnnualDrivenDistance value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VehicleAnnualDrivenDistance {
            get {
                return this.VehicleAnnualDrivenDistanceField;
            }
            set {
                if ((this.VehicleAnnualDrivenDistanceField.Equals(value) != true)) {
                    this.VehicleAnnualDrivenDistanceField = value;
                    this.RaisePropertyChanged("VehicleAnnualDrivenDistance");
                }
            }
        }
        
        /// <summary>
        /// The VehicleBodyStyle value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleBodyStyle {
            get {
                return this.VehicleBodyStyleField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleBodyStyleField, value) != true)) {
                    this.VehicleBodyStyleField = value;
                    this.RaisePropertyChanged("VehicleBodyStyle");
                }
            }
        }
        
        /// <summary>
        /// The VehicleChassisNo value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleChassisNo {
            get {
                return this.VehicleChassisNoField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleChassisNoField, value) != true)) {
                    this.VehicleChassisNoField = value;
                    this.RaisePropertyChanged("VehicleChassisNo");
                }
            }
        }
        
        /// <summary>
        /// The VehicleClass value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleClass VehicleClass {
            get {
                return this.VehicleClassField;
            }
            set {
                if ((this.VehicleClassField.Equals(value) != true)) {
                    this.VehicleClassField = value;
                    this.RaisePropertyChanged("VehicleClass");
                }
            }
        }
        
        /// <summary>
        /// The VehicleColorExterior1 value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleColorExterior1 {
            get {
                return this.VehicleColorExterior1Field;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleColorExterior1Field, value) != true)) {
                    this.VehicleColorExterior1Field = value;
                    this.RaisePropertyChanged("VehicleColorExterior1");
                }
            }
        }
        
        /// <summary>
        /// The VehicleDriveSystem value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleDriveSystem VehicleDriveSystem {
            get {
                return this.VehicleDriveSystemField;
            }
            set {
                if ((this.VehicleDriveSystemField.Equals(value) != true)) {
                    this.VehicleDriveSystemField = value;
                    this.RaisePropertyChanged("VehicleDriveSystem");
                }
            }
        }
        
        /// <summary>
        /// The VehicleEngineConfiguration value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleEngineConfiguration VehicleEngineConfiguration {
            get {
                return this.VehicleEngineConfigurationField;
            }
            set {
                if ((this.VehicleEngineConfigurationField.Equals(value) != true)) {
                    this.VehicleEngineConfigurationField = value;
                    this.RaisePropertyChanged("VehicleEngineConfiguration");
                }
            }
        }
        
        /// <summary>
        /// The VehicleEngineSize value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VehicleEngineSize {
            get {
                return this.VehicleEngineSizeField;
            }
            set {
                if ((this.VehicleEngineSizeField.Equals(value) != true)) {
                    this.VehicleEngineSizeField = value;
                    this.RaisePropertyChanged("VehicleEngineSize");
                }
            }
        }
        
        /// <summary>
        /// The VehicleEngineSizeUnit value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleEngineUnitSize VehicleEngineSizeUnit {
            get {
                return this.VehicleEngineSizeUnitField;
            }
            set {
                if ((this.VehicleEngineSizeUnitField.Equals(value) != true)) {
                    this.VehicleEngineSizeUnitField = value;
                    this.RaisePropertyChanged("VehicleEngineSizeUnit");
                }
            }
        }
        
        /// <summary>
        /// The VehicleEngineType value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleEngineType VehicleEngineType {
            get {
                return this.VehicleEngineTypeField;
            }
            set {
                if ((this.VehicleEngineTypeField.Equals(value) != true)) {
                    this.VehicleEngineTypeField = value;
                    this.RaisePropertyChanged("VehicleEngineType");
                }
            }
        }
        
        /// <summary>
        /// The VehicleFuelType1 value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleFuelType VehicleFuelType1 {
            get {
                return this.VehicleFuelType1Field;
            }
            set {
                if ((this.VehicleFuelType1Field.Equals(value) != true)) {
                    this.VehicleFuelType1Field = value;
                    this.RaisePropertyChanged("VehicleFuelType1");
                }
            }
        }
        
        /// <summary>
        /// The VehicleFuelType2 value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleFuelType VehicleFuelType2 {
            get {
                return this.VehicleFuelType2Field;
            }
            set {
                if ((this.VehicleFuelType2Field.Equals(value) != true)) {
                    this.VehicleFuelType2Field = value;
                    this.RaisePropertyChanged("VehicleFuelType2");
                }
            }
        }
        
        /// <summary>
        /// The VehicleGaragingArea value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleGaragingArea {
            get {
                return this.VehicleGaragingAreaField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleGaragingAreaField, value) != true)) {
                    this.VehicleGaragingAreaField = value;
                    this.RaisePropertyChanged("VehicleGaragingArea");
                }
            }
        }
        
        /// <summary>
        /// The VehicleHasBlowoffValve value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PopulatedValueType VehicleHasBlowoffValve {
            get {
                return this.VehicleHasBlowoffValveField;
            }
            set {
                if ((this.VehicleHasBlowoffValveField.Equals(value) != true)) {
                    this.VehicleHasBlowoffValveField = value;
                    this.RaisePropertyChanged("VehicleHasBlowoffValve");
                }
            }
        }
        
        /// <summary>
        /// The VehicleHasCertifiedSuspension value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PopulatedValueType VehicleHasCertifiedSuspension {
            get {
                return this.VehicleHasCertifiedSuspensionField;
            }
            set {
                if ((this.VehicleHasCertifiedSuspensionField.Equals(value) != true)) {
                    this.VehicleHasCertifiedSuspensionField = value;
                    this.RaisePropertyChanged("VehicleHasCertifiedSuspension");
                }
            }
        }
        
        /// <summary>
        /// The VehicleHasExhaustModsSensorsIntact value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PopulatedValueType VehicleHasExhaustModsSensorsIntact {
            get {
                return this.VehicleHasExhaustModsSensorsIntactField;
            }
            set {
                if ((this.VehicleHasExhaustModsSensorsIntactField.Equals(value) != true)) {
                    this.VehicleHasExhaustModsSensorsIntactField = value;
                    this.RaisePropertyChanged("VehicleHasExhaustModsSensorsIntact");
                }
            }
        }
        
        /// <summary>
        /// The VehicleHasExternalVentedAfterMarketAirFilterPod value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PopulatedValueType VehicleHasExternalVentedAfterMarketAirFilterPod {
            get {
                return this.VehicleHasExternalVentedAfterMarketAirFilterPodField;
            }
            set {
                if ((this.VehicleHasExternalVentedAfterMarketAirFilterPodField.Equals(value) != true)) {
                    this.VehicleHasExternalVentedAfterMarketAirFilterPodField = value;
                    this.RaisePropertyChanged("VehicleHasExternalVentedAfterMarketAirFilterPod");
                }
            }
        }
        
        /// <summary>
        /// The VehicleHasFinanceInterestedParty value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VehicleHasFinanceInterestedParty {
            get {
                return this.VehicleHasFinanceInterestedPartyField;
            }
            set {
                if ((this.VehicleHasFinanceInterestedPartyField.Equals(value) != true)) {
                    this.VehicleHasFinanceInterestedPartyField = value;
                    this.RaisePropertyChanged("VehicleHasFinanceInterestedParty");
                }
            }
        }
        
        /// <summary>
        /// The VehicleHasIntercoolerUpgrade value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PopulatedValueType VehicleHasIntercoolerUpgrade {
            get {
                return this.VehicleHasIntercoolerUpgradeField;
            }
            set {
                if ((this.VehicleHasIntercoolerUpgradeField.Equals(value) != true)) {
                    this.VehicleHasIntercoolerUpgradeField = value;
                    this.RaisePropertyChanged("VehicleHasIntercoolerUpgrade");
                }
            }
        }
        
        /// <summary>
        /// The VehicleHasModifications value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PopulatedValueType VehicleHasModifications {
            get {
                return this.VehicleHasModificationsField;
            }
            set {
                if ((this.VehicleHasModificationsField.Equals(value) != true)) {
                    this.VehicleHasModificationsField = value;
                    this.RaisePropertyChanged("VehicleHasModifications");
                }
            }
        }
        
        /// <summary>
        /// The VehicleHasPerformanceEnhancingComputerOrChipUpgrade value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PopulatedValueType VehicleHasPerformanceEnhancingComputerOrChipUpgrade {
            get {
                return this.VehicleHasPerformanceEnhancingComputerOrChipUpgradeField;
            }
            set {
                if ((this.VehicleHasPerformanceEnhancingComputerOrChipUpgradeField.Equals(value) != true)) {
                    this.VehicleHasPerformanceEnhancingComputerOrChipUpgradeField = value;
                    this.RaisePropertyChanged("VehicleHasPerformanceEnhancingComputerOrChipUpgrade");
                }
            }
        }
        
        /// <summary>
        /// The VehicleId value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid VehicleId {
            get {
                return this.VehicleIdField;
            }
            set {
                if ((this.VehicleIdField.Equals(value) != true)) {
                    this.VehicleIdField = value;
                    this.RaisePropertyChanged("VehicleId");
                }
            }
        }
        
        /// <summary>
        /// The VehicleInsurer value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleInsurer {
            get {
                return this.VehicleInsurerField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleInsurerField, value) != true)) {
                    this.VehicleInsurerField = value;
                    this.RaisePropertyChanged("VehicleInsurer");
                }
            }
        }
        
        /// <summary>
        /// The VehicleMBI value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleMBI {
            get {
                return this.VehicleMBIField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleMBIField, value) != true)) {
                    this.VehicleMBIField = value;
                    this.RaisePropertyChanged("VehicleMBI");
                }
            }
        }
        
        /// <summary>
        /// The VehicleMBIDate value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime VehicleMBIDate {
            get {
                return this.VehicleMBIDateField;
            }
            set {
                if ((this.VehicleMBIDateField.Equals(value) != true)) {
                    this.VehicleMBIDateField = value;
                    this.RaisePropertyChanged("VehicleMBIDate");
                }
            }
        }
        
        /// <summary>
        /// The VehicleMake value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleMake {
            get {
                return this.VehicleMakeField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleMakeField, value) != true)) {
                    this.VehicleMakeField = value;
                    this.RaisePropertyChanged("VehicleMake");
                }
            }
        }
        
        /// <summary>
        /// The VehicleModel value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleModel {
            get {
                return this.VehicleModelField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleModelField, value) != true)) {
                    this.VehicleModelField = value;
                    this.RaisePropertyChanged("VehicleModel");
                }
            }
        }
        
        /// <summary>
        /// The VehicleOdometerReading value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VehicleOdometerReading {
            get {
                return this.VehicleOdometerReadingField;
            }
            set {
                if ((this.VehicleOdometerReadingField.Equals(value) != true)) {
                    this.VehicleOdometerReadingField = value;
                    this.RaisePropertyChanged("VehicleOdometerReading");
                }
            }
        }
        
        /// <summary>
        /// The VehicleOdometerReadingUnit value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OdometerReadingUnit VehicleOdometerReadingUnit {
            get {
                return this.VehicleOdometerReadingUnitField;
            }
            set {
                if ((this.VehicleOdometerReadingUnitField.Equals(value) != true)) {
                    this.VehicleOdometerReadingUnitField = value;
                    this.RaisePropertyChanged("VehicleOdometerReadingUnit");
                }
            }
        }
        
        /// <summary>
        /// The VehicleOriginType value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public POVehicleOriginType VehicleOriginType {
            get {
                return this.VehicleOriginTypeField;
            }
            set {
                if ((this.VehicleOriginTypeField.Equals(value) != true)) {
                    this.VehicleOriginTypeField = value;
                    this.RaisePropertyChanged("VehicleOriginType");
                }
            }
        }
        
        /// <summary>
        /// The VehicleOvernightParkingType value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProductOrderVehicleOvernightParkingType VehicleOvernightParkingType {
            get {
                return this.VehicleOvernightParkingTypeField;
            }
            set {
                if ((this.VehicleOvernightParkingTypeField.Equals(value) != true)) {
                    this.VehicleOvernightParkingTypeField = value;
                    this.RaisePropertyChanged("VehicleOvernightParkingType");
                }
            }
        }
        
        /// <summary>
        /// The VehiclePurpose value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProductOrderVehiclePurpose VehiclePurpose {
            get {
                return this.VehiclePurposeField;
            }
            set {
                if ((this.VehiclePurposeField.Equals(value) != true)) {
                    this.VehiclePurposeField = value;
                    this.RaisePropertyChanged("VehiclePurpose");
                }
            }
        }
        
        /// <summary>
        /// The VehicleRegistrationNo value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleRegistrationNo {
            get {
                return this.VehicleRegistrationNoField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleRegistrationNoField, value) != true)) {
                    this.VehicleRegistrationNoField = value;
                    this.RaisePropertyChanged("VehicleRegistrationNo");
                }
            }
        }
        
        /// <summary>
        /// The VehicleRegistrationStatus value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleRegistrationStatus {
            get {
                return this.VehicleRegistrationStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleRegistrationStatusField, value) != true)) {
                    this.VehicleRegistrationStatusField = value;
                    this.RaisePropertyChanged("VehicleRegistrationStatus");
                }
            }
        }
        
        /// <summary>
        /// The VehicleTransmissionType value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleTransmissionType VehicleTransmissionType {
            get {
                return this.VehicleTransmissionTypeField;
            }
            set {
                if ((this.VehicleTransmissionTypeField.Equals(value) != true)) {
                    this.VehicleTransmissionTypeField = value;
                    this.RaisePropertyChanged("VehicleTransmissionType");
                }
            }
        }
        
        /// <summary>
        /// The VehicleTurbo value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VehicleTurboType VehicleTurbo {
            get {
                return this.VehicleTurboField;
            }
            set {
                if ((this.VehicleTurboField.Equals(value) != true)) {
                    this.VehicleTurboField = value;
                    this.RaisePropertyChanged("VehicleTurbo");
                }
            }
        }
        
        /// <summary>
        /// The VehicleVariant value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleVariant {
            get {
                return this.VehicleVariantField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleVariantField, value) != true)) {
                    this.VehicleVariantField = value;
                    this.RaisePropertyChanged("VehicleVariant");
                }
            }
        }
        
        /// <summary>
        /// The VehicleVariantAlternate value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleVariantAlternate {
            get {
                return this.VehicleVariantAlternateField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleVariantAlternateField, value) != true)) {
                    this.VehicleVariantAlternateField = value;
                    this.RaisePropertyChanged("VehicleVariantAlternate");
                }
            }
        }
        
        /// <summary>
        /// The VehicleVin value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleVin {
            get {
                return this.VehicleVinField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleVinField, value) != true)) {
                    this.VehicleVinField = value;
                    this.RaisePropertyChanged("VehicleVin");
                }
            }
        }
        
        /// <summary>
        /// The VehicleWofExpiry value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime VehicleWofExpiry {
            get {
                return this.VehicleWofExpiryField;
            }
            set {
                if ((this.VehicleWofExpiryField.Equals(value) != true)) {
                    this.VehicleWofExpiryField = value;
                    this.RaisePropertyChanged("VehicleWofExpiry");
                }
            }
        }
        
        /// <summary>
        /// The VehicleYear value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VehicleYear {
            get {
                return this.VehicleYearField;
            }
            set {
                if ((this.VehicleYearField.Equals(value) != true)) {
                    this.VehicleYearField = value;
                    this.RaisePropertyChanged("VehicleYear");
                }
            }
        }
        
        /// <summary>
        /// The WholesaleExclGst value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal WholesaleExclGst {
            get {
                return this.WholesaleExclGstField;
            }
            set {
                if ((this.WholesaleExclGstField.Equals(value) != true)) {
                    this.WholesaleExclGstField = value;
                    this.RaisePropertyChanged("WholesaleExclGst");
                }
            }
        }
        
        /// <summary>
        /// The WholesaleTaxAmount value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal WholesaleTaxAmount {
            get {
                return this.WholesaleTaxAmountField;
            }
            set {
                if ((this.WholesaleTaxAmountField.Equals(value) != true)) {
                    this.WholesaleTaxAmountField = value;
                    this.RaisePropertyChanged("WholesaleTaxAmount");
                }
            }
        }
        
        /// <summary>
        /// The WholesaleTaxStatus value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TaxStatus WholesaleTaxStatus {
            get {
                return this.WholesaleTaxStatusField;
            }
            set {
                if ((this.WholesaleTaxStatusField.Equals(value) != true)) {
                    this.WholesaleTaxStatusField = value;
                    this.RaisePropertyChanged("WholesaleTaxStatus");
                }
            }
        }
    }
}
