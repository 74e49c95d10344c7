/*
 * Reports whether login succeeded and, with it, a refresh token string.
 */
namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTOLoginResult
    {
        public bool IsAuthenticated
        {
            get; set;
        }

        public string RefreshToken
        {
            get; set;
        }
    }
}
