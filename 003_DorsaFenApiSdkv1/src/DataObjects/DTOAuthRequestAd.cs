/*
 * Carries an account id, an access token and a client id as three strings for an authentication
 * request.
 */
namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTOAuthRequestAd
    {
        public string AdAccountId
        {
            get; set;
        }

        public string AdAccessToken
        {
            get; set;
        }

        public string ClientId
        {
            get; set;
        }
    }
}
