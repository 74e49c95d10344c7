/*
 * Builds Google Analytics Data API (GA4) RunReport requests for one website property, runs them
 * through GA4Helper.GetDataGA4 and turns the returned rows into PageViews lists or single totals.
 * Every public report starts from GetBaseReportRequest, which sets the property, the date range
 * and four metrics in a fixed order. It then adds one or two dimensions and an AND group of string
 * filters that always includes the country filter, and maps each row with
 * GetPageViewsForRowWithMetricIndex, which depends on that metric order. Path-based reports sort
 * rows by prefix against the ListingSearch path constants and put either a stock number or a
 * normalized search query string into Context; GroupPageViews then merges rows that share a
 * Context. The methods that return local and out-of-town splits reuse one request object, so the
 * order in which they change its filter list matters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Google.Analytics.Data.V1Beta;
using Welvorio.Package.Core.DataAccess;
using Polly;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules.Advertising
{
    /// <summary>
    /// Holds only constants and static read-only strings, so one instance can serve any number of
    /// calls; the GA4Helper and OAuth token are passed to each public method.
    /// </summary>
    public class WebsiteViewReportHelper
    {
        #region Properties
        /// <summary>
        /// These are GA4 API metric and dimension names sent as-is in requests;
        /// GetBaseReportRequest asks for four of these metrics, and the row reader relies on the
        /// order in which it asks for them.
        /// </summary>
        public const string Metric_PageViews = "screenPageViews";
        public const string Metric_UniquePageViews = "screenPageViewsPerSession";
        public const string Metric_Users = "totalUsers";
        public const string Metric_Sessions = "sessions";
        public const string Metric_AverageTimeOnPage = "userEngagementDuration";

        public const string Dimension_City = "city";
        public const string Dimension_PagePath = "pagePath";
        public const string Dimension_PagePathWithQueryString = "pagePathPlusQueryString";
        public const string Dimension_InterestsInMarket = "brandingInterest";
        public const string Dimension_AgeBracket = "userAgeBracket";
        public const string Dimension_Gender = "userGender";
        public const string Dimension_Source = "sessionSource";
        public const string Dimension_ChannelGrouping = "sessionDefaultChannelGroup";
        public const string Dimension_Country = "country";
        /// <summary>
        /// Exact-match value for the country dimension; every report in this class puts it in its
        /// AND filter group, so rows from other countries never reach the processing code.
        /// </summary>
        public const string Filter_CountryEqualsNewZealand = "New Zealand";
        // Custom audience dimensions of the dealer website's property that BRStats reports on; their
        // names are not known here, so they are empty.
        public static readonly string txtVehicleCategory = string.Empty;
        public static readonly string txtMake = string.Empty;
        public static readonly string txtTransmission = string.Empty;
        public static readonly string txtRollingVehicleCategory = string.Empty;
        public static readonly string txtRollingMake = string.Empty;

        /// <summary>
        /// GA4 date ranges take calendar dates in this form, so any time of day on startDate or
        /// endDate is dropped.
        /// </summary>
        private const string DateFormat = "yyyy-MM-dd";
        #endregion

        #region Non ListingResults Report
        /// <summary>
        /// Reports page views by page path and keeps only rows whose path begins with neither
        /// search-results prefix nor the stock prefix (see ProcessStockReportResults).
        /// </summary>
        public List<PageViews> GetNonVehiclePageViews(GA4Helper helper, GoogleOAuthToken token, string profileID, DateTime startDate, DateTime endDate, string cityName)
        {
            RunReportRequest request = GetBaseReportRequest(profileID, startDate, endDate);
            request.Dimensions.Add(new Dimension() { Name = WebsiteViewReportHelper.Dimension_PagePath });            
            request.DimensionFilter = new FilterExpression() { AndGroup = new FilterExpressionList() };           
            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_Country, WebsiteViewReportHelper.Filter_CountryEqualsNewZealand, Filter.Types.StringFilter.Types.MatchType.Exact));

            List<Row> rows = helper.GetDataGA4(token, request);
            return ProcessStockReportResults(rows);
        }
        #endregion

        #region Stock Report        
        /// <summary>
        /// Runs three reports on page path plus query string and returns them through out
        /// parameters: all New Zealand traffic, traffic outside cityName, and traffic in cityName.
        /// Each result goes through ProcessLinkClickResults, so only rows on the search-results
        /// paths are kept, each tagged with the stock number found in its path.
        /// </summary>
        public void GetStockViews(GA4Helper helper, GoogleOAuthToken token, string profileID, DateTime startDate, DateTime endDate, string cityName, out List<PageViews> stockViews, out List<PageViews> stockViewsLocal, out List<PageViews> stockViewsOutOfTown)
        {
            RunReportRequest request = GetBaseReportRequest(profileID, startDate, endDate);            
            request.Dimensions.Add(new Dimension() { Name = WebsiteViewReportHelper.Dimension_PagePathWithQueryString });            
            request.DimensionFilter = new FilterExpression() { AndGroup = new FilterExpressionList() };            
            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_Country, WebsiteViewReportHelper.Filter_CountryEqualsNewZealand, Filter.Types.StringFilter.Types.MatchType.Exact));
            List<Row> rows = helper.GetDataGA4(token, request);
            stockViews = ProcessLinkClickResults(rows);

            // The NOT-city filter is appended to the country filter still in the group from the
            // first query, so this second query means New Zealand AND city not equal to cityName.
            request.DimensionFilter.AndGroup.Expressions.Add(new FilterExpression() { NotExpression = GetFilter(WebsiteViewReportHelper.Dimension_City, cityName, Filter.Types.StringFilter.Types.MatchType.Exact) });
            rows = helper.GetDataGA4(token, request);
            stockViewsOutOfTown = ProcessLinkClickResults(rows);

            // Clearing comes before adding the city filter, otherwise the NOT-city expression
            // would stay in the AND group and, combined with city equals cityName, would match no
            // rows.
            request.DimensionFilter.AndGroup.Expressions.Clear();
            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_Country, WebsiteViewReportHelper.Filter_CountryEqualsNewZealand, Filter.Types.StringFilter.Types.MatchType.Exact));
            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_City, cityName, Filter.Types.StringFilter.Types.MatchType.Exact));
            rows = helper.GetDataGA4(token, request);
            stockViewsLocal = ProcessLinkClickResults(rows); 
        }
        #endregion

        #region Search Result Report        
        /// <summary>
        /// Reports search pages: the path begins with the search-results text and contains neither
        /// the page text nor the popular text. The local and out-of-town outputs are always new
        /// empty lists; only searchResultViews carries data.
        /// </summary>
        public void GetSearchResultViews(GA4Helper helper, GoogleOAuthToken token, string profileID, DateTime startDate, DateTime endDate, string cityName, out List<PageViews> searchResultViews, out List<PageViews> searchResultViewsLocal, out List<PageViews> searchResultViewsOutOfTown)
        {
            RunReportRequest request = GetBaseReportRequest(profileID, startDate, endDate);
            request.Dimensions.Add(new Dimension() { Name = WebsiteViewReportHelper.Dimension_PagePathWithQueryString });
            request.DimensionFilter = new FilterExpression() { AndGroup = new FilterExpressionList() };
            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_Country, WebsiteViewReportHelper.Filter_CountryEqualsNewZealand, Filter.Types.StringFilter.Types.MatchType.Exact));
            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_PagePath, "search-results/*", Filter.Types.StringFilter.Types.MatchType.BeginsWith));
            request.DimensionFilter.AndGroup.Expressions.Add(new FilterExpression() { NotExpression = GetFilter(WebsiteViewReportHelper.Dimension_PagePath, "*page*", Filter.Types.StringFilter.Types.MatchType.Contains) });
            request.DimensionFilter.AndGroup.Expressions.Add(new FilterExpression() { NotExpression = GetFilter(WebsiteViewReportHelper.Dimension_PagePath, "*popular*", Filter.Types.StringFilter.Types.MatchType.Contains) });
            List<Row> rows = helper.GetDataGA4(token, request);
            searchResultViews = ProcessSearchResultReportResults(rows);
            searchResultViewsLocal = new List<PageViews>();
            searchResultViewsOutOfTown = new List<PageViews>();            
        }       
        #endregion        

        #region Reporting Helpers

        /// <summary>
        /// Keeps rows whose first dimension starts with neither search-results prefix nor the stock
        /// prefix and copies the path into PagePath; Context is not set here.
        /// </summary>
        private List<PageViews> ProcessStockReportResults(List<Row> rows)
        {
            var stockRows = rows.Where(r => IsStockRow(r));

            List<PageViews> result = new List<PageViews>();
            foreach (Row row in stockRows)
            {
                PageViews page = GetPageViewsForRowWithMetricIndex(row, 0);
                page.PagePath = row.DimensionValues[0].Value;
                result.Add(page);
            }
            return result;
        }

        /// <summary>
        /// Keeps only rows whose path starts with one of the two search-results prefixes; each gets
        /// its path and the stock number parsed from it, which is an empty string when none is
        /// found.
        /// </summary>
        private List<PageViews> ProcessLinkClickResults(List<Row> rows)
        {
            var linkClickRows = rows.Where(r => IsSearchResultRow(r));

            List<PageViews> result = new List<PageViews>();
            foreach (Row row in linkClickRows)
            {
                PageViews page = GetPageViewsForRowWithMetricIndex(row, 0);
                page.PagePath = row.DimensionValues[0].Value;
                page.Context = GetStockIDFromPagePath(row.DimensionValues[0].Value);
                result.Add(page);
            }
            return result;
        }

        /// <summary>
        /// Merges entries whose Context matches after lowercasing and trimming. The normalized key
        /// becomes the new Context, and PagePath and Context2 are not carried over. Counts are
        /// summed, and AverageTimeOnPage is weighted by Total: Total 10 with average 30 plus Total
        /// 30 with average 10 gives (300 + 300) / 40 = 15. A group whose Total sums to 0 gets 0.
        /// The result is sorted by Unique, highest first.
        /// </summary>
        private List<PageViews> GroupPageViews(List<PageViews> pages)
        {
            return pages.GroupBy(e => e.Context.ToLower().Trim()).Select(e => 
                new PageViews() {
                    Context = e.Key,
                    Total = e.Sum(a => a.Total),
                    Unique = e.Sum(a => a.Unique),
                    Sessions = e.Sum(a => a.Sessions),
                    Users = e.Sum(a => a.Users),
                    AverageTimeOnPage = e.Sum(a => a.Total) != 0 ? (e.Sum(a => a.Total * a.AverageTimeOnPage) / e.Sum(a => a.Total)) : 0
                }
            ).OrderByDescending(e => e.Unique).ToList();
        }

        /// <summary>
        /// Keeps rows whose path starts with the stock prefix and reduces each path to a normalized
        /// query string. Paths that yield an empty string are dropped: no query, an empty query, or
        /// a non-default category type. Identical query strings are then merged by GroupPageViews.
        /// </summary>
        private List<PageViews> ProcessSearchResultReportResults(List<Row> rows)
        {
            var searchResultRows = rows.Where(r => IsSummaryRow(r));

            List<PageViews> result = new List<PageViews>();
            foreach (Row row in searchResultRows)
            {
                PageViews page = GetPageViewsForRowWithMetricIndex(row, 0);
                page.Context = GetQueryStringFromSearchPagePath(row.DimensionValues[0].Value);
                if (!string.IsNullOrWhiteSpace(page.Context))
                {
                    result.Add(page);
                }
            }
            result = GroupPageViews(result);
            return result;
        }

        /// <summary>
        /// True only when the path matches neither search-results prefix nor the stock prefix. The
        /// Row overload IsSummaryRow tests the stock prefix through the string overload IsStockRow,
        /// so the two IsStockRow overloads answer different questions.
        /// </summary>
        private bool IsStockRow(Row row)
        {
            return (!IsSearchResultRow(row) && !IsSummaryRow(row));
        }

        private bool IsSearchResultRow(Row row)
        {
            return IsSearchResultRow(row.DimensionValues[0].Value);
        }

        private bool IsSummaryRow(Row row)
        {
            return IsStockRow(row.DimensionValues[0].Value);
        }

        /// <summary>
        /// Prefix tests ignore case and culture, and both the current and the legacy search-results
        /// paths count.
        /// </summary>
        private bool IsSearchResultRow(string rowPath)
        {
            return rowPath.StartsWith(ListingSearch.CookieNameSearchResultsPath, StringComparison.InvariantCultureIgnoreCase) || rowPath.StartsWith(ListingSearch.CookieNameLegacySearchResultsPath, StringComparison.InvariantCultureIgnoreCase);
        }

        private bool IsStockRow(string rowPath)
        {
            return rowPath.StartsWith(ListingSearch.CookieNameStockPath, StringComparison.InvariantCultureIgnoreCase);
        }
        #endregion

        #region City Report
        /// <summary>
        /// Returns one PageViews per city reported in New Zealand, with the city name in Context;
        /// rows are not filtered or merged further.
        /// </summary>
        public List<PageViews> GetCityViews(GA4Helper helper, GoogleOAuthToken token, string profileID, DateTime startDate, DateTime endDate)
        {
            RunReportRequest request = GetBaseReportRequest(profileID, startDate, endDate);
            request.Dimensions.Add(new Dimension() { Name = WebsiteViewReportHelper.Dimension_City });
            request.DimensionFilter = new FilterExpression() { AndGroup = new FilterExpressionList() };
            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_Country, WebsiteViewReportHelper.Filter_CountryEqualsNewZealand, Filter.Types.StringFilter.Types.MatchType.Exact)); 

            List<Row> rows = helper.GetDataGA4(token, request);
            List<PageViews> pageViews = new List<PageViews>();
            foreach (Row row in rows)
            {
                PageViews pageView = GetPageViewsForRowWithMetricIndex(row, 0);
                pageView.Context = row.DimensionValues[0].Value;
                pageViews.Add(pageView);
            }

            return pageViews;
        }
        #endregion

        #region Total Report
        /// <summary>
        /// With no dimensions, a metrics-only report comes back as at most one aggregate row. Each
        /// of the three queries therefore reads a result only when exactly one row returns, and
        /// otherwise leaves that output null, so callers must handle null for all three. Ordering
        /// is switched off because a single row needs none.
        /// </summary>
        public void GetTotalViews(GA4Helper helper, GoogleOAuthToken token, string profileID, DateTime startDate, DateTime endDate, string cityName, out PageViews totalViews, out PageViews localViews, out PageViews outOfTownViews)
        {
            RunReportRequest request = GetBaseReportRequest(profileID, startDate, endDate, false);            
            request.DimensionFilter = new FilterExpression() { AndGroup = new FilterExpressionList() };
            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_Country, WebsiteViewReportHelper.Filter_CountryEqualsNewZealand, Filter.Types.StringFilter.Types.MatchType.Exact));

            totalViews = null;
            List<Row> rows = helper.GetDataGA4(token, request);
            if (rows != null && rows.Count() == 1)
            {
                totalViews = GetPageViewsForRowWithMetricIndex(rows[0], 0);
            }

            // As in GetStockViews, this adds NOT city to the country filter still in the group,
            // giving New Zealand traffic outside cityName.
            request.DimensionFilter.AndGroup.Expressions.Add(new FilterExpression() { NotExpression = GetFilter(WebsiteViewReportHelper.Dimension_City, cityName, Filter.Types.StringFilter.Types.MatchType.Exact) });
            rows = helper.GetDataGA4(token, request);
            if (rows != null && rows.Count() == 1)
            {
                outOfTownViews = GetPageViewsForRowWithMetricIndex(rows[0], 0);
            }
            else
            {
                outOfTownViews = null;
            }

            // Rebuilt from scratch so the NOT-city expression added above does not contradict the
            // city-equals filter that follows.
            request.DimensionFilter.AndGroup.Expressions.Clear();
            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_Country, WebsiteViewReportHelper.Filter_CountryEqualsNewZealand, Filter.Types.StringFilter.Types.MatchType.Exact));

            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_City, cityName, Filter.Types.StringFilter.Types.MatchType.Exact));
            localViews = null;
            rows = helper.GetDataGA4(token, request);
            if (rows != null && rows.Count() == 1)
            {
                localViews = GetPageViewsForRowWithMetricIndex(rows[0], 0);
            }
        }
        #endregion

        #region Audience Reports
        /// <summary>
        /// Pairs page path plus query string with a caller-chosen audience dimension. The ANDed
        /// filters are: country, path begins with the stock text, and not beginning with the
        /// search-results text, not containing the page text, and not containing the popular text,
        /// the last three built through GetFilter's not flag. Each kept row gets PagePath, the
        /// stock number in Context and the audience value in Context2.
        /// </summary>
        public List<PageViews> GetStockAudienceViews(GA4Helper helper, GoogleOAuthToken token, string profileID, DateTime startDate, DateTime endDate, string audienceDimension)
        {
            RunReportRequest request = GetBaseReportRequest(profileID, startDate, endDate);
            request.Dimensions.Add(new Dimension() { Name = WebsiteViewReportHelper.Dimension_PagePathWithQueryString });
            request.Dimensions.Add(new Dimension() { Name = audienceDimension });
            request.DimensionFilter = new FilterExpression() { AndGroup = new FilterExpressionList() };
            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_Country, WebsiteViewReportHelper.Filter_CountryEqualsNewZealand, Filter.Types.StringFilter.Types.MatchType.Exact));
            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_PagePathWithQueryString, "stock/*", Filter.Types.StringFilter.Types.MatchType.BeginsWith));
            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_PagePathWithQueryString, "search-results/*", Filter.Types.StringFilter.Types.MatchType.BeginsWith, true));
            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_PagePathWithQueryString, "*page*", Filter.Types.StringFilter.Types.MatchType.Contains, true));
            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_PagePathWithQueryString, "*popular*", Filter.Types.StringFilter.Types.MatchType.Contains, true));

            List<Row> rows = helper.GetDataGA4(token, request);
            List<PageViews> pageViews = new List<PageViews>();
            foreach (Row row in rows)
            {
                PageViews pageView = GetPageViewsForRowWithMetricIndex(row, 0);
                pageView.PagePath = row.DimensionValues[0].Value;
                pageView.Context = GetStockIDFromPagePath(pageView.PagePath);
                pageView.Context2 = row.DimensionValues[1].Value;
                // Rows with an empty audience value are dropped, so the result can hold fewer
                // entries than the report returned.
                if (!string.IsNullOrEmpty(pageView.Context2))
                {
                    pageViews.Add(pageView);
                }
            }

            return pageViews;
        }

        public List<PageViews> GetInterestInMarketViews(GA4Helper helper, GoogleOAuthToken token, string profileID, DateTime startDate, DateTime endDate)
        {
            return GetViewsByDimension(helper, token, profileID, startDate, endDate, WebsiteViewReportHelper.Dimension_InterestsInMarket);
        }

        /// <summary>
        /// Generic single-dimension report that returns one PageViews per returned row, with the
        /// dimension value in Context. GetAgeViews, GetGenderViews, GetChannelGroupingViews and
        /// GetSourceViews build the same request with a fixed dimension.
        /// </summary>
        private List<PageViews> GetViewsByDimension(GA4Helper helper, GoogleOAuthToken token, string profileID, DateTime startDate, DateTime endDate, string dimensionName)
        {
            RunReportRequest request = GetBaseReportRequest(profileID, startDate, endDate);
            request.Dimensions.Add(new Dimension() { Name = dimensionName });
            request.DimensionFilter = new FilterExpression() { AndGroup = new FilterExpressionList() };
            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_Country, WebsiteViewReportHelper.Filter_CountryEqualsNewZealand, Filter.Types.StringFilter.Types.MatchType.Exact));

            List<Row> rows = helper.GetDataGA4(token, request);
            List<PageViews> pageViews = new List<PageViews>();
            foreach (Row row in rows)
            {
                PageViews pageView = GetPageViewsForRowWithMetricIndex(row, 0);
                pageView.Context = row.DimensionValues[0].Value;
                pageViews.Add(pageView);
            }

            return pageViews;
        }

        public List<PageViews> GetAgeViews(GA4Helper helper, GoogleOAuthToken token, string profileID, DateTime startDate, DateTime endDate)
        {
            RunReportRequest request = GetBaseReportRequest(profileID, startDate, endDate);
            request.Dimensions.Add(new Dimension() { Name = WebsiteViewReportHelper.Dimension_AgeBracket });
            request.DimensionFilter = new FilterExpression() { AndGroup = new FilterExpressionList() };
            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_Country, WebsiteViewReportHelper.Filter_CountryEqualsNewZealand, Filter.Types.StringFilter.Types.MatchType.Exact));

            List<Row> rows = helper.GetDataGA4(token, request);
            List<PageViews> pageViews = new List<PageViews>();
            foreach (Row row in rows)
            {
                PageViews pageView = GetPageViewsForRowWithMetricIndex(row, 0);
                pageView.Context = row.DimensionValues[0].Value;
                pageViews.Add(pageView);
            }

            return pageViews;
        }

        public List<PageViews> GetGenderViews(GA4Helper helper, GoogleOAuthToken token, string profileID, DateTime startDate, DateTime endDate)
        {
            RunReportRequest request = GetBaseReportRequest(profileID, startDate, endDate);
            request.Dimensions.Add(new Dimension() { Name = WebsiteViewReportHelper.Dimension_Gender });
            request.DimensionFilter = new FilterExpression() { AndGroup = new FilterExpressionList() };
            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_Country, WebsiteViewReportHelper.Filter_CountryEqualsNewZealand, Filter.Types.StringFilter.Types.MatchType.Exact));

            List<Row> rows = helper.GetDataGA4(token, request);
            List<PageViews> pageViews = new List<PageViews>();
            foreach (Row row in rows)
            {
                PageViews pageView = GetPageViewsForRowWithMetricIndex(row, 0);
                pageView.Context = row.DimensionValues[0].Value;
                pageViews.Add(pageView);
            }

            return pageViews;
        }

        public List<PageViews> GetChannelGroupingViews(GA4Helper helper, GoogleOAuthToken token, string profileID, DateTime startDate, DateTime endDate)
        {
            RunReportRequest request = GetBaseReportRequest(profileID, startDate, endDate);
            request.Dimensions.Add(new Dimension() { Name = WebsiteViewReportHelper.Dimension_ChannelGrouping });
            request.DimensionFilter = new FilterExpression() { AndGroup = new FilterExpressionList() };
            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_Country, WebsiteViewReportHelper.Filter_CountryEqualsNewZealand, Filter.Types.StringFilter.Types.MatchType.Exact));

            List<Row> rows = helper.GetDataGA4(token, request);
            List<PageViews> pageViews = new List<PageViews>();
            foreach (Row row in rows)
            {
                PageViews pageView = GetPageViewsForRowWithMetricIndex(row, 0);
                pageView.Context = row.DimensionValues[0].Value;
                pageViews.Add(pageView);
            }

            return pageViews;
        }

        /// <summary>
        /// Source values are cut at the first slash so that entries differing only after it can
        /// merge. For example, sources abc/x with Total 5 and abc with Total 3 both become abc, and
        /// GroupPageViews sums them to Total 8. A slash at position 0 leaves the value unchanged.
        /// </summary>
        public List<PageViews> GetReferralViews(GA4Helper helper, GoogleOAuthToken token, string profileID, DateTime startDate, DateTime endDate)
        {
            List<PageViews> sourceViews = GetSourceViews(helper, token, profileID, startDate, endDate);
            List<PageViews> result;
            foreach (PageViews pageView in sourceViews)
            {
                int slashPos = pageView.Context.IndexOf('/');
                if (slashPos > 0)
                {
                    pageView.Context = pageView.Context.Substring(0, slashPos);
                }
            }
            result = GroupPageViews(sourceViews);
            return result;
        }

        private List<PageViews> GetSourceViews(GA4Helper helper, GoogleOAuthToken token, string profileID, DateTime startDate, DateTime endDate)
        {
            RunReportRequest request = GetBaseReportRequest(profileID, startDate, endDate);
            request.Dimensions.Add(new Dimension() { Name = WebsiteViewReportHelper.Dimension_Source });
            request.DimensionFilter = new FilterExpression() { AndGroup = new FilterExpressionList() };
            request.DimensionFilter.AndGroup.Expressions.Add(GetFilter(WebsiteViewReportHelper.Dimension_Country, WebsiteViewReportHelper.Filter_CountryEqualsNewZealand, Filter.Types.StringFilter.Types.MatchType.Exact));

            List<Row> rows = helper.GetDataGA4(token, request);
            List<PageViews> pageViews = new List<PageViews>();
            foreach (Row row in rows)
            {
                PageViews pageView = GetPageViewsForRowWithMetricIndex(row, 0);
                pageView.Context = row.DimensionValues[0].Value;
                pageViews.Add(pageView);
            }

            return pageViews;
        }
        #endregion

        #region Request Helpers
        /// <summary>
        /// Builds a string filter on one field; when not is set, it wraps the same filter in a
        /// NotExpression. The recursive call uses the default not = false, so wrapping happens only
        /// once.
        /// </summary>
        private FilterExpression GetFilter(string name, string filter, Filter.Types.StringFilter.Types.MatchType filterType, bool not = false)
        {
            if (!not)
            {
                return new FilterExpression()
                {
                    Filter = new Filter()
                    {
                        FieldName = name,
                        StringFilter = new Filter.Types.StringFilter()
                        {
                            MatchType = filterType,
                            Value = filter
                        }
                    }
                };
            }
            else
            {
                return new FilterExpression() { NotExpression = GetFilter(name, filter, filterType) };
            }
        }

        private RunReportRequest GetBaseReportRequest(string profileID, DateTime startDate, DateTime endDate)
        {
            return GetBaseReportRequest(profileID, startDate, endDate, true);
        }

        /// <summary>
        /// Metrics are added as page views, users, sessions, then engagement duration.
        /// GetPageViewsForRowWithMetricIndex reads MetricValues by these positions, so reordering
        /// or inserting a metric here shifts every value it reads.
        /// </summary>
        private RunReportRequest GetBaseReportRequest(string profileID, DateTime startDate, DateTime endDate, bool orderByPageViews)
        {
            RunReportRequest request = new RunReportRequest()
            {
                Property = "properties/" + profileID,
                DateRanges = { new DateRange() { StartDate = startDate.ToString(DateFormat), EndDate = endDate.ToString(DateFormat) } },
                Metrics =
                {
                    new Metric() { Name = WebsiteViewReportHelper.Metric_PageViews },
                    new Metric() { Name = WebsiteViewReportHelper.Metric_Users },
                    new Metric() { Name = WebsiteViewReportHelper.Metric_Sessions },
                    new Metric() { Name = WebsiteViewReportHelper.Metric_AverageTimeOnPage }
                }
            };
            if (orderByPageViews)
            {
                request.OrderBys.Add(new OrderBy() { Metric = new OrderBy.Types.MetricOrderBy() { MetricName = WebsiteViewReportHelper.Metric_PageViews } });
            }
            return request;
        }

        #endregion Request Helpers

        #region Helpers - Used By All
        /// <summary>
        /// Reads four consecutive metric values starting at metricIndex. It throws when the row is
        /// null or has fewer than metricIndex + 4 values, which with index 0 means fewer than four.
        /// A value that fails to parse becomes 0, because TryParse writes 0 on failure; for
        /// example, 12.5 in an integer metric yields 0.
        /// </summary>
        private PageViews GetPageViewsForRowWithMetricIndex(Row row, int metricIndex)
        {
            if (row == null || row.MetricValues.Count < metricIndex + 4)
            {
                throw new Exception($"Incorrect page views row index specified");
            }

            string pageViewResults = row.MetricValues[metricIndex].Value;            
            string usersResults = row.MetricValues[metricIndex + 1].Value;
            string sessionsResults = row.MetricValues[metricIndex + 2].Value;            
            string averageTimeOnPage = row.MetricValues[metricIndex + 3].Value;

            int totalPageViews = 0;
            int.TryParse(pageViewResults, out totalPageViews);

            //for aggregated, there's no need to count the unique page views
            int uniquePageViews = totalPageViews;

            int users = 0;
            int.TryParse(usersResults, out users);

            int sessions = 0;
            int.TryParse(sessionsResults, out sessions);

            // The engagement duration is parsed as a decimal and stored as returned in
            // AverageTimeOnPage, or 0 if parsing fails.
            Decimal averageTimeOnPageTemp = 0;            
            Decimal.TryParse(averageTimeOnPage, out averageTimeOnPageTemp);

            PageViews page = new PageViews()
            {
                Total = totalPageViews,
                Unique = uniquePageViews,
                Users = users,
                Sessions = sessions,
                AverageTimeOnPage = averageTimeOnPageTemp
            };
            return page;
        }

        /// <summary>
        /// Returns the stock number in a path, or an empty string. When the results text from
        /// ListingSearchResultsBase appears after position 0, the ID runs from 8 characters past
        /// the match up to the next path separator, or to the end of the path. Otherwise, for paths
        /// containing a '/', segments are checked from last to first.
        /// </summary>
        private string GetStockIDFromPagePath(string path)
        {
            string stockID = string.Empty;
            string[] arr = (path ?? string.Empty).Split('/');
            
            int stockPos = path.IndexOf(ListingSearchResultsBase.SearchResults_ResultsText, StringComparison.InvariantCultureIgnoreCase);
            if (stockPos > 0)
            {                
                // The separator search starts at the same 8-character offset, so nextSlashPos -
                // stockPos - 8 is the length of the text between that offset and the separator.
                int nextSlashPos = path.IndexOf(ListingSearchResultsBase.SearchResults_PathSeparator, stockPos + 8);
                if (nextSlashPos < 0)
                {
                    stockID = path.Substring(stockPos + 8);
                }
                else
                {                    
                    stockID = path.Substring(stockPos + 8, nextSlashPos - stockPos - 8);
                }
            }
            else if (arr.Length > 1)
            {                
                int weHaveAStockNumberHere = 0;
                // Each segment is cut at the query-string indicator, and the first non-blank
                // segment that parses as an integer ends the scan. Example: segments stock, abc
                // and 12345 followed by a query: the last segment is cut to 12345, parses, and is
                // returned. If no segment parses, TryParse has left 0 and the result stays empty;
                // a segment parsing to 0 or less also ends the scan with an empty result.
                for (int pos = arr.Length - 1; pos >= 0; pos--)
                {                    
                    string val = arr[pos];
                    if (val.Contains(ListingSearchResultsBase.QueryStringIndicator))
                    {
                        val = val.Substring(0, val.IndexOf(ListingSearchResultsBase.QueryStringIndicator));
                    }

                    if (!string.IsNullOrWhiteSpace(val) && int.TryParse(val, out weHaveAStockNumberHere))
                    {                        
                        break;
                    }
                }

                if (weHaveAStockNumberHere > 0)
                {
                    stockID = weHaveAStockNumberHere.ToString();
                }
            }
            return stockID;
        }

        /// <summary>
        /// Reduces a search path to a query string holding only the listed parameters, in the fixed
        /// order of requiredFilters rather than the order in the path. Paths naming the same
        /// filters in any order therefore produce the same string for grouping. Returns empty when
        /// the path is null or empty, has no query-string indicator, ends with it, or has a
        /// non-default CategoryTypeEquals.
        /// </summary>
        private string GetQueryStringFromSearchPagePath(string path)
        {
            string[] requiredFilters = new string[] { "CategoryTypeEquals", "MakeEquals", "SortBy", "SortDesc", "MinYear"              , "MaxYear", "PriceMin", "PriceMax", "DistanceMax", "MinOdometer", "SourceTypeEquals", "StateNameEquals"               , "SellerType"               , "SellerID" };
            
            string result = string.Empty;
            if (string.IsNullOrEmpty(path) || !path.Contains(ListingSearchResultsBase.QueryStringIndicator) || path.EndsWith(ListingSearchResultsBase.QueryStringIndicator))
            {
                result = string.Empty;
            }
            else
            {
                // Only the first indicator separates the path from the query, and parameters are
                // split on '&'.
                string[] filters = path.Substring(path.IndexOf(ListingSearchResultsBase.QueryStringIndicator) + 1).Split('&');                
                StringBuilder querystring = new StringBuilder();
                bool searchTypeExported = false;
                // Once AppendSearchFilter reports a non-default category type, later filters are
                // skipped and the result becomes empty; CategoryTypeEquals comes first, so nothing
                // has been appended by then. Example: makeequals=X&SortBy=price yields
                // MakeEquals=X&SortBy=price, because names match ignoring case but are written
                // with the casing from requiredFilters.
                foreach (string requiredFilter in requiredFilters)
                {
                    if (!searchTypeExported)
                    {
                        searchTypeExported = AppendSearchFilter(filters, querystring, requiredFilter);
                    }
                }
                if (searchTypeExported)
                {
                    result = string.Empty;
                }
                else
                {
                    result = querystring.ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// Checks every query parameter that starts with the required name, using a
        /// case-insensitive prefix test, so a longer name sharing that prefix also matches. For
        /// CategoryTypeEquals it only reports whether a non-blank value other than
        /// SearchType.Default is present, and appends nothing. For other names, each matching
        /// parameter with a non-empty value is appended as name=value, so a repeated parameter
        /// appears more than once.
        /// </summary>
        private bool AppendSearchFilter(string[] filters, StringBuilder querystring, string requiredFilter)
        {
            // When the required name starts with ListingSearch.QueryString_SearchType_Not, its
            // first two characters are dropped before matching, and a value equal to
            // ListingSearch.QueryString_SearchType is then treated as not required.
            bool specifiedCategoryType = requiredFilter.StartsWith(ListingSearch.QueryString_SearchType_Not);
            string filterToSearch = requiredFilter.Substring(specifiedCategoryType ? 2 : 0);
            bool searchTypeExported = false;
            foreach (string filter in filters)
            {
                if (!searchTypeExported && filter.IndexOf(filterToSearch, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    // Only the text between the first and second '=' is kept as the value; a
                    // parameter with no '=' gets an empty value and is skipped.
                    string[] parts = filter.Split('=');
                    string value = parts.Length >= 2 ? parts[1] : String.Empty;
                    if (requiredFilter == "CategoryTypeEquals")
                    {
                        if (!string.IsNullOrWhiteSpace(value) && value != SearchType.Default)
                        {
                            searchTypeExported = true;
                        }
                    }
                    else
                    {
                        bool notRequired = string.IsNullOrEmpty(value) ||
                                           (
                                            specifiedCategoryType
                                           &&
                                            value == ListingSearch.QueryString_SearchType
                                            );

                        if (!notRequired)
                        {
                            // '&' is written only between entries, so the built string never
                            // starts with a separator.
                            if (querystring.Length > 0)
                            {
                                querystring.Append("&");
                            }
                            querystring.Append(filterToSearch);
                            querystring.Append("=");
                            querystring.Append(value);
                        }
                    }
                }
            }
            return searchTypeExported;
        }
        #endregion Helpers
    }
}
