namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOProductOrderOption_PPI", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOr" +
        "der")]
    [System.SerializableAttribute()]
    public class DTOProductOrderOption_PPI : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_PPI_Pricing[] PricingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderPricingTermTypes TermField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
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
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderOption_PPI_Pricing[] Pricing {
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
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, combined, previous);
                } while ((object.ReferenceEquals(propertyChanged, previous) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, combined, previous);
                } while ((object.ReferenceEquals(propertyChanged, previous) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOProductOrderOption_PPI_Pricing", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOr" +
        "der")]
    [System.SerializableAttribute()]
    public class DTOProductOrderOption_PPI_Pricing : Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderPricingPercent {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DealershipCommissionPercentageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DealershipCommissionPercentage2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DealershipCommissionPercentage2TaxAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus DealershipCommissionPercentage2TaxStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DealershipCommissionPercentageTaxAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus DealershipCommissionPercentageTaxStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal JointFactorField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DealershipCommissionPercentage {
            get {
                return this.DealershipCommissionPercentageField;
            }
            set {
                if ((this.DealershipCommissionPercentageField.Equals(value) != true)) {
                    this.DealershipCommissionPercentageField = value;
                    this.RaisePropertyChanged("DealershipCommissionPercentage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DealershipCommissionPercentage2 {
            get {
                return this.DealershipCommissionPercentage2Field;
            }
            set {
                if ((this.DealershipCommissionPercentage2Field.Equals(value) != true)) {
                    this.DealershipCommissionPercentage2Field = value;
                    this.RaisePropertyChanged("DealershipCommissionPercentage2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DealershipCommissionPercentage2TaxAmount {
            get {
                return this.DealershipCommissionPercentage2TaxAmountField;
            }
            set {
                if ((this.DealershipCommissionPercentage2TaxAmountField.Equals(value) != true)) {
                    this.DealershipCommissionPercentage2TaxAmountField = value;
                    this.RaisePropertyChanged("DealershipCommissionPercentage2TaxAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus DealershipCommissionPercentage2TaxStatus {
            get {
                return this.DealershipCommissionPercentage2TaxStatusField;
            }
            set {
                if ((this.DealershipCommissionPercentage2TaxStatusField.Equals(value) != true)) {
                    this.DealershipCommissionPercentage2TaxStatusField = value;
                    this.RaisePropertyChanged("DealershipCommissionPercentage2TaxStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DealershipCommissionPercentageTaxAmount {
            get {
                return this.DealershipCommissionPercentageTaxAmountField;
            }
            set {
                if ((this.DealershipCommissionPercentageTaxAmountField.Equals(value) != true)) {
                    this.DealershipCommissionPercentageTaxAmountField = value;
                    this.RaisePropertyChanged("DealershipCommissionPercentageTaxAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.TaxStatus DealershipCommissionPercentageTaxStatus {
            get {
                return this.DealershipCommissionPercentageTaxStatusField;
            }
            set {
                if ((this.DealershipCommissionPercentageTaxStatusField.Equals(value) != true)) {
                    this.DealershipCommissionPercentageTaxStatusField = value;
                    this.RaisePropertyChanged("DealershipCommissionPercentageTaxStatus");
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderMakeModel", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOr" +
        "der")]
    [System.SerializableAttribute()]
    public class DOProductOrderMakeModel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderMakePopulationType FieldPopulationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsQualifyingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MakeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderVariant[] VariantsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.VehicleEngineType VehicleEngineTypeField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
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
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderMakePopulationType FieldPopulationType {
            get {
                return this.FieldPopulationTypeField;
            }
            set {
                if ((this.FieldPopulationTypeField.Equals(value) != true)) {
                    this.FieldPopulationTypeField = value;
                    this.RaisePropertyChanged("FieldPopulationType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsQualifying {
            get {
                return this.IsQualifyingField;
            }
            set {
                if ((this.IsQualifyingField.Equals(value) != true)) {
                    this.IsQualifyingField = value;
                    this.RaisePropertyChanged("IsQualifying");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Model {
            get {
                return this.ModelField;
            }
            set {
                if ((object.ReferenceEquals(this.ModelField, value) != true)) {
                    this.ModelField = value;
                    this.RaisePropertyChanged("Model");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderVariant[] Variants {
            get {
                return this.VariantsField;
            }
            set {
                if ((object.ReferenceEquals(this.VariantsField, value) != true)) {
                    this.VariantsField = value;
                    this.RaisePropertyChanged("Variants");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.VehicleEngineType VehicleEngineType {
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, combined, previous);
                } while ((object.ReferenceEquals(propertyChanged, previous) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, combined, previous);
                } while ((object.ReferenceEquals(propertyChanged, previous) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderVariant", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOr" +
        "der")]
    [System.SerializableAttribute()]
    public class DOProductOrderVariant : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsProductAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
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
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsProductAvailable {
            get {
                return this.IsProductAvailableField;
            }
            set {
                if ((this.IsProductAvailableField.Equals(value) != true)) {
                    this.IsProductAvailableField = value;
                    this.RaisePropertyChanged("IsProductAvailable");
                }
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, combined, previous);
                } while ((object.ReferenceEquals(propertyChanged, previous) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, combined, previous);
                } while ((object.ReferenceEquals(propertyChanged, previous) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderOptionsRequest", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOr" +
        "der")]
    [System.SerializableAttribute()]
    public class DOProductOrderOptionsRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderOptionsRequest_Mbi MbiOptionsField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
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
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderOptionsRequest_Mbi MbiOptions {
            get {
                return this.MbiOptionsField;
            }
            set {
                if ((object.ReferenceEquals(this.MbiOptionsField, value) != true)) {
                    this.MbiOptionsField = value;
                    this.RaisePropertyChanged("MbiOptions");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, combined, previous);
                } while ((object.ReferenceEquals(propertyChanged, previous) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, combined, previous);
                } while ((object.ReferenceEquals(propertyChanged, previous) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderOptionsRequest_Mbi", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOr" +
        "der")]
    [System.SerializableAttribute()]
    public class DOProductOrderOptionsRequest_Mbi : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderMbiValidationPopulationLevel FieldOptionsField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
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
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.ProductOrderMbiValidationPopulationLevel FieldOptions {
            get {
                return this.FieldOptionsField;
            }
            set {
                if ((this.FieldOptionsField.Equals(value) != true)) {
                    this.FieldOptionsField = value;
                    this.RaisePropertyChanged("FieldOptions");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, combined, previous);
                } while ((object.ReferenceEquals(propertyChanged, previous) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, combined, previous);
                } while ((object.ReferenceEquals(propertyChanged, previous) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderOptionsResult", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOr" +
        "der")]
    [System.SerializableAttribute()]
    public class DOProductOrderOptionsResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderOptionsResult_MBI MbiOptionsField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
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
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOProductOrderOptionsResult_MBI MbiOptions {
            get {
                return this.MbiOptionsField;
            }
            set {
                if ((object.ReferenceEquals(this.MbiOptionsField, value) != true)) {
                    this.MbiOptionsField = value;
                    this.RaisePropertyChanged("MbiOptions");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, combined, previous);
                } while ((object.ReferenceEquals(propertyChanged, previous) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, combined, previous);
                } while ((object.ReferenceEquals(propertyChanged, previous) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOProductOrderDirectDebitOptions", Namespace="http://schemas.datacontract.org/2004/07" +
        "/DealerNetwork.DataObjects.ProductOrder")]
    [System.SerializableAttribute()]
    public class DTOProductOrderDirectDebitOptions : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderDirectDebitOptions.DTOProductOrderDirectDebitDate[] FortnightlyDatesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] MonthlyDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderDirectDebitOptions.DTOProductOrderDirectDebitDate[] WeeklyDatesField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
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
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderDirectDebitOptions.DTOProductOrderDirectDebitDate[] FortnightlyDates {
            get {
                return this.FortnightlyDatesField;
            }
            set {
                if ((object.ReferenceEquals(this.FortnightlyDatesField, value) != true)) {
                    this.FortnightlyDatesField = value;
                    this.RaisePropertyChanged("FortnightlyDates");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] MonthlyDays {
            get {
                return this.MonthlyDaysField;
            }
            set {
                if ((object.ReferenceEquals(this.MonthlyDaysField, value) != true)) {
                    this.MonthlyDaysField = value;
                    this.RaisePropertyChanged("MonthlyDays");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DTOProductOrderDirectDebitOptions.DTOProductOrderDirectDebitDate[] WeeklyDates {
            get {
                return this.WeeklyDatesField;
            }
            set {
                if ((object.ReferenceEquals(this.WeeklyDatesField, value) != true)) {
                    this.WeeklyDatesField = value;
                    this.RaisePropertyChanged("WeeklyDates");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, combined, previous);
                } while ((object.ReferenceEquals(propertyChanged, previous) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, combined, previous);
                } while ((object.ReferenceEquals(propertyChanged, previous) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="DTOProductOrderDirectDebitOptions.DTOProductOrderDirectDebitDate", Namespace="h" +
            "ttp://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder")]
        [System.SerializableAttribute()]
        public class DTOProductOrderDirectDebitDate : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private System.DateTime[] DatesField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int WeekdayField;
            
            private System.ComponentModel.PropertyChangedEventHandler propertyChanged;
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.DateTime[] Dates {
                get {
                    return this.DatesField;
                }
                set {
                    if ((object.ReferenceEquals(this.DatesField, value) != true)) {
                        this.DatesField = value;
                        this.RaisePropertyChanged("Dates");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int Weekday {
                get {
                    return this.WeekdayField;
                }
                set {
                    if ((this.WeekdayField.Equals(value) != true)) {
                        this.WeekdayField = value;
                        this.RaisePropertyChanged("Weekday");
                    }
                }
            }
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
                add {
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler previous;
                    do {
                        previous = propertyChanged;
                        System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                        propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, combined, previous);
                    } while ((object.ReferenceEquals(propertyChanged, previous) != true));
                }
                remove {
                    System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler previous;
                    do {
                        previous = propertyChanged;
                        System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                        propertyChanged = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, combined, previous);
                    } while ((object.ReferenceEquals(propertyChanged, previous) != true));
                }
            }
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
    }
}
