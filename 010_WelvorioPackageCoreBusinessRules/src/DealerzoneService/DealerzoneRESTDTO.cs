namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTODealershipSettings", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTODealershipSettings : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowTelvaRexBadgesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DTODealershipTelvaRexInfo TelvaRexInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DealbuilderApplicationUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DealbuilderExportConfig DealbuilderExportConfigField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DealbuilderExport_IsAutotraderDisabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DealbuilderExport_IsDealerWebsiteDisabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DealbuilderExport_IsNeedACarDisabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DealbuilderExport_IsPribeLiaDisabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DealershipShortCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasTelvaRexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasTelvaRexPremiumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasTelvaRexSharedPlanField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasTelvaRexUltimateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasDorsaFenInsProductsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTelvaRexDNPExcludedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LogoUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VXIsWholesaleDealershipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VXIsWholesaleImporterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VXIsWholesaleSupplierField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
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
        public bool AllowTelvaRexBadges {
            get {
                return this.AllowTelvaRexBadgesField;
            }
            set {
                if ((this.AllowTelvaRexBadgesField.Equals(value) != true)) {
                    this.AllowTelvaRexBadgesField = value;
                    this.RaisePropertyChanged("AllowTelvaRexBadges");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTODealershipTelvaRexInfo TelvaRexInfo {
            get {
                return this.TelvaRexInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.TelvaRexInfoField, value) != true)) {
                    this.TelvaRexInfoField = value;
                    this.RaisePropertyChanged("TelvaRexInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DealbuilderApplicationUrl {
            get {
                return this.DealbuilderApplicationUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.DealbuilderApplicationUrlField, value) != true)) {
                    this.DealbuilderApplicationUrlField = value;
                    this.RaisePropertyChanged("DealbuilderApplicationUrl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DealbuilderExportConfig DealbuilderExportConfig {
            get {
                return this.DealbuilderExportConfigField;
            }
            set {
                if ((this.DealbuilderExportConfigField.Equals(value) != true)) {
                    this.DealbuilderExportConfigField = value;
                    this.RaisePropertyChanged("DealbuilderExportConfig");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DealbuilderExport_IsAutotraderDisabled {
            get {
                return this.DealbuilderExport_IsAutotraderDisabledField;
            }
            set {
                if ((this.DealbuilderExport_IsAutotraderDisabledField.Equals(value) != true)) {
                    this.DealbuilderExport_IsAutotraderDisabledField = value;
                    this.RaisePropertyChanged("DealbuilderExport_IsAutotraderDisabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DealbuilderExport_IsDealerWebsiteDisabled {
            get {
                return this.DealbuilderExport_IsDealerWebsiteDisabledField;
            }
            set {
                if ((this.DealbuilderExport_IsDealerWebsiteDisabledField.Equals(value) != true)) {
                    this.DealbuilderExport_IsDealerWebsiteDisabledField = value;
                    this.RaisePropertyChanged("DealbuilderExport_IsDealerWebsiteDisabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DealbuilderExport_IsNeedACarDisabled {
            get {
                return this.DealbuilderExport_IsNeedACarDisabledField;
            }
            set {
                if ((this.DealbuilderExport_IsNeedACarDisabledField.Equals(value) != true)) {
                    this.DealbuilderExport_IsNeedACarDisabledField = value;
                    this.RaisePropertyChanged("DealbuilderExport_IsNeedACarDisabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DealbuilderExport_IsPribeLiaDisabled {
            get {
                return this.DealbuilderExport_IsPribeLiaDisabledField;
            }
            set {
                if ((this.DealbuilderExport_IsPribeLiaDisabledField.Equals(value) != true)) {
                    this.DealbuilderExport_IsPribeLiaDisabledField = value;
                    this.RaisePropertyChanged("DealbuilderExport_IsPribeLiaDisabled");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasTelvaRex {
            get {
                return this.HasTelvaRexField;
            }
            set {
                if ((this.HasTelvaRexField.Equals(value) != true)) {
                    this.HasTelvaRexField = value;
                    this.RaisePropertyChanged("HasTelvaRex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasTelvaRexPremium {
            get {
                return this.HasTelvaRexPremiumField;
            }
            set {
                if ((this.HasTelvaRexPremiumField.Equals(value) != true)) {
                    this.HasTelvaRexPremiumField = value;
                    this.RaisePropertyChanged("HasTelvaRexPremium");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasTelvaRexSharedPlan {
            get {
                return this.HasTelvaRexSharedPlanField;
            }
            set {
                if ((this.HasTelvaRexSharedPlanField.Equals(value) != true)) {
                    this.HasTelvaRexSharedPlanField = value;
                    this.RaisePropertyChanged("HasTelvaRexSharedPlan");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasTelvaRexUltimate {
            get {
                return this.HasTelvaRexUltimateField;
            }
            set {
                if ((this.HasTelvaRexUltimateField.Equals(value) != true)) {
                    this.HasTelvaRexUltimateField = value;
                    this.RaisePropertyChanged("HasTelvaRexUltimate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasDorsaFenInsProducts {
            get {
                return this.HasDorsaFenInsProductsField;
            }
            set {
                if ((this.HasDorsaFenInsProductsField.Equals(value) != true)) {
                    this.HasDorsaFenInsProductsField = value;
                    this.RaisePropertyChanged("HasDorsaFenInsProducts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTelvaRexDNPExcluded {
            get {
                return this.IsTelvaRexDNPExcludedField;
            }
            set {
                if ((this.IsTelvaRexDNPExcludedField.Equals(value) != true)) {
                    this.IsTelvaRexDNPExcludedField = value;
                    this.RaisePropertyChanged("IsTelvaRexDNPExcluded");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LogoUrl {
            get {
                return this.LogoUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.LogoUrlField, value) != true)) {
                    this.LogoUrlField = value;
                    this.RaisePropertyChanged("LogoUrl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VXIsWholesaleDealership {
            get {
                return this.VXIsWholesaleDealershipField;
            }
            set {
                if ((this.VXIsWholesaleDealershipField.Equals(value) != true)) {
                    this.VXIsWholesaleDealershipField = value;
                    this.RaisePropertyChanged("VXIsWholesaleDealership");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VXIsWholesaleImporter {
            get {
                return this.VXIsWholesaleImporterField;
            }
            set {
                if ((this.VXIsWholesaleImporterField.Equals(value) != true)) {
                    this.VXIsWholesaleImporterField = value;
                    this.RaisePropertyChanged("VXIsWholesaleImporter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VXIsWholesaleSupplier {
            get {
                return this.VXIsWholesaleSupplierField;
            }
            set {
                if ((this.VXIsWholesaleSupplierField.Equals(value) != true)) {
                    this.VXIsWholesaleSupplierField = value;
                    this.RaisePropertyChanged("VXIsWholesaleSupplier");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler2;
                do {
                    PropertyChangedHandler2 = PropertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedHandler2, value)));
                    PropertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, PropertyChangedHandler3, PropertyChangedHandler2);
                }
                    while ((PropertyChangedHandler != PropertyChangedHandler2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler2;
                do {
                    PropertyChangedHandler2 = PropertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedHandler2, value)));
                    PropertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, PropertyChangedHandler3, PropertyChangedHandler2);
                }
                    while ((PropertyChangedHandler != PropertyChangedHandler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOMarketingPrice", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOMarketingPrice : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ProductIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.CampaignTemplateType TemplateTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal UnitPriceField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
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
        public int ProductId {
            get {
                return this.ProductIdField;
            }
            set {
                if ((this.ProductIdField.Equals(value) != true)) {
                    this.ProductIdField = value;
                    this.RaisePropertyChanged("ProductId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.CampaignTemplateType TemplateType {
            get {
                return this.TemplateTypeField;
            }
            set {
                if ((this.TemplateTypeField.Equals(value) != true)) {
                    this.TemplateTypeField = value;
                    this.RaisePropertyChanged("TemplateType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal UnitPrice {
            get {
                return this.UnitPriceField;
            }
            set {
                if ((this.UnitPriceField.Equals(value) != true)) {
                    this.UnitPriceField = value;
                    this.RaisePropertyChanged("UnitPrice");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler2;
                do {
                    PropertyChangedHandler2 = PropertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedHandler2, value)));
                    PropertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, PropertyChangedHandler3, PropertyChangedHandler2);
                }
                    while ((PropertyChangedHandler != PropertyChangedHandler2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler2;
                do {
                    PropertyChangedHandler2 = PropertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedHandler2, value)));
                    PropertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, PropertyChangedHandler3, PropertyChangedHandler2);
                }
                    while ((PropertyChangedHandler != PropertyChangedHandler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOMetaData", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOMetaData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValueField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueField, value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler2;
                do {
                    PropertyChangedHandler2 = PropertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedHandler2, value)));
                    PropertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, PropertyChangedHandler3, PropertyChangedHandler2);
                }
                    while ((PropertyChangedHandler != PropertyChangedHandler2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler2;
                do {
                    PropertyChangedHandler2 = PropertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedHandler2, value)));
                    PropertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, PropertyChangedHandler3, PropertyChangedHandler2);
                }
                    while ((PropertyChangedHandler != PropertyChangedHandler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Represents a Facebook page post.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOFacebookPagePost", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOFacebookPagePost : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFacebookPagePostAttachment[] CarouselSlidesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DealershipShortCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsHiddenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.FacebookPostType PostTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ScheduledPublishTimeNZDTField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Uri WebsiteUrlField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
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
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOFacebookPagePostAttachment[] CarouselSlides {
            get {
                return this.CarouselSlidesField;
            }
            set {
                if ((this.CarouselSlidesField != value)) {
                    this.CarouselSlidesField = value;
                    this.RaisePropertyChanged("CarouselSlides");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsHidden {
            get {
                return this.IsHiddenField;
            }
            set {
                if ((this.IsHiddenField.Equals(value) != true)) {
                    this.IsHiddenField = value;
                    this.RaisePropertyChanged("IsHidden");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.FacebookPostType PostType {
            get {
                return this.PostTypeField;
            }
            set {
                if ((this.PostTypeField.Equals(value) != true)) {
                    this.PostTypeField = value;
                    this.RaisePropertyChanged("PostType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ScheduledPublishTimeNZDT {
            get {
                return this.ScheduledPublishTimeNZDTField;
            }
            set {
                if ((this.ScheduledPublishTimeNZDTField.Equals(value) != true)) {
                    this.ScheduledPublishTimeNZDTField = value;
                    this.RaisePropertyChanged("ScheduledPublishTimeNZDT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Uri WebsiteUrl {
            get {
                return this.WebsiteUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.WebsiteUrlField, value) != true)) {
                    this.WebsiteUrlField = value;
                    this.RaisePropertyChanged("WebsiteUrl");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler2;
                do {
                    PropertyChangedHandler2 = PropertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedHandler2, value)));
                    PropertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, PropertyChangedHandler3, PropertyChangedHandler2);
                }
                    while ((PropertyChangedHandler != PropertyChangedHandler2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler2;
                do {
                    PropertyChangedHandler2 = PropertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedHandler2, value)));
                    PropertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, PropertyChangedHandler3, PropertyChangedHandler2);
                }
                    while ((PropertyChangedHandler != PropertyChangedHandler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Primarilly used for a slide from a Facebook page post carousel ad, but could be used in other ways.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOFacebookPagePostAttachment", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos")]
    public class DTOFacebookPagePostAttachment : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Uri ImageUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SlideFooterLine2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SlideFooterTitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Uri WebsiteUrlField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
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
        public System.Uri ImageUrl {
            get {
                return this.ImageUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.ImageUrlField, value) != true)) {
                    this.ImageUrlField = value;
                    this.RaisePropertyChanged("ImageUrl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SlideFooterLine2 {
            get {
                return this.SlideFooterLine2Field;
            }
            set {
                if ((object.ReferenceEquals(this.SlideFooterLine2Field, value) != true)) {
                    this.SlideFooterLine2Field = value;
                    this.RaisePropertyChanged("SlideFooterLine2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SlideFooterTitle {
            get {
                return this.SlideFooterTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.SlideFooterTitleField, value) != true)) {
                    this.SlideFooterTitleField = value;
                    this.RaisePropertyChanged("SlideFooterTitle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Uri WebsiteUrl {
            get {
                return this.WebsiteUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.WebsiteUrlField, value) != true)) {
                    this.WebsiteUrlField = value;
                    this.RaisePropertyChanged("WebsiteUrl");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler2;
                do {
                    PropertyChangedHandler2 = PropertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedHandler2, value)));
                    PropertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, PropertyChangedHandler3, PropertyChangedHandler2);
                }
                    while ((PropertyChangedHandler != PropertyChangedHandler2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler2;
                do {
                    PropertyChangedHandler2 = PropertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedHandler2, value)));
                    PropertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, PropertyChangedHandler3, PropertyChangedHandler2);
                }
                    while ((PropertyChangedHandler != PropertyChangedHandler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
