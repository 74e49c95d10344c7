using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Threading;

namespace Welvorio.Package.Core.BusinessRules.DealerzoneService
{
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Name="DOProductOrderDirectDebit", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public class DOProductOrderDirectDebit : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private string bankAccountNameField;

        [OptionalField]
        private string bankAccountNumberField;

        [OptionalField]
        private string customerFirstNameField;

        [OptionalField]
        private string customerLastNameField;

        [OptionalField]
        private string customerPhysicalAddressCityField;

        [OptionalField]
        private string customerPhysicalAddressLine1Field;

        [OptionalField]
        private string customerPhysicalAddressPostCodeField;

        [OptionalField]
        private string customerPhysicalAddressSuburbField;

        [OptionalField]
        private DateTime firstPaymentDateField;

        [OptionalField]
        private PopulatedValueType isDirectDebitOnlineFormField;

        [OptionalField]
        private FinanceTermPeriodType paymentFrequencyField;

        [OptionalField]
        private int preferredPaymentDayWeekField;

        private PropertyChangedEventHandler propertyChangedField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [DataMember]
        public string BankAccountName
        {
            get
            {
                return this.bankAccountNameField;
            }
            set
            {
                if (!object.ReferenceEquals(this.bankAccountNameField, value))
                {
                    this.bankAccountNameField = value;
                    this.RaisePropertyChanged(baa.bjd.aKH());
                }
            }
        }

        [DataMember]
        public string BankAccountNumber
        {
            get
            {
                return this.bankAccountNumberField;
            }
            set
            {
                if (!object.ReferenceEquals(this.bankAccountNumberField, value))
                {
                    this.bankAccountNumberField = value;
                    this.RaisePropertyChanged(baa.bjd.aKh());
                }
            }
        }

        [DataMember]
        public string CustomerFirstName
        {
            get
            {
                return this.customerFirstNameField;
            }
            set
            {
                if (!object.ReferenceEquals(this.customerFirstNameField, value))
                {
                    this.customerFirstNameField = value;
                    this.RaisePropertyChanged(baa.bjd.aKI());
                }
            }
        }

        [DataMember]
        public string CustomerLastName
        {
            get
            {
                return this.customerLastNameField;
            }
            set
            {
                if (!object.ReferenceEquals(this.customerLastNameField, value))
                {
                    this.customerLastNameField = value;
                    this.RaisePropertyChanged(baa.bjd.aKi());
                }
            }
        }

        [DataMember]
        public string CustomerPhysicalAddressCity
        {
            get
            {
                return this.customerPhysicalAddressCityField;
            }
            set
            {
                if (!object.ReferenceEquals(this.customerPhysicalAddressCityField, value))
                {
                    this.customerPhysicalAddressCityField = value;
                    this.RaisePropertyChanged(baa.bjd.aKJ());
                }
            }
        }

        [DataMember]
        public string CustomerPhysicalAddressLine1
        {
            get
            {
                return this.customerPhysicalAddressLine1Field;
            }
            set
            {
                if (!object.ReferenceEquals(this.customerPhysicalAddressLine1Field, value))
                {
                    this.customerPhysicalAddressLine1Field = value;
                    this.RaisePropertyChanged(baa.bjd.aKj());
                }
            }
        }

        [DataMember]
        public string CustomerPhysicalAddressPostCode
        {
            get
            {
                return this.customerPhysicalAddressPostCodeField;
            }
            set
            {
                if (!object.ReferenceEquals(this.customerPhysicalAddressPostCodeField, value))
                {
                    this.customerPhysicalAddressPostCodeField = value;
                    this.RaisePropertyChanged(baa.bjd.aKK());
                }
            }
        }

        [DataMember]
        public string CustomerPhysicalAddressSuburb
        {
            get
            {
                return this.customerPhysicalAddressSuburbField;
            }
            set
            {
                if (!object.ReferenceEquals(this.customerPhysicalAddressSuburbField, value))
                {
                    this.customerPhysicalAddressSuburbField = value;
                    this.RaisePropertyChanged(baa.bjd.aKk());
                }
            }
        }

        [DataMember]
        public DateTime FirstPaymentDate
        {
            get
            {
                return this.firstPaymentDateField;
            }
            set
            {
                if (!this.firstPaymentDateField.Equals(value))
                {
                    this.firstPaymentDateField = value;
                    this.RaisePropertyChanged(baa.bjd.aKL());
                }
            }
        }

        [DataMember]
        public PopulatedValueType IsDirectDebitOnlineForm
        {
            get
            {
                return this.isDirectDebitOnlineFormField;
            }
            set
            {
                if (!this.isDirectDebitOnlineFormField.Equals(value))
                {
                    this.isDirectDebitOnlineFormField = value;
                    this.RaisePropertyChanged(baa.bjd.aKl());
                }
            }
        }

        [DataMember]
        public FinanceTermPeriodType PaymentFrequency
        {
            get
            {
                return this.paymentFrequencyField;
            }
            set
            {
                if (!this.paymentFrequencyField.Equals(value))
                {
                    this.paymentFrequencyField = value;
                    this.RaisePropertyChanged(baa.bjd.aKM());
                }
            }
        }

        [DataMember]
        public int PreferredPaymentDayWeek
        {
            get
            {
                return this.preferredPaymentDayWeekField;
            }
            set
            {
                if (!this.preferredPaymentDayWeekField.Equals(value))
                {
                    this.preferredPaymentDayWeekField = value;
                    this.RaisePropertyChanged(baa.bjd.aKm());
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedField;
                PropertyChangedEventHandler propertyChangedEventHandler1;
                do
                {
                    propertyChangedEventHandler1 = propertyChangedEventHandler;
                    PropertyChangedEventHandler propertyChangedEventHandler2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler1, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedField, propertyChangedEventHandler2, propertyChangedEventHandler1);
                }
                while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler1);
            }
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedField;
                PropertyChangedEventHandler propertyChangedEventHandler1;
                do
                {
                    propertyChangedEventHandler1 = propertyChangedEventHandler;
                    PropertyChangedEventHandler propertyChangedEventHandler2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler1, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedField, propertyChangedEventHandler2, propertyChangedEventHandler1);
                }
                while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler1);
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedField;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Name="DOProductOrderInsuredParty", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public class DOProductOrderInsuredParty : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private DateTime birthDateField;

        [OptionalField]
        private string coverTypeCodeField;

        [OptionalField]
        private string emailAddressField;

        [OptionalField]
        private EmploymentTypes employmentTypeField;

        [OptionalField]
        private string firstNameField;

        [OptionalField]
        private string lastNameField;

        [OptionalField]
        private string middleNameField;

        [OptionalField]
        private string occupationField;

        [OptionalField]
        private Salutation salutationField;

        private PropertyChangedEventHandler propertyChangedField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [DataMember]
        public DateTime BirthDate
        {
            get
            {
                return this.birthDateField;
            }
            set
            {
                if (!this.birthDateField.Equals(value))
                {
                    this.birthDateField = value;
                    this.RaisePropertyChanged(baa.bjd.aig());
                }
            }
        }

        [DataMember]
        public string CoverTypeCode
        {
            get
            {
                return this.coverTypeCodeField;
            }
            set
            {
                if (!object.ReferenceEquals(this.coverTypeCodeField, value))
                {
                    this.coverTypeCodeField = value;
                    this.RaisePropertyChanged(baa.bjd.aKN());
                }
            }
        }

        [DataMember]
        public string EmailAddress
        {
            get
            {
                return this.emailAddressField;
            }
            set
            {
                if (!object.ReferenceEquals(this.emailAddressField, value))
                {
                    this.emailAddressField = value;
                    this.RaisePropertyChanged(baa.bjd.Vs());
                }
            }
        }

        [DataMember]
        public EmploymentTypes EmploymentType
        {
            get
            {
                return this.employmentTypeField;
            }
            set
            {
                if (!this.employmentTypeField.Equals(value))
                {
                    this.employmentTypeField = value;
                    this.RaisePropertyChanged(baa.bjd.aKn());
                }
            }
        }

        [DataMember]
        public string FirstName
        {
            get
            {
                return this.firstNameField;
            }
            set
            {
                if (!object.ReferenceEquals(this.firstNameField, value))
                {
                    this.firstNameField = value;
                    this.RaisePropertyChanged(baa.bjd.Vo());
                }
            }
        }

        [DataMember]
        public string LastName
        {
            get
            {
                return this.lastNameField;
            }
            set
            {
                if (!object.ReferenceEquals(this.lastNameField, value))
                {
                    this.lastNameField = value;
                    this.RaisePropertyChanged(baa.bjd.Vp());
                }
            }
        }

        [DataMember]
        public string MiddleName
        {
            get
            {
                return this.middleNameField;
            }
            set
            {
                if (!object.ReferenceEquals(this.middleNameField, value))
                {
                    this.middleNameField = value;
                    this.RaisePropertyChanged(baa.bjd.VP());
                }
            }
        }

        [DataMember]
        public string Occupation
        {
            get
            {
                return this.occupationField;
            }
            set
            {
                if (!object.ReferenceEquals(this.occupationField, value))
                {
                    this.occupationField = value;
                    this.RaisePropertyChanged(baa.bjd.aKO());
                }
            }
        }

        [DataMember]
        public Salutation Salutation
        {
            get
            {
                return this.salutationField;
            }
            set
            {
                if (!this.salutationField.Equals(value))
                {
                    this.salutationField = value;
                    this.RaisePropertyChanged(baa.bjd.aih());
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedField;
                PropertyChangedEventHandler propertyChangedEventHandler1;
                do
                {
                    propertyChangedEventHandler1 = propertyChangedEventHandler;
                    PropertyChangedEventHandler propertyChangedEventHandler2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler1, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedField, propertyChangedEventHandler2, propertyChangedEventHandler1);
                }
                while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler1);
            }
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedField;
                PropertyChangedEventHandler propertyChangedEventHandler1;
                do
                {
                    propertyChangedEventHandler1 = propertyChangedEventHandler;
                    PropertyChangedEventHandler propertyChangedEventHandler2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler1, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedField, propertyChangedEventHandler2, propertyChangedEventHandler1);
                }
                while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler1);
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedField;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Name="DOProductOrderInterestedParty", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public class DOProductOrderInterestedParty : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private string addressField;

        [OptionalField]
        private string financeCompanyNameField;

        private PropertyChangedEventHandler propertyChangedField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [DataMember]
        public string Address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                if (!object.ReferenceEquals(this.addressField, value))
                {
                    this.addressField = value;
                    this.RaisePropertyChanged(baa.bjd.aKo());
                }
            }
        }

        [DataMember]
        public string FinanceCompanyName
        {
            get
            {
                return this.financeCompanyNameField;
            }
            set
            {
                if (!object.ReferenceEquals(this.financeCompanyNameField, value))
                {
                    this.financeCompanyNameField = value;
                    this.RaisePropertyChanged(baa.bjd.aKP());
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedField;
                PropertyChangedEventHandler propertyChangedEventHandler1;
                do
                {
                    propertyChangedEventHandler1 = propertyChangedEventHandler;
                    PropertyChangedEventHandler propertyChangedEventHandler2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler1, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedField, propertyChangedEventHandler2, propertyChangedEventHandler1);
                }
                while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler1);
            }
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedField;
                PropertyChangedEventHandler propertyChangedEventHandler1;
                do
                {
                    propertyChangedEventHandler1 = propertyChangedEventHandler;
                    PropertyChangedEventHandler propertyChangedEventHandler2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler1, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedField, propertyChangedEventHandler2, propertyChangedEventHandler1);
                }
                while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler1);
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedField;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Name="DOProductOrderOptionsResult_MBI", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public class DOProductOrderOptionsResult_MBI : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private int claimLimitField;

        [OptionalField]
        private int odometerLimitField;

        [OptionalField]
        private string productOptionField;

        [OptionalField]
        private int[] validExcessesField;

        [OptionalField]
        private int[] validPolicyPeriodsField;

        [OptionalField]
        private int[] validYearsField;

        private PropertyChangedEventHandler propertyChangedField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [DataMember]
        public int ClaimLimit
        {
            get
            {
                return this.claimLimitField;
            }
            set
            {
                if (!this.claimLimitField.Equals(value))
                {
                    this.claimLimitField = value;
                    this.RaisePropertyChanged(baa.bjd.aKp());
                }
            }
        }

        [DataMember]
        public int OdometerLimit
        {
            get
            {
                return this.odometerLimitField;
            }
            set
            {
                if (!this.odometerLimitField.Equals(value))
                {
                    this.odometerLimitField = value;
                    this.RaisePropertyChanged(baa.bjd.aKQ());
                }
            }
        }

        [DataMember]
        public string ProductOption
        {
            get
            {
                return this.productOptionField;
            }
            set
            {
                if (!object.ReferenceEquals(this.productOptionField, value))
                {
                    this.productOptionField = value;
                    this.RaisePropertyChanged(baa.bjd.aKq());
                }
            }
        }

        [DataMember]
        public int[] ValidExcesses
        {
            get
            {
                return this.validExcessesField;
            }
            set
            {
                if (this.validExcessesField != value)
                {
                    this.validExcessesField = value;
                    this.RaisePropertyChanged(baa.bjd.aKR());
                }
            }
        }

        [DataMember]
        public int[] ValidPolicyPeriods
        {
            get
            {
                return this.validPolicyPeriodsField;
            }
            set
            {
                if (this.validPolicyPeriodsField != value)
                {
                    this.validPolicyPeriodsField = value;
                    this.RaisePropertyChanged(baa.bjd.aKr());
                }
            }
        }

        [DataMember]
        public int[] ValidYears
        {
            get
            {
                return this.validYearsField;
            }
            set
            {
                if (this.validYearsField != value)
                {
                    this.validYearsField = value;
                    this.RaisePropertyChanged(baa.bjd.aKS());
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedField;
                PropertyChangedEventHandler propertyChangedEventHandler1;
                do
                {
                    propertyChangedEventHandler1 = propertyChangedEventHandler;
                    PropertyChangedEventHandler propertyChangedEventHandler2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler1, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedField, propertyChangedEventHandler2, propertyChangedEventHandler1);
                }
                while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler1);
            }
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedField;
                PropertyChangedEventHandler propertyChangedEventHandler1;
                do
                {
                    propertyChangedEventHandler1 = propertyChangedEventHandler;
                    PropertyChangedEventHandler propertyChangedEventHandler2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler1, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedField, propertyChangedEventHandler2, propertyChangedEventHandler1);
                }
                while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler1);
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedField;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Name="DOProductOrderMVI", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public class DOProductOrderMVI : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private ProductOrderMviCoverType coverTypeField;

        [OptionalField]
        private PopulatedValueType excludeUnder25sField;

        [OptionalField]
        private PopulatedValueType hasNamedDriverField;

        [OptionalField]
        private PopulatedValueType hasNoClaimsBonusProtectionField;

        [OptionalField]
        private PopulatedValueType hasRoadsideAssistanceField;

        [OptionalField]
        private PopulatedValueType hasShortfallField;

        [OptionalField]
        private PopulatedValueType hasWindscreenCoverField;

        [OptionalField]
        private PopulatedValueType isImmobiliserConfirmedField;

        [OptionalField]
        private ProductOrderMviPaymentMethod paymentMethodField;

        [OptionalField]
        private ProductOrderMviPaymentType paymentTypeField;

        [OptionalField]
        private int rentalCarExcessAmountField;

        [OptionalField]
        private int voluntaryExcessAmountField;

        private PropertyChangedEventHandler propertyChangedField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [DataMember]
        public ProductOrderMviCoverType CoverType
        {
            get
            {
                return this.coverTypeField;
            }
            set
            {
                if (!this.coverTypeField.Equals(value))
                {
                    this.coverTypeField = value;
                    this.RaisePropertyChanged(baa.bjd.aKs());
                }
            }
        }

        [DataMember]
        public PopulatedValueType ExcludeUnder25s
        {
            get
            {
                return this.excludeUnder25sField;
            }
            set
            {
                if (!this.excludeUnder25sField.Equals(value))
                {
                    this.excludeUnder25sField = value;
                    this.RaisePropertyChanged(baa.bjd.aKT());
                }
            }
        }

        [DataMember]
        public PopulatedValueType HasNamedDriver
        {
            get
            {
                return this.hasNamedDriverField;
            }
            set
            {
                if (!this.hasNamedDriverField.Equals(value))
                {
                    this.hasNamedDriverField = value;
                    this.RaisePropertyChanged(baa.bjd.aKt());
                }
            }
        }

        [DataMember]
        public PopulatedValueType HasNoClaimsBonusProtection
        {
            get
            {
                return this.hasNoClaimsBonusProtectionField;
            }
            set
            {
                if (!this.hasNoClaimsBonusProtectionField.Equals(value))
                {
                    this.hasNoClaimsBonusProtectionField = value;
                    this.RaisePropertyChanged(baa.bjd.aKU());
                }
            }
        }

        [DataMember]
        public PopulatedValueType HasRoadsideAssistance
        {
            get
            {
                return this.hasRoadsideAssistanceField;
            }
            set
            {
                if (!this.hasRoadsideAssistanceField.Equals(value))
                {
                    this.hasRoadsideAssistanceField = value;
                    this.RaisePropertyChanged(baa.bjd.aKu());
                }
            }
        }

        [DataMember]
        public PopulatedValueType HasShortfall
        {
            get
            {
                return this.hasShortfallField;
            }
            set
            {
                if (!this.hasShortfallField.Equals(value))
                {
                    this.hasShortfallField = value;
                    this.RaisePropertyChanged(baa.bjd.aKV());
                }
            }
        }

        [DataMember]
        public PopulatedValueType HasWindscreenCover
        {
            get
            {
                return this.hasWindscreenCoverField;
            }
            set
            {
                if (!this.hasWindscreenCoverField.Equals(value))
                {
                    this.hasWindscreenCoverField = value;
                    this.RaisePropertyChanged(baa.bjd.aKv());
                }
            }
        }

        [DataMember]
        public PopulatedValueType IsImmobiliserConfirmed
        {
            get
            {
                return this.isImmobiliserConfirmedField;
            }
            set
            {
                if (!this.isImmobiliserConfirmedField.Equals(value))
                {
                    this.isImmobiliserConfirmedField = value;
                    this.RaisePropertyChanged(baa.bjd.aKW());
                }
            }
        }

        [DataMember]
        public ProductOrderMviPaymentMethod PaymentMethod
        {
            get
            {
                return this.paymentMethodField;
            }
            set
            {
                if (!this.paymentMethodField.Equals(value))
                {
                    this.paymentMethodField = value;
                    this.RaisePropertyChanged(baa.bjd.aKw());
                }
            }
        }

        [DataMember]
        public ProductOrderMviPaymentType PaymentType
        {
            get
            {
                return this.paymentTypeField;
            }
            set
            {
                if (!this.paymentTypeField.Equals(value))
                {
                    this.paymentTypeField = value;
                    this.RaisePropertyChanged(baa.bjd.aKX());
                }
            }
        }

        [DataMember]
        public int RentalCarExcessAmount
        {
            get
            {
                return this.rentalCarExcessAmountField;
            }
            set
            {
                if (!this.rentalCarExcessAmountField.Equals(value))
                {
                    this.rentalCarExcessAmountField = value;
                    this.RaisePropertyChanged(baa.bjd.aKx());
                }
            }
        }

        [DataMember]
        public int VoluntaryExcessAmount
        {
            get
            {
                return this.voluntaryExcessAmountField;
            }
            set
            {
                if (!this.voluntaryExcessAmountField.Equals(value))
                {
                    this.voluntaryExcessAmountField = value;
                    this.RaisePropertyChanged(baa.bjd.aKY());
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedField;
                PropertyChangedEventHandler propertyChangedEventHandler1;
                do
                {
                    propertyChangedEventHandler1 = propertyChangedEventHandler;
                    PropertyChangedEventHandler propertyChangedEventHandler2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler1, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedField, propertyChangedEventHandler2, propertyChangedEventHandler1);
                }
                while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler1);
            }
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedField;
                PropertyChangedEventHandler propertyChangedEventHandler1;
                do
                {
                    propertyChangedEventHandler1 = propertyChangedEventHandler;
                    PropertyChangedEventHandler propertyChangedEventHandler2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler1, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedField, propertyChangedEventHandler2, propertyChangedEventHandler1);
                }
                while ((object)propertyChangedEventHandler != (object)propertyChangedEventHandler1);
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedField;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
