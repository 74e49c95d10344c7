/*
 * Reads report rows from the Analytics Data API with a service account. GetAccessToken builds an
 * RS256-signed JWT from the account's JSON key and exchanges it at the OAuth token endpoint. The
 * GoogleOAuthToken it returns is then passed to GetDataGA4, which posts the serialized
 * RunReportRequest and maps the response rows. Both methods share one static HttpClient and block
 * on its async calls. PageViews and GoogleOAuthToken are plain property holders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using GarveRo.Core.Common.Session;
using Google.Analytics.Data.V1Beta;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Welvorio.Package.Core.BusinessRules.Advertising
{
    /// <summary>
    /// Views of one page, source or city in a Google Analytics (GA4) report.
    /// </summary>
    public class PageViews
    {
        public PageViews()
        {
        }

        public PageViews(string context, int total, int unique, int sessions, int users, decimal averageTimeOnPage)
        {
            Context = context;
            Total = total;
            Unique = unique;
            Sessions = sessions;
            Users = users;
            AverageTimeOnPage = averageTimeOnPage;
        }

        public string Context { get; set; }
        /// <summary>
        /// The second dimension's value when a report asks for two.
        /// </summary>
        public string Context2 { get; set; }
        public string PagePath { get; set; }
        public int Total { get; set; }
        public int Unique { get; set; }
        public int Sessions { get; set; }
        public int Users { get; set; }
        public decimal AverageTimeOnPage { get; set; }
    }

    /// <summary>
    /// An OAuth access token for the Google APIs and when it stops being valid (UTC).
    /// </summary>
    public class GoogleOAuthToken
    {
        public string AccessToken { get; set; }
        public DateTime ExpiryDate { get; set; }
    }

    /// <summary>
    /// Reads GA4 reports through the Analytics Data API with a service account's token.
    /// </summary>
    public class GA4Helper
    {
        private const string TokenUrl = "https://oauth2.googleapis.com/token";
        private const string ReportUrl = "https://analyticsdata.googleapis.com/v1beta/{0}:runReport";
        private const string Scope = "https://www.googleapis.com/auth/analytics.readonly";

        /// <summary>
        /// One client serves every instance and both requests; the bearer header is set on each
        /// request message rather than as a default header, so the shared client keeps no per-token
        /// state.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();

        public GA4Helper(UserSessionContextBase userSession)
        {
            CurrentUserSession = userSession;
        }

        public UserSessionContextBase CurrentUserSession { get; private set; }

        /// <summary>
        /// Exchanges a signed JWT, made from the service account's JSON key, for an access token.
        /// </summary>
        public GoogleOAuthToken GetAccessToken(string serviceAccountJson)
        {
            JObject account = JObject.Parse(serviceAccountJson);
            // Whole seconds since the Unix epoch, as the JWT iat and exp claims expect; exp is set
            // 3600 seconds later, so the assertion is valid for one hour.
            long now = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            string header = Base64Url(Encoding.UTF8.GetBytes("{\"alg\":\"RS256\",\"typ\":\"JWT\"}"));
            string claims = Base64Url(Encoding.UTF8.GetBytes(new JObject(
                new JProperty("iss", (string)account["client_email"]), new JProperty("scope", Scope),
                new JProperty("aud", TokenUrl), new JProperty("iat", now), new JProperty("exp", now + 3600)).ToString(Formatting.None)));

            string pem = (string)account["private_key"];
            // Turns PEM into DER: lines starting with "-----" are dropped and the trimmed
            // remainder is joined before base64 decoding; the import below needs the key in PKCS#8
            // form.
            byte[] der = Convert.FromBase64String(string.Concat(pem.Split('\n').Where(l => !l.StartsWith("-----")).Select(l => l.Trim())));
            byte[] signature;
            using (RSACng rsa = new RSACng(CngKey.Import(der, CngKeyBlobFormat.Pkcs8PrivateBlob)))
            {
                // The signed input is the base64url header and claims joined by a dot, as ASCII;
                // RS256 means SHA-256 with PKCS#1 v1.5 padding.
                signature = rsa.SignData(Encoding.ASCII.GetBytes(header + "." + claims), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            }

            // Blocking on .Result holds the calling thread until the token endpoint replies.
            HttpResponseMessage response = Client.PostAsync(TokenUrl, new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "grant_type", "urn:ietf:params:oauth:grant-type:jwt-bearer" },
                { "assertion", header + "." + claims + "." + Base64Url(signature) }
            })).Result;
            // EnsureSuccessStatusCode throws on a non-2xx status, so a rejected assertion surfaces
            // as an exception rather than as an empty token.
            JObject token = JObject.Parse(response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result);
            // Expiry is counted from when the reply is read, e.g. expires_in 3600 gives the
            // current UTC time plus one hour.
            return new GoogleOAuthToken
            {
                AccessToken = (string)token["access_token"],
                ExpiryDate = DateTime.UtcNow.AddSeconds((int)token["expires_in"])
            };
        }

        /// <summary>
        /// Runs the report and returns its rows (none when the report is empty).
        /// </summary>
        public List<Row> GetDataGA4(GoogleOAuthToken token, RunReportRequest request)
        {
            // Camel-case names make the request's properties serialize as camel-case JSON fields,
            // and null properties are left out of the body; the same settings read the rows back.
            JsonSerializerSettings settings = new JsonSerializerSettings
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver(),
                NullValueHandling = NullValueHandling.Ignore
            };
            // request.Property is put in place of {0}, so a value P posts to
            // ".../v1beta/P:runReport".
            using (HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Post, string.Format(ReportUrl, request.Property)))
            {
                message.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token.AccessToken);
                message.Content = new StringContent(JsonConvert.SerializeObject(request, settings), Encoding.UTF8, "application/json");
                HttpResponseMessage response = Client.SendAsync(message).Result;
                JObject report = JObject.Parse(response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result);
                // When the reply has no "rows" key, ?. yields null and ?? substitutes a new empty
                // list.
                return report["rows"]?.ToObject<List<Row>>(JsonSerializer.Create(settings)) ?? new List<Row>();
            }
        }

        private static string Base64Url(byte[] bytes)
        {
            // Turns standard base64 into base64url, as JWT requires: padding is removed, '+'
            // becomes '-' and '/' becomes '_', so "ab+/==" becomes "ab-_".
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
