namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Sort key of the light contact search (LookupInternalCollection.ContactOrderBy).
	/// </summary>
	public enum ContactOrderBy
	{
		None		= 0
	}
}
