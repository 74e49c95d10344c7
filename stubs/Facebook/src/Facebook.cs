// Stand-in for the Facebook Graph SDK (FacebookClient, JSON result types, batch parameters and
// its exceptions), which no registry here serves. The Graph API cannot be reached from here, so
// every request fails the way the SDK does on a network failure: with a WebExceptionWrapper.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Net;

namespace Facebook
{
    public enum HttpMethod { Get, Post, Delete }

    /// <summary>
    /// A JSON object of a Graph API result. Its fields are read by name, by position (result[0],
    /// in the order they were added) and, through dynamic, as members (result.hash).
    /// </summary>
    public class JsonObject : DynamicObject, IDictionary<string, object>
    {
        private readonly Dictionary<string, object> _members = new Dictionary<string, object>();
        private ICollection<KeyValuePair<string, object>> Pairs => _members;

        public object this[string key] { get => _members[key]; set => _members[key] = value; }
        public object this[int index] => _members.Values.ElementAt(index);
        public ICollection<string> Keys => _members.Keys;
        public ICollection<object> Values => _members.Values;
        public int Count => _members.Count;
        public bool IsReadOnly => false;

        public void Add(string key, object value) => _members.Add(key, value);
        public void Add(KeyValuePair<string, object> item) => Pairs.Add(item);
        public void Clear() => _members.Clear();
        public bool Contains(KeyValuePair<string, object> item) => Pairs.Contains(item);
        public bool ContainsKey(string key) => _members.ContainsKey(key);
        public void CopyTo(KeyValuePair<string, object>[] array, int arrayIndex) => Pairs.CopyTo(array, arrayIndex);
        public bool Remove(string key) => _members.Remove(key);
        public bool Remove(KeyValuePair<string, object> item) => Pairs.Remove(item);
        public bool TryGetValue(string key, out object value) => _members.TryGetValue(key, out value);
        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _members.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _members.GetEnumerator();

        public override bool TryGetMember(GetMemberBinder binder, out object result) => _members.TryGetValue(binder.Name, out result);

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            _members[binder.Name] = value;
            return true;
        }

        public override IEnumerable<string> GetDynamicMemberNames() => _members.Keys;
    }

    /// <summary>A JSON array of a Graph API result.</summary>
    public class JsonArray : List<object> { }

    public class FacebookBatchParameter
    {
        public FacebookBatchParameter(HttpMethod httpMethod, string path)
            : this(httpMethod, path, null) { }

        public FacebookBatchParameter(HttpMethod httpMethod, string path, object parameters)
        {
            HttpMethod = httpMethod;
            Path = path;
            Parameters = parameters;
        }

        public HttpMethod HttpMethod { get; set; }
        public string Path { get; set; }
        public object Parameters { get; set; }
    }

    public class FacebookMediaObject
    {
        private byte[] _value;

        public string ContentType { get; set; }
        public string FileName { get; set; }

        public FacebookMediaObject SetValue(byte[] value)
        {
            _value = value;
            return this;
        }

        public byte[] GetValue()
        {
            return _value;
        }
    }

    public class FacebookClient
    {
        public string AppId { get; set; }
        public string AppSecret { get; set; }
        public string AccessToken { get; set; }

        public object Get(string path)
        {
            throw Unreachable(path);
        }

        public T Get<T>(string path)
        {
            throw Unreachable(path);
        }

        public object Post(string path, object parameters)
        {
            throw Unreachable(path);
        }

        public object Delete(string path)
        {
            throw Unreachable(path);
        }

        public object Batch(params FacebookBatchParameter[] batchParameters)
        {
            throw Unreachable("batch");
        }

        /// <summary>
        /// Every request method throws this, with the same message as its inner WebException
        /// (status ConnectFailure). The message names the requested path, or "batch" for Batch, and
        /// is built before any argument is checked, so even a null path gives this error.
        /// </summary>
        private static WebExceptionWrapper Unreachable(string path)
        {
            return new WebExceptionWrapper(new WebException("The Facebook Graph API cannot be reached from this build (" + path + ").", WebExceptionStatus.ConnectFailure));
        }
    }

    public class FacebookApiException : Exception
    {
        public FacebookApiException() { }
        public FacebookApiException(string message) : base(message) { }
        public FacebookApiException(string message, Exception innerException) : base(message, innerException) { }

        public string ErrorUserMsg { get; set; }
    }

    public class FacebookOAuthException : FacebookApiException
    {
        public FacebookOAuthException() { }
        public FacebookOAuthException(string message) : base(message) { }
    }

    /// <summary>Wraps the WebException of a request that did not reach the server.</summary>
    public class WebExceptionWrapper : Exception
    {
        public WebExceptionWrapper(WebException webException)
            : base(webException.Message, webException) { }
    }
}
