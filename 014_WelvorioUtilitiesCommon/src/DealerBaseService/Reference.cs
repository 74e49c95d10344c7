namespace Welvorio.Utilities.Common.DealerBaseService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.dealerbase.co.nz/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ViewVehicleWebServiceProxyStub : object, System.ComponentModel.INotifyPropertyChanged {
        #region global::Welvorio.Utilities.Common.DealerBaseService.ViewVehicleWebServiceProxyStub.PropertyChanged
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((object) handler != (object) handler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((object) handler != (object) handler2);
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            var eventArgs = new System.ComponentModel.PropertyChangedEventArgs(propertyName);
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
            if ((handler != null)) {
                handler(this, eventArgs);
            }
        }
        #endregion

        private System.Nullable<int> BranchIdField;
        
        private string CompanyNameField;
        
        private string ManufacturerNameField;
        
        private string ModelNameField;
        
        private System.Nullable<int> RegionIdField;
        
        private string RegionNameField;
        
        private System.Nullable<long> IdField;
        
        private string AxleConfigurationField;
        
        private System.Nullable<short> CcRatingField;
        
        private string ChassisNumberField;
        
        private string ConditionField;
        
        private string CommentsField;
        
        private System.Nullable<short> DeckLengthField;
        
        private string DifferentialField;
        
        private System.Nullable<decimal> EfficiencyField;
        
        private System.Nullable<short> EfficiencyInfoLastErrorCodeField;
        
        private string EfficiencyInfoLastErrorField;
        
        private System.Nullable<System.DateTime> EfficiencyInfoLastUpdatedField;
        
        private System.Nullable<decimal> EfficiencyRatingField;
        
        private string EngineDetailsField;
        
        private System.Nullable<int> EstimatedFuelCostField;
        
        private string ExtColourField;
        
        private string FeatureStringField;
        
        private System.Nullable<decimal> FuelCapacityField;
        
        private string FuelTypeField;
        
        private System.Nullable<int> GvmField;
        
        private System.Nullable<bool> HasWofField;
        
        private System.Nullable<short> HeightField;
        
        private System.Nullable<decimal> HorsepowerField;
        
        private System.Nullable<byte> ImageCountField;
        
        private string ImageIndexListField;
        
        private string InteriorDetailsField;
        
        private System.Nullable<bool> IsDamagedField;
        
        private System.Nullable<bool> IsNewField;
        
        private System.Nullable<bool> IsPremiumField;
        
        private System.Nullable<bool> IsRetailField;
        
        private System.Nullable<bool> IsSpecialField;
        
        private System.Nullable<bool> IsTradeInField;
        
        private System.Nullable<short> LengthField;
        
        private System.Nullable<System.DateTime> LockTimeField;
        
        private System.Nullable<int> LockUserIdField;
        
        private string ManufacturerModelField;
        
        private string ModelCodeField;
        
        private string ModelDetailField;
        
        private System.Nullable<short> MonthField;
        
        private System.Nullable<int> OdometerField;
        
        private System.Nullable<int> PayloadField;
        
        private System.Nullable<System.DateTime> RecordAddedField;
        
        private string RegistrationField;
        
        private System.Nullable<decimal> RetailPriceField;
        
        private System.Nullable<short> SeatsField;
        
        private string StockNumberField;
        
        private System.Nullable<int> TareField;
        
        private string TyreSizeField;
        
        private System.Nullable<long> ViewsAutobaseField;
        
        private System.Nullable<long> ViewsPribeliaField;
        
        private string VinNumberField;
        
        private System.Nullable<decimal> WaterCapacityField;
        
        private System.Nullable<short> WheelBaseField;
        
        private System.Nullable<decimal> WholesalePriceField;
        
        private System.Nullable<short> WidthField;
        
        private System.Nullable<short> YearField;
        
        private System.Nullable<short> TransmissionTypeField;
        
        private string TransmissionField;
        
        private string VehicleTypeNameField;
        
        private System.Nullable<short> StatusIdField;
        
        private System.Nullable<int> ModelIdField;
        
        private System.Nullable<int> TransmissionIdField;
        
        private System.Nullable<int> VehicleTypeIdField;
        
        private System.Nullable<int> ManufacturerIdField;
        
        private string BranchNumberField;
        
        private System.Nullable<int> CategoryIdField;
        
        private string CategoryNameField;
        
        private string TradingNameField;
        
        private string GstSwitchTextField;
        
        private System.Nullable<bool> GstIncludedDefaultField;
        
        private string OrcSwitchTextField;
        
        private System.Nullable<bool> OrcIncludedDefaultField;
        
        private System.Nullable<bool> OrcIncludedField;
        
        private System.Nullable<long> PribeliaIdField;
        
        private System.Nullable<decimal> SalePriceField;
        
        private DictionaryEntry[] _x_ExtraColumnsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> BranchId {
            get {
                return this.BranchIdField;
            }
            set {
                this.BranchIdField = value;
                this.RaisePropertyChanged("BranchId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CompanyName {
            get {
                return this.CompanyNameField;
            }
            set {
                this.CompanyNameField = value;
                this.RaisePropertyChanged("CompanyName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ManufacturerName {
            get {
                return this.ManufacturerNameField;
            }
            set {
                this.ManufacturerNameField = value;
                this.RaisePropertyChanged("ManufacturerName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ModelName {
            get {
                return this.ModelNameField;
            }
            set {
                this.ModelNameField = value;
                this.RaisePropertyChanged("ModelName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<int> RegionId {
            get {
                return this.RegionIdField;
            }
            set {
                this.RegionIdField = value;
                this.RaisePropertyChanged("RegionId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string RegionName {
            get {
                return this.RegionNameField;
            }
            set {
                this.RegionNameField = value;
                this.RaisePropertyChanged("RegionName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<long> Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string AxleConfiguration {
            get {
                return this.AxleConfigurationField;
            }
            set {
                this.AxleConfigurationField = value;
                this.RaisePropertyChanged("AxleConfiguration");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<short> CcRating {
            get {
                return this.CcRatingField;
            }
            set {
                this.CcRatingField = value;
                this.RaisePropertyChanged("CcRating");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string ChassisNumber {
            get {
                return this.ChassisNumberField;
            }
            set {
                this.ChassisNumberField = value;
                this.RaisePropertyChanged("ChassisNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string Condition {
            get {
                return this.ConditionField;
            }
            set {
                this.ConditionField = value;
                this.RaisePropertyChanged("Condition");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string Comments {
            get {
                return this.CommentsField;
            }
            set {
                this.CommentsField = value;
                this.RaisePropertyChanged("Comments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<short> DeckLength {
            get {
                return this.DeckLengthField;
            }
            set {
                this.DeckLengthField = value;
                this.RaisePropertyChanged("DeckLength");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string Differential {
            get {
                return this.DifferentialField;
            }
            set {
                this.DifferentialField = value;
                this.RaisePropertyChanged("Differential");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<decimal> Efficiency {
            get {
                return this.EfficiencyField;
            }
            set {
                this.EfficiencyField = value;
                this.RaisePropertyChanged("Efficiency");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<short> EfficiencyInfoLastErrorCode {
            get {
                return this.EfficiencyInfoLastErrorCodeField;
            }
            set {
                this.EfficiencyInfoLastErrorCodeField = value;
                this.RaisePropertyChanged("EfficiencyInfoLastErrorCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string EfficiencyInfoLastError {
            get {
                return this.EfficiencyInfoLastErrorField;
            }
            set {
                this.EfficiencyInfoLastErrorField = value;
                this.RaisePropertyChanged("EfficiencyInfoLastError");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<System.DateTime> EfficiencyInfoLastUpdated {
            get {
                return this.EfficiencyInfoLastUpdatedField;
            }
            set {
                this.EfficiencyInfoLastUpdatedField = value;
                this.RaisePropertyChanged("EfficiencyInfoLastUpdated");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<decimal> EfficiencyRating {
            get {
                return this.EfficiencyRatingField;
            }
            set {
                this.EfficiencyRatingField = value;
                this.RaisePropertyChanged("EfficiencyRating");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string EngineDetails {
            get {
                return this.EngineDetailsField;
            }
            set {
                this.EngineDetailsField = value;
                this.RaisePropertyChanged("EngineDetails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public System.Nullable<int> EstimatedFuelCost {
            get {
                return this.EstimatedFuelCostField;
            }
            set {
                this.EstimatedFuelCostField = value;
                this.RaisePropertyChanged("EstimatedFuelCost");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string ExtColour {
            get {
                return this.ExtColourField;
            }
            set {
                this.ExtColourField = value;
                this.RaisePropertyChanged("ExtColour");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string FeatureString {
            get {
                return this.FeatureStringField;
            }
            set {
                this.FeatureStringField = value;
                this.RaisePropertyChanged("FeatureString");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<decimal> FuelCapacity {
            get {
                return this.FuelCapacityField;
            }
            set {
                this.FuelCapacityField = value;
                this.RaisePropertyChanged("FuelCapacity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string FuelType {
            get {
                return this.FuelTypeField;
            }
            set {
                this.FuelTypeField = value;
                this.RaisePropertyChanged("FuelType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<int> Gvm {
            get {
                return this.GvmField;
            }
            set {
                this.GvmField = value;
                this.RaisePropertyChanged("Gvm");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<bool> HasWof {
            get {
                return this.HasWofField;
            }
            set {
                this.HasWofField = value;
                this.RaisePropertyChanged("HasWof");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<short> Height {
            get {
                return this.HeightField;
            }
            set {
                this.HeightField = value;
                this.RaisePropertyChanged("Height");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<decimal> Horsepower {
            get {
                return this.HorsepowerField;
            }
            set {
                this.HorsepowerField = value;
                this.RaisePropertyChanged("Horsepower");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<byte> ImageCount {
            get {
                return this.ImageCountField;
            }
            set {
                this.ImageCountField = value;
                this.RaisePropertyChanged("ImageCount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string ImageIndexList {
            get {
                return this.ImageIndexListField;
            }
            set {
                this.ImageIndexListField = value;
                this.RaisePropertyChanged("ImageIndexList");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string InteriorDetails {
            get {
                return this.InteriorDetailsField;
            }
            set {
                this.InteriorDetailsField = value;
                this.RaisePropertyChanged("InteriorDetails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public System.Nullable<bool> IsDamaged {
            get {
                return this.IsDamagedField;
            }
            set {
                this.IsDamagedField = value;
                this.RaisePropertyChanged("IsDamaged");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public System.Nullable<bool> IsNew {
            get {
                return this.IsNewField;
            }
            set {
                this.IsNewField = value;
                this.RaisePropertyChanged("IsNew");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public System.Nullable<bool> IsPremium {
            get {
                return this.IsPremiumField;
            }
            set {
                this.IsPremiumField = value;
                this.RaisePropertyChanged("IsPremium");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public System.Nullable<bool> IsRetail {
            get {
                return this.IsRetailField;
            }
            set {
                this.IsRetailField = value;
                this.RaisePropertyChanged("IsRetail");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public System.Nullable<bool> IsSpecial {
            get {
                return this.IsSpecialField;
            }
            set {
                this.IsSpecialField = value;
                this.RaisePropertyChanged("IsSpecial");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public System.Nullable<bool> IsTradeIn {
            get {
                return this.IsTradeInField;
            }
            set {
                this.IsTradeInField = value;
                this.RaisePropertyChanged("IsTradeIn");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public System.Nullable<short> Length {
            get {
                return this.LengthField;
            }
            set {
                this.LengthField = value;
                this.RaisePropertyChanged("Length");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public System.Nullable<System.DateTime> LockTime {
            get {
                return this.LockTimeField;
            }
            set {
                this.LockTimeField = value;
                this.RaisePropertyChanged("LockTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public System.Nullable<int> LockUserId {
            get {
                return this.LockUserIdField;
            }
            set {
                this.LockUserIdField = value;
                this.RaisePropertyChanged("LockUserId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public string ManufacturerModel {
            get {
                return this.ManufacturerModelField;
            }
            set {
                this.ManufacturerModelField = value;
                this.RaisePropertyChanged("ManufacturerModel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public string ModelCode {
            get {
                return this.ModelCodeField;
            }
            set {
                this.ModelCodeField = value;
                this.RaisePropertyChanged("ModelCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string ModelDetail {
            get {
                return this.ModelDetailField;
            }
            set {
                this.ModelDetailField = value;
                this.RaisePropertyChanged("ModelDetail");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public System.Nullable<short> Month {
            get {
                return this.MonthField;
            }
            set {
                this.MonthField = value;
                this.RaisePropertyChanged("Month");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public System.Nullable<int> Odometer {
            get {
                return this.OdometerField;
            }
            set {
                this.OdometerField = value;
                this.RaisePropertyChanged("Odometer");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public System.Nullable<int> Payload {
            get {
                return this.PayloadField;
            }
            set {
                this.PayloadField = value;
                this.RaisePropertyChanged("Payload");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public System.Nullable<System.DateTime> RecordAdded {
            get {
                return this.RecordAddedField;
            }
            set {
                this.RecordAddedField = value;
                this.RaisePropertyChanged("RecordAdded");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public string Registration {
            get {
                return this.RegistrationField;
            }
            set {
                this.RegistrationField = value;
                this.RaisePropertyChanged("Registration");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public System.Nullable<decimal> RetailPrice {
            get {
                return this.RetailPriceField;
            }
            set {
                this.RetailPriceField = value;
                this.RaisePropertyChanged("RetailPrice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public System.Nullable<short> Seats {
            get {
                return this.SeatsField;
            }
            set {
                this.SeatsField = value;
                this.RaisePropertyChanged("Seats");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=51)]
        public string StockNumber {
            get {
                return this.StockNumberField;
            }
            set {
                this.StockNumberField = value;
                this.RaisePropertyChanged("StockNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public System.Nullable<int> Tare {
            get {
                return this.TareField;
            }
            set {
                this.TareField = value;
                this.RaisePropertyChanged("Tare");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=53)]
        public string TyreSize {
            get {
                return this.TyreSizeField;
            }
            set {
                this.TyreSizeField = value;
                this.RaisePropertyChanged("TyreSize");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public System.Nullable<long> ViewsAutobase {
            get {
                return this.ViewsAutobaseField;
            }
            set {
                this.ViewsAutobaseField = value;
                this.RaisePropertyChanged("ViewsAutobase");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public System.Nullable<long> ViewsPribelia {
            get {
                return this.ViewsPribeliaField;
            }
            set {
                this.ViewsPribeliaField = value;
                this.RaisePropertyChanged("ViewsPribelia");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=56)]
        public string VinNumber {
            get {
                return this.VinNumberField;
            }
            set {
                this.VinNumberField = value;
                this.RaisePropertyChanged("VinNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        public System.Nullable<decimal> WaterCapacity {
            get {
                return this.WaterCapacityField;
            }
            set {
                this.WaterCapacityField = value;
                this.RaisePropertyChanged("WaterCapacity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public System.Nullable<short> WheelBase {
            get {
                return this.WheelBaseField;
            }
            set {
                this.WheelBaseField = value;
                this.RaisePropertyChanged("WheelBase");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        public System.Nullable<decimal> WholesalePrice {
            get {
                return this.WholesalePriceField;
            }
            set {
                this.WholesalePriceField = value;
                this.RaisePropertyChanged("WholesalePrice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        public System.Nullable<short> Width {
            get {
                return this.WidthField;
            }
            set {
                this.WidthField = value;
                this.RaisePropertyChanged("Width");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        public System.Nullable<short> Year {
            get {
                return this.YearField;
            }
            set {
                this.YearField = value;
                this.RaisePropertyChanged("Year");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        public System.Nullable<short> TransmissionType {
            get {
                return this.TransmissionTypeField;
            }
            set {
                this.TransmissionTypeField = value;
                this.RaisePropertyChanged("TransmissionType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=63)]
        public string Transmission {
            get {
                return this.TransmissionField;
            }
            set {
                this.TransmissionField = value;
                this.RaisePropertyChanged("Transmission");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=64)]
        public string VehicleTypeName {
            get {
                return this.VehicleTypeNameField;
            }
            set {
                this.VehicleTypeNameField = value;
                this.RaisePropertyChanged("VehicleTypeName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
        public System.Nullable<short> StatusId {
            get {
                return this.StatusIdField;
            }
            set {
                this.StatusIdField = value;
                this.RaisePropertyChanged("StatusId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
        public System.Nullable<int> ModelId {
            get {
                return this.ModelIdField;
            }
            set {
                this.ModelIdField = value;
                this.RaisePropertyChanged("ModelId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
        public System.Nullable<int> TransmissionId {
            get {
                return this.TransmissionIdField;
            }
            set {
                this.TransmissionIdField = value;
                this.RaisePropertyChanged("TransmissionId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=68)]
        public System.Nullable<int> VehicleTypeId {
            get {
                return this.VehicleTypeIdField;
            }
            set {
                this.VehicleTypeIdField = value;
                this.RaisePropertyChanged("VehicleTypeId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=69)]
        public System.Nullable<int> ManufacturerId {
            get {
                return this.ManufacturerIdField;
            }
            set {
                this.ManufacturerIdField = value;
                this.RaisePropertyChanged("ManufacturerId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=70)]
        public string BranchNumber {
            get {
                return this.BranchNumberField;
            }
            set {
                this.BranchNumberField = value;
                this.RaisePropertyChanged("BranchNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=71)]
        public System.Nullable<int> CategoryId {
            get {
                return this.CategoryIdField;
            }
            set {
                this.CategoryIdField = value;
                this.RaisePropertyChanged("CategoryId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=72)]
        public string CategoryName {
            get {
                return this.CategoryNameField;
            }
            set {
                this.CategoryNameField = value;
                this.RaisePropertyChanged("CategoryName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=73)]
        public string TradingName {
            get {
                return this.TradingNameField;
            }
            set {
                this.TradingNameField = value;
                this.RaisePropertyChanged("TradingName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=74)]
        public string GstSwitchText {
            get {
                return this.GstSwitchTextField;
            }
            set {
                this.GstSwitchTextField = value;
                this.RaisePropertyChanged("GstSwitchText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=75)]
        public System.Nullable<bool> GstIncludedDefault {
            get {
                return this.GstIncludedDefaultField;
            }
            set {
                this.GstIncludedDefaultField = value;
                this.RaisePropertyChanged("GstIncludedDefault");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=76)]
        public string OrcSwitchText {
            get {
                return this.OrcSwitchTextField;
            }
            set {
                this.OrcSwitchTextField = value;
                this.RaisePropertyChanged("OrcSwitchText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=77)]
        public System.Nullable<bool> OrcIncludedDefault {
            get {
                return this.OrcIncludedDefaultField;
            }
            set {
                this.OrcIncludedDefaultField = value;
                this.RaisePropertyChanged("OrcIncludedDefault");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=78)]
        public System.Nullable<bool> OrcIncluded {
            get {
                return this.OrcIncludedField;
            }
            set {
                this.OrcIncludedField = value;
                this.RaisePropertyChanged("OrcIncluded");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=79)]
        public System.Nullable<long> PribeliaId {
            get {
                return this.PribeliaIdField;
            }
            set {
                this.PribeliaIdField = value;
                this.RaisePropertyChanged("PribeliaId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=80)]
        public System.Nullable<decimal> SalePrice {
            get {
                return this.SalePriceField;
            }
            set {
                this.SalePriceField = value;
                this.RaisePropertyChanged("SalePrice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=81)]
        [System.Xml.Serialization.XmlArrayItemAttribute("_x_ExtraColumns", IsNullable=false)]
        public DictionaryEntry[] _x_ExtraColumns {
            get {
                return this._x_ExtraColumnsField;
            }
            set {
                this._x_ExtraColumnsField = value;
                this.RaisePropertyChanged("_x_ExtraColumns");
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.dealerbase.co.nz/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DictionaryEntry : object, System.ComponentModel.INotifyPropertyChanged {
        #region global::Welvorio.Utilities.Common.DealerBaseService.DictionaryEntry.PropertyChanged
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((object) handler != (object) handler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((object) handler != (object) handler2);
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            var eventArgs = new System.ComponentModel.PropertyChangedEventArgs(propertyName);
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
            if ((handler != null)) {
                handler(this, eventArgs);
            }
        }
        #endregion

        private object KeyField;
        
        private object ValueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public object Key {
            get {
                return this.KeyField;
            }
            set {
                this.KeyField = value;
                this.RaisePropertyChanged("Key");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public object Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.dealerbase.co.nz/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VehicleImageProxy : object, System.ComponentModel.INotifyPropertyChanged {
        #region global::Welvorio.Utilities.Common.DealerBaseService.VehicleImageProxy.PropertyChanged
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((object) handler != (object) handler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((object) handler != (object) handler2);
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            var eventArgs = new System.ComponentModel.PropertyChangedEventArgs(propertyName);
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
            if ((handler != null)) {
                handler(this, eventArgs);
            }
        }
        #endregion

        private string UrlThumbField;
        
        private string UrlMediumField;
        
        private string UrlLargeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string UrlThumb {
            get {
                return this.UrlThumbField;
            }
            set {
                this.UrlThumbField = value;
                this.RaisePropertyChanged("UrlThumb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string UrlMedium {
            get {
                return this.UrlMediumField;
            }
            set {
                this.UrlMediumField = value;
                this.RaisePropertyChanged("UrlMedium");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string UrlLarge {
            get {
                return this.UrlLargeField;
            }
            set {
                this.UrlLargeField = value;
                this.RaisePropertyChanged("UrlLarge");
            }
        }
    }
}
