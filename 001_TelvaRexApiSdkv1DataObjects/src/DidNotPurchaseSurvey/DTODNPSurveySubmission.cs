/*
 * Customer's answer to a did-not-purchase survey. SurveyId ties it to the survey that was issued,
 * and DTODNPSurveyReasons holds one independent flag per reason, so any number of reasons can be
 * set at once.
 */
using TelvaRex.Api.Sdk.v1.DataObjects.Survey;
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.DidNotPurchaseSurvey
{
    public class DTODNPSurveySubmission
    {
        public Guid SurveyId { get; set; }
        public TelvaRexDidNotPurchaseSituation PurchaseSituation { get; set; }
        public DTODNPSurveyReasons Reasons { get; set; }
        public string Comments { get; set; }
        public bool IsConfidential { get; set; }
    }

    public class DTODNPSurveyReasons
    {
        public bool DidNotHaveRightVehicle { get; set; }
        public bool VehiclesNotWellPresented { get; set; }
        public bool PricesTooHigh { get; set; } 
        public bool LowTradeInOffer { get; set; } 
        public bool DislikedVehicleAfterTestDrive { get; set; } 
        public bool DidNotTrustSalesPerson { get; set; } 
        public bool DidNotTrustManager { get; set; } 
        public bool DealershipBadImpression { get; set; } 
        public bool NoAttentionByStaff { get; set; }
        public bool CouldNotGetFinance { get; set; } 
        public bool PoorCommunication { get; set; }
        /// <summary>
        /// OtherDescription carries the free text for the Other reason; nothing here couples the
        /// two, so either one may be set without the other.
        /// </summary>
        public bool Other { get; set; }
        public string OtherDescription { get; set; }
    }
}
