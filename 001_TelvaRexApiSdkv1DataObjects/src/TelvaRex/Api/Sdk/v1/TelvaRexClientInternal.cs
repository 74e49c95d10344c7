/*
 * Calls a JSON REST API over HttpWebRequest, with a cached bearer token. Login posts user and
 * client credentials and returns a refresh token. Every Get, Post, Put and Delete call first runs
 * ValidateAccessToken, which posts the refresh token to Token/GetAccessToken whenever the cached
 * AccessToken is missing, blank or past its UTC expiry. Responses are read and disposed by
 * UnwrapWebResponseInternal. An HTTP error is turned into an Exception whose message is the
 * response body, and Get and Post, in both forms, then pull a Message field from that body. The
 * synchronous and async paths share the same request builders and the same AccessToken property.
 */
using TelvaRex.Api.Sdk.v1.DataObjects;
using TelvaRex.Api.Sdk.v1.DataObjects.Account;
using TelvaRex.Api.Sdk.v1.DataObjects.General;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace TelvaRex.Api.Sdk.v1
{
    public class TelvaRexClientInternal
    {

        /// <summary>
        /// Every endpoint is resolved against this through BuildEndpoint.
        /// </summary>
        internal String BaseUrl { get; set; }
        /// <summary>
        /// A field initializer, so it runs before the constructor body. It reads the
        /// TelvaRexApiAddress app setting and falls back to a built-in address when the key is
        /// absent.
        /// </summary>
        private String BaseUrlDefault = System.Configuration.ConfigurationManager.AppSettings["TelvaRexApiAddress"] ?? "https://api.scoring-service.example/api/v1/";
        /// <summary>
        /// Stores the credentials but makes no network call; the first access token is fetched
        /// lazily by the first authenticated request.
        /// </summary>
        public TelvaRexClientInternal(String clientId, String clientSecret, String refreshToken)
        {
            this.RefreshToken = refreshToken;
            this.ClientId = clientId;
            this.ClientSecret = clientSecret;

            this.BaseUrl = BaseUrlDefault;

            // Requests use the system default proxy unless a caller replaces Proxy.
            Proxy = System.Net.WebRequest.DefaultWebProxy;

            // These ServicePointManager settings are process-wide, so building a client also
            // changes them for every other HTTP connection in the application domain. The last one
            // allows 24 concurrent connections per host.
            System.Net.ServicePointManager.UseNagleAlgorithm = false;
            System.Net.ServicePointManager.Expect100Continue = false;
            System.Net.ServicePointManager.DefaultConnectionLimit = 24;
        }

        /// <summary>
        /// Starts null and is replaced only with a token whose IsAuthenticated is true.
        /// </summary>
        public DTOAccessTokenResult AccessToken { get; set; }

        public string RefreshToken { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public IWebProxy Proxy { get; set; }

        private T DeserializeObject<T>(String obj)
        {
            return JsonConvert.DeserializeObject<T>(obj.ToString());
        }

        /// <summary>
        /// The token check comes first because the Authorization header reads
        /// AccessToken.TokenData, which may be null until a token is fetched.
        /// </summary>
        private HttpWebRequest BuildGetRequestInternal(String endpoint, object data)
        {
            ValidateAccessToken();

            var queryString = ToQuerystring(data);

            // The query string from ToQuerystring, "?..." or empty, is added to the endpoint
            // before it is joined to BaseUrl.
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(BuildEndpoint(endpoint + queryString));
            httpWebRequest.Proxy = this.Proxy;
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Method = "GET";
            httpWebRequest.Headers["Authorization"] = "Bearer " + AccessToken.TokenData;
            // Timeout is in milliseconds, so 3000000 allows 50 minutes before the request fails.
            httpWebRequest.Timeout = 3000000;

            return httpWebRequest;
        }

        /// <summary>
        /// Yields exactly one slash at the join. For example, base "api/v1/" with endpoint
        /// "/Survey" drops the leading slash and adds none, giving "api/v1/Survey"; base "api/v1"
        /// with "Survey" adds one and gives the same.
        /// </summary>
        internal String BuildEndpoint(String endpoint)
        {
            if (endpoint.StartsWith("/"))
            {
                endpoint = endpoint.Substring(1);
            }

            String slash = "";
            if (!this.BaseUrl.EndsWith("/"))
            {
                slash = "/";
            }
            return this.BaseUrl + slash + endpoint;
        }

        /// <summary>
        /// Reads ex.Message as JSON. If it parses as a DTOApiResult with a non-blank Message, that
        /// text is returned. Anything else, including a message that is not JSON and makes the
        /// parse throw, yields the original ex.Message unchanged.
        /// </summary>
        private String GetMessage(Exception ex)
        {
            try
            {
                var result = JsonConvert.DeserializeObject<DTOApiResult>(ex.Message);
                if (result != null && !String.IsNullOrWhiteSpace(result.Message))
                {
                    return result.Message;
                }
                else
                {
                    return ex.Message;
                }
            }
            catch
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Writes the request body while building, so the caller gets a request whose body has
        /// already been sent and that needs only GetResponse.
        /// </summary>
        private HttpWebRequest BuildPostRequestInternal(String endpoint, object data)
        {
            ValidateAccessToken();

            var httpWebRequest = (HttpWebRequest)WebRequest.Create(BuildEndpoint(endpoint));
            httpWebRequest.Proxy = this.Proxy;
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Method = "POST";
            httpWebRequest.Headers["Authorization"] = "Bearer " + AccessToken.TokenData;
            httpWebRequest.Timeout = 3000000;

            // Must run last, because HttpWebRequest refuses header changes once GetRequestStream
            // has been called.
            this.BuildRequestPostData(httpWebRequest, data);

            return httpWebRequest;
        }

        /// <summary>
        /// Serializes data with default Json.NET settings and writes it through the request stream.
        /// Disposing the writer closes that stream, which completes the body.
        /// </summary>
        private void BuildRequestPostData<T>(HttpWebRequest httpWebRequest, T data)
        {
            using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
            {
                String JsonData = JsonConvert.SerializeObject(data);
                streamWriter.Write(JsonData);
                streamWriter.Flush();
                streamWriter.Close();
            }
        }
        /// <summary>
        /// Sends no Authorization header and never calls ValidateAccessToken, so it works before
        /// any token exists. Timeout is not set, so HttpWebRequest's default of 100 seconds
        /// applies.
        /// </summary>
        private HttpWebRequest BuildLoginRequestInternal(String username, String password)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(BuildEndpoint("Token"));
            httpWebRequest.Proxy = this.Proxy;
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Method = "POST";

            var authObject = new DTOAuthRequest()
            {
                Username = username,
                Password = password,
                ClientId = this.ClientId,
                ClientSecret = this.ClientSecret
            };

            this.BuildRequestPostData(httpWebRequest, authObject);

            return httpWebRequest;
        }
        /// <summary>
        /// Puts data into the URL as a path segment through string concatenation: endpoint "Survey"
        /// with data 42 becomes "Survey/42", and null data gives "Survey/". It reads
        /// AccessToken.TokenData directly, so callers must validate the token first.
        /// </summary>
        private HttpWebRequest BuildAuthenticatedRequestInternal(String httpMethod, String endpoint, object data)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(BuildEndpoint(endpoint + "/" + data));
            httpWebRequest.Proxy = this.Proxy;
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Method = httpMethod;
            httpWebRequest.Headers["Authorization"] = "Bearer " + AccessToken.TokenData;
            httpWebRequest.Timeout = 3000000;

            return httpWebRequest;
        }
        /// <summary>
        /// Throws when the server answers with IsAuthenticated false. A response that deserializes
        /// to null is passed through, and ValidateAccessToken treats that as a failure.
        /// </summary>
        private static DTOAccessTokenResult CheckAccessTokenIsValid(HttpWebResponse httpResponse)
        {
            DTOAccessTokenResult accessToken = UnwrapWebResponseInternal<DTOAccessTokenResult>(httpResponse);
            if (accessToken != null && !accessToken.IsAuthenticated)
            {
                throw new Exception("Unable to generate an Access Token. Please login using your credentials to retrieve a new Refresh Token.");
            }
            return accessToken;
        }

        /// <summary>
        /// Reads the whole body, then disposes the response in finally, whether parsing succeeds or
        /// fails. When T is String the raw text is returned without JSON parsing.
        /// </summary>
        private static T UnwrapWebResponseInternal<T>(HttpWebResponse httpResponse)
        {
            try
            {
                Object responseString = null;
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    responseString = streamReader.ReadToEnd();
                }

                if (typeof(T) == typeof(String))
                {
                    return (T)responseString;
                }
                else
                {
                    // Reuse fills objects created by constructors instead of replacing them, and
                    // loops in the payload are skipped instead of raising an error.
                    return JsonConvert.DeserializeObject<T>(responseString.ToString(), new JsonSerializerSettings() { ObjectCreationHandling = ObjectCreationHandling.Reuse, ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
                }
            }
            finally
            {
                if (httpResponse != null) httpResponse.Dispose();
            }
        }

        /// <summary>
        /// Returns the response for a success status. When the server answers with an error status,
        /// the body text becomes the message of a plain Exception, which lets GetMessage parse it
        /// further up.
        /// </summary>
        private HttpWebResponse GetResponse(HttpWebRequest httpWebRequest)
        {
            try
            {
                return (HttpWebResponse)httpWebRequest.GetResponse();
            }
            catch (WebException webException)
            {
                // Failures with no response, such as a timeout or name resolution error, rethrow
                // the original WebException.
                if (webException.Response == null) throw;
                using (WebResponse response = webException.Response)
                {
                    HttpWebResponse httpResponse = (HttpWebResponse)response;
                    using (Stream data = response.GetResponseStream())
                    {
                        String text = new StreamReader(data).ReadToEnd();
                        // An error response with an empty body falls back to the WebException's
                        // own message.
                        if (String.IsNullOrWhiteSpace(text))
                        {
                            text = webException.Message;
                        }
                        throw new Exception(text);
                    }
                }
            }
        }

        /// <summary>
        /// Fetches a new token through the refresh-token request and passes the response to
        /// CheckAccessTokenIsValid, which throws if the server refuses the token.
        /// </summary>
        private DTOAccessTokenResult GetAccessToken()
        {
            HttpWebRequest httpWebRequest = this.BuildGetAccessTokenRequestInternal();
            HttpWebResponse httpResponse = this.GetResponse(httpWebRequest);
            return CheckAccessTokenIsValid(httpResponse);
        }

        /// <summary>
        /// Requires a refresh token and client id up front so a missing one fails with a clear
        /// message instead of a server error. The secret and refresh token travel in the JSON body
        /// of a POST, so the URL carries neither.
        /// </summary>
        private HttpWebRequest BuildGetAccessTokenRequestInternal()
        {
            if (String.IsNullOrWhiteSpace(this.RefreshToken))
            {
                throw new Exception("Refresh Token must be specified. Please login using your credentials to retrieve a Refresh Token.");
            }
            if (String.IsNullOrWhiteSpace(ClientId))
            {
                throw new Exception("ClientId must be specified.");
            }
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(BuildEndpoint("Token/GetAccessToken"));
            httpWebRequest.Proxy = this.Proxy;
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Method = "POST";
            this.BuildRequestPostData(httpWebRequest, new DTOAuthTokenRequest()
            {
                ClientId = this.ClientId,
                ClientSecret = this.ClientSecret,
                RefreshToken = this.RefreshToken,
            });
            return httpWebRequest;
        }
        /// <summary>
        /// Needs no access token and caches nothing. The caller gets the refresh token from the
        /// result and must store it in RefreshToken to make authenticated calls.
        /// </summary>
        public DTOLoginResult Login(String username, String password)
        {
            HttpWebRequest httpWebRequest = BuildLoginRequestInternal(username, password);
            HttpWebResponse httpResponse = GetResponse(httpWebRequest);
            return UnwrapWebResponseInternal<DTOLoginResult>(httpResponse);
        }

        /// <summary>
        /// Either returns true or throws; it never returns false to a caller.
        /// </summary>
        private bool ValidateAccessToken()
        {
            bool result = true;
            // The expiry check compares the current UTC time with ExpiryDateUtc. A token expiring
            // at 10:00 UTC is reused at 09:59 and refetched at 10:01.
            if (AccessToken == null || String.IsNullOrWhiteSpace(AccessToken.TokenData) || System.DateTime.Now.ToUniversalTime() > AccessToken.ExpiryDateUtc)
            {
                var newAccessToken = GetAccessToken();
                if (newAccessToken != null && newAccessToken.IsAuthenticated)
                {
                    AccessToken = newAccessToken;
                }
                else
                {
                    result = false;
                }
            }

            if (!result)
            {
                throw new Exception("Could not generate Access Token");
            }

            return result;
        }

        /// <summary>
        /// Builds and sends a GET with data turned into a query string. Any failure, including the
        /// token refresh, is rethrown as an Exception that carries GetMessage's text and keeps the
        /// original as InnerException.
        /// </summary>
        public T Get<T>(String endpoint, object data)
        {
            try
            {
                HttpWebRequest httpWebRequest = this.BuildGetRequestInternal(endpoint, data);
                HttpWebResponse httpResponse = this.GetResponse(httpWebRequest);
                return UnwrapWebResponseInternal<T>(httpResponse);
            }
            catch (Exception ex)
            {
                throw new Exception(GetMessage(ex), ex);
            }
        }

        /// <summary>
        /// Makes the text form of one query value. An enum becomes its underlying number, so a
        /// member with value 3 gives "3". A DateTime is converted to UTC and written in the
        /// universal sortable "u" pattern. Anything else uses ToString, which follows the current
        /// culture.
        /// </summary>
        String SerializeValue(object propValue)
        {
            String returnString = String.Empty;

            // Try to serialize the value
            if (propValue.GetType().BaseType == typeof(Enum))
            {
                // Converted through the enum's underlying type, which need not be int.
                returnString = Convert.ChangeType(propValue, Enum.GetUnderlyingType(propValue.GetType())).ToString();
            }
            else if (propValue.GetType() == typeof(System.DateTime))
            {
                // ToUniversalTime treats a value of unspecified kind as local time, so such a
                // value is shifted by the machine's offset.
                System.DateTime dt = (DateTime)propValue;
                dt = dt.ToUniversalTime();
                returnString = dt.ToString("u");
            }
            else
            {
                returnString = propValue.ToString();
            }

            return returnString;

        }

        /// <summary>
        /// Values are URL encoded and names are joined as they stand; properties with a null
        /// value are left out.
        /// </summary>
        String ToQuerystring(object data)
        {
            // A null data object means no query string at all.
            if (data == null) return String.Empty;
            object returnResult = data;
            string returnResultString;
            try
            {
                // Each public instance property with a non-null value becomes Name=value, and the
                // pairs are joined with "&". For example, an object with Page = 2 and Name = "a b"
                // yields "Page=2" and "Name=a%20b".
                returnResultString = string.Join("&", from prop in returnResult.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                                                      let propValue = prop.GetValue(returnResult, null)
                                                      where propValue != null
                                                      select prop.Name + "=" + Uri.EscapeDataString(SerializeValue(propValue)));
            }
            catch (Exception ex)
            {
                // Any reflection or formatting failure drops the whole query string instead of
                // failing the call.
                Console.WriteLine(ex.Message);
                returnResultString = String.Empty;
            }

            // An object whose properties are all null gives an empty join, so no bare "?" is
            // added.
            if (!String.IsNullOrWhiteSpace(returnResultString))
            {
                return "?" + returnResultString;
            }
            else
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Sends a POST with data serialized as the JSON body, and wraps errors the same way Get
        /// does.
        /// </summary>
        public T Post<T>(String endpoint, object data)
        {
            try
            {
                HttpWebRequest httpWebRequest = this.BuildPostRequestInternal(endpoint, data);
                HttpWebResponse httpResponse = this.GetResponse(httpWebRequest);
                return UnwrapWebResponseInternal<T>(httpResponse);
            }
            catch (Exception ex)
            {
                throw new Exception(GetMessage(ex), ex);
            }
        }

        /// <summary>
        /// Checks the token before building the request, because BuildAuthenticatedRequestInternal
        /// reads the token without checking it.
        /// </summary>
        HttpWebResponse BuildAuthenticatedRequest(String httpMethod, String endpoint, object data)
        {
            ValidateAccessToken();

            var httpWebRequest = BuildAuthenticatedRequestInternal(httpMethod, endpoint, data);
            return GetResponse(httpWebRequest);
        }
        /// <summary>
        /// Unlike Get and Post, Put has no wrapping catch: an error reaches the caller as the
        /// Exception from GetResponse, whose message is the raw response body.
        /// </summary>
        public T Put<T>(String endpoint, object data)
        {
            var httpResponse = BuildAuthenticatedRequest("PUT", endpoint, data);
            return UnwrapWebResponseInternal<T>(httpResponse);
        }
        /// <summary>
        /// Sends data as a path segment rather than as a body, and handles errors the same way as
        /// Put.
        /// </summary>
        public T Delete<T>(String endpoint, object data)
        {
            var httpResponse = BuildAuthenticatedRequest("DELETE", endpoint, data);
            return UnwrapWebResponseInternal<T>(httpResponse);
        }
        /// <summary>
        /// Async form of GetResponse, with the same turning of error bodies into exceptions.
        /// </summary>
        private async Task<HttpWebResponse> GetResponseAsync(HttpWebRequest httpWebRequest)
        {
            try
            {
                return (HttpWebResponse)await httpWebRequest.GetResponseAsync();
            }
            catch (WebException webException)
            {
                if (webException.Response == null) throw;
                using (WebResponse response = webException.Response)
                {
                    HttpWebResponse httpResponse = (HttpWebResponse)response;
                    using (Stream data = response.GetResponseStream())
                    {
                        String text = new StreamReader(data).ReadToEnd();
                        if (String.IsNullOrWhiteSpace(text))
                        {
                            text = webException.Message;
                        }
                        throw new Exception(text);
                    }
                }
            }
        }
        /// <summary>
        /// Passes null data, so the URL gets no query string.
        /// </summary>
        public async Task<T> GetAsync<T>(String endpoint)
        {
            return await GetAsync<T>(endpoint, null);
        }
        /// <summary>
        /// The token check inside BuildGetRequestInternal is synchronous, so a call that needs a
        /// token refresh waits on that request before the first await.
        /// </summary>
        public async Task<T> GetAsync<T>(String endpoint, object data)
        {
            try
            {
                HttpWebRequest httpWebRequest = this.BuildGetRequestInternal(endpoint, data);
                HttpWebResponse httpResponse = await this.GetResponseAsync(httpWebRequest);
                return UnwrapWebResponseInternal<T>(httpResponse);
            }
            catch (Exception ex)
            {
                throw new Exception(GetMessage(ex), ex);
            }
        }
        /// <summary>
        /// The token check and the writing of the body both happen synchronously in
        /// BuildPostRequestInternal; only waiting for the response is awaited.
        /// </summary>
        public async Task<T> PostAsync<T>(String endpoint, object data)
        {
            try
            {
                HttpWebRequest httpWebRequest = this.BuildPostRequestInternal(endpoint, data);
                HttpWebResponse httpResponse = await this.GetResponseAsync(httpWebRequest);
                return UnwrapWebResponseInternal<T>(httpResponse);
            }
            catch (Exception ex)
            {
                throw new Exception(GetMessage(ex), ex);

            }
        }
        /// <summary>
        /// Async form of Login; it also needs no token and caches nothing.
        /// </summary>
        public async Task<DTOLoginResult> LoginAsync(String username, String password)
        {
            HttpWebRequest httpWebRequest = BuildLoginRequestInternal(username, password);
            HttpWebResponse httpResponse = await GetResponseAsync(httpWebRequest);
            return UnwrapWebResponseInternal<DTOLoginResult>(httpResponse);
        }
        /// <summary>
        /// Async form of GetAccessToken; the request body is written synchronously while the
        /// request is built.
        /// </summary>
        private async Task<DTOAccessTokenResult> GetAccessTokenAsync()
        {
            HttpWebRequest httpWebRequest = this.BuildGetAccessTokenRequestInternal();
            HttpWebResponse httpResponse = await this.GetResponseAsync(httpWebRequest);
            return CheckAccessTokenIsValid(httpResponse);
        }
        /// <summary>
        /// Awaits the async token check, so unlike GetAsync and PostAsync this path does not block
        /// on a token refresh.
        /// </summary>
        private async Task<HttpWebResponse> BuildAuthenticatedRequestAsync(String httpMethod, String endpoint, object data)
        {
            await ValidateAccessTokenAsync();

            var httpWebRequest = BuildAuthenticatedRequestInternal(httpMethod, endpoint, data);
            return await GetResponseAsync(httpWebRequest);
        }
        /// <summary>
        /// Async form of Put, with the same unwrapped error behaviour.
        /// </summary>
        public async Task<T> PutAsync<T>(String endpoint, object data)
        {
            var httpResponse = await BuildAuthenticatedRequestAsync("PUT", endpoint, data);
            return UnwrapWebResponseInternal<T>(httpResponse);
        }
        /// <summary>
        /// Async form of Delete, with data as a path segment.
        /// </summary>
        public async Task<T> DeleteAsync<T>(String endpoint, object data)
        {
            var httpResponse = await BuildAuthenticatedRequestAsync("DELETE", endpoint, data);
            return UnwrapWebResponseInternal<T>(httpResponse);
        }
        /// <summary>
        /// Public, so callers can fetch or refresh the token ahead of time. It follows the same
        /// rules as ValidateAccessToken: it returns true or throws.
        /// </summary>
        public async Task<bool> ValidateAccessTokenAsync()
        {
            bool isValid = true;
            if (AccessToken == null || String.IsNullOrWhiteSpace(AccessToken.TokenData) || System.DateTime.Now.ToUniversalTime() > AccessToken.ExpiryDateUtc)
            {
                var newAccessToken = await GetAccessTokenAsync();
                if (newAccessToken != null && newAccessToken.IsAuthenticated)
                {
                    AccessToken = newAccessToken;
                }
                else
                {
                    isValid = false;
                }
            }

            if (!isValid)
            {
                throw new Exception("Could not generate Access Token");
            }

            return isValid;
        }
    }

}
