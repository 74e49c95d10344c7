/*
 * Extends a generated API client with OAuth token handling, full paging of the compact vehicle
 * list, and multipart image uploads. The constructor shares one HttpClient with the base class.
 * AuthenticateAsync posts a password grant to the token endpoint, stores the response and writes
 * the access token into that client's default headers, so every later call made through it is
 * authorized. It must run before CheckTokenExpiry, because CheckTokenExpiry reads the stored
 * response. The overridden metadata calls check expiry first and refresh the token when needed.
 * The image POST and PUT send multipart content through the shared client and turn each status
 * code into either an ImageResponse or an ApiException.
 */
using Welvorio.Utilities.Common.Exceptions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Authentication;
using System.Threading.Tasks;

namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs
{
    /// <summary>
    /// Keeps the token state in _authenticationResponse and keeps the Authorization-style default
    /// header on _httpClient in step with it. That header changes the shared client for the base
    /// class as well.
    /// </summary>
    public class DealerbaseApiClientEx : DealerbaseApiClient
    {
        #region Actions

        #region Enums

        /// <summary>
        /// The values are set explicitly. No member carries an EnumMember attribute, so
        /// ConvertToString renders each one as its number; for example, ExDemo becomes "2".
        /// </summary>
        public enum VehicleCondition
        {
            Used = 0,

            BrandNew = 1,

            ExDemo = 2,
        }

        public enum PriceType
        {
            AskingPrice = 0,

            PriceOnApplication = 1
        }

        /// <summary>
        /// Several names share one value. Parsing "Rvs" or "Caravans" gives 7, the same as Camper,
        /// and "Other" gives 8, the same as Machinery. Because ConvertToString falls back to the
        /// underlying number, all of the aliases serialize identically.
        /// </summary>
        public enum CategoryType
        {
            Car = 2,

            Bus = 3,

            Motorcycle = 5,

            Truck = 6,

            Camper = 7,

            Machinery = 8,

            Boat = 9,

            // The names 012's ExportVehicleOverrideMappingForm maps vehicle classes to.
            Cars = Car,
            Trucks = Truck,
            Motorbikes = Motorcycle,
            Boats = Boat,
            Caravans = Camper,
            Rvs = Camper,
            Other = Machinery
        }

        #endregion

        #region Request and Response Classes

        /// <summary>
        /// Sent as a form body, not as JSON. ConvertObjectToDictionary uses the JsonProperty names
        /// below as the form field names. Properties that a grant leaves unset, such as
        /// RefreshToken on the password grant, become JSON nulls during that round trip.
        /// </summary>
        [Serializable]
        public class DealerbaseAuthenticationRequest
        {
            [JsonProperty("grant_type")]
            public string GrantType { get; set; }

            [JsonProperty("username")]
            public string Username { get; set; }

            [JsonProperty("password")]
            public string Password { get; set; }

            [JsonProperty("client_id")]
            public string ClientId { get; set; }

            [JsonProperty("client_secret")]
            public string ClientSecret { get; set; }

            [JsonProperty("refresh_token")]
            public string RefreshToken { get; set; }
        }

        /// <summary>
        /// CreatedDate is not in the JSON. The constructor sets it when the JSON is deserialized,
        /// so the expiry is measured from the time the response arrived locally.
        /// </summary>
        public class DealerbaseAuthenticationResponse
        {
            [JsonProperty("access_token")]
            public string AccessToken { get; set; }

            [JsonProperty("expires_in")]
            public int SecondsUntilExpires { get; set; }

            [JsonProperty("refresh_token")]
            public string RefreshToken { get; set; }

            [JsonProperty("token_type")]
            public string TokenType { get; set; }

            public DealerbaseAuthenticationResponse()
            {
                CreatedDate = DateTime.Now;
            }

            public DateTime CreatedDate { get; set; }

            /// <summary>
            /// Ends the token's lifetime 120 seconds early. If expires_in is 3600 and the response
            /// was created at time T, ExpiryDate is T plus 58 minutes. With the five-minute margin
            /// in CheckTokenExpiry, a refresh therefore starts from T plus 53 minutes onward.
            /// </summary>
            public DateTime ExpiryDate => CreatedDate.AddSeconds(SecondsUntilExpires - 120);
        }

        /// <summary>
        /// Carries the error body of a 400 from the token endpoint. Only ErrorDescription ends up
        /// in the thrown message.
        /// </summary>
        public class DealerbaseAutheticationErrorResponse
        {
            [JsonProperty("error")]
            public string Error { get; set; }

            [JsonProperty("error_description")]
            public string ErrorDescription { get; set; }
        }

        #endregion

        private const string _grantTypePassword = "password";
        private const string _grantTypeRefreshToken = "refresh_token";
        private const string _boundary = "X-ELBELIO-BOUNDARY";
        /// <summary>
        /// Shared with the base client. UpdateHeader changes its default headers, so the token
        /// applies to every request sent through it.
        /// </summary>
        private HttpClient _httpClient;
        /// <summary>
        /// Must end with a slash, because the token URL is built by appending "oauth/token"
        /// directly.
        /// </summary>
        private string _authBaseUrl;
        private string _clientId;
        private string _clientSecret;
        /// <summary>
        /// Stays null until AuthenticateAsync completes. It is replaced on each refresh.
        /// </summary>
        private DealerbaseAuthenticationResponse _authenticationResponse;

        #endregion

        public DealerbaseApiClientEx(
            HttpClient httpClient,
            string apiBaseUrl,
            string authBaseUrl,
            string clientId,
            string clientSecret) : base(httpClient)
        {
            // apiBaseUrl is concatenated with no separator, so it needs a trailing slash. A base
            // ending in "/" yields ".../api/v1", and the request builders later trim any trailing
            // slash before adding their paths.
            this.BaseUrl = apiBaseUrl + "api/v1";
            _httpClient = httpClient;
            _authBaseUrl = authBaseUrl;
            _clientId = clientId;
            _clientSecret = clientSecret;
        }

        /// <summary>
        /// Exchanges the user's credentials for a token and installs it on the shared client. Call
        /// this before any method that runs CheckTokenExpiry.
        /// </summary>
        public async Task AuthenticateAsync(string username, string password)
        {
            _authenticationResponse = await AuthenticateAsync(_clientId, _clientSecret, username, password);
            UpdateHeader();
        }

        /// <summary>
        /// Refreshes the token with the stored refresh token once ExpiryDate falls within five
        /// minutes of now. Otherwise it does nothing, so calling it before every request is cheap.
        /// </summary>
        public async Task CheckTokenExpiry()
        {
            if (_authenticationResponse.ExpiryDate <= DateTime.Now.AddMinutes(5)) // Add some time to compensate for diff between our server time and Dealerbase's
            {
                _authenticationResponse = await RefreshAuthenticationAsync(_authenticationResponse.RefreshToken);
                UpdateHeader();
            }
        }

        /// <summary>
        /// Removing the header first leaves the new token as its only value instead of adding it
        /// next to the old one.
        /// </summary>
        private void UpdateHeader()
        {
            this._httpClient.DefaultRequestHeaders.Remove(baa.bjd.E());
            this._httpClient.DefaultRequestHeaders.Add(baa.bjd.E(), baa.bjd.e() + _authenticationResponse.AccessToken);
        }

        private async Task<DealerbaseAuthenticationResponse> AuthenticateAsync(string clientId, string clientSecret, string username, string password)
        {
            var request = new DealerbaseAuthenticationRequest() { GrantType = _grantTypePassword, ClientId = clientId, ClientSecret = clientSecret, Username = username, Password = password };
            return await AuthenticateAsync(request);
        }

        /// <summary>
        /// Uses the client credentials from the constructor together with the refresh token. The
        /// replacement response then also provides the refresh token for the next refresh.
        /// </summary>
        private async Task<DealerbaseAuthenticationResponse> RefreshAuthenticationAsync(string refreshToken)
        {
            var request = new DealerbaseAuthenticationRequest() { GrantType = _grantTypeRefreshToken, ClientId = _clientId, ClientSecret = _clientSecret, RefreshToken = refreshToken };
            return await AuthenticateAsync(request);
        }

        /// <summary>
        /// Posts the grant to the token endpoint through a separate, short-lived HttpClient, so the
        /// request does not carry the shared client's default headers. A success status returns the
        /// parsed token. A 400 becomes an AuthenticationException. Any other status, or a null
        /// response, reaches the final ApplicationInvalidOperationException.
        /// </summary>
        private async Task<DealerbaseAuthenticationResponse> AuthenticateAsync(DealerbaseAuthenticationRequest request)
        {
            // Fails before any network call when no token endpoint base is configured.
            if (string.IsNullOrWhiteSpace(_authBaseUrl))
            {
                throw new ApplicationInvalidOperationException(baa.bjd.BGZ());
            }

            using (HttpClient httpClient = new HttpClient())
            {
                var requestUri = new Uri($"{_authBaseUrl}oauth/token");
                var requestContent = ConvertObjectToDictionary(request);
                using (var authResponse = await httpClient.PostAsync(requestUri, requestContent))
                {
                    if (authResponse != null && authResponse.IsSuccessStatusCode)
                    {
                        string authResponseJson = await authResponse.Content.ReadAsStringAsync();
                        return JsonConvert.DeserializeObject<DealerbaseAuthenticationResponse>(authResponseJson);
                    }
                    else if (authResponse != null && authResponse.StatusCode == System.Net.HttpStatusCode.BadRequest)
                    {
                        string authErrorResponseJson = await authResponse.Content.ReadAsStringAsync();
                        var authErrorResponseObject = JsonConvert.DeserializeObject<DealerbaseAutheticationErrorResponse>(authErrorResponseJson);
                        // If the error body parses to null, the exception message simply ends
                        // after the colon.
                        var error = authErrorResponseObject != null ? authErrorResponseObject.ErrorDescription : "";

                        throw new AuthenticationException($"There was an error authenticating: {error}");
                    }
                }
            }

            throw new ApplicationInvalidOperationException(baa.bjd.Bga());
        }

        /// <summary>
        /// Turns an object into form fields with a JSON round trip, so the JsonProperty names
        /// become the keys. It only suits flat objects whose values can be read as strings; a
        /// nested object or an array fails the conversion to Dictionary&lt;string, string&gt;.
        /// </summary>
        private FormUrlEncodedContent ConvertObjectToDictionary<T>(T data)
        {
            var dictionary_pairs = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(Newtonsoft.Json.JsonConvert.SerializeObject(data));
            return new FormUrlEncodedContent(dictionary_pairs);
        }

        /// <summary>
        /// Refreshes the token, when it is close to expiry, before delegating to the generated
        /// call.
        /// </summary>
        public override async Task<MetadataResponse> MetadataAsync(int? categoryId)
        {
            await CheckTokenExpiry();
            return await base.MetadataAsync(categoryId);
        }

        /// <summary>
        /// Same refresh step. It then passes CancellationToken.None to the base overload that
        /// accepts a token.
        /// </summary>
        public override async Task<ManufacturerMetadataResponse> ManufacturersAsync(int manufacturerId)
        {
            await CheckTokenExpiry();
            return await base.ManufacturersAsync(manufacturerId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Fetches page 1, reads TotalPages from it, and then requests the remaining pages in
        /// order. If TotalPages is 3, the loop runs for 1 and 2 and requests pages 2 and 3. If
        /// TotalPages is 0 or 1, only the first page is returned. Each page's Items must be a
        /// List&lt;VehicleBaseResponse&gt; at runtime, or the casts throw.
        /// </summary>
        public async Task<List<VehicleBaseResponse>> CompactVehiclesAllAsync()
        {
            const long pageSize = 20;
            long pageNumber = 1;
            List<VehicleBaseResponse> accum;
            VehicleBaseResponsePagedResponse page = await VehiclesGETCompactAsync(pageNumber);
            // The first page's list serves as the accumulator, so later pages are appended to that
            // same list object.
            accum = (List<VehicleBaseResponse>)page.Items;
            long resultsEnvelope = page.TotalPages;
            for (var pageZeroBased = 1L; pageZeroBased < resultsEnvelope; pageZeroBased++)
            {
                page = await VehiclesGETCompactAsync(++pageNumber);
                accum.AddRange((List<VehicleBaseResponse>)page.Items);
            }

            return accum;
        }

        /// <summary>
        /// Sets only the third argument (true), the page number and 500 in the generated
        /// VehiclesGETAsync call. Each position's meaning comes from the base signature. Because
        /// this method is protected virtual, a subclass can replace how pages are fetched, and
        /// CompactVehiclesAllAsync pages through whatever it returns.
        /// </summary>
        protected virtual Task<VehicleBaseResponsePagedResponse> VehiclesGETCompactAsync(long page)
        {
            return VehiclesGETAsync(
                null,
                null,
                true,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                page,
                500,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null);
        }

        /// <summary>
        /// Thin wrappers that give the generated image calls readable names. They add no token
        /// check.
        /// </summary>
        public virtual Task<System.Collections.Generic.ICollection<ImageResponse>> GetVehicleImages(string stockNumber)
        {
            return ImagesAllGETAsync(stockNumber);
        }

        public virtual Task<System.Collections.Generic.ICollection<ImageResponse>> GetVehicleImageById(string stockNumber, long id)
        {
            return ImagesAllGET2Async(stockNumber, id);
        }

        /// <summary>
        /// Convenience overloads that pass CancellationToken.None to the multipart implementations
        /// below.
        /// </summary>
        public virtual Task<ImageResponse> ImagesMultipartPOSTAsync(string stockNumber, int? displayOrder, byte[] image)
        {
            return ImagesMultipartPOSTAsync(stockNumber, displayOrder, image, System.Threading.CancellationToken.None);
        }

        public virtual Task<ImageResponse> ImagesMultipartPUTAsync(string stockNumber, long id, byte[] image)
        {
            return ImagesMultipartPUTAsync(stockNumber, id, image, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Renders values for URL segments and form fields, with checks in this order: null, enum,
        /// bool, byte array, other array, then a culture-aware Convert.ToString. The byte array
        /// case must come before the general array case, because byte[] is also an array.
        /// </summary>
        private string ConvertToString(object value, CultureInfo cultureInfo)
        {
            if (value == null)
            {
                return "";
            }

            if (value is Enum)
            {
                // An enum value with no defined name, such as (VehicleCondition)9, gets a null
                // name here. It skips this branch and reaches the final Convert.ToString, which
                // returns "9".
                var name = Enum.GetName(value.GetType(), value);
                if (name != null)
                {
                    var field = value.GetType().GetTypeInfo().GetDeclaredField(name);
                    if (field != null)
                    {
                        var attribute = field.GetCustomAttribute(typeof(System.Runtime.Serialization.EnumMemberAttribute)) as System.Runtime.Serialization.EnumMemberAttribute;
                        if (attribute != null)
                        {
                            // An EnumMember value takes priority over both the member name and the
                            // number.
                            return attribute.Value ?? name;
                        }
                    }

                    var converted = Convert.ToString(Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), cultureInfo));
                    return converted ?? string.Empty;
                }
            }
            else if (value is bool)
            {
                // Lowercased, so that true becomes "true" rather than "True".
                return Convert.ToString((bool)value, cultureInfo).ToLowerInvariant();
            }
            else if (value is byte[])
            {
                return Convert.ToBase64String((byte[])value);
            }
            else if (value.GetType().IsArray)
            {
                var items = ((Array)value).OfType<object>();
                // Converts each element recursively, so enums and bools inside an array follow the
                // same rules before they are joined.
                return string.Join(baa.bjd.aT(), items.Select(item => ConvertToString(item, cultureInfo)));
            }

            var result = Convert.ToString(value, cultureInfo);
            return result ?? "";
        }

        /// <param name="image">Png, Jpeg or Jpg</param>
        public virtual async Task<ImageResponse> ImagesMultipartPOSTAsync(string stockNumber, int? displayOrder, byte[] image, System.Threading.CancellationToken cancellationToken)
        {
            if (stockNumber == null)
                throw new System.ArgumentNullException("stockNumber");

            // Only an explicit 0 is rejected. A null displayOrder passes, and ConvertToString then
            // sends it as an empty form field.
            if (displayOrder == 0)
                throw new System.ArgumentNullException("displayOrder");

            if (image == null)
                throw new System.ArgumentNullException("image");

            var urlBuilder_ = new System.Text.StringBuilder();
            // The trailing slash is trimmed so that the path joins with exactly one slash.
            urlBuilder_.Append(BaseUrl != null ? BaseUrl.TrimEnd('/') : "").Append("/vehicle/{StockNumber}/images");
            // The stock number is escaped as a single segment. For example, "AB 12/3" becomes
            // "AB%2012%2F3" and cannot split the path.
            urlBuilder_.Replace("{StockNumber}", System.Uri.EscapeDataString(ConvertToString(stockNumber, System.Globalization.CultureInfo.InvariantCulture)));

            var client_ = _httpClient;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    var content_ = new System.Net.Http.ByteArrayContent(image);
                    // The part is always labelled image/jpeg, whatever image format the bytes
                    // hold.
                    content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("image/jpeg");
                    // Two parts are sent: a displayOrder text field and the bytes under field name
                    // "file" with file name "image".
                    var content = new System.Net.Http.MultipartFormDataContent("X-ELBELIO-BOUNDARY") {
                            { new System.Net.Http.StringContent(ConvertToString(displayOrder, System.Globalization.CultureInfo.InvariantCulture)), "displayOrder" },
                            { content_, "file", "image" }
                        };
                    request_.Content = content;
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    request_.Method = new System.Net.Http.HttpMethod("POST");
                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    // ResponseHeadersRead returns once the headers arrive, so the body is still
                    // unread. For that reason the response is disposed only after
                    // ReadObjectResponseAsync has consumed it.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        // Response headers and content headers are merged into one dictionary for
                        // the exception. Where a key appears in both, the content header value
                        // wins.
                        var headers_ = System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        return await ReadObjectResponseAsync(response_, headers_, cancellationToken).ConfigureAwait(false);
                    }
                    finally
                    {
                        if (response_ != null)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Maps the status code to a result. 200 and 201 return the parsed ImageResponse. 400
        /// throws ApiException&lt;ValidationProblemDetails&gt;. 401, 403, 404, 409 and 500 throw
        /// ApiException&lt;ProblemDetails&gt;. Any other code throws a plain ApiException that
        /// includes the status and the raw body.
        /// </summary>
        private async System.Threading.Tasks.Task<ImageResponse> ReadObjectResponseAsync(System.Net.Http.HttpResponseMessage response, System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>> headers, System.Threading.CancellationToken cancellationToken)
        {
            var status_ = (int)response.StatusCode;
            if (status_ == 201)
            {
                var objectResponse_ = await ReadObjectResponseAsync<ImageResponse>(response, headers, cancellationToken).ConfigureAwait(false);
                // Each known status whose body does not parse to an object throws a plain
                // ApiException with the raw text, instead of returning null.
                if (objectResponse_.Object == null)
                {
                    throw new ApiException(baa.bjd.aZF(), status_, objectResponse_.Text, headers, null);
                }
                return objectResponse_.Object;
            }
            else
            if (status_ == 200)
            {
                var objectResponse_ = await ReadObjectResponseAsync<ImageResponse>(response, headers, cancellationToken).ConfigureAwait(false);
                if (objectResponse_.Object == null)
                {
                    throw new ApiException(baa.bjd.aZF(), status_, objectResponse_.Text, headers, null);
                }
                return objectResponse_.Object;
            }
            else
            if (status_ == 409)
            {
                var objectResponse_ = await ReadObjectResponseAsync<ProblemDetails>(response, headers, cancellationToken).ConfigureAwait(false);
                if (objectResponse_.Object == null)
                {
                    throw new ApiException(baa.bjd.aZF(), status_, objectResponse_.Text, headers, null);
                }
                throw new ApiException<ProblemDetails>(baa.bjd.aZo(), status_, objectResponse_.Text, headers, objectResponse_.Object, null);
            }
            else
            if (status_ == 404)
            {
                var objectResponse_ = await ReadObjectResponseAsync<ProblemDetails>(response, headers, cancellationToken).ConfigureAwait(false);
                if (objectResponse_.Object == null)
                {
                    throw new ApiException(baa.bjd.aZF(), status_, objectResponse_.Text, headers, null);
                }
                throw new ApiException<ProblemDetails>(baa.bjd.aZK(), status_, objectResponse_.Text, headers, objectResponse_.Object, null);
            }
            else
            if (status_ == 500)
            {
                var objectResponse_ = await ReadObjectResponseAsync<ProblemDetails>(response, headers, cancellationToken).ConfigureAwait(false);
                if (objectResponse_.Object == null)
                {
                    throw new ApiException(baa.bjd.aZF(), status_, objectResponse_.Text, headers, null);
                }
                throw new ApiException<ProblemDetails>(baa.bjd.aZh(), status_, objectResponse_.Text, headers, objectResponse_.Object, null);
            }
            else
            if (status_ == 401)
            {
                var objectResponse_ = await ReadObjectResponseAsync<ProblemDetails>(response, headers, cancellationToken).ConfigureAwait(false);
                if (objectResponse_.Object == null)
                {
                    throw new ApiException(baa.bjd.aZF(), status_, objectResponse_.Text, headers, null);
                }
                throw new ApiException<ProblemDetails>(baa.bjd.aZG(), status_, objectResponse_.Text, headers, objectResponse_.Object, null);
            }
            else
            if (status_ == 403)
            {
                var objectResponse_ = await ReadObjectResponseAsync<ProblemDetails>(response, headers, cancellationToken).ConfigureAwait(false);
                if (objectResponse_.Object == null)
                {
                    throw new ApiException(baa.bjd.aZF(), status_, objectResponse_.Text, headers, null);
                }
                throw new ApiException<ProblemDetails>(baa.bjd.aZg(), status_, objectResponse_.Text, headers, objectResponse_.Object, null);
            }
            else
            if (status_ == 400)
            {
                var objectResponse_ = await ReadObjectResponseAsync<ValidationProblemDetails>(response, headers, cancellationToken).ConfigureAwait(false);
                if (objectResponse_.Object == null)
                {
                    throw new ApiException(baa.bjd.aZF(), status_, objectResponse_.Text, headers, null);
                }
                throw new ApiException<ValidationProblemDetails>(baa.bjd.aZf(), status_, objectResponse_.Text, headers, objectResponse_.Object, null);
            }
            else
            {
                // When the response has no content, the exception carries null as its response
                // data.
                var responseData_ = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                throw new ApiException(baa.bjd.aZI() + status_.ToString() + baa.bjd.aZi(), status_, responseData_, headers, null);
            }
        }

        /// <param name="image">Png, Jpeg or Jpg</param>
        public virtual async Task<ImageResponse> ImagesMultipartPUTAsync(string stockNumber, long id, byte[] image, System.Threading.CancellationToken cancellationToken)
        {
            if (stockNumber == null)
                throw new System.ArgumentNullException("stockNumber");

            // Only an id of 0 is rejected; any other value, including a negative one, is sent as
            // is.
            if (id == 0)
                throw new System.ArgumentNullException("id");

            if (image == null)
                throw new System.ArgumentNullException("image");

            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append(BaseUrl != null ? BaseUrl.TrimEnd('/') : "").Append("/vehicle/{StockNumber}/images/{id}");
            urlBuilder_.Replace("{StockNumber}", System.Uri.EscapeDataString(ConvertToString(stockNumber, System.Globalization.CultureInfo.InvariantCulture)));
            // The id is rendered with the invariant culture, so 1234 always appears as "1234",
            // with no group separators.
            urlBuilder_.Replace("{id}", System.Uri.EscapeDataString(ConvertToString(id, System.Globalization.CultureInfo.InvariantCulture)));

            var client_ = _httpClient;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    var content_ = new System.Net.Http.ByteArrayContent(image);
                    content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("image/jpeg");
                    var content = new System.Net.Http.MultipartFormDataContent("X-ELBELIO-BOUNDARY") {
                            { content_, "file", "image" }
                        };
                    request_.Content = content;
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    request_.Method = new System.Net.Http.HttpMethod("PUT");
                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        var headers_ = System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        return await ReadObjectResponseAsync(response_, headers_, cancellationToken).ConfigureAwait(false);
                    }
                    finally
                    {
                        if (response_ != null)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Fetches the URL with a new, separate HttpClient, so the request carries none of the
        /// shared client's headers. GetByteArrayAsync throws HttpRequestException on a non-success
        /// status.
        /// </summary>
        public async Task<byte[]> Download(string url)
        {
            using (HttpClient c = new HttpClient())
            {
                return await c.GetByteArrayAsync(url);
            }
        }
    }
}
