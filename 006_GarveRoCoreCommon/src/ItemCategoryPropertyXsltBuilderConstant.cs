namespace GarveRo.Core.Common
{
	/// <summary>
	/// Text of an integer range list as IntRangeHelper reads and writes it, e.g. "-5,7,10-12,20-".
	/// </summary>
	internal static class ItemCategoryPropertyXsltBuilderConstant
	{
		public const string RangeSeperator = "-";
		public const string RangeSplit = ",";
		public const string StarInAStar = "*";
		public const string FormatLeadingSpan = "-{0}";
		public const string FormatTrailingSpan = "{0}-";
		public const string FormatNumber = "{0}";
		public const string FormatRange = "{0}-{1}";
	}
}
