/*
 * Picks which stored Facebook access token a caller gets. A fixed token type returns that type's
 * entry, or a null value when the entry is missing. The rotate type cycles through every non-blank
 * stored token except the insights one, ordered by key. The rotation counter is static, so all
 * instances in the process share one sequence.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Welvorio.Package.Core.BusinessRules.Server
{
    /// <summary>
    /// The Facebook app and its stored access tokens, from the server settings. A rotating token type
    /// hands out the stored page-slot tokens in turn, one per call.
    /// </summary>
    public class FacebookAdServerSettings
    {
        static int _rotation = -1;

        public FacebookAdServerSettings(string appId, string appSecret, FacebookAccessTokenType accessTokenType, Dictionary<FacebookAccessTokenType, string> accessTokens)
        {
            AppId = appId;
            AppSecret = appSecret;
            AccessTokenType = accessTokenType;
            AccessTokens = accessTokens;
        }

        public string AppId { get; }
        public string AppSecret { get; }
        public FacebookAccessTokenType AccessTokenType { get; }
        public Dictionary<FacebookAccessTokenType, string> AccessTokens { get; }

        public KeyValuePair<FacebookAccessTokenType, string> GetAccessToken()
        {
            if (AccessTokenType != FacebookAccessTokenType.AccessTokenRotate)
            {
                AccessTokens.TryGetValue(AccessTokenType, out var token);
                return new KeyValuePair<FacebookAccessTokenType, string>(AccessTokenType, token);
            }

            var slots = AccessTokens.Where(t => t.Key != FacebookAccessTokenType.AccessTokenInsights && !string.IsNullOrWhiteSpace(t.Value)).OrderBy(t => t.Key).ToList();
            if (slots.Count == 0)
            {
                return new KeyValuePair<FacebookAccessTokenType, string>(AccessTokenType, null);
            }
            // The counter starts at -1, so the first call returns slot 0; with three slots,
            // successive calls give 0, 1, 2, 0. The uint casts keep the index non-negative after
            // the counter wraps past int.MaxValue.
            return slots[(int)((uint)Interlocked.Increment(ref _rotation) % (uint)slots.Count)];
        }
    }
}
