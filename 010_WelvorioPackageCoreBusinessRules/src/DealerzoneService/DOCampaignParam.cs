namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOCampaignParam", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Campaign", IsReference=true)]
    public class DOCampaignParam : DOBase {
        
        [System.Runtime.Serialization.OptionalField()]
        private int CampaignIdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int CampaignParamIdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ComparisonValue1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ComparisonValue2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CustomField1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CustomField2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private EqualityOperation EqualityOperatorField;
        
        [System.Runtime.Serialization.OptionalField()]
        private CampaignParamPropertyType PropertyNameTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private PropertyValueType PropertyPrimitiveTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CampaignId {
            get {
                return this.CampaignIdField;
            }
            set {
                if ((this.CampaignIdField.Equals(value) != true)) {
                    this.CampaignIdField = value;
                    this.RaisePropertyChanged("CampaignId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CampaignParamId {
            get {
                return this.CampaignParamIdField;
            }
            set {
                if ((this.CampaignParamIdField.Equals(value) != true)) {
                    this.CampaignParamIdField = value;
                    this.RaisePropertyChanged("CampaignParamId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComparisonValue1 {
            get {
                return this.ComparisonValue1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ComparisonValue1Field, value) != true)) {
                    this.ComparisonValue1Field = value;
                    this.RaisePropertyChanged("ComparisonValue1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComparisonValue2 {
            get {
                return this.ComparisonValue2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ComparisonValue2Field, value) != true)) {
                    this.ComparisonValue2Field = value;
                    this.RaisePropertyChanged("ComparisonValue2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomField1 {
            get {
                return this.CustomField1Field;
            }
            set {
                if ((object.ReferenceEquals(this.CustomField1Field, value) != true)) {
                    this.CustomField1Field = value;
                    this.RaisePropertyChanged("CustomField1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomField2 {
            get {
                return this.CustomField2Field;
            }
            set {
                if ((object.ReferenceEquals(this.CustomField2Field, value) != true)) {
                    this.CustomField2Field = value;
                    this.RaisePropertyChanged("CustomField2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EqualityOperation EqualityOperator {
            get {
                return this.EqualityOperatorField;
            }
            set {
                if ((this.EqualityOperatorField.Equals(value) != true)) {
                    this.EqualityOperatorField = value;
                    this.RaisePropertyChanged("EqualityOperator");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CampaignParamPropertyType PropertyNameType {
            get {
                return this.PropertyNameTypeField;
            }
            set {
                if ((this.PropertyNameTypeField.Equals(value) != true)) {
                    this.PropertyNameTypeField = value;
                    this.RaisePropertyChanged("PropertyNameType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PropertyValueType PropertyPrimitiveType {
            get {
                return this.PropertyPrimitiveTypeField;
            }
            set {
                if ((this.PropertyPrimitiveTypeField.Equals(value) != true)) {
                    this.PropertyPrimitiveTypeField = value;
                    this.RaisePropertyChanged("PropertyPrimitiveType");
                }
            }
        }
    }
}
