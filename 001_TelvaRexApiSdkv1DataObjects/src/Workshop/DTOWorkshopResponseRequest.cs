/*
 * Describes one workshop job for which the workshop may answer a customer's rating, together with
 * the rating's confidentiality flag and comments.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Workshop
{
    public class DTOWorkshopResponseRequest
    {

        public Guid WorkshopResponseId { get; set; }
        public string CustomerName { get; set; }
        public string CustomerEmail { get; set; }
        public int VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public string VehicleVariant { get; set; }
        public string WorkshopName { get; set; }
        public string DealershipCode { get; set; }
        public DateTime InvoiceDate { get; set; }
        /// <summary>
        /// Worked out from InvoiceDate on every read in the current culture's "dd MMM yyyy" form.
        /// It has no setter, so JSON input cannot set it.
        /// </summary>
        public string InvoiceDateDisplay
        {
            get
            {
                return InvoiceDate.ToString("dd MMM yyyy");
            }
        }
        public string ServiceAdvisorName { get; set; }
        public string TechnicianName { get; set; }
        public Boolean Rating_IsConfidential { get; set; }
        public String Rating_Comments { get; set; }
    }
}
