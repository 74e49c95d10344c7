namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Indicates dealerships search sort type
	/// </summary>

	public enum WholesaleDealershipsSortType
	{
		/// <summary>
		/// Zero is the default, meaning unsorted.
		/// </summary>
		None			= 0,
		DealershipName  = 1000,
		CreatedDate		= 2000
	}
}
