/*
 * Reads part records: Get looks up one DOPart by its Guid through DABase.SelectById and returns it
 * typed as DOBase, so callers cast it.
 */
using System;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.DataAccess
{
	public class DAPart : DAPackageBase
	{
		public DAPart(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter, TimeZoneInfo timeZoneInfo)
			: base(userSession, connectionAdapter, timeZoneInfo)
		{
		}

		public DOBase Get(Guid id)
		{
			return this.SelectById(typeof(DOPart), id);
		}
	}
}
