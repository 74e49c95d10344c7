/*
 * Token endpoint reply; ValidateAccessToken sends TokenData as the bearer token until
 * ExpiryDateUtc has passed.
 */
using System;

namespace Photo360.Api.Sdk.v1.DataObjects
{
    public class DTOAccessTokenResult
    {
        public Boolean IsAuthenticated { get; set; }
        public string TokenData { get; set; }
        public DateTime ExpiryDateUtc { get; set; }
    }
}
