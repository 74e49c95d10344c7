/*
 * Flat record of one vehicle sale sent to open a new survey, covering dealership, staff, vehicle,
 * customer and display settings in a single object. The typed vehicle and customer fields use the
 * TelvaRex enums, while VehicleBodyStyleTypeName holds a body-style name as text beside the enum.
 * Nothing here checks or links the fields; each is sent as it was set.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    public class DTONewSurvey
    {
        /// <summary>
        /// Leaves every property at its default, so serializers and object initializers can build
        /// an instance and set only the fields they have.
        /// </summary>
        public DTONewSurvey()
        {

        }

        /// <summary>
        /// Sets nine fields. Every other property keeps its default: strings stay null, numbers and
        /// coordinates 0, enums their zero value, and SaleDate, DeliveryDate and
        /// CustomerDateOfBirth DateTime.MinValue. A caller must set those separately to send real
        /// values.
        /// </summary>
        public DTONewSurvey(string ftpUsername, string dealershipCode, string dealershipName, string dealershipEmail, string vehicleInternalId, string vehicleMake, string vehicleModel, string customerEmail, TelvaRexContactType customerContactType)
        {
            this.FTPUsername = ftpUsername;
            this.DealershipCode = dealershipCode;
            this.DealershipName = dealershipName;
            this.DealershipEmail = dealershipEmail;
            this.VehicleInternalId = vehicleInternalId;
            this.VehicleMake = vehicleMake;
            this.VehicleModel = vehicleModel;
            this.CustomerEmail = customerEmail;
            this.CustomerContactType = customerContactType;

        }
        public string DealershipName { get; set; }
        public string FTPUsername { get; set; }
        public string DealershipCode { get; set; }
        public string VehicleInternalId { get; set; }
        public string ReferenceId { get; set; }
        public string DealershipPhone { get; set; }
        public string DealershipEmail { get; set; }
        public string DealershipAddress { get; set; }
        public string DealershipSuburb { get; set; }
        public string DealershipCity { get; set; }
        public string DealershipPostcode { get; set; }
        /// <summary>
        /// Plain decimals with no range check; an unset position reads as 0, 0 rather than as
        /// missing.
        /// </summary>
        public decimal DealershipLat { get; set; }
        public decimal DealershipLng { get; set; }
        public string SalesPersonName { get; set; }
        public string SalesPersonPhone { get; set; }
        public string SalesPersonEmail { get; set; }
        public string BusinessManagerName { get; set; }
        public string BusinessManagerPhone { get; set; }
        public string BusinessManagerEmail { get; set; }
        /// <summary>
        /// Value-type dates cannot be null, so an unset sale or delivery date reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime SaleDate { get; set; }
        public DateTime DeliveryDate { get; set; }
        public string VehicleStockNo { get; set; }
        /// <summary>
        /// The counts and sizes in this block are plain ints with no range check; an unset one
        /// reads as 0.
        /// </summary>
        public int VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public string VehicleVariant { get; set; }
        public TelvaRexVehicleBodyStyle VehicleBodyStyle { get; set; }
        public string VehiclePlateNo { get; set; }
        public string VehicleColour { get; set; }
        public int VehicleDoorNo { get; set; }
        public TelvaRexVehicleSeatMaterial VehicleSeatMaterial { get; set; }
        public int VehicleSeatNo { get; set; }
        public int VehicleAirbagNo { get; set; }
        public int VehicleEngineSizeCC { get; set; }
        public TelvaRexVehicleEngineType VehicleEngineType { get; set; }
        public TelvaRexVehicleFuelType VehicleFuelType { get; set; }
        public int VehicleCylinderNo { get; set; }
        public TelvaRexVehicleTransmissionType VehicleTransmissionType { get; set; }
        public int VehicleTransmissionGearNo { get; set; }
        public TelvaRexVehicleDriveSystem VehicleDriveSystem { get; set; }
        public int VehicleOdometerKm { get; set; }
        public string VehicleFeatures { get; set; }
        public string VehicleVINNo { get; set; }
        public string VehicleChassisNo { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerMobile { get; set; }
        /// <summary>
        /// Cannot be null; an unknown birth date reads as DateTime.MinValue.
        /// </summary>
        public DateTime CustomerDateOfBirth { get; set; }
        public TelvaRexContactType CustomerContactType { get; set; }
        public string CustomerCompanyName { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerSuburb { get; set; }
        public string CustomerCity { get; set; }
        public string CustomerPostcode { get; set; }
        public decimal CustomerLat { get; set; }
        public decimal CustomerLng { get; set; }
        public string CustomerDriversLicenceNo { get; set; }
        public string CustomerDriversLicenceVersion { get; set; }
        public TelvaRexGender CustomerGender { get; set; }
        public TelvaRexMaritalStatus CustomerMaritalStatus { get; set; }
        public string CustomerJobTitle { get; set; }
        public string CustomerReferralMethod { get; set; }
        /// <summary>
        /// A display switch carried with the survey data; it defaults to false.
        /// </summary>
        public Boolean HideVehicleRatingSection { get; set; }
        public string VehicleBodyStyleTypeName { get; set; }
    }
}
