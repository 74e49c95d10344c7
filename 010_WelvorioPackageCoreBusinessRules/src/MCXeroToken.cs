/*
 * Holds the Xero OAuth2 tokens, their UTC expiry and the connected tenants as an IXeroToken for
 * the Xero SDK.
 */
using System;
using System.Runtime.CompilerServices;
using Xero.NetStandard.OAuth2.Models;
using System.Collections.Generic;
using Xero.NetStandard.OAuth2.Token;

public class MCXeroToken : IXeroToken
{

    public List<Tenant> Tenants { get; set; }
    public string AccessToken { get; set; }
    public string RefreshToken { get; set; }
    public string IdToken { get; set; }
    public DateTime ExpiresAtUtc { get; set; }
}
