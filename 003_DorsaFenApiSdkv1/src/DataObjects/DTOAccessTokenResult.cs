/*
 * Holds the outcome of a token request: an authenticated flag, the token text and its expiry time.
 */
using System;

namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTOAccessTokenResult
    {
        public bool IsAuthenticated
        {
            get; set;
        }

        public string TokenData
        {
            get; set;
        }

        /// <summary>
        /// Holds DateTime.MinValue when it is not set.
        /// </summary>
        public DateTime ExpiryDateUtc
        {
            get; set;
        }
    }
}
