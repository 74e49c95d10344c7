namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTODealershipTelvaRexInfo", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos.Dealerzo" +
        "neService")]
    public class DTODealershipTelvaRexInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] badgeUrlsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DTODealershipTelvaRexInfo.DTOTelvaRexAward[] currentAwardsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dealershipCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dealershipPublicIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dealershipReviewUrlField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isRatingPublishedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string parentPublicIdField;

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
        public string[] BadgeUrls {
            get {
                return this.badgeUrlsField;
            }
            set {
                if ((object.ReferenceEquals(this.badgeUrlsField, value) != true)) {
                    this.badgeUrlsField = value;
                    this.RaisePropertyChanged("BadgeUrls");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DTODealershipTelvaRexInfo.DTOTelvaRexAward[] CurrentAwards {
            get {
                return this.currentAwardsField;
            }
            set {
                if ((object.ReferenceEquals(this.currentAwardsField, value) != true)) {
                    this.currentAwardsField = value;
                    this.RaisePropertyChanged("CurrentAwards");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DealershipCode {
            get {
                return this.dealershipCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.dealershipCodeField, value) != true)) {
                    this.dealershipCodeField = value;
                    this.RaisePropertyChanged("DealershipCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DealershipPublicId {
            get {
                return this.dealershipPublicIdField;
            }
            set {
                if ((object.ReferenceEquals(this.dealershipPublicIdField, value) != true)) {
                    this.dealershipPublicIdField = value;
                    this.RaisePropertyChanged("DealershipPublicId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DealershipReviewUrl {
            get {
                return this.dealershipReviewUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.dealershipReviewUrlField, value) != true)) {
                    this.dealershipReviewUrlField = value;
                    this.RaisePropertyChanged("DealershipReviewUrl");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRatingPublished {
            get {
                return this.isRatingPublishedField;
            }
            set {
                if ((this.isRatingPublishedField.Equals(value) != true)) {
                    this.isRatingPublishedField = value;
                    this.RaisePropertyChanged("IsRatingPublished");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentPublicId {
            get {
                return this.parentPublicIdField;
            }
            set {
                if ((object.ReferenceEquals(this.parentPublicIdField, value) != true)) {
                    this.parentPublicIdField = value;
                    this.RaisePropertyChanged("ParentPublicId");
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
        
        [global::System.SerializableAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="DTODealershipTelvaRexInfo.DTOTelvaRexAward", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos.Dealerzo" +
            "neService")]
        public class DTOTelvaRexAward : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
            
            [global::System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string badgeUrlField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string captionField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string captionLine1Field;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string captionLine2Field;

            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string BadgeUrl {
                get {
                    return this.badgeUrlField;
                }
                set {
                    if ((object.ReferenceEquals(this.badgeUrlField, value) != true)) {
                        this.badgeUrlField = value;
                        this.RaisePropertyChanged("BadgeUrl");
                    }
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string Caption {
                get {
                    return this.captionField;
                }
                set {
                    if ((object.ReferenceEquals(this.captionField, value) != true)) {
                        this.captionField = value;
                        this.RaisePropertyChanged("Caption");
                    }
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string CaptionLine1 {
                get {
                    return this.captionLine1Field;
                }
                set {
                    if ((object.ReferenceEquals(this.captionLine1Field, value) != true)) {
                        this.captionLine1Field = value;
                        this.RaisePropertyChanged("CaptionLine1");
                    }
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string CaptionLine2 {
                get {
                    return this.captionLine2Field;
                }
                set {
                    if ((object.ReferenceEquals(this.captionLine2Field, value) != true)) {
                        this.captionLine2Field = value;
                        this.RaisePropertyChanged("CaptionLine2");
                    }
                }
            }

            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            protected void RaisePropertyChanged(string propertyName) {
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
    }
    
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DTOPribeLiaPricing", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos.Dealerzo" +
        "neService")]
    public class DTOPribeLiaPricing : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal priceField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private PribeLiaProductBillingType productBillingTypeField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private PribeLiaProductType productTypeField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Price {
            get {
                return this.priceField;
            }
            set {
                if ((this.priceField.Equals(value) != true)) {
                    this.priceField = value;
                    this.RaisePropertyChanged("Price");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PribeLiaProductBillingType ProductBillingType {
            get {
                return this.productBillingTypeField;
            }
            set {
                if ((this.productBillingTypeField.Equals(value) != true)) {
                    this.productBillingTypeField = value;
                    this.RaisePropertyChanged("ProductBillingType");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PribeLiaProductType ProductType {
            get {
                return this.productTypeField;
            }
            set {
                if ((this.productTypeField.Equals(value) != true)) {
                    this.productTypeField = value;
                    this.RaisePropertyChanged("ProductType");
                }
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderQuoteResultBase", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOProductOrderQuoteConfirmationResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOProductOrderQuoteRequestResult))]
    public class DOProductOrderQuoteResultBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ProductOrderTypes productOrderTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] quoteDocumentBytesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string quoteDocumentUrlField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string uniqueIdField;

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
        public ProductOrderTypes ProductOrderType {
            get {
                return this.productOrderTypeField;
            }
            set {
                if ((this.productOrderTypeField.Equals(value) != true)) {
                    this.productOrderTypeField = value;
                    this.RaisePropertyChanged("ProductOrderType");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] QuoteDocumentBytes {
            get {
                return this.quoteDocumentBytesField;
            }
            set {
                if ((object.ReferenceEquals(this.quoteDocumentBytesField, value) != true)) {
                    this.quoteDocumentBytesField = value;
                    this.RaisePropertyChanged("QuoteDocumentBytes");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuoteDocumentUrl {
            get {
                return this.quoteDocumentUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.quoteDocumentUrlField, value) != true)) {
                    this.quoteDocumentUrlField = value;
                    this.RaisePropertyChanged("QuoteDocumentUrl");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UniqueId {
            get {
                return this.uniqueIdField;
            }
            set {
                if ((object.ReferenceEquals(this.uniqueIdField, value) != true)) {
                    this.uniqueIdField = value;
                    this.RaisePropertyChanged("UniqueId");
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
    
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderQuoteRequestResult", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public class DOProductOrderQuoteRequestResult : DOProductOrderQuoteResultBase {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuotePolicyReferral quotePolicyReferralField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuoteCci quoteProductCciField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuoteGap quoteProductGapField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuoteLpi quoteProductLpiField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuoteMbi quoteProductMbiField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuoteMvi quoteProductMviField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuotePpi quoteProductPpiField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuotePolicyReferral QuotePolicyReferral {
            get {
                return this.quotePolicyReferralField;
            }
            set {
                if ((object.ReferenceEquals(this.quotePolicyReferralField, value) != true)) {
                    this.quotePolicyReferralField = value;
                    this.RaisePropertyChanged("QuotePolicyReferral");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuoteCci QuoteProductCci {
            get {
                return this.quoteProductCciField;
            }
            set {
                if ((object.ReferenceEquals(this.quoteProductCciField, value) != true)) {
                    this.quoteProductCciField = value;
                    this.RaisePropertyChanged("QuoteProductCci");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuoteGap QuoteProductGap {
            get {
                return this.quoteProductGapField;
            }
            set {
                if ((object.ReferenceEquals(this.quoteProductGapField, value) != true)) {
                    this.quoteProductGapField = value;
                    this.RaisePropertyChanged("QuoteProductGap");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuoteLpi QuoteProductLpi {
            get {
                return this.quoteProductLpiField;
            }
            set {
                if ((object.ReferenceEquals(this.quoteProductLpiField, value) != true)) {
                    this.quoteProductLpiField = value;
                    this.RaisePropertyChanged("QuoteProductLpi");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuoteMbi QuoteProductMbi {
            get {
                return this.quoteProductMbiField;
            }
            set {
                if ((object.ReferenceEquals(this.quoteProductMbiField, value) != true)) {
                    this.quoteProductMbiField = value;
                    this.RaisePropertyChanged("QuoteProductMbi");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuoteMvi QuoteProductMvi {
            get {
                return this.quoteProductMviField;
            }
            set {
                if ((object.ReferenceEquals(this.quoteProductMviField, value) != true)) {
                    this.quoteProductMviField = value;
                    this.RaisePropertyChanged("QuoteProductMvi");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuotePpi QuoteProductPpi {
            get {
                return this.quoteProductPpiField;
            }
            set {
                if ((object.ReferenceEquals(this.quoteProductPpiField, value) != true)) {
                    this.quoteProductPpiField = value;
                    this.RaisePropertyChanged("QuoteProductPpi");
                }
            }
        }
    }
    
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderQuoteProductBase", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(DOProductOrderQuotePolicyReferral))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(DOProductOrderQuoteGap))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(DOProductOrderQuoteLpi))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(DOProductOrderQuoteMbi))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(DOProductOrderQuoteMvi))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(DOProductOrderQuoteMviProduct))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(DOProductOrderQuotePpi))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(DOProductOrderQuoteCci))]
    public class DOProductOrderQuoteProductBase : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string descriptionField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int periodField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string referenceField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.descriptionField, value) != true)) {
                    this.descriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Period {
            get {
                return this.periodField;
            }
            set {
                if ((this.periodField.Equals(value) != true)) {
                    this.periodField = value;
                    this.RaisePropertyChanged("Period");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Reference {
            get {
                return this.referenceField;
            }
            set {
                if ((object.ReferenceEquals(this.referenceField, value) != true)) {
                    this.referenceField = value;
                    this.RaisePropertyChanged("Reference");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderQuotePolicyReferral", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public class DOProductOrderQuotePolicyReferral : DOProductOrderQuoteProductBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string contactField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int policyIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string referredReasonField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Contact {
            get {
                return this.contactField;
            }
            set {
                if ((object.ReferenceEquals(this.contactField, value) != true)) {
                    this.contactField = value;
                    this.RaisePropertyChanged("Contact");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PolicyId {
            get {
                return this.policyIdField;
            }
            set {
                if ((this.policyIdField.Equals(value) != true)) {
                    this.policyIdField = value;
                    this.RaisePropertyChanged("PolicyId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferredReason {
            get {
                return this.referredReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.referredReasonField, value) != true)) {
                    this.referredReasonField = value;
                    this.RaisePropertyChanged("ReferredReason");
                }
            }
        }
    }
    
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderQuoteCci", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
    public class DOProductOrderQuoteCci : DOProductOrderQuoteProductBase {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOProductOrderQuotePriceBase pricingField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DOProductOrderQuotePriceBase Pricing {
            get {
                return this.pricingField;
            }
            set {
                if ((object.ReferenceEquals(this.pricingField, value) != true)) {
                    this.pricingField = value;
                    this.RaisePropertyChanged("Pricing");
                }
            }
        }
    }
}
