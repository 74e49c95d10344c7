using System;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Serializable, so the numeric values may be persisted; keep Database at 0 and Constant at 1.
	/// </summary>
	[Serializable]
	public enum ViewDefinitionSource
	{
		/// <summary>
		/// Source is a view table.
		/// </summary>
		Database = 0,
		
		/// <summary>
		/// Source is a view constant.
		/// </summary>
		Constant = 1,
		// Members that the business rules (010) name.
		ClassCode,
		NavigationViewRecord,
		DatabaseInput = 100,
		// Members that the administration views (012) name.
		Display = 101,
		Platform = 102
	}
}
