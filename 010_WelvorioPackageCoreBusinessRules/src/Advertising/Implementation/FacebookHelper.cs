using System.Collections.Generic;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    /// <summary>
    /// Picks the access token for a Graph API request from the tokens in use, the primary one first.
    /// </summary>
    internal static class FacebookHelper
    {
        /// <summary>
        /// The token at the index; the primary token when the index is outside the list.
        /// </summary>
        public static string GetAccessTokenByIndex(IList<string> accessTokens, int index)
        {
            return index >= 0 && index < accessTokens.Count ? accessTokens[index] : GetPrimaryToken(accessTokens);
        }

        /// <summary>
        /// The first token, or null when there is none.
        /// </summary>
        public static string GetPrimaryToken(IList<string> accessTokens)
        {
            return accessTokens.Count > 0 ? accessTokens[0] : null;
        }
    }
}
