namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DTOAuthenticationToken", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos.Authenticati" +
        "on")]
    public class DTOAuthenticationToken : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject ExtensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExpiryDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TokenField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.ExtensionDataField;
            }
            set {
                this.ExtensionDataField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ExpiryDate {
            get {
                return this.ExpiryDateField;
            }
            set {
                if ((this.ExpiryDateField.Equals(value) != true)) {
                    this.ExpiryDateField = value;
                    this.RaisePropertyChanged("ExpiryDate");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Token {
            get {
                return this.TokenField;
            }
            set {
                if ((object.ReferenceEquals(this.TokenField, value) != true)) {
                    this.TokenField = value;
                    this.RaisePropertyChanged("Token");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler;
                handler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler original;
                do {
                    original = handler;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(original, value)));
                    handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedField, combined, original);
                } while ((object.ReferenceEquals(handler, original) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler;
                handler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler original;
                do {
                    original = handler;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(original, value)));
                    handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedField, combined, original);
                } while ((object.ReferenceEquals(handler, original) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler;
            handler = this.PropertyChangedField;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOBase", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects", IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOCountry))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOLookupBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOLookupInternal))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOLookupExternal))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DODealership))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DODealershipAdvertSetting))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOUserBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOUser))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOVehicle))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DTOFile2))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOProductOrder))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOProductOrderDriver))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOProductOrderAttachment))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOCampaign))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOCampaignParam))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOCampaignProgram))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOAccount))]
    public class DOBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject ExtensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CreatedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CreatedDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsActiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.StateObject StateObjectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UpdatedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime UpdatedDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] VersionField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.ExtensionDataField;
            }
            set {
                this.ExtensionDataField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CreatedBy {
            get {
                return this.CreatedByField;
            }
            set {
                if ((this.CreatedByField.Equals(value) != true)) {
                    this.CreatedByField = value;
                    this.RaisePropertyChanged("CreatedBy");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreatedDate {
            get {
                return this.CreatedDateField;
            }
            set {
                if ((this.CreatedDateField.Equals(value) != true)) {
                    this.CreatedDateField = value;
                    this.RaisePropertyChanged("CreatedDate");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                if ((this.IsActiveField.Equals(value) != true)) {
                    this.IsActiveField = value;
                    this.RaisePropertyChanged("IsActive");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                if ((this.IsDeletedField.Equals(value) != true)) {
                    this.IsDeletedField = value;
                    this.RaisePropertyChanged("IsDeleted");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.StateObject StateObject {
            get {
                return this.StateObjectField;
            }
            set {
                if ((this.StateObjectField.Equals(value) != true)) {
                    this.StateObjectField = value;
                    this.RaisePropertyChanged("StateObject");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UpdatedBy {
            get {
                return this.UpdatedByField;
            }
            set {
                if ((this.UpdatedByField.Equals(value) != true)) {
                    this.UpdatedByField = value;
                    this.RaisePropertyChanged("UpdatedBy");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime UpdatedDate {
            get {
                return this.UpdatedDateField;
            }
            set {
                if ((this.UpdatedDateField.Equals(value) != true)) {
                    this.UpdatedDateField = value;
                    this.RaisePropertyChanged("UpdatedDate");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Version {
            get {
                return this.VersionField;
            }
            set {
                if ((object.ReferenceEquals(this.VersionField, value) != true)) {
                    this.VersionField = value;
                    this.RaisePropertyChanged("Version");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler;
                handler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler original;
                do {
                    original = handler;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(original, value)));
                    handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedField, combined, original);
                } while ((object.ReferenceEquals(handler, original) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler;
                handler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler original;
                do {
                    original = handler;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(original, value)));
                    handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedField, combined, original);
                } while ((object.ReferenceEquals(handler, original) != true));
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler;
            handler = this.PropertyChangedField;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOCountry", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.General", IsReference=true)]
    public class DOCountry : DOBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOAccount[] AccountsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CountryIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountryNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDisplayedField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DOAccount[] Accounts {
            get {
                return this.AccountsField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountsField, value) != true)) {
                    this.AccountsField = value;
                    this.RaisePropertyChanged("Accounts");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CountryID {
            get {
                return this.CountryIDField;
            }
            set {
                if ((this.CountryIDField.Equals(value) != true)) {
                    this.CountryIDField = value;
                    this.RaisePropertyChanged("CountryID");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CountryName {
            get {
                return this.CountryNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CountryNameField, value) != true)) {
                    this.CountryNameField = value;
                    this.RaisePropertyChanged("CountryName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDisplayed {
            get {
                return this.IsDisplayedField;
            }
            set {
                if ((this.IsDisplayedField.Equals(value) != true)) {
                    this.IsDisplayedField = value;
                    this.RaisePropertyChanged("IsDisplayed");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOLookupBase", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.General", IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOLookupInternal))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOLookupExternal))]
    public class DOLookupBase : DOBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CollectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta11Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta12Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta13Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta14Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta15Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta16Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta17Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta18Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta19Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta20Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Meta9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ParentIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SequenceField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Collection {
            get {
                return this.CollectionField;
            }
            set {
                if ((this.CollectionField.Equals(value) != true)) {
                    this.CollectionField = value;
                    this.RaisePropertyChanged("Collection");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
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

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayNameField, value) != true)) {
                    this.DisplayNameField = value;
                    this.RaisePropertyChanged("DisplayName");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta1 {
            get {
                return this.Meta1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta1Field, value) != true)) {
                    this.Meta1Field = value;
                    this.RaisePropertyChanged("Meta1");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta10 {
            get {
                return this.Meta10Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta10Field, value) != true)) {
                    this.Meta10Field = value;
                    this.RaisePropertyChanged("Meta10");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta11 {
            get {
                return this.Meta11Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta11Field, value) != true)) {
                    this.Meta11Field = value;
                    this.RaisePropertyChanged("Meta11");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta12 {
            get {
                return this.Meta12Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta12Field, value) != true)) {
                    this.Meta12Field = value;
                    this.RaisePropertyChanged("Meta12");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta13 {
            get {
                return this.Meta13Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta13Field, value) != true)) {
                    this.Meta13Field = value;
                    this.RaisePropertyChanged("Meta13");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta14 {
            get {
                return this.Meta14Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta14Field, value) != true)) {
                    this.Meta14Field = value;
                    this.RaisePropertyChanged("Meta14");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta15 {
            get {
                return this.Meta15Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta15Field, value) != true)) {
                    this.Meta15Field = value;
                    this.RaisePropertyChanged("Meta15");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta16 {
            get {
                return this.Meta16Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta16Field, value) != true)) {
                    this.Meta16Field = value;
                    this.RaisePropertyChanged("Meta16");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta17 {
            get {
                return this.Meta17Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta17Field, value) != true)) {
                    this.Meta17Field = value;
                    this.RaisePropertyChanged("Meta17");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta18 {
            get {
                return this.Meta18Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta18Field, value) != true)) {
                    this.Meta18Field = value;
                    this.RaisePropertyChanged("Meta18");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta19 {
            get {
                return this.Meta19Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta19Field, value) != true)) {
                    this.Meta19Field = value;
                    this.RaisePropertyChanged("Meta19");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta2 {
            get {
                return this.Meta2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta2Field, value) != true)) {
                    this.Meta2Field = value;
                    this.RaisePropertyChanged("Meta2");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta20 {
            get {
                return this.Meta20Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta20Field, value) != true)) {
                    this.Meta20Field = value;
                    this.RaisePropertyChanged("Meta20");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta3 {
            get {
                return this.Meta3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta3Field, value) != true)) {
                    this.Meta3Field = value;
                    this.RaisePropertyChanged("Meta3");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta4 {
            get {
                return this.Meta4Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta4Field, value) != true)) {
                    this.Meta4Field = value;
                    this.RaisePropertyChanged("Meta4");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta5 {
            get {
                return this.Meta5Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta5Field, value) != true)) {
                    this.Meta5Field = value;
                    this.RaisePropertyChanged("Meta5");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta6 {
            get {
                return this.Meta6Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta6Field, value) != true)) {
                    this.Meta6Field = value;
                    this.RaisePropertyChanged("Meta6");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta7 {
            get {
                return this.Meta7Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta7Field, value) != true)) {
                    this.Meta7Field = value;
                    this.RaisePropertyChanged("Meta7");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta8 {
            get {
                return this.Meta8Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta8Field, value) != true)) {
                    this.Meta8Field = value;
                    this.RaisePropertyChanged("Meta8");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meta9 {
            get {
                return this.Meta9Field;
            }
            set {
                if ((object.ReferenceEquals(this.Meta9Field, value) != true)) {
                    this.Meta9Field = value;
                    this.RaisePropertyChanged("Meta9");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ParentID {
            get {
                return this.ParentIDField;
            }
            set {
                if ((this.ParentIDField.Equals(value) != true)) {
                    this.ParentIDField = value;
                    this.RaisePropertyChanged("ParentID");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Sequence {
            get {
                return this.SequenceField;
            }
            set {
                if ((this.SequenceField.Equals(value) != true)) {
                    this.SequenceField = value;
                    this.RaisePropertyChanged("Sequence");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOLookupInternal", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.General", IsReference=true)]
    public class DOLookupInternal : DOLookupBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LookupInternalIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MemberField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int LookupInternalID {
            get {
                return this.LookupInternalIDField;
            }
            set {
                if ((this.LookupInternalIDField.Equals(value) != true)) {
                    this.LookupInternalIDField = value;
                    this.RaisePropertyChanged("LookupInternalID");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Member {
            get {
                return this.MemberField;
            }
            set {
                if ((this.MemberField.Equals(value) != true)) {
                    this.MemberField = value;
                    this.RaisePropertyChanged("Member");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOLookupExternal", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.General", IsReference=true)]
    public class DOLookupExternal : DOLookupBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSystemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LookupExternalIDField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSystem {
            get {
                return this.IsSystemField;
            }
            set {
                if ((this.IsSystemField.Equals(value) != true)) {
                    this.IsSystemField = value;
                    this.RaisePropertyChanged("IsSystem");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int LookupExternalID {
            get {
                return this.LookupExternalIDField;
            }
            set {
                if ((this.LookupExternalIDField.Equals(value) != true)) {
                    this.LookupExternalIDField = value;
                    this.RaisePropertyChanged("LookupExternalID");
                }
            }
        }
    }
}
