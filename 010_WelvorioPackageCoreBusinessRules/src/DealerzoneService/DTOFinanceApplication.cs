namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOFinanceApplication", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOFinanceApplication : DTOBase {

        [System.Runtime.Serialization.OptionalField()]
        private ApplicationDetail ApplicantPartnerField;

        [System.Runtime.Serialization.OptionalField()]
        private ApplicationDetail ApplicantPrimaryField;

        [System.Runtime.Serialization.OptionalField()]
        private AssetOther AssetOther1Field;

        [System.Runtime.Serialization.OptionalField()]
        private AssetOther AssetOther2Field;

        [System.Runtime.Serialization.OptionalField()]
        private AssetOther AssetOther3Field;

        [System.Runtime.Serialization.OptionalField()]
        private AssetOther AssetOther4Field;

        [System.Runtime.Serialization.OptionalField()]
        private AssetProperty AssetProperty1Field;

        [System.Runtime.Serialization.OptionalField()]
        private AssetProperty AssetProperty2Field;

        [System.Runtime.Serialization.OptionalField()]
        private AssetVehicle AssetVehicle1Field;

        [System.Runtime.Serialization.OptionalField()]
        private AssetVehicle AssetVehicle2Field;

        [System.Runtime.Serialization.OptionalField()]
        private ExpenseDetail ExpenseDetail1Field;

        [System.Runtime.Serialization.OptionalField()]
        private ExpenseDetail ExpenseDetail2Field;

        [System.Runtime.Serialization.OptionalField()]
        private ExpenseDetail ExpenseDetail3Field;

        [System.Runtime.Serialization.OptionalField()]
        private ExpenseDetail ExpenseDetail4Field;

        [System.Runtime.Serialization.OptionalField()]
        private string FinanceBankAccountNumberField;

        [System.Runtime.Serialization.OptionalField()]
        private string FinanceBankNameField;

        [System.Runtime.Serialization.OptionalField()]
        private string FinanceReference1Field;

        [System.Runtime.Serialization.OptionalField()]
        private string FinanceReference2Field;

        [System.Runtime.Serialization.OptionalField()]
        private string FinanceReference3Field;

        [System.Runtime.Serialization.OptionalField()]
        private string FinanceReference4Field;

        [System.Runtime.Serialization.OptionalField()]
        private bool HasPreviousCreditIssuesField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsJointApplicationField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsNzCitizenorNzBornField;

        [System.Runtime.Serialization.OptionalField()]
        private decimal LoanAmountField;

        [System.Runtime.Serialization.OptionalField()]
        private string LoanCommentsField;

        [System.Runtime.Serialization.OptionalField()]
        private string LoanPaymentFrequencyField;

        [System.Runtime.Serialization.OptionalField()]
        private decimal LoanPreferedPaymentAmountField;

        [System.Runtime.Serialization.OptionalField()]
        private string LoanPreferredTermField;

        [System.Runtime.Serialization.OptionalField()]
        private string LoanPurposeDetailField;

        [System.Runtime.Serialization.OptionalField()]
        private string LoanPurposeVehicleDetailField;

        [System.Runtime.Serialization.OptionalField()]
        private LoanRepaymentDetail LoanRepaymentDetail1Field;

        [System.Runtime.Serialization.OptionalField()]
        private LoanRepaymentDetail LoanRepaymentDetail2Field;

        [System.Runtime.Serialization.OptionalField()]
        private LoanRepaymentDetail LoanRepaymentDetail3Field;

        [System.Runtime.Serialization.OptionalField()]
        private LoanRepaymentDetail LoanRepaymentDetail4Field;

        [System.Runtime.Serialization.OptionalField()]
        private ContactDetail NextOfKinContactField;

        [System.Runtime.Serialization.OptionalField()]
        private ContactDetail OtherContactField;

        [System.Runtime.Serialization.OptionalField()]
        private string PreviousCreditIssuesDescriptionField;

        [System.Runtime.Serialization.OptionalField()]
        private string VisaDescriptionField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ApplicationDetail ApplicantPartner {
            get {
                return this.ApplicantPartnerField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicantPartnerField, value) != true)) {
                    this.ApplicantPartnerField = value;
                    this.RaisePropertyChanged("ApplicantPartner");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ApplicationDetail ApplicantPrimary {
            get {
                return this.ApplicantPrimaryField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicantPrimaryField, value) != true)) {
                    this.ApplicantPrimaryField = value;
                    this.RaisePropertyChanged("ApplicantPrimary");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AssetOther AssetOther1 {
            get {
                return this.AssetOther1Field;
            }
            set {
                if ((object.ReferenceEquals(this.AssetOther1Field, value) != true)) {
                    this.AssetOther1Field = value;
                    this.RaisePropertyChanged("AssetOther1");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AssetOther AssetOther2 {
            get {
                return this.AssetOther2Field;
            }
            set {
                if ((object.ReferenceEquals(this.AssetOther2Field, value) != true)) {
                    this.AssetOther2Field = value;
                    this.RaisePropertyChanged("AssetOther2");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AssetOther AssetOther3 {
            get {
                return this.AssetOther3Field;
            }
            set {
                if ((object.ReferenceEquals(this.AssetOther3Field, value) != true)) {
                    this.AssetOther3Field = value;
                    this.RaisePropertyChanged("AssetOther3");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AssetOther AssetOther4 {
            get {
                return this.AssetOther4Field;
            }
            set {
                if ((object.ReferenceEquals(this.AssetOther4Field, value) != true)) {
                    this.AssetOther4Field = value;
                    this.RaisePropertyChanged("AssetOther4");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AssetProperty AssetProperty1 {
            get {
                return this.AssetProperty1Field;
            }
            set {
                if ((object.ReferenceEquals(this.AssetProperty1Field, value) != true)) {
                    this.AssetProperty1Field = value;
                    this.RaisePropertyChanged("AssetProperty1");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AssetProperty AssetProperty2 {
            get {
                return this.AssetProperty2Field;
            }
            set {
                if ((object.ReferenceEquals(this.AssetProperty2Field, value) != true)) {
                    this.AssetProperty2Field = value;
                    this.RaisePropertyChanged("AssetProperty2");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AssetVehicle AssetVehicle1 {
            get {
                return this.AssetVehicle1Field;
            }
            set {
                if ((object.ReferenceEquals(this.AssetVehicle1Field, value) != true)) {
                    this.AssetVehicle1Field = value;
                    this.RaisePropertyChanged("AssetVehicle1");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AssetVehicle AssetVehicle2 {
            get {
                return this.AssetVehicle2Field;
            }
            set {
                if ((object.ReferenceEquals(this.AssetVehicle2Field, value) != true)) {
                    this.AssetVehicle2Field = value;
                    this.RaisePropertyChanged("AssetVehicle2");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ExpenseDetail ExpenseDetail1 {
            get {
                return this.ExpenseDetail1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ExpenseDetail1Field, value) != true)) {
                    this.ExpenseDetail1Field = value;
                    this.RaisePropertyChanged("ExpenseDetail1");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ExpenseDetail ExpenseDetail2 {
            get {
                return this.ExpenseDetail2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ExpenseDetail2Field, value) != true)) {
                    this.ExpenseDetail2Field = value;
                    this.RaisePropertyChanged("ExpenseDetail2");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ExpenseDetail ExpenseDetail3 {
            get {
                return this.ExpenseDetail3Field;
            }
            set {
                if ((object.ReferenceEquals(this.ExpenseDetail3Field, value) != true)) {
                    this.ExpenseDetail3Field = value;
                    this.RaisePropertyChanged("ExpenseDetail3");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ExpenseDetail ExpenseDetail4 {
            get {
                return this.ExpenseDetail4Field;
            }
            set {
                if ((object.ReferenceEquals(this.ExpenseDetail4Field, value) != true)) {
                    this.ExpenseDetail4Field = value;
                    this.RaisePropertyChanged("ExpenseDetail4");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinanceBankAccountNumber {
            get {
                return this.FinanceBankAccountNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FinanceBankAccountNumberField, value) != true)) {
                    this.FinanceBankAccountNumberField = value;
                    this.RaisePropertyChanged("FinanceBankAccountNumber");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinanceBankName {
            get {
                return this.FinanceBankNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FinanceBankNameField, value) != true)) {
                    this.FinanceBankNameField = value;
                    this.RaisePropertyChanged("FinanceBankName");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinanceReference1 {
            get {
                return this.FinanceReference1Field;
            }
            set {
                if ((object.ReferenceEquals(this.FinanceReference1Field, value) != true)) {
                    this.FinanceReference1Field = value;
                    this.RaisePropertyChanged("FinanceReference1");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinanceReference2 {
            get {
                return this.FinanceReference2Field;
            }
            set {
                if ((object.ReferenceEquals(this.FinanceReference2Field, value) != true)) {
                    this.FinanceReference2Field = value;
                    this.RaisePropertyChanged("FinanceReference2");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinanceReference3 {
            get {
                return this.FinanceReference3Field;
            }
            set {
                if ((object.ReferenceEquals(this.FinanceReference3Field, value) != true)) {
                    this.FinanceReference3Field = value;
                    this.RaisePropertyChanged("FinanceReference3");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FinanceReference4 {
            get {
                return this.FinanceReference4Field;
            }
            set {
                if ((object.ReferenceEquals(this.FinanceReference4Field, value) != true)) {
                    this.FinanceReference4Field = value;
                    this.RaisePropertyChanged("FinanceReference4");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasPreviousCreditIssues {
            get {
                return this.HasPreviousCreditIssuesField;
            }
            set {
                if ((this.HasPreviousCreditIssuesField.Equals(value) != true)) {
                    this.HasPreviousCreditIssuesField = value;
                    this.RaisePropertyChanged("HasPreviousCreditIssues");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsJointApplication {
            get {
                return this.IsJointApplicationField;
            }
            set {
                if ((this.IsJointApplicationField.Equals(value) != true)) {
                    this.IsJointApplicationField = value;
                    this.RaisePropertyChanged("IsJointApplication");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNzCitizenorNzBorn {
            get {
                return this.IsNzCitizenorNzBornField;
            }
            set {
                if ((this.IsNzCitizenorNzBornField.Equals(value) != true)) {
                    this.IsNzCitizenorNzBornField = value;
                    this.RaisePropertyChanged("IsNzCitizenorNzBorn");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal LoanAmount {
            get {
                return this.LoanAmountField;
            }
            set {
                if ((this.LoanAmountField.Equals(value) != true)) {
                    this.LoanAmountField = value;
                    this.RaisePropertyChanged("LoanAmount");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoanComments {
            get {
                return this.LoanCommentsField;
            }
            set {
                if ((object.ReferenceEquals(this.LoanCommentsField, value) != true)) {
                    this.LoanCommentsField = value;
                    this.RaisePropertyChanged("LoanComments");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoanPaymentFrequency {
            get {
                return this.LoanPaymentFrequencyField;
            }
            set {
                if ((object.ReferenceEquals(this.LoanPaymentFrequencyField, value) != true)) {
                    this.LoanPaymentFrequencyField = value;
                    this.RaisePropertyChanged("LoanPaymentFrequency");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal LoanPreferedPaymentAmount {
            get {
                return this.LoanPreferedPaymentAmountField;
            }
            set {
                if ((this.LoanPreferedPaymentAmountField.Equals(value) != true)) {
                    this.LoanPreferedPaymentAmountField = value;
                    this.RaisePropertyChanged("LoanPreferedPaymentAmount");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoanPreferredTerm {
            get {
                return this.LoanPreferredTermField;
            }
            set {
                if ((object.ReferenceEquals(this.LoanPreferredTermField, value) != true)) {
                    this.LoanPreferredTermField = value;
                    this.RaisePropertyChanged("LoanPreferredTerm");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoanPurposeDetail {
            get {
                return this.LoanPurposeDetailField;
            }
            set {
                if ((object.ReferenceEquals(this.LoanPurposeDetailField, value) != true)) {
                    this.LoanPurposeDetailField = value;
                    this.RaisePropertyChanged("LoanPurposeDetail");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoanPurposeVehicleDetail {
            get {
                return this.LoanPurposeVehicleDetailField;
            }
            set {
                if ((object.ReferenceEquals(this.LoanPurposeVehicleDetailField, value) != true)) {
                    this.LoanPurposeVehicleDetailField = value;
                    this.RaisePropertyChanged("LoanPurposeVehicleDetail");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LoanRepaymentDetail LoanRepaymentDetail1 {
            get {
                return this.LoanRepaymentDetail1Field;
            }
            set {
                if ((object.ReferenceEquals(this.LoanRepaymentDetail1Field, value) != true)) {
                    this.LoanRepaymentDetail1Field = value;
                    this.RaisePropertyChanged("LoanRepaymentDetail1");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LoanRepaymentDetail LoanRepaymentDetail2 {
            get {
                return this.LoanRepaymentDetail2Field;
            }
            set {
                if ((object.ReferenceEquals(this.LoanRepaymentDetail2Field, value) != true)) {
                    this.LoanRepaymentDetail2Field = value;
                    this.RaisePropertyChanged("LoanRepaymentDetail2");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LoanRepaymentDetail LoanRepaymentDetail3 {
            get {
                return this.LoanRepaymentDetail3Field;
            }
            set {
                if ((object.ReferenceEquals(this.LoanRepaymentDetail3Field, value) != true)) {
                    this.LoanRepaymentDetail3Field = value;
                    this.RaisePropertyChanged("LoanRepaymentDetail3");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LoanRepaymentDetail LoanRepaymentDetail4 {
            get {
                return this.LoanRepaymentDetail4Field;
            }
            set {
                if ((object.ReferenceEquals(this.LoanRepaymentDetail4Field, value) != true)) {
                    this.LoanRepaymentDetail4Field = value;
                    this.RaisePropertyChanged("LoanRepaymentDetail4");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ContactDetail NextOfKinContact {
            get {
                return this.NextOfKinContactField;
            }
            set {
                if ((object.ReferenceEquals(this.NextOfKinContactField, value) != true)) {
                    this.NextOfKinContactField = value;
                    this.RaisePropertyChanged("NextOfKinContact");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ContactDetail OtherContact {
            get {
                return this.OtherContactField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherContactField, value) != true)) {
                    this.OtherContactField = value;
                    this.RaisePropertyChanged("OtherContact");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreviousCreditIssuesDescription {
            get {
                return this.PreviousCreditIssuesDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.PreviousCreditIssuesDescriptionField, value) != true)) {
                    this.PreviousCreditIssuesDescriptionField = value;
                    this.RaisePropertyChanged("PreviousCreditIssuesDescription");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VisaDescription {
            get {
                return this.VisaDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.VisaDescriptionField, value) != true)) {
                    this.VisaDescriptionField = value;
                    this.RaisePropertyChanged("VisaDescription");
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="DTOFinanceApplication.ApplicationDetail", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
        public class ApplicationDetail : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [global::System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataObject;
            
            [System.Runtime.Serialization.OptionalField()]
            private AddressDetail AddressCurrentField;
            
            [System.Runtime.Serialization.OptionalField()]
            private AddressDetail AddressPreviousField;
            
            [System.Runtime.Serialization.OptionalField()]
            private System.DateTime BirthDateField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int DependantsNumberField;
            
            [System.Runtime.Serialization.OptionalField()]
            private System.Nullable<System.DateTime> DriversLicenceExpiryField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string DriversLicenceNumberField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string DriversLicenceTypeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string DriversLicenceVersionField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string EmailAddressField;
            
            [System.Runtime.Serialization.OptionalField()]
            private EmploymentDetail EmploymentDetailField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string FirstNameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private bool HasNoLicenceField;
            
            [System.Runtime.Serialization.OptionalField()]
            private IncomeDetail IncomeDetailField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string LastNameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string MaritalStatusField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string MiddleNameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string PhoneHomeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string PhoneMobileField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string PhoneWorkField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string SurnameField;

            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataObject;
                }
                set {
                    this.extensionDataObject = value;
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public AddressDetail AddressCurrent {
                get {
                    return this.AddressCurrentField;
                }
                set {
                    if ((object.ReferenceEquals(this.AddressCurrentField, value) != true)) {
                        this.AddressCurrentField = value;
                        this.RaisePropertyChanged("AddressCurrent");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public AddressDetail AddressPrevious {
                get {
                    return this.AddressPreviousField;
                }
                set {
                    if ((object.ReferenceEquals(this.AddressPreviousField, value) != true)) {
                        this.AddressPreviousField = value;
                        this.RaisePropertyChanged("AddressPrevious");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.DateTime BirthDate {
                get {
                    return this.BirthDateField;
                }
                set {
                    if ((this.BirthDateField.Equals(value) != true)) {
                        this.BirthDateField = value;
                        this.RaisePropertyChanged("BirthDate");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int DependantsNumber {
                get {
                    return this.DependantsNumberField;
                }
                set {
                    if ((this.DependantsNumberField.Equals(value) != true)) {
                        this.DependantsNumberField = value;
                        this.RaisePropertyChanged("DependantsNumber");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.Nullable<System.DateTime> DriversLicenceExpiry {
                get {
                    return this.DriversLicenceExpiryField;
                }
                set {
                    if ((this.DriversLicenceExpiryField.Equals(value) != true)) {
                        this.DriversLicenceExpiryField = value;
                        this.RaisePropertyChanged("DriversLicenceExpiry");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string DriversLicenceNumber {
                get {
                    return this.DriversLicenceNumberField;
                }
                set {
                    if ((object.ReferenceEquals(this.DriversLicenceNumberField, value) != true)) {
                        this.DriversLicenceNumberField = value;
                        this.RaisePropertyChanged("DriversLicenceNumber");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string DriversLicenceType {
                get {
                    return this.DriversLicenceTypeField;
                }
                set {
                    if ((object.ReferenceEquals(this.DriversLicenceTypeField, value) != true)) {
                        this.DriversLicenceTypeField = value;
                        this.RaisePropertyChanged("DriversLicenceType");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string DriversLicenceVersion {
                get {
                    return this.DriversLicenceVersionField;
                }
                set {
                    if ((object.ReferenceEquals(this.DriversLicenceVersionField, value) != true)) {
                        this.DriversLicenceVersionField = value;
                        this.RaisePropertyChanged("DriversLicenceVersion");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string EmailAddress {
                get {
                    return this.EmailAddressField;
                }
                set {
                    if ((object.ReferenceEquals(this.EmailAddressField, value) != true)) {
                        this.EmailAddressField = value;
                        this.RaisePropertyChanged("EmailAddress");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public EmploymentDetail EmploymentDetail {
                get {
                    return this.EmploymentDetailField;
                }
                set {
                    if ((object.ReferenceEquals(this.EmploymentDetailField, value) != true)) {
                        this.EmploymentDetailField = value;
                        this.RaisePropertyChanged("EmploymentDetail");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string FirstName {
                get {
                    return this.FirstNameField;
                }
                set {
                    if ((object.ReferenceEquals(this.FirstNameField, value) != true)) {
                        this.FirstNameField = value;
                        this.RaisePropertyChanged("FirstName");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool HasNoLicence {
                get {
                    return this.HasNoLicenceField;
                }
                set {
                    if ((this.HasNoLicenceField.Equals(value) != true)) {
                        this.HasNoLicenceField = value;
                        this.RaisePropertyChanged("HasNoLicence");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public IncomeDetail IncomeDetail {
                get {
                    return this.IncomeDetailField;
                }
                set {
                    if ((object.ReferenceEquals(this.IncomeDetailField, value) != true)) {
                        this.IncomeDetailField = value;
                        this.RaisePropertyChanged("IncomeDetail");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string LastName {
                get {
                    return this.LastNameField;
                }
                set {
                    if ((object.ReferenceEquals(this.LastNameField, value) != true)) {
                        this.LastNameField = value;
                        this.RaisePropertyChanged("LastName");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string MaritalStatus {
                get {
                    return this.MaritalStatusField;
                }
                set {
                    if ((object.ReferenceEquals(this.MaritalStatusField, value) != true)) {
                        this.MaritalStatusField = value;
                        this.RaisePropertyChanged("MaritalStatus");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string MiddleName {
                get {
                    return this.MiddleNameField;
                }
                set {
                    if ((object.ReferenceEquals(this.MiddleNameField, value) != true)) {
                        this.MiddleNameField = value;
                        this.RaisePropertyChanged("MiddleName");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string PhoneHome {
                get {
                    return this.PhoneHomeField;
                }
                set {
                    if ((object.ReferenceEquals(this.PhoneHomeField, value) != true)) {
                        this.PhoneHomeField = value;
                        this.RaisePropertyChanged("PhoneHome");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string PhoneMobile {
                get {
                    return this.PhoneMobileField;
                }
                set {
                    if ((object.ReferenceEquals(this.PhoneMobileField, value) != true)) {
                        this.PhoneMobileField = value;
                        this.RaisePropertyChanged("PhoneMobile");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string PhoneWork {
                get {
                    return this.PhoneWorkField;
                }
                set {
                    if ((object.ReferenceEquals(this.PhoneWorkField, value) != true)) {
                        this.PhoneWorkField = value;
                        this.RaisePropertyChanged("PhoneWork");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Surname {
                get {
                    return this.SurnameField;
                }
                set {
                    if ((object.ReferenceEquals(this.SurnameField, value) != true)) {
                        this.SurnameField = value;
                        this.RaisePropertyChanged("Surname");
                    }
                }
            }
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="DTOFinanceApplication.AddressDetail", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
        public class AddressDetail : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [global::System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataObject;
            
            [System.Runtime.Serialization.OptionalField()]
            private string BuildingTypeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string BuildingTypeDescriptionField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string PhoneField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string PostCodeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string StreetField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string SuburbField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string TownCityField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int YearsAtField;

            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataObject;
                }
                set {
                    this.extensionDataObject = value;
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string BuildingType {
                get {
                    return this.BuildingTypeField;
                }
                set {
                    if ((object.ReferenceEquals(this.BuildingTypeField, value) != true)) {
                        this.BuildingTypeField = value;
                        this.RaisePropertyChanged("BuildingType");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string BuildingTypeDescription {
                get {
                    return this.BuildingTypeDescriptionField;
                }
                set {
                    if ((object.ReferenceEquals(this.BuildingTypeDescriptionField, value) != true)) {
                        this.BuildingTypeDescriptionField = value;
                        this.RaisePropertyChanged("BuildingTypeDescription");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Phone {
                get {
                    return this.PhoneField;
                }
                set {
                    if ((object.ReferenceEquals(this.PhoneField, value) != true)) {
                        this.PhoneField = value;
                        this.RaisePropertyChanged("Phone");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string PostCode {
                get {
                    return this.PostCodeField;
                }
                set {
                    if ((object.ReferenceEquals(this.PostCodeField, value) != true)) {
                        this.PostCodeField = value;
                        this.RaisePropertyChanged("PostCode");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Street {
                get {
                    return this.StreetField;
                }
                set {
                    if ((object.ReferenceEquals(this.StreetField, value) != true)) {
                        this.StreetField = value;
                        this.RaisePropertyChanged("Street");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Suburb {
                get {
                    return this.SuburbField;
                }
                set {
                    if ((object.ReferenceEquals(this.SuburbField, value) != true)) {
                        this.SuburbField = value;
                        this.RaisePropertyChanged("Suburb");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string TownCity {
                get {
                    return this.TownCityField;
                }
                set {
                    if ((object.ReferenceEquals(this.TownCityField, value) != true)) {
                        this.TownCityField = value;
                        this.RaisePropertyChanged("TownCity");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int YearsAt {
                get {
                    return this.YearsAtField;
                }
                set {
                    if ((this.YearsAtField.Equals(value) != true)) {
                        this.YearsAtField = value;
                        this.RaisePropertyChanged("YearsAt");
                    }
                }
            }
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="DTOFinanceApplication.EmploymentDetail", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
        public class EmploymentDetail : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [global::System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataObject;
            
            [System.Runtime.Serialization.OptionalField()]
            private EmploymentDetail.EmployerDetail CurrentEmployerField;
            
            [System.Runtime.Serialization.OptionalField()]
            private EmploymentDetail.EmployerDetail PreviousEmployerField;

            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataObject;
                }
                set {
                    this.extensionDataObject = value;
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public EmploymentDetail.EmployerDetail CurrentEmployer {
                get {
                    return this.CurrentEmployerField;
                }
                set {
                    if ((object.ReferenceEquals(this.CurrentEmployerField, value) != true)) {
                        this.CurrentEmployerField = value;
                        this.RaisePropertyChanged("CurrentEmployer");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public EmploymentDetail.EmployerDetail PreviousEmployer {
                get {
                    return this.PreviousEmployerField;
                }
                set {
                    if ((object.ReferenceEquals(this.PreviousEmployerField, value) != true)) {
                        this.PreviousEmployerField = value;
                        this.RaisePropertyChanged("PreviousEmployer");
                    }
                }
            }
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
            
            /// <remarks/>
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.Runtime.Serialization.DataContractAttribute(Name="DTOFinanceApplication.EmploymentDetail.EmployerDetail", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
            public class EmployerDetail : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
                
                [global::System.NonSerializedAttribute()]
                private System.Runtime.Serialization.ExtensionDataObject extensionDataObject;
                
                [System.Runtime.Serialization.OptionalField()]
                private AddressDetail AddressDetailField;
                
                [System.Runtime.Serialization.OptionalField()]
                private int EmployedMonthsTotalField;
                
                [System.Runtime.Serialization.OptionalField()]
                private System.DateTime EmployedSinceField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string EmployerNameField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string EmploymentTypeField;
                
                [System.Runtime.Serialization.OptionalField()]
                private decimal HoursPerWeekField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string OccupationField;
                
                [System.Runtime.Serialization.OptionalField()]
                private string PhoneField;

                public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                    get {
                        return this.extensionDataObject;
                    }
                    set {
                        this.extensionDataObject = value;
                    }
                }

                /// <remarks/>
                [System.Runtime.Serialization.DataMemberAttribute()]
                public AddressDetail AddressDetail {
                    get {
                        return this.AddressDetailField;
                    }
                    set {
                        if ((object.ReferenceEquals(this.AddressDetailField, value) != true)) {
                            this.AddressDetailField = value;
                            this.RaisePropertyChanged("AddressDetail");
                        }
                    }
                }

                /// <remarks/>
                [System.Runtime.Serialization.DataMemberAttribute()]
                public int EmployedMonthsTotal {
                    get {
                        return this.EmployedMonthsTotalField;
                    }
                    set {
                        if ((this.EmployedMonthsTotalField.Equals(value) != true)) {
                            this.EmployedMonthsTotalField = value;
                            this.RaisePropertyChanged("EmployedMonthsTotal");
                        }
                    }
                }

                /// <remarks/>
                [System.Runtime.Serialization.DataMemberAttribute()]
                public System.DateTime EmployedSince {
                    get {
                        return this.EmployedSinceField;
                    }
                    set {
                        if ((this.EmployedSinceField.Equals(value) != true)) {
                            this.EmployedSinceField = value;
                            this.RaisePropertyChanged("EmployedSince");
                        }
                    }
                }

                /// <remarks/>
                [System.Runtime.Serialization.DataMemberAttribute()]
                public string EmployerName {
                    get {
                        return this.EmployerNameField;
                    }
                    set {
                        if ((object.ReferenceEquals(this.EmployerNameField, value) != true)) {
                            this.EmployerNameField = value;
                            this.RaisePropertyChanged("EmployerName");
                        }
                    }
                }

                /// <remarks/>
                [System.Runtime.Serialization.DataMemberAttribute()]
                public string EmploymentType {
                    get {
                        return this.EmploymentTypeField;
                    }
                    set {
                        if ((object.ReferenceEquals(this.EmploymentTypeField, value) != true)) {
                            this.EmploymentTypeField = value;
                            this.RaisePropertyChanged("EmploymentType");
                        }
                    }
                }

                /// <remarks/>
                [System.Runtime.Serialization.DataMemberAttribute()]
                public decimal HoursPerWeek {
                    get {
                        return this.HoursPerWeekField;
                    }
                    set {
                        if ((this.HoursPerWeekField.Equals(value) != true)) {
                            this.HoursPerWeekField = value;
                            this.RaisePropertyChanged("HoursPerWeek");
                        }
                    }
                }

                /// <remarks/>
                [System.Runtime.Serialization.DataMemberAttribute()]
                public string Occupation {
                    get {
                        return this.OccupationField;
                    }
                    set {
                        if ((object.ReferenceEquals(this.OccupationField, value) != true)) {
                            this.OccupationField = value;
                            this.RaisePropertyChanged("Occupation");
                        }
                    }
                }

                /// <remarks/>
                [System.Runtime.Serialization.DataMemberAttribute()]
                public string Phone {
                    get {
                        return this.PhoneField;
                    }
                    set {
                        if ((object.ReferenceEquals(this.PhoneField, value) != true)) {
                            this.PhoneField = value;
                            this.RaisePropertyChanged("Phone");
                        }
                    }
                }
                
                public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                
                protected void RaisePropertyChanged(string propertyName) {
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                    if ((propertyChanged != null)) {
                        propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                    }
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="DTOFinanceApplication.IncomeDetail", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
        public class IncomeDetail : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [global::System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataObject;
            
            [System.Runtime.Serialization.OptionalField()]
            private string EmploymentTypeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private decimal InHandAmountField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string IncomeTypeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private decimal OtherIncomeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string OtherIncomeSourceField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string PayFrequencyField;

            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataObject;
                }
                set {
                    this.extensionDataObject = value;
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string EmploymentType {
                get {
                    return this.EmploymentTypeField;
                }
                set {
                    if ((object.ReferenceEquals(this.EmploymentTypeField, value) != true)) {
                        this.EmploymentTypeField = value;
                        this.RaisePropertyChanged("EmploymentType");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public decimal InHandAmount {
                get {
                    return this.InHandAmountField;
                }
                set {
                    if ((this.InHandAmountField.Equals(value) != true)) {
                        this.InHandAmountField = value;
                        this.RaisePropertyChanged("InHandAmount");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string IncomeType {
                get {
                    return this.IncomeTypeField;
                }
                set {
                    if ((object.ReferenceEquals(this.IncomeTypeField, value) != true)) {
                        this.IncomeTypeField = value;
                        this.RaisePropertyChanged("IncomeType");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public decimal OtherIncome {
                get {
                    return this.OtherIncomeField;
                }
                set {
                    if ((this.OtherIncomeField.Equals(value) != true)) {
                        this.OtherIncomeField = value;
                        this.RaisePropertyChanged("OtherIncome");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string OtherIncomeSource {
                get {
                    return this.OtherIncomeSourceField;
                }
                set {
                    if ((object.ReferenceEquals(this.OtherIncomeSourceField, value) != true)) {
                        this.OtherIncomeSourceField = value;
                        this.RaisePropertyChanged("OtherIncomeSource");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string PayFrequency {
                get {
                    return this.PayFrequencyField;
                }
                set {
                    if ((object.ReferenceEquals(this.PayFrequencyField, value) != true)) {
                        this.PayFrequencyField = value;
                        this.RaisePropertyChanged("PayFrequency");
                    }
                }
            }
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="DTOFinanceApplication.AssetOther", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
        public class AssetOther : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [global::System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataObject;
            
            [System.Runtime.Serialization.OptionalField()]
            private string DescriptionField;
            
            [System.Runtime.Serialization.OptionalField()]
            private decimal MarketValueField;

            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataObject;
                }
                set {
                    this.extensionDataObject = value;
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Description {
                get {
                    return this.DescriptionField;
                }
                set {
                    if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                        this.DescriptionField = value;
                        this.RaisePropertyChanged("Description");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public decimal MarketValue {
                get {
                    return this.MarketValueField;
                }
                set {
                    if ((this.MarketValueField.Equals(value) != true)) {
                        this.MarketValueField = value;
                        this.RaisePropertyChanged("MarketValue");
                    }
                }
            }
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="DTOFinanceApplication.AssetProperty", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
        public class AssetProperty : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [global::System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataObject;
            
            [System.Runtime.Serialization.OptionalField()]
            private string AddressField;
            
            [System.Runtime.Serialization.OptionalField()]
            private decimal GvRvValueField;
            
            [System.Runtime.Serialization.OptionalField()]
            private bool IsRentalField;
            
            [System.Runtime.Serialization.OptionalField()]
            private decimal MortgageBalanceField;
            
            [System.Runtime.Serialization.OptionalField()]
            private decimal MortgageMonthlyRepaymentField;
            
            [System.Runtime.Serialization.OptionalField()]
            private decimal RentMonthlyIncomeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string TitleNamesField;

            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataObject;
                }
                set {
                    this.extensionDataObject = value;
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Address {
                get {
                    return this.AddressField;
                }
                set {
                    if ((object.ReferenceEquals(this.AddressField, value) != true)) {
                        this.AddressField = value;
                        this.RaisePropertyChanged("Address");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public decimal GvRvValue {
                get {
                    return this.GvRvValueField;
                }
                set {
                    if ((this.GvRvValueField.Equals(value) != true)) {
                        this.GvRvValueField = value;
                        this.RaisePropertyChanged("GvRvValue");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IsRental {
                get {
                    return this.IsRentalField;
                }
                set {
                    if ((this.IsRentalField.Equals(value) != true)) {
                        this.IsRentalField = value;
                        this.RaisePropertyChanged("IsRental");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public decimal MortgageBalance {
                get {
                    return this.MortgageBalanceField;
                }
                set {
                    if ((this.MortgageBalanceField.Equals(value) != true)) {
                        this.MortgageBalanceField = value;
                        this.RaisePropertyChanged("MortgageBalance");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public decimal MortgageMonthlyRepayment {
                get {
                    return this.MortgageMonthlyRepaymentField;
                }
                set {
                    if ((this.MortgageMonthlyRepaymentField.Equals(value) != true)) {
                        this.MortgageMonthlyRepaymentField = value;
                        this.RaisePropertyChanged("MortgageMonthlyRepayment");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public decimal RentMonthlyIncome {
                get {
                    return this.RentMonthlyIncomeField;
                }
                set {
                    if ((this.RentMonthlyIncomeField.Equals(value) != true)) {
                        this.RentMonthlyIncomeField = value;
                        this.RaisePropertyChanged("RentMonthlyIncome");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string TitleNames {
                get {
                    return this.TitleNamesField;
                }
                set {
                    if ((object.ReferenceEquals(this.TitleNamesField, value) != true)) {
                        this.TitleNamesField = value;
                        this.RaisePropertyChanged("TitleNames");
                    }
                }
            }
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="DTOFinanceApplication.AssetVehicle", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
        public class AssetVehicle : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [global::System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataObject;
            
            [System.Runtime.Serialization.OptionalField()]
            private decimal AmountOwingField;
            
            [System.Runtime.Serialization.OptionalField()]
            private decimal CurrentValueField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string FinancedByField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string MakeField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string ModalField;
            
            [System.Runtime.Serialization.OptionalField()]
            private decimal MonthlyRepaymentsField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string RegistrationNumberField;
            
            [System.Runtime.Serialization.OptionalField()]
            private int YearField;

            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataObject;
                }
                set {
                    this.extensionDataObject = value;
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public decimal AmountOwing {
                get {
                    return this.AmountOwingField;
                }
                set {
                    if ((this.AmountOwingField.Equals(value) != true)) {
                        this.AmountOwingField = value;
                        this.RaisePropertyChanged("AmountOwing");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public decimal CurrentValue {
                get {
                    return this.CurrentValueField;
                }
                set {
                    if ((this.CurrentValueField.Equals(value) != true)) {
                        this.CurrentValueField = value;
                        this.RaisePropertyChanged("CurrentValue");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string FinancedBy {
                get {
                    return this.FinancedByField;
                }
                set {
                    if ((object.ReferenceEquals(this.FinancedByField, value) != true)) {
                        this.FinancedByField = value;
                        this.RaisePropertyChanged("FinancedBy");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Make {
                get {
                    return this.MakeField;
                }
                set {
                    if ((object.ReferenceEquals(this.MakeField, value) != true)) {
                        this.MakeField = value;
                        this.RaisePropertyChanged("Make");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Modal {
                get {
                    return this.ModalField;
                }
                set {
                    if ((object.ReferenceEquals(this.ModalField, value) != true)) {
                        this.ModalField = value;
                        this.RaisePropertyChanged("Modal");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public decimal MonthlyRepayments {
                get {
                    return this.MonthlyRepaymentsField;
                }
                set {
                    if ((this.MonthlyRepaymentsField.Equals(value) != true)) {
                        this.MonthlyRepaymentsField = value;
                        this.RaisePropertyChanged("MonthlyRepayments");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string RegistrationNumber {
                get {
                    return this.RegistrationNumberField;
                }
                set {
                    if ((object.ReferenceEquals(this.RegistrationNumberField, value) != true)) {
                        this.RegistrationNumberField = value;
                        this.RaisePropertyChanged("RegistrationNumber");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int Year {
                get {
                    return this.YearField;
                }
                set {
                    if ((this.YearField.Equals(value) != true)) {
                        this.YearField = value;
                        this.RaisePropertyChanged("Year");
                    }
                }
            }
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="DTOFinanceApplication.ExpenseDetail", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
        public class ExpenseDetail : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [global::System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataObject;
            
            [System.Runtime.Serialization.OptionalField()]
            private decimal AmountField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string FrequencyField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string PaidToField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string TypeField;

            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataObject;
                }
                set {
                    this.extensionDataObject = value;
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public decimal Amount {
                get {
                    return this.AmountField;
                }
                set {
                    if ((this.AmountField.Equals(value) != true)) {
                        this.AmountField = value;
                        this.RaisePropertyChanged("Amount");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Frequency {
                get {
                    return this.FrequencyField;
                }
                set {
                    if ((object.ReferenceEquals(this.FrequencyField, value) != true)) {
                        this.FrequencyField = value;
                        this.RaisePropertyChanged("Frequency");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string PaidTo {
                get {
                    return this.PaidToField;
                }
                set {
                    if ((object.ReferenceEquals(this.PaidToField, value) != true)) {
                        this.PaidToField = value;
                        this.RaisePropertyChanged("PaidTo");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Type {
                get {
                    return this.TypeField;
                }
                set {
                    if ((object.ReferenceEquals(this.TypeField, value) != true)) {
                        this.TypeField = value;
                        this.RaisePropertyChanged("Type");
                    }
                }
            }
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="DTOFinanceApplication.LoanRepaymentDetail", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
        public class LoanRepaymentDetail : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [global::System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataObject;
            
            [System.Runtime.Serialization.OptionalField()]
            private decimal AmountField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string FrequencyField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string OwedToField;
            
            [System.Runtime.Serialization.OptionalField()]
            private decimal RepaymentsField;
            
            [System.Runtime.Serialization.OptionalField()]
            private decimal StillOwingField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string TypeField;

            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataObject;
                }
                set {
                    this.extensionDataObject = value;
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public decimal Amount {
                get {
                    return this.AmountField;
                }
                set {
                    if ((this.AmountField.Equals(value) != true)) {
                        this.AmountField = value;
                        this.RaisePropertyChanged("Amount");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Frequency {
                get {
                    return this.FrequencyField;
                }
                set {
                    if ((object.ReferenceEquals(this.FrequencyField, value) != true)) {
                        this.FrequencyField = value;
                        this.RaisePropertyChanged("Frequency");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string OwedTo {
                get {
                    return this.OwedToField;
                }
                set {
                    if ((object.ReferenceEquals(this.OwedToField, value) != true)) {
                        this.OwedToField = value;
                        this.RaisePropertyChanged("OwedTo");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public decimal Repayments {
                get {
                    return this.RepaymentsField;
                }
                set {
                    if ((this.RepaymentsField.Equals(value) != true)) {
                        this.RepaymentsField = value;
                        this.RaisePropertyChanged("Repayments");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public decimal StillOwing {
                get {
                    return this.StillOwingField;
                }
                set {
                    if ((this.StillOwingField.Equals(value) != true)) {
                        this.StillOwingField = value;
                        this.RaisePropertyChanged("StillOwing");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Type {
                get {
                    return this.TypeField;
                }
                set {
                    if ((object.ReferenceEquals(this.TypeField, value) != true)) {
                        this.TypeField = value;
                        this.RaisePropertyChanged("Type");
                    }
                }
            }
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="DTOFinanceApplication.ContactDetail", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
        public class ContactDetail : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [global::System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataObject;
            
            [System.Runtime.Serialization.OptionalField()]
            private AddressDetail AddressDetailField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string ContactNameField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string PhoneField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string RelationshipField;

            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataObject;
                }
                set {
                    this.extensionDataObject = value;
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public AddressDetail AddressDetail {
                get {
                    return this.AddressDetailField;
                }
                set {
                    if ((object.ReferenceEquals(this.AddressDetailField, value) != true)) {
                        this.AddressDetailField = value;
                        this.RaisePropertyChanged("AddressDetail");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string ContactName {
                get {
                    return this.ContactNameField;
                }
                set {
                    if ((object.ReferenceEquals(this.ContactNameField, value) != true)) {
                        this.ContactNameField = value;
                        this.RaisePropertyChanged("ContactName");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Phone {
                get {
                    return this.PhoneField;
                }
                set {
                    if ((object.ReferenceEquals(this.PhoneField, value) != true)) {
                        this.PhoneField = value;
                        this.RaisePropertyChanged("Phone");
                    }
                }
            }

            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Relationship {
                get {
                    return this.RelationshipField;
                }
                set {
                    if ((object.ReferenceEquals(this.RelationshipField, value) != true)) {
                        this.RelationshipField = value;
                        this.RaisePropertyChanged("Relationship");
                    }
                }
            }
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
    }
}
