/*
 * Adds fixed HTTP headers to outgoing WCF client requests. The constructor captures the three
 * values once; ApplyClientBehavior registers the instance as a message inspector, after which WCF
 * calls BeforeSendRequest for each request, which finds or creates the HTTP request property and
 * writes each header through SetHeader. The remaining interface members do nothing.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Client endpoint behavior that sends the API key, the session token and the caller's
    /// forwarded IP address as HTTP headers on every Dealerzone request. Empty values are not sent.
    /// </summary>
    public class DealerzoneApiRequestBehavior : IEndpointBehavior, IClientMessageInspector
    {
        /// <summary>
        /// Captured once, so the same three values go on each request sent through an endpoint this
        /// behavior is added to.
        /// </summary>
        private readonly string _apiKey;
        private readonly string _token;
        private readonly string _forwardedIpAddress;

        public DealerzoneApiRequestBehavior(string apiKey, string token, string forwardedIpAddress)
        {
            _apiKey = apiKey;
            _token = token;
            _forwardedIpAddress = forwardedIpAddress;
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // MessageInspectors is the collection that ClientMessageInspectors also gives, which
            // Mono's WCF does not implement.
            clientRuntime.MessageInspectors.Add(this);
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            HttpRequestMessageProperty httpRequest;
            object property;
            // An HTTP property already on the message is reused, so headers set on it elsewhere
            // are kept alongside these.
            if (request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out property))
            {
                httpRequest = (HttpRequestMessageProperty)property;
            }
            else
            {
                httpRequest = new HttpRequestMessageProperty();
                request.Properties.Add(HttpRequestMessageProperty.Name, httpRequest);
            }
            SetHeader(httpRequest, "ApiKey", _apiKey);
            SetHeader(httpRequest, "Token", _token);
            SetHeader(httpRequest, "X-Forwarded-For", _forwardedIpAddress);
            // Null is the correlation state passed to AfterReceiveReply, which ignores it.
            return null;
        }

        private static void SetHeader(HttpRequestMessageProperty httpRequest, string name, string value)
        {
            if (!String.IsNullOrEmpty(value))
            {
                // The indexer sets or replaces, so a header of the same name already on the
                // request is overwritten; with a null token, any existing Token header stays as it
                // was.
                httpRequest.Headers[name] = value;
            }
        }

        public void AfterReceiveReply(ref Message reply, object correlationState) { }
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
        public void Validate(ServiceEndpoint endpoint) { }
    }
}
