// Stand-in for the Xero OAuth2 SDK's token types (Xero.NetStandard.OAuth2), which no registry
// here serves: the token interface that 010's MCXeroToken implements, and the tenant it lists.
using System;
using System.Collections.Generic;
using Xero.NetStandard.OAuth2.Models;

namespace Xero.NetStandard.OAuth2.Models
{
    public class Tenant
    {
        public Guid TenantId { get; set; }
        public string TenantName { get; set; }
    }
}

namespace Xero.NetStandard.OAuth2.Token
{
    public interface IXeroToken
    {
        List<Tenant> Tenants { get; set; }
        string AccessToken { get; set; }
        string RefreshToken { get; set; }
        string IdToken { get; set; }
        DateTime ExpiresAtUtc { get; set; }
    }
}
