/*
 * Wraps a REST service as one method per operation, each a one-line call that names its HTTP verb,
 * its route and its arguments and hands them to one shared sender. The sender writes arguments
 * named in the route into escaped path segments and puts every other non-null argument on the
 * query string. It sends a body as JSON, or as ready-made form or multipart content, and throws
 * for any status but 200. A typed variant then reads the reply as a stream or deserializes it from
 * JSON into the operation's result type. Two serializer settings built in the constructor govern
 * both request bodies and the text of route, query and form values, and BaseUri must be set before
 * the first call.
 */
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Elbelio.Api.Models;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Elbelio.Api
{
    /// <summary>
    /// Client for the Elbelio REST API. Each operation is sent by SendAsync with its HTTP
    /// method and its route relative to BaseUri.
    /// </summary>
    public partial class ElbelioAPI : ServiceClient<ElbelioAPI>, IElbelioAPI
    {
        /// <summary>
        /// The base URI of the service; each operation's route is resolved against it.
        /// </summary>
        public System.Uri BaseUri { get; set; }

        /// <summary>
        /// Shared by every call and exposed as a mutable object, so a change made through this
        /// property affects all later request bodies and every route, query and form value this
        /// client writes.
        /// </summary>
        public JsonSerializerSettings SerializationSettings { get; private set; }

        /// <summary>
        /// Shared in the same way for reading every typed reply, so a change here alters how all
        /// later responses are parsed.
        /// </summary>
        public JsonSerializerSettings DeserializationSettings { get; private set; }

        /// <summary>
        /// The handlers are passed to ServiceClient, which places them in the HTTP pipeline ahead
        /// of the transport; BaseUri is not set here and has to be assigned before any operation
        /// runs.
        /// </summary>
        public ElbelioAPI(params DelegatingHandler[] handlers)
            : base(handlers)
        {
            // Settings for everything this client writes: request bodies and, through ToText,
            // path, query and form values. Dates are written in ISO form converted to UTC, null
            // properties are left out of objects, TimeSpans use ISO 8601 durations, and Indented
            // only changes whitespace inside bodies.
            SerializationSettings = new JsonSerializerSettings
            {
                Formatting = Formatting.Indented,
                DateFormatHandling = DateFormatHandling.IsoDateFormat,
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                NullValueHandling = NullValueHandling.Ignore,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                ContractResolver = new ReadOnlyJsonContractResolver(),
                Converters = new List<JsonConverter> { new Iso8601TimeSpanConverter() }
            };
            // Settings for reading replies: the same date and null handling as the writer, minus
            // the indentation that only matters when writing; JSON nulls are skipped, so such a
            // property keeps the value the model type gives it.
            DeserializationSettings = new JsonSerializerSettings
            {
                DateFormatHandling = DateFormatHandling.IsoDateFormat,
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                NullValueHandling = NullValueHandling.Ignore,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                ContractResolver = new ReadOnlyJsonContractResolver(),
                Converters = new List<JsonConverter> { new Iso8601TimeSpanConverter() }
            };
        }

        /// <summary>
        /// Sends one operation. A parameter named in the route as {name} fills that segment (it is
        /// required); every other parameter with a value goes on the query string. The body is
        /// sent as JSON unless it is already HttpContent (form or multipart). Any status other
        /// than 200 throws HttpOperationException carrying the request and the response content.
        /// The response is returned undisposed, so its content stays readable by the caller.
        /// </summary>
        private async Task<HttpOperationResponse> SendAsync(string method, string path, object body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken, params (string Name, object Value)[] parameters)
        {
            // Query pieces are collected in the order the operation lists its arguments, so the
            // query string keeps that order; for example pageNumber 2 then pageSize 50 gives
            // pageNumber=2&pageSize=50.
            var _queryParameters = new List<string>();
            // Each argument either fills a route placeholder or becomes a query pair, never both,
            // because the query branch runs only when the route lacks that placeholder.
            foreach (var _parameter in parameters)
            {
                // The test is a plain text search for the braced name in the route, so an argument
                // is a path value exactly when the route string contains it, e.g. id for the route
                // GetContact/{id}.
                if (path.Contains("{" + _parameter.Name + "}"))
                {
                    // Path values are required: a null here stops the call with
                    // ValidationException before any request is built. A boxed non-nullable value
                    // such as a Guid or int is never null, so only string and nullable path
                    // arguments can reach this throw.
                    if (_parameter.Value == null)
                    {
                        throw new ValidationException(ValidationRules.CannotBeNull, _parameter.Name);
                    }
                    // EscapeDataString encodes reserved characters, so a value holding a slash
                    // becomes %2F and stays one segment instead of adding a level to the path;
                    // every occurrence of the placeholder is replaced.
                    path = path.Replace("{" + _parameter.Name + "}", System.Uri.EscapeDataString(ToText(_parameter.Value)));
                }
                else if (_parameter.Value != null)
                {
                    // Null optional arguments are left out entirely rather than sent empty; names
                    // go in as written and only the value is escaped, e.g. searchText "a b" gives
                    // searchText=a%20b.
                    _queryParameters.Add(_parameter.Name + "=" + System.Uri.EscapeDataString(ToText(_parameter.Value)));
                }
            }
            // BaseUri is read on every call, so it must be set before the first operation and may
            // be changed between calls.
            var _baseUrl = BaseUri.AbsoluteUri;
            // Relative resolution replaces the last segment of a base path that lacks a trailing
            // slash, so one is added first: a base path ending in /api resolves the route GetUsers
            // to /api/GetUsers rather than /GetUsers. Routes here have no leading slash, which
            // would also drop the base path.
            var _url = new System.Uri(new System.Uri(_baseUrl + (_baseUrl.EndsWith("/") ? "" : "/")), path).ToString();
            if (_queryParameters.Count > 0)
            {
                // The query is appended after resolution as plain text; every value was already
                // escaped above, so joining with ? and & needs no further encoding.
                _url += "?" + string.Join("&", _queryParameters);
            }
            // A new request message is built per call, so headers and content set below belong to
            // this operation only.
            var _httpRequest = new HttpRequestMessage(new HttpMethod(method), _url);
            // Custom headers are optional; with a null dictionary the request carries only what
            // the HttpClient and its handlers add.
            if (customHeaders != null)
            {
                foreach (var _header in customHeaders)
                {
                    // Removing before adding gives replace semantics for a name already present on
                    // this message; one header may carry several values from its list.
                    _httpRequest.Headers.Remove(_header.Key);
                    // TryAddWithoutValidation passes the values through as given, without parsing
                    // them against the header's format.
                    _httpRequest.Headers.TryAddWithoutValidation(_header.Key, _header.Value);
                }
            }
            // Holds the JSON text so an error can report what was sent; it stays null when there
            // is no body and for ready-made HttpContent, so such errors carry no request text.
            string _requestContent = null;
            // Form and multipart bodies built by Form or by the image uploads arrive as
            // HttpContent and are attached unchanged with their own content type.
            if (body is HttpContent _content)
            {
                _httpRequest.Content = _content;
            }
            else if (body != null)
            {
                // Any other non-null body, including plain lists, is serialized with
                // SerializationSettings: indented, dates in ISO form in UTC, and null properties
                // omitted.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                // The JSON text is sent as UTF-8 with the content type application/json.
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8, "application/json");
            }
            // A token that is already cancelled stops the call here, before any network traffic;
            // later cancellation is passed on to the HttpClient.
            cancellationToken.ThrowIfCancellationRequested();
            // ConfigureAwait(false) lets the rest of the method resume without returning to the
            // caller's synchronization context.
            var _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            // Only 200 counts as success: any other status, including other 2xx codes such as 201
            // or 204, goes to the error path.
            if (_httpResponse.StatusCode != HttpStatusCode.OK)
            {
                // The message carries the status by enum name, e.g. NotFound for a 404 reply.
                var ex = new HttpOperationException(string.Format("Operation returned an invalid status code '{0}'", _httpResponse.StatusCode));
                // The error body is read as text before anything is disposed, since disposing the
                // response would make its content unreadable.
                string _responseContent = _httpResponse.Content == null ? null : await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                // The wrappers hold the request and response details together with their text, so
                // the exception stays useful after the messages are disposed below.
                ex.Request = new HttpRequestMessageWrapper(_httpRequest, _requestContent);
                ex.Response = new HttpResponseMessageWrapper(_httpResponse, _responseContent);
                // Both messages are disposed here because the caller receives only the exception
                // and has no handle to free them.
                _httpRequest.Dispose();
                _httpResponse.Dispose();
                throw ex;
            }
            // On success nothing is read or disposed: the caller, or the typed overload, owns the
            // result and must dispose it, which releases both the request and the response.
            return new HttpOperationResponse { Request = _httpRequest, Response = _httpResponse };
        }

        /// <summary>
        /// Sends one operation as above and reads the reply (a Stream is handed out as is) into T.
        /// </summary>
        private async Task<HttpOperationResponse<T>> SendAsync<T>(string method, string path, object body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken, params (string Name, object Value)[] parameters)
        {
            // Building, sending and the status check are shared with the untyped overload, so a
            // non-200 status throws before any body is read.
            var _response = await SendAsync(method, path, body, customHeaders, cancellationToken, parameters).ConfigureAwait(false);
            // Request and response move onto a typed result so that Body can be set and one
            // Dispose frees both.
            var _result = new HttpOperationResponse<T> { Request = _response.Request, Response = _response.Response };
            // Stream results bypass JSON, so image and file operations get the raw bytes.
            if (typeof(T) == typeof(Stream))
            {
                // The stream belongs to the response content, so the result must stay undisposed
                // until the caller has finished reading it.
                _result.Body = (T)(object)await _result.Response.Content.ReadAsStreamAsync().ConfigureAwait(false);
                return _result;
            }
            // The whole body is read as a string first so it can be attached to the error if
            // parsing fails.
            string _responseContent = await _result.Response.Content.ReadAsStringAsync().ConfigureAwait(false);
            try
            {
                // DeserializationSettings turn a bare JSON number such as 3 into an int? result, a
                // JSON array into an IList, and an object into the model type, with dates read as
                // UTC.
                _result.Body = SafeJsonConvert.DeserializeObject<T>(_responseContent, DeserializationSettings);
            }
            catch (JsonException ex)
            {
                // The result is disposed before throwing because the caller never receives it.
                _result.Dispose();
                // The raw text goes with the exception for diagnosis; only JsonException is turned
                // into SerializationException, other failures pass through unchanged.
                throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
            }
            return _result;
        }

        /// <summary>
        /// Form body for the operations that carry credentials, so they stay out of the URL.
        /// </summary>
        private FormUrlEncodedContent Form(params (string Name, object Value)[] fields)
        {
            // Null fields are dropped rather than sent empty, and each value is written by ToText;
            // for example isPasswordReset true with errorMessage null gives only
            // isPasswordReset=true. FormUrlEncodedContent does the escaping and sets the form
            // content type.
            return new FormUrlEncodedContent(fields.Where(f => f.Value != null).Select(f => new KeyValuePair<string, string>(f.Name, ToText(f.Value))));
        }

        /// <summary>
        /// A value as it is written in a route or query: strings as they are, lists comma-separated,
        /// others as their JSON text without quotes (ISO dates, lower-case booleans).
        /// </summary>
        private string ToText(object value)
        {
            // Strings are tested before IEnumerable because a string is itself enumerable; in the
            // other order "abc" would come out as a,b,c.
            if (value is string _text)
            {
                return _text;
            }
            // Each element is written through ToText in turn, so a list of Guids gives their texts
            // joined by commas. An empty list gives an empty string, which is still sent as name=
            // because the list itself is not null, and a null element serializes to the word null,
            // so [x, null] gives x,null.
            if (value is IEnumerable _list)
            {
                return string.Join(",", _list.Cast<object>().Select(ToText));
            }
            // Other values take the JSON writer's text so they match request bodies: a DateTime
            // becomes its ISO 8601 form in UTC, true becomes true, a double 15000 becomes 15000.0
            // and a Guid its hyphenated form; Trim strips the quotes JSON puts around dates and
            // Guids.
            return SafeJsonConvert.SerializeObject(value, SerializationSettings).Trim('"');
        }

        /// <summary>
        /// GET with one optional flag: null leaves the query empty, true sends
        /// GetDealerships?includeNone=true; the reply array fills a list of contact results.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOContactResult>>> GetDealershipsWithHttpMessagesAsync(bool? includeNone, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOContactResult>>("GET", "GetDealerships", null, customHeaders, cancellationToken, ("includeNone", includeNone));
        /// <summary>
        /// No arguments, so the URL is just the base plus the route; the reply is a JSON array of
        /// strings.
        /// </summary>
        public Task<HttpOperationResponse<IList<string>>> CurrentExtendedRightsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<string>>("GET", "CurrentExtendedRights", null, customHeaders, cancellationToken);
        /// <summary>
        /// Parameterless GET whose JSON array is read into a list of permission models.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOPermission>>> CurrentUserPermissionsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOPermission>>("GET", "CurrentUserPermissions", null, customHeaders, cancellationToken);
        /// <summary>
        /// Parameterless GET returning a list of strings; an error status throws before any list is
        /// built.
        /// </summary>
        public Task<HttpOperationResponse<IList<string>>> GetFeatureFlagsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<string>>("GET", "GetFeatureFlags", null, customHeaders, cancellationToken);
        /// <summary>
        /// Parameterless GET whose JSON object is read into a single account model.
        /// </summary>
        public Task<HttpOperationResponse<DTODealerzoneAccount>> DealerzoneAccountWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTODealerzoneAccount>("GET", "DealerzoneAccount", null, customHeaders, cancellationToken);
        /// <summary>
        /// The request model goes as an indented JSON body with null properties left out; nothing
        /// is placed in the URL.
        /// </summary>
        public Task<HttpOperationResponse<DTOLoginResult>> LoginWithHttpMessagesAsync(DTOAuthRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOLoginResult>("POST", "Login", body, customHeaders, cancellationToken);
        /// <summary>
        /// POST with a JSON challenge body; only a 200 reply is parsed into the auth result.
        /// </summary>
        public Task<HttpOperationResponse<DTOAuthResult>> AuthorizeWithHttpMessagesAsync(DTOAuthChallenge body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAuthResult>("POST", "Authorize", body, customHeaders, cancellationToken);
        /// <summary>
        /// Takes the same request model as Login but reads the reply as a token login result.
        /// </summary>
        public Task<HttpOperationResponse<DTOTokenLoginResult>> RefreshTokenAuthWithHttpMessagesAsync(DTOAuthRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOTokenLoginResult>("POST", "RefreshTokenAuth", body, customHeaders, cancellationToken);
        /// <summary>
        /// These values go in a form body built by Form, not on the query string; null arguments
        /// are dropped, so passing only clientId and refreshToken sends just those two fields.
        /// </summary>
        public Task<HttpOperationResponse<DTOLoginResult>> AccessTokenAuthWithHttpMessagesAsync(System.Guid? clientId, string clientSecret, string refreshToken, string accessToken, string appVersion, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOLoginResult>("POST", "AccessTokenAuth", Form(("clientId", clientId), ("clientSecret", clientSecret), ("refreshToken", refreshToken), ("accessToken", accessToken), ("appVersion", appVersion)), customHeaders, cancellationToken);
        /// <summary>
        /// POST with no body; deleteToken goes on the query string and is omitted when null,
        /// leaving a bare POST to Logout.
        /// </summary>
        public Task<HttpOperationResponse<string>> LogoutWithHttpMessagesAsync(string deleteToken, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("POST", "Logout", null, customHeaders, cancellationToken, ("deleteToken", deleteToken));
        /// <summary>
        /// Identical to Logout apart from the route; a reply that is not a JSON string fails with
        /// SerializationException.
        /// </summary>
        public Task<HttpOperationResponse<string>> Logout1WithHttpMessagesAsync(string deleteToken, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("POST", "Logout1", null, customHeaders, cancellationToken, ("deleteToken", deleteToken));
        /// <summary>
        /// Reads the reply body as a JSON string value.
        /// </summary>
        public Task<HttpOperationResponse<string>> GetApiAssemblyVersionWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("GET", "GetApiAssemblyVersion", null, customHeaders, cancellationToken);
        /// <summary>
        /// Untyped: the reply body is neither read nor parsed, so the caller reads Response.Content
        /// itself and must dispose the result.
        /// </summary>
        public Task<HttpOperationResponse> AppVersionAsyncWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "AppVersionAsync", null, customHeaders, cancellationToken);
        /// <summary>
        /// The reply is read into an int?; a JSON null leaves Body null.
        /// </summary>
        public Task<HttpOperationResponse<int?>> PingWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<int?>("GET", "Ping", null, customHeaders, cancellationToken);
        /// <summary>
        /// Same reply handling as Ping; the two differ only by route.
        /// </summary>
        public Task<HttpOperationResponse<int?>> AuthenticatedPingWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<int?>("GET", "AuthenticatedPing", null, customHeaders, cancellationToken);
        /// <summary>
        /// POST without body or arguments; success is just the 200 status, and the untyped result
        /// still has to be disposed.
        /// </summary>
        public Task<HttpOperationResponse> InvalidateCacheWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("POST", "InvalidateCache", null, customHeaders, cancellationToken);
        /// <summary>
        /// Same shape as InvalidateCache: a bodiless POST whose only outcome is the status check.
        /// </summary>
        public Task<HttpOperationResponse> RebuildInitialCacheWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("POST", "RebuildInitialCache", null, customHeaders, cancellationToken);
        /// <summary>
        /// Device details go as a JSON body; the reply body is left unread.
        /// </summary>
        public Task<HttpOperationResponse> SendDeviceInfoWithHttpMessagesAsync(DTODeviceDetails body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("POST", "SendDeviceInfo", body, customHeaders, cancellationToken);
        /// <summary>
        /// Form body again: isPasswordReset is written by ToText as true or false in lower case,
        /// and every null field is skipped.
        /// </summary>
        public Task<HttpOperationResponse> PasswordResetConfirmWithHttpMessagesAsync(string password, string passwordConfirm, string resetCode, bool? isPasswordReset, string errorMessage, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("POST", "PasswordResetConfirm", Form(("password", password), ("passwordConfirm", passwordConfirm), ("resetCode", resetCode), ("isPasswordReset", isPasswordReset), ("errorMessage", errorMessage)), customHeaders, cancellationToken);
        /// <summary>
        /// The reset request model is sent as JSON; nothing is read from the reply.
        /// </summary>
        public Task<HttpOperationResponse> PasswordResetRequestWithHttpMessagesAsync(DTOPasswordResetRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("POST", "PasswordResetRequest", body, customHeaders, cancellationToken);
        /// <summary>
        /// JSON body in, JSON boolean out; a null reply value leaves Body null.
        /// </summary>
        public Task<HttpOperationResponse<bool?>> VerifyMfaCodeWithHttpMessagesAsync(DTOVerifyOtpRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<bool?>("POST", "VerifyMfaCode", body, customHeaders, cancellationToken);
        /// <summary>
        /// Unlike the form operations, these three values travel on the query string of a POST with
        /// no body; each null one is omitted.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeBool>> RevokeMfaWithHttpMessagesAsync(string deviceId, string confirmationOtp, string mfaType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeBool>("POST", "RevokeMfa", null, customHeaders, cancellationToken, ("deviceId", deviceId), ("confirmationOtp", confirmationOtp), ("mfaType", mfaType));
        /// <summary>
        /// Same arguments and query placement as RevokeMfa, with the reply read into a setup model.
        /// </summary>
        public Task<HttpOperationResponse<DTOMfaSetup>> SetupMfaWithHttpMessagesAsync(string deviceId, string confirmationOtp, string mfaType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOMfaSetup>("POST", "SetupMfa", null, customHeaders, cancellationToken, ("deviceId", deviceId), ("confirmationOtp", confirmationOtp), ("mfaType", mfaType));
        /// <summary>
        /// Both values go on the query string; a null code is left out rather than rejected here.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeBool>> VerifyMfaWithHttpMessagesAsync(string deviceId, string code, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeBool>("POST", "VerifyMfa", null, customHeaders, cancellationToken, ("deviceId", deviceId), ("code", code));
        /// <summary>
        /// One optional query value on a POST without body.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeString>> RequestEmailOtpWithHttpMessagesAsync(string deviceId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeString>("POST", "RequestEmailOtp", null, customHeaders, cancellationToken, ("deviceId", deviceId));
        /// <summary>
        /// rememberDevice is written as true or false, and the four values appear in the query in
        /// the listed order, deviceId first.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeBool>> VerifyMfaCodeAuthenticatedWithHttpMessagesAsync(string deviceId, bool? rememberDevice, string confirmationOtp, string mfaType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeBool>("POST", "VerifyMfaCodeAuthenticated", null, customHeaders, cancellationToken, ("deviceId", deviceId), ("rememberDevice", rememberDevice), ("confirmationOtp", confirmationOtp), ("mfaType", mfaType));
        /// <summary>
        /// Parameterless GET whose JSON array fills a list of price entries.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOCarCheckPriceLegacy>>> GetCarCheckPricingWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOCarCheckPriceLegacy>>("GET", "GetCarCheckPricing", null, customHeaders, cancellationToken);
        /// <summary>
        /// shortcode fills the {shortcode} segment and is required: null throws ValidationException
        /// before any request, and "ab c" is sent as GetDeliverySettings/ab%20c.
        /// </summary>
        public Task<HttpOperationResponse<DTODeliverySettings>> GetDeliverySettingsWithHttpMessagesAsync(string shortcode, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTODeliverySettings>("GET", "GetDeliverySettings/{shortcode}", null, customHeaders, cancellationToken, ("shortcode", shortcode));
        /// <summary>
        /// status is a plain query value here, not a path segment, so null just omits it.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOContactResult>>> GetSuppliersWithHttpMessagesAsync(string status, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOContactResult>>("GET", "GetSuppliers", null, customHeaders, cancellationToken, ("status", status));
        /// <summary>
        /// Parameterless GET returning a list of contact results.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOContactResult>>> GetUsersWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOContactResult>>("GET", "GetUsers", null, customHeaders, cancellationToken);
        /// <summary>
        /// Parameterless GET read into one account model.
        /// </summary>
        public Task<HttpOperationResponse<DTOUserAccount>> GetAccountWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOUserAccount>("GET", "GetAccount", null, customHeaders, cancellationToken);
        /// <summary>
        /// PUT with the account as JSON; the reply is parsed back into the same model type.
        /// </summary>
        public Task<HttpOperationResponse<DTOUserAccount>> UpdateAccountWithHttpMessagesAsync(DTOUserAccount body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOUserAccount>("PUT", "UpdateAccount", body, customHeaders, cancellationToken);
        /// <summary>
        /// Parameterless GET whose array fills a list of email address models.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOEmailAddress>>> GetAvailableReplyToAddressesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOEmailAddress>>("GET", "GetAvailableReplyToAddresses", null, customHeaders, cancellationToken);
        /// <summary>
        /// Paging values are optional: pageNumber 2 and pageSize 50 give
        /// GetContacts?pageNumber=2&amp;pageSize=50, and either is left out when null.
        /// </summary>
        public Task<HttpOperationResponse<DTOContacts>> GetContactsWithHttpMessagesAsync(int? pageNumber, int? pageSize, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOContacts>("GET", "GetContacts", null, customHeaders, cancellationToken, ("pageNumber", pageNumber), ("pageSize", pageSize));
        /// <summary>
        /// Every filter is optional and appears only when non-null; dateFrom and dateTo are written
        /// as ISO 8601 text in UTC, so a local time is shifted before it is sent.
        /// </summary>
        public Task<HttpOperationResponse<DTOContacts>> SearchContactsWithHttpMessagesAsync(string searchText, string contactType, string contactClass, string orderByIn, bool? orderByDesc, int? pageNumber, int? pageSize, bool? filterByAccountOwnerId, System.DateTime? dateFrom, System.DateTime? dateTo, string salesStatus, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOContacts>("GET", "SearchContacts", null, customHeaders, cancellationToken, ("searchText", searchText), ("contactType", contactType), ("contactClass", contactClass), ("orderByIn", orderByIn), ("orderByDesc", orderByDesc), ("pageNumber", pageNumber), ("pageSize", pageSize), ("filterByAccountOwnerId", filterByAccountOwnerId), ("dateFrom", dateFrom), ("dateTo", dateTo), ("salesStatus", salesStatus));
        /// <summary>
        /// Four optional filters, each added to the query only when it has a value.
        /// </summary>
        public Task<HttpOperationResponse<IList<string>>> GetContactsIndexWithHttpMessagesAsync(string contactClass, string contactType, string salesStatus, bool? filterByAccountOwnerId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<string>>("GET", "GetContactsIndex", null, customHeaders, cancellationToken, ("contactClass", contactClass), ("contactType", contactType), ("salesStatus", salesStatus), ("filterByAccountOwnerId", filterByAccountOwnerId));
        /// <summary>
        /// A POST with no body: both type values go on the query string.
        /// </summary>
        public Task<HttpOperationResponse<DTOContact>> CreateContactWithHttpMessagesAsync(string contactType, string contactClass, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOContact>("POST", "CreateContact", null, customHeaders, cancellationToken, ("contactType", contactType), ("contactClass", contactClass));
        /// <summary>
        /// The contact goes as a JSON body and the reply is read back as a contact.
        /// </summary>
        public Task<HttpOperationResponse<DTOContact>> InsertContactWithHttpMessagesAsync(DTOContact body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOContact>("POST", "InsertContact", body, customHeaders, cancellationToken);
        /// <summary>
        /// The Guid fills {id}; as a non-nullable value it is never null, so the required-value
        /// check cannot throw here.
        /// </summary>
        public Task<HttpOperationResponse<DTOContact>> GetContactWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOContact>("GET", "GetContact/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// PUT combining a path value and a JSON body: id goes in the path, the contact in the
        /// body.
        /// </summary>
        public Task<HttpOperationResponse<DTOContact>> UpdateContactWithHttpMessagesAsync(System.Guid id, DTOContact body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOContact>("PUT", "UpdateContact/{id}", body, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Parameterless GET whose body is read as a JSON string.
        /// </summary>
        public Task<HttpOperationResponse<string>> GetContactValidationSettingWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("GET", "GetContactValidationSetting", null, customHeaders, cancellationToken);
        /// <summary>
        /// contactId fills the path segment; the reply is a list of document models.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTODocument>>> GetContactDocumentsWithHttpMessagesAsync(System.Guid contactId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTODocument>>("GET", "GetContactDocuments/{contactId}", null, customHeaders, cancellationToken, ("contactId", contactId));
        /// <summary>
        /// contactId goes into the path while documentURI, having no placeholder, goes on the query
        /// escaped, so its slashes and colons become %2F and %3A; the file body is left for the
        /// caller to read.
        /// </summary>
        public Task<HttpOperationResponse> GetContactDocumentWithHttpMessagesAsync(System.Guid contactId, string documentURI, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetContactDocument/{contactId}", null, customHeaders, cancellationToken, ("contactId", contactId), ("documentURI", documentURI));
        /// <summary>
        /// Same URL shape as GetContactDocument, but the reply is parsed as a JSON string.
        /// </summary>
        public Task<HttpOperationResponse<string>> GetContactDocumentUrlWithHttpMessagesAsync(System.Guid contactId, string documentURI, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("GET", "GetContactDocumentUrl/{contactId}", null, customHeaders, cancellationToken, ("contactId", contactId), ("documentURI", documentURI));
        /// <summary>
        /// Path value only; the reply is read into one sales model.
        /// </summary>
        public Task<HttpOperationResponse<DTOSales>> GetContactSalesWithHttpMessagesAsync(System.Guid contactId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOSales>("GET", "GetContactSales/{contactId}", null, customHeaders, cancellationToken, ("contactId", contactId));
        /// <summary>
        /// Path value only, read into a contact vehicles model.
        /// </summary>
        public Task<HttpOperationResponse<DTOContactVehicles>> GetContactVehiclesWithHttpMessagesAsync(System.Guid contactId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOContactVehicles>("GET", "GetContactVehicles/{contactId}", null, customHeaders, cancellationToken, ("contactId", contactId));
        /// <summary>
        /// plateOrVin is optional on the query; null sends the bare route.
        /// </summary>
        public Task<HttpOperationResponse<DTOCarCheckExistingResult>> FindExistingCheckWithHttpMessagesAsync(string plateOrVin, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCarCheckExistingResult>("GET", "FindExistingCheck", null, customHeaders, cancellationToken, ("plateOrVin", plateOrVin));
        /// <summary>
        /// reference travels as a query value, not in the path, so a null one is omitted instead of
        /// rejected.
        /// </summary>
        public Task<HttpOperationResponse<DTOOpportunityActivityPriceMyTrade>> GetExistingCheckWithHttpMessagesAsync(string reference, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOOpportunityActivityPriceMyTrade>("GET", "GetExistingCheck", null, customHeaders, cancellationToken, ("reference", reference));
        /// <summary>
        /// POST with no body: both values go on the query string, serviceType first.
        /// </summary>
        public Task<HttpOperationResponse<DTOCarCheckExistingResult>> CreateNewCheckWithHttpMessagesAsync(string serviceType, string plateOrVin, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCarCheckExistingResult>("POST", "CreateNewCheck", null, customHeaders, cancellationToken, ("serviceType", serviceType), ("plateOrVin", plateOrVin));
        /// <summary>
        /// contactId fills the path; the reply is read into a tasks model.
        /// </summary>
        public Task<HttpOperationResponse<DTOTasks>> GetContactTasksWithHttpMessagesAsync(System.Guid contactId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOTasks>("GET", "GetContactTasks/{contactId}", null, customHeaders, cancellationToken, ("contactId", contactId));
        /// <summary>
        /// externalSystemId is a nullable Guid on the query, written without quotes when present.
        /// </summary>
        public Task<HttpOperationResponse<DTOContact>> GetFinCentralApplicableSalesPersonBusManWithHttpMessagesAsync(System.Guid? externalSystemId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOContact>("GET", "GetFinCentralApplicableSalesPersonBusMan", null, customHeaders, cancellationToken, ("externalSystemId", externalSystemId));
        /// <summary>
        /// A POST carrying the vehicle model as JSON; the reply array is read into a product list.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOInsuranceProduct>>> GetInsuranceProductsWithHttpMessagesAsync(DTOInsuranceVehicle body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOInsuranceProduct>>("POST", "GetInsuranceProducts", body, customHeaders, cancellationToken);
        /// <summary>
        /// JSON body out, reply left unread; only the 200 status signals success.
        /// </summary>
        public Task<HttpOperationResponse> CreateUpdateFinanceApplicationWithHttpMessagesAsync(DTOApplication body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("POST", "CreateUpdateFinanceApplication", body, customHeaders, cancellationToken);
        /// <summary>
        /// vehicleStockNo is an int? written as plain digits, e.g. vehicleStockNo=1234, and omitted
        /// when null.
        /// </summary>
        public Task<HttpOperationResponse<DTOConfigDealbuilder>> GetDealbuilderConfigWithHttpMessagesAsync(string dealershipShortCode, int? vehicleStockNo, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOConfigDealbuilder>("GET", "GetDealbuilderConfig", null, customHeaders, cancellationToken, ("dealershipShortCode", dealershipShortCode), ("vehicleStockNo", vehicleStockNo));
        /// <summary>
        /// isDealerLedApplication rides on the query of a bodiless POST.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeString>> SubmitFinanceApplicationWithHttpMessagesAsync(bool? isDealerLedApplication, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeString>("POST", "SubmitFinanceApplication", null, customHeaders, cancellationToken, ("isDealerLedApplication", isDealerLedApplication));
        /// <summary>
        /// Both flags are optional; each appears as true or false only when set.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOExportSpec>>> ExportSpecsWithHttpMessagesAsync(bool? filterForAuctions, bool? exportFlagsAllowAuctions, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOExportSpec>>("GET", "ExportSpecs", null, customHeaders, cancellationToken, ("filterForAuctions", filterForAuctions), ("exportFlagsAllowAuctions", exportFlagsAllowAuctions));
        /// <summary>
        /// The exports model goes as a JSON body and the reply array fills a list of export specs.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOExportSpec>>> ScheduleExportsWithHttpMessagesAsync(DTOExports body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOExportSpec>>("POST", "ScheduleExports", body, customHeaders, cancellationToken);
        /// <summary>
        /// The request model is sent as JSON; the reply is parsed into the command result type.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTOIntelligenceResultString>> GenerateVehicleDescriptionWithHttpMessagesAsync(DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOIntelligenceResultString>("POST", "GenerateVehicleDescription", body, customHeaders, cancellationToken);
        /// <summary>
        /// collection fills the path and is required; null throws before anything is sent.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOLookupInternal>>> GetLookupsInternalWithHttpMessagesAsync(string collection, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOLookupInternal>>("GET", "GetLookupsInternal/{collection}", null, customHeaders, cancellationToken, ("collection", collection));
        /// <summary>
        /// collection in the path, parentId and vehicleClass on the query when set.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOLookupExternal>>> GetLookupsExternalWithHttpMessagesAsync(string collection, System.Guid? parentId, string vehicleClass, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOLookupExternal>>("GET", "GetLookupsExternal/{collection}", null, customHeaders, cancellationToken, ("collection", collection), ("parentId", parentId), ("vehicleClass", vehicleClass));
        /// <summary>
        /// A GET with one required path value and six optional query values; each null one is left
        /// out of the URL.
        /// </summary>
        public Task<HttpOperationResponse<DTOLookupExternal>> FindOrCreateLookupExternalWithHttpMessagesAsync(string collection, string caption, System.Guid? parentId, string vehicleClass, string code, string reference, string customField1, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOLookupExternal>("GET", "FindOrCreateLookupExternal/{collection}", null, customHeaders, cancellationToken, ("collection", collection), ("caption", caption), ("parentId", parentId), ("vehicleClass", vehicleClass), ("code", code), ("reference", reference), ("customField1", customField1));
        /// <summary>
        /// Parameterless GET read into a single currency model.
        /// </summary>
        public Task<HttpOperationResponse<DTOCurrency>> GetBaseCurrencyWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCurrency>("GET", "GetBaseCurrency", null, customHeaders, cancellationToken);
        /// <summary>
        /// includeId is a nullable Guid and includeNone a nullable bool, each sent only when set.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOCurrency>>> GetCurrenciesWithHttpMessagesAsync(System.Guid? includeId, bool? includeNone, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOCurrency>>("GET", "GetCurrencies", null, customHeaders, cancellationToken, ("includeId", includeId), ("includeNone", includeNone));
        /// <summary>
        /// Three optional query values, with simple written as true or false.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOTaxStatus>>> GetTaxStatusesWithHttpMessagesAsync(string statusEnum, bool? includeNone, bool? simple, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOTaxStatus>>("GET", "GetTaxStatuses", null, customHeaders, cancellationToken, ("statusEnum", statusEnum), ("includeNone", includeNone), ("simple", simple));
        /// <summary>
        /// Same query shape as GetCurrencies, read into a list of countries.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOCountry>>> GetCountriesWithHttpMessagesAsync(System.Guid? includeId, bool? includeNone, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOCountry>>("GET", "GetCountries", null, customHeaders, cancellationToken, ("includeId", includeId), ("includeNone", includeNone));
        /// <summary>
        /// POST with no body; code, name and frequentlyUsed go on the query, each only when
        /// non-null.
        /// </summary>
        public Task<HttpOperationResponse<DTOCountry>> AddCountryWithHttpMessagesAsync(string code, string name, bool? frequentlyUsed, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCountry>("POST", "AddCountry", null, customHeaders, cancellationToken, ("code", code), ("name", name), ("frequentlyUsed", frequentlyUsed));
        /// <summary>
        /// PUT with id in the path and frequentlyUsed on the query; no body is sent.
        /// </summary>
        public Task<HttpOperationResponse<DTOCountry>> UpdateCountryWithHttpMessagesAsync(System.Guid id, bool? frequentlyUsed, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCountry>("PUT", "UpdateCountry/{id}", null, customHeaders, cancellationToken, ("id", id), ("frequentlyUsed", frequentlyUsed));
        /// <summary>
        /// Parameterless GET read into a tax rates model.
        /// </summary>
        public Task<HttpOperationResponse<DTOTaxRates>> GetTaxRatesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOTaxRates>("GET", "GetTaxRates", null, customHeaders, cancellationToken);
        /// <summary>
        /// reference fills the path; the image body is not read here, so the caller reads
        /// Response.Content and disposes the result.
        /// </summary>
        public Task<HttpOperationResponse> GetCommonClientImageWithHttpMessagesAsync(string reference, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetCommonClientImage/{reference}", null, customHeaders, cancellationToken, ("reference", reference));
        /// <summary>
        /// Same paging pattern as GetContacts, read into a notifications model.
        /// </summary>
        public Task<HttpOperationResponse<DTONotifications>> GetNotificationsWithHttpMessagesAsync(int? pageNumber, int? pageSize, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTONotifications>("GET", "GetNotifications", null, customHeaders, cancellationToken, ("pageNumber", pageNumber), ("pageSize", pageSize));
        /// <summary>
        /// id fills the path; the reply is parsed as a JSON string.
        /// </summary>
        public Task<HttpOperationResponse<string>> GetNotificationHtmlTokenWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("GET", "GetNotificationHtmlToken/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Parameterless GET returning a count as an int?.
        /// </summary>
        public Task<HttpOperationResponse<int?>> GetNotificationCountWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<int?>("GET", "GetNotificationCount", null, customHeaders, cancellationToken);
        /// <summary>
        /// Two optional query values on a bodiless POST; the reply is not read.
        /// </summary>
        public Task<HttpOperationResponse> AddUserDeviceTokenWithHttpMessagesAsync(string deviceToken, string deleteToken, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("POST", "AddUserDeviceToken", null, customHeaders, cancellationToken, ("deviceToken", deviceToken), ("deleteToken", deleteToken));
        /// <summary>
        /// DELETE with deviceToken on the query, omitted when null; the reply is a JSON string.
        /// </summary>
        public Task<HttpOperationResponse<string>> DeleteUserDeviceTokenWithHttpMessagesAsync(string deviceToken, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("DELETE", "DeleteUserDeviceToken", null, customHeaders, cancellationToken, ("deviceToken", deviceToken));
        /// <summary>
        /// POST whose only value sits in the path; no body is sent.
        /// </summary>
        public Task<HttpOperationResponse<DTONotification>> SelectNotificationWithHttpMessagesAsync(System.Guid notificationId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTONotification>("POST", "SelectNotification/{notificationId}", null, customHeaders, cancellationToken, ("notificationId", notificationId));
        /// <summary>
        /// DELETE addressed by a path value; the reply is parsed as a JSON string.
        /// </summary>
        public Task<HttpOperationResponse<string>> DeleteNotificationWithHttpMessagesAsync(System.Guid notificationId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("DELETE", "DeleteNotification/{notificationId}", null, customHeaders, cancellationToken, ("notificationId", notificationId));
        /// <summary>
        /// Path-only POST; the reply is parsed as a JSON string.
        /// </summary>
        public Task<HttpOperationResponse<string>> MarkAsUnreadWithHttpMessagesAsync(System.Guid notificationId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("POST", "MarkAsUnread/{notificationId}", null, customHeaders, cancellationToken, ("notificationId", notificationId));
        /// <summary>
        /// DELETE without arguments, so the whole URL is base plus route.
        /// </summary>
        public Task<HttpOperationResponse<string>> DeleteAllReadNotificationsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("DELETE", "DeleteAllReadNotifications", null, customHeaders, cancellationToken);
        /// <summary>
        /// Bodiless POST with no arguments, read as a JSON string.
        /// </summary>
        public Task<HttpOperationResponse<string>> ReadAllNotificationsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("POST", "ReadAllNotifications", null, customHeaders, cancellationToken);
        /// <summary>
        /// The page argument is named pageNo here, not pageNumber, and the query uses that name as
        /// given.
        /// </summary>
        public Task<HttpOperationResponse<DTOOpportunities>> GetOpportunitiesWithHttpMessagesAsync(int? pageNo, int? pageSize, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOOpportunities>("GET", "GetOpportunities", null, customHeaders, cancellationToken, ("pageNo", pageNo), ("pageSize", pageSize));
        /// <summary>
        /// Seventeen optional filters; only the non-null ones reach the query, in the listed order,
        /// with dates as ISO text in UTC and Guids without quotes.
        /// </summary>
        public Task<HttpOperationResponse<DTOOpportunities>> SearchOpportunitiesWithHttpMessagesAsync(int? pageNumber, int? pageSize, string orderBy, bool? orderByDesc, string searchText, System.DateTime? openStartDate, System.DateTime? openEndDate, System.DateTime? closedStartDate, System.DateTime? closedEndDate, string statusEnum, System.Guid? customerId, System.Guid? accountOwnerId, System.Guid? dealershipId, System.Guid? vehicleId, System.DateTime? lastActivityStartDate, System.DateTime? lastActivityEndDate, string progressFlags, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOOpportunities>("GET", "SearchOpportunities", null, customHeaders, cancellationToken, ("pageNumber", pageNumber), ("pageSize", pageSize), ("orderBy", orderBy), ("orderByDesc", orderByDesc), ("searchText", searchText), ("openStartDate", openStartDate), ("openEndDate", openEndDate), ("closedStartDate", closedStartDate), ("closedEndDate", closedEndDate), ("statusEnum", statusEnum), ("customerId", customerId), ("accountOwnerId", accountOwnerId), ("dealershipId", dealershipId), ("vehicleId", vehicleId), ("lastActivityStartDate", lastActivityStartDate), ("lastActivityEndDate", lastActivityEndDate), ("progressFlags", progressFlags));
        /// <summary>
        /// Three optional filters on the query, read as a list of strings.
        /// </summary>
        public Task<HttpOperationResponse<IList<string>>> GetOpportunitiesIndexWithHttpMessagesAsync(string statusEnum, System.Guid? accountOwnerId, System.Guid? dealershipId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<string>>("GET", "GetOpportunitiesIndex", null, customHeaders, cancellationToken, ("statusEnum", statusEnum), ("accountOwnerId", accountOwnerId), ("dealershipId", dealershipId));
        /// <summary>
        /// opportunityId fills the path; loadActivities is added as true or false only when set.
        /// </summary>
        public Task<HttpOperationResponse<DTOOpportunity>> GetOpportunityWithHttpMessagesAsync(System.Guid opportunityId, bool? loadActivities, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOOpportunity>("GET", "GetOpportunity/{opportunityId}", null, customHeaders, cancellationToken, ("opportunityId", opportunityId), ("loadActivities", loadActivities));
        /// <summary>
        /// PUT with id in the path and the opportunity as a JSON body.
        /// </summary>
        public Task<HttpOperationResponse<DTOOpportunity>> UpdateOpportunityWithHttpMessagesAsync(System.Guid id, DTOOpportunity body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOOpportunity>("PUT", "UpdateOpportunity/{id}", body, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Same id-plus-body shape as UpdateOpportunity against a different route.
        /// </summary>
        public Task<HttpOperationResponse<DTOOpportunity>> UpdateOpportunityStatusWithHttpMessagesAsync(System.Guid id, DTOOpportunity body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOOpportunity>("PUT", "UpdateOpportunityStatus/{id}", body, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Same id-plus-body shape, read back as an opportunity.
        /// </summary>
        public Task<HttpOperationResponse<DTOOpportunity>> UpdateOpportunityNextActionWithHttpMessagesAsync(System.Guid id, DTOOpportunity body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOOpportunity>("PUT", "UpdateOpportunityNextAction/{id}", body, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Same id-plus-body shape; a non-200 reply throws before anything is parsed.
        /// </summary>
        public Task<HttpOperationResponse<DTOOpportunity>> UpdateOpportunityFirstContactWithHttpMessagesAsync(System.Guid id, DTOOpportunity body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOOpportunity>("PUT", "UpdateOpportunityFirstContact/{id}", body, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// id fills the path; the reply array fills a list of activity results.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOOpportunityActivityResult>>> GetOpportunityActivitiesWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOOpportunityActivityResult>>("GET", "GetOpportunityActivities/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Optional paging values on the query, with the reply read as a list of parts.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOPartResult>>> GetPartsWithHttpMessagesAsync(int? pageNumber, int? pageSize, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOPartResult>>("GET", "GetParts", null, customHeaders, cancellationToken, ("pageNumber", pageNumber), ("pageSize", pageSize));
        /// <summary>
        /// id fills the path; the reply is one part.
        /// </summary>
        public Task<HttpOperationResponse<DTOPartResult>> GetPartByIdWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOPartResult>("GET", "GetPartById/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Paging uses pageNo, as in GetOpportunities.
        /// </summary>
        public Task<HttpOperationResponse<DTOAccPurchaseOrders>> GetPurchaseOrdersWithHttpMessagesAsync(int? pageNo, int? pageSize, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAccPurchaseOrders>("GET", "GetPurchaseOrders", null, customHeaders, cancellationToken, ("pageNo", pageNo), ("pageSize", pageSize));
        /// <summary>
        /// Thirteen optional filters, each on the query only when set; dates go as ISO text in UTC.
        /// </summary>
        public Task<HttpOperationResponse<DTOAccPurchaseOrders>> SearchPurchaseOrdersWithHttpMessagesAsync(int? pageNumber, int? pageSize, string orderBy, bool? orderByDesc, string searchText, string purchaseOrderStatus, string purchaseOrderInvoicedStatus, System.Guid? vehicleId, System.Guid? supplierId, System.Guid? dealershipId, System.DateTime? dateFrom, System.DateTime? dateTo, System.DateTime? actionDateFrom, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAccPurchaseOrders>("GET", "SearchPurchaseOrders", null, customHeaders, cancellationToken, ("pageNumber", pageNumber), ("pageSize", pageSize), ("orderBy", orderBy), ("orderByDesc", orderByDesc), ("searchText", searchText), ("purchaseOrderStatus", purchaseOrderStatus), ("purchaseOrderInvoicedStatus", purchaseOrderInvoicedStatus), ("vehicleId", vehicleId), ("supplierId", supplierId), ("dealershipId", dealershipId), ("dateFrom", dateFrom), ("dateTo", dateTo), ("actionDateFrom", actionDateFrom));
        /// <summary>
        /// id fills the path; the reply is one purchase order.
        /// </summary>
        public Task<HttpOperationResponse<DTOPurchaseOrder>> GetPurchaseOrderWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOPurchaseOrder>("GET", "GetPurchaseOrder/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// PUT with id in the path and the order as JSON.
        /// </summary>
        public Task<HttpOperationResponse<DTOPurchaseOrder>> UpdatePurchaseOrderWithHttpMessagesAsync(System.Guid id, DTOPurchaseOrder body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOPurchaseOrder>("PUT", "UpdatePurchaseOrder/{id}", body, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Untyped, so the PDF bytes stay in Response.Content for the caller, who then disposes the
        /// result.
        /// </summary>
        public Task<HttpOperationResponse> GetPurchaseOrderPdfWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetPurchaseOrderPdf/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Same route shape as the PDF call, but the reply is parsed as JSON into a string
        /// attribute model.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeString>> GetPurchaseOrderPdfUrlWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeString>("GET", "GetPurchaseOrderPdfUrl/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// id fills the path; the reply is read as an email model.
        /// </summary>
        public Task<HttpOperationResponse<DTOEmail>> GetPOEmailTemplateWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOEmail>("GET", "GetPOEmailTemplate/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// POST with both a path value and a JSON email body.
        /// </summary>
        public Task<HttpOperationResponse<DTOEmail>> EmailPurchaseOrderPdfWithHttpMessagesAsync(System.Guid id, DTOEmail body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOEmail>("POST", "EmailPurchaseOrderPdf/{id}", body, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// vehicleId is optional on the query of a bodiless POST.
        /// </summary>
        public Task<HttpOperationResponse<DTOPurchaseOrder>> CreatePurchaseOrderWithHttpMessagesAsync(System.Guid? vehicleId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOPurchaseOrder>("POST", "CreatePurchaseOrder", null, customHeaders, cancellationToken, ("vehicleId", vehicleId));
        /// <summary>
        /// The order goes as JSON and the reply is read back as an order.
        /// </summary>
        public Task<HttpOperationResponse<DTOPurchaseOrder>> InsertPurchaseOrderWithHttpMessagesAsync(DTOPurchaseOrder body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOPurchaseOrder>("POST", "InsertPurchaseOrder", body, customHeaders, cancellationToken);
        /// <summary>
        /// Paging with pageNo and pageSize, both optional.
        /// </summary>
        public Task<HttpOperationResponse<DTOSales>> GetSalesWithHttpMessagesAsync(int? pageNo, int? pageSize, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOSales>("GET", "GetSales", null, customHeaders, cancellationToken, ("pageNo", pageNo), ("pageSize", pageSize));
        /// <summary>
        /// Twelve optional filters; dates are written as ISO text in UTC and null values are
        /// omitted.
        /// </summary>
        public Task<HttpOperationResponse<DTOSales>> SearchSalesWithHttpMessagesAsync(string searchText, System.Guid? customerId, System.Guid? salespersonId, System.Guid? dealershipId, string saleStatusEnum, System.DateTime? startDate, System.DateTime? endDate, string taxStatusEnum, string orderBy, bool? orderByDesc, int? pageNumber, int? pageSize, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOSales>("GET", "SearchSales", null, customHeaders, cancellationToken, ("searchText", searchText), ("customerId", customerId), ("salespersonId", salespersonId), ("dealershipId", dealershipId), ("saleStatusEnum", saleStatusEnum), ("startDate", startDate), ("endDate", endDate), ("taxStatusEnum", taxStatusEnum), ("orderBy", orderBy), ("orderByDesc", orderByDesc), ("pageNumber", pageNumber), ("pageSize", pageSize));
        /// <summary>
        /// Three optional query filters, read as a list of strings.
        /// </summary>
        public Task<HttpOperationResponse<IList<string>>> GetSalesIndexWithHttpMessagesAsync(System.Guid? salespersonId, System.Guid? dealershipId, string saleStatusEnum, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<string>>("GET", "GetSalesIndex", null, customHeaders, cancellationToken, ("salespersonId", salespersonId), ("dealershipId", dealershipId), ("saleStatusEnum", saleStatusEnum));
        /// <summary>
        /// quoteId fills the path; the reply is read as a sale model.
        /// </summary>
        public Task<HttpOperationResponse<DTOSale>> GetQuoteWithHttpMessagesAsync(System.Guid quoteId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOSale>("GET", "GetQuote/{quoteId}", null, customHeaders, cancellationToken, ("quoteId", quoteId));
        /// <summary>
        /// Bodiless POST whose reply is read as a JSON string.
        /// </summary>
        public Task<HttpOperationResponse<string>> SeedCacheWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("POST", "SeedCache", null, customHeaders, cancellationToken);
        /// <summary>
        /// Untyped PDF download; the caller reads the content and disposes the result.
        /// </summary>
        public Task<HttpOperationResponse> GetQuotationPdfWithHttpMessagesAsync(System.Guid quoteId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetQuotationPdf/{quoteId}", null, customHeaders, cancellationToken, ("quoteId", quoteId));
        /// <summary>
        /// quoteId in the path, with a JSON reply read into a string attribute model.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeString>> GetQuotationPdfUrlWithHttpMessagesAsync(System.Guid quoteId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeString>("GET", "GetQuotationPdfUrl/{quoteId}", null, customHeaders, cancellationToken, ("quoteId", quoteId));
        /// <summary>
        /// reportSpecType is optional on the query.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOReportSpec>>> GetReportSpecsWithHttpMessagesAsync(string reportSpecType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOReportSpec>>("GET", "GetReportSpecs", null, customHeaders, cancellationToken, ("reportSpecType", reportSpecType));
        /// <summary>
        /// id fills the path; the reply is one report spec.
        /// </summary>
        public Task<HttpOperationResponse<DTOReportSpec>> GetReportSpecWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOReportSpec>("GET", "GetReportSpec/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// dealershipId is optional; without it the URL carries no query string.
        /// </summary>
        public Task<HttpOperationResponse<DTOReportManagerStockList>> GetManagerStockListJsonWithHttpMessagesAsync(System.Guid? dealershipId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOReportManagerStockList>("GET", "GetManagerStockListJson", null, customHeaders, cancellationToken, ("dealershipId", dealershipId));
        /// <summary>
        /// Untyped, like the other PDF routes; only dealershipId may appear on the query.
        /// </summary>
        public Task<HttpOperationResponse> GetManagerStockListPdfWithHttpMessagesAsync(System.Guid? dealershipId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetManagerStockListPdf", null, customHeaders, cancellationToken, ("dealershipId", dealershipId));
        /// <summary>
        /// Same query as the PDF call, with the reply parsed into a string attribute model.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeString>> GetManagerStockListUrlWithHttpMessagesAsync(System.Guid? dealershipId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeString>("GET", "GetManagerStockListUrl", null, customHeaders, cancellationToken, ("dealershipId", dealershipId));
        /// <summary>
        /// dealershipId optional on the query; the reply is read into the stock list model.
        /// </summary>
        public Task<HttpOperationResponse<DTOReportSalespersonStockList>> GetSalepersonStockListJsonWithHttpMessagesAsync(System.Guid? dealershipId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOReportSalespersonStockList>("GET", "GetSalepersonStockListJson", null, customHeaders, cancellationToken, ("dealershipId", dealershipId));
        /// <summary>
        /// Untyped download with the same optional dealershipId.
        /// </summary>
        public Task<HttpOperationResponse> GetSalepersonStockListPdfWithHttpMessagesAsync(System.Guid? dealershipId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetSalepersonStockListPdf", null, customHeaders, cancellationToken, ("dealershipId", dealershipId));
        /// <summary>
        /// Same query again, parsed into a string attribute model.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeString>> GetSalepersonStockListUrlWithHttpMessagesAsync(System.Guid? dealershipId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeString>("GET", "GetSalepersonStockListUrl", null, customHeaders, cancellationToken, ("dealershipId", dealershipId));
        /// <summary>
        /// lastMonth is written as true or false; all three values are optional.
        /// </summary>
        public Task<HttpOperationResponse<DTOReportManagerSales>> GetManagerSalesReportJsonWithHttpMessagesAsync(System.Guid? dealershipId, bool? lastMonth, string saleType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOReportManagerSales>("GET", "GetManagerSalesReportJson", null, customHeaders, cancellationToken, ("dealershipId", dealershipId), ("lastMonth", lastMonth), ("saleType", saleType));
        /// <summary>
        /// Same three optional values; the reply is left unread for the caller.
        /// </summary>
        public Task<HttpOperationResponse> ManagersSalesReportWithHttpMessagesAsync(System.Guid? dealershipId, bool? lastMonth, string saleType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "ManagersSalesReport", null, customHeaders, cancellationToken, ("dealershipId", dealershipId), ("lastMonth", lastMonth), ("saleType", saleType));
        /// <summary>
        /// Same query as the report call, parsed into a string attribute model.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeString>> ManagersSalesReportUrlWithHttpMessagesAsync(System.Guid? dealershipId, bool? lastMonth, string saleType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeString>("GET", "ManagersSalesReportUrl", null, customHeaders, cancellationToken, ("dealershipId", dealershipId), ("lastMonth", lastMonth), ("saleType", saleType));
        /// <summary>
        /// dealershipId optional; the reply fills the stocktake model.
        /// </summary>
        public Task<HttpOperationResponse<DTOReportStocktake>> GetStocktakeReportJsonWithHttpMessagesAsync(System.Guid? dealershipId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOReportStocktake>("GET", "GetStocktakeReportJson", null, customHeaders, cancellationToken, ("dealershipId", dealershipId));
        /// <summary>
        /// Untyped report download with an optional dealershipId.
        /// </summary>
        public Task<HttpOperationResponse> StocktakeReportWithHttpMessagesAsync(System.Guid? dealershipId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "StocktakeReport", null, customHeaders, cancellationToken, ("dealershipId", dealershipId));
        /// <summary>
        /// Same query, parsed into a string attribute model.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeString>> StocktakeReportUrlWithHttpMessagesAsync(System.Guid? dealershipId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeString>("GET", "StocktakeReportUrl", null, customHeaders, cancellationToken, ("dealershipId", dealershipId));
        /// <summary>
        /// dateRange and saleType are plain strings on the query; null ones are omitted.
        /// </summary>
        public Task<HttpOperationResponse<DTOReportMoneyOutstanding>> GetMoneyOutstandingReportJsonWithHttpMessagesAsync(System.Guid? dealershipId, string dateRange, string saleType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOReportMoneyOutstanding>("GET", "GetMoneyOutstandingReportJson", null, customHeaders, cancellationToken, ("dealershipId", dealershipId), ("dateRange", dateRange), ("saleType", saleType));
        /// <summary>
        /// Same query as the JSON report; the PDF bytes are left in Response.Content.
        /// </summary>
        public Task<HttpOperationResponse> GetMoneyOutstandingReportPdfWithHttpMessagesAsync(System.Guid? dealershipId, string dateRange, string saleType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetMoneyOutstandingReportPdf", null, customHeaders, cancellationToken, ("dealershipId", dealershipId), ("dateRange", dateRange), ("saleType", saleType));
        /// <summary>
        /// Same query again, with the reply parsed into a string attribute model.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeString>> GenerateMoneyOutstandingReportUrlWithHttpMessagesAsync(System.Guid? dealershipId, string dateRange, string saleType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeString>("GET", "GenerateMoneyOutstandingReportUrl", null, customHeaders, cancellationToken, ("dealershipId", dealershipId), ("dateRange", dateRange), ("saleType", saleType));
        /// <summary>
        /// Both placeholders are filled in turn; reportType is a string and must not be null, while
        /// objectId as a Guid is always present, so a report type of Sales gives
        /// GetReportPdf/Sales/ followed by the Guid.
        /// </summary>
        public Task<HttpOperationResponse> GetReportPdfWithHttpMessagesAsync(string reportType, System.Guid objectId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetReportPdf/{reportType}/{objectId}", null, customHeaders, cancellationToken, ("reportType", reportType), ("objectId", objectId));
        /// <summary>
        /// Same two-segment route as GetReportPdf, parsed into a string attribute model.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeString>> GetReportUrlWithHttpMessagesAsync(string reportType, System.Guid objectId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeString>("GET", "GetReportUrl/{reportType}/{objectId}", null, customHeaders, cancellationToken, ("reportType", reportType), ("objectId", objectId));
        /// <summary>
        /// Same paging shape as GetSales against its own route.
        /// </summary>
        public Task<HttpOperationResponse<DTOSales>> GetSales1WithHttpMessagesAsync(int? pageNo, int? pageSize, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOSales>("GET", "GetSales1", null, customHeaders, cancellationToken, ("pageNo", pageNo), ("pageSize", pageSize));
        /// <summary>
        /// Same twelve optional filters as SearchSales against its own route.
        /// </summary>
        public Task<HttpOperationResponse<DTOSales>> SearchSales1WithHttpMessagesAsync(string searchText, System.Guid? customerId, System.Guid? salespersonId, System.Guid? dealershipId, string saleStatusEnum, System.DateTime? startDate, System.DateTime? endDate, string taxStatusEnum, string orderBy, bool? orderByDesc, int? pageNumber, int? pageSize, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOSales>("GET", "SearchSales1", null, customHeaders, cancellationToken, ("searchText", searchText), ("customerId", customerId), ("salespersonId", salespersonId), ("dealershipId", dealershipId), ("saleStatusEnum", saleStatusEnum), ("startDate", startDate), ("endDate", endDate), ("taxStatusEnum", taxStatusEnum), ("orderBy", orderBy), ("orderByDesc", orderByDesc), ("pageNumber", pageNumber), ("pageSize", pageSize));
        /// <summary>
        /// Same optional filters as GetSalesIndex, read as a list of strings.
        /// </summary>
        public Task<HttpOperationResponse<IList<string>>> GetSalesIndex1WithHttpMessagesAsync(System.Guid? salespersonId, System.Guid? dealershipId, string saleStatusEnum, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<string>>("GET", "GetSalesIndex1", null, customHeaders, cancellationToken, ("salespersonId", salespersonId), ("dealershipId", dealershipId), ("saleStatusEnum", saleStatusEnum));
        /// <summary>
        /// saleId fills the path; the reply is one sale.
        /// </summary>
        public Task<HttpOperationResponse<DTOSale>> GetSaleWithHttpMessagesAsync(System.Guid saleId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOSale>("GET", "GetSale/{saleId}", null, customHeaders, cancellationToken, ("saleId", saleId));
        /// <summary>
        /// Bodiless POST read as a JSON string.
        /// </summary>
        public Task<HttpOperationResponse<string>> SeedCache1WithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("POST", "SeedCache1", null, customHeaders, cancellationToken);
        /// <summary>
        /// Untyped PDF download by sale; the caller reads and disposes.
        /// </summary>
        public Task<HttpOperationResponse> GetVosaPdfWithHttpMessagesAsync(System.Guid saleId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetVosaPdf/{saleId}", null, customHeaders, cancellationToken, ("saleId", saleId));
        /// <summary>
        /// saleId in the path, reply parsed into a string attribute model.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeString>> GetVosaPdfUrlWithHttpMessagesAsync(System.Guid saleId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeString>("GET", "GetVosaPdfUrl/{saleId}", null, customHeaders, cancellationToken, ("saleId", saleId));
        /// <summary>
        /// saleId fills the path; the reply is a list of document models.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTODocument>>> GetSaleDocumentsWithHttpMessagesAsync(System.Guid saleId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTODocument>>("GET", "GetSaleDocuments/{saleId}", null, customHeaders, cancellationToken, ("saleId", saleId));
        /// <summary>
        /// saleId in the path, documentURI escaped onto the query; the body is left for the caller.
        /// </summary>
        public Task<HttpOperationResponse> GetSaleDocumentWithHttpMessagesAsync(System.Guid saleId, string documentURI, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetSaleDocument/{saleId}", null, customHeaders, cancellationToken, ("saleId", saleId), ("documentURI", documentURI));
        /// <summary>
        /// Same URL shape as GetSaleDocument, parsed as a JSON string.
        /// </summary>
        public Task<HttpOperationResponse<string>> GetSaleDocumentUrlWithHttpMessagesAsync(System.Guid saleId, string documentURI, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("GET", "GetSaleDocumentUrl/{saleId}", null, customHeaders, cancellationToken, ("saleId", saleId), ("documentURI", documentURI));
        /// <summary>
        /// Path-only POST with no body.
        /// </summary>
        public Task<HttpOperationResponse<DTOSale>> RequestDigitalSigningForSaleWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOSale>("POST", "RequestDigitalSigningForSale/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Same request as the previous operation, read into the details model instead.
        /// </summary>
        public Task<HttpOperationResponse<DTOSaleDetails>> RequestDigitalSigningForSaleV2WithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOSaleDetails>("POST", "RequestDigitalSigningForSaleV2/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// cancellationReason goes on the query, not in a body, so it is escaped there and dropped
        /// when null.
        /// </summary>
        public Task<HttpOperationResponse<DTOSale>> RevokeDigitalSigningForSaleWithHttpMessagesAsync(System.Guid id, string cancellationReason, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOSale>("POST", "RevokeDigitalSigningForSale/{id}", null, customHeaders, cancellationToken, ("id", id), ("cancellationReason", cancellationReason));
        /// <summary>
        /// Same request as the previous operation, read into the details model.
        /// </summary>
        public Task<HttpOperationResponse<DTOSaleDetails>> RevokeDigitalSigningForSaleV2WithHttpMessagesAsync(System.Guid id, string cancellationReason, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOSaleDetails>("POST", "RevokeDigitalSigningForSaleV2/{id}", null, customHeaders, cancellationToken, ("id", id), ("cancellationReason", cancellationReason));
        /// <summary>
        /// The Guid list is not HttpContent, so it is sent as a JSON array body while id stays in
        /// the path.
        /// </summary>
        public Task<HttpOperationResponse<DTOSale>> UpdateDeliveryChecklistWithHttpMessagesAsync(System.Guid id, IList<System.Guid?> body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOSale>("PUT", "UpdateDeliveryChecklist/{id}", body, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Same request as the previous operation, read into the details model.
        /// </summary>
        public Task<HttpOperationResponse<DTOSaleDetails>> UpdateDeliveryChecklistV2WithHttpMessagesAsync(System.Guid id, IList<System.Guid?> body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOSaleDetails>("PUT", "UpdateDeliveryChecklistV2/{id}", body, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// saleRecordType on the query of a bodiless POST.
        /// </summary>
        public Task<HttpOperationResponse<DTOSaleDetails>> CreateWithHttpMessagesAsync(string saleRecordType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOSaleDetails>("POST", "Create", null, customHeaders, cancellationToken, ("saleRecordType", saleRecordType));
        /// <summary>
        /// JSON sale body plus saleRecordType on the query.
        /// </summary>
        public Task<HttpOperationResponse<DTOSaleDetails>> InsertWithHttpMessagesAsync(string saleRecordType, DTOSale body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOSaleDetails>("POST", "Insert", body, customHeaders, cancellationToken, ("saleRecordType", saleRecordType));
        /// <summary>
        /// PUT whose JSON body is the vehicle model, with id in the path and saleRecordType on the
        /// query.
        /// </summary>
        public Task<HttpOperationResponse<DTOSaleDetails>> UpdateWithHttpMessagesAsync(System.Guid id, string saleRecordType, DTOVehicle body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOSaleDetails>("PUT", "Update/{id}", body, customHeaders, cancellationToken, ("id", id), ("saleRecordType", saleRecordType));
        /// <summary>
        /// saleId fills the path; the reply is the details model.
        /// </summary>
        public Task<HttpOperationResponse<DTOSaleDetails>> LoadWithHttpMessagesAsync(System.Guid saleId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOSaleDetails>("GET", "Load/{saleId}", null, customHeaders, cancellationToken, ("saleId", saleId));
        /// <summary>
        /// requestType on the query, id in the path; the reply is parsed as a JSON string.
        /// </summary>
        public Task<HttpOperationResponse<string>> QueueSigningRequestSendWithHttpMessagesAsync(System.Guid id, string requestType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("POST", "QueueSigningRequestSend/{id}", null, customHeaders, cancellationToken, ("id", id), ("requestType", requestType));
        /// <summary>
        /// Same shape as QueueSigningRequestSend against its own route.
        /// </summary>
        public Task<HttpOperationResponse<string>> QueueSigningRequestRevokeWithHttpMessagesAsync(System.Guid id, string requestType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("POST", "QueueSigningRequestRevoke/{id}", null, customHeaders, cancellationToken, ("id", id), ("requestType", requestType));
        /// <summary>
        /// Same shape again; a null requestType is just left out.
        /// </summary>
        public Task<HttpOperationResponse<string>> QueueSigningRequestCheckWithHttpMessagesAsync(System.Guid id, string requestType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("POST", "QueueSigningRequestCheck/{id}", null, customHeaders, cancellationToken, ("id", id), ("requestType", requestType));
        /// <summary>
        /// Nine optional filters, each sent only when set.
        /// </summary>
        public Task<HttpOperationResponse<DTOTaskResult>> SearchTasksWithHttpMessagesAsync(System.Guid? taskTypeId, System.Guid? taskStatusId, string query, System.DateTime? startDate, System.DateTime? endDate, System.Guid? vehicleId, System.Guid? saleId, System.Guid? customerId, System.Guid? assigneeId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOTaskResult>("GET", "SearchTasks", null, customHeaders, cancellationToken, ("taskTypeId", taskTypeId), ("taskStatusId", taskStatusId), ("query", query), ("startDate", startDate), ("endDate", endDate), ("vehicleId", vehicleId), ("saleId", saleId), ("customerId", customerId), ("assigneeId", assigneeId));
        /// <summary>
        /// Parameterless GET read into a boolean attribute model.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeBool>> GetVehicleCheckTrainingStatusWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeBool>("GET", "GetVehicleCheckTrainingStatus", null, customHeaders, cancellationToken);
        /// <summary>
        /// The training model is sent as JSON; the reply is a boolean attribute model.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeBool>> ValidateVehicleCheckTrainingStatusWithHttpMessagesAsync(DTOVehicleCheckTraining body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeBool>("POST", "ValidateVehicleCheckTrainingStatus", body, customHeaders, cancellationToken);
        /// <summary>
        /// Parameterless GET whose array fills a list of price entries.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOVehicleCheckPrice>>> GetVehicleCheckPricingWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOVehicleCheckPrice>>("GET", "GetVehicleCheckPricing", null, customHeaders, cancellationToken);
        /// <summary>
        /// includeArchived and groupTransactions are written as true or false; all eight values are
        /// optional.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicleCheckTransactions>> GetVehicleChecksWithHttpMessagesAsync(int? pageSize, int? pageNumber, System.DateTime? dateFrom, System.DateTime? dateTo, string plate, string vin, bool? includeArchived, bool? groupTransactions, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicleCheckTransactions>("GET", "GetVehicleChecks", null, customHeaders, cancellationToken, ("pageSize", pageSize), ("pageNumber", pageNumber), ("dateFrom", dateFrom), ("dateTo", dateTo), ("plate", plate), ("vin", vin), ("includeArchived", includeArchived), ("groupTransactions", groupTransactions));
        /// <summary>
        /// reference fills the path and is required.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicleCheckTransaction>> GetVehicleCheckWithHttpMessagesAsync(string reference, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicleCheckTransaction>("GET", "GetVehicleCheck/{reference}", null, customHeaders, cancellationToken, ("reference", reference));
        /// <summary>
        /// plateVin fills the path; escaping keeps any space or slash in it inside the one segment.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicleCheckVehicle>> GetVehicleCheckStatusByPlateVinWithHttpMessagesAsync(string plateVin, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicleCheckVehicle>("GET", "GetVehicleCheckStatusByPlateVin/{plateVin}", null, customHeaders, cancellationToken, ("plateVin", plateVin));
        /// <summary>
        /// plateVin in the path, populateVehicleData on the query when set.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicleCheckVehicle>> GetVehicleChecksByPlateVinWithHttpMessagesAsync(string plateVin, bool? populateVehicleData, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicleCheckVehicle>("GET", "GetVehicleChecksByPlateVin/{plateVin}", null, customHeaders, cancellationToken, ("plateVin", plateVin), ("populateVehicleData", populateVehicleData));
        /// <summary>
        /// Three optional values on the query of a bodiless POST.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicleCheckTransaction>> CreateVehicleCheckWithHttpMessagesAsync(string plateOrVin, string serviceType, string dealershipShortCode, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicleCheckTransaction>("POST", "CreateVehicleCheck", null, customHeaders, cancellationToken, ("plateOrVin", plateOrVin), ("serviceType", serviceType), ("dealershipShortCode", dealershipShortCode));
        /// <summary>
        /// Untyped PDF download; reference is required.
        /// </summary>
        public Task<HttpOperationResponse> GetVehicleCheckPdfAsyncWithHttpMessagesAsync(string reference, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetVehicleCheckPdfAsync/{reference}", null, customHeaders, cancellationToken, ("reference", reference));
        /// <summary>
        /// reference in the path, reply parsed into a string attribute model.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeString>> GetVehicleCheckPdfUrlWithHttpMessagesAsync(string reference, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeString>("GET", "GetVehicleCheckPdfUrl/{reference}", null, customHeaders, cancellationToken, ("reference", reference));
        /// <summary>
        /// reference in the path, reply read into a summary model.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicleCheckSummary>> GetVehicleCheckSummaryWithHttpMessagesAsync(string reference, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicleCheckSummary>("GET", "GetVehicleCheckSummary/{reference}", null, customHeaders, cancellationToken, ("reference", reference));
        /// <summary>
        /// Parameterless GET whose array fills a list of dealership results.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOVehicleCheckDealershipResult>>> GetDealershipsAsyncWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOVehicleCheckDealershipResult>>("GET", "GetDealershipsAsync", null, customHeaders, cancellationToken);
        /// <summary>
        /// Bodiless POST with three optional query values.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicleCheckTransaction>> PerformMr13cReversalAsyncWithHttpMessagesAsync(string mr13cReportReference, string reversalType, string reversalDescription, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicleCheckTransaction>("POST", "PerformMr13cReversalAsync", null, customHeaders, cancellationToken, ("mr13cReportReference", mr13cReportReference), ("reversalType", reversalType), ("reversalDescription", reversalDescription));
        /// <summary>
        /// Parameterless GET returning a list of lookups.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOCommonLookupInternal>>> GetMr13cReversalTypesAsyncWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOCommonLookupInternal>>("GET", "GetMr13cReversalTypesAsync", null, customHeaders, cancellationToken);
        /// <summary>
        /// Optional paging values on the query.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicles>> GetVehiclesWithHttpMessagesAsync(int? pageNumber, int? pageSize, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicles>("GET", "GetVehicles", null, customHeaders, cancellationToken, ("pageNumber", pageNumber), ("pageSize", pageSize));
        /// <summary>
        /// Ten optional filters, each written only when non-null.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicles>> SearchVehiclesWithHttpMessagesAsync(int? pageSize, int? pageNumber, string searchText, string vehicleSoldStateIn, System.Guid? dealership, string orderByIn, bool? orderByDesc, System.DateTime? dateFrom, System.DateTime? dateTo, string vehicleClass, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicles>("GET", "SearchVehicles", null, customHeaders, cancellationToken, ("pageSize", pageSize), ("pageNumber", pageNumber), ("searchText", searchText), ("vehicleSoldStateIn", vehicleSoldStateIn), ("dealership", dealership), ("orderByIn", orderByIn), ("orderByDesc", orderByDesc), ("dateFrom", dateFrom), ("dateTo", dateTo), ("vehicleClass", vehicleClass));
        /// <summary>
        /// Three optional query filters, read as a list of strings.
        /// </summary>
        public Task<HttpOperationResponse<IList<string>>> GetVehiclesIndexWithHttpMessagesAsync(System.Guid? dealership, string vehicleSoldState, string vehicleClass, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<string>>("GET", "GetVehiclesIndex", null, customHeaders, cancellationToken, ("dealership", dealership), ("vehicleSoldState", vehicleSoldState), ("vehicleClass", vehicleClass));
        /// <summary>
        /// Six optional creation values on the query of a bodiless POST.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicle>> CreateVehicleWithHttpMessagesAsync(string vehicleClass, string purchaseType, System.Guid? dealershipId, string regNo, string chassis, string vin, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicle>("POST", "CreateVehicle", null, customHeaders, cancellationToken, ("vehicleClass", vehicleClass), ("purchaseType", purchaseType), ("dealershipId", dealershipId), ("regNo", regNo), ("chassis", chassis), ("vin", vin));
        /// <summary>
        /// The vehicle goes as a JSON body.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicle>> InsertVehicleWithHttpMessagesAsync(DTOVehicle body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicle>("POST", "InsertVehicle", body, customHeaders, cancellationToken);
        /// <summary>
        /// sideloadOption is a list, so ToText joins it with commas and EscapeDataString turns each
        /// comma into %2C: a and b give sideloadOption=a%2Cb. An empty list still sends
        /// sideloadOption= with no value.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicle>> GetVehicleByIdWithHttpMessagesAsync(System.Guid id, IList<string> sideloadOption, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicle>("GET", "GetVehicleById/{id}", null, customHeaders, cancellationToken, ("id", id), ("sideloadOption", sideloadOption));
        /// <summary>
        /// PUT with id in the path and the vehicle as JSON.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicle>> UpdateVehicleWithHttpMessagesAsync(System.Guid id, DTOVehicle body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicle>("PUT", "UpdateVehicle/{id}", body, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// id fills the path; the reply is a summary model.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicleSummary>> GetVehicleSummaryByIdWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicleSummary>("GET", "GetVehicleSummaryById/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// id fills the path; the reply is the admin model.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicleAdmin>> GetVehicleAdminByIdWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicleAdmin>("GET", "GetVehicleAdminById/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// stockNo is an int in the path, e.g. 1234 gives GetVehicleByStockNo/1234; sideload and
        /// the joined sideloadOption list go on the query.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicle>> GetVehicleByStockNoWithHttpMessagesAsync(int stockNo, bool? sideload, IList<string> sideloadOption, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicle>("GET", "GetVehicleByStockNo/{stockNo}", null, customHeaders, cancellationToken, ("stockNo", stockNo), ("sideload", sideload), ("sideloadOption", sideloadOption));
        /// <summary>
        /// stockNo in the path, reply read into a summary model.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicleSummary>> GetVehicleSummaryByStockNoWithHttpMessagesAsync(int stockNo, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicleSummary>("GET", "GetVehicleSummaryByStockNo/{stockNo}", null, customHeaders, cancellationToken, ("stockNo", stockNo));
        /// <summary>
        /// id fills the path; the reply array fills a list of activity results.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOOpportunityActivityResult>>> GetOpportunityActivitiesForVehicleWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOOpportunityActivityResult>>("GET", "GetOpportunityActivitiesForVehicle/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// id fills the path; the reply is one activity result.
        /// </summary>
        public Task<HttpOperationResponse<DTOOpportunityActivityResult>> GetLatestOpportunityActivityForVehicleWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOOpportunityActivityResult>("GET", "GetLatestOpportunityActivityForVehicle/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// id fills the path; the reply is an opportunities model.
        /// </summary>
        public Task<HttpOperationResponse<DTOOpportunities>> GetOpportunitiesForVehicleWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOOpportunities>("GET", "GetOpportunitiesForVehicle/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// id fills the path; the reply is an images model.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicleImages>> GetVehicleImagesByVehicleIdWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicleImages>("GET", "GetVehicleImagesByVehicleId/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// PUT with id in the path and the image set as JSON.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicleImages>> UpdateVehicleImageSequenceWithHttpMessagesAsync(System.Guid id, DTOVehicleImages body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicleImages>("PUT", "UpdateVehicleImageSequence/{id}", body, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// DELETE whose image ids go on the query as one comma-joined value; a null entry in the
        /// list is written as the text null.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicleImages>> DeleteImageWithHttpMessagesAsync(System.Guid id, IList<System.Guid?> imageId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicleImages>("DELETE", "DeleteImage/{id}", null, customHeaders, cancellationToken, ("id", id), ("imageId", imageId));
        /// <summary>
        /// Typed as Stream, so the reply is handed out unparsed; dispose the result only after the
        /// stream has been read.
        /// </summary>
        public Task<HttpOperationResponse<Stream>> GetVehicleThumbnailWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<Stream>("GET", "GetVehicleThumbnail/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Same Stream handling as the thumbnail call.
        /// </summary>
        public Task<HttpOperationResponse<Stream>> GetVehicleImageWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<Stream>("GET", "GetVehicleImage/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Two Guid path values, both always present; the bytes stay in Response.Content.
        /// </summary>
        public Task<HttpOperationResponse> GetVehicleImageByIdWithHttpMessagesAsync(System.Guid id, System.Guid imageId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetVehicleImageById/{id}/{imageId}", null, customHeaders, cancellationToken, ("id", id), ("imageId", imageId));
        /// <summary>
        /// Same two-segment route shape; the caller reads and disposes.
        /// </summary>
        public Task<HttpOperationResponse> GetVehicleImageThumbByIdWithHttpMessagesAsync(System.Guid id, System.Guid imageId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetVehicleImageThumbById/{id}/{imageId}", null, customHeaders, cancellationToken, ("id", id), ("imageId", imageId));
        /// <summary>
        /// Same two-segment route shape, reply left unread.
        /// </summary>
        public Task<HttpOperationResponse> GetVehicleImageChildByIdWithHttpMessagesAsync(System.Guid id, System.Guid imageId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetVehicleImageChildById/{id}/{imageId}", null, customHeaders, cancellationToken, ("id", id), ("imageId", imageId));
        /// <summary>
        /// Path-only POST read into a vehicle model.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicle>> RetrieveFuelSaverWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicle>("POST", "RetrieveFuelSaver/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Untyped image download by id.
        /// </summary>
        public Task<HttpOperationResponse> GetVehicleFuelSaverImageWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetVehicleFuelSaverImage/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Untyped image download by id; the caller reads Response.Content.
        /// </summary>
        public Task<HttpOperationResponse> GetVehicleSafetyRatingImageWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetVehicleSafetyRatingImage/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// The strings are not HttpContent, so they are sent as a JSON array body rather than as a
        /// file upload.
        /// </summary>
        public Task<HttpOperationResponse> UploadVehicleImageWithHttpMessagesAsync(System.Guid id, IList<string> image, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("POST", "UploadVehicleImage/{id}", image, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Parameterless GET read into an image config model.
        /// </summary>
        public Task<HttpOperationResponse<DTOConfigImage>> GetConfigImageWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOConfigImage>("GET", "GetConfigImage", null, customHeaders, cancellationToken);
        /// <summary>
        /// id fills the path; the reply is a count as an int?.
        /// </summary>
        public Task<HttpOperationResponse<int?>> GetVehicleOpportunityCountWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<int?>("GET", "GetVehicleOpportunityCount/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// PUT with id in the path and the admin model as JSON, read back as a vehicle.
        /// </summary>
        public Task<HttpOperationResponse<DTOVehicle>> UpdateVehicleAdminWithHttpMessagesAsync(System.Guid id, DTOVehicleAdmin body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOVehicle>("PUT", "UpdateVehicleAdmin/{id}", body, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Both Guids fill their own segments.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeInt>> UpdateVehicleSupplierWithHttpMessagesAsync(System.Guid id, System.Guid supplierId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeInt>("PUT", "UpdateVehicleSupplier/{id}/{supplierId}", null, customHeaders, cancellationToken, ("id", id), ("supplierId", supplierId));
        /// <summary>
        /// status is a string in the path, so null throws ValidationException and its text is
        /// escaped into the segment.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeInt>> UpdateVehicleStatusWithHttpMessagesAsync(System.Guid id, string status, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeInt>("PUT", "UpdateVehicleStatus/{id}/{status}", null, customHeaders, cancellationToken, ("id", id), ("status", status));
        /// <summary>
        /// All three lookup keys are optional; only the ones given reach the query.
        /// </summary>
        public Task<HttpOperationResponse<DTOFuelSaverResult>> FuelSaverLookupWithHttpMessagesAsync(string reg, string vin, string chassis, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOFuelSaverResult>("GET", "FuelSaverLookup", null, customHeaders, cancellationToken, ("reg", reg), ("vin", vin), ("chassis", chassis));
        /// <summary>
        /// id fills the path; the reply is a list of document models.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTODocument>>> GetVehicleDocumentsWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTODocument>>("GET", "GetVehicleDocuments/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// id in the path, documentURI escaped onto the query; the body is left unread.
        /// </summary>
        public Task<HttpOperationResponse> GetVehicleDocumentWithHttpMessagesAsync(System.Guid id, string documentURI, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetVehicleDocument/{id}", null, customHeaders, cancellationToken, ("id", id), ("documentURI", documentURI));
        /// <summary>
        /// Same URL shape, parsed as a JSON string.
        /// </summary>
        public Task<HttpOperationResponse<string>> GetVehicleDocumentUrlWithHttpMessagesAsync(System.Guid id, string documentURI, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("GET", "GetVehicleDocumentUrl/{id}", null, customHeaders, cancellationToken, ("id", id), ("documentURI", documentURI));
        /// <summary>
        /// Parameterless GET returning a list of comments.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOWholesaleVehicleComment>>> GetUnansweredQuestionsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOWholesaleVehicleComment>>("GET", "GetUnansweredQuestions", null, customHeaders, cancellationToken);
        /// <summary>
        /// offerStatus fills the path and is required.
        /// </summary>
        public Task<HttpOperationResponse<int?>> OutgoingOffersCountAsyncWithHttpMessagesAsync(string offerStatus, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<int?>("GET", "OutgoingOffersCountAsync/{offerStatus}", null, customHeaders, cancellationToken, ("offerStatus", offerStatus));
        /// <summary>
        /// Same required offerStatus segment against its own route.
        /// </summary>
        public Task<HttpOperationResponse<int?>> IncomingOffersCountWithHttpMessagesAsync(string offerStatus, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<int?>("GET", "IncomingOffersCount/{offerStatus}", null, customHeaders, cancellationToken, ("offerStatus", offerStatus));
        /// <summary>
        /// Parameterless count read as an int?.
        /// </summary>
        public Task<HttpOperationResponse<int?>> UnansweredQuestionsCountWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<int?>("GET", "UnansweredQuestionsCount", null, customHeaders, cancellationToken);
        /// <summary>
        /// Parameterless count read as an int?.
        /// </summary>
        public Task<HttpOperationResponse<int?>> ShortlistCountWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<int?>("GET", "ShortlistCount", null, customHeaders, cancellationToken);
        /// <summary>
        /// Parameterless count read as an int?.
        /// </summary>
        public Task<HttpOperationResponse<int?>> AllCountAsyncWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<int?>("GET", "AllCountAsync", null, customHeaders, cancellationToken);
        /// <summary>
        /// Parameterless count read as an int?.
        /// </summary>
        public Task<HttpOperationResponse<int?>> SellingCountAsyncWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<int?>("GET", "SellingCountAsync", null, customHeaders, cancellationToken);
        /// <summary>
        /// Parameterless count read as an int?.
        /// </summary>
        public Task<HttpOperationResponse<int?>> RecommendedCountWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<int?>("GET", "RecommendedCount", null, customHeaders, cancellationToken);
        /// <summary>
        /// days is an int in the path, e.g. 30 gives PreferredSuppliersVehicleCount/30.
        /// </summary>
        public Task<HttpOperationResponse<int?>> PreferredSuppliersVehicleCountWithHttpMessagesAsync(int days, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<int?>("GET", "PreferredSuppliersVehicleCount/{days}", null, customHeaders, cancellationToken, ("days", days));
        /// <summary>
        /// Here days is an int? on the query, omitted when null.
        /// </summary>
        public Task<HttpOperationResponse<DTOWholesaleCounts>> AllCountsWithHttpMessagesAsync(int? days, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOWholesaleCounts>("GET", "AllCounts", null, customHeaders, cancellationToken, ("days", days));
        /// <summary>
        /// Parameterless GET returning a lookup list.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOWholesaleLookupInternal>>> GetRegionsAsyncWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOWholesaleLookupInternal>>("GET", "GetRegionsAsync", null, customHeaders, cancellationToken);
        /// <summary>
        /// Parameterless GET returning a lookup list.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOWholesaleLookupInternal>>> GetManufacturersWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOWholesaleLookupInternal>>("GET", "GetManufacturers", null, customHeaders, cancellationToken);
        /// <summary>
        /// Parameterless GET returning a lookup list.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOWholesaleLookupInternal>>> GetBodyStylesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOWholesaleLookupInternal>>("GET", "GetBodyStyles", null, customHeaders, cancellationToken);
        /// <summary>
        /// Parameterless GET returning a lookup list.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOWholesaleLookupInternal>>> GetFuelTypesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOWholesaleLookupInternal>>("GET", "GetFuelTypes", null, customHeaders, cancellationToken);
        /// <summary>
        /// status fills the path and is required.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOWholesaleVehicleOffer>>> GetOutgoingOffersByStatusWithHttpMessagesAsync(string status, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOWholesaleVehicleOffer>>("GET", "GetOutgoingOffersByStatus/{status}", null, customHeaders, cancellationToken, ("status", status));
        /// <summary>
        /// Same required status segment against its own route.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOWholesaleVehicleOffer>>> GetIncomingOffersByStatusWithHttpMessagesAsync(string status, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOWholesaleVehicleOffer>>("GET", "GetIncomingOffersByStatus/{status}", null, customHeaders, cancellationToken, ("status", status));
        /// <summary>
        /// Parameterless GET returning a list of purchased vehicles.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOWholesalePurchasedVehicle>>> GetPurchasedVehiclesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOWholesalePurchasedVehicle>>("GET", "GetPurchasedVehicles", null, customHeaders, cancellationToken);
        /// <summary>
        /// id is an int in the path.
        /// </summary>
        public Task<HttpOperationResponse<DTOWholesaleDealership>> GetSupplierWithHttpMessagesAsync(int id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOWholesaleDealership>("GET", "GetSupplier/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Parameterless GET read into one dealership model.
        /// </summary>
        public Task<HttpOperationResponse<DTOWholesaleDealership>> GetCurrentDealershipWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOWholesaleDealership>("GET", "GetCurrentDealership", null, customHeaders, cancellationToken);
        /// <summary>
        /// Seven optional values, with preferredSuppliers written as true or false.
        /// </summary>
        public Task<HttpOperationResponse<DTOWholesaleDealerships>> GetSuppliers1WithHttpMessagesAsync(int? pageSize, int? pageNumber, string orderBy, bool? orderByDesc, string searchText, int? regionId, bool? preferredSuppliers, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOWholesaleDealerships>("GET", "GetSuppliers1", null, customHeaders, cancellationToken, ("pageSize", pageSize), ("pageNumber", pageNumber), ("orderBy", orderBy), ("orderByDesc", orderByDesc), ("searchText", searchText), ("regionId", regionId), ("preferredSuppliers", preferredSuppliers));
        /// <summary>
        /// region and preferredSuppliers are optional on the query.
        /// </summary>
        public Task<HttpOperationResponse<IList<string>>> GetSuppliersIndexAsyncWithHttpMessagesAsync(int? region, bool? preferredSuppliers, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<string>>("GET", "GetSuppliersIndexAsync", null, customHeaders, cancellationToken, ("region", region), ("preferredSuppliers", preferredSuppliers));
        /// <summary>
        /// A bool in the path is written in lower case: id 7 with status false gives
        /// SetDealershipPreferredSupplierStatusAsync/7/false.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeBool>> SetDealershipPreferredSupplierStatusAsyncWithHttpMessagesAsync(int id, bool status, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeBool>("POST", "SetDealershipPreferredSupplierStatusAsync/{id}/{status}", null, customHeaders, cancellationToken, ("id", id), ("status", status));
        /// <summary>
        /// Parameterless GET read as a JSON string.
        /// </summary>
        public Task<HttpOperationResponse<string>> Ping1WithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("GET", "Ping1", null, customHeaders, cancellationToken);
        /// <summary>
        /// Same as Ping1 apart from the route.
        /// </summary>
        public Task<HttpOperationResponse<string>> AuthenticatedPing1WithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("GET", "AuthenticatedPing1", null, customHeaders, cancellationToken);
        /// <summary>
        /// id is an int in the path.
        /// </summary>
        public Task<HttpOperationResponse<DTOWholesaleVehicle>> GetVehicleWithHttpMessagesAsync(int id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOWholesaleVehicle>("GET", "GetVehicle/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Twenty-seven optional filters; doubles use the JSON writer's invariant form, so
        /// priceFrom 15000 is sent as 15000.0, and dates go as ISO text in UTC.
        /// </summary>
        public Task<HttpOperationResponse<DTOWholesaleVehicles>> GetVehicles1WithHttpMessagesAsync(int? pageSize, int? pageNumber, string orderBy, bool? orderByDesc, string searchText, int? region, int? bodyStyle, int? manufacturer, int? transmission, int? fuelType, int? colour, int? availability, double? priceFrom, double? priceTo, int? yearFrom, int? yearTo, System.DateTime? createdDateFrom, System.DateTime? createdDateTo, System.DateTime? modifiedDateFrom, System.DateTime? modifiedDateTo, int? odometerFrom, int? odometerTo, bool? preferredSuppliers, bool? shortlist, bool? recommendedVehicles, string saleStatus, int? supplierId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOWholesaleVehicles>("GET", "GetVehicles1", null, customHeaders, cancellationToken, ("pageSize", pageSize), ("pageNumber", pageNumber), ("orderBy", orderBy), ("orderByDesc", orderByDesc), ("searchText", searchText), ("region", region), ("bodyStyle", bodyStyle), ("manufacturer", manufacturer), ("transmission", transmission), ("fuelType", fuelType), ("colour", colour), ("availability", availability), ("priceFrom", priceFrom), ("priceTo", priceTo), ("yearFrom", yearFrom), ("yearTo", yearTo), ("createdDateFrom", createdDateFrom), ("createdDateTo", createdDateTo), ("modifiedDateFrom", modifiedDateFrom), ("modifiedDateTo", modifiedDateTo), ("odometerFrom", odometerFrom), ("odometerTo", odometerTo), ("preferredSuppliers", preferredSuppliers), ("shortlist", shortlist), ("recommendedVehicles", recommendedVehicles), ("saleStatus", saleStatus), ("supplierId", supplierId));
        /// <summary>
        /// id and status both fill path segments, with status written as true or false.
        /// </summary>
        public Task<HttpOperationResponse<DTOWholesaleAccountVehicleShortlist>> SetVehicleShortlistWithHttpMessagesAsync(int id, bool status, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOWholesaleAccountVehicleShortlist>("POST", "SetVehicleShortlist/{id}/{status}", null, customHeaders, cancellationToken, ("id", id), ("status", status));
        /// <summary>
        /// notes go on the query, escaped, so spaces become %20; null notes are omitted.
        /// </summary>
        public Task<HttpOperationResponse<DTOWholesaleAccountVehicleShortlist>> SetVehicleShortlistNotesWithHttpMessagesAsync(int id, string notes, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOWholesaleAccountVehicleShortlist>("POST", "SetVehicleShortlistNotes/{id}", null, customHeaders, cancellationToken, ("id", id), ("notes", notes));
        /// <summary>
        /// Parameterless GET returning a list of vehicle results.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOWholesaleVehicleResult>>> GetQuestionsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOWholesaleVehicleResult>>("GET", "GetQuestions", null, customHeaders, cancellationToken);
        /// <summary>
        /// offerStatus fills the path and is required.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOWholesaleVehicleResult>>> GetVehiclesBuyingWithHttpMessagesAsync(string offerStatus, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOWholesaleVehicleResult>>("GET", "GetVehiclesBuying/{offerStatus}", null, customHeaders, cancellationToken, ("offerStatus", offerStatus));
        /// <summary>
        /// Same required offerStatus segment against its own route.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOWholesaleVehicleResult>>> GetVehiclesSellingWithHttpMessagesAsync(string offerStatus, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOWholesaleVehicleResult>>("GET", "GetVehiclesSelling/{offerStatus}", null, customHeaders, cancellationToken, ("offerStatus", offerStatus));
        /// <summary>
        /// vehicleID fills the path; amount as a double is written like 500.0, and the comment is
        /// escaped onto the query.
        /// </summary>
        public Task<HttpOperationResponse<DTOWholesaleVehicleOffer>> MakeOfferWithHttpMessagesAsync(int vehicleID, double? amount, string buyerComment, string offerType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOWholesaleVehicleOffer>("POST", "MakeOffer/{vehicleID}", null, customHeaders, cancellationToken, ("vehicleID", vehicleID), ("amount", amount), ("buyerComment", buyerComment), ("offerType", offerType));
        /// <summary>
        /// vehicleID fills the path.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOWholesaleVehicleOffer>>> GetOffersWithHttpMessagesAsync(int vehicleID, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOWholesaleVehicleOffer>>("GET", "GetOffers/{vehicleID}", null, customHeaders, cancellationToken, ("vehicleID", vehicleID));
        /// <summary>
        /// Both ids are ints in the path.
        /// </summary>
        public Task<HttpOperationResponse<DTOWholesaleVehicleOffer>> WithdrawOfferWithHttpMessagesAsync(int vehicleID, int vehicleOfferID, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOWholesaleVehicleOffer>("POST", "WithdrawOffer/{vehicleID}/{vehicleOfferID}", null, customHeaders, cancellationToken, ("vehicleID", vehicleID), ("vehicleOfferID", vehicleOfferID));
        /// <summary>
        /// Both ids in the path, sellerComment and offerStatus on the query when set.
        /// </summary>
        public Task<HttpOperationResponse<DTOWholesaleVehicleOffer>> AcknowledgeOfferWithHttpMessagesAsync(int vehicleID, int vehicleOfferID, string sellerComment, string offerStatus, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOWholesaleVehicleOffer>("POST", "AcknowledgeOffer/{vehicleID}/{vehicleOfferID}", null, customHeaders, cancellationToken, ("vehicleID", vehicleID), ("vehicleOfferID", vehicleOfferID), ("sellerComment", sellerComment), ("offerStatus", offerStatus));
        /// <summary>
        /// question is escaped onto the query of a bodiless POST.
        /// </summary>
        public Task<HttpOperationResponse<DTOWholesaleVehicleComment>> AddVehicleBuyerQuestionWithHttpMessagesAsync(int vehicleID, string question, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOWholesaleVehicleComment>("POST", "AddVehicleBuyerQuestion/{vehicleID}", null, customHeaders, cancellationToken, ("vehicleID", vehicleID), ("question", question));
        /// <summary>
        /// Two int path values, with comment escaped onto the query.
        /// </summary>
        public Task<HttpOperationResponse<DTOWholesaleVehicleComment>> AddVehicleSellerCommentAsyncWithHttpMessagesAsync(int vehicleID, int questionID, string comment, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOWholesaleVehicleComment>("POST", "AddVehicleSellerCommentAsync/{vehicleID}/{questionID}", null, customHeaders, cancellationToken, ("vehicleID", vehicleID), ("questionID", questionID), ("comment", comment));
        /// <summary>
        /// Four optional query values, read into an activity template.
        /// </summary>
        public Task<HttpOperationResponse<DTOOpportunityActivity>> GetOpportunityActivityTemplateWithHttpMessagesAsync(System.Guid? opportunityId, System.Guid? customerId, System.Guid? vehicleId, string activityType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOOpportunityActivity>("GET", "GetOpportunityActivityTemplate", null, customHeaders, cancellationToken, ("opportunityId", opportunityId), ("customerId", customerId), ("vehicleId", vehicleId), ("activityType", activityType));
        /// <summary>
        /// The activity goes as a JSON body.
        /// </summary>
        public Task<HttpOperationResponse<DTOOpportunityActivity>> InsertActivityWithHttpMessagesAsync(DTOOpportunityActivity body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOOpportunityActivity>("POST", "InsertActivity", body, customHeaders, cancellationToken);
        /// <summary>
        /// id fills the path.
        /// </summary>
        public Task<HttpOperationResponse<DTOOpportunityActivity>> GetOpportunityActivityWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOOpportunityActivity>("GET", "GetOpportunityActivity/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// PUT with id in the path and the activity as JSON.
        /// </summary>
        public Task<HttpOperationResponse<DTOOpportunityActivity>> UpdateActivityWithHttpMessagesAsync(System.Guid id, DTOOpportunityActivity body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOOpportunityActivity>("PUT", "UpdateActivity/{id}", body, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// id fills the path; the reply is parsed as a JSON string.
        /// </summary>
        public Task<HttpOperationResponse<string>> GetActivityEnquiryHtmlTokenWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("GET", "GetActivityEnquiryHtmlToken/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Untyped PDF download; the caller reads and disposes.
        /// </summary>
        public Task<HttpOperationResponse> GetActivityPdfWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetActivityPdf/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// id in the path, reply parsed into a string attribute model.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeString>> GetActivityPdfUrlWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeString>("GET", "GetActivityPdfUrl/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Untyped PDF download by id.
        /// </summary>
        public Task<HttpOperationResponse> GetFinanceAppPdfWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetFinanceAppPdf/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// id in the path, reply parsed into a string attribute model.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeString>> GetFinanceAppPdfUrlWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeString>("GET", "GetFinanceAppPdfUrl/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Untyped PDF download by id.
        /// </summary>
        public Task<HttpOperationResponse> GetFinanceCalcPdfWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetFinanceCalcPdf/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// id in the path, reply parsed into a string attribute model.
        /// </summary>
        public Task<HttpOperationResponse<DTOAttributeString>> GetFinanceCalcPdfUrlWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAttributeString>("GET", "GetFinanceCalcPdfUrl/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Two path values; imageType is a string and so is required.
        /// </summary>
        public Task<HttpOperationResponse> GetOpportunityActivityImageWithHttpMessagesAsync(System.Guid id, string imageType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("GET", "GetOpportunityActivityImage/{id}/{imageType}", null, customHeaders, cancellationToken, ("id", id), ("imageType", imageType));
        /// <summary>
        /// The image stream is wrapped as one multipart part named image with file name image, and
        /// a null stream sends no body. The stream then belongs to the request: disposing the
        /// request, on an error or with the returned result, disposes it too.
        /// </summary>
        public Task<HttpOperationResponse> SaveOpportunityActivityImageWithHttpMessagesAsync(System.Guid id, string imageType, Stream image, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("POST", "SaveOpportunityActivityImage/{id}/{imageType}", image == null ? null : new MultipartFormDataContent { { new StreamContent(image), "image", "image" } }, customHeaders, cancellationToken, ("id", id), ("imageType", imageType));
        /// <summary>
        /// id in the path, dealerLed on the query as true or false when set.
        /// </summary>
        public Task<HttpOperationResponse<DTOOpportunityActivity>> SubmitToFinanceProviderWithHttpMessagesAsync(System.Guid id, bool? dealerLed, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOOpportunityActivity>("POST", "SubmitToFinanceProvider/{id}", null, customHeaders, cancellationToken, ("id", id), ("dealerLed", dealerLed));
        /// <summary>
        /// Path-only POST read into an activity.
        /// </summary>
        public Task<HttpOperationResponse<DTOOpportunityActivity>> RequestDigitalSigningForActivityWithHttpMessagesAsync(System.Guid id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOOpportunityActivity>("POST", "RequestDigitalSigningForActivity/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// cancellationReason is escaped onto the query; null leaves it out.
        /// </summary>
        public Task<HttpOperationResponse<DTOOpportunityActivity>> RevokeDigitalSigningForActivityWithHttpMessagesAsync(System.Guid id, string cancellationReason, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOOpportunityActivity>("POST", "RevokeDigitalSigningForActivity/{id}", null, customHeaders, cancellationToken, ("id", id), ("cancellationReason", cancellationReason));
        /// <summary>
        /// Same multipart upload as above with no path value; the caller's stream is disposed along
        /// with the request.
        /// </summary>
        public Task<HttpOperationResponse> DriverLicenceOcrWithHttpMessagesAsync(Stream image, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("POST", "DriverLicenceOcr", image == null ? null : new MultipartFormDataContent { { new StreamContent(image), "image", "image" } }, customHeaders, cancellationToken);
        /// <summary>
        /// query is an optional query-string value despite its name; null sends the bare route.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOAddress>>> GetAddressAutocompleteWithHttpMessagesAsync(string query, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOAddress>>("GET", "GetAddressAutocomplete", null, customHeaders, cancellationToken, ("query", query));
        /// <summary>
        /// Same single optional query value, read into a list of company matches.
        /// </summary>
        public Task<HttpOperationResponse<IList<DTOCompanyAutocomplete>>> GetCompanyAutocompleteWithHttpMessagesAsync(string query, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<DTOCompanyAutocomplete>>("GET", "GetCompanyAutocomplete", null, customHeaders, cancellationToken, ("query", query));
        /// <summary>
        /// nzbn fills the path and is required.
        /// </summary>
        public Task<HttpOperationResponse<DTOCompanyAutocompleteDetails>> GetCompanyDetailsWithHttpMessagesAsync(string nzbn, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCompanyAutocompleteDetails>("GET", "GetCompanyDetails/{nzbn}", null, customHeaders, cancellationToken, ("nzbn", nzbn));
        /// <summary>
        /// clientId fills the path; the reply is a list of strings.
        /// </summary>
        public Task<HttpOperationResponse<IList<string>>> GetAvailableVersionsWithHttpMessagesAsync(System.Guid clientId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<string>>("GET", "GetAvailableVersions/{clientId}", null, customHeaders, cancellationToken, ("clientId", clientId));
        /// <summary>
        /// Parameterless GET read into a user model.
        /// </summary>
        public Task<HttpOperationResponse<DTOUser>> CurrentUserWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOUser>("GET", "CurrentUser", null, customHeaders, cancellationToken);
        /// <summary>
        /// Parameterless GET read into a licence model.
        /// </summary>
        public Task<HttpOperationResponse<DTOMCLicence>> CurrentLicenceWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOMCLicence>("GET", "CurrentLicence", null, customHeaders, cancellationToken);
        /// <summary>
        /// Parameterless GET returning the rights as a list of strings.
        /// </summary>
        public Task<HttpOperationResponse<IList<string>>> CurrentUserRightsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<IList<string>>("GET", "CurrentUserRights", null, customHeaders, cancellationToken);
    }
}
