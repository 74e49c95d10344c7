/*
 * Holds one vehicle result as flat typed properties and converts it between an XML string, the
 * first row of a DataSet, and the object itself. FromXml and FromDataSet each call Default first,
 * then overwrite the properties with parsed values, passing each property's current default as the
 * fallback so missing, empty or unparsable input leaves that default in place. ToXml writes the
 * properties back as child elements of a single root element, turning each value into text with
 * culture-sensitive ToString. Every stored property except Id sends its setter through the base
 * StopPersistence check and then SetPersistenceStatusDirty, so defaulting and loading both pass
 * that gate. Rating and caption properties at the end derive their values from stored fields.
 */
namespace Welvorio.Package.Core.DataObjects
{
    using GarveRo.Core.DataObjects;
    using GarveRo.Core.Common.Constants;
    using System;
    using System.Data;
    using System.Xml;
    using static Welvorio.Package.Core.DataObjects.Constants;

    /// <summary>
    /// Marked Serializable, so every field below, including the sentinel values Default puts in, is
    /// part of the serialized state; the setters depend on StopPersistence and
    /// SetPersistenceStatusDirty inherited from DOBaseCustom.
    /// </summary>
    [Serializable]
    [DatabaseTable("")]
    public sealed class DOFuelSaverResult : DOBaseCustom
    {
        #region declarations

        /// <summary>
        /// Backing field for Id, the one value that Default never touches, ToXml never writes and
        /// neither loader reads, so it keeps its value across FromXml and FromDataSet.
        /// </summary>
        private Guid _id;
        /// <summary>
        /// Defaults to 0, not -1 like most other whole-number fields, so input without an error
        /// code reads as code 0.
        /// </summary>
        private int _errorCode;
        private string _explanation;
        private string _labelVersion;
        private string _labelID;
        /// <summary>
        /// Preferred over _labelID by LabelReferenceCaption whenever it holds any non-whitespace
        /// text.
        /// </summary>
        private string _iDmatched;
        /// <summary>
        /// Date fields start at GeneralConstants.MinimumDate rather than a nullable value, so that
        /// sentinel date is what marks a date as not loaded.
        /// </summary>
        private DateTime _lastRegUpdate;
        private string _modelCode;
        private int _variant;
        private string _make;
        private string _model;
        private string _subModel;
        private string _vehicleType;
        private int _seats;
        private int _doors;
        private string _labelFormat;
        private string _fuelType;
        private int _engineSize;
        private int _enginePower;
        private string _transmission;
        private string _drive;
        private int _weight;
        /// <summary>
        /// Stores a rating doubled into a whole number; FuelRating reads and writes it halved, so 7
        /// here is a rating of 3.5.
        /// </summary>
        private int _fuelStars;
        private string _fuelStarsText;
        private decimal _fuelConsumption;
        private string _fuelEconomyDisclaimer;
        private string _fuelEconomyText;
        private decimal _yearlyCost;
        private decimal _rucRate;
        private decimal _ruc;
        /// <summary>
        /// Same doubled storage as _fuelStars, exposed halved through CO2Rating.
        /// </summary>
        private int _co2Stars;
        private string _cO2Text;
        private string _cO2StarsText;
        private int _cO2;
        private int _cO2Max;
        private decimal _yearlyCO2;
        /// <summary>
        /// Doubled storage behind PollutantsRating; FromXml looks it up with an XPath evaluated
        /// from the document node rather than under the root element.
        /// </summary>
        private int _pollutantsStars;
        private string _TestRegime;
        /// <summary>
        /// Doubled storage behind DriverSafetyRating.
        /// </summary>
        private int _driverSafetyStars;
        private string _driverSafetyTest;
        private string _driverSafetyDisclaimerLong;
        private int _electricRange;
        private decimal _electricConsumption;
        private string _fuelPromoBadge;
        private string _annFuelCostText;
        private string _safetyPromoBadge;
        /// <summary>
        /// Stored as is with no halved rating property, and defaulted to 0 instead of -1.
        /// </summary>
        private int _safetyStars;
        private string _safetyStarsText;
        private string _likeVehicle;
        /// <summary>
        /// Defaults to -1 and is written by ToXml, but neither FromXml nor FromDataSet assigns it,
        /// so only a caller changes it.
        /// </summary>
        private int _item;
        private string _vIN;
        private string _chassis;
        private string _plate;
        private int _mvrYear;
        private int _mvrFirstNZreg;
        private string _mvrOrigCntry;
        private string _mvrPrevCntry;
        private string _mvrRegType;
        /// <summary>
        /// Both expiry dates are read through DateTime.TryParse; text it cannot parse keeps
        /// GeneralConstants.MinimumDate.
        /// </summary>
        private DateTime _mvrRegExpires;
        private DateTime _mvrWOFExpires;
        private int _mvrODO;
        private int _mvrOwners;
        private int _mvrTotOwners;
        private string _mvrColourBase;
        private string _mvrColourSecondary;
        private string _mvrRegMake;
        private string _mvrRegModel;
        private string _mvrRegSubModel;
        private string _submodelSpec;
        /// <summary>
        /// The clean-vehicle text, indicator, both amounts and the long disclaimer are the values
        /// FromDataSet either reads from the row or replaces with fixed constants depending on the
        /// date passed in; the promo badge and _cO2Disclaimer are read from the row in both cases.
        /// </summary>
        private string _cleanVehicleText;
        private string _cleanVehicleInd;
        private decimal _cleanVehicleAmount;
        private decimal _cleanVehicleAmountMax;
        private string _cO2Disclaimer;
        private string _cleanVehicleDisclaimerLong;
        private string _cleanVehiclePromoBadge;
        #endregion

        #region constructor

        /// <summary>
        /// Delegates with init set to true, so a plain new object goes through the same Initialize
        /// and Default steps as the other constructor.
        /// </summary>
        public DOFuelSaverResult() : this(true)
        {
        }

        /// <summary>
        /// base(init) runs first, then Initialize with the same flag, and only after that Default;
        /// Default runs whatever init is, so even an object built with false starts at the sentinel
        /// values.
        /// </summary>
        public DOFuelSaverResult(bool init) : base(init)
        {
            this.Initialize(init);
            // Default assigns through the setters, so if StopPersistence refuses an assignment
            // here, that field keeps its CLR default instead: null for strings, 0 for numbers,
            // DateTime.MinValue for dates.
            this.Default();
        }

        #endregion

        #region properties

        /// <summary>
        /// The only setter that writes straight to its field, skipping StopPersistence and never
        /// calling SetPersistenceStatusDirty.
        /// </summary>
        public override Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Default sets 0; both loaders keep 0 when the element or column is missing or its text is
        /// not a whole number.
        /// </summary>
        public int ErrorCode
        {
            get { return _errorCode; }
            set
            {
                // When StopPersistence returns true the new value is dropped and
                // SetPersistenceStatusDirty is not called; otherwise the field is stored first and
                // the dirty call follows. Each stored property below except Id uses this same
                // three-step shape, so a new property should copy it to keep loading and
                // defaulting behind the same check.
                if (StopPersistence(_errorCode, value)) { return; }
                _errorCode = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Empty by default; from a DataSet, a DBNull cell also gives an empty string because
        /// DBNull.ToString returns String.Empty, so both cases look the same to callers.
        /// </summary>
        public string Explanation
        {
            get { return _explanation; }
            set
            {
                if (StopPersistence(_explanation, value)) { return; }
                _explanation = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Read from the NodeLabelVersion element or column as raw text; strings are never parsed,
        /// so any text found, even an empty one, replaces the default.
        /// </summary>
        public string LabelVersion
        {
            get { return _labelVersion; }
            set
            {
                if (StopPersistence(_labelVersion, value)) { return; }
                _labelVersion = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Shown by LabelReferenceCaption only when IDmatched is null, empty or whitespace.
        /// </summary>
        public string LabelID
        {
            get { return _labelID; }
            set
            {
                if (StopPersistence(_labelID, value)) { return; }
                _labelID = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Loaded from NodeIDmatched in both loaders; any non-blank value here takes precedence
        /// over LabelID in LabelReferenceCaption.
        /// </summary>
        public string IDmatched
        {
            get { return _iDmatched; }
            set
            {
                if (StopPersistence(_iDmatched, value)) { return; }
                _iDmatched = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Parsed with DateTime.TryParse, which follows the current culture, so the same text can
        /// load as different dates on hosts with different culture settings.
        /// </summary>
        public DateTime LastRegUpdate
        {
            get { return _lastRegUpdate; }
            set
            {
                if (StopPersistence(_lastRegUpdate, value)) { return; }
                _lastRegUpdate = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// FromDataSet removes every DoubleSquareBrackets occurrence and trims the result, while
        /// FromXml stores the element text unchanged, so the two loaders can give different values
        /// for the same source text.
        /// </summary>
        public string ModelCode
        {
            get { return _modelCode; }
            set
            {
                if (StopPersistence(_modelCode, value)) { return; }
                _modelCode = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// -1 until loaded; int.TryParse accepts surrounding whitespace and a leading sign, so " 12
        /// " loads as 12 while "12a" keeps -1.
        /// </summary>
        public int Variant
        {
            get { return _variant; }
            set
            {
                if (StopPersistence(_variant, value)) { return; }
                _variant = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Plain text copied as found, with no trimming or case change; Model and SubModel below
        /// follow the same rule under their own constants.
        /// </summary>
        public string Make
        {
            get { return _make; }
            set
            {
                if (StopPersistence(_make, value)) { return; }
                _make = value;
                SetPersistenceStatusDirty();
            }
        }
        public string Model
        {
            get { return _model; }
            set
            {
                if (StopPersistence(_model, value)) { return; }
                _model = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Text copied from NodeSubModel; this is separate from MvrRegSubModel and SubmodelSpec,
        /// which come from other constants.
        /// </summary>
        public string SubModel
        {
            get { return _subModel; }
            set
            {
                if (StopPersistence(_subModel, value)) { return; }
                _subModel = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Text copied from NodeVehicleType with an empty default.
        /// </summary>
        public string VehicleType
        {
            get { return _vehicleType; }
            set
            {
                if (StopPersistence(_vehicleType, value)) { return; }
                _vehicleType = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// "5" loads as 5; "5.0" fails int.TryParse and leaves -1, because integer parsing rejects
        /// a decimal point.
        /// </summary>
        public int Seats
        {
            get { return _seats; }
            set
            {
                if (StopPersistence(_seats, value)) { return; }
                _seats = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Same -1 sentinel and whole-number parsing as Seats.
        /// </summary>
        public int Doors
        {
            get { return _doors; }
            set
            {
                if (StopPersistence(_doors, value)) { return; }
                _doors = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Text value with an empty default, copied from NodeLabelFormat without trimming.
        /// </summary>
        public string LabelFormat
        {
            get { return _labelFormat; }
            set
            {
                if (StopPersistence(_labelFormat, value)) { return; }
                _labelFormat = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Text copied from NodeFuelType; nothing in this class checks it against a fixed set of
        /// values.
        /// </summary>
        public string FuelType
        {
            get { return _fuelType; }
            set
            {
                if (StopPersistence(_fuelType, value)) { return; }
                _fuelType = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Whole number only; text beyond int range such as 3000000000 makes TryParse fail, so the
        /// field stays -1 rather than wrapping round.
        /// </summary>
        public int EngineSize
        {
            get { return _engineSize; }
            set
            {
                if (StopPersistence(_engineSize, value)) { return; }
                _engineSize = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Same whole-number parsing and -1 sentinel as EngineSize.
        /// </summary>
        public int EnginePower
        {
            get { return _enginePower; }
            set
            {
                if (StopPersistence(_enginePower, value)) { return; }
                _enginePower = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Text copied from NodeTransmission with an empty default.
        /// </summary>
        public string Transmission
        {
            get { return _transmission; }
            set
            {
                if (StopPersistence(_transmission, value)) { return; }
                _transmission = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Text copied from NodeDrive with an empty default.
        /// </summary>
        public string Drive
        {
            get { return _drive; }
            set
            {
                if (StopPersistence(_drive, value)) { return; }
                _drive = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Whole number with a -1 sentinel; a decimal such as "1500.5" is rejected and leaves -1.
        /// </summary>
        public int Weight
        {
            get { return _weight; }
            set
            {
                if (StopPersistence(_weight, value)) { return; }
                _weight = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Setting FuelRating also lands here, so a rating assignment goes through the same
        /// StopPersistence check.
        /// </summary>
        public int FuelStars
        {
            get { return _fuelStars; }
            set
            {
                if (StopPersistence(_fuelStars, value)) { return; }
                _fuelStars = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Text that goes with FuelStars; it is stored separately and not derived from the star
        /// count.
        /// </summary>
        public string FuelStarsText
        {
            get { return _fuelStarsText; }
            set
            {
                if (StopPersistence(_fuelStarsText, value)) { return; }
                _fuelStarsText = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Decimal parsed with the current culture; under a culture that uses a comma as decimal
        /// separator, "5.5" may load as a different value, and ToXml writes it back with that
        /// culture's separator too.
        /// </summary>
        public decimal FuelConsumption
        {
            get { return _fuelConsumption; }
            set
            {
                if (StopPersistence(_fuelConsumption, value)) { return; }
                _fuelConsumption = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Text read from NodeFuelEconomyDisclaimer; ToXml writes it right after FuelConsumption.
        /// </summary>
        public string FuelEconomyDisclaimer
        {
            get { return _fuelEconomyDisclaimer; }
            set
            {
                if (StopPersistence(_fuelEconomyDisclaimer, value)) { return; }
                _fuelEconomyDisclaimer = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Text read from NodeFuelEconomyText with an empty default.
        /// </summary>
        public string FuelEconomyText
        {
            get { return _fuelEconomyText; }
            set
            {
                if (StopPersistence(_fuelEconomyText, value)) { return; }
                _fuelEconomyText = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// -1 until loaded, with the same culture-dependent decimal parsing as FuelConsumption.
        /// </summary>
        public decimal YearlyCost
        {
            get { return _yearlyCost; }
            set
            {
                if (StopPersistence(_yearlyCost, value)) { return; }
                _yearlyCost = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Decimal with a -1 sentinel, read from NodeRUCRate in both loaders.
        /// </summary>
        public decimal RUCRate
        {
            get { return _rucRate; }
            set
            {
                if (StopPersistence(_rucRate, value)) { return; }
                _rucRate = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Decimal with a -1 sentinel, read from NodeRUC; nothing here computes it from RUCRate.
        /// </summary>
        public decimal RUC
        {
            get { return _ruc; }
            set
            {
                if (StopPersistence(_ruc, value)) { return; }
                _ruc = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Doubled storage; CO2Rating halves it, so the default -1 reads as -0.5.
        /// </summary>
        public int CO2Stars
        {
            get { return _co2Stars; }
            set
            {
                if (StopPersistence(_co2Stars, value)) { return; }
                _co2Stars = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Text read from NodeCO2Text with an empty default.
        /// </summary>
        public string CO2Text
        {
            get { return _cO2Text; }
            set
            {
                if (StopPersistence(_cO2Text, value)) { return; }
                _cO2Text = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Text read from NodeCO2StarsText; stored apart from CO2Stars and not derived from it.
        /// </summary>
        public string CO2StarsText
        {
            get { return _cO2StarsText; }
            set
            {
                if (StopPersistence(_cO2StarsText, value)) { return; }
                _cO2StarsText = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Whole number; decimal text such as "120.5" fails int.TryParse and keeps -1.
        /// </summary>
        public int CO2
        {
            get { return _cO2; }
            set
            {
                if (StopPersistence(_cO2, value)) { return; }
                _cO2 = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Starts at 0 rather than -1, so an unloaded maximum and a loaded 0 look the same.
        /// </summary>
        public int CO2Max
        {
            get { return _cO2Max; }
            set
            {
                if (StopPersistence(_cO2Max, value)) { return; }
                _cO2Max = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Decimal that drives CO2YearlyCaption, which stays empty unless this value is above 0.
        /// </summary>
        public decimal YearlyCO2
        {
            get { return _yearlyCO2; }
            set
            {
                if (StopPersistence(_yearlyCO2, value)) { return; }
                _yearlyCO2 = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// FromDataSet reads the NodePollutantsStars column, while FromXml uses the
        /// NodePollutantsStarsAll path from the document node.
        /// </summary>
        public int PollutantsStars
        {
            get { return _pollutantsStars; }
            set
            {
                if (StopPersistence(_pollutantsStars, value)) { return; }
                _pollutantsStars = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Reads and writes _TestRegime; it has no link to CO2TestRegime, which returns a constant.
        /// </summary>
        public string TestRegime
        {
            get { return _TestRegime; }
            set
            {
                if (StopPersistence(_TestRegime, value)) { return; }
                _TestRegime = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Doubled storage behind DriverSafetyRating, with a -1 default.
        /// </summary>
        public int DriverSafetyStars
        {
            get { return _driverSafetyStars; }
            set
            {
                if (StopPersistence(_driverSafetyStars, value)) { return; }
                _driverSafetyStars = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Text read from NodeDriverSafetyTest with an empty default.
        /// </summary>
        public string DriverSafetyTest
        {
            get { return _driverSafetyTest; }
            set
            {
                if (StopPersistence(_driverSafetyTest, value)) { return; }
                _driverSafetyTest = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Long text read from NodeDriverSafetyDisclaimerLong; InnerText escaping in ToXml keeps
        /// markup characters in it from breaking the output.
        /// </summary>
        public string DriverSafetyDisclaimerLong
        {
            get { return _driverSafetyDisclaimerLong; }
            set
            {
                if (StopPersistence(_driverSafetyDisclaimerLong, value)) { return; }
                _driverSafetyDisclaimerLong = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Whole number with a -1 sentinel, so a vehicle with no value loaded reads -1 rather than
        /// 0.
        /// </summary>
        public int ElectricRange
        {
            get { return _electricRange; }
            set
            {
                if (StopPersistence(_electricRange, value)) { return; }
                _electricRange = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Decimal with a -1 sentinel and culture-dependent parsing.
        /// </summary>
        public decimal ElectricConsumption
        {
            get { return _electricConsumption; }
            set
            {
                if (StopPersistence(_electricConsumption, value)) { return; }
                _electricConsumption = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Text read from NodeFuelPromoBadge with an empty default.
        /// </summary>
        public string FuelPromoBadge
        {
            get { return _fuelPromoBadge; }
            set
            {
                if (StopPersistence(_fuelPromoBadge, value)) { return; }
                _fuelPromoBadge = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Text read from NodeAnnFuelCostText; it is not computed from YearlyCost.
        /// </summary>
        public string AnnFuelCostText
        {
            get { return _annFuelCostText; }
            set
            {
                if (StopPersistence(_annFuelCostText, value)) { return; }
                _annFuelCostText = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Text read from NodeSafetyPromoBadge with an empty default.
        /// </summary>
        public string SafetyPromoBadge
        {
            get { return _safetyPromoBadge; }
            set
            {
                if (StopPersistence(_safetyPromoBadge, value)) { return; }
                _safetyPromoBadge = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Unlike the other star fields, Default() sets SafetyStars to 0 rather than -1.
        /// </summary>
        public int SafetyStars
        {
            get { return _safetyStars; }
            set
            {
                if (StopPersistence(_safetyStars, value)) { return; }
                _safetyStars = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Text read from NodeSafetyStarsText, stored apart from SafetyStars.
        /// </summary>
        public string SafetyStarsText
        {
            get { return _safetyStarsText; }
            set
            {
                if (StopPersistence(_safetyStarsText, value)) { return; }
                _safetyStarsText = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Text read from NodeLikeVehicle; ToXml writes it just before Item.
        /// </summary>
        public string LikeVehicle
        {
            get { return _likeVehicle; }
            set
            {
                if (StopPersistence(_likeVehicle, value)) { return; }
                _likeVehicle = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Written by ToXml under NodeItem; neither loader assigns it, so it holds -1 or whatever a
        /// caller set.
        /// </summary>
        public int Item
        {
            get { return _item; }
            set
            {
                if (StopPersistence(_item, value)) { return; }
                _item = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// ToXml writes under NodeVIN but both loaders read NodeVINSource, so which names match up
        /// depends on those two constants.
        /// </summary>
        public string VIN
        {
            get { return _vIN; }
            set
            {
                if (StopPersistence(_vIN, value)) { return; }
                _vIN = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Read and written under the same NodeChassis constant.
        /// </summary>
        public string Chassis
        {
            get { return _chassis; }
            set
            {
                if (StopPersistence(_chassis, value)) { return; }
                _chassis = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Read and written under NodePlate; the text is copied without trimming.
        /// </summary>
        public string Plate
        {
            get { return _plate; }
            set
            {
                if (StopPersistence(_plate, value)) { return; }
                _plate = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Whole number with a -1 sentinel, read from NodeMvrYear in both loaders.
        /// </summary>
        public int MvrYear
        {
            get { return _mvrYear; }
            set
            {
                if (StopPersistence(_mvrYear, value)) { return; }
                _mvrYear = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Whole number read from NodeMvrFirstNZreg; text that is not a whole number leaves -1.
        /// </summary>
        public int MvrFirstNZreg
        {
            get { return _mvrFirstNZreg; }
            set
            {
                if (StopPersistence(_mvrFirstNZreg, value)) { return; }
                _mvrFirstNZreg = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Both loaders read NodeMvrOrigCntrySource while ToXml writes NodeMvrOrigCntry;
        /// MvrPrevCntry below is handled the same way with its own constants.
        /// </summary>
        public string MvrOrigCntry
        {
            get { return _mvrOrigCntry; }
            set
            {
                if (StopPersistence(_mvrOrigCntry, value)) { return; }
                _mvrOrigCntry = value;
                SetPersistenceStatusDirty();
            }
        }
        public string MvrPrevCntry
        {
            get { return _mvrPrevCntry; }
            set
            {
                if (StopPersistence(_mvrPrevCntry, value)) { return; }
                _mvrPrevCntry = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Loaders read NodeMvrRegTypeSource; ToXml writes NodeMvrRegType.
        /// </summary>
        public string MvrRegType
        {
            get { return _mvrRegType; }
            set
            {
                if (StopPersistence(_mvrRegType, value)) { return; }
                _mvrRegType = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// FromDataSet reads the column named by NodeMvrRegExpiresColumn, while FromXml and ToXml
        /// use NodeMvrRegExpires.
        /// </summary>
        public DateTime MvrRegExpires
        {
            get { return _mvrRegExpires; }
            set
            {
                if (StopPersistence(_mvrRegExpires, value)) { return; }
                _mvrRegExpires = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Date with the MinimumDate sentinel, read under NodeMvrWOFExpires in both loaders.
        /// </summary>
        public DateTime MvrWOFExpires
        {
            get { return _mvrWOFExpires; }
            set
            {
                if (StopPersistence(_mvrWOFExpires, value)) { return; }
                _mvrWOFExpires = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Three constants meet here: ToXml and FromDataSet use NodeMvrODO, FromXml uses
        /// NodeMvrODOXml.
        /// </summary>
        public int MvrODO
        {
            get { return _mvrODO; }
            set
            {
                if (StopPersistence(_mvrODO, value)) { return; }
                _mvrODO = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Loaders read NodeMvrOwnersSource; ToXml writes NodeMvrOwners.
        /// </summary>
        public int MvrOwners
        {
            get { return _mvrOwners; }
            set
            {
                if (StopPersistence(_mvrOwners, value)) { return; }
                _mvrOwners = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// FromXml reads NodeMvrTotOwnersXml, while FromDataSet and ToXml use NodeMvrTotOwners.
        /// </summary>
        public int MvrTotOwners
        {
            get { return _mvrTotOwners; }
            set
            {
                if (StopPersistence(_mvrTotOwners, value)) { return; }
                _mvrTotOwners = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Loaders read NodeMvrColourBaseSource; ToXml writes NodeMvrColourBase.
        /// </summary>
        public string MvrColourBase
        {
            get { return _mvrColourBase; }
            set
            {
                if (StopPersistence(_mvrColourBase, value)) { return; }
                _mvrColourBase = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Same Source-constant reading as MvrColourBase, under its own constant.
        /// </summary>
        public string MvrColourSecondary
        {
            get { return _mvrColourSecondary; }
            set
            {
                if (StopPersistence(_mvrColourSecondary, value)) { return; }
                _mvrColourSecondary = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Loaders read NodeMvrRegMakeSource; separate from Make, which comes from NodeMake.
        /// </summary>
        public string MvrRegMake
        {
            get { return _mvrRegMake; }
            set
            {
                if (StopPersistence(_mvrRegMake, value)) { return; }
                _mvrRegMake = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Written by ToXml under NodeMvrRegModel; empty until assigned.
        /// </summary>
        public string MvrRegModel
        {
            get { return _mvrRegModel; }
            set
            {
                if (StopPersistence(_mvrRegModel, value)) { return; }
                _mvrRegModel = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Loaders read NodeMvrRegSubModelSource; ToXml writes NodeMvrRegSubModel.
        /// </summary>
        public string MvrRegSubModel
        {
            get { return _mvrRegSubModel; }
            set
            {
                if (StopPersistence(_mvrRegSubModel, value)) { return; }
                _mvrRegSubModel = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Loaders read NodeSubmodelSpecSource; ToXml writes NodeSubmodelSpec.
        /// </summary>
        public string SubmodelSpec
        {
            get { return _submodelSpec; }
            set
            {
                if (StopPersistence(_submodelSpec, value)) { return; }
                _submodelSpec = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// In FromDataSet this becomes the NA constant from the cutoff date on; before it, the row
        /// value is used.
        /// </summary>
        public string CleanVehicleText
        {
            get { return _cleanVehicleText; }
            set
            {
                if (StopPersistence(_cleanVehicleText, value)) { return; }
                _cleanVehicleText = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Handled like CleanVehicleText: NA from the cutoff date on, the row value before it.
        /// </summary>
        public string CleanVehicleInd
        {
            get { return _cleanVehicleInd; }
            set
            {
                if (StopPersistence(_cleanVehicleInd, value)) { return; }
                _cleanVehicleInd = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// In FromDataSet before the cutoff, read from NodeCleanVehicleAmountNoNull with 0 as
        /// fallback; from the cutoff on, forced to 0; FromXml uses NodeCleanVehicleAmount.
        /// </summary>
        public decimal CleanVehicleAmount
        {
            get { return _cleanVehicleAmount; }
            set
            {
                if (StopPersistence(_cleanVehicleAmount, value)) { return; }
                _cleanVehicleAmount = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Same handling as CleanVehicleAmount, using the NodeCleanVehicleAmountMaxNoNull column in
        /// FromDataSet.
        /// </summary>
        public decimal CleanVehicleAmountMax
        {
            get { return _cleanVehicleAmountMax; }
            set
            {
                if (StopPersistence(_cleanVehicleAmountMax, value)) { return; }
                _cleanVehicleAmountMax = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Read from the row in both FromDataSet branches, unlike the clean-vehicle values next to
        /// it.
        /// </summary>
        public string CO2Disclaimer
        {
            get { return _cO2Disclaimer; }
            set
            {
                if (StopPersistence(_cO2Disclaimer, value)) { return; }
                _cO2Disclaimer = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// From the cutoff date on, FromDataSet sets this to the NCWOFCarbonDiscount constant
        /// instead of the row value.
        /// </summary>
        public string CleanVehicleDisclaimerLong
        {
            get { return _cleanVehicleDisclaimerLong; }
            set
            {
                if (StopPersistence(_cleanVehicleDisclaimerLong, value)) { return; }
                _cleanVehicleDisclaimerLong = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Read from the row in both FromDataSet branches; the date switch does not touch it.
        /// </summary>
        public string CleanVehiclePromoBadge
        {
            get { return _cleanVehiclePromoBadge; }
            set
            {
                if (StopPersistence(_cleanVehiclePromoBadge, value)) { return; }
                _cleanVehiclePromoBadge = value;
                SetPersistenceStatusDirty();
            }
        }

        #endregion

        #region methods
        /// <summary>
        /// Puts every field into its "no value" state: empty strings, -1 for most numbers, and
        /// GeneralConstants.MinimumDate for dates. CO2Max, SafetyStars, CleanVehicleAmount and
        /// CleanVehicleAmountMax are set to 0. Id is not listed here and keeps its value.
        /// Every assignment goes through the property setter and so through StopPersistence.
        /// </summary>
        private void Default()
        {
            // ErrorCode is a fifth 0 default, besides the four the summary names.
            this.ErrorCode = 0;
            this.Explanation = String.Empty;
            this.LabelVersion = String.Empty;
            this.LabelID = String.Empty;
            this.IDmatched = String.Empty;
            // All three date fields share this sentinel, so comparing with
            // GeneralConstants.MinimumDate detects a date that was never loaded.
            this.LastRegUpdate = GeneralConstants.MinimumDate;
            this.ModelCode = String.Empty;
            // -1 lets a loaded 0 be told apart from a value never loaded; the loaders pass this -1
            // back as their fallback.
            this.Variant = -1;
            this.Make = String.Empty;
            this.Model = String.Empty;
            this.SubModel = String.Empty;
            this.VehicleType = String.Empty;
            this.Seats = -1;
            this.Doors = -1;
            this.LabelFormat = String.Empty;
            this.FuelType = String.Empty;
            this.EngineSize = -1;
            this.EnginePower = -1;
            this.Transmission = String.Empty;
            this.Drive = String.Empty;
            this.Weight = -1;
            // With -1 stored, FuelRating reads -0.5 until a value is loaded.
            this.FuelStars = -1;
            this.FuelConsumption = -1;
            this.YearlyCost = -1;
            this.RUCRate = -1;
            this.RUC = -1;
            this.CO2Stars = -1;
            this.CO2 = -1;
            this.CO2Max = 0;
            this.SafetyStars = 0;
            this.CleanVehicleAmount = 0;
            this.CleanVehicleAmountMax = 0;
            // Strings get String.Empty rather than null, which lets ToXml call ToString on every
            // property of a fresh object without throwing.
            this.CO2StarsText = String.Empty;
            this.CO2Text = String.Empty;
            this.CleanVehicleText = String.Empty;
            this.CleanVehicleInd = String.Empty;
            this.CO2Disclaimer = String.Empty;
            this.CleanVehicleDisclaimerLong = String.Empty;
            this.CleanVehiclePromoBadge = String.Empty;
            this.FuelStarsText = String.Empty;
            this.AnnFuelCostText = String.Empty;
            this.FuelEconomyText = String.Empty;
            this.FuelEconomyDisclaimer = String.Empty;
            this.SafetyStarsText = String.Empty;
            this.DriverSafetyDisclaimerLong = String.Empty;
            // -1 here makes CO2YearlyCaption return an empty string until a positive value is
            // loaded.
            this.YearlyCO2 = -1;
            this.PollutantsStars = -1;
            this.TestRegime = String.Empty;
            this.DriverSafetyStars = -1;
            this.DriverSafetyTest = String.Empty;
            this.ElectricRange = -1;
            this.ElectricConsumption = -1;
            this.FuelPromoBadge = String.Empty;
            this.SafetyPromoBadge = String.Empty;
            this.LikeVehicle = String.Empty;
            this.Item = -1;
            this.VIN = String.Empty;
            this.Chassis = String.Empty;
            this.Plate = String.Empty;
            this.MvrYear = -1;
            this.MvrFirstNZreg = -1;
            this.MvrOrigCntry = String.Empty;
            this.MvrPrevCntry = String.Empty;
            this.MvrRegType = String.Empty;
            this.MvrRegExpires = GeneralConstants.MinimumDate;
            this.MvrWOFExpires = GeneralConstants.MinimumDate;
            this.MvrODO = -1;
            this.MvrTotOwners = -1;
            this.MvrOwners = -1;
            this.MvrColourBase = String.Empty;
            this.MvrColourSecondary = String.Empty;
            this.MvrRegMake = String.Empty;
            this.MvrRegModel = String.Empty;
            this.MvrRegSubModel = String.Empty;
            this.SubmodelSpec = String.Empty;
        }

        /// <summary>
        /// Builds a new XmlDocument each call, so repeated calls do not share state; the result has
        /// one root element named by NodeFuelSaverResult and one child per listed property, in the
        /// order of the calls below, with no XML declaration because none is added.
        /// </summary>
        public string ToXml()
        {
            XmlDocument document = new XmlDocument();

            XmlNode root = document.CreateElement(FuelSaverResultConstants.NodeFuelSaverResult);
            document.AppendChild(root);

            // Each int, decimal and DateTime is boxed to object and turned into text by Add; a
            // string property that a caller set to null would make Add throw.
            this.Add(root, FuelSaverResultConstants.NodeErrorCode, this.ErrorCode);
            this.Add(root, FuelSaverResultConstants.NodeExplanation, this.Explanation);
            this.Add(root, FuelSaverResultConstants.NodeLabelVersion, this.LabelVersion);
            this.Add(root, FuelSaverResultConstants.NodeLabelID, this.LabelID);
            this.Add(root, FuelSaverResultConstants.NodeIDmatched, this.IDmatched);
            this.Add(root, FuelSaverResultConstants.NodeLastRegUpdate, this.LastRegUpdate);
            this.Add(root, FuelSaverResultConstants.NodeModelCode, this.ModelCode);
            this.Add(root, FuelSaverResultConstants.NodeVariant, this.Variant);
            this.Add(root, FuelSaverResultConstants.NodeMake, this.Make);
            this.Add(root, FuelSaverResultConstants.NodeModel, this.Model);
            this.Add(root, FuelSaverResultConstants.NodeSubModel, this.SubModel);
            this.Add(root, FuelSaverResultConstants.NodeVehicleType, this.VehicleType);
            this.Add(root, FuelSaverResultConstants.NodeSeats, this.Seats);
            this.Add(root, FuelSaverResultConstants.NodeDoors, this.Doors);
            this.Add(root, FuelSaverResultConstants.NodeLabelFormat, this.LabelFormat);
            this.Add(root, FuelSaverResultConstants.NodeFuelType, this.FuelType);
            this.Add(root, FuelSaverResultConstants.NodeEngineSize, this.EngineSize);
            this.Add(root, FuelSaverResultConstants.NodeEnginePower, this.EnginePower);
            this.Add(root, FuelSaverResultConstants.NodeTransmission, this.Transmission);
            this.Add(root, FuelSaverResultConstants.NodeDrive, this.Drive);
            this.Add(root, FuelSaverResultConstants.NodeWeight, this.Weight);
            // The CO2 and clean-vehicle group is written before the fuel group; element order
            // follows these calls, not the field declarations.
            this.Add(root, FuelSaverResultConstants.NodeCO2Stars, this.CO2Stars);
            this.Add(root, FuelSaverResultConstants.NodeCO2StarsText, this.CO2StarsText);
            this.Add(root, FuelSaverResultConstants.NodeCO2Text, this.CO2Text);
            this.Add(root, FuelSaverResultConstants.NodeCO2, this.CO2);
            this.Add(root, FuelSaverResultConstants.NodeCO2Max, this.CO2Max);
            this.Add(root, FuelSaverResultConstants.NodeYearlyCO2, this.YearlyCO2);
            this.Add(root, FuelSaverResultConstants.NodeCleanVehicleText, this.CleanVehicleText);
            this.Add(root, FuelSaverResultConstants.NodeCleanVehicleInd, this.CleanVehicleInd);
            this.Add(root, FuelSaverResultConstants.NodeCleanVehicleAmount, this.CleanVehicleAmount);
            this.Add(root, FuelSaverResultConstants.NodeCleanVehicleAmountMax, this.CleanVehicleAmountMax);
            this.Add(root, FuelSaverResultConstants.NodeCO2Disclaimer, this.CO2Disclaimer);
            this.Add(root, FuelSaverResultConstants.NodeCleanVehicleDisclaimerLong, this.CleanVehicleDisclaimerLong);
            this.Add(root, FuelSaverResultConstants.NodeCleanVehiclePromoBadge, this.CleanVehiclePromoBadge);
            this.Add(root, FuelSaverResultConstants.NodeFuelStars, this.FuelStars);
            this.Add(root, FuelSaverResultConstants.NodeFuelStarsText, this.FuelStarsText);
            this.Add(root, FuelSaverResultConstants.NodeFuelPromoBadge, this.FuelPromoBadge);
            this.Add(root, FuelSaverResultConstants.NodeAnnFuelCostText, this.AnnFuelCostText);
            this.Add(root, FuelSaverResultConstants.NodeYearlyCost, this.YearlyCost);
            this.Add(root, FuelSaverResultConstants.NodeRUCRate, this.RUCRate);
            this.Add(root, FuelSaverResultConstants.NodeRUC, this.RUC);
            this.Add(root, FuelSaverResultConstants.NodeFuelEconomyText, this.FuelEconomyText);
            this.Add(root, FuelSaverResultConstants.NodeFuelConsumption, this.FuelConsumption);
            this.Add(root, FuelSaverResultConstants.NodeFuelEconomyDisclaimer, this.FuelEconomyDisclaimer);
            this.Add(root, FuelSaverResultConstants.NodeSafetyStars, this.SafetyStars);
            this.Add(root, FuelSaverResultConstants.NodeSafetyStarsText, this.SafetyStarsText);
            this.Add(root, FuelSaverResultConstants.NodeSafetyPromoBadge, this.SafetyPromoBadge);
            this.Add(root, FuelSaverResultConstants.NodeDriverSafetyStars, this.DriverSafetyStars);
            this.Add(root, FuelSaverResultConstants.NodeDriverSafetyTest, this.DriverSafetyTest);
            this.Add(root, FuelSaverResultConstants.NodeDriverSafetyDisclaimerLong, this.DriverSafetyDisclaimerLong);
            this.Add(root, FuelSaverResultConstants.NodePollutantsStars, this.PollutantsStars);
            this.Add(root, FuelSaverResultConstants.NodeTestRegime, this.TestRegime);
            this.Add(root, FuelSaverResultConstants.NodeElectricRange, this.ElectricRange);
            this.Add(root, FuelSaverResultConstants.NodeElectricConsumption, this.ElectricConsumption);
            this.Add(root, FuelSaverResultConstants.NodeLikeVehicle, this.LikeVehicle);
            this.Add(root, FuelSaverResultConstants.NodeItem, this.Item);
            this.Add(root, FuelSaverResultConstants.NodeVIN, this.VIN);
            this.Add(root, FuelSaverResultConstants.NodeChassis, this.Chassis);
            this.Add(root, FuelSaverResultConstants.NodePlate, this.Plate);
            // The vehicle-record group is written under the plain constants even where the loaders
            // read Source- or Xml-suffixed ones.
            this.Add(root, FuelSaverResultConstants.NodeMvrYear, this.MvrYear);
            this.Add(root, FuelSaverResultConstants.NodeMvrFirstNZreg, this.MvrFirstNZreg);
            this.Add(root, FuelSaverResultConstants.NodeMvrOrigCntry, this.MvrOrigCntry);
            this.Add(root, FuelSaverResultConstants.NodeMvrPrevCntry, this.MvrPrevCntry);
            this.Add(root, FuelSaverResultConstants.NodeMvrRegType, this.MvrRegType);
            this.Add(root, FuelSaverResultConstants.NodeMvrRegExpires, this.MvrRegExpires);
            this.Add(root, FuelSaverResultConstants.NodeMvrWOFExpires, this.MvrWOFExpires);
            this.Add(root, FuelSaverResultConstants.NodeMvrODO, this.MvrODO);
            this.Add(root, FuelSaverResultConstants.NodeMvrTotOwners, this.MvrTotOwners);
            this.Add(root, FuelSaverResultConstants.NodeMvrOwners, this.MvrOwners);
            this.Add(root, FuelSaverResultConstants.NodeMvrColourBase, this.MvrColourBase);
            this.Add(root, FuelSaverResultConstants.NodeMvrColourSecondary, this.MvrColourSecondary);
            this.Add(root, FuelSaverResultConstants.NodeMvrRegMake, this.MvrRegMake);
            this.Add(root, FuelSaverResultConstants.NodeMvrRegModel, this.MvrRegModel);
            this.Add(root, FuelSaverResultConstants.NodeMvrRegSubModel, this.MvrRegSubModel);
            this.Add(root, FuelSaverResultConstants.NodeSubmodelSpec, this.SubmodelSpec);

            // OuterXml returns the whole document as one string, with special characters in each
            // text already escaped by InnerText.
            return document.OuterXml;
        }

        /// <summary>
        /// Creates the element from the parent's OwnerDocument, which AppendChild requires, since a
        /// node created by a different XmlDocument cannot be appended.
        /// </summary>
        private void Add(XmlNode parent, string nodeName, object nodeValue)
        {
            XmlNode node = parent.OwnerDocument.CreateElement(nodeName);

            // ToString uses the current culture for numbers and dates, and nodeValue must not be
            // null or a NullReferenceException is thrown. Setting InnerText escapes characters
            // such as < and &.
            node.InnerText = nodeValue.ToString();

            parent.AppendChild(node);
        }


        /// <summary>
        /// Resets to defaults and then fills properties from the XML; ErrorCode through LikeVehicle
        /// use the same constants as ToXml, while several vehicle-record fields use Source- or
        /// Xml-suffixed constants.
        /// </summary>
        public void FromXml(string xml)
        {
            // Default runs before any parsing, so values from an earlier load never carry over
            // into fields the new XML lacks.
            this.Default();

            // A null or empty string leaves the object at its defaults without an error.
            if (!string.IsNullOrEmpty(xml))
            {
                XmlDocument document = new XmlDocument();
                // Malformed XML makes LoadXml throw XmlException; Default has already run by then,
                // so the object is left holding only sentinel values.
                document.LoadXml(xml);

                // Each call passes the property's current value, which Default just set, as the
                // fallback, and evaluates the constant as an XPath relative to the root element.
                this.ErrorCode = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeErrorCode, this.ErrorCode);
                this.Explanation = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeExplanation, this.Explanation);
                this.LabelVersion = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeLabelVersion, this.LabelVersion);
                this.LabelID = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeLabelID, this.LabelID);
                this.IDmatched = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeIDmatched, this.IDmatched);

                this.LastRegUpdate = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeLastRegUpdate, this.LastRegUpdate);

                this.ModelCode = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeModelCode, this.ModelCode);
                this.Variant = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeVariant, this.Variant);

                this.Make = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeMake, this.Make);
                this.Model = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeModel, this.Model);
                this.SubModel = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeSubModel, this.SubModel);

                this.VehicleType = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeVehicleType, this.VehicleType);
                this.Seats = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeSeats, this.Seats);
                this.Doors = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeDoors, this.Doors);

                this.LabelFormat = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeLabelFormat, this.LabelFormat);

                this.FuelType = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeFuelType, this.FuelType);
                this.EngineSize = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeEngineSize, this.EngineSize);
                this.EnginePower = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeEnginePower, this.EnginePower);
                this.Transmission = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeTransmission, this.Transmission);
                this.Drive = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeDrive, this.Drive);
                this.Weight = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeWeight, this.Weight);


                this.CO2Stars = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeCO2Stars, this.CO2Stars);
                this.CO2StarsText = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeCO2StarsText, this.CO2StarsText);
                this.CO2Text = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeCO2Text, this.CO2Text);
                this.CO2 = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeCO2, this.CO2);
                this.CO2Max = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeCO2Max, this.CO2Max);
                this.YearlyCO2 = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeYearlyCO2, this.YearlyCO2);
                this.CleanVehicleText = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeCleanVehicleText, this.CleanVehicleText);
                this.CleanVehicleInd = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeCleanVehicleInd, this.CleanVehicleInd);
                this.CleanVehicleAmount = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeCleanVehicleAmount, this.CleanVehicleAmount);
                this.CleanVehicleAmountMax = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeCleanVehicleAmountMax, this.CleanVehicleAmountMax);
                this.CO2Disclaimer = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeCO2Disclaimer, this.CO2Disclaimer);
                this.CleanVehicleDisclaimerLong = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeCleanVehicleDisclaimerLong, this.CleanVehicleDisclaimerLong);
                this.CleanVehiclePromoBadge = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeCleanVehiclePromoBadge, this.CleanVehiclePromoBadge);
                this.FuelStars = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeFuelStars, this.FuelStars);
                this.FuelStarsText = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeFuelStarsText, this.FuelStarsText);
                this.FuelPromoBadge = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeFuelPromoBadge, this.FuelPromoBadge);
                this.AnnFuelCostText = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeAnnFuelCostText, this.AnnFuelCostText);
                this.YearlyCost = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeYearlyCost, this.YearlyCost);
                this.RUCRate = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeRUCRate, this.RUCRate);
                this.RUC = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeRUC, this.RUC);
                this.FuelEconomyText = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeFuelEconomyText, this.FuelEconomyText);
                this.FuelConsumption = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeFuelConsumption, this.FuelConsumption);
                this.FuelEconomyDisclaimer = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeFuelEconomyDisclaimer, this.FuelEconomyDisclaimer);
                this.SafetyStars = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeSafetyStars, this.SafetyStars);
                this.SafetyStarsText = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeSafetyStarsText, this.SafetyStarsText);
                this.SafetyPromoBadge = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeSafetyPromoBadge, this.SafetyPromoBadge);
                this.DriverSafetyStars = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeDriverSafetyStars, this.DriverSafetyStars);
                this.DriverSafetyTest = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeDriverSafetyTest, this.DriverSafetyTest);
                this.DriverSafetyDisclaimerLong = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeDriverSafetyDisclaimerLong, this.DriverSafetyDisclaimerLong);
                // This lookup starts from the document node instead of DocumentElement, so the
                // XPath in NodePollutantsStarsAll is evaluated from the document itself rather
                // than from the root element.
                this.PollutantsStars = this.GetNodeValue(document, FuelSaverResultConstants.NodePollutantsStarsAll, this.PollutantsStars);
                this.TestRegime = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeTestRegime, this.TestRegime);
                this.ElectricRange = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeElectricRange, this.ElectricRange);
                this.ElectricConsumption = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeElectricConsumption, this.ElectricConsumption);
                this.LikeVehicle = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeLikeVehicle, this.LikeVehicle);

                // From here the vehicle-record fields read Source-suffixed constants, while ToXml
                // writes the plain ones.
                this.VIN = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeVINSource, this.VIN);
                this.Chassis = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeChassis, this.Chassis);
                this.MvrYear = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeMvrYear, this.MvrYear);
                this.MvrOrigCntry = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeMvrOrigCntrySource, this.MvrOrigCntry);
                this.MvrPrevCntry = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeMvrPrevCntrySource, this.MvrPrevCntry);
                this.Plate = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodePlate, this.Plate);
                this.MvrColourBase = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeMvrColourBaseSource, this.MvrColourBase);
                this.MvrColourSecondary = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeMvrColourSecondarySource, this.MvrColourSecondary);
                this.MvrRegMake = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeMvrRegMakeSource, this.MvrRegMake);
                this.MvrRegSubModel = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeMvrRegSubModelSource, this.MvrRegSubModel);
                this.SubmodelSpec = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeSubmodelSpecSource, this.SubmodelSpec);
                this.MvrFirstNZreg = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeMvrFirstNZreg, this.MvrFirstNZreg);
                this.MvrRegType = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeMvrRegTypeSource, this.MvrRegType);
                this.MvrRegExpires = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeMvrRegExpires, this.MvrRegExpires);
                this.MvrWOFExpires = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeMvrWOFExpires, this.MvrWOFExpires);
                // MvrODO and MvrTotOwners use Xml-suffixed constants here and nowhere else.
                this.MvrODO = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeMvrODOXml, this.MvrODO);
                this.MvrTotOwners = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeMvrTotOwnersXml, this.MvrTotOwners);
                this.MvrOwners = this.GetNodeValue(document.DocumentElement, FuelSaverResultConstants.NodeMvrOwnersSource, this.MvrOwners);
            }
        }

        /// <summary>
        /// SelectSingleNode treats nodeName as an XPath relative to parent and returns the first
        /// match, so duplicate elements resolve to the first one; a missing element returns the
        /// fallback unchanged.
        /// </summary>
        private string GetNodeValue(XmlNode parent, string nodeName, string nodeValueDefault)
        {
            XmlNode node = parent.SelectSingleNode(nodeName);

            if (node != null)
            {
                // InnerText is never null and joins all descendant text, so an empty element gives
                // an empty string, which replaces the fallback for strings.
                return GetClassValue(node.InnerText, nodeValueDefault);
            }
            else
            {
                return nodeValueDefault;
            }
        }

        /// <summary>
        /// Same lookup as the string overload; text that int.TryParse rejects, including an empty
        /// element, falls back to nodeValueDefault through GetClassValue.
        /// </summary>
        private int GetNodeValue(XmlNode parent, string nodeName, int nodeValueDefault)
        {
            XmlNode node = parent.SelectSingleNode(nodeName);

            if (node != null)
            {
                return GetClassValue(node.InnerText, nodeValueDefault);
            }
            else
            {
                return nodeValueDefault;
            }
        }


        /// <summary>
        /// Same lookup; decimal parsing follows the current culture, so a separator the culture
        /// does not expect can change or reject the value.
        /// </summary>
        private decimal GetNodeValue(XmlNode parent, string nodeName, decimal nodeValueDefault)
        {
            XmlNode node = parent.SelectSingleNode(nodeName);

            if (node != null)
            {
                return GetClassValue(node.InnerText, nodeValueDefault);
            }
            else
            {
                return nodeValueDefault;
            }
        }

        /// <summary>
        /// Same lookup; text DateTime.TryParse cannot read returns nodeValueDefault, normally
        /// GeneralConstants.MinimumDate.
        /// </summary>
        private DateTime GetNodeValue(XmlNode parent, string nodeName, DateTime nodeValueDefault)
        {
            XmlNode node = parent.SelectSingleNode(nodeName);

            if (node != null)
            {
                return GetClassValue(node.InnerText, nodeValueDefault);
            }
            else
            {
                return nodeValueDefault;
            }
        }

        /// <summary>
        /// Fills properties from the first row of the first table; currentDateTime is supplied by
        /// the caller and only decides how the clean-vehicle fields are filled.
        /// </summary>
        public void FromDataSet(DataSet ds, DateTime currentDateTime)
        {
            // Default runs even when ds is null or empty, so those inputs produce an object
            // holding only sentinel values.
            this.Default();

            // Each nested guard skips loading without throwing, so a null DataSet, no tables and
            // no rows all end the same way.
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Only Rows[0] is read; any further rows are ignored.
                        DataRow row = ds.Tables[0].Rows[0];

                        this.ErrorCode = this.GetNodeValue(row, FuelSaverResultConstants.NodeErrorCode, this.ErrorCode);
                        this.Explanation = this.GetNodeValue(row, FuelSaverResultConstants.NodeExplanation, this.Explanation);
                        this.LabelVersion = this.GetNodeValue(row, FuelSaverResultConstants.NodeLabelVersion, this.LabelVersion);
                        this.LabelID = this.GetNodeValue(row, FuelSaverResultConstants.NodeLabelID, this.LabelID);
                        this.IDmatched = this.GetNodeValue(row, FuelSaverResultConstants.NodeIDmatched, this.IDmatched);
                        this.LastRegUpdate = this.GetNodeValue(row, FuelSaverResultConstants.NodeLastRegUpdate, this.LastRegUpdate);
                        // A missing column yields the String.Empty default and a DBNull cell
                        // yields an empty string, so Replace and Trim always get a string; Trim
                        // runs after the removal, so whitespace exposed at either end by removing
                        // the brackets is dropped too.
                        this.ModelCode = this.GetNodeValue(row, FuelSaverResultConstants.NodeModelCode, this.ModelCode).Replace(FuelSaverResultConstants.DoubleSquareBrackets, FuelSaverResultConstants.Nothing).Trim();
                        this.Variant = this.GetNodeValue(row, FuelSaverResultConstants.NodeVariant, this.Variant);
                        this.Make = this.GetNodeValue(row, FuelSaverResultConstants.NodeMake, this.Make);
                        this.Model = this.GetNodeValue(row, FuelSaverResultConstants.NodeModel, this.Model);
                        this.SubModel = this.GetNodeValue(row, FuelSaverResultConstants.NodeSubModel, this.SubModel);
                        this.VehicleType = this.GetNodeValue(row, FuelSaverResultConstants.NodeVehicleType, this.VehicleType);
                        this.Seats = this.GetNodeValue(row, FuelSaverResultConstants.NodeSeats, this.Seats);
                        this.Doors = this.GetNodeValue(row, FuelSaverResultConstants.NodeDoors, this.Doors);
                        this.LabelFormat = this.GetNodeValue(row, FuelSaverResultConstants.NodeLabelFormat, this.LabelFormat);
                        this.FuelType = this.GetNodeValue(row, FuelSaverResultConstants.NodeFuelType, this.FuelType);
                        this.EngineSize = this.GetNodeValue(row, FuelSaverResultConstants.NodeEngineSize, this.EngineSize);
                        this.EnginePower = this.GetNodeValue(row, FuelSaverResultConstants.NodeEnginePower, this.EnginePower);
                        this.Transmission = this.GetNodeValue(row, FuelSaverResultConstants.NodeTransmission, this.Transmission);
                        this.Drive = this.GetNodeValue(row, FuelSaverResultConstants.NodeDrive, this.Drive);
                        this.Weight = this.GetNodeValue(row, FuelSaverResultConstants.NodeWeight, this.Weight);


                        this.CO2Stars = this.GetNodeValue(row, FuelSaverResultConstants.NodeCO2Stars, this.CO2Stars);
                        this.CO2StarsText = this.GetNodeValue(row, FuelSaverResultConstants.NodeCO2StarsText, this.CO2StarsText);
                        this.CO2Text = this.GetNodeValue(row, FuelSaverResultConstants.NodeCO2Text, this.CO2Text);
                        this.CO2 = this.GetNodeValue(row, FuelSaverResultConstants.NodeCO2, this.CO2);
                        this.CO2Max = this.GetNodeValue(row, FuelSaverResultConstants.NodeCO2Max, this.CO2Max);
                        this.YearlyCO2 = this.GetNodeValue(row, FuelSaverResultConstants.NodeYearlyCO2, this.YearlyCO2);

                        // The comparison is inclusive, so a currentDateTime exactly at the
                        // hard-coded cutoff already takes the constant branch; it is the passed-in
                        // value, not the clock, that is compared, so callers control which branch
                        // runs.
                        if (currentDateTime >= new DateTime(year: 2024, month: 1, day: 1))
                        {
                            // From the cutoff on, the row's clean-vehicle text, indicator, amounts
                            // and long disclaimer are ignored and replaced with NA, 0 and the
                            // NCWOFCarbonDiscount constant.
                            this.CleanVehicleText = FuelSaverResultConstants.NA;
                            this.CleanVehicleInd = FuelSaverResultConstants.NA;
                            this.CleanVehicleAmount = 0;
                            this.CleanVehicleAmountMax = 0;
                            this.CleanVehicleDisclaimerLong = FuelSaverResultConstants.NCWOFCarbonDiscount;
                        }
                        else
                        {
                            // Before the cutoff these five values come from the row, falling back
                            // to the defaults when a column is missing.
                            this.CleanVehicleText = this.GetNodeValue(row, FuelSaverResultConstants.NodeCleanVehicleText, this.CleanVehicleText);
                            this.CleanVehicleInd = this.GetNodeValue(row, FuelSaverResultConstants.NodeCleanVehicleInd, this.CleanVehicleInd);
                            // These two read the NoNull-named columns and pass 0m explicitly as
                            // fallback, so a missing column, DBNull cell or unparsable text gives
                            // 0.
                            this.CleanVehicleAmount = this.GetNodeValue(row, FuelSaverResultConstants.NodeCleanVehicleAmountNoNull, 0m);
                            this.CleanVehicleAmountMax = this.GetNodeValue(row, FuelSaverResultConstants.NodeCleanVehicleAmountMaxNoNull, 0m);
                            this.CleanVehicleDisclaimerLong = this.GetNodeValue(row, FuelSaverResultConstants.NodeCleanVehicleDisclaimerLong, this.CleanVehicleDisclaimerLong);
                        }
                        // CO2Disclaimer and CleanVehiclePromoBadge are read from the row whichever
                        // branch ran.
                        this.CO2Disclaimer = this.GetNodeValue(row, FuelSaverResultConstants.NodeCO2Disclaimer, this.CO2Disclaimer);
                        this.CleanVehiclePromoBadge = this.GetNodeValue(row, FuelSaverResultConstants.NodeCleanVehiclePromoBadge, this.CleanVehiclePromoBadge);
                        this.FuelStars = this.GetNodeValue(row, FuelSaverResultConstants.NodeFuelStars, this.FuelStars);
                        this.FuelStarsText = this.GetNodeValue(row, FuelSaverResultConstants.NodeFuelStarsText, this.FuelStarsText);
                        this.FuelPromoBadge = this.GetNodeValue(row, FuelSaverResultConstants.NodeFuelPromoBadge, this.FuelPromoBadge);
                        this.AnnFuelCostText = this.GetNodeValue(row, FuelSaverResultConstants.NodeAnnFuelCostText, this.AnnFuelCostText);
                        this.YearlyCost = this.GetNodeValue(row, FuelSaverResultConstants.NodeYearlyCost, this.YearlyCost);
                        this.RUCRate = this.GetNodeValue(row, FuelSaverResultConstants.NodeRUCRate, this.RUCRate);
                        this.RUC = this.GetNodeValue(row, FuelSaverResultConstants.NodeRUC, this.RUC);
                        this.FuelEconomyText = this.GetNodeValue(row, FuelSaverResultConstants.NodeFuelEconomyText, this.FuelEconomyText);
                        this.FuelConsumption = this.GetNodeValue(row, FuelSaverResultConstants.NodeFuelConsumption, this.FuelConsumption);
                        this.FuelEconomyDisclaimer = this.GetNodeValue(row, FuelSaverResultConstants.NodeFuelEconomyDisclaimer, this.FuelEconomyDisclaimer);
                        this.SafetyStars = this.GetNodeValue(row, FuelSaverResultConstants.NodeSafetyStars, this.SafetyStars);
                        this.SafetyStarsText = this.GetNodeValue(row, FuelSaverResultConstants.NodeSafetyStarsText, this.SafetyStarsText);
                        this.SafetyPromoBadge = this.GetNodeValue(row, FuelSaverResultConstants.NodeSafetyPromoBadge, this.SafetyPromoBadge);
                        this.DriverSafetyStars = this.GetNodeValue(row, FuelSaverResultConstants.NodeDriverSafetyStars, this.DriverSafetyStars);
                        this.DriverSafetyTest = this.GetNodeValue(row, FuelSaverResultConstants.NodeDriverSafetyTest, this.DriverSafetyTest);
                        this.DriverSafetyDisclaimerLong = this.GetNodeValue(row, FuelSaverResultConstants.NodeDriverSafetyDisclaimerLong, this.DriverSafetyDisclaimerLong);
                        // Here PollutantsStars uses the plain NodePollutantsStars column, not the
                        // path FromXml uses.
                        this.PollutantsStars = this.GetNodeValue(row, FuelSaverResultConstants.NodePollutantsStars, this.PollutantsStars);
                        this.TestRegime = this.GetNodeValue(row, FuelSaverResultConstants.NodeTestRegime, this.TestRegime);
                        this.ElectricRange = this.GetNodeValue(row, FuelSaverResultConstants.NodeElectricRange, this.ElectricRange);
                        this.ElectricConsumption = this.GetNodeValue(row, FuelSaverResultConstants.NodeElectricConsumption, this.ElectricConsumption);
                        this.LikeVehicle = this.GetNodeValue(row, FuelSaverResultConstants.NodeLikeVehicle, this.LikeVehicle);

                        // Vehicle-record fields use the same Source-suffixed names that FromXml
                        // uses for them.
                        this.VIN = this.GetNodeValue(row, FuelSaverResultConstants.NodeVINSource, this.VIN);
                        this.Chassis = this.GetNodeValue(row, FuelSaverResultConstants.NodeChassis, this.Chassis);
                        this.MvrYear = this.GetNodeValue(row, FuelSaverResultConstants.NodeMvrYear, this.MvrYear);
                        this.MvrOrigCntry = this.GetNodeValue(row, FuelSaverResultConstants.NodeMvrOrigCntrySource, this.MvrOrigCntry);
                        this.MvrPrevCntry = this.GetNodeValue(row, FuelSaverResultConstants.NodeMvrPrevCntrySource, this.MvrPrevCntry);
                        this.Plate = this.GetNodeValue(row, FuelSaverResultConstants.NodePlate, this.Plate);
                        this.MvrColourBase = this.GetNodeValue(row, FuelSaverResultConstants.NodeMvrColourBaseSource, this.MvrColourBase);
                        this.MvrColourSecondary = this.GetNodeValue(row, FuelSaverResultConstants.NodeMvrColourSecondarySource, this.MvrColourSecondary);
                        this.MvrRegMake = this.GetNodeValue(row, FuelSaverResultConstants.NodeMvrRegMakeSource, this.MvrRegMake);
                        this.MvrRegSubModel = this.GetNodeValue(row, FuelSaverResultConstants.NodeMvrRegSubModelSource, this.MvrRegSubModel);
                        this.SubmodelSpec = this.GetNodeValue(row, FuelSaverResultConstants.NodeSubmodelSpecSource, this.SubmodelSpec);
                        this.MvrFirstNZreg = this.GetNodeValue(row, FuelSaverResultConstants.NodeMvrFirstNZreg, this.MvrFirstNZreg);
                        this.MvrRegType = this.GetNodeValue(row, FuelSaverResultConstants.NodeMvrRegTypeSource, this.MvrRegType);
                        // MvrRegExpires reads its own Column-suffixed constant in this loader.
                        this.MvrRegExpires = this.GetNodeValue(row, FuelSaverResultConstants.NodeMvrRegExpiresColumn, this.MvrRegExpires);
                        this.MvrWOFExpires = this.GetNodeValue(row, FuelSaverResultConstants.NodeMvrWOFExpires, this.MvrWOFExpires);
                        // MvrODO and MvrTotOwners use the plain constants here, unlike the
                        // Xml-suffixed ones in FromXml.
                        this.MvrODO = this.GetNodeValue(row, FuelSaverResultConstants.NodeMvrODO, this.MvrODO);
                        this.MvrTotOwners = this.GetNodeValue(row, FuelSaverResultConstants.NodeMvrTotOwners, this.MvrTotOwners);
                        this.MvrOwners = this.GetNodeValue(row, FuelSaverResultConstants.NodeMvrOwnersSource, this.MvrOwners);
                    }
                }
            }
        }

        /// <summary>
        /// DataColumnCollection's name indexer returns null for an unknown column, so a missing
        /// column yields the fallback instead of the ArgumentException that parent[nodeName] would
        /// raise.
        /// </summary>
        private string GetNodeValue(DataRow parent, string nodeName, string nodeValueDefault)
        {
            if (parent.Table.Columns[nodeName] != null)
            {
                // A DBNull cell is not a null reference, so it reaches GetClassValue and becomes
                // an empty string.
                return GetClassValue(parent[nodeName], nodeValueDefault);
            }
            else
            {
                return nodeValueDefault;
            }
        }

        /// <summary>
        /// For whole numbers, a DBNull cell turns into an empty string that int.TryParse rejects,
        /// so the fallback is returned.
        /// </summary>
        private int GetNodeValue(DataRow parent, string nodeName, int nodeValueDefault)
        {
            if (parent.Table.Columns[nodeName] != null)
            {
                return GetClassValue(parent[nodeName], nodeValueDefault);
            }
            else
            {
                return nodeValueDefault;
            }
        }

        /// <summary>
        /// A decimal cell is turned into text with ToString and parsed back, both under the current
        /// culture, so the two steps agree on the separator.
        /// </summary>
        private decimal GetNodeValue(DataRow parent, string nodeName, decimal nodeValueDefault)
        {
            if (parent.Table.Columns[nodeName] != null)
            {
                return GetClassValue(parent[nodeName], nodeValueDefault);
            }
            else
            {
                return nodeValueDefault;
            }
        }

        /// <summary>
        /// A DateTime cell is also turned into text and parsed back; the default ToString format
        /// has no fractions of a second, so milliseconds are lost in the copy.
        /// </summary>
        private DateTime GetNodeValue(DataRow parent, string nodeName, DateTime nodeValueDefault)
        {
            if (parent.Table.Columns[nodeName] != null)
            {
                return GetClassValue(parent[nodeName], nodeValueDefault);
            }
            else
            {
                return nodeValueDefault;
            }
        }

        /// <summary>
        /// Only a true null reference returns the fallback; any other object, DBNull included, goes
        /// through ToString, which for DBNull gives an empty string.
        /// </summary>
        private string GetClassValue(object nodeValue, string nodeValueDefault)
        {
            if (nodeValue != null)
            {
                return nodeValue.ToString();
            }

            return nodeValueDefault;
        }

        /// <summary>
        /// TryParse writes 0 into localValue when it fails, so the initial assignment has no
        /// lasting effect and the method returns nodeValueDefault explicitly instead of localValue.
        /// </summary>
        private int GetClassValue(object nodeValue, int nodeValueDefault)
        {
            if (nodeValue != null)
            {
                int localValue = nodeValueDefault;

                // Example: "42" returns 42, while "", "4.2" or "abc" fail and return the fallback.
                if (int.TryParse(nodeValue.ToString(), out localValue))
                {
                    return localValue;
                }
            }

            return nodeValueDefault;
        }

        /// <summary>
        /// Same shape with decimal.TryParse, which accepts the current culture's decimal point and
        /// group separators; "12.5" returns 12.5 under a culture using a point.
        /// </summary>
        private decimal GetClassValue(object nodeValue, decimal nodeValueDefault)
        {
            if (nodeValue != null)
            {
                decimal localValue = nodeValueDefault;

                if (decimal.TryParse(nodeValue.ToString(), out localValue))
                {
                    return localValue;
                }
            }

            return nodeValueDefault;
        }

        /// <summary>
        /// On failure TryParse sets localValue to DateTime.MinValue, which is why the fallback,
        /// usually GeneralConstants.MinimumDate, is returned explicitly.
        /// </summary>
        private DateTime GetClassValue(object nodeValue, DateTime nodeValueDefault)
        {
            if (nodeValue != null)
            {
                DateTime localValue = nodeValueDefault;

                if (DateTime.TryParse(nodeValue.ToString(), out localValue))
                {
                    return localValue;
                }
            }

            return nodeValueDefault;
        }

        /// <summary>
        /// Presents FuelStars halved: stored 7 reads 3.5, stored 8 reads 4.
        /// </summary>
        public decimal FuelRating
        {
            get { return (decimal)this.FuelStars / 2; }
            // The cast truncates toward zero, so 3.75 becomes 7.5 and is stored as 7; a value
            // above about 1.07 billion makes the cast throw OverflowException, and the assignment
            // goes through FuelStars and its StopPersistence check.
            set { this.FuelStars = (int)(value * 2); }
        }

        /// <summary>
        /// Same halving for CO2Stars; the default -1 reads as -0.5.
        /// </summary>
        public decimal CO2Rating
        {
            get { return (decimal)this.CO2Stars / 2; }
            set { this.CO2Stars = (int)(value * 2); }
        }

        /// <summary>
        /// DriverSafetyStars halved and set the same way, so assigning 2.5 stores 5.
        /// </summary>
        public decimal DriverSafetyRating
        {
            get { return (decimal)this.DriverSafetyStars / 2; }
            set { this.DriverSafetyStars = (int)(value * 2); }
        }

        /// <summary>
        /// PollutantsStars halved; setting -2.3 gives (int)-4.6, which is -4 because truncation is
        /// toward zero.
        /// </summary>
        public decimal PollutantsRating
        {
            get { return (decimal)this.PollutantsStars / 2; }
            set { this.PollutantsStars = (int)(value * 2); }
        }

        /// <summary>
        /// Formats YearlyCO2 into the AnnCO2Caption pattern only when it is positive.
        /// </summary>
        public string CO2YearlyCaption
        {
            get
            {
                // 0 and the -1 default both give an empty caption, so an unloaded or zero value
                // shows nothing.
                if (this.YearlyCO2 > 0)
                {
                    return string.Format(FuelSaverResultConstants.AnnCO2Caption, this.YearlyCO2);
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Returns the CO2Regime constant no matter what TestRegime holds.
        /// </summary>
        public string CO2TestRegime
        {
            get
            {
                return FuelSaverResultConstants.CO2Regime;
            }
        }
        /// <summary>
        /// Chooses the matched identifier when present, otherwise the label identifier.
        /// </summary>
        public string LabelReferenceCaption
        {
            get
            {
                // IsNullOrWhiteSpace treats null, "" and "   " alike, so an IDmatched of only
                // spaces falls back to LabelID, which may itself be empty.
                if (String.IsNullOrWhiteSpace(this.IDmatched))
                {
                    return this.LabelID;
                }
                else
                {
                    return this.IDmatched;
                }
            }
        }

        #endregion
    }
}
