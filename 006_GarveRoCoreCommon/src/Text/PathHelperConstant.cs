namespace GarveRo.Core.Common.Text
{
	/// <summary>
	/// Texts of PathHelper: the CSV it writes quotes every value and doubles the quotes inside.
	/// </summary>
	internal static class PathHelperConstant
	{
		/// <summary>Folder on the desktop that holds local copies of files in local development.</summary>
		public const string LocalFilePath = "LocalFiles";
		/// <summary>Prefix of a "Catalog:key:text" value, of which only the text is written.</summary>
		public const string CatalogName = "Catalog";
		public const string CommaSeperated = ",";
		public const string Quote = "\"";
		public const string TempForQuoteReplacement = "\"\"";
		public const string SoftQuotes = "\"{0}\"";
	}
}
