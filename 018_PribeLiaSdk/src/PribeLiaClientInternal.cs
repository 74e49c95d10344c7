/*
 * Holds the shared HTTP plumbing for the API client: token handling, request building, and
 * response and error unwrapping over HttpWebRequest. Each public verb helper first makes sure an
 * access token is usable, refreshing it through the refresh_token grant when it is missing or near
 * expiry. It then builds the request, so the current token is copied into the Authorization
 * header. Request bodies and GET query strings are both produced by reflecting over public
 * properties into escaped name=value pairs. Replies are read whole and deserialized with UTC
 * dates, and any WebException becomes a plain Exception carrying the server's message when one can
 * be parsed.
 */
namespace PribeLia.Sdk
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Reflection;
	using System.Text;
	using System.Threading.Tasks;

	using Auth;
	using Common;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;

	public abstract class PribeLiaClientInternal
	{
		#region Constructors

		public PribeLiaClientInternal(string clientId, string clientSecret, string refreshToken)
		{
			// ServicePointManager settings are process-wide, so each construction changes them for
			// every HttpWebRequest in the application; the OR adds TLS 1.1 and 1.2 while keeping
			// the protocols already enabled.
			ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

			RefreshToken = refreshToken;
			ClientId = clientId;
			ClientSecret = clientSecret;

			// App settings override the built-in default addresses; API requests are built
			// relative to BaseUri, while token calls go straight to AuthUri.
			BaseUri = new Uri(System.Configuration.ConfigurationManager.AppSettings["PribeLiaApiAddress"] ?? "https://www.motorlistings.example/webapi/v1");
			AuthUri = new Uri(System.Configuration.ConfigurationManager.AppSettings["PribeLiaAuthAddress"] ?? "https://auth.motorlistings.example/token");

			Proxy = WebRequest.DefaultWebProxy;

			ServicePointManager.UseNagleAlgorithm = false;
			ServicePointManager.Expect100Continue = false;
			// Applies to service points created after this point, allowing five concurrent
			// connections per host.
			ServicePointManager.DefaultConnectionLimit = 5;
		}

		#endregion Constructors

		#region Members

		/// <summary>
		/// Only PopulateLoginRequest sets this, to the login username; the derived client puts it
		/// into every dealer endpoint path.
		/// </summary>
		protected string DealerCode { get; set; }

		#endregion Members

		#region Properties

		/// <summary>
		/// 1,800,000 ms is 30 minutes; it is applied to every request as HttpWebRequest.Timeout.
		/// </summary>
		private int DefaultRequestTimeoutMilliseconds { get; } = 1800000;

		/// <summary>
		/// Cleared before each token request and replaced only by a successful login or refresh;
		/// when it holds a non-blank token, that token is sent as the Authorization header.
		/// </summary>
		public DTOAccessTokenResult AccessToken { get; set; }

		/// <summary>
		/// Seeded by the constructor and replaced by a successful login; the refresh path reads it
		/// but does not update it.
		/// </summary>
		public string RefreshToken { get; set; }

		public string ClientId { get; set; }

		public string ClientSecret { get; set; }

		public Uri BaseUri { get; set; }

		public Uri AuthUri { get; set; }

		public IWebProxy Proxy { get; set; }

		#endregion Properties

		#region Login / AccessToken

		/// <summary>
		/// Sends the password grant to AuthUri. On success KeepTokens stores both tokens; otherwise
		/// the result is returned unstored, and AccessToken stays cleared by BuildLoginAuthRequest.
		/// </summary>
		public DTOAccessTokenResult Login(string username, string password)
		{
			var requestData = PopulateLoginRequest(username, password);
			var request = BuildLoginAuthRequest(requestData);

			var response = GetResponse(request);

			return KeepTokens(UnwrapWebResponseInternal<DTOAccessTokenResult>(response));
		}

		/// <summary>
		/// A result is kept only when both tokens are non-blank, and IsAuthenticated is set only in
		/// that case; a partial result is returned without being flagged or stored.
		/// </summary>
		private DTOAccessTokenResult KeepTokens(DTOAccessTokenResult result)
		{
			if (result != null && !string.IsNullOrWhiteSpace(result.AccessToken) && !string.IsNullOrWhiteSpace(result.RefreshToken))
			{
				result.IsAuthenticated = true;

				this.AccessToken = result;
				this.RefreshToken = result.RefreshToken;
			}

			return result;
		}

		/// <summary>
		/// Like Login, the async login stores the token and the refresh token when both came back.
		/// </summary>
		public async Task<DTOAccessTokenResult> LoginAsync(string username, string password)
		{
			var requestData = PopulateLoginRequest(username, password);
			var request = BuildLoginAuthRequest(requestData);

			var response = await GetResponseAsync(request);

			return KeepTokens(UnwrapWebResponseInternal<DTOAccessTokenResult>(response));
		}

		private DTOAuthTokenRequest PopulateLoginRequest(string username, string password)
		{
			// DealerCode is assigned before the check, so a blank username still overwrites it
			// before the exception is thrown.
			DealerCode = username;

			if (string.IsNullOrWhiteSpace(username))
			{
				throw new ArgumentOutOfRangeException("Username must be populated");
			}

			DTOAuthTokenRequest result = new DTOAuthTokenRequest
			{
				GrantType = "password",
				Username = username,
				Password = password,
				ClientId = ClientId,
				ClientSecret = ClientSecret,
				RefreshToken = string.Empty
			};

			return result;
		}

		/// <summary>
		/// Clearing AccessToken first keeps BuildRequestInternal from attaching an Authorization
		/// header to the token call, and leaves no stale token if the call fails.
		/// </summary>
		private HttpWebRequest BuildLoginAuthRequest(DTOAuthTokenRequest requestData)
		{
			AccessToken = null;

			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(AuthUri);

			BuildRequestInternal("POST", httpWebRequest);

			BuildRequestData(httpWebRequest, requestData);

			return httpWebRequest;
		}

		/// <summary>
		/// Exchanges RefreshToken for a new access token; the refresh token in the response is not
		/// stored.
		/// </summary>
		private DTOAccessTokenResult GetAccessToken()
		{
			var request = BuildGetAccessTokenRequestInternal();
			var response = GetResponse(request);

			return CheckAccessTokenIsValid(response);
		}

		private async Task<DTOAccessTokenResult> GetAccessTokenAsync()
		{
			var request = BuildGetAccessTokenRequestInternal();
			var response = await GetResponseAsync(request);

			return CheckAccessTokenIsValid(response);
		}

		/// <summary>
		/// A non-null result without an access token throws here; a null result passes through for
		/// ValidateAccessToken to reject.
		/// </summary>
		private DTOAccessTokenResult CheckAccessTokenIsValid(HttpWebResponse httpResponse)
		{
			DTOAccessTokenResult result = UnwrapWebResponseInternal<DTOAccessTokenResult>(httpResponse);

			if (result != null && string.IsNullOrWhiteSpace(result.AccessToken))
			{
				throw new Exception("Unable to generate an Access Token. Please login using your credentials to retrieve a new Refresh Token.");
			}

			return result;
		}

		private HttpWebRequest BuildGetAccessTokenRequestInternal()
		{
			// Each prerequisite is checked before any request is built, so a client constructed
			// without a refresh token must log in first.
			if (string.IsNullOrWhiteSpace(RefreshToken))
			{
				throw new Exception("Refresh Token must be specified. Please login using your credentials to retrieve a Refresh Token.");
			}

			if (string.IsNullOrWhiteSpace(ClientId))
			{
				throw new Exception("ClientId must be specified.");
			}

			if (string.IsNullOrWhiteSpace(ClientSecret))
			{
				throw new Exception("ClientSecret must be specified.");
			}

			DTOAuthTokenRequest requestData = new DTOAuthTokenRequest
			{
				GrantType = "refresh_token",
				Username = string.Empty,
				Password = string.Empty,
				ClientId = ClientId,
				ClientSecret = ClientSecret,
				RefreshToken = RefreshToken
			};

			HttpWebRequest httpWebRequest = BuildLoginAuthRequest(requestData);

			return httpWebRequest;
		}

		/// <summary>
		/// Returns true or throws; it never returns false. With ExpiryDate at 12:00 UTC, a call at
		/// 11:56 UTC sees 12:01 &gt; 12:00 and refreshes, while a call at 11:54 keeps the current
		/// token.
		/// </summary>
		private bool ValidateAccessToken()
		{
			bool isValid = true;

			// Refreshes 5 minutes before expiry, comparing UTC time against ExpiryDate, which
			// deserialization marks as UTC.
			if (AccessToken == null || string.IsNullOrWhiteSpace(AccessToken.AccessToken) || (DateTime.UtcNow.AddMinutes(5) > AccessToken.ExpiryDate))
			{
				var token = GetAccessToken();

				if (token != null && !string.IsNullOrWhiteSpace(token.AccessToken))
				{
					AccessToken = token;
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

		/// <summary>
		/// Has the same contract as ValidateAccessToken, but the refresh starts only once the
		/// current UTC time has passed ExpiryDate, with no five-minute margin.
		/// </summary>
		private async Task<bool> ValidateAccessTokenAsync()
		{
			bool isValid = true;

			if (AccessToken == null || string.IsNullOrWhiteSpace(AccessToken.AccessToken) || (DateTime.Now.ToUniversalTime() > AccessToken.ExpiryDate))
			{
				var token = await GetAccessTokenAsync();

				if (token != null && !string.IsNullOrWhiteSpace(token.AccessToken))
				{
					AccessToken = token;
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

		#endregion Login / AccessToken

		#region Get

		/// <summary>
		/// The public properties of data become the query string appended to the endpoint; null
		/// data adds nothing.
		/// </summary>
		private HttpWebRequest BuildGetRequestInternal(string endpoint, object data)
		{
			var queryString = ToQuerystring(data);

			return BuildRequestInternal("GET", endpoint + queryString);
		}

		public T Get<T>(string endpoint)
		{
			return Get<T>(endpoint, null);
		}

		public T Get<T>(string endpoint, object data)
		{
			// Must run before the request is built, because BuildRequestInternal copies the token
			// into the Authorization header at build time; Post, Put and Delete keep the same
			// order.
			ValidateAccessToken();

			var request = BuildGetRequestInternal(endpoint, data);
			var response = GetResponse(request);

			return UnwrapWebResponseInternal<T>(response);
		}

		public async Task<T> GetAsync<T>(string endpoint)
		{
			return await GetAsync<T>(endpoint, null);
		}

		public async Task<T> GetAsync<T>(string endpoint, object data)
		{
			await ValidateAccessTokenAsync();

			var request = BuildGetRequestInternal(endpoint, data);
			var response = await GetResponseAsync(request);

			return UnwrapWebResponseInternal<T>(response);
		}

		#endregion Get

		#region Post

		private HttpWebRequest BuildPostRequestInternal(string endpoint, object data)
		{
			var httpWebRequest = BuildRequestInternal("POST", endpoint);

			BuildRequestData(httpWebRequest, data);

			return httpWebRequest;
		}

		/// <summary>
		/// The body is form-encoded, not JSON: public properties become name=value pairs joined by
		/// '&amp;', with URL escaping. The JSON string is built but not sent.
		/// </summary>
		private void BuildRequestData<T>(HttpWebRequest httpWebRequest, T data)
		{
			var json = JsonConvert.SerializeObject(data);

			// Encoded as UTF-8.
			byte[] bytes = System.Text.Encoding.UTF8.GetBytes(this.ToQuerystring(data).TrimStart('?'));
			// Escaping leaves only ASCII, so the byte count equals the string length;
			// ContentLength has to be set before the request stream is opened.
			httpWebRequest.ContentLength = bytes.Length;
			using (Stream requestStream = httpWebRequest.GetRequestStream())
			{
				requestStream.Write(bytes, 0, bytes.Length);
			}
		}

		/// <summary>
		/// Sends data as a form-encoded body; T is the type the reply is deserialized into, and
		/// object is enough when the reply is ignored.
		/// </summary>
		public T Post<T>(string endpoint, object data)
		{
			ValidateAccessToken();

			var request = BuildPostRequestInternal(endpoint, data);
			var response = GetResponse(request);

			return UnwrapWebResponseInternal<T>(response);
		}

		public async Task<T> PostAsync<T>(string endpoint, object data)
		{
			await ValidateAccessTokenAsync();

			var request = BuildPostRequestInternal(endpoint, data);
			var response = await GetResponseAsync(request);

			return UnwrapWebResponseInternal<T>(response);
		}

		#endregion Post

		#region Put

		private HttpWebRequest BuildPutRequestInternal(string endpoint, object data)
		{
			var httpWebRequest = BuildRequestInternal("PUT", endpoint);

			BuildRequestData(httpWebRequest, data);

			return httpWebRequest;
		}

		public T Put<T>(string endpoint, object data)
		{
			ValidateAccessToken();

			var request = BuildPutRequestInternal(endpoint, data);
			var response = GetResponse(request);

			return UnwrapWebResponseInternal<T>(response);
		}

		public async Task<T> PutAsync<T>(string endpoint, object data)
		{
			await ValidateAccessTokenAsync();

			var request = BuildPutRequestInternal(endpoint, data);
			var response = await GetResponseAsync(request);

			return UnwrapWebResponseInternal<T>(response);
		}

		#endregion Put

		#region Delete

		private HttpWebRequest BuildDeleteRequestInternal(string endpoint)
		{
			HttpWebRequest httpWebRequest = BuildRequestInternal("DELETE", endpoint);

			return httpWebRequest;
		}

		public T Delete<T>(string endpoint, object data)
		{
			ValidateAccessToken();

			var request = BuildDeleteRequestInternal(endpoint);
			var response = GetResponse(request);

			return UnwrapWebResponseInternal<T>(response);
		}

		public async Task<T> DeleteAsync<T>(string endpoint, object data)
		{
			await ValidateAccessTokenAsync();

			var request = BuildDeleteRequestInternal(endpoint);
			var response = await GetResponseAsync(request);

			return UnwrapWebResponseInternal<T>(response);
		}

		#endregion Delete

		#region Internal

		/// <summary>
		/// Builds "?name=value&amp;..." from public instance properties, e.g. Quantity=2 gives
		/// "?Quantity=2". Properties with a null value are left out.
		/// </summary>
		private string ToQuerystring(object data)
		{
			// Null data yields an empty string, so a GET with no data calls the bare endpoint.
			if (data == null)
			{
				return string.Empty;
			}

			string output;

			try
			{
				// Names and values are both percent-escaped, so a value like A&B is sent as A%26B
				// and cannot split the pair list.
				output = string.Join("&", data.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
					.Where(x => x.GetValue(data, null) != null)
					.Select(x => Uri.EscapeDataString(GetPropertyName(x)) + "=" + Uri.EscapeDataString(FormatPropertyValue(x.GetValue(data, null)))
					));
			}
			catch (Exception ex)
			{
				// A reflection or formatting failure is written to the console and rethrown
				// unchanged.
				Console.WriteLine(ex.Message);
				throw;
			}

			if (!string.IsNullOrWhiteSpace(output))
			{
				output = $"?{output}";
			}
			else
			{
				output = string.Empty;
			}

			return output;
		}

		/// <summary>
		/// The caller must pass a non-null value, which ToQuerystring ensures by filtering nulls
		/// first. Enums become their numeric value, so VehicleProductActionType.Add gives "1".
		/// DateTime values are converted to UTC in the "u" pattern, and anything else uses ToString
		/// with the current culture.
		/// </summary>
		internal static string FormatPropertyValue(object propValue)
		{
			string propValueString = string.Empty;

			if (propValue.GetType().BaseType == typeof(Enum))
			{
				propValueString = Convert.ChangeType(propValue, Enum.GetUnderlyingType(propValue.GetType())).ToString();
			}
			else if (propValue.GetType() == typeof(DateTime))
			{
				DateTime dt = (DateTime)propValue;

				dt = dt.ToUniversalTime();

				propValueString = dt.ToString("u");
			}
			else
			{
				propValueString = propValue.ToString();
			}

			return propValueString;
		}

		internal static string GetPropertyName(PropertyInfo pi)
		{
			string jsonPropertyName = pi.Name;

			// JsonProperty can appear at most once on a member, so SingleOrDefault finds it or
			// returns null.
			var customAttribute = pi.CustomAttributes.SingleOrDefault(x => x.AttributeType == typeof(Newtonsoft.Json.JsonPropertyAttribute));

			if (customAttribute != null)
			{
				// Uses the PropertyName named argument, else the constructor argument, else the
				// property name.
				var namedArgument = customAttribute.NamedArguments.SingleOrDefault(x => x.MemberName == "PropertyName");
				// When PropertyName is absent, SingleOrDefault returns a default named argument
				// whose TypedValue.Value is null, which lets the fallback chain continue.
				jsonPropertyName = (namedArgument.TypedValue.Value ?? customAttribute.ConstructorArguments.FirstOrDefault().Value ?? pi.Name).ToString();
			}

			return jsonPropertyName;
		}

		/// <summary>
		/// Reads the body to the end, then deserializes it with dates marked as UTC; the response
		/// is disposed in finally whether deserialization succeeds or throws.
		/// </summary>
		private T UnwrapWebResponseInternal<T>(HttpWebResponse httpResponse)
		{
			try
			{
				object responseFromServer = null;

				using (StreamReader sr = new StreamReader(httpResponse.GetResponseStream()))
				{
					responseFromServer = sr.ReadToEnd();
				}

				JsonSerializerSettings settings = new JsonSerializerSettings
				{
					DateTimeZoneHandling = DateTimeZoneHandling.Utc
				};

				return JsonConvert.DeserializeObject<T>(responseFromServer.ToString(), settings);
			}
			finally
			{
				if (httpResponse != null)
				{
					httpResponse.Dispose();
				}
			}
		}

		private HttpWebRequest BuildRequestInternal(string httpMethod, string endpointIn)
		{
			// Drops one leading slash and adds a slash after BaseUri when it lacks one, so a base
			// ending in /v1 with "/dealers/X" gives .../v1/dealers/X.
			string BuildEndpoint(string endpoint)
			{
				if (endpoint.StartsWith("/"))
				{
					endpoint = endpoint.Substring(1);
				}

				string appendChar = "";
				if (!BaseUri.ToString().EndsWith("/"))
				{
					appendChar = "/";
				}

				return BaseUri + appendChar + endpoint;
			}

			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(BuildEndpoint(endpointIn));

			BuildRequestInternal(httpMethod, httpWebRequest);

			return httpWebRequest;
		}

		private void BuildRequestInternal(string httpMethod, HttpWebRequest httpWebRequest)
		{
			httpWebRequest.Proxy = Proxy;
			// Every request, including GET and the token call, is marked form-encoded, matching
			// the bodies that BuildRequestData writes.
			httpWebRequest.ContentType = "application/x-www-form-urlencoded";
			httpWebRequest.Method = httpMethod;
			httpWebRequest.Timeout = DefaultRequestTimeoutMilliseconds;

			if (!string.IsNullOrWhiteSpace(AccessToken?.AccessToken))
			{
				// The raw token string is sent with no scheme prefix.
				httpWebRequest.Headers["Authorization"] = AccessToken.AccessToken;
			}
		}

		/// <summary>
		/// Exceptions other than WebException propagate untouched; UnwrapWebException always
		/// throws, so the null return is never reached.
		/// </summary>
		private HttpWebResponse GetResponse(HttpWebRequest httpWebRequest)
		{
			try
			{
				return (HttpWebResponse)httpWebRequest.GetResponse();
			}
			catch (WebException webEx)
			{
				UnwrapWebException(webEx);
				return null;
			}
		}

		private async Task<HttpWebResponse> GetResponseAsync(HttpWebRequest httpWebRequest)
		{
			try
			{
				return (HttpWebResponse)await httpWebRequest.GetResponseAsync();
			}
			catch (WebException webEx)
			{
				UnwrapWebException(webEx);
				return null;
			}
		}

		private void UnwrapWebException(WebException ex)
		{
			// A WebException with no response, such as a timeout or DNS failure, is rethrown
			// with its own message.
			if (ex.Response == null)
			{
				throw new Exception(GetExceptionMessage(ex.Message), ex);
			}

			// The server's error body is read as text and passed through GetExceptionMessage; an
			// empty body falls back to the WebException message plus the HTTP status description.
			// The exception thrown here does not wrap the original one.
			using (var resp = ex.Response)
			{
				var httpResponse = (HttpWebResponse)resp;

				using (var data = resp.GetResponseStream())
				{
					string message = new StreamReader(data).ReadToEnd();

					if (string.IsNullOrWhiteSpace(message))
					{
						message = ex.Message + ": " + httpResponse.StatusDescription;
					}

					throw new Exception(GetExceptionMessage(message));
				}
			}
		}

		private string GetMessage(Exception ex)
		{
			return GetExceptionMessage(ex.Message);
		}

		/// <summary>
		/// Treats the text as a JSON API result when possible: with Message "Invalid stock" and two
		/// errors, the output is "Invalid stock - " followed by both ErrorDisplay values on
		/// separate lines. Text that is not JSON, or has no Message, is returned unchanged, because
		/// parse failures are swallowed.
		/// </summary>
		private string GetExceptionMessage(string message)
		{
			string output = message;

			try
			{
				var apiResult = JsonConvert.DeserializeObject<DTOApiResult>(message);

				if (apiResult != null && !string.IsNullOrWhiteSpace(apiResult.Message))
				{
					string additionalErrors = string.Empty;

					if (apiResult.Errors != null)
					{
						additionalErrors = " - " + string.Join(Environment.NewLine, apiResult.Errors.Select(x => x.ErrorDisplay));
					}

					output = apiResult.Message + additionalErrors;
				}
			}
			catch
			{
			}

			return output;
		}

		#endregion Internal
	}
}
