/*
 * Carries a set of wholesale dashboard counts, covering vehicles, recommendations, shortlist size,
 * incoming and outgoing offers by outcome, and unanswered questions. Each one is an independent
 * int? stored as sent, and no count is derived from another here.
 */
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    public class DTOWholesaleCounts
    {
        /// <summary>
        /// Initializes a new instance of the DTOWholesaleCounts class.
        /// </summary>
        public DTOWholesaleCounts() { }

        /// <summary>
        /// Initializes a new instance of the DTOWholesaleCounts class.
        /// </summary>
        public DTOWholesaleCounts(int? vehiclesAll = default(int?), int? recommendations = default(int?), int? shortlist = default(int?), int? outgoingOffersPending = default(int?), int? outgoingOffersAccepted = default(int?), int? outgoingOffersRejected = default(int?), int? vehiclesSelling = default(int?), int? incomingOffersPending = default(int?), int? incomingOffersAccepted = default(int?), int? incomingOffersRejected = default(int?), int? unansweredQuestions = default(int?))
        {
            // Every parameter defaults to null and shares the int? type, so a positional call that
            // misorders any pair still compiles. Named arguments keep each count on the right
            // property.
            VehiclesAll = vehiclesAll;
            Recommendations = recommendations;
            Shortlist = shortlist;
            OutgoingOffersPending = outgoingOffersPending;
            OutgoingOffersAccepted = outgoingOffersAccepted;
            OutgoingOffersRejected = outgoingOffersRejected;
            VehiclesSelling = vehiclesSelling;
            IncomingOffersPending = incomingOffersPending;
            IncomingOffersAccepted = incomingOffersAccepted;
            IncomingOffersRejected = incomingOffersRejected;
            UnansweredQuestions = unansweredQuestions;
        }

        /// <summary>
        /// VehiclesAll is not computed from VehiclesSelling or any other count, so it need not
        /// equal any sum of them.
        /// </summary>
        [JsonProperty(PropertyName = "vehiclesAll")]
        public int? VehiclesAll { get; set; }

        [JsonProperty(PropertyName = "recommendations")]
        public int? Recommendations { get; set; }

        [JsonProperty(PropertyName = "shortlist")]
        public int? Shortlist { get; set; }

        [JsonProperty(PropertyName = "outgoingOffersPending")]
        public int? OutgoingOffersPending { get; set; }

        [JsonProperty(PropertyName = "outgoingOffersAccepted")]
        public int? OutgoingOffersAccepted { get; set; }

        [JsonProperty(PropertyName = "outgoingOffersRejected")]
        public int? OutgoingOffersRejected { get; set; }

        [JsonProperty(PropertyName = "vehiclesSelling")]
        public int? VehiclesSelling { get; set; }

        /// <summary>
        /// C# lifted addition on int? yields null if any operand is null. For example,
        /// IncomingOffersPending 2 plus IncomingOffersAccepted 1 plus IncomingOffersRejected null
        /// gives null, not 3, so apply ?? 0 to each count before summing if missing counts mean
        /// zero.
        /// </summary>
        [JsonProperty(PropertyName = "incomingOffersPending")]
        public int? IncomingOffersPending { get; set; }

        [JsonProperty(PropertyName = "incomingOffersAccepted")]
        public int? IncomingOffersAccepted { get; set; }

        [JsonProperty(PropertyName = "incomingOffersRejected")]
        public int? IncomingOffersRejected { get; set; }

        [JsonProperty(PropertyName = "unansweredQuestions")]
        public int? UnansweredQuestions { get; set; }
    }
}
