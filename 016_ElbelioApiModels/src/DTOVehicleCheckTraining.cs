/*
 * Holds seven yes-or-no answers as bool? values, each read from its own JSON key, with no check
 * that any of them is set or true.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class DTOVehicleCheckTraining
    {
        public DTOVehicleCheckTraining()
        {
        }

        /// <summary>
        /// All seven parameters default to null, so new DTOVehicleCheckTraining(answerAuthorised:
        /// true) leaves the other six null rather than false. Code that needs every answer to be
        /// true must test each one with == true, since null == true is false in C#.
        /// </summary>
        public DTOVehicleCheckTraining(bool? answerVerifyingForPurchase = default(bool?), bool? answerMarketing = default(bool?), bool? answerConfirmingChangeOfRegisteredPerson = default(bool?), bool? answerVerifyingOnBehalfOfAnotherMVT = default(bool?), bool? answerAuthorised = default(bool?), bool? answerInformationAccess = default(bool?), bool? answerNotifyRegistrar = default(bool?))
        {
            AnswerVerifyingForPurchase = answerVerifyingForPurchase;
            AnswerMarketing = answerMarketing;
            AnswerConfirmingChangeOfRegisteredPerson = answerConfirmingChangeOfRegisteredPerson;
            AnswerVerifyingOnBehalfOfAnotherMVT = answerVerifyingOnBehalfOfAnotherMVT;
            AnswerAuthorised = answerAuthorised;
            AnswerInformationAccess = answerInformationAccess;
            AnswerNotifyRegistrar = answerNotifyRegistrar;
        }

        /// <summary>
        /// Each property can hold null, false or true, and Newtonsoft.Json leaves null for a
        /// missing key, so a sent false stays distinguishable from an answer that was never sent.
        /// </summary>
        [JsonProperty(PropertyName = "answerVerifyingForPurchase")]
        public bool? AnswerVerifyingForPurchase { get; set; }

        [JsonProperty(PropertyName = "answerMarketing")]
        public bool? AnswerMarketing { get; set; }

        [JsonProperty(PropertyName = "answerConfirmingChangeOfRegisteredPerson")]
        public bool? AnswerConfirmingChangeOfRegisteredPerson { get; set; }

        [JsonProperty(PropertyName = "answerVerifyingOnBehalfOfAnotherMVT")]
        public bool? AnswerVerifyingOnBehalfOfAnotherMVT { get; set; }

        [JsonProperty(PropertyName = "answerAuthorised")]
        public bool? AnswerAuthorised { get; set; }

        [JsonProperty(PropertyName = "answerInformationAccess")]
        public bool? AnswerInformationAccess { get; set; }

        [JsonProperty(PropertyName = "answerNotifyRegistrar")]
        public bool? AnswerNotifyRegistrar { get; set; }
    }
}
