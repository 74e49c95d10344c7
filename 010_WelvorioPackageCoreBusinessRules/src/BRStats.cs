/*
 * Reads and saves system statistic rows through a data-access object that is created on first use,
 * and runs a sync that copies Google Analytics website view reports into those rows.
 * DoServerUpdateGoogleAnalyticsStats checks the extension spec and asks IsUpdateRequired for the
 * range of days still missing. It then gets an access token and walks that range one day at a
 * time. For each day it builds daily stats, plus weekly stats at week ends, monthly stats at month
 * ends, and on the last day weekly, monthly and rolling stats, and it saves each day's batch
 * before moving on. The Fill_ helpers turn PageViews lists into DOSystemStat objects, fold small
 * rows into an OTHERS row, and reuse stored rows so that a rerun updates them instead of adding
 * copies. The helper objects share this object's session and connection adapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.Advertising;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// An instance keeps its helper objects for its whole lifetime, so every stat call made through
    /// the same instance goes through the same data-access and rule objects.
    /// </summary>
    public class BRStats : BRBase
    {
        /// <summary>
        /// These four fields back the Managed properties below and stay null until first read. The
        /// environment, interface and vehicle objects copy CacheMode and OperatingMode only when
        /// they are created, so a mode changed on this object afterwards is not passed on to them.
        /// </summary>
        private DAStats _sysStat;
        private BREnvironment _brEnvironment;
        private BRInterface _brInterface;
        private BRVehicle _brVehicle;

        /// <summary>
        /// Passes null as the connection adapter to the two-argument constructor.
        /// </summary>
        public BRStats(UserSessionContextBase userSession)
            : this(userSession, null)
        {
        }

        public BRStats(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
            : base(userSession, connectionAdapter)
        {
        }

        #region Private Properties

        /// <summary>
        /// On first read this builds the data-access object with the base time zone from the
        /// general config, so the first stat query also reads config through ManagedEnvironment,
        /// creating that object too if needed.
        /// </summary>
        private DAStats ManagedSysStat
        {
            get
            {
                if (_sysStat == null)
                {
                    _sysStat = new DAStats(CurrentUserSession, CurrentConnectionAdapter, ManagedEnvironment.SelectConfigGeneral().BaseTimeZoneInfo);
                }

                return _sysStat;
            }
        }

        /// <summary>
        /// Creates the environment rule object once with this object's session, adapter and modes.
        /// It supplies both the current date used for syncing and the time zone used by
        /// ManagedSysStat.
        /// </summary>
        private BREnvironment ManagedEnvironment
        {
            get
            {
                if (_brEnvironment == null)
                {
                    _brEnvironment = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter);
                    _brEnvironment.CacheMode = CacheMode;
                    _brEnvironment.OperatingMode = OperatingMode;
                }

                return _brEnvironment;
            }
        }

        private BRInterface ManagedInterface
        {
            get
            {
                if (_brInterface == null)
                {
                    _brInterface = new BRInterface(CurrentUserSession, CurrentConnectionAdapter);
                    _brInterface.CacheMode = CacheMode;
                    _brInterface.OperatingMode = OperatingMode;
                }

                return _brInterface;
            }
        }

        private BRVehicle ManagedVehicle
        {
            get
            {
                if (_brVehicle == null)
                {
                    _brVehicle = new BRVehicle(CurrentUserSession, CurrentConnectionAdapter);
                    _brVehicle.CacheMode = CacheMode;
                    _brVehicle.OperatingMode = OperatingMode;
                }

                return _brVehicle;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Return the last system stat for the specified system and subsystem
        /// </summary>
        /// <param name="category"></param>
        /// <param name="subCategory"></param>
        /// <returns></returns>
        public DOSystemStat SelectLastSystemStat(SystemStatCategory category, SystemStatSubCategory subCategory)
        {
            // Casts whatever single object the last-stat query returns. IsUpdateRequired relies on
            // a null result here to mean that no row of that category and subcategory has been
            // stored yet.
            return (DOSystemStat)ManagedSysStat.SelectWhereSingleObject(typeof(DOSystemStat), DAStats.SqlSelectLastSystemStat, category, subCategory);
        }

        public DOBaseCollection SelectSystemStats(SystemStatCategory category, SystemStatSubCategory subCategory)
        {
            return ManagedSysStat.SelectWhere(typeof(DOSystemStat), DAStats.SqlSelectSystemStat, category, subCategory);
        }

        public DOBaseCollection SelectSystemStats(SystemStatCategory category, SystemStatSubCategory subCategory, DateTime startDate, DateTime endDate)
        {
            // Fill_DOBaseCollection uses this overload to load rows already stored for the same
            // subcategory and period, which FindSystemStat then overwrites in place.
            return ManagedSysStat.SelectWhere(typeof(DOSystemStat), DAStats.SqlSelectSystemStatWithDates, category, subCategory, startDate, endDate);
        }

        public DOBaseCollection SelectSystemStats(Guid vehicleId, SystemStatCategory category, SystemStatSubCategory subCategory)
        {
            // Same query as above, narrowed to stats linked to one vehicle id.
            return ManagedSysStat.SelectWhere(typeof(DOSystemStat), DAStats.SqlSelectVehicleSystemStat, vehicleId, category, subCategory);
        }

        /// <summary>
        /// Builds an unsaved stat with only its dates and category set. Nothing is written until
        /// SaveSystemStat or SaveSystemStats is called.
        /// </summary>
        public DOSystemStat CreateSystemStat(DateTime startDate, DateTime endDate, SystemStatCategory category, SystemStatSubCategory subCategory)
        {
            DOSystemStat stat = new DOSystemStat();
            stat.StartDate = startDate;
            stat.EndDate = endDate;
            stat.Category = category;
            stat.SubCategory = subCategory;

            return stat;
        }

        public void SaveSystemStat(DOSystemStat stat)
        {
            // The null is cast to DOBase so that the call binds to the single-object Save overload
            // rather than the collection one.
            ManagedSysStat.Save((DOBase)null, stat);
        }

        public void SaveSystemStats(DOBaseCollection stats)
        {
            // Here the cast to DOBaseCollection picks the collection overload, so one call writes
            // a whole day's batch.
            ManagedSysStat.Save((DOBaseCollection)null, stats);
        }

        /// <summary>
        /// This is the main function that gets called to update google analytics.
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public string DoServerUpdateGoogleAnalyticsStats(CancellationToken cancellationToken)
        {
            // Stays empty unless the first token request fails, so the caller gets the message
            // text rather than an exception for that case.
            string error = string.Empty;
            // The sync runs only when the spec exists, the stats flag is true and the profile id
            // does not start with the invalid-profile marker. Otherwise nothing is fetched and the
            // empty error is returned.
            DOExtenSpec extenSpec = ManagedInterface.SelectExtensionSpec(ExtenSpecKey.Template600100);
            if (extenSpec != null && extenSpec.IsGoogleAnalyticsStatsEnabled == true && !extenSpec.VehListParamGoogleAnalyticsProfileID.StartsWith(DOExtenSpec.InValidGoogleProfileID))
            {
                DateTime startDate;
                DateTime endDate;
                // startDate and endDate mean something only when update is true. Otherwise
                // IsUpdateRequired sets both to DateTime.MinValue.
                bool update = IsUpdateRequired(out startDate, out endDate);
                if (update)
                {
                    //Get required environment items
                    DOBaseCollection vehicles = ManagedVehicle.SearchVehicles(VehicleView.LargeSpecialDescription, Guid.Empty);

                    GA4Helper service = new GA4Helper(CurrentUserSession);
                    GoogleOAuthToken googleOAuthToken;
                    DateTime syncDate = ManagedEnvironment.GetCurrentDateTime();
                    // Only this first token request is wrapped in a try. On failure the exception
                    // text goes into error, the token stays null and the day loop is skipped.
                    try
                    {
                        googleOAuthToken = service.GetAccessToken(extenSpec.VehListParamGoogleAnalyticsServiceAccount);
                    }
                    catch (Exception exception)
                    {
                        googleOAuthToken = null;
                        error = "Failed to get Google access token. " + exception;
                    }

                    if (googleOAuthToken != null)
                    {
                        // The range is half-open, so endDate itself is never processed. For
                        // example, with a Friday start and an end on the following Tuesday, the
                        // loop runs four passes, Friday through Monday. The Sunday pass adds the
                        // weekly batch for the Monday-to-Sunday week, and the Monday pass is the
                        // last one, so it adds weekly, monthly and rolling batches.
                        while (startDate < endDate)
                        {
                            // Cancellation is checked only between days, so a day that has already
                            // started is fetched and saved in full first.
                            if (cancellationToken.IsCancellationRequested)
                            {
                                break;
                            }

                            // This access token is valid for 1 hour so we just update each day iteration
                            if (googleOAuthToken.ExpiryDate < DateTime.UtcNow)
                            {
                                // The refresh uses the same service account as the first request,
                                // but it sits outside the try, so a failure here leaves the method
                                // as an exception.
                                googleOAuthToken = service.GetAccessToken(extenSpec.VehListParamGoogleAnalyticsServiceAccount);
                            }

                            // 0.001m is the fraction used by the threshold path: rows below 0.1
                            // percent of a list's total are folded into one OTHERS row.
                            DOBaseCollection dayStats = Fill_DailyDataPoints(service, googleOAuthToken, extenSpec, vehicles, startDate, 0.001m);

                            // A weekly batch is built on each Sunday and on the last pass. On the
                            // last pass, unless it falls on a Sunday, the week runs past startDate
                            // and covers a partial week.
                            if (startDate.DayOfWeek == DayOfWeek.Sunday || startDate.AddDays(1) >= endDate)
                            {
                                DateTime trueStartDate = startDate;
                                // Steps back to the Monday of the same week and does not move when
                                // startDate is already a Monday. A Thursday, for example, steps
                                // back three days, and Fill_WeeklyDataPoints then adds six days to
                                // reach Sunday.
                                while (trueStartDate.DayOfWeek != DayOfWeek.Monday)
                                {
                                    trueStartDate = trueStartDate.AddDays(-1);
                                }
                                DOBaseCollection weekStats = Fill_WeeklyDataPoints(service, googleOAuthToken, extenSpec, vehicles, trueStartDate, 0.001m);
                                // Weekly, monthly and rolling rows join the daily collection so
                                // that one SaveSystemStats call writes everything for the day.
                                dayStats.Add(weekStats);
                            }

                            // When tomorrow is day 1, startDate is the last day of its month. The
                            // last pass also gets a monthly batch, which then covers a month that
                            // is not yet over.
                            if (startDate.AddDays(1).Day == 1 || startDate.AddDays(1) >= endDate)
                            {
                                DateTime monthstart = new DateTime(startDate.Year, startDate.Month, 1);
                                DOBaseCollection monthStats = Fill_MonthlyDataPoints(service, googleOAuthToken, extenSpec, vehicles, monthstart, 0.001m);
                                dayStats.Add(monthStats);
                            }

                            // Rolling stats are built once per run, on the last pass only, from
                            // six months before endDate up to endDate.
                            if (startDate.AddDays(1) >= endDate)
                            {
                                DateTime rollingStart = endDate.AddMonths(-6); // rolling six month stats
                                DOBaseCollection rollingStats = Fill_MonthlyRollingDataPoints(service, googleOAuthToken, extenSpec, vehicles, rollingStart, endDate);
                                dayStats.Add(rollingStats);
                            }

                            // Saving happens per day, so days finished before a cancellation or an
                            // exception stay stored, and the next run resumes after the last
                            // stored TotalStockPages end date.
                            SaveSystemStats(dayStats);
                            startDate = startDate.AddDays(1);
                        }
                    }
                }
            }

            return error;
        }

        /// <summary>
        /// Rolling rows use the minimum date as both start and end, so each run matches and
        /// overwrites the same stored rows through FindSystemStat instead of adding a new dated
        /// set. The real date span is used only for the report queries. Stored rows are loaded for
        /// each subcategory by category alone, with no date filter.
        /// </summary>
        private DOBaseCollection Fill_MonthlyRollingDataPoints(GA4Helper service, GoogleOAuthToken registration, DOExtenSpec extenSpec, DOBaseCollection vehicles, DateTime startDate, DateTime endDate)
        {
            DOBaseCollection systemStats = new DOBaseCollection();
            WebsiteViewReportHelper helper = new WebsiteViewReportHelper();
            // Each dimension is fetched and merged in turn into one shared output collection. No
            // threshold is applied, so every returned row is kept.
            List<PageViews> pageViewsList = helper.GetStockAudienceViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, endDate, WebsiteViewReportHelper.txtVehicleCategory);
            DOBaseCollection vehicleStats = SelectSystemStats(SystemStatCategory.CCADGoogleAnalytics, SystemStatSubCategory.RollingVehicleCategory);
            Fill_DOSelectedCollection(GeneralConstants.MinimumDate, GeneralConstants.MinimumDate, SystemStatSubCategory.RollingVehicleCategory, pageViewsList, vehicles, systemStats, vehicleStats);

            pageViewsList = helper.GetStockAudienceViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, endDate, WebsiteViewReportHelper.txtMake);
            DOBaseCollection makeStats = SelectSystemStats(SystemStatCategory.CCADGoogleAnalytics, SystemStatSubCategory.RollingMake);
            Fill_DOSelectedCollection(GeneralConstants.MinimumDate, GeneralConstants.MinimumDate, SystemStatSubCategory.RollingMake, pageViewsList, vehicles, systemStats, makeStats);

            pageViewsList = helper.GetStockAudienceViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, endDate, WebsiteViewReportHelper.txtTransmission);
            DOBaseCollection transmissionStats = SelectSystemStats(SystemStatCategory.CCADGoogleAnalytics, SystemStatSubCategory.RollingTransmission);
            Fill_DOSelectedCollection(GeneralConstants.MinimumDate, GeneralConstants.MinimumDate, SystemStatSubCategory.RollingTransmission, pageViewsList, vehicles, systemStats, transmissionStats);

            return systemStats;
        }

        /// <summary>
        /// Builds the monthly batch for the month starting at startDate. Each report goes through
        /// the threshold path, which loads stored rows for the same date range so that a rerun
        /// updates them.
        /// </summary>
        private DOBaseCollection Fill_MonthlyDataPoints(GA4Helper service, GoogleOAuthToken registration, DOExtenSpec extenSpec, DOBaseCollection vehicles, DateTime startDate, decimal threshold)
        {
            DateTime endDate = startDate.AddMonths(1).AddDays(-1);  // if it is 2/1/2018, add month gives 3/1/2018 so I need to subtract 1 day to get to the right end date for February
            WebsiteViewReportHelper helper = new WebsiteViewReportHelper();
            DOBaseCollection systemStats = new DOBaseCollection();
            List<PageViews> pageViewsList = helper.GetCityViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, endDate);
            Fill_DOBaseCollection(startDate, endDate, SystemStatSubCategory.CityViews, pageViewsList, systemStats, threshold);

            // One call fills three lists, and each list is stored under its own subcategory.
            helper.GetSearchResultViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, endDate, extenSpec.VehListParamGoogleAnalyticsLocalCityName, out List<PageViews> keywordsSearchResultList, out List<PageViews> searchResultList, out List<PageViews> searchedCarsList); 
            Fill_DOBaseCollection(startDate, endDate, SystemStatSubCategory.KeywordsSearchResultPage, keywordsSearchResultList, systemStats, threshold);
            Fill_DOBaseCollection(startDate, endDate, SystemStatSubCategory.SearchResultPage, searchResultList, systemStats, threshold);
            Fill_DOBaseCollection(startDate, endDate, SystemStatSubCategory.SearchedCar, searchedCarsList, systemStats, threshold);

            pageViewsList = helper.GetAgeViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, endDate);
            Fill_DOBaseCollection(startDate, endDate, SystemStatSubCategory.AgeViews, pageViewsList, systemStats, threshold);

            pageViewsList = helper.GetGenderViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, endDate);
            Fill_DOBaseCollection(startDate, endDate, SystemStatSubCategory.GenderViews, pageViewsList, systemStats, threshold);

            pageViewsList = helper.GetInterestInMarketViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, endDate);
            Fill_DOBaseCollection(startDate, endDate, SystemStatSubCategory.InterestInMarketViews, pageViewsList, systemStats, threshold);

            pageViewsList = helper.GetReferralViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, endDate);
            Fill_DOBaseCollection(startDate, endDate, SystemStatSubCategory.ReferralViews, pageViewsList, systemStats, threshold);

            pageViewsList = helper.GetChannelGroupingViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, endDate);
            Fill_DOBaseCollection(startDate, endDate, SystemStatSubCategory.ChannelGroupingViews, pageViewsList, systemStats, threshold);

            return systemStats;
        }

        /// <summary>
        /// Same reports as the monthly batch, stored under the weekly subcategories. They cover
        /// seven days, from startDate, a Monday, through the Sunday six days later.
        /// </summary>
        private DOBaseCollection Fill_WeeklyDataPoints(GA4Helper service, GoogleOAuthToken registration, DOExtenSpec extenSpec, DOBaseCollection vehicles, DateTime startDate, decimal threshold)
        {
            DateTime endDate = startDate.AddDays(6);  
            WebsiteViewReportHelper helper = new WebsiteViewReportHelper();
            DOBaseCollection systemStats = new DOBaseCollection();

            List<PageViews> pageViewsList = helper.GetCityViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, endDate);
            Fill_DOBaseCollection(startDate, endDate, SystemStatSubCategory.CityViewsWeekly, pageViewsList, systemStats, threshold);

            helper.GetSearchResultViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, endDate, extenSpec.VehListParamGoogleAnalyticsLocalCityName, out List<PageViews> keywordsSearchResultList, out List<PageViews> searchResultList, out List<PageViews> searchedCarsList);
            Fill_DOBaseCollection(startDate, endDate, SystemStatSubCategory.KeywordsSearchResultPageWeekly, keywordsSearchResultList, systemStats, threshold);
            Fill_DOBaseCollection(startDate, endDate, SystemStatSubCategory.SearchResultPageWeekly, searchResultList, systemStats, threshold);
            Fill_DOBaseCollection(startDate, endDate, SystemStatSubCategory.SearchedCarWeekly, searchedCarsList, systemStats, threshold);

            pageViewsList = helper.GetAgeViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, endDate);
            Fill_DOBaseCollection(startDate, endDate, SystemStatSubCategory.AgeViewsWeekly, pageViewsList, systemStats, threshold);

            pageViewsList = helper.GetGenderViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, endDate);
            Fill_DOBaseCollection(startDate, endDate, SystemStatSubCategory.GenderViewsWeekly, pageViewsList, systemStats, threshold);

            pageViewsList = helper.GetInterestInMarketViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, endDate);
            Fill_DOBaseCollection(startDate, endDate, SystemStatSubCategory.InterestInMarketViewsWeekly, pageViewsList, systemStats, threshold);

            pageViewsList = helper.GetReferralViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, endDate);
            Fill_DOBaseCollection(startDate, endDate, SystemStatSubCategory.ReferralViewsWeekly, pageViewsList, systemStats, threshold);

            pageViewsList = helper.GetChannelGroupingViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, endDate);
            Fill_DOBaseCollection(startDate, endDate, SystemStatSubCategory.ChannelGroupingViewsWeekly, pageViewsList, systemStats, threshold);

            return systemStats;
        }

        /// <summary>
        /// Builds the rows for a single day, using startDate as both the start and the end of each
        /// query.
        /// </summary>
        private DOBaseCollection Fill_DailyDataPoints(GA4Helper service, GoogleOAuthToken registration, DOExtenSpec extenSpec, DOBaseCollection vehicles, DateTime startDate, decimal threshold)
        {
            WebsiteViewReportHelper helper = new WebsiteViewReportHelper();
            DOBaseCollection systemStats = new DOBaseCollection();

            // A total is stored only when the helper returns it, so a missing total adds no row.
            // The TotalStockPages row is also the marker that IsUpdateRequired reads to find the
            // last synced day.
            helper.GetTotalViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, startDate, extenSpec.VehListParamGoogleAnalyticsLocalCityName, out PageViews totalStockDetailViews, out PageViews totalNonStockDetailViews, out PageViews totalLocalPageViews);
            if (totalStockDetailViews != null)
            {
                DOSystemStat totalStats = CreateSystemStat(startDate, startDate, SystemStatCategory.CCADGoogleAnalytics, SystemStatSubCategory.TotalStockPages);
                // With false, Context is not copied, so these total rows carry only the page path
                // in their strings.
                Fill_DOSystemStat(totalStats, totalStockDetailViews, false);
                systemStats.Add(totalStats);
            }
            if (totalNonStockDetailViews != null)
            {
                DOSystemStat totalStats = CreateSystemStat(startDate, startDate, SystemStatCategory.CCADGoogleAnalytics, SystemStatSubCategory.TotalNonStockPages);
                Fill_DOSystemStat(totalStats, totalNonStockDetailViews, false);
                systemStats.Add(totalStats);
            }
            if (totalLocalPageViews != null)
            {
                DOSystemStat totalStats = CreateSystemStat(startDate, startDate, SystemStatCategory.CCADGoogleAnalytics, SystemStatSubCategory.TotalAllLocalPages);
                Fill_DOSystemStat(totalStats, totalLocalPageViews, false);
                systemStats.Add(totalStats);
            }

            List<PageViews> pageViewsList = helper.GetNonVehiclePageViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, startDate, extenSpec.VehListParamGoogleAnalyticsLocalCityName);
            // Non-stock pages take the threshold path with no stored rows, so each kept row is a
            // new object.
            Fill_NewDOBaseCollection(startDate, startDate, SystemStatSubCategory.NonStockDetails, pageViewsList, systemStats, threshold);

            helper.GetStockViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, startDate, extenSpec.VehListParamGoogleAnalyticsLocalCityName, out List<PageViews> inventoryGroupList, out List<PageViews> filterList, out List<PageViews> specialsList);
            // These stock lists keep every row with no threshold, and null is passed for stored
            // rows, so each row is new and is linked to a vehicle where Context parses as a stock
            // number.
            Fill_DOSelectedCollection(startDate, startDate, SystemStatSubCategory.InventoryGroup, inventoryGroupList, vehicles, systemStats, null);
            Fill_DOSelectedCollection(startDate, startDate, SystemStatSubCategory.SearchFilter, filterList, vehicles, systemStats, null);
            Fill_DOSelectedCollection(startDate, startDate, SystemStatSubCategory.SalesPromotion, specialsList, vehicles, systemStats, null);

            // Add in rolling vehicle information to the daily info
            List<PageViews> audienceList = helper.GetStockAudienceViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, startDate, WebsiteViewReportHelper.txtRollingVehicleCategory);
            Fill_DOSelectedCollection(startDate, startDate, SystemStatSubCategory.RollingVehicleCategoryDaily, audienceList, vehicles, systemStats, null);
            List<PageViews> audienceMakeList = helper.GetStockAudienceViews(service, registration, extenSpec.VehListParamGoogleAnalyticsProfileID, startDate, startDate, WebsiteViewReportHelper.txtRollingMake);
            Fill_DOSelectedCollection(startDate, startDate, SystemStatSubCategory.RollingMakeDaily, audienceMakeList, vehicles, systemStats, null);

            return systemStats;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads the rows already stored for this subcategory and exact date range, then runs the
        /// threshold merge against them.
        /// </summary>
        private void Fill_DOBaseCollection(DateTime startDate, DateTime endDate, SystemStatSubCategory subCategory, List<PageViews> pageViewsList, DOBaseCollection systemStats, decimal threshold)
        {
            DOBaseCollection previousStats = SelectSystemStats(SystemStatCategory.CCADGoogleAnalytics, subCategory, startDate, endDate);
            Fill_DOBaseCollection(startDate, endDate, subCategory, pageViewsList, systemStats, previousStats, threshold);
        }

        /// <summary>
        /// Skips the lookup of stored rows, so every kept row and the OTHERS row are new objects.
        /// </summary>
        private void Fill_NewDOBaseCollection(DateTime startDate, DateTime endDate, SystemStatSubCategory subCategory, List<PageViews> pageViewsList, DOBaseCollection systemStats, decimal threshold)
        {
            Fill_DOBaseCollection(startDate, endDate, subCategory, pageViewsList, systemStats, null, threshold);
        }

        /// <summary>
        /// Turns the report rows into stats, keeping those at or above a share of the list total
        /// and summing the rest into OTHERS. It returns at once when the list is null or empty.
        /// </summary>
        private void Fill_DOBaseCollection(DateTime startDate, DateTime endDate, SystemStatSubCategory subCategory, List<PageViews> pageViewsList, DOBaseCollection systemStats, DOBaseCollection previousStats, decimal threshold)
        {
            if (pageViewsList == null || pageViewsList.Count == 0)
            {
                return;
            }

            // A threshold of 1 or more turns folding off, so every row is kept and no OTHERS row
            // is built.
            bool hasThreshold = threshold < 1;
            PageViews others = new PageViews(DAStats.OTHERS, 0, 0 ,0, 0, 0);
            int sum = pageViewsList.Cast<PageViews>().Select(t => t.Total).Sum();
            // Worked example: totals of 5000, 3000, 2 and 1 sum to 8003, and floor(8003 × 0.001)
            // gives 8. The first two rows are kept and the last two become an OTHERS total of 3.
            int minium = (int)Math.Floor(sum * threshold);
            foreach (PageViews pageViews in pageViewsList)
            {
                if (!hasThreshold || pageViews.Total >= minium)
                {
                    DOSystemStat stat = CreateSystemStat(startDate, endDate, SystemStatCategory.CCADGoogleAnalytics, subCategory);
                    Fill_DOSystemStat(stat, pageViews, true);

                    // With stored rows present, a matching stored row receives the new numbers and
                    // replaces the new object in the output.
                    DOSystemStat savedStats = (previousStats == null)? stat : FindSystemStat(stat, previousStats);

                    systemStats.Add(savedStats);
                }
                else
                {
                    others.Total += pageViews.Total;
                    others.Unique += pageViews.Unique;
                    others.Sessions += pageViews.Sessions;
                    others.Users += pageViews.Users;
                    // The time is weighted by Total here and divided back after the loop, giving a
                    // view-weighted average. For example, 2 views at 10 and 1 view at 40 give (20
                    // + 40) / 3 = 20.
                    others.AverageTimeOnPage += pageViews.AverageTimeOnPage * pageViews.Total;
                }
            }

            // The guard stops a division by zero when no row was folded.
            if (others.Total > 0)
            {
                others.AverageTimeOnPage /= others.Total;
            }

            if (hasThreshold)
            {
                DOSystemStat stat = CreateSystemStat(startDate, endDate, SystemStatCategory.CCADGoogleAnalytics, subCategory);
                stat.StatStr2 = DAStats.OTHERS;
                stat.StatDec1 = others.Total;
                stat.StatDec2 = others.Unique;
                stat.StatDec3 = others.Sessions;
                stat.StatDec4 = others.Users;
                stat.StatDec5 = others.AverageTimeOnPage;
                // Matches against stored rows, so a rerun overwrites the stored OTHERS row.
                stat = FindSystemStat(stat, previousStats);
                // The check reads the new totals, because FindSystemStat copies them onto any
                // stored row. An OTHERS row is added only when both its total and unique counts
                // are positive.
                if (stat.StatDec1 > 0 && stat.StatDec2 > 0)
                {
                    systemStats.Add(stat);
                }
            }

        }

        /// <summary>
        /// Finds the first stored row with the same subcategory, StatStr1 and StatStr2, and copies
        /// StatDec1 through StatDec6 onto it. The stored row keeps its own dates, StatStr3 and
        /// vehicle id. With no stored rows, or no match, the target is returned unchanged.
        /// </summary>
        private DOSystemStat FindSystemStat(DOSystemStat target, DOBaseCollection systemStats)
        {
            if (systemStats == null)
            {
                return target;
            }

            DOSystemStat currentSame = systemStats.Cast<DOSystemStat>().Where(s => s.SubCategory == target.SubCategory && s.StatStr1 == target.StatStr1 && s.StatStr2 == target.StatStr2).FirstOrDefault();
            if (currentSame == null)
            {
                return target;
            }

            currentSame.StatDec1 = target.StatDec1;
            currentSame.StatDec2 = target.StatDec2;
            currentSame.StatDec3 = target.StatDec3;
            currentSame.StatDec4 = target.StatDec4;
            currentSame.StatDec5 = target.StatDec5;
            currentSame.StatDec6 = target.StatDec6;

            return currentSame;
        }

        /// <summary>
        /// Keeps every report row, with no threshold, and stores the page path and both contexts in
        /// StatStr1 to StatStr3. When stored rows are given, they are matched on path and first
        /// context.
        /// </summary>
        private void Fill_DOSelectedCollection(DateTime startDate, DateTime endDate, SystemStatSubCategory subCategory, List<PageViews> pageViewsList, DOBaseCollection vehicles, DOBaseCollection systemStats, DOBaseCollection previousStats)
        {
            foreach (PageViews pageViews in pageViewsList)
            {
                DOSystemStat stat = CreateSystemStat(startDate, endDate, SystemStatCategory.CCADGoogleAnalytics, subCategory);
                Fill_DOSystemStat(stat, pageViews, false);
                stat.StatStr1 = pageViews.PagePath;
                stat.StatStr2 = pageViews.Context;
                stat.StatStr3 = pageViews.Context2;

                DOSystemStat savedStats = (previousStats == null) ? stat : FindSystemStat(stat, previousStats);

                // Link vehicle id to the stat
                if (savedStats.VehicleId == Guid.Empty)
                {
                    DOVehicle vehicle = null;
                    if (int.TryParse(pageViews.Context, out int stockNo))
                    {
                        vehicle = vehicles.GetFirstItem<DOVehicle>(v => v.StockNo == stockNo);
                    }

                    if (vehicle != null)
                    {
                        savedStats.VehicleId = vehicle.VehicleId;
                    }
                }

                systemStats.Add(savedStats);
            }
        }

        /// <summary>
        /// Maps the PageViews counts to StatDec1 through StatDec5 and the page path to StatStr1.
        /// </summary>
        private void Fill_DOSystemStat(DOSystemStat stat, PageViews pageViews, bool includeValue)
        {
            stat.StatDec1 = pageViews.Total;
            stat.StatDec2 = pageViews.Unique;
            stat.StatDec3 = pageViews.Sessions;
            stat.StatDec4 = pageViews.Users;
            stat.StatDec5 = pageViews.AverageTimeOnPage;
            stat.StatStr1 = pageViews.PagePath;
            // Only the threshold path passes true. The other callers either set StatStr2
            // themselves or leave it unset.
            if (includeValue)
            {
                stat.StatStr2 = pageViews.Context;
            }
        }

        /// <summary>
        /// Check the latest stats and see if the db is up to date 
        /// until 2 days ago
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns>true if there are dates to fill</returns>
        private bool IsUpdateRequired(out DateTime startDate, out DateTime endDate)
        {
            bool update = false;

            DateTime currentDate;
            DOSystemStat dailyStat;

            // Get current day and last filled day
            DateTime syncDate = ManagedEnvironment.GetCurrentDateTime();
            currentDate = syncDate.Date;
            // TotalStockPages is the daily marker. If a day produces no stock total, that day is
            // not seen as synced on the next run.
            dailyStat = SelectLastSystemStat(SystemStatCategory.CCADGoogleAnalytics, SystemStatSubCategory.TotalStockPages);
            if (dailyStat == null)
            {
                update = true;
                // On a first run the range is 92 days back to 2 days back, so the loop processes
                // 90 days.
                startDate = currentDate.AddDays(-92);  //Start from 3 months ago
                endDate = currentDate.AddDays(-2);      // It takes 2 days for Google to be ready.   
            }
            else
            {
                syncDate = dailyStat.EndDate;
                if (syncDate.Date < currentDate.AddDays(-3))   // It takes 2 days for Google to be ready. 
                {
                    update = true;
                    startDate = dailyStat.EndDate.Date.AddDays(1);
                    endDate = currentDate.AddDays(-2);
                }
                else
                {
                    // MinValue is set only because out parameters must be assigned. The caller
                    // reads them only when update is true.
                    startDate = DateTime.MinValue;
                    endDate = DateTime.MinValue;
                }
            }

            return update;
        }

        #endregion
    }
}
