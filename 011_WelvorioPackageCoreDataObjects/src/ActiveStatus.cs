namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Which records a search returns by their Active flag (LookupInternalCollection.ActiveStatus).
	/// </summary>
	public enum ActiveStatus
	{
		All			= 0,
		Active		= 1,
		Inactive	= 2
	}
}
