/*
 * Carries a username and password pair for a login call.
 */
namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTOLoginRequest
    {
        public string Username
        {
            get; set;
        }

        public string Password
        {
            get; set;
        }
    }
}
