/*
 * Two category codes for statistics. SystemStatCategory is the top-level category and
 * SystemStatSubCategory is the breakdown within it. The Google Analytics subcategory codes have
 * six digits. The first three digits group a report family, for example 101 for traffic totals,
 * 105 for search and 110 for channel grouping. The last three digits order the variants within
 * that family. In both enums, the members after Other continue implicitly from 1000000.
 */
using System;

namespace Welvorio.Package.Core.DataObjects
{
    public enum SystemStatCategory
    {
        /// <summary>
        /// None is 0, the default value of an unset field.
        /// </summary>
        None,
        // 10000s - GA
        GoogleAnalyticsViews = 10010,
        // 20000s - Pribelia
        [Obsolete]
        PribeLiaViews = 20010,
        // Other
        Other = 1000000,
        // Members that the business rules (010) name.
        CCADGoogleAnalytics,
        /// <summary>
        /// These are implicit members after Other: CCADGoogleAnalytics is 1000001 and
        /// VehicleActivity is 1000002.
        /// </summary>
        VehicleActivity
    }

    public enum SystemStatSubCategory
    {
        None,
        // 1000-1009 - GA - Traffic
        Total = 101010,
        TotalLocal = 101020,
        TotalOutOfTown = 101030,
        CityMonthly = 102010,
        CityWeekly = 102020,
        WebsitePages = 103010,
        // 1040-1049 - GA - Stock
        Stock = 104010,
        StockLocal = 104020,
        StockOutOfTown = 104030,
        // 1050-1059 - GA - Search
        SearchMonthly = 105010,
        /// <summary>
        /// The weekly search variants sit at +5 from their monthly codes, for example 105015 after
        /// 105010, while the other families step by 10.
        /// </summary>
        SearchWeekly = 105015,
        SearchLocalMonthly = 105020,
        SearchLocalWeekly = 105025,
        SearchOutOfTownMonthly = 105030,
        SearchOutOfTownWeekly = 105035,
        // 1060-1069 - GA - Traffic By Age Group
        AgeGroupMonthly = 106010,
        AgeGroupWeekly = 106020,
        AgeGroupStock = 106030,
        // 1070-1079 - GA - Traffic By Gender
        GenderMonthly = 107010,
        GenderWeekly = 107020,
        GenderStock = 107030,
        // 1080-1089 - GA - Traffic By Interest Affinity
        InterestAffinityMonthly = 108010,
        InterestAffinityWeekly = 108020,
        InterestAffinityStock = 108030,
        // 1080-1089 - GA - Traffic By Interest In-Market
        InterestInMarketMonthly = 108040,
        InterestInMarketWeekly = 108050,
        InterestInMarketStock = 108060,
        // 1090-1099 - GA - Traffic By Referrer
        ReferrerMonthly = 109010,
        ReferrerWeekly = 109020,
        ReferrerStock = 109030,
        // 1010-1109 - GA - Traffic By Source/Channel Grouping
        ChannelGroupingMonthly = 110010,
        ChannelGroupingWeekly = 110020,
        ChannelGroupingStock = 110030,
        // Other
        Other = 1000000,
        // Members that the business rules (010) name.
        AgeViews,
        /// <summary>
        /// AgeViews after Other is 1000001, so this member is 1000002. These names hold their own
        /// values and are not aliases of the AgeGroup codes above.
        /// </summary>
        AgeViewsWeekly,
        ChannelGroupingViews,
        ChannelGroupingViewsWeekly,
        CityViews,
        CityViewsWeekly,
        DetailViewsDay,
        GenderViews,
        GenderViewsWeekly,
        InterestInMarketViews,
        InterestInMarketViewsWeekly,
        InventoryGroup,
        KeywordsSearchResultPage,
        KeywordsSearchResultPageWeekly,
        NonStockDetails,
        ReferralViews,
        ReferralViewsWeekly,
        ReferralsDay,
        RollingMake,
        RollingMakeDaily,
        RollingTransmission,
        RollingVehicleCategory,
        RollingVehicleCategoryDaily,
        SalesPromotion,
        SearchFilter,
        SearchResultPage,
        SearchResultPageWeekly,
        SearchedCar,
        SearchedCarWeekly,
        TotalAllLocalPages,
        TotalNonStockPages,
        /// <summary>
        /// This is the last implicit member, at 1000032, and inserting a name above it shifts its
        /// value.
        /// </summary>
        TotalStockPages
    }
}
