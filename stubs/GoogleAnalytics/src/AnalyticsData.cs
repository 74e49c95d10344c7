// Stand-in for the Google Analytics Data API v1beta messages, which no registry here serves: the
// report request that 010 builds and the result rows it reads, as plain holders of their values
// (repeated fields are the real Google.Protobuf RepeatedField). Nothing here calls the service.
using Google.Protobuf.Collections;

namespace Google.Analytics.Data.V1Beta
{
    public sealed class RunReportRequest
    {
        public string Property { get; set; }
        public RepeatedField<DateRange> DateRanges { get; } = new RepeatedField<DateRange>();
        public RepeatedField<Dimension> Dimensions { get; } = new RepeatedField<Dimension>();
        public RepeatedField<Metric> Metrics { get; } = new RepeatedField<Metric>();
        public FilterExpression DimensionFilter { get; set; }
        public RepeatedField<OrderBy> OrderBys { get; } = new RepeatedField<OrderBy>();
    }

    public sealed class DateRange
    {
        public string StartDate { get; set; }
        public string EndDate { get; set; }
    }

    public sealed class Dimension
    {
        public string Name { get; set; }
    }

    public sealed class Metric
    {
        public string Name { get; set; }
    }

    public sealed class FilterExpression
    {
        public FilterExpressionList AndGroup { get; set; }
        public FilterExpression NotExpression { get; set; }
        public Filter Filter { get; set; }
    }

    public sealed class FilterExpressionList
    {
        public RepeatedField<FilterExpression> Expressions { get; } = new RepeatedField<FilterExpression>();
    }

    public sealed class Filter
    {
        public string FieldName { get; set; }
        public Types.StringFilter StringFilter { get; set; }

        public static class Types
        {
            public sealed class StringFilter
            {
                public Types.MatchType MatchType { get; set; }
                public string Value { get; set; }

                public static class Types
                {
                    public enum MatchType { Unspecified, Exact, BeginsWith, EndsWith, Contains, FullRegexp, PartialRegexp }
                }
            }
        }
    }

    public sealed class OrderBy
    {
        public Types.MetricOrderBy Metric { get; set; }

        public static class Types
        {
            public sealed class MetricOrderBy
            {
                public string MetricName { get; set; }
            }
        }
    }

    public sealed class Row
    {
        public RepeatedField<DimensionValue> DimensionValues { get; } = new RepeatedField<DimensionValue>();
        public RepeatedField<MetricValue> MetricValues { get; } = new RepeatedField<MetricValue>();
    }

    public sealed class DimensionValue
    {
        public string Value { get; set; }
    }

    public sealed class MetricValue
    {
        public string Value { get; set; }
    }
}

// The Google Analytics Reporting v3 client: BREnvironment.cs imports its namespace and takes no
// type from it.
namespace Google.Apis.Analytics.v3
{
    internal static class NamespaceHolder { }
}
