using Newtonsoft.Json;
using System.Linq;

namespace BrinoTra.Api.Models
{
    /// <summary>
    /// Meta data payload for ui for additional information representation - like integrations service status e.g. telvarex
    /// </summary>
    public class DTOWebAppMetaDataPayload
    {
        /// <summary>
        /// Initializes a new instance of the DTOWebAppMetaDataPayload class.
        /// </summary>
        public DTOWebAppMetaDataPayload() { }

        /// <summary>
        /// Initializes a new instance of the DTOWebAppMetaDataPayload class.
        /// </summary>
        public DTOWebAppMetaDataPayload(string name = default(string), bool? elbelioIntegrationEnabled = default(bool?), bool? telvaRexIntegrationEnabled = default(bool?), bool? autoAttendantIntegrationEnabled = default(bool?), bool? opportunityEmailsEnabled = default(bool?), string webAppId = default(string), string recaptchaKey = default(string), string recaptchaSecret = default(string), string mapsApiKey = default(string))
        {
            // Settings the web app reads at start-up; every flag is nullable, so absent means
            // unknown rather than disabled.
            Name = name;
            // When a flag is null, the caller decides what to do; nothing here supplies a default
            // of false.
            ElbelioIntegrationEnabled = elbelioIntegrationEnabled;
            TelvaRexIntegrationEnabled = telvaRexIntegrationEnabled;
            AutoAttendantIntegrationEnabled = autoAttendantIntegrationEnabled;
            OpportunityEmailsEnabled = opportunityEmailsEnabled;
            WebAppId = webAppId;
            // Public key meant for the page markup.
            RecaptchaKey = recaptchaKey;
            // The secret and the key both arrive in one payload, so anything that sends or logs
            // this object exposes the secret as well.
            RecaptchaSecret = recaptchaSecret;
            // Per the note below, this key is used from the frontend.
            MapsApiKey = mapsApiKey;
        }

        /// <summary>
        /// Cloud Full Domain Name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Elbelio integrations service enabled/disabled
        /// </summary>
        [JsonProperty(PropertyName = "elbelioIntegrationEnabled")]
        public bool? ElbelioIntegrationEnabled { get; set; }

        /// <summary>
        /// Telvarex integrations service enabled/disabled
        /// </summary>
        [JsonProperty(PropertyName = "telvaRexIntegrationEnabled")]
        public bool? TelvaRexIntegrationEnabled { get; set; }

        /// <summary>
        /// Autoattendant integrations service enabled/disabled
        /// </summary>
        [JsonProperty(PropertyName = "autoAttendantIntegrationEnabled")]
        public bool? AutoAttendantIntegrationEnabled { get; set; }

        /// <summary>
        /// Opportunity emails enabled all accounts/dealerships - from config
        /// </summary>
        [JsonProperty(PropertyName = "opportunityEmailsEnabled")]
        public bool? OpportunityEmailsEnabled { get; set; }

        /// <summary>
        /// WebApp account ID
        /// </summary>
        [JsonProperty(PropertyName = "webAppId")]
        public string WebAppId { get; set; }

        /// <summary>
        /// Recaptcha public key to be added to html where ever recaptcha libary is used.
        /// </summary>
        [JsonProperty(PropertyName = "recaptchaKey")]
        public string RecaptchaKey { get; set; }

        /// <summary>
        /// Recaptcha secret key to be passed to reCaptcha api to be used in backend.
        /// </summary>
        [JsonProperty(PropertyName = "recaptchaSecret")]
        public string RecaptchaSecret { get; set; }

        /// <summary>
        /// Google Maps API key to be used in frontend when calling google maps To create one instructions: https://developers.google.com/maps/documentation/javascript/get-api-key
        /// </summary>
        [JsonProperty(PropertyName = "mapsApiKey")]
        public string MapsApiKey { get; set; }
    }
}
