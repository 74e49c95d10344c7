/*
 * Describes a vehicle for finance and insurance calls: identity, specification, modification
 * flags, display text and image, clean-vehicle figures and a class enum. Most fields are nullable
 * so that values that were not sent stay distinct from false or zero. DTOVehicleInsurance extends
 * it with an application id and a financed amount.
 */
using System;
using static DorsaFen.Api.Sdk.v1.DataObjects.General.Enums;

namespace DorsaFen.Api.Sdk.v1.DataObjects.Vehicle
{
    public class DTOVehicle
    {
        #region Vehicle 

        public int? StockNo
        {
            get; set;
        }

        public string Make
        {
            get; set;
        }

        public string Model
        {
            get; set;
        }

        public string Variant
        {
            get; set;
        }

        public int? Year
        {
            get; set;
        }

        public int? Odometer
        {
            get; set;
        }

        public string Registration
        {
            get; set;
        }

        public string Vin
        {
            get; set;
        }

        /// <summary>
        /// Nullable decimal; null means no price was supplied, not a price of zero.
        /// </summary>
        public decimal? Price
        {
            get; set;
        }

        public string EngineType
        {
            get; set;
        }

        public string FuelType
        {
            get; set;
        }

        public bool? IsTurboOrSuperCharged
        {
            get; set;
        }

        public int? EngineSizeCc
        {
            get; set;
        }

        public int? CylinderNumber
        {
            get; set;
        }

        public string Transmission
        {
            get; set;
        }

        public bool? IsFourWheelDriveOrAllWheelDrive
        {
            get; set;
        }

        public string ExteriorColor
        {
            get; set;
        }

        public string VehicleOrigin
        {
            get; set;
        }

        /// <summary>
        /// Null, false and true are three distinct states, so an unanswered question stays
        /// distinguishable from a no.
        /// </summary>
        public bool? HasModifications
        {
            get; set;
        }

        public string ModificationsDescription
        {
            get; set;
        }

        /// <summary>
        /// Description and value go with HasModifications; nothing here enforces that they are set
        /// only when it is true.
        /// </summary>
        public decimal? ModificationsValue
        {
            get; set;
        }

        public bool? HasCertifiedSuspensionModification
        {
            get; set;
        }

        public bool? HasModifiedAirOrPodFilter
        {
            get; set;
        }

        public bool? HasIntercoolerUpgradeModification
        {
            get; set;
        }

        public bool? HasPerformanceEnhancingComputerChipUpgradeModification
        {
            get; set;
        }

        public bool? HasBlowoffValveModification
        {
            get; set;
        }

        public bool? HasExhaustWithSensorsAndCatConverterIntactModification
        {
            get;  set;
        }
        #region Vehicle image and display

        /// <summary>
        /// The image is carried inline as a Base64 string, so payload size grows with the picture.
        /// </summary>
        public string VehicleImageBase64
        {
            get; set;
        }

        public string VehicleTitle
        {
            get; set;
        }

        public string VehicleAttributesDescription
        {
            get; set;
        }

        public string OdometerUnit
        {
            get; set;
        }

        public string DealerBranchName
        {
            get; set;
        }
        #endregion
        #region Clean Vehicle
        /// <summary>
        /// Unlike most fields this is non-nullable, so it defaults to 0 when not set.
        /// </summary>
        public decimal CleanVehicleAmountApplicable
        {
            get; set;
        }

        public string CleanVehicleType
        {
            get; set;
        }
        #endregion
        /// <summary>
        /// Non-nullable enum; when unset it takes the enum's zero value.
        /// </summary>
        public VehicleClass VehicleClass { get; set; }
        #endregion
    }
    /// <summary>
    /// Inherits every vehicle field and adds order details for insurance use.
    /// </summary>
    public class DTOVehicleInsurance : DTOVehicle
    {
        #region Order Info

        public string ApplicationId
        {
            get;  set;
        }

        /// <summary>
        /// Typed as int, so the financed amount carries whole units only, unlike the decimal Price.
        /// </summary>
        public int TotalFinancedAmount
        {
            get; set;
        }
        #endregion
    }
}
