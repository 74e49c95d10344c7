/*
 * Holds a client id, client secret and refresh token; a blank id or secret makes the client
 * substitute its own pair.
 */
namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTOAuthTokenRequest
    {
        public string ClientId
        {
            get; set;
        }

        public string ClientSecret
        {
            get; set;
        }

        public string RefreshToken
        {
            get; set;
        }
    }
}
