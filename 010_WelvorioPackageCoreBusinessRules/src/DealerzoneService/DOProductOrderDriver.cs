namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderDriver", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder", IsReference=true)]
    public class DOProductOrderDriver : DOBase {
        
        [System.Runtime.Serialization.OptionalField()]
        private int AccidentsIn5YearsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int AccidentsIn5YearsAtFaultField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime BirthDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CurrentInsurerField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FirstNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Gender GenderField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int IncidentsIn12MonthsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int IncidentsIn5YearsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LastNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LicenceClassField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LicenceCountryField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LicenceYearsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ProductOrderNoClaimsBonusTypes NcbPercentageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int PercentageUseField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Salutation SalutationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccidentsIn5Years {
            get {
                return this.AccidentsIn5YearsField;
            }
            set {
                if ((this.AccidentsIn5YearsField.Equals(value) != true)) {
                    this.AccidentsIn5YearsField = value;
                    this.RaisePropertyChanged("AccidentsIn5Years");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccidentsIn5YearsAtFault {
            get {
                return this.AccidentsIn5YearsAtFaultField;
            }
            set {
                if ((this.AccidentsIn5YearsAtFaultField.Equals(value) != true)) {
                    this.AccidentsIn5YearsAtFaultField = value;
                    this.RaisePropertyChanged("AccidentsIn5YearsAtFault");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentInsurer {
            get {
                return this.CurrentInsurerField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentInsurerField, value) != true)) {
                    this.CurrentInsurerField = value;
                    this.RaisePropertyChanged("CurrentInsurer");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Gender Gender {
            get {
                return this.GenderField;
            }
            set {
                if ((this.GenderField.Equals(value) != true)) {
                    this.GenderField = value;
                    this.RaisePropertyChanged("Gender");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IncidentsIn12Months {
            get {
                return this.IncidentsIn12MonthsField;
            }
            set {
                if ((this.IncidentsIn12MonthsField.Equals(value) != true)) {
                    this.IncidentsIn12MonthsField = value;
                    this.RaisePropertyChanged("IncidentsIn12Months");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IncidentsIn5Years {
            get {
                return this.IncidentsIn5YearsField;
            }
            set {
                if ((this.IncidentsIn5YearsField.Equals(value) != true)) {
                    this.IncidentsIn5YearsField = value;
                    this.RaisePropertyChanged("IncidentsIn5Years");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenceClass {
            get {
                return this.LicenceClassField;
            }
            set {
                if ((object.ReferenceEquals(this.LicenceClassField, value) != true)) {
                    this.LicenceClassField = value;
                    this.RaisePropertyChanged("LicenceClass");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenceCountry {
            get {
                return this.LicenceCountryField;
            }
            set {
                if ((object.ReferenceEquals(this.LicenceCountryField, value) != true)) {
                    this.LicenceCountryField = value;
                    this.RaisePropertyChanged("LicenceCountry");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenceYears {
            get {
                return this.LicenceYearsField;
            }
            set {
                if ((object.ReferenceEquals(this.LicenceYearsField, value) != true)) {
                    this.LicenceYearsField = value;
                    this.RaisePropertyChanged("LicenceYears");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProductOrderNoClaimsBonusTypes NcbPercentage {
            get {
                return this.NcbPercentageField;
            }
            set {
                if ((this.NcbPercentageField.Equals(value) != true)) {
                    this.NcbPercentageField = value;
                    this.RaisePropertyChanged("NcbPercentage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PercentageUse {
            get {
                return this.PercentageUseField;
            }
            set {
                if ((this.PercentageUseField.Equals(value) != true)) {
                    this.PercentageUseField = value;
                    this.RaisePropertyChanged("PercentageUse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Salutation Salutation {
            get {
                return this.SalutationField;
            }
            set {
                if ((this.SalutationField.Equals(value) != true)) {
                    this.SalutationField = value;
                    this.RaisePropertyChanged("Salutation");
                }
            }
        }
    }
}
