// Stand-in for the Facebook Graph SDK (FacebookClient, JSON result types, batch parameters and
// its exceptions), which no registry here serves. The Graph API cannot be reached from here, so
// every request fails the way the SDK does on a network failure: with a WebExceptionWrapper.
using System;
using System.Collections.Generic;
using System.Net;

namespace Facebook
{
    public enum HttpMethod { Get, Post, Delete }

    /// <summary>A JSON object of a Graph API result.</summary>
    public class JsonObject : Dictionary<string, object> { }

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
