namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    using System;

    /// <summary>
    /// A free-text did-not-purchase reason with the review's context, dated in both UTC and New
    /// Zealand standard time.
    /// </summary>
    public class DTODNPOtherReason
    {
        public DateTime ReviewDateUtc { get; set; }
        public DateTime ReviewDateNZST { get; set; }
        public string OtherReasonDescription { get; set; }
        public string ReviewedBy { get; set; } // First name if amongst, Full name otherwise
        public string CustomerLocation { get; set; }            
        public bool IsAnonymous { get; set; }   // For future EDIT use.. detect to let user know that original review was anonymous
        public string DealershipCode { get; set; }
        public string SalesPersonName { get; set; }
        public string BusinessManagerName { get; set; }
        public string VehicleCaption { get; set; }
        public string VehicleStockNo { get; set; }
    }
}
