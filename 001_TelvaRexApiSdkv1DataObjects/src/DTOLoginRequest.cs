/*
 * Carries only a username and password, without the client id and secret that DTOAuthRequest adds.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects
{
    public class DTOLoginRequest
    {
        public String Username { get; set; }
        public String Password { get; set; }

    }
}
