/*
 * Describes one workshop job for which a survey should be opened: workshop, service advisor and
 * technician contacts, the vehicle, and the customer. It uses the contact-type and body-style
 * enums from the Survey namespace, which is why that namespace is imported.
 * DTOWorkshopSurveyResult inherits every field and adds the survey's id and expiry.
 */
using TelvaRex.Api.Sdk.v1.DataObjects.Survey;
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Workshop
{
    public class DTONewWorkshopSurvey
    {

        public string FTPUsername { get; set; }
        public string DealershipCode { get; set; }
        public string WorkshopName { get; set; }
        public string JobId { get; set; }
        public string WorkshopEmail { get; set; }
        /// <summary>
        /// VehicleYear and VehicleOdometerKm are plain ints with no range check; an unset one reads
        /// as 0.
        /// </summary>
        public int VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public string VehicleVariant { get; set; }
        public string CustomerEmail { get; set; }
        public TelvaRexContactType CustomerContactType { get; set; }
        public string CustomerCompanyName { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string WorkshopPhone { get; set; }
        public string WorkshopAddress { get; set; }
        public string WorkshopSuburb { get; set; }
        public string WorkshopCity { get; set; }
        public string WorkshopPostcode { get; set; }
        /// <summary>
        /// Unset coordinates read as 0, 0 rather than as missing.
        /// </summary>
        public decimal WorkshopLat { get; set; }
        public decimal WorkshopLng { get; set; }
        public string ServiceAdvisorName { get; set; }
        public string ServiceAdvisorPhone { get; set; }
        public string ServiceAdvisorEmail { get; set; }
        public string TechnicianName { get; set; }
        public string TechnicianPhone { get; set; }
        public string TechnicianEmail { get; set; }
        /// <summary>
        /// Cannot be null; an unset invoice date reads as DateTime.MinValue.
        /// </summary>
        public DateTime InvoiceDate { get; set; }
        public TelvaRexVehicleBodyStyle VehicleBodyStyle { get; set; }
        public string VehiclePlateNo { get; set; }
        public int VehicleOdometerKm { get; set; }
        public string VehicleVINNo { get; set; }


        public string CustomerPhone { get; set; }
        public string CustomerMobile { get; set; }
        public string CustomerCity { get; set; }
        public string CustomerPostcode { get; set; }

    }
}
