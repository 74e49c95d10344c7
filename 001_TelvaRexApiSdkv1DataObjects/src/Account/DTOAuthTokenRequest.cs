/*
 * Carries the client credentials and refresh token for an auth token request.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Account
{
    public class DTOAuthTokenRequest
    {
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string RefreshToken { get; set; }
    }
}
