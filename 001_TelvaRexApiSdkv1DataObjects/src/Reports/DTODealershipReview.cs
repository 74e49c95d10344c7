/*
 * Review record for dealership reports. It extends DTOSurveyDisplay with a confidentiality flag,
 * the dealership, sales person and business manager names, the sale date, and the vehicle's year,
 * make, model, variant and stock number.
 */
using System;
using TelvaRex.Api.Sdk.v1.DataObjects.Survey;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Reports
{
    public class DTODealershipReview : DTOSurveyDisplay
    {
        public bool IsConfidential { get; set; }

        public string SalesPersonName { get; set; }
        public string DealershipName { get; set; }
        public string BusinessManagerName { get; set; }
        public DateTime SaleDate { get; set; }

        public int VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public string VehicleVariant { get; set; }
        public string VehicleStockNo { get; set; }
    }
}
