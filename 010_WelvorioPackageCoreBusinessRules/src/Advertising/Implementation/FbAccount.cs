/*
 * Describes one Facebook ad account as the advertising manager uses it: the dealership it serves,
 * its ad account, page and Instagram ids, the access token and a temporary budget minimum.
 * GetAllAccounts writes the client's current token into AccessToken before handing the accounts
 * out. GetAdAccountPath builds the "act_" path from Ad_AccountId_Digit.
 */
using System.Linq;
using Facebook.Api.Rest.Sdk;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    public class FbAccount
    {
        private DOCompany _Mc_Dealership;
        public DOCompany Mc_Dealership
        {
            get { return _Mc_Dealership; }
            set { _Mc_Dealership = value; }
        }

        private string _Ad_AccountId;
        public string Ad_AccountId
        {
            get { return _Ad_AccountId; }
            set { _Ad_AccountId = value; }
        }

        /// <summary>
        /// The digits of Ad_AccountId (without an act_ prefix); 0 when it has none.
        /// </summary>
        public long Ad_AccountId_Digit
        {
            get
            {
                // Only digit characters are kept, wherever they sit, and then parsed. For example,
                // "act_123" gives 123 and "a1b2" gives 12. A null id, no digits, or more digits
                // than a long holds all make TryParse fail and leave 0.
                long.TryParse(new string((_Ad_AccountId ?? string.Empty).Where(char.IsDigit).ToArray()), out long digits);
                return digits;
            }
        }

        private string _AccountId;
        public string AccountId
        {
            get { return _AccountId; }
            set { _AccountId = value; }
        }

        private string _ConnectionObject_PageId;
        public string ConnectionObject_PageId
        {
            get { return _ConnectionObject_PageId; }
            set { _ConnectionObject_PageId = value; }
        }

        private string _InstagramAccountId;
        public string InstagramAccountId
        {
            get { return _InstagramAccountId; }
            set { _InstagramAccountId = value; }
        }

        /// <summary>
        /// Token the account's requests are made with.
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// A new service is created on each call, and nothing is cached on the account.
        /// </summary>
        public CampaignService CampaignService()
        {
            return new CampaignService();
        }

        private decimal _TempMinBudget;
        public decimal TempMinBudget
        {
            get { return _TempMinBudget; }
            set { _TempMinBudget = value; }
        }
    }
}
