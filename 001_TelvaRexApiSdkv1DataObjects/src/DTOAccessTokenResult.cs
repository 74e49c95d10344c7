/*
 * Holds the access token the client caches and sends as its bearer credential, with the UTC expiry
 * that ValidateAccessToken checks before each authenticated call.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects
{
    public class DTOAccessTokenResult
    {
        public bool IsAuthenticated { get; set; }
        public String TokenData { get; set; }
        public DateTime ExpiryDateUtc { get; set; }
    }
}
