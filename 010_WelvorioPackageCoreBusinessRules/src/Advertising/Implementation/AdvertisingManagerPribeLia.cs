/*
 * Reads PribeLia data for a dealership's advertising. It uses a client that logs in with the
 * dealership's stored username and password, decrypted with the session's key, together with the
 * app's client id and secret from configuration. GetCriteriaReports turns each advert's vehicle
 * statistics into a report row, and LocateCampaignReport later finds the row for an advert by its
 * stock number. PerformDataSyncPull works across all dealerships instead of the one given to the
 * constructor, logging in once per linked dealership to copy its vehicle limit. The cancellation
 * token is checked between items, so a cancelled run stops early and keeps the work done so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using PribeLia.Sdk;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    /// <summary>
    /// PribeLia channel: reads the dealer's vehicle statistics for the advert transactions and pulls the
    /// dealer's account details. The dealer signs in with its PribeLia username and password; the app's
    /// client id and secret are the system settings.
    /// </summary>
    public class AdvertisingManagerPribeLia : BRBase, IAdvertisingReporting
    {
        /// <summary>
        /// The dealership whose credentials GetCriteriaReports, HasAdvertisingCapability and
        /// HasPopulatedClientAccountId use; PerformDataSyncPull reads each dealership's own record
        /// instead.
        /// </summary>
        readonly DOContactExtDealership _dealership;
        readonly CancellationToken _cancellationToken;
        BREnvironment _bREnvironment;

        public AdvertisingManagerPribeLia(DOContactExtDealership dealership, UserSessionContextBase userSession, CancellationToken cancellationToken)
            : base(userSession, (GarveRo.Core.DataAccess.IConnectionAdapter)null)
        {
            _dealership = dealership;
            _cancellationToken = cancellationToken;
        }

        /// <summary>
        /// Built on first read and kept in _bREnvironment, so every configuration lookup in this
        /// object goes through one environment.
        /// </summary>
        BREnvironment CurrentBREnvironment => _bREnvironment ?? (_bREnvironment = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter));

        public bool HasAdvertisingCapability()
        {
            var config = CurrentBREnvironment.SelectConfigContainer();
            // True only when the dealership is linked and both app keys are non-blank; a linked
            // dealership without the keys has no capability.
            return HasApiIntegration(_dealership) && !string.IsNullOrWhiteSpace(config.AccessKeyPribeLiaClientId) && !string.IsNullOrWhiteSpace(config.AccessKeyPribeLiaClientSecret);
        }

        /// <summary>
        /// A dealership counts as linked when it is non-null, its integration flag is set and its
        /// stored username is non-blank; the password is not checked here.
        /// </summary>
        static bool HasApiIntegration(DOContactExtDealership dealership) => dealership != null && dealership.TMEnableApiIntegration && !string.IsNullOrWhiteSpace(dealership.TMUsername);

        PribeLiaClient CreateClient(DOContactExtDealership dealership)
        {
            var config = CurrentBREnvironment.SelectConfigContainer();
            var client = new PribeLiaClient(config.AccessKeyPribeLiaClientId, config.AccessKeyPribeLiaClientSecret, null);
            // Each call makes a new client and logs in, so PerformDataSyncPull signs in once per
            // linked dealership; the stored username and password are both decrypted with the
            // session's encryption key before the login.
            client.Login(Welvorio.Utilities.Common.Cryptography.Hashing.Decrypt(dealership.TMUsername, CurrentUserSession.EncryptionKey), Welvorio.Utilities.Common.Cryptography.Hashing.Decrypt(dealership.TMPassword, CurrentUserSession.EncryptionKey));
            return client;
        }

        /// <summary>
        /// With SyncAccount set, copies each API-linked dealership's PribeLia vehicle limit into its settings.
        /// </summary>
        public void PerformDataSyncPull(PribeLiaConfigSettings configSettings)
        {
            // Work is done only when the settings include the SyncAccount flag; any other flags
            // combined with it are ignored here.
            if ((configSettings & PribeLiaConfigSettings.SyncAccount) != PribeLiaConfigSettings.SyncAccount)
            {
                return;
            }

            var brCompany = new BRCompany(CurrentUserSession, CurrentConnectionAdapter);
            foreach (DOCompany dealership in brCompany.SelectDealerships(Guid.Empty, false))
            {
                // Cancellation stops the loop between dealerships; limits already saved stay
                // saved.
                if (_cancellationToken.IsCancellationRequested)
                {
                    break;
                }
                if (!HasApiIntegration(dealership.ContactExtDealership))
                {
                    continue;
                }

                var details = CreateClient(dealership.ContactExtDealership).GetDealerDetails();
                // A null answer or an unchanged limit causes no save. The copy is taken before the
                // limit changes so SaveCompany receives the old and new states; for example, a
                // stored limit of 50 and an answer of 75 saves one change from 50 to 75.
                if (details != null && details.VehicleLimit != dealership.ContactExtDealership.TMVehicleLimit)
                {
                    var oldDealership = (DOCompany)dealership.Copy();
                    dealership.ContactExtDealership.TMVehicleLimit = details.VehicleLimit;
                    brCompany.SaveCompany(oldDealership, dealership);
                }
            }
        }

        /// <summary>
        /// PribeLia listings carry no budget of ours.
        /// </summary>
        public decimal CalculateOverallDealershipBudget(DOCompany dealership) => decimal.Zero;

        /// <summary>
        /// One row per advert's vehicle: views as clicks, watchlist adds as favourites, enquiries as emails.
        /// </summary>
        public List<DOCampaignReportBase> GetCriteriaReports(DateTime dateFrom, DateTime dateTo, DOBaseCollection adverts)
        {
            var reports = new List<DOCampaignReportBase>();
            // One login serves every advert in the call.
            var client = CreateClient(_dealership);
            foreach (DOVehicleAdvert advert in adverts)
            {
                if (_cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                // Statistics are requested by the stock number as text; a null answer leaves that
                // advert without a row, so LocateCampaignReport will find nothing for it.
                var stats = client.GetVehicleStatistics(dateFrom, dateTo, advert.Vehicle.StockNo.ToString());
                if (stats != null)
                {
                    reports.Add(new DOPribeLiaVehicleStat
                    {
                        VehicleStockNo = advert.Vehicle.StockNo,
                        ClickCount = stats.ViewStats?.Sum(s => s.Total) ?? 0,
                        FavoriteCount = stats.WatchlistStats?.Sum(s => s.Total) ?? 0,
                        EmailCount = stats.EnquiriesTotal,
                    });
                }
            }
            return reports;
        }

        /// <summary>
        /// PribeLia adverts have no campaign id, so the account filter is used.
        /// </summary>
        public string GetVehicleAdvertTransactionQuery() => DOVehicleAdvert.FilterAdvertsNotRemovedInLastMonthAccount;

        /// <summary>
        /// The config argument is not read; the answer depends only on the dealership passed to the
        /// constructor.
        /// </summary>
        public bool HasPopulatedClientAccountId(DOAdvertisingConfig config) => HasApiIntegration(_dealership);

        public AdvertChannelType GetApiChannelType() => AdvertChannelType.PribeLia;

        public DOCampaignReportBase LocateCampaignReport(List<DOCampaignReportBase> reports, DOVehicleAdvert ad)
        {
            // Rows of other report types are skipped; the first row with the advert's stock number
            // wins, and null comes back when there is none.
            return reports.OfType<DOPribeLiaVehicleStat>().FirstOrDefault(r => r.VehicleStockNo == ad.Vehicle.StockNo);
        }
    }
}
