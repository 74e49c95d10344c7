namespace Elbelio.Api
{
    using Microsoft.Rest;
    using Models;
    using System.Collections;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Extension methods for ElbelioAPI.
    /// </summary>
    public static partial class ElbelioAPIExtensions
    {
            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<IList<string>> CurrentExtendedRightsWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The caller owns the returned response and must dispose it. It is never disposed
                // here, so the raw HTTP message stays available. CancellationToken.None means this
                // blocking call cannot be cancelled.
                return operations.CurrentExtendedRightsWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets logged in user's list of persmissions
            /// </summary>
            /// <remarks>
            /// Not supported for partner app or API Key Authenticated Requests
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static IList<DTOPermission> CurrentUserPermissions(this IElbelioAPI operations)
            {
                // Blocks the calling thread until the request finishes. GetResult rethrows the
                // original exception rather than wrapping it in an AggregateException, so callers
                // catch the same exception types as the async form.
                return CurrentUserPermissionsAsync(operations).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets logged in user's list of persmissions
            /// </summary>
            /// <remarks>
            /// Not supported for partner app or API Key Authenticated Requests
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<DTOPermission>> CurrentUserPermissionsAsync(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passing null sends no extra headers. The using block disposes the HTTP response
                // once the body has been read.
                using (var _result = await operations.CurrentUserPermissionsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is already deserialized before disposal, so the returned list stays
                    // usable after the response is released.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets logged in user's list of persmissions
            /// </summary>
            /// <remarks>
            /// Not supported for partner app or API Key Authenticated Requests
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<IList<DTOPermission>> CurrentUserPermissionsWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The response is returned undisposed, and the caller must dispose it. There is no
                // way to cancel this blocking call.
                return operations.CurrentUserPermissionsWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static IList<string> GetFeatureFlags(this IElbelioAPI operations)
            {
                // Same blocking pattern as the other synchronous wrappers: the original exception
                // surfaces, not an AggregateException.
                return GetFeatureFlagsAsync(operations).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<string>> GetFeatureFlagsAsync(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null headers and an owned response; disposing after reading Body frees the
                // connection without invalidating the returned list.
                using (var _result = await operations.GetFeatureFlagsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned list outlives the disposed response because it was deserialized
                    // before disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<IList<string>> GetFeatureFlagsWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The caller must dispose the returned response. CancellationToken.None makes this
                // call uncancellable.
                return operations.GetFeatureFlagsWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTODealerzoneAccount DealerzoneAccount(this IElbelioAPI operations)
            {
                // Blocks until the account details arrive, and rethrows the original exception on
                // failure.
                return DealerzoneAccountAsync(operations).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTODealerzoneAccount> DealerzoneAccountAsync(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed after the body is taken. Only the deserialized account
                // object leaves this method.
                using (var _result = await operations.DealerzoneAccountWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // Body may be null if the service returns no content. Callers should check
                    // before using it.
                    return _result.Body;
                }
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTODealerzoneAccount> DealerzoneAccountWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The raw response is handed to the caller undisposed, with no cancellation.
                return operations.DealerzoneAccountWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DTOLoginResult Login(this IElbelioAPI operations, DTOAuthRequest body = default(DTOAuthRequest))
            {
                // A null body is allowed by the default value and is forwarded unchanged. Whether
                // the service accepts it is decided remotely.
                return LoginAsync(operations, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOLoginResult> LoginAsync(this IElbelioAPI operations, DTOAuthRequest body = default(DTOAuthRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The login result is read before the response is disposed. Headers on the raw
                // response are lost here, so use LoginWithHttpMessages when they are needed.
                using (var _result = await operations.LoginWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned result stays valid after the using block releases the response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOLoginResult> LoginWithHttpMessages(this IElbelioAPI operations, DTOAuthRequest body = default(DTOAuthRequest), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The caller must dispose the response. This form exposes status and headers that
                // LoginAsync discards.
                return operations.LoginWithHttpMessagesAsync(body, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DTOAuthResult Authorize(this IElbelioAPI operations, DTOAuthChallenge body = default(DTOAuthChallenge))
            {
                // Forwards the challenge as-is; a null body is permitted by the signature.
                return AuthorizeAsync(operations, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOAuthResult> AuthorizeAsync(this IElbelioAPI operations, DTOAuthChallenge body = default(DTOAuthChallenge), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Disposes the response after reading it. Only the deserialized auth result is
                // returned.
                using (var _result = await operations.AuthorizeWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is returned after deserialization, so disposal does not affect it.
                    return _result.Body;
                }
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOAuthResult> AuthorizeWithHttpMessages(this IElbelioAPI operations, DTOAuthChallenge body = default(DTOAuthChallenge), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Undisposed raw response for the caller, sent with no extra cancellation.
                return operations.AuthorizeWithHttpMessagesAsync(body, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DTOTokenLoginResult RefreshTokenAuth(this IElbelioAPI operations, DTOAuthRequest body = default(DTOAuthRequest))
            {
                // Blocks until the token refresh completes. Failures rethrow as the original
                // exception type.
                return RefreshTokenAuthAsync(operations, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOTokenLoginResult> RefreshTokenAuthAsync(this IElbelioAPI operations, DTOAuthRequest body = default(DTOAuthRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The refresh result is read before disposal. Response headers are not visible
                // through this form.
                using (var _result = await operations.RefreshTokenAuthWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The token result remains usable after the response is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOTokenLoginResult> RefreshTokenAuthWithHttpMessages(this IElbelioAPI operations, DTOAuthRequest body = default(DTOAuthRequest), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The caller disposes the returned response. This call cannot be cancelled.
                return operations.RefreshTokenAuthWithHttpMessagesAsync(body, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='clientId'>
            /// </param>
            /// <param name='clientSecret'>
            /// </param>
            /// <param name='refreshToken'>
            /// </param>
            /// <param name='accessToken'>
            /// </param>
            /// <param name='appVersion'>
            /// </param>
            public static DTOLoginResult AccessTokenAuth(this IElbelioAPI operations, System.Guid? clientId = default(System.Guid?), string clientSecret = default(string), string refreshToken = default(string), string accessToken = default(string), string appVersion = default(string))
            {
                // Every argument is optional and passed through unchanged, so any of them may
                // reach the service as null.
                return AccessTokenAuthAsync(operations, clientId , clientSecret, refreshToken, accessToken, appVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='clientId'>
            /// </param>
            /// <param name='clientSecret'>
            /// </param>
            /// <param name='refreshToken'>
            /// </param>
            /// <param name='accessToken'>
            /// </param>
            /// <param name='appVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOLoginResult> AccessTokenAuthAsync(this IElbelioAPI operations, System.Guid? clientId = default(System.Guid?), string clientSecret = default(string), string refreshToken = default(string), string accessToken = default(string), string appVersion = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The five values are forwarded in the same order as declared. Reordering either
                // list would silently swap the strings, since four of them share the type string.
                using (var _result = await operations.AccessTokenAuthWithHttpMessagesAsync(clientId, clientSecret, refreshToken, accessToken, appVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    // The login result is taken from the response before it is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='clientId'>
            /// </param>
            /// <param name='clientSecret'>
            /// </param>
            /// <param name='refreshToken'>
            /// </param>
            /// <param name='accessToken'>
            /// </param>
            /// <param name='appVersion'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOLoginResult> AccessTokenAuthWithHttpMessages(this IElbelioAPI operations, System.Guid? clientId = default(System.Guid?), string clientSecret = default(string), string refreshToken = default(string), string accessToken = default(string), string appVersion = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Argument order must match the async signature exactly. The caller owns and
                // disposes the response.
                return operations.AccessTokenAuthWithHttpMessagesAsync(clientId, clientSecret, refreshToken, accessToken, appVersion, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deleteToken'>
            /// </param>
            public static string Logout(this IElbelioAPI operations, string deleteToken = default(string))
            {
                // A null deleteToken is allowed by the default value and forwarded.
                return LogoutAsync(operations, deleteToken).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deleteToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<string> LogoutAsync(this IElbelioAPI operations, string deleteToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Body holds the service's string reply. It is read before the response is
                // disposed.
                using (var _result = await operations.LogoutWithHttpMessagesAsync(deleteToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The string stays valid after disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deleteToken'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<string> LogoutWithHttpMessages(this IElbelioAPI operations, string deleteToken = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The raw response must be disposed by the caller.
                return operations.LogoutWithHttpMessagesAsync(deleteToken, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deleteToken'>
            /// </param>
            public static string Logout1(this IElbelioAPI operations, string deleteToken = default(string))
            {
                // Logout1 is a separate operation from Logout, with the same shape. It is not
                // interchangeable unless the service treats them alike.
                return Logout1Async(operations, deleteToken).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deleteToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<string> Logout1Async(this IElbelioAPI operations, string deleteToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Same read-then-dispose pattern as LogoutAsync, but against the Logout1
                // operation.
                using (var _result = await operations.Logout1WithHttpMessagesAsync(deleteToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned string is independent of the disposed response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deleteToken'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<string> Logout1WithHttpMessages(this IElbelioAPI operations, string deleteToken = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The caller owns the response; this call cannot be cancelled.
                return operations.Logout1WithHttpMessagesAsync(deleteToken, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the major.minor.build.revision assembly version from the API.
            /// Useful for showing details about the api hosted at this url.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static string GetApiAssemblyVersion(this IElbelioAPI operations)
            {
                // Blocks for the version string. Exceptions surface unwrapped.
                return GetApiAssemblyVersionAsync(operations).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the major.minor.build.revision assembly version from the API.
            /// Useful for showing details about the api hosted at this url.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<string> GetApiAssemblyVersionAsync(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The version text is read before the response is disposed.
                using (var _result = await operations.GetApiAssemblyVersionWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // May be null if the service returns an empty body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the major.minor.build.revision assembly version from the API.
            /// Useful for showing details about the api hosted at this url.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<string> GetApiAssemblyVersionWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Undisposed raw response for callers that need status or headers.
                return operations.GetApiAssemblyVersionWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static void AppVersionAsync(this IElbelioAPI operations)
            {
                // Despite the name, this method is synchronous. It returns nothing, so success is
                // signalled only by the absence of an exception.
                AppVersionAsyncAsync(operations).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task AppVersionAsyncAsync(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.AppVersionAsyncWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse AppVersionAsyncWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The returned response has no typed body. The caller inspects the status and
                // disposes it.
                return operations.AppVersionAsyncWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Response with UTC timestamp in seconds
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static int? Ping(this IElbelioAPI operations)
            {
                // The result is nullable, so an empty reply yields null rather than zero.
                return PingAsync(operations).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Response with UTC timestamp in seconds
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<int?> PingAsync(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The timestamp is copied out as an int? before the response is disposed.
                using (var _result = await operations.PingWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The value is held in a nullable int. Callers should not assume the value is
                    // non-null.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Response with UTC timestamp in seconds
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<int?> PingWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The caller disposes the response, and no cancellation is possible.
                return operations.PingWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Response with UTC timestamp in seconds
            /// </summary>
            /// <remarks>
            /// Authentication headers required (User Request)
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static int? AuthenticatedPing(this IElbelioAPI operations)
            {
                // This request needs user authentication headers, supplied by the client's
                // credentials. Without them it fails with an exception, not a null result.
                return AuthenticatedPingAsync(operations).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Response with UTC timestamp in seconds
            /// </summary>
            /// <remarks>
            /// Authentication headers required (User Request)
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<int?> AuthenticatedPingAsync(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Disposes the response after reading the nullable timestamp.
                using (var _result = await operations.AuthenticatedPingWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // Null is possible when the body is empty.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Response with UTC timestamp in seconds
            /// </summary>
            /// <remarks>
            /// Authentication headers required (User Request)
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<int?> AuthenticatedPingWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The raw response is returned undisposed for status inspection.
                return operations.AuthenticatedPingWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Invalidates the api distributed cache.
            /// </summary>
            /// <remarks>
            /// Requires a user key with admin permission
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static void InvalidateCache(this IElbelioAPI operations)
            {
                // Blocks until the cache invalidation completes. The service requires admin
                // permission, and a refusal surfaces as an exception.
                InvalidateCacheAsync(operations).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Invalidates the api distributed cache.
            /// </summary>
            /// <remarks>
            /// Requires a user key with admin permission
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task InvalidateCacheAsync(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.InvalidateCacheWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// Invalidates the api distributed cache.
            /// </summary>
            /// <remarks>
            /// Requires a user key with admin permission
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse InvalidateCacheWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The caller disposes the response. No body is deserialized.
                return operations.InvalidateCacheWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static void RebuildInitialCache(this IElbelioAPI operations)
            {
                // Blocks until the rebuild request returns. Nothing is returned, so only
                // exceptions report failure.
                RebuildInitialCacheAsync(operations).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task RebuildInitialCacheAsync(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.RebuildInitialCacheWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse RebuildInitialCacheWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The raw response is returned undisposed, and the caller must dispose it.
                return operations.RebuildInitialCacheWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Sends device info from mobile applications. Returns an error if the app version is not compatable.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static void SendDeviceInfo(this IElbelioAPI operations, DTODeviceDetails body = default(DTODeviceDetails))
            {
                // An incompatible app version is reported by the service as an error. That error
                // surfaces here as an exception.
                SendDeviceInfoAsync(operations, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Sends device info from mobile applications. Returns an error if the app version is not compatable.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task SendDeviceInfoAsync(this IElbelioAPI operations, DTODeviceDetails body = default(DTODeviceDetails), CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.SendDeviceInfoWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// Sends device info from mobile applications. Returns an error if the app version is not compatable.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse SendDeviceInfoWithHttpMessages(this IElbelioAPI operations, DTODeviceDetails body = default(DTODeviceDetails), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Use this form to inspect the error status without relying on exception handling
                // inside the async wrapper.
                return operations.SendDeviceInfoWithHttpMessagesAsync(body, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='password'>
            /// </param>
            /// <param name='passwordConfirm'>
            /// </param>
            /// <param name='resetCode'>
            /// </param>
            /// <param name='isPasswordReset'>
            /// </param>
            /// <param name='errorMessage'>
            /// </param>
            public static void PasswordResetConfirm(this IElbelioAPI operations, string password, string passwordConfirm, string resetCode = default(string), bool? isPasswordReset = default(bool?), string errorMessage = default(string))
            {
                // password and passwordConfirm have no default and must always be supplied. The
                // remaining three are optional and may be null.
                PasswordResetConfirmAsync(operations, password, passwordConfirm, resetCode, isPasswordReset, errorMessage).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='password'>
            /// </param>
            /// <param name='passwordConfirm'>
            /// </param>
            /// <param name='resetCode'>
            /// </param>
            /// <param name='isPasswordReset'>
            /// </param>
            /// <param name='errorMessage'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task PasswordResetConfirmAsync(this IElbelioAPI operations, string password, string passwordConfirm, string resetCode = default(string), bool? isPasswordReset = default(bool?), string errorMessage = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.PasswordResetConfirmWithHttpMessagesAsync(password, passwordConfirm, resetCode, isPasswordReset, errorMessage, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='password'>
            /// </param>
            /// <param name='passwordConfirm'>
            /// </param>
            /// <param name='resetCode'>
            /// </param>
            /// <param name='isPasswordReset'>
            /// </param>
            /// <param name='errorMessage'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse PasswordResetConfirmWithHttpMessages(this IElbelioAPI operations, string password, string passwordConfirm, string resetCode = default(string), bool? isPasswordReset = default(bool?), string errorMessage = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The arguments are forwarded in declared order. The three trailing strings are
                // easy to transpose, so keep the order intact.
                return operations.PasswordResetConfirmWithHttpMessagesAsync(password, passwordConfirm, resetCode, isPasswordReset, errorMessage, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static void PasswordResetRequest(this IElbelioAPI operations, DTOPasswordResetRequest body = default(DTOPasswordResetRequest))
            {
                // A null request body is permitted by the signature and sent as-is.
                PasswordResetRequestAsync(operations, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task PasswordResetRequestAsync(this IElbelioAPI operations, DTOPasswordResetRequest body = default(DTOPasswordResetRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.PasswordResetRequestWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse PasswordResetRequestWithHttpMessages(this IElbelioAPI operations, DTOPasswordResetRequest body = default(DTOPasswordResetRequest), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The caller owns the returned response.
                return operations.PasswordResetRequestWithHttpMessagesAsync(body, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static bool? VerifyMfaCode(this IElbelioAPI operations, DTOVerifyOtpRequest body = default(DTOVerifyOtpRequest))
            {
                // The result is a nullable bool, so null is a third outcome distinct from false.
                return VerifyMfaCodeAsync(operations, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<bool?> VerifyMfaCodeAsync(this IElbelioAPI operations, DTOVerifyOtpRequest body = default(DTOVerifyOtpRequest), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The verification result is copied before the response is disposed.
                using (var _result = await operations.VerifyMfaCodeWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Treat null as neither verified nor rejected.
                    return _result.Body;
                }
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<bool?> VerifyMfaCodeWithHttpMessages(this IElbelioAPI operations, DTOVerifyOtpRequest body = default(DTOVerifyOtpRequest), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Undisposed response, with no cancellation.
                return operations.VerifyMfaCodeWithHttpMessagesAsync(body, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deviceId'>
            /// </param>
            /// <param name='confirmationOtp'>
            /// </param>
            /// <param name='mfaType'>
            /// </param>
            public static DTOAttributeBool RevokeMfa(this IElbelioAPI operations, string deviceId = default(string), string confirmationOtp = default(string), string mfaType = default(string))
            {
                // deviceId, confirmationOtp and mfaType are forwarded positionally. Swapping two
                // of these strings would still compile.
                return RevokeMfaAsync(operations, deviceId, confirmationOtp, mfaType).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deviceId'>
            /// </param>
            /// <param name='confirmationOtp'>
            /// </param>
            /// <param name='mfaType'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOAttributeBool> RevokeMfaAsync(this IElbelioAPI operations, string deviceId = default(string), string confirmationOtp = default(string), string mfaType = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The boolean attribute wrapper is read before disposal.
                using (var _result = await operations.RevokeMfaWithHttpMessagesAsync(deviceId, confirmationOtp, mfaType, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned object stays valid after the response is released.
                    return _result.Body;
                }
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deviceId'>
            /// </param>
            /// <param name='confirmationOtp'>
            /// </param>
            /// <param name='mfaType'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOAttributeBool> RevokeMfaWithHttpMessages(this IElbelioAPI operations, string deviceId = default(string), string confirmationOtp = default(string), string mfaType = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The caller disposes the response; the argument order matches the async form.
                return operations.RevokeMfaWithHttpMessagesAsync(deviceId, confirmationOtp, mfaType, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <remarks>
            /// In the case of TOTP, the &lt;code&gt;Data&lt;/code&gt; object will contain the following fields:
            /// &lt;ul&gt;
            /// &lt;li&gt;Password&lt;/li&gt;
            /// &lt;li&gt;AccountName&lt;/li&gt;
            /// &lt;li&gt;Issuer&lt;/li&gt;
            /// &lt;li&gt;Value&lt;/li&gt;
            /// &lt;li&gt;Digits&lt;/li&gt;
            /// &lt;li&gt;Interval&lt;/li&gt;
            /// &lt;li&gt;RecoveryCodes&lt;/li&gt;
            /// &lt;li&gt;Algorithm&lt;/li&gt;
            /// &lt;/ul&gt;
            /// In the case of Phone or Email, the &lt;code&gt;Data&lt;/code&gt; object will simply contain a message.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deviceId'>
            /// </param>
            /// <param name='confirmationOtp'>
            /// </param>
            /// <param name='mfaType'>
            /// </param>
            public static DTOMfaSetup SetupMfa(this IElbelioAPI operations, string deviceId = default(string), string confirmationOtp = default(string), string mfaType = default(string))
            {
                // The shape of Data in the result depends on mfaType, as the remarks above
                // describe.
                return SetupMfaAsync(operations, deviceId, confirmationOtp, mfaType).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <remarks>
            /// In the case of TOTP, the &lt;code&gt;Data&lt;/code&gt; object will contain the following fields:
            /// &lt;ul&gt;
            /// &lt;li&gt;Password&lt;/li&gt;
            /// &lt;li&gt;AccountName&lt;/li&gt;
            /// &lt;li&gt;Issuer&lt;/li&gt;
            /// &lt;li&gt;Value&lt;/li&gt;
            /// &lt;li&gt;Digits&lt;/li&gt;
            /// &lt;li&gt;Interval&lt;/li&gt;
            /// &lt;li&gt;RecoveryCodes&lt;/li&gt;
            /// &lt;li&gt;Algorithm&lt;/li&gt;
            /// &lt;/ul&gt;
            /// In the case of Phone or Email, the &lt;code&gt;Data&lt;/code&gt; object will simply contain a message.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deviceId'>
            /// </param>
            /// <param name='confirmationOtp'>
            /// </param>
            /// <param name='mfaType'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOMfaSetup> SetupMfaAsync(this IElbelioAPI operations, string deviceId = default(string), string confirmationOtp = default(string), string mfaType = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The result is deserialized before disposal, so its Data remains accessible
                // afterwards.
                using (var _result = await operations.SetupMfaWithHttpMessagesAsync(deviceId, confirmationOtp, mfaType, null, cancellationToken).ConfigureAwait(false))
                {
                    // The TOTP setup data, including the recovery codes, lives only in this
                    // returned object once the response is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// </summary>
            /// <remarks>
            /// In the case of TOTP, the &lt;code&gt;Data&lt;/code&gt; object will contain the following fields:
            /// &lt;ul&gt;
            /// &lt;li&gt;Password&lt;/li&gt;
            /// &lt;li&gt;AccountName&lt;/li&gt;
            /// &lt;li&gt;Issuer&lt;/li&gt;
            /// &lt;li&gt;Value&lt;/li&gt;
            /// &lt;li&gt;Digits&lt;/li&gt;
            /// &lt;li&gt;Interval&lt;/li&gt;
            /// &lt;li&gt;RecoveryCodes&lt;/li&gt;
            /// &lt;li&gt;Algorithm&lt;/li&gt;
            /// &lt;/ul&gt;
            /// In the case of Phone or Email, the &lt;code&gt;Data&lt;/code&gt; object will simply contain a message.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deviceId'>
            /// </param>
            /// <param name='confirmationOtp'>
            /// </param>
            /// <param name='mfaType'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOMfaSetup> SetupMfaWithHttpMessages(this IElbelioAPI operations, string deviceId = default(string), string confirmationOtp = default(string), string mfaType = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The caller owns the response. Argument order matches SetupMfaAsync.
                return operations.SetupMfaWithHttpMessagesAsync(deviceId, confirmationOtp, mfaType, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deviceId'>
            /// </param>
            /// <param name='code'>
            /// </param>
            public static DTOAttributeBool VerifyMfa(this IElbelioAPI operations, string deviceId = default(string), string code = default(string))
            {
                // Both arguments are optional strings and are forwarded in order without checks.
                return VerifyMfaAsync(operations, deviceId, code).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deviceId'>
            /// </param>
            /// <param name='code'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOAttributeBool> VerifyMfaAsync(this IElbelioAPI operations, string deviceId = default(string), string code = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The result wrapper is read before the response is disposed.
                using (var _result = await operations.VerifyMfaWithHttpMessagesAsync(deviceId, code, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned object outlives the response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deviceId'>
            /// </param>
            /// <param name='code'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOAttributeBool> VerifyMfaWithHttpMessages(this IElbelioAPI operations, string deviceId = default(string), string code = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The caller disposes the returned response.
                return operations.VerifyMfaWithHttpMessagesAsync(deviceId, code, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deviceId'>
            /// </param>
            public static DTOAttributeString RequestEmailOtp(this IElbelioAPI operations, string deviceId = default(string))
            {
                // A null deviceId is allowed and forwarded unchanged.
                return RequestEmailOtpAsync(operations, deviceId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deviceId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOAttributeString> RequestEmailOtpAsync(this IElbelioAPI operations, string deviceId = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The string attribute is read before disposal.
                using (var _result = await operations.RequestEmailOtpWithHttpMessagesAsync(deviceId, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned wrapper is independent of the disposed response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deviceId'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOAttributeString> RequestEmailOtpWithHttpMessages(this IElbelioAPI operations, string deviceId = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // Undisposed raw response for callers needing status or headers.
                return operations.RequestEmailOtpWithHttpMessagesAsync(deviceId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deviceId'>
            /// </param>
            /// <param name='rememberDevice'>
            /// </param>
            /// <param name='confirmationOtp'>
            /// </param>
            /// <param name='mfaType'>
            /// </param>
            public static DTOAttributeBool VerifyMfaCodeAuthenticated(this IElbelioAPI operations, string deviceId = default(string), bool? rememberDevice = default(bool?), string confirmationOtp = default(string), string mfaType = default(string))
            {
                // rememberDevice is nullable, so omitting it sends null rather than false.
                return VerifyMfaCodeAuthenticatedAsync(operations, deviceId, rememberDevice, confirmationOtp, mfaType).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deviceId'>
            /// </param>
            /// <param name='rememberDevice'>
            /// </param>
            /// <param name='confirmationOtp'>
            /// </param>
            /// <param name='mfaType'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOAttributeBool> VerifyMfaCodeAuthenticatedAsync(this IElbelioAPI operations, string deviceId = default(string), bool? rememberDevice = default(bool?), string confirmationOtp = default(string), string mfaType = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The four values must keep this order. rememberDevice is the only non-string
                // among them.
                using (var _result = await operations.VerifyMfaCodeAuthenticatedWithHttpMessagesAsync(deviceId, rememberDevice, confirmationOtp, mfaType, null, cancellationToken).ConfigureAwait(false))
                {
                    // The result stays usable after the response is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='deviceId'>
            /// </param>
            /// <param name='rememberDevice'>
            /// </param>
            /// <param name='confirmationOtp'>
            /// </param>
            /// <param name='mfaType'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOAttributeBool> VerifyMfaCodeAuthenticatedWithHttpMessages(this IElbelioAPI operations, string deviceId = default(string), bool? rememberDevice = default(bool?), string confirmationOtp = default(string), string mfaType = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = default(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>))
            {
                // The caller owns the returned response, and no cancellation is possible.
                return operations.VerifyMfaCodeAuthenticatedWithHttpMessagesAsync(deviceId, rememberDevice, confirmationOtp, mfaType, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <remarks>
            /// Not supported for partner app or API Key Authenticated Requests
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static IList<DTOCarCheckPriceLegacy> GetCarCheckPricing(this IElbelioAPI operations)
            {
                // The service rejects partner-app and API-key requests for this operation, so such
                // callers receive an exception here.
                return GetCarCheckPricingAsync(operations).GetAwaiter().GetResult();
            }

            /// <summary>
            /// </summary>
            /// <remarks>
            /// Not supported for partner app or API Key Authenticated Requests
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<DTOCarCheckPriceLegacy>> GetCarCheckPricingAsync(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The price list is read before the response is disposed.
                using (var _result = await operations.GetCarCheckPricingWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The list remains usable after disposal. It may be null if the service
                    // returns no body.
                    return _result.Body;
                }
            }

    }
}
