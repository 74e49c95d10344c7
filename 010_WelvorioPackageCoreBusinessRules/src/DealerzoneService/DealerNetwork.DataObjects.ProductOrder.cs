namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOProductOrderPricingPercent", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_PPI_Pricing))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_CCI_Pricing))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DTOProductOrderPricingPercent : Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_Base {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RetailPercentageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RetailPercentage2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RetailPercentage2TaxAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus RetailPercentage2TaxStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RetailPercentageTaxAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus RetailPercentageTaxStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WholesalePercentageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WholesalePercentage2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WholesalePercentage2TaxAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus WholesalePercentage2TaxStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WholesalePercentageTaxAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus WholesalePercentageTaxStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RetailPercentage {
            get {
                return this.RetailPercentageField;
            }
            set {
                if ((this.RetailPercentageField.Equals(value) != true)) {
                    this.RetailPercentageField = value;
                    this.RaisePropertyChanged("RetailPercentage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RetailPercentage2 {
            get {
                return this.RetailPercentage2Field;
            }
            set {
                if ((this.RetailPercentage2Field.Equals(value) != true)) {
                    this.RetailPercentage2Field = value;
                    this.RaisePropertyChanged("RetailPercentage2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RetailPercentage2TaxAmount {
            get {
                return this.RetailPercentage2TaxAmountField;
            }
            set {
                if ((this.RetailPercentage2TaxAmountField.Equals(value) != true)) {
                    this.RetailPercentage2TaxAmountField = value;
                    this.RaisePropertyChanged("RetailPercentage2TaxAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus RetailPercentage2TaxStatus {
            get {
                return this.RetailPercentage2TaxStatusField;
            }
            set {
                if ((this.RetailPercentage2TaxStatusField.Equals(value) != true)) {
                    this.RetailPercentage2TaxStatusField = value;
                    this.RaisePropertyChanged("RetailPercentage2TaxStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RetailPercentageTaxAmount {
            get {
                return this.RetailPercentageTaxAmountField;
            }
            set {
                if ((this.RetailPercentageTaxAmountField.Equals(value) != true)) {
                    this.RetailPercentageTaxAmountField = value;
                    this.RaisePropertyChanged("RetailPercentageTaxAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus RetailPercentageTaxStatus {
            get {
                return this.RetailPercentageTaxStatusField;
            }
            set {
                if ((this.RetailPercentageTaxStatusField.Equals(value) != true)) {
                    this.RetailPercentageTaxStatusField = value;
                    this.RaisePropertyChanged("RetailPercentageTaxStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal WholesalePercentage {
            get {
                return this.WholesalePercentageField;
            }
            set {
                if ((this.WholesalePercentageField.Equals(value) != true)) {
                    this.WholesalePercentageField = value;
                    this.RaisePropertyChanged("WholesalePercentage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal WholesalePercentage2 {
            get {
                return this.WholesalePercentage2Field;
            }
            set {
                if ((this.WholesalePercentage2Field.Equals(value) != true)) {
                    this.WholesalePercentage2Field = value;
                    this.RaisePropertyChanged("WholesalePercentage2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal WholesalePercentage2TaxAmount {
            get {
                return this.WholesalePercentage2TaxAmountField;
            }
            set {
                if ((this.WholesalePercentage2TaxAmountField.Equals(value) != true)) {
                    this.WholesalePercentage2TaxAmountField = value;
                    this.RaisePropertyChanged("WholesalePercentage2TaxAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus WholesalePercentage2TaxStatus {
            get {
                return this.WholesalePercentage2TaxStatusField;
            }
            set {
                if ((this.WholesalePercentage2TaxStatusField.Equals(value) != true)) {
                    this.WholesalePercentage2TaxStatusField = value;
                    this.RaisePropertyChanged("WholesalePercentage2TaxStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal WholesalePercentageTaxAmount {
            get {
                return this.WholesalePercentageTaxAmountField;
            }
            set {
                if ((this.WholesalePercentageTaxAmountField.Equals(value) != true)) {
                    this.WholesalePercentageTaxAmountField = value;
                    this.RaisePropertyChanged("WholesalePercentageTaxAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus WholesalePercentageTaxStatus {
            get {
                return this.WholesalePercentageTaxStatusField;
            }
            set {
                if ((this.WholesalePercentageTaxStatusField.Equals(value) != true)) {
                    this.WholesalePercentageTaxStatusField = value;
                    this.RaisePropertyChanged("WholesalePercentageTaxStatus");
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOProductOrderOption_Base", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_GAP))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderLpiBenefit))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_MBI))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_Simple))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderPricingPercent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_PPI_Pricing))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_CCI_Pricing))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DTOProductOrderOption_Base : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDorsaFenProductField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProductCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProductNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProductOptionNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SupportsBatchingPoliciesField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDorsaFenProduct {
            get {
                return this.IsDorsaFenProductField;
            }
            set {
                if ((this.IsDorsaFenProductField.Equals(value) != true)) {
                    this.IsDorsaFenProductField = value;
                    this.RaisePropertyChanged("IsDorsaFenProduct");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductCode {
            get {
                return this.ProductCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductCodeField, value) != true)) {
                    this.ProductCodeField = value;
                    this.RaisePropertyChanged("ProductCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductName {
            get {
                return this.ProductNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductNameField, value) != true)) {
                    this.ProductNameField = value;
                    this.RaisePropertyChanged("ProductName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductOptionName {
            get {
                return this.ProductOptionNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductOptionNameField, value) != true)) {
                    this.ProductOptionNameField = value;
                    this.RaisePropertyChanged("ProductOptionName");
                }
            }
        }
        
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent2 = this.PropertyChangedEvent;
                do {
                    PropertyChangedEvent = PropertyChangedEvent2;
                    PropertyChangedEvent2 = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedEvent, value))), PropertyChangedEvent2);
                }
                while ((PropertyChangedEvent2 != PropertyChangedEvent));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent2 = this.PropertyChangedEvent;
                do {
                    PropertyChangedEvent = PropertyChangedEvent2;
                    PropertyChangedEvent2 = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedEvent, value))), PropertyChangedEvent2);
                }
                while ((PropertyChangedEvent2 != PropertyChangedEvent));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOProductOrderOption_GAP", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DTOProductOrderOption_GAP : Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_Base {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BenefitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BenefitAdditionalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RecommendedRetailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus RecommendedRetailTaxStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WholesaleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus WholesaleTaxStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Benefit {
            get {
                return this.BenefitField;
            }
            set {
                if ((this.BenefitField.Equals(value) != true)) {
                    this.BenefitField = value;
                    this.RaisePropertyChanged("Benefit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BenefitAdditional {
            get {
                return this.BenefitAdditionalField;
            }
            set {
                if ((this.BenefitAdditionalField.Equals(value) != true)) {
                    this.BenefitAdditionalField = value;
                    this.RaisePropertyChanged("BenefitAdditional");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RecommendedRetail {
            get {
                return this.RecommendedRetailField;
            }
            set {
                if ((this.RecommendedRetailField.Equals(value) != true)) {
                    this.RecommendedRetailField = value;
                    this.RaisePropertyChanged("RecommendedRetail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus RecommendedRetailTaxStatus {
            get {
                return this.RecommendedRetailTaxStatusField;
            }
            set {
                if ((this.RecommendedRetailTaxStatusField.Equals(value) != true)) {
                    this.RecommendedRetailTaxStatusField = value;
                    this.RaisePropertyChanged("RecommendedRetailTaxStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Wholesale {
            get {
                return this.WholesaleField;
            }
            set {
                if ((this.WholesaleField.Equals(value) != true)) {
                    this.WholesaleField = value;
                    this.RaisePropertyChanged("Wholesale");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus WholesaleTaxStatus {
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

    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOProductOrderOption_LPI", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DTOProductOrderOption_LPI : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderLpiBenefit[] BenefitsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderPricingTermTypes TermField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderLpiBenefit[] Benefits {
            get {
                return this.BenefitsField;
            }
            set {
                if ((object.ReferenceEquals(this.BenefitsField, value) != true)) {
                    this.BenefitsField = value;
                    this.RaisePropertyChanged("Benefits");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderPricingTermTypes Term {
            get {
                return this.TermField;
            }
            set {
                if ((this.TermField.Equals(value) != true)) {
                    this.TermField = value;
                    this.RaisePropertyChanged("Term");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent2 = this.PropertyChangedEvent;
                do {
                    PropertyChangedEvent = PropertyChangedEvent2;
                    PropertyChangedEvent2 = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedEvent, value))), PropertyChangedEvent2);
                }
                while ((PropertyChangedEvent2 != PropertyChangedEvent));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent2 = this.PropertyChangedEvent;
                do {
                    PropertyChangedEvent = PropertyChangedEvent2;
                    PropertyChangedEvent2 = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedEvent, value))), PropertyChangedEvent2);
                }
                while ((PropertyChangedEvent2 != PropertyChangedEvent));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOProductOrderLpiBenefit", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DTOProductOrderLpiBenefit : Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_Base {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BenefitAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal JointFactorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RecommendedRetailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RecommendedRetail2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RecommendedRetail2TaxAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus RecommendedRetail2TaxStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RecommendedRetailTaxAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus RecommendedRetailTaxStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WholesaleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Wholesale2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Wholesale2TaxAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus Wholesale2TaxStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WholesaleTaxAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus WholesaleTaxStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BenefitAmount {
            get {
                return this.BenefitAmountField;
            }
            set {
                if ((this.BenefitAmountField.Equals(value) != true)) {
                    this.BenefitAmountField = value;
                    this.RaisePropertyChanged("BenefitAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal JointFactor {
            get {
                return this.JointFactorField;
            }
            set {
                if ((this.JointFactorField.Equals(value) != true)) {
                    this.JointFactorField = value;
                    this.RaisePropertyChanged("JointFactor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RecommendedRetail {
            get {
                return this.RecommendedRetailField;
            }
            set {
                if ((this.RecommendedRetailField.Equals(value) != true)) {
                    this.RecommendedRetailField = value;
                    this.RaisePropertyChanged("RecommendedRetail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RecommendedRetail2 {
            get {
                return this.RecommendedRetail2Field;
            }
            set {
                if ((this.RecommendedRetail2Field.Equals(value) != true)) {
                    this.RecommendedRetail2Field = value;
                    this.RaisePropertyChanged("RecommendedRetail2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RecommendedRetail2TaxAmount {
            get {
                return this.RecommendedRetail2TaxAmountField;
            }
            set {
                if ((this.RecommendedRetail2TaxAmountField.Equals(value) != true)) {
                    this.RecommendedRetail2TaxAmountField = value;
                    this.RaisePropertyChanged("RecommendedRetail2TaxAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus RecommendedRetail2TaxStatus {
            get {
                return this.RecommendedRetail2TaxStatusField;
            }
            set {
                if ((this.RecommendedRetail2TaxStatusField.Equals(value) != true)) {
                    this.RecommendedRetail2TaxStatusField = value;
                    this.RaisePropertyChanged("RecommendedRetail2TaxStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RecommendedRetailTaxAmount {
            get {
                return this.RecommendedRetailTaxAmountField;
            }
            set {
                if ((this.RecommendedRetailTaxAmountField.Equals(value) != true)) {
                    this.RecommendedRetailTaxAmountField = value;
                    this.RaisePropertyChanged("RecommendedRetailTaxAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus RecommendedRetailTaxStatus {
            get {
                return this.RecommendedRetailTaxStatusField;
            }
            set {
                if ((this.RecommendedRetailTaxStatusField.Equals(value) != true)) {
                    this.RecommendedRetailTaxStatusField = value;
                    this.RaisePropertyChanged("RecommendedRetailTaxStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Wholesale {
            get {
                return this.WholesaleField;
            }
            set {
                if ((this.WholesaleField.Equals(value) != true)) {
                    this.WholesaleField = value;
                    this.RaisePropertyChanged("Wholesale");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Wholesale2 {
            get {
                return this.Wholesale2Field;
            }
            set {
                if ((this.Wholesale2Field.Equals(value) != true)) {
                    this.Wholesale2Field = value;
                    this.RaisePropertyChanged("Wholesale2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Wholesale2TaxAmount {
            get {
                return this.Wholesale2TaxAmountField;
            }
            set {
                if ((this.Wholesale2TaxAmountField.Equals(value) != true)) {
                    this.Wholesale2TaxAmountField = value;
                    this.RaisePropertyChanged("Wholesale2TaxAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus Wholesale2TaxStatus {
            get {
                return this.Wholesale2TaxStatusField;
            }
            set {
                if ((this.Wholesale2TaxStatusField.Equals(value) != true)) {
                    this.Wholesale2TaxStatusField = value;
                    this.RaisePropertyChanged("Wholesale2TaxStatus");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus WholesaleTaxStatus {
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

    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOProductOrderOption_MBI", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DTOProductOrderOption_MBI : Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_Base {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ClaimLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DisplayZeroClaimLimitAsMarketValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ExcessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasAdditionalQuestionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOptionExcessPricing[] PricingField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ClaimLimit {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisplayZeroClaimLimitAsMarketValue {
            get {
                return this.DisplayZeroClaimLimitAsMarketValueField;
            }
            set {
                if ((this.DisplayZeroClaimLimitAsMarketValueField.Equals(value) != true)) {
                    this.DisplayZeroClaimLimitAsMarketValueField = value;
                    this.RaisePropertyChanged("DisplayZeroClaimLimitAsMarketValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Excess {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasAdditionalQuestions {
            get {
                return this.HasAdditionalQuestionsField;
            }
            set {
                if ((this.HasAdditionalQuestionsField.Equals(value) != true)) {
                    this.HasAdditionalQuestionsField = value;
                    this.RaisePropertyChanged("HasAdditionalQuestions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOptionExcessPricing[] Pricing {
            get {
                return this.PricingField;
            }
            set {
                if ((object.ReferenceEquals(this.PricingField, value) != true)) {
                    this.PricingField = value;
                    this.RaisePropertyChanged("Pricing");
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOProductOrderOptionExcessPricing", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DTOProductOrderOptionExcessPricing : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RecommendedRetailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus RecommendedRetailTaxStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RequiresUnderwriterApprovalField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderPricingTermTypes TermField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WholesaleField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus WholesaleTaxStatusField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RecommendedRetail {
            get {
                return this.RecommendedRetailField;
            }
            set {
                if ((this.RecommendedRetailField.Equals(value) != true)) {
                    this.RecommendedRetailField = value;
                    this.RaisePropertyChanged("RecommendedRetail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus RecommendedRetailTaxStatus {
            get {
                return this.RecommendedRetailTaxStatusField;
            }
            set {
                if ((this.RecommendedRetailTaxStatusField.Equals(value) != true)) {
                    this.RecommendedRetailTaxStatusField = value;
                    this.RaisePropertyChanged("RecommendedRetailTaxStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RequiresUnderwriterApproval {
            get {
                return this.RequiresUnderwriterApprovalField;
            }
            set {
                if ((this.RequiresUnderwriterApprovalField.Equals(value) != true)) {
                    this.RequiresUnderwriterApprovalField = value;
                    this.RaisePropertyChanged("RequiresUnderwriterApproval");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderPricingTermTypes Term {
            get {
                return this.TermField;
            }
            set {
                if ((this.TermField.Equals(value) != true)) {
                    this.TermField = value;
                    this.RaisePropertyChanged("Term");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Wholesale {
            get {
                return this.WholesaleField;
            }
            set {
                if ((this.WholesaleField.Equals(value) != true)) {
                    this.WholesaleField = value;
                    this.RaisePropertyChanged("Wholesale");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus WholesaleTaxStatus {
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent2 = this.PropertyChangedEvent;
                do {
                    PropertyChangedEvent = PropertyChangedEvent2;
                    PropertyChangedEvent2 = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedEvent, value))), PropertyChangedEvent2);
                }
                while ((PropertyChangedEvent2 != PropertyChangedEvent));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent2 = this.PropertyChangedEvent;
                do {
                    PropertyChangedEvent = PropertyChangedEvent2;
                    PropertyChangedEvent2 = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedEvent, value))), PropertyChangedEvent2);
                }
                while ((PropertyChangedEvent2 != PropertyChangedEvent));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOProductOrderOption_Simple", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DTOProductOrderOption_Simple : Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_Base {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RecommendedRetailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus RecommendedRetailTaxStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WholesaleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus WholesaleTaxStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RecommendedRetail {
            get {
                return this.RecommendedRetailField;
            }
            set {
                if ((this.RecommendedRetailField.Equals(value) != true)) {
                    this.RecommendedRetailField = value;
                    this.RaisePropertyChanged("RecommendedRetail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus RecommendedRetailTaxStatus {
            get {
                return this.RecommendedRetailTaxStatusField;
            }
            set {
                if ((this.RecommendedRetailTaxStatusField.Equals(value) != true)) {
                    this.RecommendedRetailTaxStatusField = value;
                    this.RaisePropertyChanged("RecommendedRetailTaxStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Wholesale {
            get {
                return this.WholesaleField;
            }
            set {
                if ((this.WholesaleField.Equals(value) != true)) {
                    this.WholesaleField = value;
                    this.RaisePropertyChanged("Wholesale");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus WholesaleTaxStatus {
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
