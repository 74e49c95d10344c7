using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs
{
    /// <summary>
    /// The rest of the Dealerbase API client that DealerbaseApiClient and DealerbaseApiClientEx call and no file
    /// declares: its HttpClient and base address, the vehicle, image and metadata requests, and the reading of answers.
    /// Every request goes to BaseUrl (the address the extension spec gives) under the resources that the client's own
    /// image requests name ("/vehicle/{StockNumber}…"); a body is JSON.
    /// </summary>
    public partial class DealerbaseApiClient
    {
        private HttpClient _httpClient;

        public DealerbaseApiClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public string BaseUrl { get; set; }

        protected struct ObjectResponseResult<T>
        {
            public ObjectResponseResult(T responseObject, string responseText)
            {
                this.Object = responseObject;
                this.Text = responseText;
            }

            public T Object { get; }

            public string Text { get; }
        }

        /// <summary>
        /// Reads the body as JSON of T; a body that doesn't parse is an ApiException with the body's text.
        /// </summary>
        protected virtual async Task<ObjectResponseResult<T>> ReadObjectResponseAsync<T>(HttpResponseMessage response, IReadOnlyDictionary<string, IEnumerable<string>> headers, CancellationToken cancellationToken)
        {
            if (response == null || response.Content == null)
            {
                return new ObjectResponseResult<T>(default(T), string.Empty);
            }

            var responseText = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            try
            {
                var typedBody = JsonConvert.DeserializeObject<T>(responseText);
                return new ObjectResponseResult<T>(typedBody, responseText);
            }
            catch (JsonException exception)
            {
                throw new ApiException("Could not deserialize the response body string as " + typeof(T).FullName + ".", (int)response.StatusCode, responseText, headers, exception);
            }
        }

        /// <summary>
        /// A value as text for a URL: an enum by its EnumMember value (else its number), a bool in lower case, the rest
        /// in the given culture.
        /// </summary>
        private string ConvertToString(object value, CultureInfo cultureInfo)
        {
            if (value == null)
            {
                return string.Empty;
            }

            if (value is Enum)
            {
                var name = Enum.GetName(value.GetType(), value);
                if (name != null)
                {
                    var field = value.GetType().GetTypeInfo().GetDeclaredField(name);
                    var attribute = field?.GetCustomAttribute(typeof(System.Runtime.Serialization.EnumMemberAttribute)) as System.Runtime.Serialization.EnumMemberAttribute;
                    if (attribute != null)
                    {
                        return attribute.Value ?? name;
                    }
                }

                return Convert.ToString(Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), cultureInfo), cultureInfo);
            }

            if (value is bool)
            {
                return Convert.ToString((bool)value, cultureInfo).ToLowerInvariant();
            }

            return Convert.ToString(value, cultureInfo) ?? string.Empty;
        }

        /// <summary>
        /// Sends one request to BaseUrl + path with the query values that are not null, and the body as JSON when
        /// given. A 200/201 answer is read as T (204 gives T's default); any other status is an ApiException.
        /// </summary>
        private async Task<T> SendAsync<T>(HttpMethod method, string path, IEnumerable<KeyValuePair<string, object>> query, object body, CancellationToken cancellationToken)
        {
            var urlBuilder = new StringBuilder();
            urlBuilder.Append(BaseUrl != null ? BaseUrl.TrimEnd('/') : string.Empty).Append(path);
            var queryValues = (query ?? Enumerable.Empty<KeyValuePair<string, object>>()).Where(q => q.Value != null).ToList();
            if (queryValues.Count > 0)
            {
                urlBuilder.Append('?').Append(string.Join("&", queryValues.Select(q => Uri.EscapeDataString(q.Key) + "=" + Uri.EscapeDataString(ConvertToString(q.Value, CultureInfo.InvariantCulture)))));
            }

            using (var request = new HttpRequestMessage(method, new Uri(urlBuilder.ToString(), UriKind.RelativeOrAbsolute)))
            {
                if (body != null)
                {
                    request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                }
                request.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                using (var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false))
                {
                    var headers = response.Headers.ToDictionary(h => h.Key, h => h.Value);
                    if (response.Content != null)
                    {
                        foreach (var item in response.Content.Headers)
                            headers[item.Key] = item.Value;
                    }

                    var status = (int)response.StatusCode;
                    if (status == 204)
                    {
                        return default(T);
                    }
                    if (status == 200 || status == 201)
                    {
                        var objectResponse = await ReadObjectResponseAsync<T>(response, headers, cancellationToken).ConfigureAwait(false);
                        return objectResponse.Object;
                    }

                    var responseData = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    throw new ApiException("The HTTP status code of the response was not expected (" + status + ").", status, responseData, headers, null);
                }
            }
        }

        private static string VehiclePath(string stockNumber)
        {
            if (stockNumber == null)
                throw new ArgumentNullException("stockNumber");

            return "/vehicle/" + Uri.EscapeDataString(stockNumber);
        }

        /// <summary>
        /// The metadata (manufacturers, transmissions, layouts…), of one category when given.
        /// </summary>
        public virtual Task<MetadataResponse> MetadataAsync(int? categoryId)
        {
            return MetadataAsync(categoryId, CancellationToken.None);
        }

        public virtual Task<MetadataResponse> MetadataAsync(int? categoryId, CancellationToken cancellationToken)
        {
            return SendAsync<MetadataResponse>(HttpMethod.Get, "/metadata", new[] { new KeyValuePair<string, object>("categoryId", categoryId) }, null, cancellationToken);
        }

        /// <summary>
        /// One manufacturer of the metadata with its models.
        /// </summary>
        public virtual Task<ManufacturerMetadataResponse> ManufacturersAsync(int manufacturerId)
        {
            return ManufacturersAsync(manufacturerId, CancellationToken.None);
        }

        public virtual Task<ManufacturerMetadataResponse> ManufacturersAsync(int manufacturerId, CancellationToken cancellationToken)
        {
            return SendAsync<ManufacturerMetadataResponse>(HttpMethod.Get, "/metadata/manufacturers/" + manufacturerId.ToString(CultureInfo.InvariantCulture), null, null, cancellationToken);
        }

        /// <summary>
        /// One page of the listed vehicles, filtered by the values given (null leaves a filter out).
        /// </summary>
        public virtual Task<VehicleBaseResponsePagedResponse> VehiclesGETAsync(bool? isActive, int? year, bool? hasErrors, int? make, bool? customHasErrors, int? pribeLiaMake, int? status, DateTimeOffset? modifiedSince, DateTimeOffset? modifiedBefore, DateTimeOffset? createdAfter, DateTimeOffset? createdBefore, long? sourceId, long? makeId, long? page, int? pageSize, string makeName, string linkStatus, bool? hasSpecialOffers, int? advertisingClassification, bool? hasMissingPricing, bool? hasMissingTradeMakeModel, int? microSite, bool? isFeatured, int? pribeLiaModel, int? customMake, int? customModel, CancellationToken cancellationToken = default(CancellationToken))
        {
            var query = new Dictionary<string, object>
            {
                { "isActive", isActive }, { "year", year }, { "hasErrors", hasErrors }, { "make", make }, { "customHasErrors", customHasErrors },
                { "pribeLiaMake", pribeLiaMake }, { "status", status },
                { "modifiedSince", modifiedSince?.ToString("s", CultureInfo.InvariantCulture) }, { "modifiedBefore", modifiedBefore?.ToString("s", CultureInfo.InvariantCulture) },
                { "createdAfter", createdAfter?.ToString("s", CultureInfo.InvariantCulture) }, { "createdBefore", createdBefore?.ToString("s", CultureInfo.InvariantCulture) },
                { "sourceId", sourceId }, { "makeId", makeId }, { "page", page }, { "pageSize", pageSize }, { "makeName", makeName }, { "linkStatus", linkStatus },
                { "hasSpecialOffers", hasSpecialOffers }, { "advertisingClassification", advertisingClassification }, { "hasMissingPricing", hasMissingPricing },
                { "hasMissingTradeMakeModel", hasMissingTradeMakeModel }, { "microSite", microSite }, { "isFeatured", isFeatured }, { "pribeLiaModel", pribeLiaModel },
                { "customMake", customMake }, { "customModel", customModel },
            };
            return SendAsync<VehicleBaseResponsePagedResponse>(HttpMethod.Get, "/vehicle", query, null, cancellationToken);
        }

        /// <summary>
        /// The listing of one stock number.
        /// </summary>
        public virtual Task<VehicleResponse> VehiclesGET2Async(string stockNumber, CancellationToken cancellationToken = default(CancellationToken))
        {
            return SendAsync<VehicleResponse>(HttpMethod.Get, VehiclePath(stockNumber), null, null, cancellationToken);
        }

        /// <summary>
        /// The listing of one stock number read as the request of its category.
        /// </summary>
        public virtual Task<T> GetVehicleByStockNoAsync<T>(string stockNumber, CancellationToken cancellationToken = default(CancellationToken)) where T : VehicleRequest
        {
            return SendAsync<T>(HttpMethod.Get, VehiclePath(stockNumber), null, null, cancellationToken);
        }

        /// <summary>
        /// Adds a listing.
        /// </summary>
        public virtual Task<VehicleResponse> VehiclesPOSTAsync(VehicleRequest body, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (body == null)
                throw new ArgumentNullException("body");

            return SendAsync<VehicleResponse>(HttpMethod.Post, "/vehicle", null, body, cancellationToken);
        }

        /// <summary>
        /// Replaces the listing of a stock number.
        /// </summary>
        public virtual Task<VehicleResponse> VehiclesPUTAsync(string stockNumber, bool? updateImages, VehicleRequest body, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (body == null)
                throw new ArgumentNullException("body");

            return SendAsync<VehicleResponse>(HttpMethod.Put, VehiclePath(stockNumber), new[] { new KeyValuePair<string, object>("updateImages", updateImages) }, body, cancellationToken);
        }

        /// <summary>
        /// Changes the auxiliary details (the status) of a listing.
        /// </summary>
        public virtual Task<VehicleResponse> VehiclesPATCHAsync(string stockNumber, AuxiliaryDetails body, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (body == null)
                throw new ArgumentNullException("body");

            return SendAsync<VehicleResponse>(new HttpMethod("PATCH"), VehiclePath(stockNumber), null, body, cancellationToken);
        }

        /// <summary>
        /// The images of a listing.
        /// </summary>
        public virtual async Task<ICollection<ImageResponse>> ImagesAllGETAsync(string stockNumber, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await SendAsync<List<ImageResponse>>(HttpMethod.Get, VehiclePath(stockNumber) + "/images", null, null, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// One image of a listing.
        /// </summary>
        public virtual async Task<ICollection<ImageResponse>> ImagesAllGET2Async(string stockNumber, long id, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await SendAsync<List<ImageResponse>>(HttpMethod.Get, VehiclePath(stockNumber) + "/images/" + id.ToString(CultureInfo.InvariantCulture), null, null, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Deletes the images of a listing from a display position on and gives the images left.
        /// </summary>
        public virtual async Task<ICollection<ImageResponse>> ImagesAllDELETEAsync(string stockNumber, int? fromPosition, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await SendAsync<List<ImageResponse>>(HttpMethod.Delete, VehiclePath(stockNumber) + "/images", new[] { new KeyValuePair<string, object>("fromPosition", fromPosition) }, null, cancellationToken).ConfigureAwait(false);
        }
    }
}
