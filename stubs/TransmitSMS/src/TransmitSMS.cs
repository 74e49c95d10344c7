// Stand-in for the TransmitSMS gateway SDK, which no registry here serves. The gateway cannot be
// reached from here, so SendSMS throws a WebException, as a request to an unreachable server does;
// it never answers with a made-up gateway reply.
using System;
using System.Net;
using TransmitSMS.Standard.Controllers;
using TransmitSMS.Standard.Http.Client;

namespace TransmitSMS.Standard
{
    public class TransmitSMSClient
    {
        public TransmitSMSClient(string apiKey, string apiSecret)
        {
            SMS = new SMSController();
        }

        public SMSController SMS { get; private set; }
    }
}

namespace TransmitSMS.Standard.Controllers
{
    public class SMSController
    {
        public object SendSMS(string sendOption, string message, string to, string from, DateTime? sendAt, string listId,
            string dlrCallback, string replyCallback, int? validity, string repliesToEmail, bool? fromShared,
            string sendOption2, string trackedLinkUrl)
        {
            throw new WebException("The TransmitSMS gateway cannot be reached from this build.", WebExceptionStatus.ConnectFailure);
        }
    }
}

namespace TransmitSMS.Standard.Exceptions
{
    /// <summary>An error answer of the gateway, with the HTTP exchange that carried it.</summary>
    public class APIException : Exception
    {
        public APIException(string reason, HttpContext context) : base(reason)
        {
            HttpContext = context;
        }

        public HttpContext HttpContext { get; private set; }
    }
}

namespace TransmitSMS.Standard.Http.Client
{
    public class HttpContext
    {
        public HttpContext(TransmitSMS.Standard.Http.Response.HttpResponse response)
        {
            Response = response;
        }

        public TransmitSMS.Standard.Http.Response.HttpResponse Response { get; private set; }
    }
}

namespace TransmitSMS.Standard.Http.Response
{
    public class HttpResponse { }

    public class HttpStringResponse : HttpResponse
    {
        public string Body { get; set; }
    }
}
