namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// The view a contact search runs in (the LookupInternalCollection.ContactView lookup holds these as members).
	/// </summary>
	public enum ContactView
	{
		None		= 0,
		ByName,
		Search,
		Supplier,
		TheEdge
	}
}
