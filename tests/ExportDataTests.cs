using System;
using System.Linq;
using System.Threading;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.BusinessRules.Advertising.Implementation;
using Welvorio.Package.Core.BusinessRules.Server;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.VehicleInsights;
using Welvorio.RichClient.MC3Desktop.VehicleInsights;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
    /// <summary>
    /// The dealership settings that the export tab's Create and the vehicle insights form read,
    /// on the stand-in database.
    /// </summary>
    public class ExportDataTests
    {
        private static readonly string ConnectionString = SqlStandInTests.ConnectionString;

        private static DAEnvironment Database()
        {
            return new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
        }

        // Export tab, Create of an Autobase/RDR/DMS export: the dealerships it gets from
        // BFCompany.SelectDealerships come with their stored extension (its PribeLia API flag
        // chooses the monitor). The dealership is inactive, so no other job lists it.
        [Fact]
        public void SelectedDealershipsCarryTheirStoredExtension()
        {
            DOCompany dealership = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Dealership, Name = "Export dealership", Active = false };
            dealership.ParentId = dealership.ContactId;
            Database().Save(null, dealership);
            Database().Save(null, new DOContactExtDealership { ContactExtDealershipId = Guid.NewGuid(), ContactId = dealership.ContactId, TMEnableApiIntegration = true });
            TestState.InvalidateCaches();

            DOBaseCollection dealerships = new BFCompany(new ApplicationUserContext("key", ConnectionString)).SelectDealerships(dealership.ContactId, false);

            DOCompany selected = (DOCompany)dealerships.Get(dealership.ContactId);
            Assert.NotNull(selected.ContactExtDealership);
            Assert.True(selected.ContactExtDealership.TMEnableApiIntegration);
        }

        // Vehicle insights (the vehicle form's Insights command): the vehicle's advert container
        // adds the missing channels' adverts from the dealership's settings, the best prospect
        // (channel None) and Needacar ones among them, and gives each stored advert this month's
        // spend, clicks and impressions from its transactions.
        [Fact]
        public void VehicleAdvertContainerAddsTheMissingAdvertsAndThisMonthsSpend()
        {
            DOVehicle vehicle = new DOVehicle { VehicleId = Guid.NewGuid(), CompanyId = Guid.NewGuid() };
            Database().Save(null, new DOContactExtDealership { ContactExtDealershipId = Guid.NewGuid(), ContactId = vehicle.CompanyId });
            DOVehicleAdvert google = new DOVehicleAdvert { VehicleAdvertId = Guid.NewGuid(), VehicleId = vehicle.VehicleId, AdvertChannelType = AdvertChannelType.Google };
            Database().Save(null, google);
            DateTime monthStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            Database().Save(null, new DOVehicleAdvertTran { VehicleAdvertTranId = Guid.NewGuid(), VehicleAdvertId = google.VehicleAdvertId, StartDate = monthStart, EndDate = monthStart, AmountSpent = 12.5m, ClickCount = 3, ImpressionCount = 40 });
            Database().Save(null, new DOVehicleAdvertTran { VehicleAdvertTranId = Guid.NewGuid(), VehicleAdvertId = google.VehicleAdvertId, StartDate = monthStart.AddDays(-1), EndDate = monthStart.AddDays(-1), AmountSpent = 100m, ClickCount = 50, ImpressionCount = 500 });

            DOVehicleAdvertContainer container = new BFVehicle(new ApplicationUserContext("key", ConnectionString)).SelectVehicleAdvertContainer(vehicle, true);

            Assert.Equal(5, container.VehicleAdverts.Count);
            Assert.NotNull(container.VehicleAdvertBestProspect);
            Assert.NotNull(container.VehicleAdvertNeedacar);
            Assert.NotNull(container.VehicleAdvertFacebook);
            Assert.NotNull(container.VehicleAdvertPribeLia);
            Assert.Equal(12.5m, container.VehicleAdvertGoogle.TotalSpend);
            Assert.Equal(3, container.VehicleAdvertGoogle.TotalClicks);
            Assert.Equal(40, container.VehicleAdvertGoogle.TotalImpressions);
        }

        // Vehicle insights: the Google panel captions its advert's status, budget, this month's
        // spend, results and cost a click after its own labels.
        [Fact]
        public void VehicleInsightsGooglePanelCaptionsTheAdvert()
        {
            DOVehicle vehicle = new DOVehicle { VehicleId = Guid.NewGuid(), CompanyId = Guid.NewGuid() };
            Database().Save(null, new DOContactExtDealership { ContactExtDealershipId = Guid.NewGuid(), ContactId = vehicle.CompanyId });
            DOVehicleAdvert google = new DOVehicleAdvert { VehicleAdvertId = Guid.NewGuid(), VehicleId = vehicle.VehicleId, AdvertChannelType = AdvertChannelType.Google, CurrentStatus = AdvertStatus.Published, MonthlyBudget = 300m, CostPerClickAmount = 1.5m };
            Database().Save(null, google);
            DateTime monthStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            Database().Save(null, new DOVehicleAdvertTran { VehicleAdvertTranId = Guid.NewGuid(), VehicleAdvertId = google.VehicleAdvertId, StartDate = monthStart, EndDate = monthStart, AmountSpent = 12.5m, ClickCount = 5, ImpressionCount = 40 });
            var userContext = new ApplicationUserContext("key", ConnectionString);
            DOVehicleAdvertContainer container = new BFVehicle(userContext).SelectVehicleAdvertContainer(vehicle, true);

            using (var form = new VehicleInsightsForm(userContext, container))
            {
                var panel = form.Controls.Find("viewGoogleAdvert", true).Single();
                Func<string, string> caption = name => ((AppLabel)panel.Controls.Find(name, true).Single()).Caption;
                Assert.Equal("Published", caption("lblStatus"));
                Assert.Equal("$300.00 a month, $1.50 a click", caption("lblBudget"));
                Assert.Equal("$12.50 this month", caption("lblSpend"));
                Assert.Equal("5 clicks, 40 impressions", caption("lblStatus1"));
                Assert.Equal("$2.50 a click", caption("lblCosts"));
                // The vehicle has no status, so its adverts are not enabled: Configure is off, the Log
                // stays on (the checks turned the Log off).
                Assert.False(panel.Controls.Find("btnConfigure", true).Single().Enabled);
                Assert.True(panel.Controls.Find("btnTransHistory", true).Single().Enabled);
            }
        }

        // Vehicle insights, a published advert's Configure: its Google and Facebook settings close
        // without OK (the close box) while the stored budget is below the minimum; that close ran
        // the OK checks and threw, so the dialog could not be cancelled.
        [Fact]
        public void AdvertSettingsCloseWithoutOkWhileTheBudgetIsBelowTheMinimum()
        {
            DOVehicle vehicle = new DOVehicle { VehicleId = Guid.NewGuid(), CompanyId = Guid.NewGuid() };
            Database().Save(null, new DOContactExtDealership { ContactExtDealershipId = Guid.NewGuid(), ContactId = vehicle.CompanyId });
            Database().Save(null, new DOVehicleAdvert { VehicleAdvertId = Guid.NewGuid(), VehicleId = vehicle.VehicleId, AdvertChannelType = AdvertChannelType.Google, CurrentStatus = AdvertStatus.Published, MonthlyBudget = 1m, CostPerClickAmount = 1.5m });
            Database().Save(null, new DOVehicleAdvert { VehicleAdvertId = Guid.NewGuid(), VehicleId = vehicle.VehicleId, AdvertChannelType = AdvertChannelType.Facebook, CurrentStatus = AdvertStatus.Published, MonthlyBudget = 1m, CostPerClickAmount = 1.5m });
            var userContext = new ApplicationUserContext("key", ConnectionString);
            DOVehicleAdvertContainer container = new BFVehicle(userContext).SelectVehicleAdvertContainer(vehicle, true);

            using (var google = new GoogleConfigForm(userContext, container))
            using (var facebook = new FacebookConfigForm(userContext, container))
            {
                google.Show();
                google.Close();
                facebook.Show();
                facebook.Close();
                Assert.True(google.IsDisposed);
                Assert.True(facebook.IsDisposed);
            }
        }

        // Vehicle insights, best prospect settings: each gender choice stores the gender the
        // Facebook ad set targets, Female among them ("All genders" stored men, "Male" women).
        [Fact]
        public void AdvertGenderChoicesStoreTheGenderTheyName()
        {
            var members = new BFVehicle(new ApplicationUserContext("key", ConnectionString)).SelectVehicleAdvertGenders().Cast<DOLookupInternal>().ToDictionary(g => g.Name, g => g.Member);
            Assert.Equal((int)AdvertGoogleGender.AllSexes, members["All genders"]);
            Assert.Equal((int)AdvertGoogleGender.Men, members["Male"]);
            Assert.Equal((int)AdvertGoogleGender.Women, members["Female"]);
        }

        // Vehicle insights, best prospect settings: an age group choice stores the ages it names
        // ("All ages" stored 18-24 and "18-24" 18-34, the ranges the Facebook ad set targets).
        [Fact]
        public void AdvertAgeGroupChoicesStoreTheAgesTheyName()
        {
            var members = new BFVehicle(new ApplicationUserContext("key", ConnectionString)).SelectVehicleAdvertAgeGroups().Cast<DOLookupInternal>().ToDictionary(g => g.Name, g => g.Member);
            Assert.Equal((int)AdvertGoogleAgeGroup.AllAges, members["All ages"]);
            Assert.Equal((int)AdvertGoogleAgeGroup.AgeRange18_24, members["18-24"]);
        }

        // Facebook publishing, an ad set update refused with no stated minimum (here no
        // connection): the advert keeps its daily budget minimum; the retry set it to 0.
        [Fact]
        public void RefusedAdSetUpdateKeepsTheBudgetMinimum()
        {
            var manager = new AdvertisingManagerFacebook(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), CancellationToken.None, FacebookAccessTokenType.AccessTokenRotate) { CurrentFbAccount = new FbAccount() };
            var advert = new DOVehicleAdvert { AdvertChannelType = AdvertChannelType.Facebook, CostPerClickAmount = 1m, DailyBudgetMinimumOverride = 5m };
            Assert.ThrowsAny<Exception>(() => manager.UpdateAdSetBidAmounts(1, advert, new DOCampaignBase()));
            Assert.Equal(5m, advert.DailyBudgetMinimumOverride);
        }
    }
}
