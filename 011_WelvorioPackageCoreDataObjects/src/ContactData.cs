namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Which related data PopulateContacts loads into the contacts it is given.
	/// </summary>
	public enum ContactData
	{
		None		= 0
	}
}
