/*
 * Carries a set of nullable whole-number tallies (vehicles, recommendations, shortlist, offers by
 * side and state, unanswered questions) that Newtonsoft.Json maps to and from camel-cased JSON
 * keys; both constructors end by calling the partial CustomInit hook.
 */
namespace BrinoTra.Api.Models
{
    using Newtonsoft.Json;

    public partial class DTOCounts
    {
        /// <summary>
        /// Initializes a new instance of the DTOCounts class.
        /// </summary>
        public DTOCounts()
        {
          // Newtonsoft.Json can use this parameterless constructor, so every tally stays null
          // until a JSON value fills it; a key missing from the payload reads as null, not zero.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOCounts class.
        /// </summary>
        public DTOCounts(int? vehiclesAll = default(int?), int? recommendations = default(int?), int? shortlist = default(int?), int? outgoingOffersPending = default(int?), int? outgoingOffersAccepted = default(int?), int? outgoingOffersRejected = default(int?), int? vehiclesSelling = default(int?), int? incomingOffersPending = default(int?), int? incomingOffersAccepted = default(int?), int? incomingOffersRejected = default(int?), int? unansweredQuestions = default(int?))
        {
            // Every argument defaults to null, so callers can name only the tallies they know; new
            // DTOCounts(shortlist: 3) sets Shortlist to 3 and leaves the other ten properties
            // null.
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
            // CustomInit runs after all assignments, so a partial implementation sees the passed
            // values; with no implementation the compiler drops the call.
            CustomInit();
        }

        /// <summary>
        /// Partial method that is called within the constructore so the
        /// class can be easily inherited and customized.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Renaming a C# property keeps its JSON key, but editing a PropertyName changes the wire
        /// contract.
        /// </summary>
        [JsonProperty(PropertyName = "vehiclesAll")]
        public int? VehiclesAll { get; set; }

        [JsonProperty(PropertyName = "recommendations")]
        public int? Recommendations { get; set; }

        [JsonProperty(PropertyName = "shortlist")]
        public int? Shortlist { get; set; }

        /// <summary>
        /// Offer tallies come as pending, accepted and rejected triples for outgoing and incoming
        /// sides; nothing here checks them against any total.
        /// </summary>
        [JsonProperty(PropertyName = "outgoingOffersPending")]
        public int? OutgoingOffersPending { get; set; }

        [JsonProperty(PropertyName = "outgoingOffersAccepted")]
        public int? OutgoingOffersAccepted { get; set; }

        [JsonProperty(PropertyName = "outgoingOffersRejected")]
        public int? OutgoingOffersRejected { get; set; }

        [JsonProperty(PropertyName = "vehiclesSelling")]
        public int? VehiclesSelling { get; set; }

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
