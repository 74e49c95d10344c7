/*
 * Describes one sale for which a dealer may answer a customer's rating: who bought which vehicle
 * where, and the rating's confidentiality flag and comments.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    public class DTODealerResponseRequest
    {

        public Guid DealerResponseId { get; set; }
        public string CustomerName { get; set; }
        public string CustomerEmail { get; set; }
        public int VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public string VehicleVariant { get; set; }
        public string DealershipName { get; set; }
        public string DealershipCode { get; set; }
        public DateTime SaleDate { get; set; }
        /// <summary>
        /// Worked out from SaleDate on every read, using the current culture's month abbreviation;
        /// the fifth day of March gives "05 Mar" and then the four-digit year. It has no setter, so
        /// JSON input cannot set it.
        /// </summary>
        public string SaleDateDisplay
        {
            get
            {
                return SaleDate.ToString("dd MMM yyyy");
            }
        }
        public string SalesPersonName { get; set; }
        public string BusinessManagerName { get; set; }
        public Boolean Rating_IsConfidential { get; set; }
        public String Rating_DealerComments { get; set; }
    }
}
