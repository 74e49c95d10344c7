using Microsoft.Rest;
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public partial class DTOVehicleCheckTraining
    {
        /// <summary>
        /// Initializes a new instance of the DTOVehicleCheckTraining class.
        /// </summary>
        public DTOVehicleCheckTraining() { }

        /// <summary>
        /// Initializes a new instance of the DTOVehicleCheckTraining class.
        /// </summary>
        public DTOVehicleCheckTraining(bool? answerVerifyingForPurchase = default(bool?), bool? answerMarketing = default(bool?), bool? answerConfirmingChangeOfRegisteredPerson = default(bool?), bool? answerVerifyingOnBehalfOfAnotherMVT = default(bool?), bool? answerAuthorised = default(bool?), bool? answerInformationAccess = default(bool?), bool? answerNotifyRegistrar = default(bool?))
        {
            // Each training answer is a bool?, so an unanswered question stays null and is
            // distinct from an explicit false answer.
            AnswerVerifyingForPurchase = answerVerifyingForPurchase;
            AnswerMarketing = answerMarketing;
            // No rule here requires any answer to be true; whether the set is acceptable is
            // decided outside this class.
            AnswerConfirmingChangeOfRegisteredPerson = answerConfirmingChangeOfRegisteredPerson;
            AnswerVerifyingOnBehalfOfAnotherMVT = answerVerifyingOnBehalfOfAnotherMVT;
            AnswerAuthorised = answerAuthorised;
            AnswerInformationAccess = answerInformationAccess;
            // The JSON names match the property names in camel case, so renaming a property
            // without changing its JsonProperty attribute keeps the wire format unchanged.
            AnswerNotifyRegistrar = answerNotifyRegistrar;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "answerVerifyingForPurchase")]
        public bool? AnswerVerifyingForPurchase { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "answerMarketing")]
        public bool? AnswerMarketing { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "answerConfirmingChangeOfRegisteredPerson")]
        public bool? AnswerConfirmingChangeOfRegisteredPerson { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "answerVerifyingOnBehalfOfAnotherMVT")]
        public bool? AnswerVerifyingOnBehalfOfAnotherMVT { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "answerAuthorised")]
        public bool? AnswerAuthorised { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "answerInformationAccess")]
        public bool? AnswerInformationAccess { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "answerNotifyRegistrar")]
        public bool? AnswerNotifyRegistrar { get; set; }

    }
}
