namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {
    [System.Runtime.Serialization.DataContractAttribute(Name="DOAccount", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Admin" +
        "", IsReference=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DOAccount : Welvorio.Package.Core.BusinessRules.DealerzoneService.DOBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AccountApiKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AccountIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountRandomHashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BillingEmailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BillingEmailAddressesCCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BillingNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BillingPhoneNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DOCountry CountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CountryIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DODealership[] DealershipsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DisableElbelioMobileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableElbelioEnquiryIntegrationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FriendlyUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FtpPasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FtpUsernameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasFriendlyUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasWindowsAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HideVehiclesFromWholesaleNetworkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ImportExcludeZeroPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ImportFileTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ImportOffsetPriceByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ImportUseAlternateDetailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ImportUseAlternateFeaturesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ImportUseAlternateTaglineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPendingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LegalNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PostCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriceLabelLongField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriceLabelShortField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegisteredFromIpAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RemoveOdometerOnFirstCinSummaryReportField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StandardListingText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SuburbField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TradingNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DOUser[] UsersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AccountApiKey {
            get {
                return this.AccountApiKeyField;
            }
            set {
                if ((this.AccountApiKeyField.Equals(value) != true)) {
                    this.AccountApiKeyField = value;
                    this.RaisePropertyChanged("AccountApiKey");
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
        public string AccountRandomHash {
            get {
                return this.AccountRandomHashField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountRandomHashField, value) != true)) {
                    this.AccountRandomHashField = value;
                    this.RaisePropertyChanged("AccountRandomHash");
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
        public string BillingEmailAddress {
            get {
                return this.BillingEmailAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.BillingEmailAddressField, value) != true)) {
                    this.BillingEmailAddressField = value;
                    this.RaisePropertyChanged("BillingEmailAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BillingEmailAddressesCC {
            get {
                return this.BillingEmailAddressesCCField;
            }
            set {
                if ((object.ReferenceEquals(this.BillingEmailAddressesCCField, value) != true)) {
                    this.BillingEmailAddressesCCField = value;
                    this.RaisePropertyChanged("BillingEmailAddressesCC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BillingName {
            get {
                return this.BillingNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BillingNameField, value) != true)) {
                    this.BillingNameField = value;
                    this.RaisePropertyChanged("BillingName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BillingPhoneNumber {
            get {
                return this.BillingPhoneNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.BillingPhoneNumberField, value) != true)) {
                    this.BillingPhoneNumberField = value;
                    this.RaisePropertyChanged("BillingPhoneNumber");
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
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOCountry Country {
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
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DODealership[] Dealerships {
            get {
                return this.DealershipsField;
            }
            set {
                if ((object.ReferenceEquals(this.DealershipsField, value) != true)) {
                    this.DealershipsField = value;
                    this.RaisePropertyChanged("Dealerships");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisableElbelioMobile {
            get {
                return this.DisableElbelioMobileField;
            }
            set {
                if ((this.DisableElbelioMobileField.Equals(value) != true)) {
                    this.DisableElbelioMobileField = value;
                    this.RaisePropertyChanged("DisableElbelioMobile");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableElbelioEnquiryIntegration {
            get {
                return this.EnableElbelioEnquiryIntegrationField;
            }
            set {
                if ((this.EnableElbelioEnquiryIntegrationField.Equals(value) != true)) {
                    this.EnableElbelioEnquiryIntegrationField = value;
                    this.RaisePropertyChanged("EnableElbelioEnquiryIntegration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FriendlyUrl {
            get {
                return this.FriendlyUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.FriendlyUrlField, value) != true)) {
                    this.FriendlyUrlField = value;
                    this.RaisePropertyChanged("FriendlyUrl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FtpPassword {
            get {
                return this.FtpPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.FtpPasswordField, value) != true)) {
                    this.FtpPasswordField = value;
                    this.RaisePropertyChanged("FtpPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FtpUsername {
            get {
                return this.FtpUsernameField;
            }
            set {
                if ((object.ReferenceEquals(this.FtpUsernameField, value) != true)) {
                    this.FtpUsernameField = value;
                    this.RaisePropertyChanged("FtpUsername");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasFriendlyUrl {
            get {
                return this.HasFriendlyUrlField;
            }
            set {
                if ((this.HasFriendlyUrlField.Equals(value) != true)) {
                    this.HasFriendlyUrlField = value;
                    this.RaisePropertyChanged("HasFriendlyUrl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasWindowsAccount {
            get {
                return this.HasWindowsAccountField;
            }
            set {
                if ((this.HasWindowsAccountField.Equals(value) != true)) {
                    this.HasWindowsAccountField = value;
                    this.RaisePropertyChanged("HasWindowsAccount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HideVehiclesFromWholesaleNetwork {
            get {
                return this.HideVehiclesFromWholesaleNetworkField;
            }
            set {
                if ((this.HideVehiclesFromWholesaleNetworkField.Equals(value) != true)) {
                    this.HideVehiclesFromWholesaleNetworkField = value;
                    this.RaisePropertyChanged("HideVehiclesFromWholesaleNetwork");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImportExcludeZeroPrice {
            get {
                return this.ImportExcludeZeroPriceField;
            }
            set {
                if ((this.ImportExcludeZeroPriceField.Equals(value) != true)) {
                    this.ImportExcludeZeroPriceField = value;
                    this.RaisePropertyChanged("ImportExcludeZeroPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ImportFileType {
            get {
                return this.ImportFileTypeField;
            }
            set {
                if ((this.ImportFileTypeField.Equals(value) != true)) {
                    this.ImportFileTypeField = value;
                    this.RaisePropertyChanged("ImportFileType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ImportOffsetPriceBy {
            get {
                return this.ImportOffsetPriceByField;
            }
            set {
                if ((this.ImportOffsetPriceByField.Equals(value) != true)) {
                    this.ImportOffsetPriceByField = value;
                    this.RaisePropertyChanged("ImportOffsetPriceBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImportUseAlternateDetail {
            get {
                return this.ImportUseAlternateDetailField;
            }
            set {
                if ((this.ImportUseAlternateDetailField.Equals(value) != true)) {
                    this.ImportUseAlternateDetailField = value;
                    this.RaisePropertyChanged("ImportUseAlternateDetail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImportUseAlternateFeatures {
            get {
                return this.ImportUseAlternateFeaturesField;
            }
            set {
                if ((this.ImportUseAlternateFeaturesField.Equals(value) != true)) {
                    this.ImportUseAlternateFeaturesField = value;
                    this.RaisePropertyChanged("ImportUseAlternateFeatures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImportUseAlternateTagline {
            get {
                return this.ImportUseAlternateTaglineField;
            }
            set {
                if ((this.ImportUseAlternateTaglineField.Equals(value) != true)) {
                    this.ImportUseAlternateTaglineField = value;
                    this.RaisePropertyChanged("ImportUseAlternateTagline");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPending {
            get {
                return this.IsPendingField;
            }
            set {
                if ((this.IsPendingField.Equals(value) != true)) {
                    this.IsPendingField = value;
                    this.RaisePropertyChanged("IsPending");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegalName {
            get {
                return this.LegalNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LegalNameField, value) != true)) {
                    this.LegalNameField = value;
                    this.RaisePropertyChanged("LegalName");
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
        public string PriceLabelLong {
            get {
                return this.PriceLabelLongField;
            }
            set {
                if ((object.ReferenceEquals(this.PriceLabelLongField, value) != true)) {
                    this.PriceLabelLongField = value;
                    this.RaisePropertyChanged("PriceLabelLong");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriceLabelShort {
            get {
                return this.PriceLabelShortField;
            }
            set {
                if ((object.ReferenceEquals(this.PriceLabelShortField, value) != true)) {
                    this.PriceLabelShortField = value;
                    this.RaisePropertyChanged("PriceLabelShort");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegisteredFromIpAddress {
            get {
                return this.RegisteredFromIpAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.RegisteredFromIpAddressField, value) != true)) {
                    this.RegisteredFromIpAddressField = value;
                    this.RaisePropertyChanged("RegisteredFromIpAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RemoveOdometerOnFirstCinSummaryReport {
            get {
                return this.RemoveOdometerOnFirstCinSummaryReportField;
            }
            set {
                if ((this.RemoveOdometerOnFirstCinSummaryReportField.Equals(value) != true)) {
                    this.RemoveOdometerOnFirstCinSummaryReportField = value;
                    this.RaisePropertyChanged("RemoveOdometerOnFirstCinSummaryReport");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StandardListingText2 {
            get {
                return this.StandardListingText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.StandardListingText2Field, value) != true)) {
                    this.StandardListingText2Field = value;
                    this.RaisePropertyChanged("StandardListingText2");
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
        public string TradingName {
            get {
                return this.TradingNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TradingNameField, value) != true)) {
                    this.TradingNameField = value;
                    this.RaisePropertyChanged("TradingName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOUser[] Users {
            get {
                return this.UsersField;
            }
            set {
                if ((object.ReferenceEquals(this.UsersField, value) != true)) {
                    this.UsersField = value;
                    this.RaisePropertyChanged("Users");
                }
            }
        }
    }
    [System.Runtime.Serialization.DataContractAttribute(Name="DOAdvertFbSlideConfig", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Admin")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DOAdvertFbSlideConfig : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BlobRefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaptionDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaptionDescriptionLine2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.AdvertFacebookCaptionType CaptionTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.AdvertFacebookCaptionType CaptionTypeLine2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ImageIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OverlayUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.AdvertFacebookSlideType SlideTypeField;
        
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
        public string BlobRef {
            get {
                return this.BlobRefField;
            }
            set {
                if ((object.ReferenceEquals(this.BlobRefField, value) != true)) {
                    this.BlobRefField = value;
                    this.RaisePropertyChanged("BlobRef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaptionDescription {
            get {
                return this.CaptionDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.CaptionDescriptionField, value) != true)) {
                    this.CaptionDescriptionField = value;
                    this.RaisePropertyChanged("CaptionDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaptionDescriptionLine2 {
            get {
                return this.CaptionDescriptionLine2Field;
            }
            set {
                if ((object.ReferenceEquals(this.CaptionDescriptionLine2Field, value) != true)) {
                    this.CaptionDescriptionLine2Field = value;
                    this.RaisePropertyChanged("CaptionDescriptionLine2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.AdvertFacebookCaptionType CaptionType {
            get {
                return this.CaptionTypeField;
            }
            set {
                if ((this.CaptionTypeField.Equals(value) != true)) {
                    this.CaptionTypeField = value;
                    this.RaisePropertyChanged("CaptionType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.AdvertFacebookCaptionType CaptionTypeLine2 {
            get {
                return this.CaptionTypeLine2Field;
            }
            set {
                if ((this.CaptionTypeLine2Field.Equals(value) != true)) {
                    this.CaptionTypeLine2Field = value;
                    this.RaisePropertyChanged("CaptionTypeLine2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ImageIndex {
            get {
                return this.ImageIndexField;
            }
            set {
                if ((this.ImageIndexField.Equals(value) != true)) {
                    this.ImageIndexField = value;
                    this.RaisePropertyChanged("ImageIndex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OverlayUrl {
            get {
                return this.OverlayUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.OverlayUrlField, value) != true)) {
                    this.OverlayUrlField = value;
                    this.RaisePropertyChanged("OverlayUrl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.AdvertFacebookSlideType SlideType {
            get {
                return this.SlideTypeField;
            }
            set {
                if ((this.SlideTypeField.Equals(value) != true)) {
                    this.SlideTypeField = value;
                    this.RaisePropertyChanged("SlideType");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DOAdvertGoogleConfig", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Admin")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DOAdvertGoogleConfig : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdWordsClientCustomerIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Color1Background1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Color1Foreground1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Color1Foreground2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Color2Background1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Color2Foreground1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColorLogoBackgroundField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MasterAccountTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Message1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Message2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleLinkUrlField;
        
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
        public string AdWordsClientCustomerId {
            get {
                return this.AdWordsClientCustomerIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AdWordsClientCustomerIdField, value) != true)) {
                    this.AdWordsClientCustomerIdField = value;
                    this.RaisePropertyChanged("AdWordsClientCustomerId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Color1Background1 {
            get {
                return this.Color1Background1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Color1Background1Field, value) != true)) {
                    this.Color1Background1Field = value;
                    this.RaisePropertyChanged("Color1Background1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Color1Foreground1 {
            get {
                return this.Color1Foreground1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Color1Foreground1Field, value) != true)) {
                    this.Color1Foreground1Field = value;
                    this.RaisePropertyChanged("Color1Foreground1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Color1Foreground2 {
            get {
                return this.Color1Foreground2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Color1Foreground2Field, value) != true)) {
                    this.Color1Foreground2Field = value;
                    this.RaisePropertyChanged("Color1Foreground2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Color2Background1 {
            get {
                return this.Color2Background1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Color2Background1Field, value) != true)) {
                    this.Color2Background1Field = value;
                    this.RaisePropertyChanged("Color2Background1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Color2Foreground1 {
            get {
                return this.Color2Foreground1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Color2Foreground1Field, value) != true)) {
                    this.Color2Foreground1Field = value;
                    this.RaisePropertyChanged("Color2Foreground1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColorLogoBackground {
            get {
                return this.ColorLogoBackgroundField;
            }
            set {
                if ((object.ReferenceEquals(this.ColorLogoBackgroundField, value) != true)) {
                    this.ColorLogoBackgroundField = value;
                    this.RaisePropertyChanged("ColorLogoBackground");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MasterAccountType {
            get {
                return this.MasterAccountTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.MasterAccountTypeField, value) != true)) {
                    this.MasterAccountTypeField = value;
                    this.RaisePropertyChanged("MasterAccountType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message1 {
            get {
                return this.Message1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Message1Field, value) != true)) {
                    this.Message1Field = value;
                    this.RaisePropertyChanged("Message1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message2 {
            get {
                return this.Message2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Message2Field, value) != true)) {
                    this.Message2Field = value;
                    this.RaisePropertyChanged("Message2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleLinkUrl {
            get {
                return this.VehicleLinkUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleLinkUrlField, value) != true)) {
                    this.VehicleLinkUrlField = value;
                    this.RaisePropertyChanged("VehicleLinkUrl");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DOVehicleImage", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Wholesale")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DOVehicleImage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string _fileNameField;
        
        private int _sequenceField;
        
        private bool IsAzureImageField;
        
        private bool IsRemoteImageField;
        
        private string PhysicalPathField;
        
        private string UriField;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string _fileName {
            get {
                return this._fileNameField;
            }
            set {
                if ((object.ReferenceEquals(this._fileNameField, value) != true)) {
                    this._fileNameField = value;
                    this.RaisePropertyChanged("_fileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int _sequence {
            get {
                return this._sequenceField;
            }
            set {
                if ((this._sequenceField.Equals(value) != true)) {
                    this._sequenceField = value;
                    this.RaisePropertyChanged("_sequence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<IsAzureImage>k__BackingField", IsRequired=true)]
        public bool IsAzureImagek__BackingField {
            get {
                return this.IsAzureImageField;
            }
            set {
                if ((this.IsAzureImageField.Equals(value) != true)) {
                    this.IsAzureImageField = value;
                    this.RaisePropertyChanged("IsAzureImagek__BackingField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<IsRemoteImage>k__BackingField", IsRequired=true)]
        public bool IsRemoteImagek__BackingField {
            get {
                return this.IsRemoteImageField;
            }
            set {
                if ((this.IsRemoteImageField.Equals(value) != true)) {
                    this.IsRemoteImageField = value;
                    this.RaisePropertyChanged("IsRemoteImagek__BackingField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<PhysicalPath>k__BackingField", IsRequired=true)]
        public string PhysicalPathk__BackingField {
            get {
                return this.PhysicalPathField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalPathField, value) != true)) {
                    this.PhysicalPathField = value;
                    this.RaisePropertyChanged("PhysicalPathk__BackingField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<Uri>k__BackingField", IsRequired=true)]
        public string Urik__BackingField {
            get {
                return this.UriField;
            }
            set {
                if ((object.ReferenceEquals(this.UriField, value) != true)) {
                    this.UriField = value;
                    this.RaisePropertyChanged("Urik__BackingField");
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
}
