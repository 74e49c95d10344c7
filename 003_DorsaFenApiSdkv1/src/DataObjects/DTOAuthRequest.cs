/*
 * Bundles user credentials, a client id and secret, and a remember-me flag into one authentication
 * request.
 */
namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTOAuthRequest
    {
        public string Username
        {
            get; set;
        }

        public string Password
        {
            get; set;
        }

        public string ClientId
        {
            get; set;
        }

        public string ClientSecret
        {
            get; set;
        }

        /// <summary>
        /// False unless set.
        /// </summary>
        public bool RememberMe
        {
            get; set;
        }
    }
}
