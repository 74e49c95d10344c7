using System;
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// A DTO for the (vehicle description) Fuel Saver Result class containing 
    /// the combined Fuel Saver and Ecocar API results. 
    /// </summary>
    public class DTOFuelSaverResultExtended
    {
        /// <summary>
        /// Json.NET uses this parameterless constructor when it reads a response, then fills each
        /// property from the JSON field named in its attribute. Any field missing from the payload
        /// stays null.
        /// </summary>
        public DTOFuelSaverResultExtended() { }

        /// <summary>
        /// Every parameter is optional and defaults to null, so callers can name only the fields
        /// they have. Callers who pass arguments by position depend on this order, so inserting or
        /// reordering a parameter silently shifts their values into the wrong properties.
        /// </summary>
        public DTOFuelSaverResultExtended(int? driverSafetyStars = default(int?), string driverSafetyTest = default(string), int? electricRange = default(int?), double? electricConsumption = default(double?), string fuelPromoBadge = default(string), string safetyPromoBadge = default(string), string likeVehicle = default(string), int? item = default(int?), string vin = default(string), string chassis = default(string), string plate = default(string), int? mvrYear = default(int?), int? mvrFirstNZreg = default(int?), string mvrOrigCntry = default(string), string mvrPrevCntry = default(string), string mvrRegType = default(string), DateTime? mvrRegExpires = default(DateTime?), DateTime? mvrWOFExpires = default(DateTime?), int? mvrODO = default(int?), int? mvrOwners = default(int?), int? mvrTotOwners = default(int?), string mvrColourBase = default(string), string mvrColourSecondary = default(string), string mvrRegMake = default(string), string mvrRegModel = default(string), string mvrRegSubModel = default(string), string submodelSpec = default(string), double? cO2Rating = default(double?), string testRegime = default(string), double? yearlyCO2 = default(double?), int? cO2 = default(int?), int? errorCode = default(int?), string labelVersion = default(string), string labelID = default(string), DateTime? lastRegUpdate = default(DateTime?), string modelCode = default(string), int? variant = default(int?), string make = default(string), string model = default(string), string subModel = default(string), double? driverSafetyRating = default(double?), int? seats = default(int?), string vehicleType = default(string), string labelFormat = default(string), int? cO2Stars = default(int?), double? ruc = default(double?), double? rucRate = default(double?), int? doors = default(int?), int? fuelStars = default(int?), string drive = default(string), string transmission = default(string), int? enginePower = default(int?), int? engineSize = default(int?), string fuelType = default(string), int? weight = default(int?), int? pollutantsStars = default(int?), double? pollutantsRating = default(double?), string iDmatched = default(string), string fuelStarsText = default(string), string fuelEconomyDisclaimer = default(string), string fuelEconomyText = default(string), string cO2Text = default(string), string cO2StarsText = default(string), int? cO2Max = default(int?), string driverSafetyDisclaimerLong = default(string), string annFuelCostText = default(string), int? safetyStars = default(int?), string safetyStarsText = default(string), string cleanVehicleText = default(string), string cleanVehicleInd = default(string), double? cleanVehicleAmount = default(double?), double? cleanVehicleAmountMax = default(double?), string cO2Disclaimer = default(string), string cleanVehicleDisclaimerLong = default(string), string cleanVehiclePromoBadge = default(string), string cO2YearlyCaption = default(string), string cO2TestRegime = default(string), string labelReferenceCaption = default(string), string fuelSaverRatingCaption = default(string), double? yearlyCost = default(double?), double? fuelConsumption = default(double?), string explanation = default(string), string reference = default(string), DateTime? lastQueryDate = default(DateTime?), int? fuelRating = default(int?), string fuelSaverImage = default(string), string safetyRatingImage = default(string))
        {
            // Each numeric, boolean and date field is nullable, so null means the service sent
            // nothing, which is not the same as 0. For example, DriverSafetyStars of null means no
            // rating was given, while 0 would be an actual zero-star value.
            DriverSafetyStars = driverSafetyStars;
            DriverSafetyTest = driverSafetyTest;
            ElectricRange = electricRange;
            ElectricConsumption = electricConsumption;
            FuelPromoBadge = fuelPromoBadge;
            SafetyPromoBadge = safetyPromoBadge;
            LikeVehicle = likeVehicle;
            Item = item;
            Vin = vin;
            Chassis = chassis;
            Plate = plate;
            // The Mvr-prefixed values are separate JSON fields from Make, Model and SubModel
            // further down. Both sets are kept side by side, and neither is copied into the other
            // here.
            MvrYear = mvrYear;
            MvrFirstNZreg = mvrFirstNZreg;
            MvrOrigCntry = mvrOrigCntry;
            MvrPrevCntry = mvrPrevCntry;
            MvrRegType = mvrRegType;
            // Json.NET parses these dates from the JSON string into DateTime values. A missing or
            // null field leaves the property null rather than DateTime.MinValue.
            MvrRegExpires = mvrRegExpires;
            MvrWOFExpires = mvrWOFExpires;
            MvrODO = mvrODO;
            MvrOwners = mvrOwners;
            MvrTotOwners = mvrTotOwners;
            MvrColourBase = mvrColourBase;
            MvrColourSecondary = mvrColourSecondary;
            MvrRegMake = mvrRegMake;
            MvrRegModel = mvrRegModel;
            MvrRegSubModel = mvrRegSubModel;
            SubmodelSpec = submodelSpec;
            // CO2Rating is a double while CO2 is an int. They map to different JSON fields, so
            // changing one type does not affect the other.
            CO2Rating = cO2Rating;
            TestRegime = testRegime;
            YearlyCO2 = yearlyCO2;
            CO2 = cO2;
            // ErrorCode is stored as received. Nothing in this class reads it or clears the other
            // fields when it is set.
            ErrorCode = errorCode;
            LabelVersion = labelVersion;
            LabelID = labelID;
            LastRegUpdate = lastRegUpdate;
            ModelCode = modelCode;
            Variant = variant;
            Make = make;
            Model = model;
            SubModel = subModel;
            DriverSafetyRating = driverSafetyRating;
            Seats = seats;
            VehicleType = vehicleType;
            LabelFormat = labelFormat;
            CO2Stars = cO2Stars;
            // Ruc and RucRate are independent JSON fields. Neither is derived from the other in
            // this class.
            Ruc = ruc;
            RucRate = rucRate;
            Doors = doors;
            FuelStars = fuelStars;
            Drive = drive;
            Transmission = transmission;
            EnginePower = enginePower;
            EngineSize = engineSize;
            FuelType = fuelType;
            Weight = weight;
            PollutantsStars = pollutantsStars;
            PollutantsRating = pollutantsRating;
            IDmatched = iDmatched;
            FuelStarsText = fuelStarsText;
            FuelEconomyDisclaimer = fuelEconomyDisclaimer;
            FuelEconomyText = fuelEconomyText;
            CO2Text = cO2Text;
            CO2StarsText = cO2StarsText;
            // CO2Max travels alongside CO2 as its own field. Nothing here checks that CO2 stays
            // within it.
            CO2Max = cO2Max;
            DriverSafetyDisclaimerLong = driverSafetyDisclaimerLong;
            AnnFuelCostText = annFuelCostText;
            SafetyStars = safetyStars;
            SafetyStarsText = safetyStarsText;
            CleanVehicleText = cleanVehicleText;
            CleanVehicleInd = cleanVehicleInd;
            CleanVehicleAmount = cleanVehicleAmount;
            // CleanVehicleAmount and CleanVehicleAmountMax are stored as received, with no check
            // that the amount stays at or below the maximum.
            CleanVehicleAmountMax = cleanVehicleAmountMax;
            CO2Disclaimer = cO2Disclaimer;
            CleanVehicleDisclaimerLong = cleanVehicleDisclaimerLong;
            CleanVehiclePromoBadge = cleanVehiclePromoBadge;
            CO2YearlyCaption = cO2YearlyCaption;
            CO2TestRegime = cO2TestRegime;
            LabelReferenceCaption = labelReferenceCaption;
            // FuelSaverRatingCaption has a private setter, so this constructor is the only way
            // code outside the class can give it a value. Json.NET still fills it during
            // deserialization, because the property carries a JsonProperty attribute.
            FuelSaverRatingCaption = fuelSaverRatingCaption;
            YearlyCost = yearlyCost;
            FuelConsumption = fuelConsumption;
            Explanation = explanation;
            Reference = reference;
            // LastQueryDate is whatever the service returned. This class never sets it to the
            // current time.
            LastQueryDate = lastQueryDate;
            FuelRating = fuelRating;
            FuelSaverImage = fuelSaverImage;
            SafetyRatingImage = safetyRatingImage;
        }

        /// <summary>
        /// Gets or sets driverSafetyStars.
        /// </summary>
        [JsonProperty(PropertyName = "driverSafetyStars")]
        public int? DriverSafetyStars { get; set; }

        /// <summary>
        /// Gets or sets driverSafetyTest.
        /// </summary>
        [JsonProperty(PropertyName = "driverSafetyTest")]
        public string DriverSafetyTest { get; set; }

        /// <summary>
        /// Gets or sets electricRange.
        /// </summary>
        [JsonProperty(PropertyName = "electricRange")]
        public int? ElectricRange { get; set; }

        /// <summary>
        /// Gets or sets electricConsumption.
        /// </summary>
        [JsonProperty(PropertyName = "electricConsumption")]
        public double? ElectricConsumption { get; set; }

        /// <summary>
        /// Gets or sets fuelPromoBadge.
        /// </summary>
        [JsonProperty(PropertyName = "fuelPromoBadge")]
        public string FuelPromoBadge { get; set; }

        /// <summary>
        /// Gets or sets safetyPromoBadge.
        /// </summary>
        [JsonProperty(PropertyName = "safetyPromoBadge")]
        public string SafetyPromoBadge { get; set; }

        /// <summary>
        /// Gets or sets likeVehicle.
        /// </summary>
        [JsonProperty(PropertyName = "likeVehicle")]
        public string LikeVehicle { get; set; }

        /// <summary>
        /// Gets or sets item.
        /// </summary>
        [JsonProperty(PropertyName = "item")]
        public int? Item { get; set; }

        /// <summary>
        /// Gets or sets vin.
        /// </summary>
        [JsonProperty(PropertyName = "vin")]
        public string Vin { get; set; }

        /// <summary>
        /// Gets or sets chassis.
        /// </summary>
        [JsonProperty(PropertyName = "chassis")]
        public string Chassis { get; set; }

        /// <summary>
        /// Gets or sets plate.
        /// </summary>
        [JsonProperty(PropertyName = "plate")]
        public string Plate { get; set; }

        /// <summary>
        /// Gets or sets mvrYear.
        /// </summary>
        [JsonProperty(PropertyName = "mvrYear")]
        public int? MvrYear { get; set; }

        /// <summary>
        /// Gets or sets mvrFirstNZreg.
        /// </summary>
        [JsonProperty(PropertyName = "mvrFirstNZreg")]
        public int? MvrFirstNZreg { get; set; }

        /// <summary>
        /// Gets or sets mvrOrigCntry.
        /// </summary>
        [JsonProperty(PropertyName = "mvrOrigCntry")]
        public string MvrOrigCntry { get; set; }

        /// <summary>
        /// Gets or sets mvrPrevCntry.
        /// </summary>
        [JsonProperty(PropertyName = "mvrPrevCntry")]
        public string MvrPrevCntry { get; set; }

        /// <summary>
        /// Gets or sets mvrRegType.
        /// </summary>
        [JsonProperty(PropertyName = "mvrRegType")]
        public string MvrRegType { get; set; }

        /// <summary>
        /// Gets or sets mvrRegExpires.
        /// </summary>
        [JsonProperty(PropertyName = "mvrRegExpires")]
        public DateTime? MvrRegExpires { get; set; }

        /// <summary>
        /// Gets or sets mvrWOFExpires.
        /// </summary>
        [JsonProperty(PropertyName = "mvrWOFExpires")]
        public DateTime? MvrWOFExpires { get; set; }

        /// <summary>
        /// Gets or sets mvrODO.
        /// </summary>
        [JsonProperty(PropertyName = "mvrODO")]
        public int? MvrODO { get; set; }

        /// <summary>
        /// Gets or sets mvrOwners.
        /// </summary>
        [JsonProperty(PropertyName = "mvrOwners")]
        public int? MvrOwners { get; set; }

        /// <summary>
        /// Gets or sets mvrTotOwners.
        /// </summary>
        [JsonProperty(PropertyName = "mvrTotOwners")]
        public int? MvrTotOwners { get; set; }

        /// <summary>
        /// Gets or sets mvrColourBase.
        /// </summary>
        [JsonProperty(PropertyName = "mvrColourBase")]
        public string MvrColourBase { get; set; }

        /// <summary>
        /// Gets or sets mvrColourSecondary.
        /// </summary>
        [JsonProperty(PropertyName = "mvrColourSecondary")]
        public string MvrColourSecondary { get; set; }

        /// <summary>
        /// Gets or sets mvrRegMake.
        /// </summary>
        [JsonProperty(PropertyName = "mvrRegMake")]
        public string MvrRegMake { get; set; }

        /// <summary>
        /// Gets or sets mvrRegModel.
        /// </summary>
        [JsonProperty(PropertyName = "mvrRegModel")]
        public string MvrRegModel { get; set; }

        /// <summary>
        /// Gets or sets mvrRegSubModel.
        /// </summary>
        [JsonProperty(PropertyName = "mvrRegSubModel")]
        public string MvrRegSubModel { get; set; }

        /// <summary>
        /// Gets or sets submodelSpec.
        /// </summary>
        [JsonProperty(PropertyName = "submodelSpec")]
        public string SubmodelSpec { get; set; }

        /// <summary>
        /// Gets or sets cO2Rating.
        /// </summary>
        [JsonProperty(PropertyName = "cO2Rating")]
        public double? CO2Rating { get; set; }

        /// <summary>
        /// Gets or sets testRegime.
        /// </summary>
        [JsonProperty(PropertyName = "testRegime")]
        public string TestRegime { get; set; }

        /// <summary>
        /// Gets or sets yearlyCO2.
        /// </summary>
        [JsonProperty(PropertyName = "yearlyCO2")]
        public double? YearlyCO2 { get; set; }

        /// <summary>
        /// Gets or sets cO2.
        /// </summary>
        [JsonProperty(PropertyName = "cO2")]
        public int? CO2 { get; set; }

        /// <summary>
        /// Gets or sets errorCode.
        /// </summary>
        [JsonProperty(PropertyName = "errorCode")]
        public int? ErrorCode { get; set; }

        /// <summary>
        /// Gets or sets labelVersion.
        /// </summary>
        [JsonProperty(PropertyName = "labelVersion")]
        public string LabelVersion { get; set; }

        /// <summary>
        /// Gets or sets labelID.
        /// </summary>
        [JsonProperty(PropertyName = "labelID")]
        public string LabelID { get; set; }

        /// <summary>
        /// Gets or sets lastRegUpdate.
        /// </summary>
        [JsonProperty(PropertyName = "lastRegUpdate")]
        public DateTime? LastRegUpdate { get; set; }

        /// <summary>
        /// Gets or sets modelCode.
        /// </summary>
        [JsonProperty(PropertyName = "modelCode")]
        public string ModelCode { get; set; }

        /// <summary>
        /// Gets or sets variant.
        /// </summary>
        [JsonProperty(PropertyName = "variant")]
        public int? Variant { get; set; }

        /// <summary>
        /// Gets or sets make.
        /// </summary>
        [JsonProperty(PropertyName = "make")]
        public string Make { get; set; }

        /// <summary>
        /// Gets or sets model.
        /// </summary>
        [JsonProperty(PropertyName = "model")]
        public string Model { get; set; }

        /// <summary>
        /// Gets or sets subModel.
        /// </summary>
        [JsonProperty(PropertyName = "subModel")]
        public string SubModel { get; set; }

        /// <summary>
        /// Gets or sets driverSafetyRating.
        /// </summary>
        [JsonProperty(PropertyName = "driverSafetyRating")]
        public double? DriverSafetyRating { get; set; }

        /// <summary>
        /// Gets or sets seats.
        /// </summary>
        [JsonProperty(PropertyName = "seats")]
        public int? Seats { get; set; }

        /// <summary>
        /// Gets or sets vehicleType.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleType")]
        public string VehicleType { get; set; }

        /// <summary>
        /// Gets or sets labelFormat.
        /// </summary>
        [JsonProperty(PropertyName = "labelFormat")]
        public string LabelFormat { get; set; }

        /// <summary>
        /// Gets or sets cO2Stars.
        /// </summary>
        [JsonProperty(PropertyName = "cO2Stars")]
        public int? CO2Stars { get; set; }

        /// <summary>
        /// Gets or sets ruc.
        /// </summary>
        [JsonProperty(PropertyName = "ruc")]
        public double? Ruc { get; set; }

        /// <summary>
        /// Gets or sets rucRate.
        /// </summary>
        [JsonProperty(PropertyName = "rucRate")]
        public double? RucRate { get; set; }

        /// <summary>
        /// Gets or sets doors.
        /// </summary>
        [JsonProperty(PropertyName = "doors")]
        public int? Doors { get; set; }

        /// <summary>
        /// Gets or sets fuelStars.
        /// </summary>
        [JsonProperty(PropertyName = "fuelStars")]
        public int? FuelStars { get; set; }

        /// <summary>
        /// Gets or sets drive.
        /// </summary>
        [JsonProperty(PropertyName = "drive")]
        public string Drive { get; set; }

        /// <summary>
        /// Gets or sets transmission.
        /// </summary>
        [JsonProperty(PropertyName = "transmission")]
        public string Transmission { get; set; }

        /// <summary>
        /// Gets or sets enginePower.
        /// </summary>
        [JsonProperty(PropertyName = "enginePower")]
        public int? EnginePower { get; set; }

        /// <summary>
        /// Gets or sets engineSize.
        /// </summary>
        [JsonProperty(PropertyName = "engineSize")]
        public int? EngineSize { get; set; }

        /// <summary>
        /// Gets or sets fuelType.
        /// </summary>
        [JsonProperty(PropertyName = "fuelType")]
        public string FuelType { get; set; }

        /// <summary>
        /// Gets or sets weight.
        /// </summary>
        [JsonProperty(PropertyName = "weight")]
        public int? Weight { get; set; }

        /// <summary>
        /// Gets or sets pollutantsStars.
        /// </summary>
        [JsonProperty(PropertyName = "pollutantsStars")]
        public int? PollutantsStars { get; set; }

        /// <summary>
        /// Gets or sets pollutantsRating.
        /// </summary>
        [JsonProperty(PropertyName = "pollutantsRating")]
        public double? PollutantsRating { get; set; }

        /// <summary>
        /// Gets or sets iDmatched.
        /// </summary>
        [JsonProperty(PropertyName = "iDmatched")]
        public string IDmatched { get; set; }

        /// <summary>
        /// Gets or sets fuelStarsText.
        /// </summary>
        [JsonProperty(PropertyName = "fuelStarsText")]
        public string FuelStarsText { get; set; }

        /// <summary>
        /// Gets or sets fuelEconomyDisclaimer.
        /// </summary>
        [JsonProperty(PropertyName = "fuelEconomyDisclaimer")]
        public string FuelEconomyDisclaimer { get; set; }

        /// <summary>
        /// Gets or sets fuelEconomyText.
        /// </summary>
        [JsonProperty(PropertyName = "fuelEconomyText")]
        public string FuelEconomyText { get; set; }

        /// <summary>
        /// Gets or sets cO2Text.
        /// </summary>
        [JsonProperty(PropertyName = "cO2Text")]
        public string CO2Text { get; set; }

        /// <summary>
        /// Gets or sets cO2StarsText.
        /// </summary>
        [JsonProperty(PropertyName = "cO2StarsText")]
        public string CO2StarsText { get; set; }

        /// <summary>
        /// Gets or sets cO2Max.
        /// </summary>
        [JsonProperty(PropertyName = "cO2Max")]
        public int? CO2Max { get; set; }

        /// <summary>
        /// Gets or sets driverSafetyDisclaimerLong.
        /// </summary>
        [JsonProperty(PropertyName = "driverSafetyDisclaimerLong")]
        public string DriverSafetyDisclaimerLong { get; set; }

        /// <summary>
        /// Gets or sets annFuelCostText.
        /// </summary>
        [JsonProperty(PropertyName = "annFuelCostText")]
        public string AnnFuelCostText { get; set; }

        /// <summary>
        /// Gets or sets safetyStars.
        /// </summary>
        [JsonProperty(PropertyName = "safetyStars")]
        public int? SafetyStars { get; set; }

        /// <summary>
        /// Gets or sets safetyStarsText.
        /// </summary>
        [JsonProperty(PropertyName = "safetyStarsText")]
        public string SafetyStarsText { get; set; }

        /// <summary>
        /// Gets or sets cleanVehicleText.
        /// </summary>
        [JsonProperty(PropertyName = "cleanVehicleText")]
        public string CleanVehicleText { get; set; }

        /// <summary>
        /// Gets or sets cleanVehicleInd.
        /// </summary>
        [JsonProperty(PropertyName = "cleanVehicleInd")]
        public string CleanVehicleInd { get; set; }

        /// <summary>
        /// Gets or sets cleanVehicleAmount.
        /// </summary>
        [JsonProperty(PropertyName = "cleanVehicleAmount")]
        public double? CleanVehicleAmount { get; set; }

        /// <summary>
        /// Gets or sets cleanVehicleAmountMax.
        /// </summary>
        [JsonProperty(PropertyName = "cleanVehicleAmountMax")]
        public double? CleanVehicleAmountMax { get; set; }

        /// <summary>
        /// Gets or sets cO2Disclaimer.
        /// </summary>
        [JsonProperty(PropertyName = "cO2Disclaimer")]
        public string CO2Disclaimer { get; set; }

        /// <summary>
        /// Gets or sets cleanVehicleDisclaimerLong.
        /// </summary>
        [JsonProperty(PropertyName = "cleanVehicleDisclaimerLong")]
        public string CleanVehicleDisclaimerLong { get; set; }

        /// <summary>
        /// Gets or sets cleanVehiclePromoBadge.
        /// </summary>
        [JsonProperty(PropertyName = "cleanVehiclePromoBadge")]
        public string CleanVehiclePromoBadge { get; set; }

        /// <summary>
        /// Gets or sets cO2YearlyCaption.
        /// </summary>
        [JsonProperty(PropertyName = "cO2YearlyCaption")]
        public string CO2YearlyCaption { get; set; }

        /// <summary>
        /// Gets or sets cO2TestRegime.
        /// </summary>
        [JsonProperty(PropertyName = "cO2TestRegime")]
        public string CO2TestRegime { get; set; }

        /// <summary>
        /// Gets or sets labelReferenceCaption.
        /// </summary>
        [JsonProperty(PropertyName = "labelReferenceCaption")]
        public string LabelReferenceCaption { get; set; }

        /// <summary>
        /// Gets fuelSaverRatingCaption.
        /// </summary>
        [JsonProperty(PropertyName = "fuelSaverRatingCaption")]
        public string FuelSaverRatingCaption { get; private set; }

        /// <summary>
        /// Gets or sets yearlyCost.
        /// </summary>
        [JsonProperty(PropertyName = "yearlyCost")]
        public double? YearlyCost { get; set; }

        /// <summary>
        /// Gets or sets fuelConsumption.
        /// </summary>
        [JsonProperty(PropertyName = "fuelConsumption")]
        public double? FuelConsumption { get; set; }

        /// <summary>
        /// Gets or sets explanation.
        /// </summary>
        [JsonProperty(PropertyName = "explanation")]
        public string Explanation { get; set; }

        /// <summary>
        /// Gets or sets reference.
        /// </summary>
        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets lastQueryDate.
        /// </summary>
        [JsonProperty(PropertyName = "lastQueryDate")]
        public DateTime? LastQueryDate { get; set; }

        /// <summary>
        /// Gets or sets fuelRating.
        /// </summary>
        [JsonProperty(PropertyName = "fuelRating")]
        public int? FuelRating { get; set; }

        /// <summary>
        /// Gets or sets fuelSaverImage.
        /// </summary>
        [JsonProperty(PropertyName = "fuelSaverImage")]
        public string FuelSaverImage { get; set; }

        /// <summary>
        /// Gets or sets safetyRatingImage.
        /// </summary>
        [JsonProperty(PropertyName = "safetyRatingImage")]
        public string SafetyRatingImage { get; set; }
    }
}
