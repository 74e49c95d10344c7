/*
 * Wraps an HTTP service behind one public async method per operation, each a single expression
 * that hands an HTTP method, a relative route, an optional body and named values to the private
 * SendAsync. SendAsync fills {name} route segments, turns the remaining non-null values into a
 * query string, and resolves the route against BaseUri. It then serializes the body, sends the
 * request through the HttpClient inherited from ServiceClient, and throws on any status but 200.
 * SendAsync<T> adds JSON deserialization of the reply on top, while ToText and Form turn values
 * into the text those steps need. Both JSON settings objects are built once in the constructor and
 * shared by every call, and BaseUri must be set before the first call.
 */
namespace BrinoTra.Api
{
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;
    using Models;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Client for the BrinoTra REST API. Each operation is sent by SendAsync with its HTTP
    /// method and its route relative to BaseUri.
    /// </summary>
    public partial class BrinoTraAPI : ServiceClient<BrinoTraAPI>, IBrinoTraAPI
    {
        /// <summary>
        /// The base URI of the service; each operation's route is resolved against it.
        /// </summary>
        public System.Uri BaseUri { get; set; }

        /// <summary>
        /// Used for request bodies and, through ToText, for route and query values, so changing
        /// these settings also changes how URLs are written. The property returns the shared object
        /// itself, so changing its members affects every later call.
        /// </summary>
        public JsonSerializerSettings SerializationSettings { get; private set; }

        /// <summary>
        /// Read only by SendAsync&lt;T&gt; when turning a 200 reply into its result type; the
        /// private setter means only the constructor assigns it.
        /// </summary>
        public JsonSerializerSettings DeserializationSettings { get; private set; }

        /// <summary>
        /// The handlers go to the ServiceClient base, which builds the HttpClient that SendAsync
        /// uses, so every handler sees every request. BaseUri is not set here and must be assigned
        /// before the first operation.
        /// </summary>
        public BrinoTraAPI(params DelegatingHandler[] handlers)
            : base(handlers)
        {
            // NullValueHandling.Ignore leaves null DTO properties out of JSON bodies.
            // DateTimeZoneHandling.Utc converts DateTime values to UTC before they are written,
            // which applies to query dates as well because ToText uses these settings. Indentation
            // only shows in bodies, since a single number, bool, Guid or date has nothing to
            // indent.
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
            // Matches the serialization settings apart from indentation, which has no effect when
            // reading; dates in replies come back converted to UTC.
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
            // Holds already-escaped name=value pairs in the order the parameters were passed, so
            // the query string keeps that order.
            var _queryParameters = new List<string>();
            foreach (var _parameter in parameters)
            {
                // A parameter is a route parameter exactly when its {name} placeholder appears in
                // the route. Replace fills every occurrence of that placeholder at once.
                if (path.Contains("{" + _parameter.Name + "}"))
                {
                    // Route values are required, so a null raises ValidationException before any
                    // request is built or sent, while a null query value is simply left out by the
                    // next branch. Non-nullable ints and bools box to non-null objects and never
                    // reach this throw.
                    if (_parameter.Value == null)
                    {
                        throw new ValidationException(ValidationRules.CannotBeNull, _parameter.Name);
                    }
                    // Escaping keeps the value inside its segment. For example, a reference "AB
                    // 12" becomes "AB%2012", so the route reads api/GetVehicleCheck/AB%2012.
                    path = path.Replace("{" + _parameter.Name + "}", System.Uri.EscapeDataString(ToText(_parameter.Value)));
                }
                else if (_parameter.Value != null)
                {
                    // Only the value is escaped; the names come from the fixed tuples in this
                    // class. For example, plateVin "AB 12" adds plateVin=AB%2012.
                    _queryParameters.Add(_parameter.Name + "=" + System.Uri.EscapeDataString(ToText(_parameter.Value)));
                }
            }
            // A null BaseUri fails here with NullReferenceException, after route validation has
            // already passed.
            var _baseUrl = BaseUri.AbsoluteUri;
            // A trailing slash is forced because resolving against a base without one drops its
            // last segment. A base ending in /v1 would turn api/Ping into …/api/Ping, while …/v1/
            // gives …/v1/api/Ping. The routes here have no leading slash, which would otherwise
            // reset the path to the host root.
            var _url = new System.Uri(new System.Uri(_baseUrl + (_baseUrl.EndsWith("/") ? "" : "/")), path).ToString();
            // When every query value is null, or there were no parameters, the URL has no question
            // mark at all.
            if (_queryParameters.Count > 0)
            {
                _url += "?" + string.Join("&", _queryParameters);
            }
            // The method string is used as given, so "GET" and "POST" become the verbs of the
            // request line.
            var _httpRequest = new HttpRequestMessage(new HttpMethod(method), _url);
            if (customHeaders != null)
            {
                // Each dictionary entry becomes one header with all of its listed values.
                foreach (var _header in customHeaders)
                {
                    // Removing the name first means the caller's values replace any already set
                    // rather than being added to them.
                    _httpRequest.Headers.Remove(_header.Key);
                    // The result of TryAddWithoutValidation is not checked, so a header it
                    // refuses, such as a content header name, is left out without an error.
                    _httpRequest.Headers.TryAddWithoutValidation(_header.Key, _header.Value);
                }
            }
            // Holds the JSON text only for serialized bodies. It stays null for HttpContent bodies
            // and for calls without a body, so the exception details of a form request carry no
            // request text.
            string _requestContent = null;
            if (body is HttpContent _content)
            {
                // Attached as is, so its own content type, such as the form-urlencoded type from
                // Form, is kept instead of application/json.
                _httpRequest.Content = _content;
            }
            else if (body != null)
            {
                // Serialized with the shared settings, so null properties are omitted and dates
                // are sent as UTC ISO text.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                // When body is null no content is attached, which is the case for every GET here
                // and for the POSTs that pass their values on the query string.
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8, "application/json");
            }
            // Checked before sending, so a token that is already cancelled never reaches the
            // network; cancellation during the send is left to HttpClient.SendAsync.
            cancellationToken.ThrowIfCancellationRequested();
            var _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            // Only 200 counts as success. A 201, a 204 or any other code, including other 2xx
            // codes, takes the error path.
            if (_httpResponse.StatusCode != HttpStatusCode.OK)
            {
                var ex = new HttpOperationException(string.Format("Operation returned an invalid status code '{0}'", _httpResponse.StatusCode));
                // The body is read before the response is disposed, because it cannot be read
                // afterwards. A response without content leaves the text null.
                string _responseContent = _httpResponse.Content == null ? null : await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                // The wrappers keep the request and response details together with their text, so
                // the exception is still useful after both messages are disposed below.
                ex.Request = new HttpRequestMessageWrapper(_httpRequest, _requestContent);
                ex.Response = new HttpResponseMessageWrapper(_httpResponse, _responseContent);
                _httpRequest.Dispose();
                _httpResponse.Dispose();
                throw ex;
            }
            // Nothing is disposed on success: the returned object owns the request and response,
            // and the caller, or SendAsync<T>, must dispose it.
            return new HttpOperationResponse { Request = _httpRequest, Response = _httpResponse };
        }

        /// <summary>
        /// Sends one operation as above and reads the reply into T.
        /// </summary>
        private async Task<HttpOperationResponse<T>> SendAsync<T>(string method, string path, object body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken, params (string Name, object Value)[] parameters)
        {
            // Error statuses, null route values and cancellation all throw from this call, before
            // any deserialization.
            var _response = await SendAsync(method, path, body, customHeaders, cancellationToken, parameters).ConfigureAwait(false);
            // The generic result takes over ownership of the same request and response; the
            // untyped object is not disposed separately.
            var _result = new HttpOperationResponse<T> { Request = _response.Request, Response = _response.Response };
            // The whole body is buffered into one string, which also lets the error below include
            // it.
            string _responseContent = await _result.Response.Content.ReadAsStringAsync().ConfigureAwait(false);
            try
            {
                // The JSON shape decides the result. With T as string, a JSON string literal comes
                // back without its quotes; with bool?, a literal true or false gives that value
                // and a JSON null gives null.
                _result.Body = SafeJsonConvert.DeserializeObject<T>(_responseContent, DeserializationSettings);
            }
            catch (JsonException ex)
            {
                // The caller never receives this object, so it is disposed here to release the
                // request and response before throwing.
                _result.Dispose();
                // The exception carries the raw reply text alongside the JsonException, so the
                // text that failed to parse can be inspected.
                throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
            }
            return _result;
        }

        /// <summary>
        /// Form body for the operations that carry credentials, so they stay out of the URL.
        /// </summary>
        private FormUrlEncodedContent Form(params (string Name, object Value)[] fields)
        {
            // Null fields are dropped and the rest keep their order. For example, with
            // clientSecret null only refreshToken and clientId are sent. FormUrlEncodedContent
            // does the encoding and sets the form content type.
            return new FormUrlEncodedContent(fields.Where(f => f.Value != null).Select(f => new KeyValuePair<string, string>(f.Name, ToText(f.Value))));
        }

        /// <summary>
        /// A value as it is written in a route or query: strings as they are,
        /// others as their JSON text without quotes (ISO dates, lower-case booleans).
        /// </summary>
        private string ToText(object value)
        {
            if (value is string _text)
            {
                // Returned unchanged rather than serialized, so no quotes or JSON escapes are
                // added; URL escaping is done by SendAsync afterwards.
                return _text;
            }
            // Numbers and booleans serialize without quotes and pass through Trim unchanged: 42
            // gives 42 and true gives true. A Guid or DateTime serializes as a quoted string and
            // Trim removes the quotes. A double keeps a decimal part, so 2500 gives 2500.0.
            return SafeJsonConvert.SerializeObject(value, SerializationSettings).Trim('"');
        }

        /// <summary>
        /// The route has no placeholders and no parameters are passed, so the three values travel
        /// only in the form body built by Form.
        /// </summary>
        public Task<HttpOperationResponse<DTOAccessTokenResult>> GetAccessTokenWithHttpMessagesAsync(string refreshToken, string clientId, string clientSecret, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAccessTokenResult>("POST", "api/GetAccessToken", Form(("refreshToken", refreshToken), ("clientId", clientId), ("clientSecret", clientSecret)), customHeaders, cancellationToken);
        /// <summary>
        /// The DTO is sent as a JSON body. Its serialized text is kept as _requestContent and
        /// attached to the exception if the reply is not 200.
        /// </summary>
        public Task<HttpOperationResponse<DTOAuthResult>> LoginWithHttpMessagesAsync(DTOAuthRequest req, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOAuthResult>("POST", "api/Login", req, customHeaders, cancellationToken);
        /// <summary>
        /// A GET with no body and no parameters, so the URL is just the base plus
        /// api/CurrentDealership.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTODealership>> CurrentDealershipWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTODealership>("GET", "api/CurrentDealership", null, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<DTOCommandResultDTOAccountSettings>> GetAccountSettingsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOAccountSettings>("GET", "api/GetAccountSettings", null, customHeaders, cancellationToken);
        /// <summary>
        /// Uses the untyped SendAsync, so the reply body is never read. The returned response is
        /// undisposed and the caller must dispose it.
        /// </summary>
        public Task<HttpOperationResponse> RequestResetPasswordLinkWithHttpMessagesAsync(DTOResetPasswordLinkRequest req, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("POST", "api/RequestResetPasswordLink", req, customHeaders, cancellationToken);
        /// <summary>
        /// Returns the untyped response as above; success is signalled only by the 200 status,
        /// because any other code throws.
        /// </summary>
        public Task<HttpOperationResponse> VerifyPasswordResetHmacCodeWithHttpMessagesAsync(DTOPasswordResetHmacRequest request, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync("POST", "api/VerifyPasswordResetHmacCode", request, customHeaders, cancellationToken);
        /// <summary>
        /// Takes the same request type as VerifyPasswordResetHmacCode, but its JSON reply is read
        /// into a DTO.
        /// </summary>
        public Task<HttpOperationResponse<DTOMc3AccountDataPasswordReset>> GetMc3AccountDataPasswordResetWithHttpMessagesAsync(DTOPasswordResetHmacRequest request, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOMc3AccountDataPasswordReset>("POST", "api/GetMc3AccountDataPasswordReset", request, customHeaders, cancellationToken);
        /// <summary>
        /// The reply is a bare JSON boolean, which may also be null.
        /// </summary>
        public Task<HttpOperationResponse<bool?>> VerifyMfaCodeWithHttpMessagesAsync(DTOVerifyOtp request, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<bool?>("POST", "api/VerifyMfaCode", request, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<DTOCommandResultBoolean>> GetVehicleCheckTrainingStatusWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultBoolean>("GET", "api/GetVehicleCheckTrainingStatus", null, customHeaders, cancellationToken);
        /// <summary>
        /// The answers object is sent as a JSON body with null properties left out.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultBoolean>> ValidateVehicleCheckTrainingStatusWithHttpMessagesAsync(DTOVehicleCheckTraining trainingAnswers, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultBoolean>("POST", "api/ValidateVehicleCheckTrainingStatus", trainingAnswers, customHeaders, cancellationToken);
        /// <summary>
        /// A null provider adds no query string, giving just api/GetVehicleCheckPrices.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultListDTOVehicleCheckPrice>> GetVehicleCheckPricesWithHttpMessagesAsync(int? provider, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultListDTOVehicleCheckPrice>("GET", "api/GetVehicleCheckPrices", null, customHeaders, cancellationToken, ("provider", provider));
        /// <summary>
        /// Every filter is optional and each null one is omitted. For example, pageSize 20,
        /// pageNumber 1 and includeArchived false give
        /// ?pageSize=20&amp;pageNumber=1&amp;includeArchived=false. Dates are converted to UTC ISO
        /// text, and escaping turns their colons into %3A.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTOVehicleCheckTransactions>> GetVehicleChecksWithHttpMessagesAsync(int? pageSize, int? pageNumber, System.DateTime? fromDate, System.DateTime? toDate, string plate, string vin, bool? includeArchived, bool? groupTransactions, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOVehicleCheckTransactions>("GET", "api/GetVehicleChecks", null, customHeaders, cancellationToken, ("pageSize", pageSize), ("pageNumber", pageNumber), ("fromDate", fromDate), ("toDate", toDate), ("plate", plate), ("vin", vin), ("includeArchived", includeArchived), ("groupTransactions", groupTransactions));
        /// <summary>
        /// plateVin goes on the query string, not the route, so a null value drops it instead of
        /// throwing.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTOVehicleCheckVehicle>> GetVehicleCheckStatusByPlateVinWithHttpMessagesAsync(string plateVin, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOVehicleCheckVehicle>("GET", "api/GetVehicleCheckStatusByPlateVin", null, customHeaders, cancellationToken, ("plateVin", plateVin));
        /// <summary>
        /// Built the same way as GetVehicleCheckStatusByPlateVin; only the route differs.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTOVehicleCheckVehicle>> GetVehicleQuickLookupWithHttpMessagesAsync(string plateVin, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOVehicleCheckVehicle>("GET", "api/GetVehicleQuickLookup", null, customHeaders, cancellationToken, ("plateVin", plateVin));
        /// <summary>
        /// Any of the three values may be null, and only the non-null ones appear in the query in
        /// the order shown.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTOVehicleCheckVehicle>> GetVehicleChecksByPlateVinWithHttpMessagesAsync(string plateVin, bool? includeArchived, bool? populateVehicleData, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOVehicleCheckVehicle>("GET", "api/GetVehicleChecksByPlateVin", null, customHeaders, cancellationToken, ("plateVin", plateVin), ("includeArchived", includeArchived), ("populateVehicleData", populateVehicleData));
        /// <summary>
        /// A POST with no body: all four inputs travel on the query string, and the request carries
        /// no content.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTOVehicleCheckTransaction>> CreateVehicleCheckWithHttpMessagesAsync(string plateOrVin, int? provider, int? serviceType, string dealershipShortCode, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOVehicleCheckTransaction>("POST", "api/CreateVehicleCheck", null, customHeaders, cancellationToken, ("plateOrVin", plateOrVin), ("provider", provider), ("serviceType", serviceType), ("dealershipShortCode", dealershipShortCode));
        /// <summary>
        /// reference fills the route segment, so a null reference throws ValidationException before
        /// any request is sent.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTOVehicleCheckTransaction>> GetVehicleCheckWithHttpMessagesAsync(string reference, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOVehicleCheckTransaction>("GET", "api/GetVehicleCheck/{reference}", null, customHeaders, cancellationToken, ("reference", reference));
        /// <summary>
        /// The reply is read as JSON into a result DTO, not as raw file bytes, and any status but
        /// 200 throws.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTOFileResult>> GetVehicleCheckPdfWithHttpMessagesAsync(string reference, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOFileResult>("GET", "api/GetVehicleCheckPdf/{reference}", null, customHeaders, cancellationToken, ("reference", reference));
        public Task<HttpOperationResponse<DTOCommandResultDTOVehicleCheckSummary>> GetVehicleCheckSummaryWithHttpMessagesAsync(string reference, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOVehicleCheckSummary>("GET", "api/GetVehicleCheckSummary/{reference}", null, customHeaders, cancellationToken, ("reference", reference));
        public Task<HttpOperationResponse<DTOCommandResultListDTOVehicleCheckDealershipResult>> GetDealershipsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultListDTOVehicleCheckDealershipResult>("GET", "api/GetDealerships", null, customHeaders, cancellationToken);
        /// <summary>
        /// A POST whose inputs all go on the query string; reversalDescription is escaped as one
        /// value, so spaces and ampersands in it cannot split the query.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTOVehicleCheckTransaction>> PerformMr13cReversalWithHttpMessagesAsync(string mr13cReportReference, int? reversalType, string reversalDescription, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOVehicleCheckTransaction>("POST", "api/PerformMr13cReversal", null, customHeaders, cancellationToken, ("mr13cReportReference", mr13cReportReference), ("reversalType", reversalType), ("reversalDescription", reversalDescription));
        public Task<HttpOperationResponse<DTOCommandResultListDTOLookupInternal>> GetMr13cReversalTypesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultListDTOLookupInternal>("GET", "api/GetMr13cReversalTypes", null, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<DTOCommandResultListDTOVehicleComment>> GetUnansweredQuestionsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultListDTOVehicleComment>("GET", "api/GetUnansweredQuestions", null, customHeaders, cancellationToken);
        /// <summary>
        /// offerStatus is a non-nullable int, so it always fills the route. For example, 2 gives
        /// api/OutgoingOffersCount/2.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultInt32>> OutgoingOffersCountWithHttpMessagesAsync(int offerStatus, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultInt32>("GET", "api/OutgoingOffersCount/{offerStatus}", null, customHeaders, cancellationToken, ("offerStatus", offerStatus));
        public Task<HttpOperationResponse<DTOCommandResultInt32>> IncomingOffersCountWithHttpMessagesAsync(int offerStatus, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultInt32>("GET", "api/IncomingOffersCount/{offerStatus}", null, customHeaders, cancellationToken, ("offerStatus", offerStatus));
        /// <summary>
        /// This and the following count operations take no parameters, so each is a plain GET on
        /// its fixed route.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultInt32>> UnansweredQuestionsCountWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultInt32>("GET", "api/UnansweredQuestionsCount", null, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<DTOCommandResultInt32>> ShortlistCountWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultInt32>("GET", "api/ShortlistCount", null, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<DTOCommandResultInt32>> SellingCountWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultInt32>("GET", "api/SellingCount", null, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<DTOCommandResultInt32>> RecommendedCountWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultInt32>("GET", "api/RecommendedCount", null, customHeaders, cancellationToken);
        /// <summary>
        /// For example, numberOfDays 30 gives api/PreferredSuppliersVehicleCount/30.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultInt32>> PreferredSuppliersVehicleCountWithHttpMessagesAsync(int numberOfDays, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultInt32>("GET", "api/PreferredSuppliersVehicleCount/{numberOfDays}", null, customHeaders, cancellationToken, ("numberOfDays", numberOfDays));
        public Task<HttpOperationResponse<DTOCommandResultInt32>> AllCountWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultInt32>("GET", "api/AllCount", null, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<DTOCommandResultDTOCounts>> AllCountsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOCounts>("GET", "api/AllCounts", null, customHeaders, cancellationToken);
        /// <summary>
        /// A null webAppId sends the request without a query string.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTODZAccountDealershipsPayload>> AccountDealershipsWebAppsSettingsWithHttpMessagesAsync(int? webAppId, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTODZAccountDealershipsPayload>("GET", "api/AccountDealershipsWebAppsSettings", null, customHeaders, cancellationToken, ("webAppId", webAppId));
        /// <summary>
        /// documentURI is escaped as one query value, so its slashes and colons are encoded and it
        /// stays a single parameter.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultString>> CreateTemporaryAccessTokenWithHttpMessagesAsync(string documentURI, int? minutesUntilExpiry, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultString>("POST", "api/CreateTemporaryAccessToken", null, customHeaders, cancellationToken, ("documentURI", documentURI), ("minutesUntilExpiry", minutesUntilExpiry));
        /// <summary>
        /// The request object is serialized as JSON with the shared settings, so its null
        /// properties are not sent.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTOIntelligenceResultString>> GenerateVehicleDescriptionWithHttpMessagesAsync(DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions vehicleDescRequest, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOIntelligenceResultString>("POST", "api/GenerateVehicleDescription", vehicleDescRequest, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<DTOCommandResultListDTOLookupInternal>> GetRegionsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultListDTOLookupInternal>("GET", "api/GetRegions", null, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<DTOCommandResultListDTOLookupInternal>> GetManufacturersWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultListDTOLookupInternal>("GET", "api/GetManufacturers", null, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<DTOCommandResultListDTOLookupInternal>> GetBodyStylesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultListDTOLookupInternal>("GET", "api/GetBodyStyles", null, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<DTOCommandResultListDTOLookupInternal>> GetFuelTypesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultListDTOLookupInternal>("GET", "api/GetFuelTypes", null, customHeaders, cancellationToken);
        /// <summary>
        /// The route segment is required, but an int can never be null, so validation never fails
        /// here.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultListDTOVehicleOffer>> GetOutgoingOffersByStatusWithHttpMessagesAsync(int offerStatus, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultListDTOVehicleOffer>("GET", "api/GetOutgoingOffersByStatus/{offerStatus}", null, customHeaders, cancellationToken, ("offerStatus", offerStatus));
        public Task<HttpOperationResponse<DTOCommandResultListDTOVehicleOffer>> GetIncomingOffersByStatusWithHttpMessagesAsync(int offerStatus, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultListDTOVehicleOffer>("GET", "api/GetIncomingOffersByStatus/{offerStatus}", null, customHeaders, cancellationToken, ("offerStatus", offerStatus));
        public Task<HttpOperationResponse<DTOCommandResultListDTOPurchasedVehicle>> GetPurchasedVehiclesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultListDTOPurchasedVehicle>("GET", "api/GetPurchasedVehicles", null, customHeaders, cancellationToken);
        /// <summary>
        /// Guid values pass through ToText, which strips the JSON quotes, so each appears as its
        /// plain hyphenated text in the query.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultBoolean>> QueueSigningRequestCompleteWithHttpMessagesAsync(System.Guid? accountApiKey, System.Guid? signingRequestID, int? requestType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultBoolean>("POST", "api/QueueSigningRequestComplete", null, customHeaders, cancellationToken, ("accountApiKey", accountApiKey), ("signingRequestID", signingRequestID), ("requestType", requestType));
        public Task<HttpOperationResponse<DTOCommandResultBoolean>> QueueSigningRequestSendWithHttpMessagesAsync(System.Guid? signingRequestID, int? requestType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultBoolean>("POST", "api/QueueSigningRequestSend", null, customHeaders, cancellationToken, ("signingRequestID", signingRequestID), ("requestType", requestType));
        public Task<HttpOperationResponse<DTOCommandResultBoolean>> QueueSigningRequestRevokeWithHttpMessagesAsync(System.Guid? signingRequestID, int? requestType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultBoolean>("POST", "api/QueueSigningRequestRevoke", null, customHeaders, cancellationToken, ("signingRequestID", signingRequestID), ("requestType", requestType));
        public Task<HttpOperationResponse<DTOCommandResultBoolean>> QueueSigningRequestCheckWithHttpMessagesAsync(System.Guid? signingRequestID, int? requestType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultBoolean>("POST", "api/QueueSigningRequestCheck", null, customHeaders, cancellationToken, ("signingRequestID", signingRequestID), ("requestType", requestType));
        /// <summary>
        /// searchString is escaped, so a value such as "red car" is sent as searchString=red%20car.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTODealerships>> GetSuppliersWithHttpMessagesAsync(int? pageSize, int? pageNumber, int? sortType, bool? orderByDesc, string searchString, int? region, bool? preferredSuppliers, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTODealerships>("GET", "api/GetSuppliers", null, customHeaders, cancellationToken, ("pageSize", pageSize), ("pageNumber", pageNumber), ("sortType", sortType), ("orderByDesc", orderByDesc), ("searchString", searchString), ("region", region), ("preferredSuppliers", preferredSuppliers));
        public Task<HttpOperationResponse<DTOCommandResultDTODealershipWholesale>> GetSupplierWithHttpMessagesAsync(int id, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTODealershipWholesale>("GET", "api/GetSupplier/{id}", null, customHeaders, cancellationToken, ("id", id));
        /// <summary>
        /// Both values fill route segments, and the bool is written in lower case. For example, id
        /// 5 and status true give api/SetDealershipPreferredSupplierStatus/5/true.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultBoolean>> SetDealershipPreferredSupplierStatusWithHttpMessagesAsync(int id, bool status, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultBoolean>("POST", "api/SetDealershipPreferredSupplierStatus/{id}/{status}", null, customHeaders, cancellationToken, ("id", id), ("status", status));
        public Task<HttpOperationResponse<DTOCommandResultDTODealershipWholesale>> GetCurrentDealershipWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTODealershipWholesale>("GET", "api/GetCurrentDealership", null, customHeaders, cancellationToken);
        /// <summary>
        /// Each filter is a query value, sent only when non-null and in the listed order. priceFrom
        /// 1500.5 is sent as 1500.5, a whole-number price such as 2000 as 2000.0, and the date
        /// bounds as UTC ISO text.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTOVehicles>> GetVehiclesLightWithHttpMessagesAsync(int? pageSize, int? pageNumber, int? sortType, bool? orderByDesc, string searchString, int? region, int? bodyStyle, int? manufacturer, int? transmission, int? fuelType, int? colour, int? availability, double? priceFrom, double? priceTo, int? yearFrom, int? yearTo, System.DateTime? createdDateFrom, System.DateTime? createdDateTo, System.DateTime? modifiedDateFrom, System.DateTime? modifiedDateTo, int? odometerFrom, int? odometerTo, bool? preferredSuppliers, bool? shortlist, int? saleStatus, int? supplierId, bool? recommendedVehicles, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOVehicles>("GET", "api/GetVehiclesLight", null, customHeaders, cancellationToken, ("pageSize", pageSize), ("pageNumber", pageNumber), ("sortType", sortType), ("orderByDesc", orderByDesc), ("searchString", searchString), ("region", region), ("bodyStyle", bodyStyle), ("manufacturer", manufacturer), ("transmission", transmission), ("fuelType", fuelType), ("colour", colour), ("availability", availability), ("priceFrom", priceFrom), ("priceTo", priceTo), ("yearFrom", yearFrom), ("yearTo", yearTo), ("createdDateFrom", createdDateFrom), ("createdDateTo", createdDateTo), ("modifiedDateFrom", modifiedDateFrom), ("modifiedDateTo", modifiedDateTo), ("odometerFrom", odometerFrom), ("odometerTo", odometerTo), ("preferredSuppliers", preferredSuppliers), ("shortlist", shortlist), ("saleStatus", saleStatus), ("supplierId", supplierId), ("recommendedVehicles", recommendedVehicles));
        /// <summary>
        /// Same route-parameter pattern as GetVehiclesSelling; only the route name differs.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultListDTOVehicleResult>> GetVehiclesBuyingWithHttpMessagesAsync(int offerStatus, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultListDTOVehicleResult>("GET", "api/GetVehiclesBuying/{offerStatus}", null, customHeaders, cancellationToken, ("offerStatus", offerStatus));
        public Task<HttpOperationResponse<DTOCommandResultListDTOVehicleResult>> GetVehiclesSellingWithHttpMessagesAsync(int offerStatus, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultListDTOVehicleResult>("GET", "api/GetVehiclesSelling/{offerStatus}", null, customHeaders, cancellationToken, ("offerStatus", offerStatus));
        public Task<HttpOperationResponse<DTOCommandResultListDTOVehicleResult>> GetVehiclesQuestionsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultListDTOVehicleResult>("GET", "api/GetVehiclesQuestions", null, customHeaders, cancellationToken);
        /// <summary>
        /// vehicleID fills the route, for example 12 gives api/GetVehicle/12.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTOVehicle>> GetVehicleWithHttpMessagesAsync(int vehicleID, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOVehicle>("GET", "api/GetVehicle/{vehicleID}", null, customHeaders, cancellationToken, ("vehicleID", vehicleID));
        /// <summary>
        /// vehicleID fills the route and question goes on the query string, so a null question is
        /// simply omitted.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTOVehicleComment>> AddVehicleBuyerQuestionWithHttpMessagesAsync(int vehicleID, string question, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOVehicleComment>("POST", "api/AddVehicleBuyerQuestion/{vehicleID}", null, customHeaders, cancellationToken, ("vehicleID", vehicleID), ("question", question));
        /// <summary>
        /// For example, vehicleID 7, commentID 3 and comment "Yes please" give
        /// api/AddVehicleSellerComment/7/3?comment=Yes%20please.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTOVehicleComment>> AddVehicleSellerCommentWithHttpMessagesAsync(int vehicleID, int commentID, string comment, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOVehicleComment>("POST", "api/AddVehicleSellerComment/{vehicleID}/{commentID}", null, customHeaders, cancellationToken, ("vehicleID", vehicleID), ("commentID", commentID), ("comment", comment));
        /// <summary>
        /// The status is written into the route as true or false.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTOAccountVehicleShortlist>> SetVehicleShortlistStatusWithHttpMessagesAsync(int vehicleID, bool status, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOAccountVehicleShortlist>("POST", "api/SetVehicleShortlistStatus/{vehicleID}/{status}", null, customHeaders, cancellationToken, ("vehicleID", vehicleID), ("status", status));
        /// <summary>
        /// notes travels escaped on the query string; a null value sends no query at all.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTOAccountVehicleShortlist>> SetVehicleShortlistNotesWithHttpMessagesAsync(int vehicleID, string notes, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOAccountVehicleShortlist>("POST", "api/SetVehicleShortlistNotes/{vehicleID}", null, customHeaders, cancellationToken, ("vehicleID", vehicleID), ("notes", notes));
        public Task<HttpOperationResponse<DTOCommandResultListDTOVehicleOffer>> GetOffersForVehicleWithHttpMessagesAsync(int vehicleID, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultListDTOVehicleOffer>("GET", "api/GetOffersForVehicle/{vehicleID}", null, customHeaders, cancellationToken, ("vehicleID", vehicleID));
        /// <summary>
        /// amount is a double, so a whole sum such as 2500 is sent as amount=2500.0.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTOVehicleOffer>> MakeOfferWithHttpMessagesAsync(int vehicleID, double? amount, string buyerComment, int? offerType, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOVehicleOffer>("POST", "api/MakeOffer/{vehicleID}", null, customHeaders, cancellationToken, ("vehicleID", vehicleID), ("amount", amount), ("buyerComment", buyerComment), ("offerType", offerType));
        public Task<HttpOperationResponse<DTOCommandResultDTOVehicleOffer>> WithdrawOfferWithHttpMessagesAsync(int vehicleID, int offerID, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOVehicleOffer>("POST", "api/WithdrawOffer/{vehicleID}/{offerID}", null, customHeaders, cancellationToken, ("vehicleID", vehicleID), ("offerID", offerID));
        /// <summary>
        /// sellerComment and offerStatus are optional query values, while both IDs are route
        /// segments.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultDTOVehicleOffer>> AcknowledgeOfferWithHttpMessagesAsync(int vehicleID, int offerID, string sellerComment, int? offerStatus, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultDTOVehicleOffer>("POST", "api/AcknowledgeOffer/{vehicleID}/{offerID}", null, customHeaders, cancellationToken, ("vehicleID", vehicleID), ("offerID", offerID), ("sellerComment", sellerComment), ("offerStatus", offerStatus));
        /// <summary>
        /// A GET whose only input fills the route, so the URL ends in the vehicle's number.
        /// </summary>
        public Task<HttpOperationResponse<DTOCommandResultBoolean>> VehicleIsAvailableWithHttpMessagesAsync(int vehicleID, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<DTOCommandResultBoolean>("GET", "api/VehicleIsAvailable/{vehicleID}", null, customHeaders, cancellationToken, ("vehicleID", vehicleID));
        /// <summary>
        /// The reply is parsed as JSON into a string, so a quoted JSON text comes back without its
        /// quotes.
        /// </summary>
        public Task<HttpOperationResponse<string>> PingWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("GET", "api/Ping", null, customHeaders, cancellationToken);
        /// <summary>
        /// Built exactly like Ping apart from the route; any credentials come only from the
        /// handlers or the custom headers.
        /// </summary>
        public Task<HttpOperationResponse<string>> AuthenticatedPingWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
            => SendAsync<string>("GET", "api/AuthenticatedPing", null, customHeaders, cancellationToken);
    }
}
