/*
 * Sends Graph API requests over one shared HttpClient, blocking until each answer arrives, and
 * turns each JSON body into the Facebook SDK's JsonObject and JsonArray values. Get and Delete put
 * the access token in the query string, while Post and Batch send it as a form field; Post
 * switches to a multipart upload when any field is a FacebookMediaObject. Every request passes
 * through Send, which maps transport failures to WebExceptionWrapper and a body holding an "error"
 * object to a Facebook exception. Batch posts one request that holds all sub-requests and parses
 * each sub-answer's body itself, so a failed sub-request comes back as data, not as an exception.
 */
using Facebook;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    /// <summary>
    /// Sends the Facebook advertising manager's Graph API requests over HTTPS. Paths are relative
    /// to the Graph host (e.g. "v19.0/123?fields=id") or absolute paging links. Results come back
    /// as the SDK's JsonObject / JsonArray; a Graph error is thrown as FacebookOAuthException (for
    /// an "OAuthException") or FacebookApiException, a failed connection as WebExceptionWrapper.
    /// </summary>
    internal class FacebookIntegrationHelper
    {
        const string GraphUrl = "https://graph.facebook.com/";
        /// <summary>
        /// Shared by every instance and every call. No timeout is set here, so the HttpClient
        /// default applies, and an expiry surfaces as the TaskCanceledException that Send handles.
        /// </summary>
        static readonly HttpClient _httpClient = new HttpClient();

        public FacebookIntegrationHelper(List<string> accessTokens)
        {
            // The list is kept as given, so later changes made by the caller are seen when Delete
            // reads the primary token.
            AccessTokens = accessTokens;
        }

        /// <summary>
        /// The tokens in use, the primary one first.
        /// </summary>
        public List<string> AccessTokens { get; }

        public T Get<T>(string path, string accessToken) where T : class
        {
            // The parsed body is cast to T, so asking for JsonObject when the body is an array
            // throws InvalidCastException.
            return (T)Send(System.Net.Http.HttpMethod.Get, AddAccessToken(GetUrl(path), accessToken), null);
        }

        /// <summary>
        /// Deletes the object at the path with the primary token; the answer holds "success".
        /// </summary>
        public object Delete(string path)
        {
            // With no tokens the primary token is null, and the url then gets an empty
            // access_token value.
            return Send(System.Net.Http.HttpMethod.Delete, AddAccessToken(GetUrl(path), FacebookHelper.GetPrimaryToken(AccessTokens)), null);
        }

        /// <summary>
        /// Posts the parameters (an ExpandoObject or an object's properties) as form fields; a
        /// FacebookMediaObject field makes it a multipart upload.
        /// </summary>
        public JsonObject Post(string path, object parameters, string accessToken)
        {
            IDictionary<string, object> fields = GetFields(parameters);
            HttpContent content;
            if (HasMediaObject(fields))
            {
                MultipartFormDataContent multipart = new MultipartFormDataContent();
                // A null token is sent as an empty value, so the access_token part is always
                // present.
                multipart.Add(new StringContent(accessToken ?? string.Empty), "access_token");
                foreach (KeyValuePair<string, object> field in fields)
                {
                    if (field.Value is FacebookMediaObject media)
                    {
                        // A media object with no bytes is sent as an empty file part; its content
                        // type and file name are carried on that part.
                        ByteArrayContent file = new ByteArrayContent(media.GetValue() ?? new byte[0]);
                        file.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(media.ContentType);
                        multipart.Add(file, field.Key, media.FileName);
                    }
                    else
                    {
                        multipart.Add(new StringContent(ToFieldValue(field.Value)), field.Key);
                    }
                }
                content = multipart;
            }
            else
            {
                // The token goes first, then each field as text formatted by ToFieldValue.
                content = new FormUrlEncodedContent(ToFormFields(fields, accessToken ?? string.Empty));
            }
            // A body that is an array instead of an object makes this cast throw.
            return (JsonObject)Send(System.Net.Http.HttpMethod.Post, GetUrl(path), content);
        }

        /// <summary>
        /// Sends the requests as one Graph batch; each result is the parsed body of its request
        /// (an "error" object when that request failed), null when the Graph gave no answer.
        /// </summary>
        public JsonArray Batch(List<FacebookBatchParameter> batchParameters, string accessToken)
        {
            JArray batch = new JArray();
            foreach (FacebookBatchParameter parameter in batchParameters)
            {
                JObject request = new JObject();
                // Method names are upper-cased, so HttpMethod.Post becomes "POST".
                request["method"] = parameter.HttpMethod.ToString().ToUpperInvariant();
                request["relative_url"] = parameter.Path;
                if (parameter.Parameters != null)
                {
                    // A sub-request's own fields are form-encoded into its body without a token,
                    // because ToFormFields skips the token when given null; the outer request
                    // carries the token once.
                    request["body"] = new FormUrlEncodedContent(ToFormFields(GetFields(parameter.Parameters), null)).ReadAsStringAsync().GetAwaiter().GetResult();
                }
                batch.Add(request);
            }

            // The sub-requests travel as compact JSON in the batch field.
            Dictionary<string, string> fields = new Dictionary<string, string> { { "access_token", accessToken ?? string.Empty }, { "batch", batch.ToString(Formatting.None) } };
            JsonArray responses = (JsonArray)Send(System.Net.Http.HttpMethod.Post, GraphUrl, new FormUrlEncodedContent(fields));
            JsonArray results = new JsonArray();
            foreach (object response in responses)
            {
                JsonObject item = response as JsonObject;
                // Results keep the order of the requests. An answer that is not an object, or that
                // has no string body, yields null, and a body holding an error is returned parsed
                // instead of thrown.
                results.Add(item != null && item.TryGetValue("body", out object body) && body is string text ? Parse(text) : null);
            }
            return results;
        }

        static string GetUrl(string path)
        {
            return path.StartsWith("http", StringComparison.OrdinalIgnoreCase) ? path : GraphUrl + path.TrimStart('/');
        }

        static string AddAccessToken(string url, string accessToken)
        {
            // A url that already holds an access_token parameter anywhere is returned as it is, so
            // a token carried in an absolute link is not replaced.
            if (url.IndexOf("access_token=", StringComparison.Ordinal) >= 0)
            {
                return url;
            }
            // The token is escaped and joined with & or ?; for example, "v19.0/me?fields=id" with
            // the token abc ends in "?fields=id&access_token=abc".
            return url + (url.Contains("?") ? "&" : "?") + "access_token=" + Uri.EscapeDataString(accessToken ?? string.Empty);
        }

        static object Send(System.Net.Http.HttpMethod method, string url, HttpContent content)
        {
            string text;
            HttpStatusCode status;
            try
            {
                // GetAwaiter().GetResult() blocks the caller and rethrows the original exception,
                // not an AggregateException, which lets the catch clauses below match. The using
                // blocks dispose the request, its content and the response.
                using (HttpRequestMessage request = new HttpRequestMessage(method, url) { Content = content })
                using (HttpResponseMessage response = _httpClient.SendAsync(request).GetAwaiter().GetResult())
                {
                    status = response.StatusCode;
                    text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                }
            }
            catch (HttpRequestException ex)
            {
                // Transport failures become a ConnectFailure WebException, wrapped for callers.
                throw new WebExceptionWrapper(new WebException(ex.Message, ex, WebExceptionStatus.ConnectFailure, null));
            }
            catch (TaskCanceledException ex)
            {
                // HttpClient reports an expired timeout by cancelling the task, so this case maps
                // to Timeout.
                throw new WebExceptionWrapper(new WebException(ex.Message, ex, WebExceptionStatus.Timeout, null));
            }

            object result;
            try
            {
                // The status code is not checked; failure is read from the body. The status
                // appears only in the message when the body is not JSON; for example, a 502 page
                // gives "The Graph API answered 502 without JSON."
                result = Parse(text);
            }
            catch (JsonReaderException ex)
            {
                throw new FacebookApiException(string.Format("The Graph API answered {0} without JSON.", (int)status), ex);
            }

            // Only an object body whose "error" value is itself an object counts as a failure. A
            // type of "OAuthException" picks FacebookOAuthException, and any other or missing type
            // picks FacebookApiException.
            if (result is JsonObject json && json.TryGetValue("error", out object value) && value is JsonObject error)
            {
                // A missing message gives an empty one, and a missing error_user_msg leaves
                // ErrorUserMsg null.
                string message = error.TryGetValue("message", out object text1) ? Convert.ToString(text1) : string.Empty;
                FacebookApiException exception = error.TryGetValue("type", out object type) && "OAuthException".Equals(type)
                    ? new FacebookOAuthException(message)
                    : new FacebookApiException(message);
                exception.ErrorUserMsg = error.TryGetValue("error_user_msg", out object userMessage) ? Convert.ToString(userMessage) : null;
                throw exception;
            }
            return result;
        }

        static object Parse(string text)
        {
            // DateParseHandling.None keeps date-like strings, such as date_start values, as
            // strings instead of DateTime.
            using (JsonTextReader reader = new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None })
            {
                return ToResultValue(JToken.ReadFrom(reader));
            }
        }

        static object ToResultValue(JToken token)
        {
            // Recurses through objects and arrays; JSON objects become JsonObject keyed by
            // property name, and arrays become JsonArray in the same order.
            switch (token.Type)
            {
                case JTokenType.Object:
                    JsonObject result = new JsonObject();
                    foreach (JProperty property in ((JObject)token).Properties())
                    {
                        result[property.Name] = ToResultValue(property.Value);
                    }
                    return result;
                case JTokenType.Array:
                    JsonArray items = new JsonArray();
                    foreach (JToken item in (JArray)token)
                    {
                        items.Add(ToResultValue(item));
                    }
                    return items;
                default:
                    // Any other token is a JValue, and its raw value is returned: strings,
                    // booleans, null, and numbers in the types Json.NET read them as, typically
                    // long for integers and double for fractions.
                    return ((JValue)token).Value;
            }
        }

        static IDictionary<string, object> GetFields(object parameters)
        {
            // A dictionary, such as an ExpandoObject, is used as it is. Any other object gives its
            // public properties through reflection, and null gives no fields.
            if (parameters is IDictionary<string, object> dictionary)
            {
                return dictionary;
            }
            Dictionary<string, object> fields = new Dictionary<string, object>();
            if (parameters != null)
            {
                foreach (PropertyInfo property in parameters.GetType().GetProperties())
                {
                    fields[property.Name] = property.GetValue(parameters);
                }
            }
            return fields;
        }

        static bool HasMediaObject(IDictionary<string, object> fields)
        {
            // One media value anywhere is enough to switch Post to multipart.
            foreach (object value in fields.Values)
            {
                if (value is FacebookMediaObject)
                {
                    return true;
                }
            }
            return false;
        }

        static List<KeyValuePair<string, string>> ToFormFields(IDictionary<string, object> fields, string accessToken)
        {
            List<KeyValuePair<string, string>> result = new List<KeyValuePair<string, string>>();
            // Null means no access_token field at all, which Batch relies on for sub-request
            // bodies; Post passes an empty string instead, so the field is still sent.
            if (accessToken != null)
            {
                result.Add(new KeyValuePair<string, string>("access_token", accessToken));
            }
            foreach (KeyValuePair<string, object> field in fields)
            {
                result.Add(new KeyValuePair<string, string>(field.Key, ToFieldValue(field.Value)));
            }
            return result;
        }

        /// <summary>
        /// Text values go as they are, numbers in the invariant culture, and objects and lists as
        /// JSON.
        /// </summary>
        static string ToFieldValue(object value)
        {
            // Null gives an empty string. Bool is caught before IConvertible so it gives lowercase
            // text instead of "True", and enums give their names. Other IConvertible values use
            // the invariant culture, so 1.5 stays "1.5" under a comma-decimal culture, and
            // anything else, such as a list, is serialized to JSON.
            switch (value)
            {
                case null:
                    return string.Empty;
                case string text:
                    return text;
                case bool flag:
                    return flag ? "true" : "false";
                case Enum _:
                    return value.ToString();
                case IConvertible convertible:
                    return convertible.ToString(CultureInfo.InvariantCulture);
                default:
                    return JsonConvert.SerializeObject(value);
            }
        }
    }
}
