/*
 * Body that BuildLoginRequestInternal posts to the Token endpoint, pairing the user's credentials
 * with the client's own id and secret.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects
{
    public class DTOAuthRequest
    {
        public String Username { get; set; }
        public String Password { get; set; }
        public String ClientId { get; set; }
        public String ClientSecret { get; set; }
    }
}
