namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// The listing provider an export spec feeds (LookupInternalCollection.ExportSpecProvider).
	/// </summary>
	public enum ExportSpecProvider
	{
		None		= 0,
		Autobase
	}
}
