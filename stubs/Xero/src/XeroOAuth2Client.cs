// Stand-in for the Xero OAuth2 SDK's client (Xero.NetStandard.OAuth2), which no registry here
// serves: the calls 010's AccPackageXeroAPI2 makes. The login address is built here; the identity
// server cannot be reached from here, so token and connection calls fail as a request to an
// unreachable server does.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Xero.NetStandard.OAuth2.Config;
using Xero.NetStandard.OAuth2.Models;
using Xero.NetStandard.OAuth2.Token;

namespace Xero.NetStandard.OAuth2.Config
{
    public class XeroConfiguration
    {
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public Uri CallbackUri { get; set; }
        public string Scope { get; set; }
        public string State { get; set; }
    }
}

namespace Xero.NetStandard.OAuth2.Client
{
    public class XeroClient
    {
        private readonly XeroConfiguration _configuration;

        public XeroClient(XeroConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>The address where the user signs in to Xero and grants access.</summary>
        public string BuildLoginUri()
        {
            return "https://login.xero.com/identity/connect/authorize?response_type=code"
                + "&client_id=" + Uri.EscapeDataString(_configuration.ClientId ?? string.Empty)
                + "&redirect_uri=" + Uri.EscapeDataString(_configuration.CallbackUri == null ? string.Empty : _configuration.CallbackUri.ToString())
                + "&scope=" + Uri.EscapeDataString(_configuration.Scope ?? string.Empty)
                + "&state=" + Uri.EscapeDataString(_configuration.State ?? string.Empty);
        }

        public Task<IXeroToken> RefreshAccessTokenAsync(IXeroToken xeroToken)
        {
            throw Unreachable("token");
        }

        public Task<List<Tenant>> GetConnectionsAsync(IXeroToken xeroToken)
        {
            throw Unreachable("connections");
        }

        public Task DeleteConnectionAsync(IXeroToken xeroToken, Tenant xeroTenant)
        {
            throw Unreachable("connections");
        }

        private static WebException Unreachable(string name)
        {
            return new WebException("The Xero identity server cannot be reached from this build (" + name + ").", WebExceptionStatus.ConnectFailure);
        }
    }
}
