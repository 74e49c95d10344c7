namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOUser", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Security", IsReference=true)]
    [System.SerializableAttribute()]
    public class DOUser : Welvorio.Package.Core.BusinessRules.DealerzoneService.DOUserBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DOAccount AccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AccountIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSuperUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResetLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UserIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOAccount Account {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountID {
            get {
                return this.AccountIDField;
            }
            set {
                if ((this.AccountIDField.Equals(value) != true)) {
                    this.AccountIDField = value;
                    this.RaisePropertyChanged("AccountID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSuperUser {
            get {
                return this.IsSuperUserField;
            }
            set {
                if ((this.IsSuperUserField.Equals(value) != true)) {
                    this.IsSuperUserField = value;
                    this.RaisePropertyChanged("IsSuperUser");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResetLink {
            get {
                return this.ResetLinkField;
            }
            set {
                if ((object.ReferenceEquals(this.ResetLinkField, value) != true)) {
                    this.ResetLinkField = value;
                    this.RaisePropertyChanged("ResetLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UserID {
            get {
                return this.UserIDField;
            }
            set {
                if ((this.UserIDField.Equals(value) != true)) {
                    this.UserIDField = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }
    }
}

#pragma warning restore 1591
