/*
 * Customer's answers to a survey, keyed by SurveyId. They comprise seven integer vehicle scores
 * and a comment, dealer scores with opt-out flags, an overall experience score, staff scores, a
 * recommend flag, confidentiality, the sender's IP address and referral details.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    public class DTOSurveySubmission
    {
        public Guid SurveyId { get; set; }

        public int VehicleSafety { get; set; }
        public int VehicleReliability { get; set; }
        public int VehicleSpace { get; set; }
        public int VehiclePrice { get; set; }
        public int VehiclePerformance { get; set; }
        public int VehicleFuelEconomy { get; set; }
        public int VehicleAppearance { get; set; }
        public string VehicleComments { get; set; }

        public int DealerCustomerService { get; set; }
        public int DealerKnowledge { get; set; }
        public int DealerFacilities { get; set; }
        /// <summary>
        /// Opt-out flags sit beside the scores they relate to: facilities has one,
        /// finance/insurance and trade-in have two each, and the sales person and business manager
        /// have one each. Nothing here links a flag to its score.
        /// </summary>
        public bool DealerDidNotVisit { get; set; }
        public int DealerFinanceInsurance { get; set; }
        public bool DealerFinanceInsuranceNotOffered { get; set; }
        public bool DealerFinanceInsuranceNotRequired { get; set; }
        public int DealerTradeIn { get; set; }
        public bool DealerTradeInNotOffered { get; set; }
        public bool DealerTradeInNotRequired { get; set; }

        public int DealerOverallExperience { get; set; }

        public int SalesPerson { get; set; }
        public bool SalesPersonNotApplicable { get; set; }

        public int BusinessManager { get; set; }
        public bool BusinessManagerNotApplicable { get; set; }

        public bool DealerWouldRecommend { get; set; }

        public string DealerComments { get; set; }
        public bool IsConfidential { get; set; }

        public string IPAddress { get; set; }

        public string ReferralMethod { get; set; }
        public string ReferralMethodDescription { get; set; }
    }
}
