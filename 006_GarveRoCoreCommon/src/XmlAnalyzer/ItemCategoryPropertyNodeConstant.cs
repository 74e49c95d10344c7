namespace GarveRo.Core.Common.XmlAnalyzer
{
	/// <summary>
	/// Node and attribute names of the category/item/property XML, and the pieces of the XPath
	/// that selects a child by attribute, e.g. item[@type='x' and @value='y'], the values quoted by the caller.
	/// </summary>
	internal static class ItemCategoryPropertyNodeConstant
	{
		public const string CategoryNode = "category";
		public const string ItemNode = "item";
		public const string PropertyNode = "property";
		public const string TypeAttribute = "type";
		public const string ValueAttribute = "value";
		public const string NodeOpenBrace = "[@";
		public const string NodeContains = "=";
		public const string NodeConnector = " and @";
		public const string NodeCloseBrace = "]";
	}
}
