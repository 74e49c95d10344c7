namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOVehicle", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Whole" +
        "sale", IsReference=true)]
    [System.SerializableAttribute()]
    public class DOVehicle : Welvorio.Package.Core.BusinessRules.DealerzoneService.DOBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AuctionGradeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AuctionSheetUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AvailabilityStatusDisplayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AvailabilityStatusIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BodyStyleIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChassisNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientStockIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientUniqueIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DOCountry CountryLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CountryLocationIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DOCountry CountryRegisteredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CountryRegisteredIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DODealership DealershipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DealershipIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DealershipRegionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] DefaultImageBinaryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefaultImageNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DetailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DoorsNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ElectricBatteryHealthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ElectricBatteryPowerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ElectricBatteryRangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal EngineSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EngineSizeUnitDisplayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int EngineSizeUnitIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EtaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExteriorColourDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ExteriorColourIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeaturesDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FuelLastQueryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FuelMileageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FuelNoteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FuelReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FuelStarRatingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FuelTypeDisplayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FuelTypeIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FuelYearlyCostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DOVehicleImage[] ImageFilePathsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImageUrlsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DOVehicleImage[] ImagesToDeleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InteriorColourDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InteriorColourIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsImportedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsImportedDamagedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSecurityRegisteredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManufacturerDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManufacturerDisplayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ManufacturerIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModelDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NotYetCompliedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NzPlateNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OdometerReadingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OdometerStatusIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime OnYardArrivalDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrginTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PriceIncludesDeliveryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Welvorio.Package.Core.BusinessRules.DealerzoneService.DODealership PurchaseAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PurchaseAccountIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PurchasePriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PurchaseStockNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegionCaptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegionDisplayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RegionIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RetailPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SaleStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SeatsNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime SoldDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SpecialPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaglineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransmissionDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransmissionDisplayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TransmissionIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TurboIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VariantDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WholesalePriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int YearRegisteredField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AuctionGrade {
            get {
                return this.AuctionGradeField;
            }
            set {
                if ((this.AuctionGradeField.Equals(value) != true)) {
                    this.AuctionGradeField = value;
                    this.RaisePropertyChanged("AuctionGrade");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuctionSheetUrl {
            get {
                return this.AuctionSheetUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.AuctionSheetUrlField, value) != true)) {
                    this.AuctionSheetUrlField = value;
                    this.RaisePropertyChanged("AuctionSheetUrl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AvailabilityStatusDisplay {
            get {
                return this.AvailabilityStatusDisplayField;
            }
            set {
                if ((object.ReferenceEquals(this.AvailabilityStatusDisplayField, value) != true)) {
                    this.AvailabilityStatusDisplayField = value;
                    this.RaisePropertyChanged("AvailabilityStatusDisplay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AvailabilityStatusID {
            get {
                return this.AvailabilityStatusIDField;
            }
            set {
                if ((this.AvailabilityStatusIDField.Equals(value) != true)) {
                    this.AvailabilityStatusIDField = value;
                    this.RaisePropertyChanged("AvailabilityStatusID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BodyStyleID {
            get {
                return this.BodyStyleIDField;
            }
            set {
                if ((this.BodyStyleIDField.Equals(value) != true)) {
                    this.BodyStyleIDField = value;
                    this.RaisePropertyChanged("BodyStyleID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChassisNum {
            get {
                return this.ChassisNumField;
            }
            set {
                if ((object.ReferenceEquals(this.ChassisNumField, value) != true)) {
                    this.ChassisNumField = value;
                    this.RaisePropertyChanged("ChassisNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientStockID {
            get {
                return this.ClientStockIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ClientStockIDField, value) != true)) {
                    this.ClientStockIDField = value;
                    this.RaisePropertyChanged("ClientStockID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientUniqueID {
            get {
                return this.ClientUniqueIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ClientUniqueIDField, value) != true)) {
                    this.ClientUniqueIDField = value;
                    this.RaisePropertyChanged("ClientUniqueID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOCountry CountryLocation {
            get {
                return this.CountryLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.CountryLocationField, value) != true)) {
                    this.CountryLocationField = value;
                    this.RaisePropertyChanged("CountryLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CountryLocationID {
            get {
                return this.CountryLocationIDField;
            }
            set {
                if ((this.CountryLocationIDField.Equals(value) != true)) {
                    this.CountryLocationIDField = value;
                    this.RaisePropertyChanged("CountryLocationID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOCountry CountryRegistered {
            get {
                return this.CountryRegisteredField;
            }
            set {
                if ((object.ReferenceEquals(this.CountryRegisteredField, value) != true)) {
                    this.CountryRegisteredField = value;
                    this.RaisePropertyChanged("CountryRegistered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CountryRegisteredID {
            get {
                return this.CountryRegisteredIDField;
            }
            set {
                if ((this.CountryRegisteredIDField.Equals(value) != true)) {
                    this.CountryRegisteredIDField = value;
                    this.RaisePropertyChanged("CountryRegisteredID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DODealership Dealership {
            get {
                return this.DealershipField;
            }
            set {
                if ((object.ReferenceEquals(this.DealershipField, value) != true)) {
                    this.DealershipField = value;
                    this.RaisePropertyChanged("Dealership");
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
        public string DealershipRegion {
            get {
                return this.DealershipRegionField;
            }
            set {
                if ((object.ReferenceEquals(this.DealershipRegionField, value) != true)) {
                    this.DealershipRegionField = value;
                    this.RaisePropertyChanged("DealershipRegion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] DefaultImageBinary {
            get {
                return this.DefaultImageBinaryField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultImageBinaryField, value) != true)) {
                    this.DefaultImageBinaryField = value;
                    this.RaisePropertyChanged("DefaultImageBinary");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultImageName {
            get {
                return this.DefaultImageNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultImageNameField, value) != true)) {
                    this.DefaultImageNameField = value;
                    this.RaisePropertyChanged("DefaultImageName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Detail {
            get {
                return this.DetailField;
            }
            set {
                if ((object.ReferenceEquals(this.DetailField, value) != true)) {
                    this.DetailField = value;
                    this.RaisePropertyChanged("Detail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayText {
            get {
                return this.DisplayTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayTextField, value) != true)) {
                    this.DisplayTextField = value;
                    this.RaisePropertyChanged("DisplayText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DoorsNum {
            get {
                return this.DoorsNumField;
            }
            set {
                if ((this.DoorsNumField.Equals(value) != true)) {
                    this.DoorsNumField = value;
                    this.RaisePropertyChanged("DoorsNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ElectricBatteryHealth {
            get {
                return this.ElectricBatteryHealthField;
            }
            set {
                if ((this.ElectricBatteryHealthField.Equals(value) != true)) {
                    this.ElectricBatteryHealthField = value;
                    this.RaisePropertyChanged("ElectricBatteryHealth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ElectricBatteryPower {
            get {
                return this.ElectricBatteryPowerField;
            }
            set {
                if ((this.ElectricBatteryPowerField.Equals(value) != true)) {
                    this.ElectricBatteryPowerField = value;
                    this.RaisePropertyChanged("ElectricBatteryPower");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ElectricBatteryRange {
            get {
                return this.ElectricBatteryRangeField;
            }
            set {
                if ((this.ElectricBatteryRangeField.Equals(value) != true)) {
                    this.ElectricBatteryRangeField = value;
                    this.RaisePropertyChanged("ElectricBatteryRange");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal EngineSize {
            get {
                return this.EngineSizeField;
            }
            set {
                if ((this.EngineSizeField.Equals(value) != true)) {
                    this.EngineSizeField = value;
                    this.RaisePropertyChanged("EngineSize");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EngineSizeUnitDisplay {
            get {
                return this.EngineSizeUnitDisplayField;
            }
            set {
                if ((object.ReferenceEquals(this.EngineSizeUnitDisplayField, value) != true)) {
                    this.EngineSizeUnitDisplayField = value;
                    this.RaisePropertyChanged("EngineSizeUnitDisplay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EngineSizeUnitID {
            get {
                return this.EngineSizeUnitIDField;
            }
            set {
                if ((this.EngineSizeUnitIDField.Equals(value) != true)) {
                    this.EngineSizeUnitIDField = value;
                    this.RaisePropertyChanged("EngineSizeUnitID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Eta {
            get {
                return this.EtaField;
            }
            set {
                if ((this.EtaField.Equals(value) != true)) {
                    this.EtaField = value;
                    this.RaisePropertyChanged("Eta");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExteriorColourDescription {
            get {
                return this.ExteriorColourDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.ExteriorColourDescriptionField, value) != true)) {
                    this.ExteriorColourDescriptionField = value;
                    this.RaisePropertyChanged("ExteriorColourDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExteriorColourID {
            get {
                return this.ExteriorColourIDField;
            }
            set {
                if ((this.ExteriorColourIDField.Equals(value) != true)) {
                    this.ExteriorColourIDField = value;
                    this.RaisePropertyChanged("ExteriorColourID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FeaturesDescription {
            get {
                return this.FeaturesDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.FeaturesDescriptionField, value) != true)) {
                    this.FeaturesDescriptionField = value;
                    this.RaisePropertyChanged("FeaturesDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FuelLastQuery {
            get {
                return this.FuelLastQueryField;
            }
            set {
                if ((this.FuelLastQueryField.Equals(value) != true)) {
                    this.FuelLastQueryField = value;
                    this.RaisePropertyChanged("FuelLastQuery");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FuelMileage {
            get {
                return this.FuelMileageField;
            }
            set {
                if ((object.ReferenceEquals(this.FuelMileageField, value) != true)) {
                    this.FuelMileageField = value;
                    this.RaisePropertyChanged("FuelMileage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FuelNote {
            get {
                return this.FuelNoteField;
            }
            set {
                if ((object.ReferenceEquals(this.FuelNoteField, value) != true)) {
                    this.FuelNoteField = value;
                    this.RaisePropertyChanged("FuelNote");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FuelReference {
            get {
                return this.FuelReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.FuelReferenceField, value) != true)) {
                    this.FuelReferenceField = value;
                    this.RaisePropertyChanged("FuelReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FuelStarRating {
            get {
                return this.FuelStarRatingField;
            }
            set {
                if ((this.FuelStarRatingField.Equals(value) != true)) {
                    this.FuelStarRatingField = value;
                    this.RaisePropertyChanged("FuelStarRating");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FuelTypeDisplay {
            get {
                return this.FuelTypeDisplayField;
            }
            set {
                if ((object.ReferenceEquals(this.FuelTypeDisplayField, value) != true)) {
                    this.FuelTypeDisplayField = value;
                    this.RaisePropertyChanged("FuelTypeDisplay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FuelTypeID {
            get {
                return this.FuelTypeIDField;
            }
            set {
                if ((this.FuelTypeIDField.Equals(value) != true)) {
                    this.FuelTypeIDField = value;
                    this.RaisePropertyChanged("FuelTypeID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FuelYearlyCost {
            get {
                return this.FuelYearlyCostField;
            }
            set {
                if ((this.FuelYearlyCostField.Equals(value) != true)) {
                    this.FuelYearlyCostField = value;
                    this.RaisePropertyChanged("FuelYearlyCost");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOVehicleImage[] ImageFilePaths {
            get {
                return this.ImageFilePathsField;
            }
            set {
                if ((object.ReferenceEquals(this.ImageFilePathsField, value) != true)) {
                    this.ImageFilePathsField = value;
                    this.RaisePropertyChanged("ImageFilePaths");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImageUrls {
            get {
                return this.ImageUrlsField;
            }
            set {
                if ((object.ReferenceEquals(this.ImageUrlsField, value) != true)) {
                    this.ImageUrlsField = value;
                    this.RaisePropertyChanged("ImageUrls");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DOVehicleImage[] ImagesToDelete {
            get {
                return this.ImagesToDeleteField;
            }
            set {
                if ((object.ReferenceEquals(this.ImagesToDeleteField, value) != true)) {
                    this.ImagesToDeleteField = value;
                    this.RaisePropertyChanged("ImagesToDelete");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InteriorColourDescription {
            get {
                return this.InteriorColourDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.InteriorColourDescriptionField, value) != true)) {
                    this.InteriorColourDescriptionField = value;
                    this.RaisePropertyChanged("InteriorColourDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InteriorColourID {
            get {
                return this.InteriorColourIDField;
            }
            set {
                if ((this.InteriorColourIDField.Equals(value) != true)) {
                    this.InteriorColourIDField = value;
                    this.RaisePropertyChanged("InteriorColourID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsImported {
            get {
                return this.IsImportedField;
            }
            set {
                if ((this.IsImportedField.Equals(value) != true)) {
                    this.IsImportedField = value;
                    this.RaisePropertyChanged("IsImported");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsImportedDamaged {
            get {
                return this.IsImportedDamagedField;
            }
            set {
                if ((this.IsImportedDamagedField.Equals(value) != true)) {
                    this.IsImportedDamagedField = value;
                    this.RaisePropertyChanged("IsImportedDamaged");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSecurityRegistered {
            get {
                return this.IsSecurityRegisteredField;
            }
            set {
                if ((this.IsSecurityRegisteredField.Equals(value) != true)) {
                    this.IsSecurityRegisteredField = value;
                    this.RaisePropertyChanged("IsSecurityRegistered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManufacturerDescription {
            get {
                return this.ManufacturerDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.ManufacturerDescriptionField, value) != true)) {
                    this.ManufacturerDescriptionField = value;
                    this.RaisePropertyChanged("ManufacturerDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManufacturerDisplay {
            get {
                return this.ManufacturerDisplayField;
            }
            set {
                if ((object.ReferenceEquals(this.ManufacturerDisplayField, value) != true)) {
                    this.ManufacturerDisplayField = value;
                    this.RaisePropertyChanged("ManufacturerDisplay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ManufacturerID {
            get {
                return this.ManufacturerIDField;
            }
            set {
                if ((this.ManufacturerIDField.Equals(value) != true)) {
                    this.ManufacturerIDField = value;
                    this.RaisePropertyChanged("ManufacturerID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModelDescription {
            get {
                return this.ModelDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.ModelDescriptionField, value) != true)) {
                    this.ModelDescriptionField = value;
                    this.RaisePropertyChanged("ModelDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotYetComplied {
            get {
                return this.NotYetCompliedField;
            }
            set {
                if ((this.NotYetCompliedField.Equals(value) != true)) {
                    this.NotYetCompliedField = value;
                    this.RaisePropertyChanged("NotYetComplied");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NzPlateNum {
            get {
                return this.NzPlateNumField;
            }
            set {
                if ((object.ReferenceEquals(this.NzPlateNumField, value) != true)) {
                    this.NzPlateNumField = value;
                    this.RaisePropertyChanged("NzPlateNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OdometerReading {
            get {
                return this.OdometerReadingField;
            }
            set {
                if ((this.OdometerReadingField.Equals(value) != true)) {
                    this.OdometerReadingField = value;
                    this.RaisePropertyChanged("OdometerReading");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OdometerStatusID {
            get {
                return this.OdometerStatusIDField;
            }
            set {
                if ((this.OdometerStatusIDField.Equals(value) != true)) {
                    this.OdometerStatusIDField = value;
                    this.RaisePropertyChanged("OdometerStatusID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime OnYardArrivalDate {
            get {
                return this.OnYardArrivalDateField;
            }
            set {
                if ((this.OnYardArrivalDateField.Equals(value) != true)) {
                    this.OnYardArrivalDateField = value;
                    this.RaisePropertyChanged("OnYardArrivalDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrginType {
            get {
                return this.OrginTypeField;
            }
            set {
                if ((this.OrginTypeField.Equals(value) != true)) {
                    this.OrginTypeField = value;
                    this.RaisePropertyChanged("OrginType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PriceIncludesDelivery {
            get {
                return this.PriceIncludesDeliveryField;
            }
            set {
                if ((this.PriceIncludesDeliveryField.Equals(value) != true)) {
                    this.PriceIncludesDeliveryField = value;
                    this.RaisePropertyChanged("PriceIncludesDelivery");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Welvorio.Package.Core.BusinessRules.DealerzoneService.DODealership PurchaseAccount {
            get {
                return this.PurchaseAccountField;
            }
            set {
                if ((object.ReferenceEquals(this.PurchaseAccountField, value) != true)) {
                    this.PurchaseAccountField = value;
                    this.RaisePropertyChanged("PurchaseAccount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PurchaseAccountID {
            get {
                return this.PurchaseAccountIDField;
            }
            set {
                if ((this.PurchaseAccountIDField.Equals(value) != true)) {
                    this.PurchaseAccountIDField = value;
                    this.RaisePropertyChanged("PurchaseAccountID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PurchasePrice {
            get {
                return this.PurchasePriceField;
            }
            set {
                if ((this.PurchasePriceField.Equals(value) != true)) {
                    this.PurchasePriceField = value;
                    this.RaisePropertyChanged("PurchasePrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PurchaseStockNo {
            get {
                return this.PurchaseStockNoField;
            }
            set {
                if ((this.PurchaseStockNoField.Equals(value) != true)) {
                    this.PurchaseStockNoField = value;
                    this.RaisePropertyChanged("PurchaseStockNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegionCaption {
            get {
                return this.RegionCaptionField;
            }
            set {
                if ((object.ReferenceEquals(this.RegionCaptionField, value) != true)) {
                    this.RegionCaptionField = value;
                    this.RaisePropertyChanged("RegionCaption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegionDisplay {
            get {
                return this.RegionDisplayField;
            }
            set {
                if ((object.ReferenceEquals(this.RegionDisplayField, value) != true)) {
                    this.RegionDisplayField = value;
                    this.RaisePropertyChanged("RegionDisplay");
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
        public decimal RetailPrice {
            get {
                return this.RetailPriceField;
            }
            set {
                if ((this.RetailPriceField.Equals(value) != true)) {
                    this.RetailPriceField = value;
                    this.RaisePropertyChanged("RetailPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SaleStatus {
            get {
                return this.SaleStatusField;
            }
            set {
                if ((this.SaleStatusField.Equals(value) != true)) {
                    this.SaleStatusField = value;
                    this.RaisePropertyChanged("SaleStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SeatsNum {
            get {
                return this.SeatsNumField;
            }
            set {
                if ((this.SeatsNumField.Equals(value) != true)) {
                    this.SeatsNumField = value;
                    this.RaisePropertyChanged("SeatsNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SoldDate {
            get {
                return this.SoldDateField;
            }
            set {
                if ((this.SoldDateField.Equals(value) != true)) {
                    this.SoldDateField = value;
                    this.RaisePropertyChanged("SoldDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SpecialPrice {
            get {
                return this.SpecialPriceField;
            }
            set {
                if ((this.SpecialPriceField.Equals(value) != true)) {
                    this.SpecialPriceField = value;
                    this.RaisePropertyChanged("SpecialPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Tagline {
            get {
                return this.TaglineField;
            }
            set {
                if ((object.ReferenceEquals(this.TaglineField, value) != true)) {
                    this.TaglineField = value;
                    this.RaisePropertyChanged("Tagline");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                if ((object.ReferenceEquals(this.TitleField, value) != true)) {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransmissionDescription {
            get {
                return this.TransmissionDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.TransmissionDescriptionField, value) != true)) {
                    this.TransmissionDescriptionField = value;
                    this.RaisePropertyChanged("TransmissionDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransmissionDisplay {
            get {
                return this.TransmissionDisplayField;
            }
            set {
                if ((object.ReferenceEquals(this.TransmissionDisplayField, value) != true)) {
                    this.TransmissionDisplayField = value;
                    this.RaisePropertyChanged("TransmissionDisplay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransmissionID {
            get {
                return this.TransmissionIDField;
            }
            set {
                if ((this.TransmissionIDField.Equals(value) != true)) {
                    this.TransmissionIDField = value;
                    this.RaisePropertyChanged("TransmissionID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TurboID {
            get {
                return this.TurboIDField;
            }
            set {
                if ((this.TurboIDField.Equals(value) != true)) {
                    this.TurboIDField = value;
                    this.RaisePropertyChanged("TurboID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VariantDescription {
            get {
                return this.VariantDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.VariantDescriptionField, value) != true)) {
                    this.VariantDescriptionField = value;
                    this.RaisePropertyChanged("VariantDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VehicleID {
            get {
                return this.VehicleIDField;
            }
            set {
                if ((this.VehicleIDField.Equals(value) != true)) {
                    this.VehicleIDField = value;
                    this.RaisePropertyChanged("VehicleID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VehicleYear {
            get {
                return this.VehicleYearField;
            }
            set {
                if ((this.VehicleYearField.Equals(value) != true)) {
                    this.VehicleYearField = value;
                    this.RaisePropertyChanged("VehicleYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vin {
            get {
                return this.VinField;
            }
            set {
                if ((object.ReferenceEquals(this.VinField, value) != true)) {
                    this.VinField = value;
                    this.RaisePropertyChanged("Vin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal WholesalePrice {
            get {
                return this.WholesalePriceField;
            }
            set {
                if ((this.WholesalePriceField.Equals(value) != true)) {
                    this.WholesalePriceField = value;
                    this.RaisePropertyChanged("WholesalePrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int YearRegistered {
            get {
                return this.YearRegisteredField;
            }
            set {
                if ((this.YearRegisteredField.Equals(value) != true)) {
                    this.YearRegisteredField = value;
                    this.RaisePropertyChanged("YearRegistered");
                }
            }
        }
    }
}

#pragma warning restore 1591
