/*
 * Sends JSON requests to a REST API through HttpWebRequest, and holds the client credentials, a
 * refresh token and a cached access token as shared state. Authenticated calls first run
 * ValidateAccessToken, which exchanges the refresh token at the Token endpoint when the cached
 * token is missing, blank or past its UTC expiry; the call then attaches the token as a Bearer
 * header. BuildEndpoint joins BaseUrl and the endpoint into every request URL. GET data becomes a
 * query string through reflection, and other bodies are serialized to JSON. GetResponse turns HTTP
 * error replies into plain exceptions carrying the body text, and the Get, Post, Patch and
 * anonymous post calls rewrap these with GetMessage. Responses are read whole and deserialized
 * with Json.NET, or returned raw when the result type is string.
 */
using DorsaFen.Api.Sdk.v1.DataObjects;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace DorsaFen.Api.Sdk.v1
{
    public class DorsaFenClientInternal
    {
        #region Constructor
        /// <summary>
        /// Only stores the credentials and fetches no token, so the first authenticated call pays
        /// for the Token exchange.
        /// </summary>
        public DorsaFenClientInternal(string clientId, string clientSecret, string refreshToken)
        {
            this.RefreshToken = refreshToken;
            this.ClientId = clientId;
            this.ClientSecret = clientSecret;
            // Callers may replace BaseUrl later; BuildEndpoint reads it on each request and copes
            // with or without a trailing slash.
            this.BaseUrl = "https://portal.example/api/v1/";

            //Change default Proxy Configuration to improve performance. This speed up huge upload of policy.
            this.Proxy = WebRequest.DefaultWebProxy;
            // These ServicePointManager settings are process-wide, so they affect every
            // HttpWebRequest in the application, not only this client. Small writes go out at
            // once, POST bodies are sent without waiting for a 100-Continue reply, and at most 5
            // connections per host are opened for service points created afterwards.
            ServicePointManager.UseNagleAlgorithm = false;
            ServicePointManager.Expect100Continue = false;
            ServicePointManager.DefaultConnectionLimit = 5;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Shared by all authenticated calls: ValidateAccessToken fills or replaces it, and every
        /// Bearer header reads TokenData from it.
        /// </summary>
        public DTOAccessTokenResult AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string BaseUrl { get; set; }
        /// <summary>
        /// Copied onto every request built here; it starts as the system default proxy.
        /// </summary>
        public IWebProxy Proxy { get; set; }
        #endregion

        #region Private Methods

        /// <summary>
        /// Deserialize an object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        private T DeserializeObject<T>(string obj)
        {
            return JsonConvert.DeserializeObject<T>(obj.ToString());
        }

        /// <summary>
        /// Initiate a webrequest
        /// </summary>
        /// <param name="httpWebRequest"></param>
        /// <returns></returns>
        private HttpWebResponse GetResponse(HttpWebRequest httpWebRequest)
        {
            // Error statuses come out of GetResponse as a WebException. When the server sent a
            // reply, its body text, or the exception message if the body is blank, becomes the
            // message of a plain Exception, so GetMessage can later parse an error JSON from it.
            // Without a reply, as on a timeout or name lookup failure, the original WebException
            // is rethrown unchanged.
            try
            {
                return (HttpWebResponse)httpWebRequest.GetResponse();
            }
            catch (WebException e)
            {
                // The using disposes the error response on both branches, which releases its
                // connection.
                using (WebResponse response = e.Response)
                {
                    if (response != null)
                    {
                        HttpWebResponse httpResponse = (HttpWebResponse)response;
                        using (Stream data = response.GetResponseStream())
                        {
                            string text = new StreamReader(data).ReadToEnd();
                            if (string.IsNullOrWhiteSpace(text))
                            {
                                text = e.Message;
                            }
                            throw new Exception(text);
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Get the access token to enable API calls
        /// </summary>
        /// <returns></returns>
        private DTOAccessTokenResult GetAccessToken()
        {
            // Any HTTP failure surfaces as an exception from GetResponse rather than as a null
            // result.
            var request = BuildGetAccessTokenRequestInternal();
            var response = this.GetResponse(request);
            return CheckAccessTokenIsValid(response);
        }
        private static DTOAccessTokenResult CheckAccessTokenIsValid(HttpWebResponse httpResponse)
        {
            // A body that deserializes to null passes through unchanged, and ValidateAccessToken
            // then treats it as a failed refresh.
            var accessToken = UnwrapWebResponseInternal<DTOAccessTokenResult>(httpResponse);
            if (null != accessToken && false == accessToken.IsAuthenticated)
            {
                throw new Exception("Unable to generate an Access Token. Please login using your credentials to retrieve a new Refresh Token.");
            }
            return accessToken;
        }

        /// <summary>
        /// Build the request with specific headers to exchange refresh token for access token
        /// </summary>
        private HttpWebRequest BuildGetAccessTokenRequestInternal()
        {
            // The values are checked in this order, so only the first blank one is reported, and
            // no request is sent.
            if (string.IsNullOrWhiteSpace(this.RefreshToken))
            {
                throw new Exception("Refresh Token must be specified. Please login using your credentials to retrieve a Refresh Token.");
            }
            else if (string.IsNullOrWhiteSpace(this.ClientId))
            {
                throw new Exception("ClientId must be specified.");
            }
            else if (string.IsNullOrWhiteSpace(this.ClientSecret))
            {
                throw new Exception("ClientSecret must be specified.");
            }
            
            // The refresh token and client secret travel in the JSON body of a POST to "Token",
            // so the URL carries no credential.
            var request = (HttpWebRequest)WebRequest.Create(this.BuildEndpoint("Token"));
            request.Proxy = this.Proxy;
            request.ContentType = "application/json";
            request.Method = "POST";
            // Writing the body opens the request stream, so ContentType and Method must already be
            // set, as they are above; they cannot be changed afterwards.
            this.BuildRequestPostData(httpWebRequest: request, data: new DTOAuthTokenRequest()
            {
                ClientId = this.ClientId
                ,ClientSecret = this.ClientSecret
                ,RefreshToken = this.RefreshToken
            });
            return request;
        }
        #endregion


        #region Get

        /// <summary>
        /// Process the use of GET
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="endpoint"></param>
        /// <returns></returns>
        public T Get<T>(string endpoint)
        {
            // Null data adds no query string.
            return this.Get<T>(endpoint, null);
        }

        /// <summary>
        /// Process the use of GET with data supplied
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="endpoint"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public T Get<T>(string endpoint, object data)
        {
            try
            {
                var request = BuildGetRequestInternal(endpoint, data);
                var response = this.GetResponse(request);
                return UnwrapWebResponseInternal<T>(response);
            }
            catch (Exception e)
            {
                // Every failure, including a failed token refresh, is rewrapped here. GetMessage
                // prefers the Message field of an error JSON body, and the original exception
                // stays as InnerException.
                throw new Exception(GetMessage(e), e);
            }
        }

        private HttpWebRequest BuildGetRequestInternal(string endpoint, object data)
        {
            // Refreshes the cached token if needed before the header below reads it, and throws if
            // no token can be obtained.
            ValidateAccessToken();

            string queryString = ToQuerystring(data);
            // For example, endpoint "items" with data new { Page = 2 } gives BaseUrl, a slash if
            // needed, then "items?Page=2".
            var request = (HttpWebRequest)WebRequest.Create(this.BuildEndpoint(endpoint + queryString));
            request.Proxy = this.Proxy;
            request.ContentType = "application/json";
            request.Method = "GET";
            request.Headers["Authorization"] = "Bearer " + AccessToken.TokenData;
            // Timeout is in milliseconds, so 3,000,000 is 50 minutes.
            request.Timeout = 3000000;
            return request;
        }
        private string SerializeValue(object propValue)
        {
            string strValue = string.Empty;

            // Only direct enum types have BaseType Enum; they go out as their numeric value, e.g.
            // a member equal to 2 becomes "2", converted through the enum's underlying type.
            if (propValue.GetType().BaseType == typeof(Enum))
            {
                strValue = Convert.ChangeType(propValue, Enum.GetUnderlyingType(propValue.GetType())).ToString();
            }
            else if (propValue.GetType() == typeof(DateTime))
            {
                // ToUniversalTime also shifts a value of kind Unspecified as if it were local; a
                // value already in Utc is left unchanged.
                DateTime dateValue = (DateTime)propValue;
                // Local times are converted to UTC first; "u" then gives e.g. "2020-01-02
                // 03:04:05Z", whose space is encoded in ToQuerystring.
                dateValue = dateValue.ToUniversalTime();
                strValue = dateValue.ToString("u");
            }
            else
            {
                // Null property values are skipped in ToQuerystring and never reach here.
                strValue = propValue.ToString();
            }
            return strValue;
        }

        /// <summary>
        /// Returns an empty string for null data or when no property has a value; otherwise it
        /// returns "?" followed by the pairs, so callers can append the result straight to an
        /// endpoint.
        /// </summary>
        private string ToQuerystring(object data)
        {
            if (null == data)
            {
                return string.Empty;
            }

            object _data = data;

            string qString;
            try
            {
                // Every public instance property with a non-null value becomes name=value joined
                // by '&', in reflection order; values are URL-encoded.
                qString = string.Join("&", _data.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).Where(x => x.GetValue(_data, null) != null).Select(x => x.Name + "=" + Uri.EscapeDataString(SerializeValue(x.GetValue(_data, null)))));
            }
            catch (Exception ex)
            {
                // If reading or formatting any property throws, the whole query string is dropped,
                // the message goes to the console and the request is sent without parameters.
                Console.WriteLine(ex.Message);
                qString = string.Empty;
            }

            // Property names are not escaped, only values. For example, new { Name = "a b", Kind =
            // 2 } gives "?Name=a%20b&Kind=2".
            if (!string.IsNullOrWhiteSpace(qString))
            {
                qString = "?" + qString;
            }
            else
            {
                qString = string.Empty;
            }
            return qString;
        }
        #endregion



        /// <summary>
        /// Log in with a username and password
        /// Will return Refresh and Access Tokens
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public DTOLoginResult Login(string username, string password)
        {
            // Posts the username and password with the client credentials to the same Token
            // endpoint as the refresh exchange. The result is returned without being stored, so
            // AccessToken and RefreshToken stay unchanged, and errors are not rewrapped by
            // GetMessage.
            var httpWebRequest = BuildLoginRequestInternal(username, password);
            return UnwrapWebResponseInternal<DTOLoginResult>(this.GetResponse(httpWebRequest));
        }
        private HttpWebRequest BuildLoginRequestInternal(string username, string password)
        {
            var request = (HttpWebRequest)WebRequest.Create(this.BuildEndpoint("Token"));
            request.Proxy = this.Proxy;
            request.ContentType = "application/json";
            request.Method = "POST";

            var data = new DTOAuthRequest()
            {
                Username = username
                ,Password = password
                ,ClientId = this.ClientId
                ,ClientSecret = this.ClientSecret
            };

            this.BuildRequestPostData(httpWebRequest: request, data: data);
            return request;
        }
        /// <summary>
        /// Serializes data with default Json.NET settings, so null data is sent as the text null.
        /// Closing the writer closes the request stream, which has to happen before GetResponse is
        /// called.
        /// </summary>
        private void BuildRequestPostData<T>(HttpWebRequest httpWebRequest, T data)
        {
            using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
            {
                var json = JsonConvert.SerializeObject(data);
                streamWriter.Write(json);
                streamWriter.Flush();
                streamWriter.Close();
            }
        }

        /// <summary>
        /// Validate if the Access Token is ok
        /// </summary>
        /// <returns></returns>
        public bool ValidateAccessToken()
        {
            // Refreshes when the token is absent, blank or has an ExpiryDateUtc earlier than now.
            // The comparison ignores DateTime.Kind, so ExpiryDateUtc is read as UTC ticks. The
            // method never returns false: a failed refresh throws, so the result is true whenever
            // the call returns.
            bool isValid = true;

            if (null == AccessToken || true == string.IsNullOrWhiteSpace(AccessToken.TokenData) || DateTime.Now.ToUniversalTime() > AccessToken.ExpiryDateUtc)
            {
                var response = this.GetAccessToken();
                // CheckAccessTokenIsValid already throws for an unauthenticated token, so this
                // else branch is reached only by a null result.
                if (null != response && true == response.IsAuthenticated)
                {
                    AccessToken = response;
                }
                else
                {
                    isValid = false;
                }
            }

            if (false == isValid)
            {
                throw new Exception("Could not generate Access Token");
            }
            return isValid;
        }

        /// <summary>
        /// Treats the exception message as a possible DTOApiResult JSON body:
        /// {"Code":400,"Message":"Bad input"} yields "Bad input". Plain text, invalid JSON or a
        /// blank Message fall back to the raw message.
        /// </summary>
        private string GetMessage(Exception ex)
        {
            try
            {
                var deserializedResponse = JsonConvert.DeserializeObject<DTOApiResult>(ex.Message);
                if (null != deserializedResponse && false == string.IsNullOrWhiteSpace(deserializedResponse.Message))
                {
                    return deserializedResponse.Message;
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

        #region Post
        /// <summary>
        /// Builds through BuildPostRequestInternal, which validates the token itself. The body is
        /// always JSON, even when data is null.
        /// </summary>
        public T Post<T>(string endpoint, object data)
        {
            try
            {
                var httpWebRequest = BuildPostRequestInternal(endpoint, data);
                return UnwrapWebResponseInternal<T>(this.GetResponse(httpWebRequest));
            }
            catch (Exception e)
            {
                //Ultra safety measure so we don't unintentionally expose exceptions
                throw new Exception(GetMessage(e), e);
            }
        }
        /// <summary>
        /// Goes through BuildAuthenticatedRequest, so data is sent as a JSON body and the endpoint
        /// is used as given.
        /// </summary>
        public T Patch<T>(string endpoint, object data)
        {
            try
            {
                return UnwrapWebResponseInternal<T>(BuildAuthenticatedRequest(httpMethod: "PATCH", endpoint: endpoint, data: data));
            }
            catch (Exception e)
            {
                //Ultra safety measure so we don't unintentionally expose exceptions
                throw new Exception(GetMessage(e), e);
            }
        }
        /// <summary>
        /// Same as a POST through BuildAnonymousRequest: no token check and no Authorization
        /// header.
        /// </summary>
        public T PostAnonymous<T>(string endpoint, object data)
        {
            try
            {
                return UnwrapWebResponseInternal<T>(BuildAnonymousRequest(httpMethod: "POST", endpoint: endpoint, data: data));
            }
            catch (Exception e)
            {
                //Ultra safety measure so we don't unintentionally expose exceptions
                throw new Exception(GetMessage(e), e);
            }
        }
        /// <summary>
        /// When T is string the raw body is returned, which suits non-JSON replies; otherwise an
        /// empty body yields null for a class type.
        /// </summary>
        private static T UnwrapWebResponseInternal<T>(HttpWebResponse httpResponse)
        {
            string jsonResults = null;
            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                jsonResults = streamReader.ReadToEnd();
            }

            if (typeof(T) == typeof(string))
            {
                return (T)(object)jsonResults;
            }

            return JsonConvert.DeserializeObject<T>(jsonResults.ToString());
        }

        /// <summary>
        /// Authenticated form: the token is checked and added as a Bearer header.
        /// </summary>
        private HttpWebRequest BuildPostRequestInternal(string endpoint, object data)
        {
            return BuildPostRequestInternal(endpoint, data, false);
        }

        private HttpWebRequest BuildPostRequestInternal(string endpoint, object data, bool isAnonymous)
        {
            var request = (HttpWebRequest)WebRequest.Create(this.BuildEndpoint(endpoint));
            if (false == isAnonymous)
            {
                ValidateAccessToken();
                request.Headers["Authorization"] = "Bearer " + this.AccessToken.TokenData;
            }
            request.Proxy = this.Proxy;
            request.ContentType = "application/json";
            request.Method = "POST";
            request.Timeout = 3000000;
            // Must stay last, because headers, Method and Timeout cannot be changed once the
            // request stream is open.
            this.BuildRequestPostData(httpWebRequest: request, data: data);
            return request;
        }
        /// <summary>
        /// Process authenticated request
        /// </summary>
        /// <param name="httpMethod"></param>
        /// <param name="endpoint"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private HttpWebResponse BuildAuthenticatedRequest(string httpMethod, string endpoint, object data)
        {
            ValidateAccessToken();
            var httpWebRequest = BuildAuthenticatedRequestInternal(httpMethod, endpoint: endpoint, data: data);
            return this.GetResponse(httpWebRequest);
        }
        private HttpWebResponse BuildAnonymousRequest(string httpMethod, string endpoint, object data)
        {
            var httpWebRequest = BuildAnonymousRequestInternal(httpMethod, endpoint: endpoint, data: data);
            return this.GetResponse(httpWebRequest);
        }
        /// <summary>
        /// Build the request with specific headers
        /// </summary>
        private HttpWebRequest BuildAuthenticatedRequestInternal(string httpMethod, string endpoint, object data)
        {
            string requestUrl = string.Empty;
            if (httpMethod != "GET" && httpMethod != "DELETE")
            {
                requestUrl = this.BuildEndpoint(endpoint);
            }
            else
            {
                requestUrl = this.BuildEndpoint(endpoint + "/" + data?.ToString());
            }
            var request = (HttpWebRequest)WebRequest.Create(requestUrl);
            request.Proxy = this.Proxy;
            request.ContentType = "application/json";
            request.Method = httpMethod;
            // Reads AccessToken directly, so callers must validate it first, as
            // BuildAuthenticatedRequest and its async twin do.
            request.Headers["Authorization"] = "Bearer " + this.AccessToken.TokenData;
            request.Timeout = 3000000;

            if (httpMethod != "GET" && httpMethod != "DELETE")
            {
                this.BuildRequestPostData(httpWebRequest: request, data: data);
            }

            return request;
        }
        /// <summary>
        /// Mirrors BuildAuthenticatedRequestInternal but adds no Authorization header.
        /// </summary>
        private HttpWebRequest BuildAnonymousRequestInternal(string httpMethod, string endpoint, object data)
        {
            string requestUrl = string.Empty;
            if (httpMethod != "GET" && httpMethod != "DELETE")
            {
                requestUrl = this.BuildEndpoint(endpoint);
            }
            else
            {
                requestUrl = this.BuildEndpoint(endpoint + "/" + data?.ToString());
            }
            var request = (HttpWebRequest)WebRequest.Create(requestUrl);
            request.Proxy = this.Proxy;
            request.ContentType = "application/json";
            request.Method = httpMethod;
            request.Timeout = 3000000;

            if (httpMethod != "GET" && httpMethod != "DELETE")
            {
                this.BuildRequestPostData(httpWebRequest: request, data: data);
            }

            return request;
        }
        /// <summary>
        /// Make a PUT call
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="endpoint"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public T Put<T>(string endpoint, object data)
        {
            // Errors reach the caller as GetResponse throws them, without the GetMessage rewrap
            // that Post and Patch apply.
            var response = BuildAuthenticatedRequest(httpMethod: "PUT", endpoint: endpoint, data: data);
            return UnwrapWebResponseInternal<T>(response);
        }
        /// <summary>
        /// Make a DELETE call
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="endpoint"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public T Delete<T>(string endpoint, object data)
        {
            // data becomes the last path segment: Delete<T>("items", 7) calls items/7 with no
            // body.
            var response = BuildAuthenticatedRequest(httpMethod: "DELETE", endpoint: endpoint, data: data);
            return UnwrapWebResponseInternal<T>(response);
        }

        #endregion


        #region Endpoint Helpers
        /// <summary>
        /// Strips one leading slash and adds a divider only when BaseUrl lacks a trailing slash.
        /// With BaseUrl "base", both "/items" and "items" give "base/items"; with "base/" they give
        /// the same result. A double leading slash keeps one slash.
        /// </summary>
        internal string BuildEndpoint(string endpoint)
        {
            if (endpoint.StartsWith("/"))
            {
                endpoint = endpoint.Substring(1);
            }

            string divider = string.Empty;
            if (false == this.BaseUrl.EndsWith("/"))
            {
                divider = "/";
            }

            return (this.BaseUrl + divider + endpoint);
        }

        #endregion


        #region Asynchronous
        /// <summary>
        /// Async twin of GetResponse with the same handling: a reply body becomes a plain Exception
        /// message, and a WebException without a reply is rethrown.
        /// </summary>
        private async Task<HttpWebResponse> GetResponseAsync(HttpWebRequest httpWebRequest)
        {
            try
            {
                return (HttpWebResponse)await httpWebRequest.GetResponseAsync();
            }
            catch (WebException e)
            {
                using (WebResponse response = e.Response)
                {
                    if (response == null)
                    {
                        throw;
                    }
                    HttpWebResponse httpResponse = (HttpWebResponse)response;
                    using (Stream data = response.GetResponseStream())
                    {
                        string text = new StreamReader(data).ReadToEnd();
                        if (string.IsNullOrWhiteSpace(text))
                        {
                            text = e.Message;
                        }
                        throw new Exception(text);
                    }
                }
            }
        }
        public async Task<T> GetAsync<T>(string endpoint)
        {
            return await GetAsync<T>(endpoint, null);
        }
        /// <summary>
        /// Token validation and URL building run synchronously, so a needed refresh blocks the
        /// calling thread before the first await.
        /// </summary>
        public async Task<T> GetAsync<T>(string endpoint, object data)
        {
            try
            {
                var request = BuildGetRequestInternal(endpoint, data);
                var response = await GetResponseAsync(request);
                return UnwrapWebResponseInternal<T>(response);
            }
            catch (Exception e)
            {
                throw new Exception(GetMessage(e), e);
            }
        }

        /// <summary>
        /// Differs from the synchronous path only in validating the token asynchronously; the JSON
        /// body is still written synchronously while the request is built.
        /// </summary>
        public async Task<T> PostAsync<T>(string endpoint, object data)
        {
            try
            {
                var response = await BuildAuthenticatedRequestAsync(httpMethod: "POST", endpoint: endpoint, data: data);
                return UnwrapWebResponseInternal<T>(response);
            }
            catch (Exception e)
            {
                //Ultra safety measure so we don't unintentionally expose exceptions
                throw new Exception(GetMessage(e), e);
            }
        }

        public async Task<T> PatchAsync<T>(string endpoint, object data)
        {
            try
            {
                var response = await BuildAuthenticatedRequestAsync(httpMethod: "PATCH", endpoint: endpoint, data: data);
                return UnwrapWebResponseInternal<T>(response);
            }
            catch (Exception e)
            {
                //Ultra safety measure so we don't unintentionally expose exceptions
                throw new Exception(GetMessage(e), e);
            }
        }

        public async Task<T> PostAsyncAnonymous<T>(string endpoint, object data)
        {
            try
            {
                var response = await BuildAnonymousRequestAsync(httpMethod: "POST", endpoint: endpoint, data: data);
                return UnwrapWebResponseInternal<T>(response);
            }
            catch (Exception e)
            {
                //Ultra safety measure so we don't unintentionally expose exceptions
                throw new Exception(GetMessage(e), e);
            }
        }

        /// <summary>
        /// Sends the same request as Login and likewise leaves AccessToken and RefreshToken
        /// unchanged.
        /// </summary>
        public async Task<DTOLoginResult> LoginAsync(string username, string password)
        {
            var httpWebRequest = BuildLoginRequestInternal(username, password);
            var response = await GetResponseAsync(httpWebRequest);
            return UnwrapWebResponseInternal<DTOLoginResult>(response);
        }
        /// <summary>
        /// Building the request, including writing the credential body, happens synchronously; only
        /// the wait for the reply is awaited.
        /// </summary>
        private async Task<DTOAccessTokenResult> GetAccessTokenAsync()
        {
            var request = BuildGetAccessTokenRequestInternal();
            var response = await GetResponseAsync(request);
            return CheckAccessTokenIsValid(response);
        }
        /// <summary>
        /// Validates first so that BuildAuthenticatedRequestInternal reads a current AccessToken.
        /// </summary>
        private async Task<HttpWebResponse> BuildAuthenticatedRequestAsync(string httpMethod, string endpoint, object data)
        {
            await ValidateAccessTokenAsync();
            var httpWebRequest = BuildAuthenticatedRequestInternal(httpMethod, endpoint: endpoint, data: data);
            return await GetResponseAsync(httpWebRequest);
        }
        private async Task<HttpWebResponse> BuildAnonymousRequestAsync(string httpMethod, string endpoint, object data)
        {
            var httpWebRequest = BuildAnonymousRequestInternal(httpMethod, endpoint: endpoint, data: data);
            return await GetResponseAsync(httpWebRequest);
        }
        public async Task<T> PutAsync<T>(string endpoint, object data)
        {
            var response = await BuildAuthenticatedRequestAsync(httpMethod: "PUT", endpoint: endpoint, data: data);
            return UnwrapWebResponseInternal<T>(response);
        }
        /// <summary>
        /// As with Delete, data is appended to the URL as a path segment and no body is sent.
        /// </summary>
        public async Task<T> DeleteAsync<T>(string endpoint, object data)
        {
            var response = await BuildAuthenticatedRequestAsync(httpMethod: "DELETE", endpoint: endpoint, data: data);
            return UnwrapWebResponseInternal<T>(response);
        }
        /// <summary>
        /// Follows the same expiry rules as ValidateAccessToken: it returns true or throws.
        /// </summary>
        public async Task<bool> ValidateAccessTokenAsync()
        {
            bool isValid = true;

            if (null == AccessToken || true == string.IsNullOrWhiteSpace(AccessToken.TokenData) || DateTime.Now.ToUniversalTime() > AccessToken.ExpiryDateUtc)
            {
                var response = await this.GetAccessTokenAsync();
                if (null != response && true == response.IsAuthenticated)
                {
                    AccessToken = response;
                }
                else
                {
                    isValid = false;
                }
            }

            if (false == isValid)
            {
                throw new Exception("Could not generate Access Token");
            }
            return isValid;
        }
        #endregion
    }
}
