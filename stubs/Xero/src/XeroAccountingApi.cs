// Stand-in for the Xero OAuth2 SDK's accounting API (Xero.NetStandard.OAuth2), which no registry
// here serves: the chart of accounts that 010's BRInterface.GetXeroAccounts reads. The Xero web
// API cannot be reached from here, so the call fails as a request to an unreachable server does.
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Xero.NetStandard.OAuth2.Model.Accounting;

namespace Xero.NetStandard.OAuth2.Api
{
    public class AccountingApi
    {
        public Task<Accounts> GetAccountsAsync(string accessToken, string xeroTenantId)
        {
            throw new WebException("The Xero API cannot be reached from this build (Accounts).", WebExceptionStatus.ConnectFailure);
        }
    }
}

namespace Xero.NetStandard.OAuth2.Model.Accounting
{
    public class Accounts
    {
        public List<Account> _Accounts { get; set; }
    }

    public class Account
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
