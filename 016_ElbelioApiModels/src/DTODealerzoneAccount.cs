using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// Carries only the ftp username for the dealerzone site.
    /// </summary>
    public class DTODealerzoneAccount
    {
        /// <summary>
        /// Initializes a new instance of the DTODealerzoneAccount class.
        /// </summary>
        public DTODealerzoneAccount()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTODealerzoneAccount class.
        /// </summary>
        /// <param name="ftpUsername">The username to use for accessing the
        /// dealerzone ftp site.</param>
        public DTODealerzoneAccount(string ftpUsername = default(string))
        {
            // Null means no username was supplied.
            FtpUsername = ftpUsername;
        }

        /// <summary>
        /// Gets or sets the username to use for accessing the dealerzone ftp
        /// site.
        /// </summary>
        [JsonProperty(PropertyName = "ftpUsername")]
        public string FtpUsername { get; set; }
    }
}
