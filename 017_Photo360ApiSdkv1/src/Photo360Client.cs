/*
 * Wraps a JSON-over-HTTP API that uses bearer-token authentication and returns typed results to
 * callers. Login trades a username and password for a refresh token. Every Get and Post call, and
 * every Put or Delete through BuildAuthenticatedRequest, first runs ValidateAccessToken. When no
 * access token is held or the held one has expired, ValidateAccessToken uses the stored refresh
 * token, client id and secret to get a new one and caches it in AccessToken. Requests are built
 * with HttpWebRequest against BaseUrl and sent through GetResponse. Json.NET deserializes their
 * JSON bodies into the caller's type. HTTP errors come back as exceptions whose message is the
 * server's response body, and Get and Post reduce that body to its error message field when it
 * parses.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Reflection;
using Photo360.Api.Sdk.v1.DataObjects;
using DTOAuthRequest = TelvaRex.Api.Sdk.v1.DataObjects.DTOAuthRequest;

namespace Photo360.Api.Sdk.v1
{
    public class Photo360Client
    {


        /// <summary>
        /// Only stores the credentials; no network call happens until the first request, and
        /// BaseUrl and Proxy get defaults that can be reassigned before any call.
        /// </summary>
        public Photo360Client(string clientId, string clientSecret, string refreshToken)
        {
            RefreshToken = refreshToken;
            ClientId = clientId;
            ClientSecret = clientSecret;
            BaseUrl = "https://www.photo-service.example/api/v1/";
            Proxy = WebRequest.DefaultWebProxy;

            // ServicePointManager settings are static, so these lines affect every HTTP request in
            // the process, not only this client's: Nagle is off, POST bodies are sent without an
            // Expect: 100-continue handshake, and each host gets at most five concurrent
            // connections.
            ServicePointManager.UseNagleAlgorithm = false;
            ServicePointManager.Expect100Continue = false;
            ServicePointManager.DefaultConnectionLimit = 5;
        }

        #region [Properties]
        /// <summary>
        /// Null until the first authenticated call; ValidateAccessToken replaces it when it is
        /// missing, its TokenData is blank or its expiry has passed.
        /// </summary>
        public DTOAccessTokenResult AccessToken { get; set; }
        /// <summary>
        /// Required by GetAccessToken; Login returns a refresh token but does not store it here, so
        /// the caller has to assign it.
        /// </summary>
        public string RefreshToken { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string BaseUrl { get; set; }
        public IWebProxy Proxy { get; set; }
        #endregion [Properties]

        #region [Utility methods]

        /// <summary>
        /// Used only by GetAccessToken; the public request methods call JsonConvert directly.
        /// </summary>
        private T DeserializeObject<T>(String obj)
        {
            return JsonConvert.DeserializeObject<T>(obj.ToString());
        }


        /// <summary>
        /// Sends the request and returns the successful response; any WebException becomes a plain
        /// Exception, so callers never see HTTP status codes, only message text.
        /// </summary>
        private HttpWebResponse GetResponse(HttpWebRequest httpWebRequest)
        {

            try
            {
                return (HttpWebResponse)httpWebRequest.GetResponse();
            }
            catch (WebException x)
            {
                // No response object means a transport failure such as a name lookup error or a
                // timeout, so only the WebException text is available.
                if (x.Response == null)
                {
                    throw new Exception(x.Message);
                }
                using (WebResponse response = x.Response)
                {
                    HttpWebResponse resp = (HttpWebResponse)response;
                    using (Stream data = response.GetResponseStream())
                    {
                        // The error body is kept verbatim as the message so that GetMessage can
                        // later try to read it as a DTOErrorResult; a blank body falls back to the
                        // WebException text.
                        string text = new StreamReader(data).ReadToEnd();
                        if(String.IsNullOrWhiteSpace(text)){
                            text = x.Message;
                        }
                        throw new Exception(text);
                    }
                }
            }

        }

        /// <summary>
        /// Exchanges the stored refresh token, client id and secret for a new access token. It
        /// checks all three first so that a missing value fails locally, before any request is
        /// sent.
        /// </summary>
        private DTOAccessTokenResult GetAccessToken()
        {
            //Validate
            if (String.IsNullOrWhiteSpace(RefreshToken))
            {
                throw new Exception("Refresh Token must be specified. Please login using your credentials to retrieve a Refresh Token.");
            }

            if (String.IsNullOrWhiteSpace(ClientId))
            {
                throw new Exception("ClientId must be specified.");
            }

            if (String.IsNullOrWhiteSpace(ClientSecret))
            {
                throw new Exception("ClientSecret must be specified.");
            }
            var authRequest = new DTOAuthTokenRequest()
            {
                ClientId = ClientId,
                ClientSecret = ClientSecret,
                RefreshToken = RefreshToken
            };
            // Credentials go in the JSON body of a POST, so the request URL carries none of them.
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(BaseUrl + "Token");
            httpWebRequest.Proxy = Proxy;
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Method = "POST";

            using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
            {
                string json = JsonConvert.SerializeObject(authRequest);
                streamWriter.Write(json);
                streamWriter.Flush();
                streamWriter.Close();
            }

            HttpWebResponse httpResponse = GetResponse(httpWebRequest);
            var result = (object)null;
            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                result = streamReader.ReadToEnd();
            }

            // An explicit IsAuthenticated of false throws here, but a null deserialization result
            // is returned as is and ValidateAccessToken turns it into an exception.
            var deserializeResult = DeserializeObject<DTOAccessTokenResult>(result.ToString());

            if (deserializeResult != null)
            {
                if (!deserializeResult.IsAuthenticated)
                {
                    throw new Exception("Unable to generate an Access Token. Please login using your credentials to retrieve a new Refresh Token.");
                }
            }
            return deserializeResult;
        }

        /// <summary>
        /// Reduces an exception to the server's error text: if the message parses as a
        /// DTOErrorResult with a non-blank Message, that text is returned, otherwise the original
        /// message.
        /// </summary>
        private String GetMessage(Exception ex)
        {
            try
            {
                var result = JsonConvert.DeserializeObject<DTOErrorResult>(ex.Message);
                if (result != null)
                {
                    if (!String.IsNullOrWhiteSpace(result.Message))
                    {
                        return result.Message;
                    }
                }
                return ex.Message;
            }
            catch
            {
                // Message text that is not JSON makes Json.NET throw, and this fallback keeps the
                // original text.
                return ex.Message;
            }

        }
        #endregion [Utility methods]

        #region [Public Interface Methods]
        /// <summary>
        /// Same as the two-argument Get with no query parameters.
        /// </summary>
        public T Get<T>(String endpoint)
        {
            return Get<T>(endpoint, null);
        }

        /// <summary>
        /// Authenticates if needed, appends the properties of data as a query string, sends a GET
        /// and deserializes the JSON reply into T.
        /// </summary>
        public T Get<T>(String endpoint, Object data)
        {
            try
            {
                ValidateAccessToken();
                var requestStr = ToQuerystring(data);

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(BaseUrl + endpoint + requestStr);
                httpWebRequest.Proxy = Proxy;
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "GET";
                httpWebRequest.Headers["Authorization"] = "Bearer " + AccessToken.TokenData;
                // Timeout is in milliseconds: 50 × 60000 = 3,000,000 ms, which is 50 minutes, well
                // above HttpWebRequest's default of 100 seconds.
                httpWebRequest.Timeout = 50 * 60000;

                HttpWebResponse httpResponse = GetResponse(httpWebRequest);
                var result = (object)null;
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    result = streamReader.ReadToEnd();
                }

                return JsonConvert.DeserializeObject<T>(result.ToString());
            }
            catch (Exception ex)
            {
                // The original exception is kept as InnerException while the message becomes the
                // server's error text where it can be parsed; failures from ValidateAccessToken
                // are wrapped the same way.
                throw new Exception(GetMessage(ex), ex);
            }
        }

        /// <summary>
        /// Turns one non-null property value into its query-string text, choosing the form by the
        /// value's runtime type.
        /// </summary>
        private String SerializeValue(object propValue)
        {
            var result = String.Empty;

            // ToQuerystring skips null property values before calling this.
            if (propValue.GetType().BaseType == typeof(Enum))
            {
                // Enums are sent as their underlying number, so FileType.Photo360 becomes 1.
                result = Convert.ChangeType(propValue, Enum.GetUnderlyingType(propValue.GetType())).ToString();
            }
            else if (propValue.GetType() == typeof(DateTime))
            {
                var dateProp = (DateTime)propValue;
                //convert to string to preserve date
                dateProp = dateProp.ToUniversalTime();
                // The u format gives yyyy-MM-dd HH:mm:ssZ; ToUniversalTime treats a DateTime of
                // Kind Unspecified as local time when it converts.
                result = dateProp.ToString("u");
            }
            else
            {
                // Values are URL-encoded so characters such as & or spaces keep their meaning.
                result = Uri.EscapeDataString(propValue.ToString());
            }
            return result;
        }
        /// <summary>
        /// Builds the ?name=value&amp;… suffix from the public instance properties of data; a null
        /// argument gives an empty string.
        /// </summary>
        private String ToQuerystring(Object data)
        {
            if (data == null)
            {
                return String.Empty;
            }

            var typedObj = data;
            String result;
            try
            {
                // Properties with null values are dropped, but value types such as DateTime are
                // never null, so they are always sent; a DTODateRangeRequest yields
                // DateFrom=…&DateTo=….
                result = String.Join("&", typedObj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(x => x.GetValue(typedObj, null) != null).Select(x => x.Name + "=" + SerializeValue(x.GetValue(typedObj, null)))
                                            .ToArray());
            }
            catch (Exception ex)
            {
                // Any failure while reading or converting properties is written to the console and
                // yields no query string, so the request still goes out without parameters.
                System.Console.WriteLine(ex.ToString());
                result = String.Empty;
            }

            // The ? is added only when something was produced, so an object with no usable
            // properties leaves the URL unchanged.
            if (!String.IsNullOrWhiteSpace(result))
            {
                result = "?" + result;
            }
            else
            {
                result = String.Empty;
            }

            return result;
        }

        /// <summary>
        /// Posts username, password, client id and secret to the same Token endpoint that
        /// GetAccessToken uses; it needs no access token, and its errors are not passed through
        /// GetMessage.
        /// </summary>
        public DTOLoginResult Login(string username, string password)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(BaseUrl + "Token");
            httpWebRequest.Proxy = Proxy;
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Method = "POST";


            var authToken = new DTOAuthRequest()
            {
                Username = username,
                Password = password,
                ClientId = ClientId,
                ClientSecret = ClientSecret
            };

            using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
            {
                string json = JsonConvert.SerializeObject(authToken);
                streamWriter.Write(json);
                streamWriter.Flush();
                streamWriter.Close();
            }
            HttpWebResponse httpResponse = GetResponse(httpWebRequest);
            var result = (object)null;
            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                result = streamReader.ReadToEnd();
            }

            return JsonConvert.DeserializeObject<DTOLoginResult>(result.ToString());

        }

            #region [Internal]

        /// <summary>
        /// Ensures AccessToken holds a usable token before an authenticated request, fetching a new
        /// one through GetAccessToken when needed.
        /// </summary>
        private Boolean ValidateAccessToken()
        {
            Boolean result = true;
            // Expiry is compared in UTC with a strict greater-than, so a token whose expiry time
            // is exactly now is still used.
            if (AccessToken == null || String.IsNullOrWhiteSpace(AccessToken.TokenData) || DateTime.Now.ToUniversalTime() > AccessToken.ExpiryDateUtc)
            {
                var accessToken = GetAccessToken();
                // GetAccessToken already throws when IsAuthenticated is false, so this else branch
                // is reached only when it returns null.
                if (accessToken != null && accessToken.IsAuthenticated)
                {
                    AccessToken = accessToken;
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
            // Always true when the method returns, because failure is signalled only by the
            // exception.
            return result;

        }

        /// <summary>
        /// Like Get, but data is serialized as the JSON request body instead of the query string.
        /// </summary>
        public T Post<T>(String endpoint, Object data)
        {
            try
            {
                ValidateAccessToken();

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(BaseUrl + endpoint);
                httpWebRequest.Proxy = Proxy;
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                httpWebRequest.Headers["Authorization"] = "Bearer " + AccessToken.TokenData;
                httpWebRequest.Timeout = 50 * 60000;

            
                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {    
                    // A null data argument is serialized as the JSON literal null.
                    string json = JsonConvert.SerializeObject(data);
                    streamWriter.Write(json);
                    streamWriter.Flush();
                    streamWriter.Close();
                }
                HttpWebResponse httpResponse = GetResponse(httpWebRequest);
                var result = (object)null;
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    result = streamReader.ReadToEnd();
                }

                return JsonConvert.DeserializeObject<T>(result.ToString());

            }
             catch (Exception ex)
                {
                    throw new Exception(GetMessage(ex), ex);
                }
        }


        /// <summary>
        /// Sends a bodyless authenticated request and returns the response for Put and Delete to
        /// read.
        /// </summary>
        private HttpWebResponse BuildAuthenticatedRequest(String httpMethod, String endpoint, Object data)
        {
            ValidateAccessToken();

            // data is appended through its ToString as a path segment: endpoint Files with data 42
            // gives BaseUrl + Files/42, and null data leaves a trailing slash.
            var requestUrl = BaseUrl + endpoint + "/" + data;
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(requestUrl);
            httpWebRequest.Proxy = Proxy;
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Method = httpMethod;
            httpWebRequest.Headers["Authorization"] = "Bearer " + AccessToken.TokenData;
            httpWebRequest.Timeout = 50 * 60000;
            return GetResponse(httpWebRequest);
        }

        /// <summary>
        /// Unlike Get and Post, errors here are not passed through GetMessage, so the exception
        /// message is the raw response body.
        /// </summary>
        public T Put<T>(String endpoint, Object data)
        {
            var httpResponse = BuildAuthenticatedRequest("PUT", endpoint, data);
            var result = (object)null;
            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                result = streamReader.ReadToEnd();
            }

            return JsonConvert.DeserializeObject<T>(result.ToString());

        }


        /// <summary>
        /// Reads the body to the end and throws it away, for calls whose reply content is not
        /// needed.
        /// </summary>
        public void Put(String endpoint, Object data)
        {
            using (var streamReader = new StreamReader(BuildAuthenticatedRequest("PUT", endpoint, data).GetResponseStream()))
            {
                streamReader.ReadToEnd();
            }
        }

        /// <summary>
        /// Uses the same path-segment form as Put; the JSON reply is deserialized into T.
        /// </summary>
        public T Delete<T>(String endpoint, Object data)
        {
            var httpResponse = BuildAuthenticatedRequest("DELETE", endpoint, data);

            var result = (object)null;
            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                result = streamReader.ReadToEnd();
            }

            return JsonConvert.DeserializeObject<T>(result.ToString());

        }

        /// <summary>
        /// Discards the reply body; errors surface as raw-body exceptions from GetResponse.
        /// </summary>
        public void Delete(String endpoint, Object data)
        {
            using (var streamReader = new StreamReader(BuildAuthenticatedRequest("DELETE", endpoint, data).GetResponseStream()))
            {
                streamReader.ReadToEnd();
            }
        }

        #endregion [internal]
        #endregion [Public Methods]

    }
}
