/*
 * Bits choosing website pages; both set gives 3, None is 0.
 */
using System;

namespace Welvorio.Package.Core.DataObjects
{
	[Flags]
	public enum WebsiteConfigFlags
	{
		None							= 0,
		IncludeInContactPage			= 1 << 0,
		IncludeInVehiclePage			= 1 << 1
	}
}
