/*
 * Input record for creating one did-not-purchase survey, filled either through the nine-argument
 * constructor or by setting properties one by one. It groups dealership, sales staff, test-drive
 * vehicle and customer details, and DTODNPSurveyResult extends it for reading back. Nothing here
 * validates or derives a value, so every field is exactly what the sender set or its type's
 * default.
 */
using TelvaRex.Api.Sdk.v1.DataObjects.Survey;
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.DidNotPurchaseSurvey
{
    /// <summary>
    /// New DNP Survey data - for insert by dealership ftp service or API service. Only submit data that your process supports! API will default to null/blank values.
    /// </summary>
    public class DTONewDNPSurvey
    {
        /// <summary>
        /// Empty constructor so callers can use object initializers and JSON deserializers can
        /// build an instance before setting properties; every field starts at its type's default.
        /// </summary>
        public DTONewDNPSurvey()
        {
        }

        /// <summary>
        /// Sets only the nine fields that identify the dealer, the vehicle and the customer's email
        /// and contact type, and all other fields keep their defaults. The string arguments are
        /// positional, so swapping dealershipCode and dealershipName still compiles.
        /// </summary>
        public DTONewDNPSurvey(string ftpUsername, string dealershipCode, string dealershipName, string dealershipEmail, string vehicleInternalId, string vehicleMake, string vehicleModel, string customerEmail, TelvaRexContactType customerContactType)
        {
            FTPUsername = ftpUsername;
            DealershipCode = dealershipCode;
            DealershipName = dealershipName;
            DealershipEmail = dealershipEmail;
            VehicleInternalId = vehicleInternalId;
            VehicleMake = vehicleMake;
            VehicleModel = vehicleModel;
            CustomerEmail = customerEmail;
            CustomerContactType = customerContactType;
        }

        public string DealershipName { get; set; }
        public string FTPUsername { get; set; }
        public string DealershipCode { get; set; }

        public string VehicleInternalId { get; set; }
        public string ReferenceId { get; set; }

        //dealership info
        public string DealershipPhone { get; set; }
        public string DealershipEmail { get; set; }
        public string DealershipAddress { get; set; }
        public string DealershipSuburb { get; set; }
        public string DealershipCity { get; set; }
        public string DealershipPostcode { get; set; }
        /// <summary>
        /// Coordinates are non-nullable decimals, so an unsent location reads as 0, 0 rather than
        /// null; a consumer cannot tell a missing position from one at zero.
        /// </summary>
        public decimal DealershipLat { get; set; }
        public decimal DealershipLng { get; set; }

        //sales person and manager
        public string SalesPersonName { get; set; }
        public string SalesPersonPhone { get; set; }
        public string SalesPersonEmail { get; set; }
        public string BusinessManagerName { get; set; }
        public string BusinessManagerPhone { get; set; }
        public string BusinessManagerEmail { get; set; }
                
        /// <summary>
        /// TestDriveDate is non-nullable, so if it is not supplied it reads as DateTime.MinValue,
        /// not null.
        /// </summary>
        public DateTime TestDriveDate { get; set; }
        public string VehicleStockNo { get; set; }
        /// <summary>
        /// Numeric vehicle fields such as year, door, seat, airbag, cylinder and gear counts,
        /// engine size and odometer read as 0 when not sent.
        /// </summary>
        public int VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public string VehicleVariant { get; set; }
        /// <summary>
        /// Enum-typed vehicle fields default to whichever member has the value 0, or to an unnamed
        /// 0 if none does.
        /// </summary>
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

        //customer info
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerMobile { get; set; }
        /// <summary>
        /// As with TestDriveDate, a missing birth date reads as DateTime.MinValue.
        /// </summary>
        public DateTime CustomerDateOfBirth { get; set; }
        public TelvaRexContactType CustomerContactType { get; set; }
        public string CustomerCompanyName { get; set; }

        //customer address info
        public string CustomerAddress { get; set; }
        public string CustomerSuburb { get; set; }
        public string CustomerCity { get; set; }
        public string CustomerPostcode { get; set; }
        public decimal CustomerLat { get; set; }
        public decimal CustomerLng { get; set; }

        //customer demographics
        public string CustomerDriversLicenceNo { get; set; }
        public string CustomerDriversLicenceVersion { get; set; }
        public TelvaRexGender CustomerGender { get; set; }
        public TelvaRexMaritalStatus CustomerMaritalStatus { get; set; }
        public string CustomerJobTitle { get; set; }

        public string CustomerReferralMethod { get; set; }
    }
}
