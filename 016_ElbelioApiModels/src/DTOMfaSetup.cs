/*
 * Carries two strings for setting up multi-factor authentication: a key for manual entry and a URL
 * for a QR-code image. Both are passed through unchanged, and each is null when absent.
 */
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    public class DTOMfaSetup
    {
        /// <summary>
        /// Empty Constructor
        /// </summary>
        public DTOMfaSetup() { }

        /// <summary>
        /// Full Constructor
        /// </summary>
        public DTOMfaSetup(string manualEntryKey = null , string qrCodeSetupImageUrl = null )
        {
            
            ManualEntryKey = manualEntryKey;
            
            QrCodeSetupImageUrl = qrCodeSetupImageUrl;
            
        }

        [JsonProperty(PropertyName = "manualEntryKey")]
        public string ManualEntryKey { get; set; }

        [JsonProperty(PropertyName = "qrCodeSetupImageUrl")]
        public string QrCodeSetupImageUrl { get; set; }

    }
}
