namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderQuotePriceBase", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOProductOrderQuotePriceMbi))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOProductOrderQuotePriceMvi))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOProductOrderQuoteConfirmationResultMvi))]
    public partial class DOProductOrderQuotePriceBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RetailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RetailRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RetailTaxAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TaxStatus RetailTaxStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WholesaleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WholesaleRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WholesaleTaxAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TaxStatus WholesaleTaxStatusField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Retail {
            get {
                return this.RetailField;
            }
            set {
                if ((this.RetailField.Equals(value) != true)) {
                    this.RetailField = value;

                    this.RaisePropertyChanged("Retail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RetailRate {
            get {
                return this.RetailRateField;
            }
            set {
                if ((this.RetailRateField.Equals(value) != true)) {
                    this.RetailRateField = value;

                    this.RaisePropertyChanged("RetailRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RetailTaxAmount {
            get {
                return this.RetailTaxAmountField;
            }
            set {
                if ((this.RetailTaxAmountField.Equals(value) != true)) {
                    this.RetailTaxAmountField = value;

                    this.RaisePropertyChanged("RetailTaxAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TaxStatus RetailTaxStatus {
            get {
                return this.RetailTaxStatusField;
            }
            set {
                if ((this.RetailTaxStatusField.Equals(value) != true)) {
                    this.RetailTaxStatusField = value;

                    this.RaisePropertyChanged("RetailTaxStatus");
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
        public decimal WholesaleRate {
            get {
                return this.WholesaleRateField;
            }
            set {
                if ((this.WholesaleRateField.Equals(value) != true)) {
                    this.WholesaleRateField = value;

                    this.RaisePropertyChanged("WholesaleRate");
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
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderQuoteGap", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public partial class DOProductOrderQuoteGap : DOProductOrderQuoteProductBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuotePriceBase PricingField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuotePriceBase Pricing {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderQuoteLpi", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public partial class DOProductOrderQuoteLpi : DOProductOrderQuoteProductBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AgreedMonthlyBenefitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuotePriceBase PricingField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuotePriceBase Pricing {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderQuoteMbi", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public partial class DOProductOrderQuoteMbi : DOProductOrderQuoteProductBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ClaimLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuotePriceMbi PricingField;
        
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
        public string Code {
            get {
                return this.CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CodeField, value) != true)) {
                    this.CodeField = value;

                    this.RaisePropertyChanged("Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuotePriceMbi Pricing {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderQuotePriceMbi", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public partial class DOProductOrderQuotePriceMbi : DOProductOrderQuotePriceBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ExcessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RequiresUnderwriterApprovalField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderQuoteMvi", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public partial class DOProductOrderQuoteMvi : DOProductOrderQuoteProductBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuoteMviProduct[] AvailableProductsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuoteMviProduct[] AvailableProducts {
            get {
                return this.AvailableProductsField;
            }
            set {
                if ((object.ReferenceEquals(this.AvailableProductsField, value) != true)) {
                    this.AvailableProductsField = value;

                    this.RaisePropertyChanged("AvailableProducts");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderQuoteMviProduct", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public partial class DOProductOrderQuoteMviProduct : DOProductOrderQuoteProductBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuoteMviProductOptions AvailableOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuotePriceMvi PricingField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuoteMviProductOptions AvailableOptions {
            get {
                return this.AvailableOptionsField;
            }
            set {
                if ((object.ReferenceEquals(this.AvailableOptionsField, value) != true)) {
                    this.AvailableOptionsField = value;

                    this.RaisePropertyChanged("AvailableOptions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoverType {
            get {
                return this.CoverTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CoverTypeField, value) != true)) {
                    this.CoverTypeField = value;

                    this.RaisePropertyChanged("CoverType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuotePriceMvi Pricing {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderQuoteMviProductOptions", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public partial class DOProductOrderQuoteMviProductOptions : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ExcludeUnder25sField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ImmobilizerRequiredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NamedDriverField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NoClaimsBonusProtectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuoteMviExcess RentalCarsExcessHighField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuoteMviExcess RentalCarsExcessLowField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RoadsideAssistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ShortfallField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuoteMviExcess VoluntaryExcessHighField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuoteMviExcess VoluntaryExcessLowField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WindscreensField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ExcludeUnder25s {
            get {
                return this.ExcludeUnder25sField;
            }
            set {
                if ((this.ExcludeUnder25sField.Equals(value) != true)) {
                    this.ExcludeUnder25sField = value;

                    this.RaisePropertyChanged("ExcludeUnder25s");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImmobilizerRequired {
            get {
                return this.ImmobilizerRequiredField;
            }
            set {
                if ((this.ImmobilizerRequiredField.Equals(value) != true)) {
                    this.ImmobilizerRequiredField = value;

                    this.RaisePropertyChanged("ImmobilizerRequired");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NamedDriver {
            get {
                return this.NamedDriverField;
            }
            set {
                if ((this.NamedDriverField.Equals(value) != true)) {
                    this.NamedDriverField = value;

                    this.RaisePropertyChanged("NamedDriver");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NoClaimsBonusProtection {
            get {
                return this.NoClaimsBonusProtectionField;
            }
            set {
                if ((this.NoClaimsBonusProtectionField.Equals(value) != true)) {
                    this.NoClaimsBonusProtectionField = value;

                    this.RaisePropertyChanged("NoClaimsBonusProtection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuoteMviExcess RentalCarsExcessHigh {
            get {
                return this.RentalCarsExcessHighField;
            }
            set {
                if ((object.ReferenceEquals(this.RentalCarsExcessHighField, value) != true)) {
                    this.RentalCarsExcessHighField = value;

                    this.RaisePropertyChanged("RentalCarsExcessHigh");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuoteMviExcess RentalCarsExcessLow {
            get {
                return this.RentalCarsExcessLowField;
            }
            set {
                if ((object.ReferenceEquals(this.RentalCarsExcessLowField, value) != true)) {
                    this.RentalCarsExcessLowField = value;

                    this.RaisePropertyChanged("RentalCarsExcessLow");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RoadsideAssistance {
            get {
                return this.RoadsideAssistanceField;
            }
            set {
                if ((this.RoadsideAssistanceField.Equals(value) != true)) {
                    this.RoadsideAssistanceField = value;

                    this.RaisePropertyChanged("RoadsideAssistance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Shortfall {
            get {
                return this.ShortfallField;
            }
            set {
                if ((this.ShortfallField.Equals(value) != true)) {
                    this.ShortfallField = value;

                    this.RaisePropertyChanged("Shortfall");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuoteMviExcess VoluntaryExcessHigh {
            get {
                return this.VoluntaryExcessHighField;
            }
            set {
                if ((object.ReferenceEquals(this.VoluntaryExcessHighField, value) != true)) {
                    this.VoluntaryExcessHighField = value;

                    this.RaisePropertyChanged("VoluntaryExcessHigh");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuoteMviExcess VoluntaryExcessLow {
            get {
                return this.VoluntaryExcessLowField;
            }
            set {
                if ((object.ReferenceEquals(this.VoluntaryExcessLowField, value) != true)) {
                    this.VoluntaryExcessLowField = value;

                    this.RaisePropertyChanged("VoluntaryExcessLow");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Windscreens {
            get {
                return this.WindscreensField;
            }
            set {
                if ((this.WindscreensField.Equals(value) != true)) {
                    this.WindscreensField = value;

                    this.RaisePropertyChanged("Windscreens");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderQuoteMviExcess", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public partial class DOProductOrderQuoteMviExcess : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DiscountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ExcessField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Discount {
            get {
                return this.DiscountField;
            }
            set {
                if ((this.DiscountField.Equals(value) != true)) {
                    this.DiscountField = value;

                    this.RaisePropertyChanged("Discount");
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
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderQuotePriceMvi", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOProductOrderQuoteConfirmationResultMvi))]
    public partial class DOProductOrderQuotePriceMvi : DOProductOrderQuotePriceBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal InstallmentFirstField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal InstallmentSubsequentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal StandardExcessField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InstallmentFirst {
            get {
                return this.InstallmentFirstField;
            }
            set {
                if ((this.InstallmentFirstField.Equals(value) != true)) {
                    this.InstallmentFirstField = value;

                    this.RaisePropertyChanged("InstallmentFirst");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InstallmentSubsequent {
            get {
                return this.InstallmentSubsequentField;
            }
            set {
                if ((this.InstallmentSubsequentField.Equals(value) != true)) {
                    this.InstallmentSubsequentField = value;

                    this.RaisePropertyChanged("InstallmentSubsequent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal StandardExcess {
            get {
                return this.StandardExcessField;
            }
            set {
                if ((this.StandardExcessField.Equals(value) != true)) {
                    this.StandardExcessField = value;

                    this.RaisePropertyChanged("StandardExcess");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderQuotePpi", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public partial class DOProductOrderQuotePpi : DOProductOrderQuoteProductBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuotePriceBase PricingField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuotePriceBase Pricing {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderQuoteConfirmationResult", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public partial class DOProductOrderQuoteConfirmationResult : DOProductOrderQuoteResultBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuoteConfirmationResultMvi MviPricingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuoteCci QuoteProductCciField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuoteGap QuoteProductGapField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuoteLpi QuoteProductLpiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuoteMbi QuoteProductMbiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuotePpi QuoteProductPpiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuotePolicyReferral ReferralField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotalRetailField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuoteConfirmationResultMvi MviPricing {
            get {
                return this.MviPricingField;
            }
            set {
                if ((object.ReferenceEquals(this.MviPricingField, value) != true)) {
                    this.MviPricingField = value;

                    this.RaisePropertyChanged("MviPricing");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuoteCci QuoteProductCci {
            get {
                return this.QuoteProductCciField;
            }
            set {
                if ((object.ReferenceEquals(this.QuoteProductCciField, value) != true)) {
                    this.QuoteProductCciField = value;

                    this.RaisePropertyChanged("QuoteProductCci");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuoteGap QuoteProductGap {
            get {
                return this.QuoteProductGapField;
            }
            set {
                if ((object.ReferenceEquals(this.QuoteProductGapField, value) != true)) {
                    this.QuoteProductGapField = value;

                    this.RaisePropertyChanged("QuoteProductGap");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuoteLpi QuoteProductLpi {
            get {
                return this.QuoteProductLpiField;
            }
            set {
                if ((object.ReferenceEquals(this.QuoteProductLpiField, value) != true)) {
                    this.QuoteProductLpiField = value;

                    this.RaisePropertyChanged("QuoteProductLpi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuoteMbi QuoteProductMbi {
            get {
                return this.QuoteProductMbiField;
            }
            set {
                if ((object.ReferenceEquals(this.QuoteProductMbiField, value) != true)) {
                    this.QuoteProductMbiField = value;

                    this.RaisePropertyChanged("QuoteProductMbi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuotePpi QuoteProductPpi {
            get {
                return this.QuoteProductPpiField;
            }
            set {
                if ((object.ReferenceEquals(this.QuoteProductPpiField, value) != true)) {
                    this.QuoteProductPpiField = value;

                    this.RaisePropertyChanged("QuoteProductPpi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuotePolicyReferral Referral {
            get {
                return this.ReferralField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferralField, value) != true)) {
                    this.ReferralField = value;

                    this.RaisePropertyChanged("Referral");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalRetail {
            get {
                return this.TotalRetailField;
            }
            set {
                if ((this.TotalRetailField.Equals(value) != true)) {
                    this.TotalRetailField = value;

                    this.RaisePropertyChanged("TotalRetail");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderQuoteConfirmationResultMvi", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public partial class DOProductOrderQuoteConfirmationResultMvi : DOProductOrderQuotePriceMvi {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CompanyPremiumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FSLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GSTField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CompanyPremium {
            get {
                return this.CompanyPremiumField;
            }
            set {
                if ((this.CompanyPremiumField.Equals(value) != true)) {
                    this.CompanyPremiumField = value;

                    this.RaisePropertyChanged("CompanyPremium");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FSL {
            get {
                return this.FSLField;
            }
            set {
                if ((this.FSLField.Equals(value) != true)) {
                    this.FSLField = value;

                    this.RaisePropertyChanged("FSL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GST {
            get {
                return this.GSTField;
            }
            set {
                if ((this.GSTField.Equals(value) != true)) {
                    this.GSTField = value;

                    this.RaisePropertyChanged("GST");
                }
            }
        }
    }
}
