using System;
using System.Collections.Generic;
using Welvorio.Package.Core.DataObjects;
using Xunit;

namespace Dealership.Tests
{
    public class DataObjectsTests
    {
        // The contact form's sales-status tick boxes each set or clear one bit of SalesStatus,
        // which is saved with the contact; clearing one must leave the others set.
        [Fact]
        public void ContactSalesStatusTickBoxesSetAndClearTheirOwnBits()
        {
            var contact = new DOContact();
            contact.SalesStatusFinance = true;
            contact.SalesStatusInsurance = true;
            contact.SalesStatusSaleExtras = true;

            contact.SalesStatusFinance = false;

            Assert.Equal(SalesStatus.Insurance | SalesStatus.SaleExtras, contact.SalesStatus);
            Assert.False(contact.SalesStatusFinance);
            Assert.True(contact.SalesStatusInsurance);
            Assert.Equal(ContactClass.Individual, contact.ContactClass);
        }

        // A weekly task plan saved from the scheduling wizard must read back the same days and
        // times when the server queue loads it.
        [Fact]
        public void TaskPlanWeeklyScheduleReadsBackWhatWasSaved()
        {
            var plan = new DOTaskPlan();
            var days = new List<DayOfWeek> { DayOfWeek.Monday, DayOfWeek.Friday };
            var times = new List<TimeSpan> { new TimeSpan(9, 30, 0), new TimeSpan(17, 0, 0) };

            plan.SetSchedule(SchedulePeriod.Weekly, days, times);
            plan.GetSchedule(out SchedulePeriod period, out List<DayOfWeek> readDays, out List<TimeSpan> readTimes);

            Assert.Equal(SchedulePeriod.Weekly, period);
            Assert.Equal(days, readDays);
            Assert.Equal(times, readTimes);
        }

        // Text that is not a saved schedule reads as no schedule, so the plan never runs.
        [Fact]
        public void TaskPlanScheduleOfAnotherVersionReadsAsNone()
        {
            var plan = new DOTaskPlan();
            plan.Schedule = "2|1010|1|0|";

            plan.GetSchedule(out SchedulePeriod period, out List<DayOfWeek> readDays, out List<TimeSpan> readTimes);

            Assert.Equal(SchedulePeriod.None, period);
            Assert.Empty(readDays);
            Assert.Empty(readTimes);
        }

        // The open accounting period saved in the settings reads back with its afternoon time, and
        // a value saved before at midnight (hour 12 of the 12-hour clock) still reads as midnight.
        [Fact]
        public void SystemSettingDateTimeReadsBackAfternoonAndEarlierMidnight()
        {
            var setting = new DOLookupExternal();
            DateTime afternoon = new DateTime(2026, 4, 1, 15, 30, 0);
            setting.SetSystemSettingValue(afternoon.ToString(DOLookupExternal.SYSTEM_SETTING_DATETIME_FORMAT, System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal(afternoon, setting.GetSystemSettingDateTimeValue());

            setting.SetSystemSettingValue("1900-01-01 12:00:00");
            Assert.Equal(new DateTime(1900, 1, 1), setting.GetSystemSettingDateTimeValue());
        }

        // A vehicle with no price history has no discount, so its previous price is its price.
        [Fact]
        public void VehicleWithoutPriceHistoryHasItsOwnPriceAsPrevious()
        {
            var vehicle = new DOVehicle();

            Assert.Equal(vehicle.EffectiveRetailPriceAmount, vehicle.PreviousEffectiveRetailPriceAmount);
        }

        // The month periods of the insights charts end at the first of the next month, since the
        // stats are filtered with "EndDate < end": the last day of the month must count.
        [Fact]
        public void ReferralMonthPeriodsIncludeTheirLastDay()
        {
            var stats = new DOVehicleStatsContainer();
            DateTime now = new DateTime(2026, 3, 15, 10, 30, 0);

            DateTime lastMonthEnd = stats.GetReferralEndDate(now, AdvertAnalysisPeriod.LastMonth);
            DateTime thisMonthEnd = stats.GetReferralEndDate(now, AdvertAnalysisPeriod.ThisMonth);

            Assert.Equal(new DateTime(2026, 3, 1), lastMonthEnd);
            Assert.Equal(new DateTime(2026, 2, 1), stats.GetReferralStartDate(lastMonthEnd, AdvertAnalysisPeriod.LastMonth));
            Assert.Equal(new DateTime(2026, 4, 1), thisMonthEnd);
            Assert.Equal(new DateTime(2026, 3, 1), stats.GetReferralStartDate(thisMonthEnd, AdvertAnalysisPeriod.ThisMonth));
        }

        // The fuel saver service sends its label images as data URLs; they must decode to images.
        [Fact]
        public void FuelSaverLabelDataUrlDecodesToAnImage()
        {
            var root = new Welvorio.Package.Core.DataObjects.FuelSaver.DOFuelSaverResponseRoot
            {
                Labels = new Welvorio.Package.Core.DataObjects.FuelSaver.DOFuelSaverResponseLabels
                {
                    Economy = "data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg=="
                }
            };

            using (System.Drawing.Image image = root.GetEconomyImage())
            {
                Assert.Equal(1, image.Width);
            }
        }

        // Incomplete signing requests of a list of sources are asked for by their stored status
        // column (the filter named WFStatusEnum, a column that the SigningRequest table lacks) and value.
        [Fact]
        public void IncompleteSigningRequestsOfSourcesAreSelected()
        {
            string connection = SqlStandInTests.ConnectionString;
            var database = new Welvorio.Package.Core.DataAccess.DAVehicle(new GarveRo.Core.Common.Session.UserSessionContextBase("key", connection, GarveRo.Core.Common.Session.UserInterface.Unknown), new GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql.MicrosoftSqlConnectionAdapter(connection), null);
            var sent = new DOSigningRequest { SigningRequestId = Guid.NewGuid(), SourceId = Guid.NewGuid(), WorkflowStatus = DocumentSignatureWorkflowStatus.Incomplete };
            database.Save(null, sent);
            Assert.Single(database.SelectWhere(typeof(DOSigningRequest), DOSigningRequest.FilterIncompleteSourceIds, sent.SourceId));
        }
    }
}
