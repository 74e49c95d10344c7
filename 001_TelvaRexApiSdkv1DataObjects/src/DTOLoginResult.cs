/*
 * Result of Login and LoginAsync; RefreshToken is the kind of value the client later exchanges for
 * access tokens.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects
{
    public class DTOLoginResult
    {
        public bool IsAuthenticated { get; set; }
        public String RefreshToken { get; set; }
    }

}
