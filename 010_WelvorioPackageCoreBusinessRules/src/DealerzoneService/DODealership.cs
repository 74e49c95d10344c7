namespace Welvorio.Package.Core.BusinessRules.DealerzoneService
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DODealership", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Admin", IsReference=true)]
    [System.Serializable()]
    public class DODealership : DOBase
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOAccount AccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AccountIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusinessManagerEmailAddressesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContactPersonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOCountry CountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CountryIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CrmFinanceIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CrmInsuranceIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CrmVehImporterIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CrmVehicleTypesIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DealbuilderApplicationUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DealershipIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DealershipNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DealershipTradingNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FSPNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FacebookWebAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GSTNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GooglePlusWebAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImportDealershipNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InstagramWebAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDefaultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LTSANumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LatitudeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LongtitudeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MEDNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MarketingEnrolledCampaignProgramIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NZBusinessNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NacProcessorExternalKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Phone1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PostCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PublicContactDetailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RegionIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sales1EmailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sales1FirstNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sales1JobTitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sales1LastNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sales1Mobile1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sales2EmailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sales2FirstNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sales2JobTitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sales2LastNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sales2Mobile1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sales3EmailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sales3FirstNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sales3JobTitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sales3LastNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sales3Mobile1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SuburbField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PribeliaDealershipCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TwitterWebAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WebsiteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string YouTubeWebAddressField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOAccount Account {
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
        public string Address1 {
            get {
                return this.Address1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Address1Field, value) != true)) {
                    this.Address1Field = value;
                    this.RaisePropertyChanged("Address1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address2 {
            get {
                return this.Address2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Address2Field, value) != true)) {
                    this.Address2Field = value;
                    this.RaisePropertyChanged("Address2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BusinessManagerEmailAddresses {
            get {
                return this.BusinessManagerEmailAddressesField;
            }
            set {
                if ((object.ReferenceEquals(this.BusinessManagerEmailAddressesField, value) != true)) {
                    this.BusinessManagerEmailAddressesField = value;
                    this.RaisePropertyChanged("BusinessManagerEmailAddresses");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City {
            get {
                return this.CityField;
            }
            set {
                if ((object.ReferenceEquals(this.CityField, value) != true)) {
                    this.CityField = value;
                    this.RaisePropertyChanged("City");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContactPerson {
            get {
                return this.ContactPersonField;
            }
            set {
                if ((object.ReferenceEquals(this.ContactPersonField, value) != true)) {
                    this.ContactPersonField = value;
                    this.RaisePropertyChanged("ContactPerson");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOCountry Country {
            get {
                return this.CountryField;
            }
            set {
                if ((object.ReferenceEquals(this.CountryField, value) != true)) {
                    this.CountryField = value;
                    this.RaisePropertyChanged("Country");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CrmFinanceIds {
            get {
                return this.CrmFinanceIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.CrmFinanceIdsField, value) != true)) {
                    this.CrmFinanceIdsField = value;
                    this.RaisePropertyChanged("CrmFinanceIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CrmInsuranceIds {
            get {
                return this.CrmInsuranceIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.CrmInsuranceIdsField, value) != true)) {
                    this.CrmInsuranceIdsField = value;
                    this.RaisePropertyChanged("CrmInsuranceIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CrmVehImporterIds {
            get {
                return this.CrmVehImporterIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.CrmVehImporterIdsField, value) != true)) {
                    this.CrmVehImporterIdsField = value;
                    this.RaisePropertyChanged("CrmVehImporterIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CrmVehicleTypesIds {
            get {
                return this.CrmVehicleTypesIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.CrmVehicleTypesIdsField, value) != true)) {
                    this.CrmVehicleTypesIdsField = value;
                    this.RaisePropertyChanged("CrmVehicleTypesIds");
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
        public int DealershipID {
            get {
                return this.DealershipIDField;
            }
            set {
                if ((this.DealershipIDField.Equals(value) != true)) {
                    this.DealershipIDField = value;
                    this.RaisePropertyChanged("DealershipID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DealershipName {
            get {
                return this.DealershipNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DealershipNameField, value) != true)) {
                    this.DealershipNameField = value;
                    this.RaisePropertyChanged("DealershipName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DealershipTradingName {
            get {
                return this.DealershipTradingNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DealershipTradingNameField, value) != true)) {
                    this.DealershipTradingNameField = value;
                    this.RaisePropertyChanged("DealershipTradingName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailAddress {
            get {
                return this.EmailAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailAddressField, value) != true)) {
                    this.EmailAddressField = value;
                    this.RaisePropertyChanged("EmailAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FSPNumber {
            get {
                return this.FSPNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FSPNumberField, value) != true)) {
                    this.FSPNumberField = value;
                    this.RaisePropertyChanged("FSPNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FacebookWebAddress {
            get {
                return this.FacebookWebAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.FacebookWebAddressField, value) != true)) {
                    this.FacebookWebAddressField = value;
                    this.RaisePropertyChanged("FacebookWebAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fax {
            get {
                return this.FaxField;
            }
            set {
                if ((object.ReferenceEquals(this.FaxField, value) != true)) {
                    this.FaxField = value;
                    this.RaisePropertyChanged("Fax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GSTNumber {
            get {
                return this.GSTNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.GSTNumberField, value) != true)) {
                    this.GSTNumberField = value;
                    this.RaisePropertyChanged("GSTNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GooglePlusWebAddress {
            get {
                return this.GooglePlusWebAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.GooglePlusWebAddressField, value) != true)) {
                    this.GooglePlusWebAddressField = value;
                    this.RaisePropertyChanged("GooglePlusWebAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImportDealershipName {
            get {
                return this.ImportDealershipNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ImportDealershipNameField, value) != true)) {
                    this.ImportDealershipNameField = value;
                    this.RaisePropertyChanged("ImportDealershipName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InstagramWebAddress {
            get {
                return this.InstagramWebAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.InstagramWebAddressField, value) != true)) {
                    this.InstagramWebAddressField = value;
                    this.RaisePropertyChanged("InstagramWebAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDefault {
            get {
                return this.IsDefaultField;
            }
            set {
                if ((this.IsDefaultField.Equals(value) != true)) {
                    this.IsDefaultField = value;
                    this.RaisePropertyChanged("IsDefault");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LTSANumber {
            get {
                return this.LTSANumberField;
            }
            set {
                if ((object.ReferenceEquals(this.LTSANumberField, value) != true)) {
                    this.LTSANumberField = value;
                    this.RaisePropertyChanged("LTSANumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Latitude {
            get {
                return this.LatitudeField;
            }
            set {
                if ((object.ReferenceEquals(this.LatitudeField, value) != true)) {
                    this.LatitudeField = value;
                    this.RaisePropertyChanged("Latitude");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Longtitude {
            get {
                return this.LongtitudeField;
            }
            set {
                if ((object.ReferenceEquals(this.LongtitudeField, value) != true)) {
                    this.LongtitudeField = value;
                    this.RaisePropertyChanged("Longtitude");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MEDNumber {
            get {
                return this.MEDNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.MEDNumberField, value) != true)) {
                    this.MEDNumberField = value;
                    this.RaisePropertyChanged("MEDNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MarketingEnrolledCampaignProgramIds {
            get {
                return this.MarketingEnrolledCampaignProgramIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.MarketingEnrolledCampaignProgramIdsField, value) != true)) {
                    this.MarketingEnrolledCampaignProgramIdsField = value;
                    this.RaisePropertyChanged("MarketingEnrolledCampaignProgramIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NZBusinessNumber {
            get {
                return this.NZBusinessNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.NZBusinessNumberField, value) != true)) {
                    this.NZBusinessNumberField = value;
                    this.RaisePropertyChanged("NZBusinessNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NacProcessorExternalKey {
            get {
                return this.NacProcessorExternalKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.NacProcessorExternalKeyField, value) != true)) {
                    this.NacProcessorExternalKeyField = value;
                    this.RaisePropertyChanged("NacProcessorExternalKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone1 {
            get {
                return this.Phone1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Phone1Field, value) != true)) {
                    this.Phone1Field = value;
                    this.RaisePropertyChanged("Phone1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostCode {
            get {
                return this.PostCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PostCodeField, value) != true)) {
                    this.PostCodeField = value;
                    this.RaisePropertyChanged("PostCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PublicContactDetail {
            get {
                return this.PublicContactDetailField;
            }
            set {
                if ((object.ReferenceEquals(this.PublicContactDetailField, value) != true)) {
                    this.PublicContactDetailField = value;
                    this.RaisePropertyChanged("PublicContactDetail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RegionID {
            get {
                return this.RegionIDField;
            }
            set {
                if ((this.RegionIDField.Equals(value) != true)) {
                    this.RegionIDField = value;
                    this.RaisePropertyChanged("RegionID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sales1EmailAddress {
            get {
                return this.Sales1EmailAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.Sales1EmailAddressField, value) != true)) {
                    this.Sales1EmailAddressField = value;
                    this.RaisePropertyChanged("Sales1EmailAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sales1FirstName {
            get {
                return this.Sales1FirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.Sales1FirstNameField, value) != true)) {
                    this.Sales1FirstNameField = value;
                    this.RaisePropertyChanged("Sales1FirstName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sales1JobTitle {
            get {
                return this.Sales1JobTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.Sales1JobTitleField, value) != true)) {
                    this.Sales1JobTitleField = value;
                    this.RaisePropertyChanged("Sales1JobTitle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sales1LastName {
            get {
                return this.Sales1LastNameField;
            }
            set {
                if ((object.ReferenceEquals(this.Sales1LastNameField, value) != true)) {
                    this.Sales1LastNameField = value;
                    this.RaisePropertyChanged("Sales1LastName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sales1Mobile1 {
            get {
                return this.Sales1Mobile1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Sales1Mobile1Field, value) != true)) {
                    this.Sales1Mobile1Field = value;
                    this.RaisePropertyChanged("Sales1Mobile1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sales2EmailAddress {
            get {
                return this.Sales2EmailAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.Sales2EmailAddressField, value) != true)) {
                    this.Sales2EmailAddressField = value;
                    this.RaisePropertyChanged("Sales2EmailAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sales2FirstName {
            get {
                return this.Sales2FirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.Sales2FirstNameField, value) != true)) {
                    this.Sales2FirstNameField = value;
                    this.RaisePropertyChanged("Sales2FirstName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sales2JobTitle {
            get {
                return this.Sales2JobTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.Sales2JobTitleField, value) != true)) {
                    this.Sales2JobTitleField = value;
                    this.RaisePropertyChanged("Sales2JobTitle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sales2LastName {
            get {
                return this.Sales2LastNameField;
            }
            set {
                if ((object.ReferenceEquals(this.Sales2LastNameField, value) != true)) {
                    this.Sales2LastNameField = value;
                    this.RaisePropertyChanged("Sales2LastName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sales2Mobile1 {
            get {
                return this.Sales2Mobile1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Sales2Mobile1Field, value) != true)) {
                    this.Sales2Mobile1Field = value;
                    this.RaisePropertyChanged("Sales2Mobile1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sales3EmailAddress {
            get {
                return this.Sales3EmailAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.Sales3EmailAddressField, value) != true)) {
                    this.Sales3EmailAddressField = value;
                    this.RaisePropertyChanged("Sales3EmailAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sales3FirstName {
            get {
                return this.Sales3FirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.Sales3FirstNameField, value) != true)) {
                    this.Sales3FirstNameField = value;
                    this.RaisePropertyChanged("Sales3FirstName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sales3JobTitle {
            get {
                return this.Sales3JobTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.Sales3JobTitleField, value) != true)) {
                    this.Sales3JobTitleField = value;
                    this.RaisePropertyChanged("Sales3JobTitle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sales3LastName {
            get {
                return this.Sales3LastNameField;
            }
            set {
                if ((object.ReferenceEquals(this.Sales3LastNameField, value) != true)) {
                    this.Sales3LastNameField = value;
                    this.RaisePropertyChanged("Sales3LastName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sales3Mobile1 {
            get {
                return this.Sales3Mobile1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Sales3Mobile1Field, value) != true)) {
                    this.Sales3Mobile1Field = value;
                    this.RaisePropertyChanged("Sales3Mobile1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Suburb {
            get {
                return this.SuburbField;
            }
            set {
                if ((object.ReferenceEquals(this.SuburbField, value) != true)) {
                    this.SuburbField = value;
                    this.RaisePropertyChanged("Suburb");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PribeliaDealershipCode {
            get {
                return this.PribeliaDealershipCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PribeliaDealershipCodeField, value) != true)) {
                    this.PribeliaDealershipCodeField = value;
                    this.RaisePropertyChanged("PribeliaDealershipCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TwitterWebAddress {
            get {
                return this.TwitterWebAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.TwitterWebAddressField, value) != true)) {
                    this.TwitterWebAddressField = value;
                    this.RaisePropertyChanged("TwitterWebAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Website {
            get {
                return this.WebsiteField;
            }
            set {
                if ((object.ReferenceEquals(this.WebsiteField, value) != true)) {
                    this.WebsiteField = value;
                    this.RaisePropertyChanged("Website");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string YouTubeWebAddress {
            get {
                return this.YouTubeWebAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.YouTubeWebAddressField, value) != true)) {
                    this.YouTubeWebAddressField = value;
                    this.RaisePropertyChanged("YouTubeWebAddress");
                }
            }
        }
    }
}
